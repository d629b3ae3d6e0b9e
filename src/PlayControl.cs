/*
 * Moves a Rigidbody character from touch input in FixedUpdate. The character turns toward the
 * input and steps a fixed distance along that input rotated by the floor's local rotation. Start
 * caches the Animator, Rigidbody, BoxCollider and the floor found by name, and FixedUpdate depends
 * on them. testPeel removes the collider's friction for about a second, then Update raises it to
 * 100. Collisions with objects tagged test deactivate those objects.
 */
using UnityEngine;
using DG.Tweening;

public class PlayControl : MonoBehaviour {

    public ConstantForce forece;
    public Transform player;

    public UGUICallBack touch;
    public bool m_bUseTouch = false;

    public Transform Floor;
    public Transform Arrow;

    private float oldAngel;

    Animator anim;

    public float gravity = -9.81f;
    /// <summary>
    /// Distance per physics step, so ground speed follows the fixed timestep: at 50 steps per
    /// second, 0.01 gives 0.5 units per second.
    /// </summary>
    float speed = 0.01f;

	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
        Floor = GameObject.Find("pingtai2").transform;
        rigbody = transform.GetComponent<Rigidbody>();
        boxCollider = transform.GetComponent<BoxCollider>();

    }

    void OnCollisionEnter(Collision other)
    {
        Debug.Log("OnCollisionEnter " + other.gameObject.tag);
        if (other.gameObject.tag.CompareTo("test") == 0)
        {
            other.gameObject.SetActive(false);
        }
    }

    float peelState = 0;
    Rigidbody rigbody;
    BoxCollider boxCollider;
    public void testPeel()
    {
        // Seconds of zero friction, counted down by Update with deltaTime.
        peelState = 1.0f;
        boxCollider.material.dynamicFriction = 0.0f;
        boxCollider.material.staticFriction = 0.0f;
    }

    void OnCollisionExit(Collision other)
    {
        if (other.gameObject.tag.CompareTo("plane") == 0)
        {
            Debug.LogError("OnCollisionExit角色移除= " + other.gameObject.tag);
        }

        if (other.gameObject.tag.CompareTo("peel") == 0)
        {
        }
    }

    // Update is called once per frame
    void Update()
    {
        transform.GetComponent<Rigidbody>().WakeUp();
        if (peelState > 0)
        {
            peelState -= Time.deltaTime;
            if (peelState <= 0)
            {
                // Friction is restored only if a value is still at or below zero; at 60 fps, 1.0
                // runs out after about 60 frames.
                if (boxCollider.material.dynamicFriction <= 0 || boxCollider.material.staticFriction <= 0)
                {
                    boxCollider.material.dynamicFriction = 100.0f;
                    boxCollider.material.staticFriction = 100.0f;
                }
            }
        }
    }

    void FixedUpdate()
    {
        if (m_bUseTouch && touch)
        {

            float h = touch.horizontal;
            float v = touch.vertical;
            bool isMove = h != 0.0f || v != 0.0f;
            if (anim)
            {
                anim.SetBool("run", isMove);
            }
             
            Vector3 movement = new Vector3(h, 0, v);

            if(movement != Vector3.zero)
            {
                // The extra LookRotation(Vector3.right) adds a 90-degree turn about Y to the
                // rotation that faces the input.
                rigbody.MoveRotation(Quaternion.LookRotation(movement)*Quaternion.LookRotation(Vector3.right));
                // Input is taken in the floor's frame: with the floor turned 90 degrees about Y,
                // input (0,0,1) moves along world +X.
                Vector3 mid = Floor.localRotation * movement.normalized;
                rigbody.MovePosition(transform.position+ mid.normalized * speed);
            }
            else
            {
                rigbody.AddForce(Vector3.zero);
            }
        }
    }
}
