/*
 * Plays the assigned engine clip once on this object's AudioSource whenever a "Sound" message
 * arrives whose soundName is "EngineStart"; other sound names are ignored.
 */
using System;



using UnityEngine;

[Serializable]
public class Bgm : MonoBehaviour
{
    public AudioClip engine;
    public Bgm()
    {
    }
    public virtual void Start()
    {
        Messenger.instance.Listen("Sound", this);
    }
    public virtual void _Sound(MessageSound msg)
    {
        if ("EngineStart" == msg.soundName)
        {
            UnityEngine.Debug.Log("play one shot");
            audio.PlayOneShot(engine);
        }
    }
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
