/*
 * Passes the received string to Game.ShareCallBack through LuaFramework's CallMethod.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ShareManager : MonoBehaviour {

    void ShareCallBack(string args)
    {
        LuaFramework.Util.CallMethod("Game", "ShareCallBack", args);
    }
}
