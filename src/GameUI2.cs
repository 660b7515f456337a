/*
 * Shows a win or lose banner when a WinLose message arrives and hides the whole panel on
 * GameFinish. Start registers both names, and the underscore-prefixed methods are the matching
 * handlers.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameUI2 : MonoBehaviour
{
    public GameObject UI2;
    public UISprite winlose;
    public UISprite winlosebg;

    void Start()
    {
        Debug.Log(".............................................................................GameUI2");
        Messenger.instance.Listen("GameFinish", gameObject);
        Messenger.instance.Listen("WinLose", gameObject);
    }

    public void Init()
    {
    }

    /// <summary>
    /// Waits one frame, then shows the panel and chooses the win or lose sprite from msg.win.
    /// </summary>
    public IEnumerator _WinLose(MessageWinLose msg)
    {
        Debug.Log(".............................................................................MessageWinLose");
        yield return null; UI2.active = true;
        winlose.active = true;
        winlosebg.active = true;
        if (msg.win == true)
        {
            winlose.spriteName = "i_you_win";
        }
        else
        {
            winlose.spriteName = "i_you_lose";
        }
        winlose.MarkAsChanged();
    }

    public void _GameFinish(MessageGameFinish msg)
    {
        Debug.Log("............................................................_GameFinish........GameUI2");
        UI2.active = false;
    }

    public void Main()
    {
    }
}
