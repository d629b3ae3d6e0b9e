/*
 * Relays Click, Enter, Exit and Up calls, each carrying BaseEventData, to public delegates that
 * code assigns; a null delegate makes the call do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//使用界面连线无法连线的游戏对象
public class BtnCB : MonoBehaviour{

    /// <summary>
    /// One BaseEventData parameter, the shape EventTrigger entries expect, so the four methods
    /// below can be their targets.
    /// </summary>
    public delegate void BaseEventDelegate(BaseEventData data);
    public BaseEventDelegate m_click;
    public BaseEventDelegate m_enter;
    public BaseEventDelegate m_exit;
    public BaseEventDelegate m_up;
    
    public void Click(BaseEventData data)
    {
        if(m_click != null)
        {
            m_click(data);
        }
    }

    public void Enter(BaseEventData data)
    {
        if (m_enter != null)
        {
            m_enter(data);
        }
    }

    public void Exit(BaseEventData data)
    {
        if (m_exit != null)
        {
            m_exit(data);
        }
    }

    public void Up(BaseEventData data)
    {
        if (m_up != null)
        {
            m_up(data);
        }
    }
}
