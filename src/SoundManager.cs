/*
 * Keeps one persistent sound player for menus and races. The first instance survives scene loads,
 * adds six AudioSources and loads its clips, while later copies destroy themselves. Handlers for
 * the subscribed messages play the engine start, the win/lose jingle and music changes. The
 * sceneflag field decides whether menu music may play: loading GameScene clears it and fades the
 * music out, and the end of a game sets it again. Effects start only when Money.getSound is true
 * and music only when Money.getMusic is true, and Update shapes the tyre loop from the player
 * car's rpm once playerV is set.
 */
using System;

using System.Collections;

using System.Collections.Generic;

using UnityEngine;

[Serializable]
public class SoundManager : MonoBehaviour
{
    [System.NonSerialized]
    public static SoundManager instance;
    public AudioClip click;
    public AudioClip chooseCar;
    public AudioClip back;
    public AudioClip bgm;
    public AudioClip engineStart;
    public AudioClip passby;
    public AudioClip winlose;
    public AudioClip upshift;
    public AudioClip downshift;
    public AudioClip carCrash;
    public AudioClip upgrade;
    public AudioClip downgrade;
    public AudioClip nitro;
    public AudioClip wheel;
    public AudioClip purchase;
    public AudioClip collision;
    public AudioSource bgmSource;
    public AudioSource OnShotSource;
    public AudioSource wheelSource;
    public AudioSource winloseSource;
    public AudioSource nitroSource;
    public AudioSource shacheSource;
    public bool vibrateWheel;
    public bool vibrateUp;
    public bool vibrateDown;
    public bool vibrateflag;
    public bool vibenabled;
    /// <summary>
    /// True outside a race. While true, Reset may start or stop menu music and TurnOffBgm ends
    /// early.
    /// </summary>
    public bool sceneflag;
    /// <summary>
    /// spinf1 and spinf2 are fractions of the tyre clip's length: playback that passes spinf1 jumps
    /// back to spinf2.
    /// </summary>
    public float spinf1;
    public float spinf2;
    public DaySceneVechile playerV;
    /// <summary>
    /// Flips on each tyre loop pass, switching Update between two pitch offsets.
    /// </summary>
    public bool wheelphase;
    public SoundManager()
    {
    }
    public virtual void Awake()
    {
        if (null != instance && this != instance)
        {
            UnityEngine.Object.DestroyObject(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
            Init();
        }
        sceneflag = true;
    }
    public virtual void Init()
    {
        wheelphase = true;
        spinf1 = 0.7f;
        spinf2 = 0.3f;
        // Separate sources let music, one-shots, tyres, jingle, nitro and skid overlap and be
        // stopped on their own.
        bgmSource = gameObject.AddComponent("AudioSource") as AudioSource;
        OnShotSource = gameObject.AddComponent("AudioSource") as AudioSource;
        wheelSource = gameObject.AddComponent("AudioSource") as AudioSource;
        winloseSource = gameObject.AddComponent("AudioSource") as AudioSource;
        nitroSource = gameObject.AddComponent("AudioSource") as AudioSource;
        shacheSource = gameObject.AddComponent("AudioSource") as AudioSource;
        winloseSource.playOnAwake = false;
        winloseSource.loop = false;
        bgmSource.playOnAwake = false;
        bgmSource.loop = true;
        bgmSource.volume = 0.7f;
        OnShotSource.playOnAwake = false;
        OnShotSource.loop = false;
        wheelSource.playOnAwake = false;
        wheelSource.loop = true;
        nitroSource.playOnAwake = false;
        nitroSource.loop = false;
        shacheSource.playOnAwake = false;
        shacheSource.loop = false;
        // Range(0, 2) on ints returns 0 or 1, so each music track is picked half the time, once
        // per run.
        if (UnityEngine.Random.Range(0, 2) != 0)
        {
            bgm = Resources.Load("Sound/bgm") as AudioClip;
        }
        else
        {
            bgm = Resources.Load("Sound/bgm2") as AudioClip;
        }
        // upgrade and downgrade are not loaded here, so they keep whatever value their fields
        // already hold.
        engineStart = Resources.Load("Sound/engine_start") as AudioClip;
        click = Resources.Load("Sound/click") as AudioClip;
        back = Resources.Load("Sound/click2") as AudioClip;
        chooseCar = Resources.Load("Sound/chooseCar") as AudioClip;
        winlose = Resources.Load("Sound/winlose") as AudioClip;
        passby = Resources.Load("Sound/passby2") as AudioClip;
        upshift = Resources.Load("Sound/upshift") as AudioClip;
        downshift = Resources.Load("Sound/downshift") as AudioClip;
        carCrash = Resources.Load("Sound/new/car_crash") as AudioClip;
        nitro = Resources.Load("Sound/nitro") as AudioClip;
        wheel = Resources.Load("Sound/tires_1") as AudioClip;
        purchase = Resources.Load("Sound/purchase") as AudioClip;
        collision = Resources.Load("Sound/new/Collision1") as AudioClip;
        bgmSource.clip = bgm;
        wheelSource.clip = wheel;
        winloseSource.clip = winlose;
        nitroSource.clip = nitro;
        shacheSource.clip = Resources.Load("Sound/new/Car_skid1") as AudioClip;
        vibrateWheel = false;
        vibrateDown = false;
        vibrateUp = false;
        vibrateflag = false;
        playerV = null;
        // WaitForSeconds(0) still waits until a later frame, by which time Awake has set
        // sceneflag, so this first Reset does start the menu music.
        StartCoroutine(Reset(0f));
    }
    public virtual void Start()
    {
        Messenger.instance.Listen("SettingsChanged", this);
        Messenger.instance.Listen("ReachEndLine", this);
        Messenger.instance.Listen("GameFinish", this);
        Messenger.instance.Listen("StartGame", this);
        Messenger.instance.Listen("Sound", this);
        Messenger.instance.Listen("ShowEnd", this);
    }
    public virtual void _Sound(MessageSound msg)
    {
        // Only the gamefinish name is handled: it sets sceneflag so that Reset may bring the menu
        // music back.
        if ("gamefinish" == msg.soundName)
        {
            sceneflag = true;
            StartCoroutine(Reset(0f));
        }
    }
    public virtual void _ShowEnd()
    {
        // Gives Update the car whose rpm shapes the tyre sound.
        playerV = GameObject.Find("playerCar").GetComponent<DaySceneVechile>();
    }
    public virtual void _StartGame()
    {
        PlayEngineStartSound();
    }
    public virtual void _GameFinish()
    {
        StartCoroutine(PlayWinlose());
    }
    public virtual void _ReachEndLine()
    {
        // Silences the tyre loop at the finish line; loading GameScene sets its volume back to 1.
        wheelSource.Stop();
        wheelSource.volume = 0;
    }
    public virtual void _SettingsChanged()
    {
        Reset();
    }
    public virtual void OnLevelWasLoaded(int level)
    {
        if ("GameScene" == UnityEngine.Application.loadedLevelName)
        {
            sceneflag = false;
            // sceneflag is cleared first; otherwise the fade loop would see it still true and stop
            // the music at once without fading.
            StartCoroutine(TurnOffBgm());
            wheelSource.volume = 1f;
        }
    }
    /// <summary>
    /// Fades in at 0.5 per second from the current volume until it passes 0.7, then pins it at 0.7;
    /// from silence this takes about 1.4 s.
    /// </summary>
    public virtual IEnumerator TurnOnBgm()
    {
        if (!bgmSource)
        {
            yield break;
        }
        bgmSource.Play();
        float volume = bgmSource.volume;
        for (; ; )
        {
            if (volume > 0.7f)
            {
                break;
            }
            volume += 0.5f * Time.deltaTime;
            bgmSource.volume = volume;
            yield return null;
        }
        bgmSource.volume = 0.7f;
    }
    /// <summary>
    /// Fades out at 0.5 per second, then stops the source. The fade ends early once sceneflag turns
    /// true, and if sceneflag is already true, as when Reset calls this, the music stops at once.
    /// </summary>
    public virtual IEnumerator TurnOffBgm()
    {
        if (!bgmSource)
        {
            yield break;
        }
        float volume = bgmSource.volume;
        for (; ; )
        {
            if (volume < 0 || sceneflag)
            {
                break;
            }
            volume -= 0.5f * Time.deltaTime;
            bgmSource.volume = volume;
            yield return null;
        }
        bgmSource.volume = 0;
        bgmSource.Stop();
    }
    public virtual void PlayPassby()
    {
        playOneShot(passby);
    }
    public virtual void PlayUpshift()
    {
        vibrateUp = true;
        playOneShot(upshift);
    }
    public virtual IEnumerator Vibrate(float duration)
    {
        // Calls Handheld.Vibrate every frame until duration seconds of frame time have passed.
        while (duration > 0)
        {
            Handheld.Vibrate();
            duration -= Time.deltaTime;
            yield return null;
        }
    }
    public virtual void PlayDownshift()
    {
        vibrateDown = true;
        playOneShot(downshift);
    }
    public virtual void PlayCarCrash()
    {
        playOneShot(carCrash);
    }
    public virtual void PlayNitro()
    {
        StartCoroutine(PlayNitro(0.5f));
    }
    /// <summary>
    /// Restarts the nitro clip from its beginning and cuts it after duration seconds, which is 0.5
    /// s through PlayNitro().
    /// </summary>
    public virtual IEnumerator PlayNitro(float duration)
    {
        if (!Money.getSound())
        {
            yield break;
        }
        nitroSource.Stop();
        nitroSource.Play();
        yield return new WaitForSeconds(duration);
        StopNitro();
    }
    public virtual void StopNitro()
    {
        nitroSource.Stop();
    }
    public virtual void PlayerShache()
    {
        UnityEngine.Debug.Log(".................................................PlayerShache");
        if (!Money.getSound())
        {
            return;
        }
        UnityEngine.Debug.Log(".................................................PlayerShache");
        // Stop before Play restarts the skid sound from its start instead of leaving it running.
        shacheSource.Stop();
        shacheSource.Play();
    }
    public virtual void StopShache()
    {
        shacheSource.Stop();
    }
    public virtual void PlayCollision()
    {
        playOneShot(collision);
    }
    public virtual IEnumerator PlayWinlose()
    {
        // With music off, the jingle is skipped and Reset applies the music setting at once.
        if (!Money.getMusic())
        {
            Reset();
            yield break;
        }
        // After a 0.1 s pause the jingle plays and sceneflag allows menu music again, but Reset
        // waits for the jingle's length first so the two do not overlap.
        yield return new WaitForSeconds(0.1f);
        winloseSource.Play();
        sceneflag = true;
        StartCoroutine(Reset(winlose.length));
    }
    public virtual void StopWinlose()
    {
        if (winloseSource.isPlaying)
        {
            winloseSource.Stop();
        }
    }
    public virtual IEnumerator Reset(float delay)
    {
        yield return new WaitForSeconds(delay);
        // During a race, while sceneflag is false, Reset changes nothing, so a settings change
        // there does not start menu music.
        if (!sceneflag)
        {
            yield break;
        }
        wheelSource.Stop();
        if (bgmSource)
        {
            if (Money.getMusic())
            {
                // A fade-in starts only when music is on and idle, and a fade-out only when music
                // is off and playing, so repeated calls do not stack fades.
                if (!bgmSource.isPlaying)
                {
                    StartCoroutine(TurnOnBgm());
                }
            }
            else
            {
                if (bgmSource.isPlaying)
                {
                    StartCoroutine(TurnOffBgm());
                }
            }
        }
    }
    public virtual void Update()
    {
        // Loops the middle of the tyre clip: past 70% of its length, playback jumps back to 30%,
        // e.g. from 0.7 s to 0.3 s for a 1 s clip.
        if (!(wheelSource.time <= wheelSource.clip.length * spinf1))
        {
            wheelSource.time = wheelSource.clip.length * spinf2;
            wheelphase = !wheelphase;
        }
        if (playerV)
        {
            if (wheelphase)
            {
                // Both values rise with rpm / maxRPM. At half of maxRPM, pitch is 0.6 in one phase
                // and 0.58 in the other, and volume is 0.4 in both.
                wheelSource.pitch = playerV.rpm / playerV.maxRPM * 0.2f + 0.5f;
                wheelSource.volume = playerV.rpm / playerV.maxRPM * 0.2f + 0.3f;
            }
            else
            {
                wheelSource.pitch = playerV.rpm / playerV.maxRPM * 0.2f + 0.48f;
                wheelSource.volume = playerV.rpm / playerV.maxRPM * 0.2f + 0.3f;
            }
        }
    }
    public virtual void PlayEngineStartSound()
    {
        // The engine start plays at volume scale 0.7, while the menu sounds below use 1.
        playOneShot(engineStart, 0.7f);
    }
    public virtual void Reset()
    {
        StartCoroutine(Reset(0f));
    }
    public virtual void PlayWheel()
    {
        if (!Money.getSound())
        {
            return;
        }
        if (!wheelSource.isPlaying)
        {
            wheelSource.Play();
            vibrateWheel = true;
        }
    }
    public virtual void StopWheel()
    {
        if (wheelSource.isPlaying)
        {
            // Pause rather than Stop keeps the clip's position.
            wheelSource.Pause();
            vibrateWheel = false;
        }
    }
    [ContextMenu("Click")]
    public virtual void PlayClick()
    {
        playOneShot(click, 1f);
    }
    [ContextMenu("Back")]
    public virtual void PlayBack()
    {
        playOneShot(back, 1f);
    }
    [ContextMenu("ChooseCar")]
    public virtual void PlayButtonSound()
    {
        playOneShot(chooseCar, 1f);
    }
    [ContextMenu("Upgrade")]
    public virtual void PlayUpgradeSound()
    {
        playOneShot(upgrade, 1f);
    }
    [ContextMenu("Purchase")]
    public virtual void PlayPurchaseSound()
    {
        playOneShot(purchase, 1f);
    }
    [ContextMenu("Downgrade")]
    public virtual void PlayDowngradeSound()
    {
        playOneShot(downgrade, 1f);
    }
    /// <summary>
    /// Every one-shot shares OnShotSource, where PlayOneShot lets sounds overlap; nothing plays
    /// while sound is off.
    /// </summary>
    public virtual void playOneShot(AudioClip clip, float volumeScale)
    {
        if (!Money.getSound())
        {
            return;
        }
        OnShotSource.PlayOneShot(clip, volumeScale);
    }
    public virtual void playOneShot(AudioClip clip)
    {
        playOneShot(clip, 1f);
    }
    public virtual void Main()
    {
    }
}
