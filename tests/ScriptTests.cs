using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// One class: the stand-in's scene is static, and xunit runs classes in parallel.
public class ScriptTests
{
    static PlayControl Player()
    {
        new GameObject("pingtai2").transform.localRotation = Quaternion.LookRotation(Vector3.right);
        GameObject player = new GameObject("player");
        player.AddComponent<Rigidbody>();
        player.AddComponent<BoxCollider>();
        player.AddComponent<Animator>();
        PlayControl control = player.AddComponent<PlayControl>();
        control.m_bUseTouch = true;
        // Unlike the example, the joystick sits on the player. The tests call its handlers
        // directly rather than by message.
        control.touch = player.AddComponent<UGUICallBack>();
        player.SendMessage("Start");
        return control;
    }

    [Fact]
    public void Joystick()
    {
        PlayControl control = Player();
        Animator anim = control.GetComponent<Animator>();
        // pressPosition stays at (0, 0), so the offset is (0, 50), and over radius 100 this gives
        // vertical 0.5 and horizontal 0.
        control.touch.OnDrag(new PointerEventData { position = new Vector2(0, 50) });
        control.gameObject.SendMessage("FixedUpdate");
        Assert.True(anim.GetBool("run"));
        // OnEndDrag only zeroes both axes and never reads its argument, so null is accepted.
        control.touch.OnEndDrag(null);
        control.gameObject.SendMessage("FixedUpdate");
        Assert.False(anim.GetBool("run"));
        // Vector3 is a record struct, so this compares exact floats: x must be exactly 0.01f after
        // one run tick and one idle tick.
        Assert.Equal(new Vector3(0.01f, 0, 0), control.transform.position);
    }

    [Fact]
    public void Contacts()
    {
        GameObject pickup = new GameObject("pickup");
        pickup.tag = "test";
        GameObject wall = new GameObject("wall");
        GameObject player = Player().gameObject;
        player.SendMessage("OnCollisionEnter", new Collision { gameObject = pickup });
        // The wall keeps the default tag "Untagged", so only the pickup is expected to be
        // deactivated.
        player.SendMessage("OnCollisionEnter", new Collision { gameObject = wall });
        Assert.False(pickup.activeSelf);
        Assert.True(wall.activeSelf);
    }

    [Fact]
    public void PeelSlip()
    {
        PlayControl control = Player();
        PhysicMaterial material = control.GetComponent<BoxCollider>().material;
        // With 0.5 per Update, the two Updates below span 1 s. The test expects static friction to
        // be 0 after the first and both frictions to be 100 after the second.
        Time.deltaTime = 0.5f;
        control.testPeel();
        control.gameObject.SendMessage("Update");
        Assert.Equal(0, material.staticFriction);
        control.gameObject.SendMessage("Update");
        Assert.Equal(100, material.dynamicFriction);
        Assert.Equal(100, material.staticFriction);
    }

    [Fact]
    public void AnimationEvents()
    {
        string called = "";
        GameObject relay = new GameObject("relay");
        // onSkillRelease stays null. The test passes only if sending SkillRelease does not throw
        // and SkillOver alone reaches a handler.
        relay.AddComponent<AnimationCB>().onSkillOver = () => called += "over";
        relay.SendMessage("SkillRelease");
        relay.SendMessage("SkillOver");
        Assert.Equal("over", called);
    }

    [Fact]
    public void UIEvents()
    {
        List<object> got = new List<object>();
        BaseEventData click = new BaseEventData();
        GameObject relay = new GameObject("relay");
        relay.AddComponent<BtnCB>().m_click = got.Add;
        relay.SendMessage("Click", click);
        // Up is sent too, but only the Click argument is expected in the list.
        relay.SendMessage("Up", click);
        Assert.Equal(new object[] { click }, got);
    }

    [Fact]
    public void PhysicsEvents()
    {
        List<object> got = new List<object>();
        Collision stay = new Collision();
        Collider other = new Collider();
        GameObject relay = new GameObject("relay");
        ColliderListener listener = relay.AddComponent<ColliderListener>();
        listener.onCollisionStay = got.Add;
        listener.onTriggerExit = got.Add;
        // No enter handler is set. The expected list holds just the stay collision and the trigger
        // collider, in the order they were sent.
        relay.SendMessage("OnCollisionEnter", stay);
        relay.SendMessage("OnCollisionStay", stay);
        relay.SendMessage("OnTriggerExit", other);
        Assert.Equal(new object[] { stay, other }, got);
    }

    [Fact]
    public void ShareResult()
    {
        GameObject share = new GameObject("share");
        share.AddComponent<ShareManager>();
        // Debug.Log writes to Console.Out, so it is swapped for a StringWriter to capture the
        // line. It is restored before asserting.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        share.SendMessage("ShareCallBack", "分享成功");
        Console.SetOut(console);
        Assert.Contains("分享成功", log.ToString());
    }
}
