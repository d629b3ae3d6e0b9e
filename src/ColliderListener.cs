/*
 * Re-raises Unity's collision and trigger messages for the object it sits on through six public
 * delegates, so another script can react to physics contacts on this object. Each handler checks
 * its delegate for null first, so unassigned events are ignored.
 */
using UnityEngine;

public class ColliderListener : MonoBehaviour
{
    /// <summary>
    /// Collision messages carry contact data, while trigger messages only get the other Collider,
    /// hence two delegate types.
    /// </summary>
    public delegate void ColliderDelegate(Collision co);
    public delegate void TriggerDelegate(Collider other);

    public ColliderDelegate onCollisionEnter;
    public ColliderDelegate onCollisionStay;
    public ColliderDelegate onCollisionExit;

    public TriggerDelegate onTriggerEnter;
    public TriggerDelegate onTriggerStay;
    public TriggerDelegate onTriggerExit;

    void OnCollisionEnter(Collision other)
    {
        if (onCollisionEnter != null)
        {
            onCollisionEnter(other);
        }
    }

    void OnCollisionStay(Collision other)
    {
        if (onCollisionStay != null)
        {
            onCollisionStay(other);
        }
    }

    void OnCollisionExit(Collision other)
    {
        if (onCollisionExit != null)
        {
            onCollisionExit(other);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (onTriggerEnter != null)
        {
            onTriggerEnter(other);
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (onTriggerStay != null)
        {
            onTriggerStay(other);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (onTriggerExit != null)
        {
            onTriggerExit(other);
        }
    }
}
