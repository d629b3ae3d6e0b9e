// The engine's part: builds the scene as Unity would and sends it each script's messages.
using UnityEngine;
using UnityEngine.EventSystems;

GameObject floor = new GameObject("pingtai2");
floor.transform.localRotation = Quaternion.LookRotation(Vector3.right);
GameObject player = new GameObject("player");
player.AddComponent<Rigidbody>();
// This keeps a reference to the collider's material, so the reads at the later logs see whatever
// the player's scripts write into it.
PhysicMaterial material = player.AddComponent<BoxCollider>().material;
Animator anim = player.AddComponent<Animator>();
PlayControl control = player.AddComponent<PlayControl>();
GameObject joystick = new GameObject("joystick");
// The joystick is a separate object. Its OnDrag and OnEndDrag messages reach UGUICallBack only,
// since SendMessage visits just the receiver's own components.
control.touch = joystick.AddComponent<UGUICallBack>();
control.m_bUseTouch = true;
// Start is sent by hand, after touch and m_bUseTouch are set, because nothing else here calls it.
player.SendMessage("Start");

// pressPosition defaults to (0, 0), so the offset is (0, 60), and over radius 100 this gives
// vertical 0.6 and horizontal 0.
joystick.SendMessage("OnDrag", new PointerEventData { position = new Vector2(0, 60) });
for (int i = 0; i < 50; i++)
{
    player.SendMessage("FixedUpdate");
}
Debug.Log("drag up, 50 ticks: " + player.transform.position + ", run " + anim.GetBool("run"));
// Releasing the drag zeroes both joystick axes before the next tick.
joystick.SendMessage("OnEndDrag", new PointerEventData());
player.SendMessage("FixedUpdate");
Debug.Log("release, 1 tick: " + player.transform.position + ", run " + anim.GetBool("run"));

GameObject pickup = new GameObject("pickup");
pickup.tag = "test";
player.SendMessage("OnCollisionEnter", new Collision { gameObject = pickup });
// The joystick keeps the default tag "Untagged", in contrast with the pickup tagged "test".
player.SendMessage("OnCollisionEnter", new Collision { gameObject = joystick });
Debug.Log("active: pickup " + pickup.activeSelf + ", joystick " + joystick.activeSelf);
floor.tag = "plane";
player.SendMessage("OnCollisionExit", new Collision { gameObject = floor });

control.testPeel();
Debug.Log("peel: friction " + material.dynamicFriction);
// Time.deltaTime is a plain static field that keeps this value, so four Updates make 1 s.
Time.deltaTime = 0.25f;
for (int i = 0; i < 4; i++)
{
    player.SendMessage("Update");
}
Debug.Log("1 s of Update: friction " + material.dynamicFriction);

// AnimationCB.onSkillOver is left unset.
GameObject relays = new GameObject("relays");
relays.AddComponent<AnimationCB>().onSkillRelease = () => Debug.Log("AnimationCB SkillRelease");
relays.AddComponent<BtnCB>().m_click = data => Debug.Log("BtnCB Click");
relays.AddComponent<ColliderListener>().onCollisionStay = co => Debug.Log("ColliderListener stay " + co.gameObject.name);
// One object carries all three relays. Each message goes to every component that has an instance
// method of that name.
relays.SendMessage("SkillRelease");
relays.SendMessage("SkillOver");
// Methods with parameters receive this value as their single argument; parameterless ones are
// called with none.
relays.SendMessage("Click", new BaseEventData());
relays.SendMessage("OnCollisionStay", new Collision { gameObject = pickup });

GameObject share = new GameObject("share");
share.AddComponent<ShareManager>();
share.SendMessage("ShareCallBack", "分享成功 shared");
