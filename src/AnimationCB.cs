/*
 * Relays the parameterless calls SkillRelease, SkillOver and DieOver to delegates that other code
 * assigns, and does nothing when a delegate is unset.
 */
using UnityEngine;

public class AnimationCB : MonoBehaviour {
    public delegate void VoidCB();

    public VoidCB onSkillRelease;
    public VoidCB onDieOver;
    public VoidCB onSkillOver;

    void SkillRelease()
    {
        if (onSkillRelease != null)
        {
            onSkillRelease();
        }
    }

    void SkillOver()
    {
        if (onSkillOver != null)
        {
            onSkillOver();
        }
    }

    void DieOver()
    {
        if (onDieOver != null)
        {
            onDieOver();
        }
    }

}
