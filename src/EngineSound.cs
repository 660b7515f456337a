/*
 * Drives a looping engine sound from the player car's engine speed. Awake fills a table that maps
 * a car index to an engine clip number, and Start fills in default curves, finds the object named
 * playerCar and loads that car's clip. Each Update turns the car's rpm into a 0..1 value and reads
 * pitch and volume for up to three layers from their curves. It then creates and starts an
 * AudioSource for each assigned clip and applies those values, or silences the layers when sound
 * is off. A ReachEndLine message stops every layer and freezes Update.
 */
using System;



using UnityEngine;

/// <summary>
/// Update also runs in the editor, so with no player car the rpm field can be set by hand to
/// audition the curves.
/// </summary>
[ExecuteInEditMode]
[Serializable]
public class EngineSound : MonoBehaviour
{
    /// <summary>
    /// Each curve maps the normalized rpm (0..1) to the pitch or volume of one layer; Start
    /// replaces a null curve with the identity line.
    /// </summary>
    public AnimationCurve pitch1c;
    public AnimationCurve volume1c;
    public AnimationCurve pitch2c;
    public AnimationCurve volume2c;
    public AnimationCurve pitch3c;
    public AnimationCurve volume3c;
    /// <summary>
    /// Normalized engine speed in 0..1 that Update feeds to every curve.
    /// </summary>
    public float rpm;
    public float pitch1;
    public float volume1;
    public float pitch2;
    public float volume2;
    public float pitch3;
    public float volume3;
    /// <summary>
    /// Only clip1 is set in code, by SetClip; clip2 and clip3 get a source only if they are
    /// assigned some other way.
    /// </summary>
    public AudioClip clip1;
    public AudioClip clip2;
    public AudioClip clip3;
    public AudioSource source1;
    public AudioSource source2;
    public AudioSource source3;
    public DaySceneVechile playerV;
    /// <summary>
    /// Position i holds the engine clip number for car index i.
    /// </summary>
    public UnityScript.Lang.Array soundIndex;
    /// <summary>
    /// Set by _ReachEndLine; while true, Update returns at once, so the stopped sources stay
    /// stopped.
    /// </summary>
    public bool end;
    public int clipi;
    public EngineSound()
    {
    }
    public virtual void Awake()
    {
        Init();
    }
    /// <summary>
    /// The new source starts silent, and Update sets its real pitch and volume in the same pass in
    /// which it first plays it.
    /// </summary>
    public virtual AudioSource PrepareSource(AudioClip clip)
    {
        AudioSource source = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        source.clip = clip;
        source.loop = true;
        source.volume = 0;
        return source;
    }
    public virtual void Init()
    {
        // The table has 53 entries, positions 0 to 52, and SetClip expects a car index in that
        // range. Example: car index 0 reads 18, so SetClip loads Sound/engine/e18.
        soundIndex = new UnityScript.Lang.Array();
        soundIndex.Push(18);
        soundIndex.Push(7);
        soundIndex.Push(10);
        soundIndex.Push(9);
        soundIndex.Push(7);
        soundIndex.Push(12);
        soundIndex.Push(5);
        soundIndex.Push(9);
        soundIndex.Push(18);
        soundIndex.Push(3);
        soundIndex.Push(10);
        soundIndex.Push(5);
        soundIndex.Push(12);
        soundIndex.Push(9);
        soundIndex.Push(7);
        soundIndex.Push(6);
        soundIndex.Push(18);
        soundIndex.Push(5);
        soundIndex.Push(10);
        soundIndex.Push(9);
        soundIndex.Push(5);
        soundIndex.Push(12);
        soundIndex.Push(5);
        soundIndex.Push(3);
        soundIndex.Push(3);
        soundIndex.Push(9);
        soundIndex.Push(8);
        soundIndex.Push(7);
        soundIndex.Push(6);
        soundIndex.Push(8);
        soundIndex.Push(9);
        soundIndex.Push(6);
        soundIndex.Push(18);
        soundIndex.Push(3);
        soundIndex.Push(10);
        soundIndex.Push(9);
        soundIndex.Push(12);
        soundIndex.Push(12);
        soundIndex.Push(5);
        soundIndex.Push(9);
        soundIndex.Push(12);
        soundIndex.Push(3);
        soundIndex.Push(6);
        soundIndex.Push(8);
        soundIndex.Push(9);
        soundIndex.Push(6);
        soundIndex.Push(18);
        soundIndex.Push(3);
        soundIndex.Push(10);
        soundIndex.Push(9);
        soundIndex.Push(12);
        soundIndex.Push(6);
        soundIndex.Push(10);
    }
    public virtual void SetClip(int cari)
    {
        // cari is a table position, and its entry becomes the clip number; e.g. cari 2 reads 10
        // and gives the path Sound/engine/e10.
        clipi = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(soundIndex[cari]);
        string clipName = "Sound/engine/e" + clipi;
        clip1 = Resources.Load(clipName) as AudioClip;
        // Stopping after the swap lets the next Update find the source idle and restart it with
        // the new clip from the beginning.
        if (source1)
        {
            source1.clip = clip1;
            source1.Stop();
        }
    }
    public virtual void _ReachEndLine(MessageReachEndLine msg)
    {
        if (source1)
        {
            source1.Stop();
        }
        if (source2)
        {
            source2.Stop();
        }
        if (source3)
        {
            source3.Stop();
        }
        // Without this flag, the next Update would find the sources idle and play them again.
        end = true;
    }
    public virtual void Start()
    {
        end = false;
        // Without a Messenger the engine never hears ReachEndLine and keeps playing.
        if (Messenger.instance)
        {
            Messenger.instance.Listen("ReachEndLine", this);
        }
        // Default curves run from (0,0) to (1,1), so pitch and volume equal rpm: at rpm 0.5 a
        // layer plays at half pitch and half volume.
        if (null == pitch1c)
        {
            pitch1c = AnimationCurve.Linear(0, 0, 1, 1);
        }
        if (null == volume1c)
        {
            volume1c = AnimationCurve.Linear(0, 0, 1, 1);
        }
        if (null == pitch2c)
        {
            pitch2c = AnimationCurve.Linear(0, 0, 1, 1);
        }
        if (null == volume2c)
        {
            volume2c = AnimationCurve.Linear(0, 0, 1, 1);
        }
        if (null == pitch3c)
        {
            pitch3c = AnimationCurve.Linear(0, 0, 1, 1);
        }
        if (null == volume3c)
        {
            volume3c = AnimationCurve.Linear(0, 0, 1, 1);
        }
        GameObject playerCar = GameObject.Find("playerCar");
        // Without an object named playerCar that carries DaySceneVechile, no clip is chosen here
        // and rpm is never taken from a car.
        playerV = playerCar ? playerCar.GetComponent<DaySceneVechile>() : null;
        if (playerV)
        {
            UnityEngine.Debug.Log(" engineSound realCar " + playerV.realCar.toJson());
            SetClip(playerV.realCar.index);
        }
    }
    [ContextMenu("next sound")]
    public virtual void NextSound()
    {
        clipi++;
        if (clipi > 41)
        {
            clipi = 0;
        }
        SetClip(clipi);
    }
    [ContextMenu("Prev sound")]
    public virtual void PrevSound()
    {
        clipi--;
        if (clipi < 0)
        {
            clipi = 41;
        }
        SetClip(clipi);
    }
    public virtual void Update()
    {
        if (end)
        {
            return;
        }
        if (playerV)
        {
            // Maps rpm between minRPM and maxRPM onto 0..1 and clamps values outside that span;
            // e.g. rpm 4000 with minRPM 1000 and maxRPM 7000 gives 3000 / 6000 = 0.5.
            rpm = Mathf.Clamp01((playerV.rpm - playerV.minRPM) / (playerV.maxRPM - playerV.minRPM));
        }
        pitch1 = pitch1c.Evaluate(rpm);
        volume1 = volume1c.Evaluate(rpm);
        pitch2 = pitch2c.Evaluate(rpm);
        volume2 = volume2c.Evaluate(rpm);
        pitch3 = pitch3c.Evaluate(rpm);
        volume3 = volume3c.Evaluate(rpm);
        if (!source1 && clip1)
        {
            source1 = PrepareSource(clip1);
        }
        if (!source2 && clip2)
        {
            source2 = PrepareSource(clip2);
        }
        if (!source3 && clip3)
        {
            source3 = PrepareSource(clip3);
        }
        if (source1 && !source1.isPlaying && clip1)
        {
            source1.clip = clip1;
            source1.Play();
        }
        // Keeps source1 in the middle of its clip after the first pass: at 90% of the length it
        // jumps back to 10%, so a 2 s clip loops from 1.8 s back to 0.2 s.
        if (source1 && !(source1.time < source1.clip.length * 0.90f))
        {
            source1.time = source1.clip.length * 0.1f;
        }
        if (source2 && !source2.isPlaying && clip2)
        {
            source2.clip = clip2;
            source2.Play();
        }
        if (source3 && !source3.isPlaying && clip3)
        {
            source3.clip = clip3;
            source3.Play();
        }
        // With sound turned off the sources keep running, but at zero pitch and zero volume.
        if (Money.getSound())
        {
            if (source1)
            {
                source1.pitch = pitch1;
                // Only source1's volume is clamped to 0..1 here; the other two layers take the
                // curve value as it is.
                source1.volume = Mathf.Clamp01(volume1);
            }
            if (source2)
            {
                source2.pitch = pitch2;
                source2.volume = volume2;
            }
            if (source3)
            {
                source3.pitch = pitch3;
                source3.volume = volume3;
            }
        }
        else
        {
            if (source1)
            {
                source1.pitch = 0;
                source1.volume = 0;
            }
            if (source2)
            {
                source2.pitch = 0;
                source2.volume = 0;
            }
            if (source3)
            {
                source3.pitch = 0;
                source3.volume = 0;
            }
        }
    }
    public virtual void Main()
    {
    }
}
