/*
 * Drives the in-race HUD from the player's DaySceneVechile. Each Update copies speed, gear, RPM,
 * time, progress, nitro, wheel spin and life onto NGUI sprites and sliders, and redraws speed,
 * gear and the needle only when they change. Init, called from Start, finds the vehicle by tag,
 * sizes the tachometer face and its red, green and blue RPM bands, and registers messenger names
 * that match the underscore-prefixed handlers. Those handlers run the start-light countdown, the
 * launch and shift hints, the brake indicator and the finish flow. A first-run frame-rate sample,
 * armed in Init and Start, is judged in _GameFinish, and all the RPM bands share one angle-to-fill
 * table built in Awake.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

[Serializable]
public class GameUI : MonoBehaviour
{
    /// <summary>
    /// Engine redline read from the vehicle; the green and blue band edges are clamped to it, and
    /// the red band starts at it.
    /// </summary>
    private float maxRpm;
    private float rpmRotate;
    private int mph;
    public GameObject mainPanel;
    public UIPanel tapPanel;
    public GameObject P;
    public GameObject ResultScene;
    public GameObject UIScene;
    public UISprite zhen;
    public UISlider opp;
    public UISlider me;
    public UISlider life;
    public UISprite lifeLabel;
    public UISlider niroProgress;
    public UIButton niroBg;
    public DaySceneVechile playerVehicle;
    private float nitroP;
    public GameObject shiftPanel;
    public UILabel progress;
    /// <summary>
    /// Top of the tachometer scale, chosen in Init from maxRpm and kept between 7000 and 10000;
    /// every RPM-to-angle conversion divides by it.
    /// </summary>
    private float displayMaxRPM;
    public GameObject throttle;
    public UISprite gearSprite;
    public UISprite mph1Sprite;
    public UISprite mph2Sprite;
    public UISprite mph3Sprite;
    public UISprite whiteBg;
    public UISprite greenLabel;
    public UISprite redLabel;
    public UISprite blueLabel;
    /// <summary>
    /// Last z rotations given to the green and blue band sprites.
    /// </summary>
    private int greenrpmRotate;
    private int bluerpmRotate;
    /// <summary>
    /// RPM edges of the dial bands; Update compares the live RPM against minGreen, maxGreen and
    /// minRed to choose the shift lamps.
    /// </summary>
    private int minBlue;
    private int maxBlue;
    private int minGreen;
    private int maxGreen;
    private int minRed;
    private int maxRed;
    public UILabel time;
    private int oldGear;
    public GameObject ENVIRONMENT;
    public UISprite redGreenLight;
    public UISprite hintBg;
    public UISprite hint;
    public UISprite result;
    public UISprite deng1;
    public UISprite deng2;
    public UISprite deng3;
    public UISprite deng4;
    public UISprite slip;
    public UISprite timeLabel;
    public GameObject topPanel;
    public UISprite clock;
    public UISprite hand1;
    public UISprite hand2;
    public GameObject isBrake;
    /// <summary>
    /// Cleared by _ReachEndLine; once it is false, Update still samples the frame rate but stops
    /// refreshing the HUD.
    /// </summary>
    private bool needUpdate = true;
    private int rpmNow;
    private GameObject dialog;
    /// <summary>
    /// Lets only the first throttle press start the light countdown.
    /// </summary>
    private bool hasDengStart;
    private bool isStart;
    private float deltaTime;
    /// <summary>
    /// Seconds elapsed in the countdown; steps 1 to 3 swap in the next light sprite, and step 4
    /// removes the light.
    /// </summary>
    private int dengIndex;
    private float hintStartTime;
    private bool isShowHint;
    /// <summary>
    /// Parallel lookup columns holding dial arc in degrees and the matching fill amount; they are
    /// static, so every GameUI shares them, and Awake clears them before refilling.
    /// </summary>
    [NonSerialized]
    public static UnityScript.Lang.Array map1 = new UnityScript.Lang.Array();
    [NonSerialized]
    public static UnityScript.Lang.Array map2 = new UnityScript.Lang.Array();
    /// <summary>
    /// True until the "ft" preference is set; it gates the tutorial hand.
    /// </summary>
    private bool isFirstTime;
    private int nowmph;
    private int gearn;
    private float meProgressValue;
    private float oppProgressValue;
    /// <summary>
    /// Length in seconds of each frame-rate sampling interval.
    /// </summary>
    public float updateInterval = 2f;
    private float accum;
    private int frames;
    private float timeleft;
    private bool calFps;
    private int fpsSum;
    private int fpsIntervals;

    void Update()
    {
        // Sampling runs only when Init found "ft" unset, and it keeps running after needUpdate is
        // cleared.
        if (calFps == true)
        {
            timeleft -= Time.deltaTime;

            // Adds this frame's instantaneous rate. Each interval then adds its average, truncated
            // to an int, to fpsSum and bumps fpsIntervals, so fpsSum / fpsIntervals is the average
            // of the interval averages.
            accum += Time.timeScale / Time.deltaTime;
            ++frames;

            // At 60 frames per second with timeScale 1, each frame adds 60, so a 2-second interval
            // of 120 frames adds 60 to fpsSum.
            if (timeleft <= 0.0)
            {
                fpsSum = (int)((fpsSum) + (accum / frames));
                fpsIntervals++;
                timeleft = updateInterval;
                accum = 0.0f;
                frames = 0;
            }
        }

        if (needUpdate == false) return;
        // A launch or shift hint stays up for about 1.2 seconds of frame time, then hides itself.
        if (isShowHint == true)
        {
            hintStartTime += Time.deltaTime;
            if (hintStartTime > 1.2f)
            {
                Debug.Log("...............................hintBg.active false");
                hintStartTime = 0;
                isShowHint = false;
                hintBg.active = false;
            }
        }
        // Each full second advances one countdown step; subtracting 1 instead of zeroing carries
        // leftover time into the next step. After the fourth light, the light sprite component is
        // destroyed and the timer label is shown.
        if (isStart == true)
        {
            deltaTime += Time.deltaTime;
            if (deltaTime > 1f)
            {
                dengIndex += 1;
                deltaTime -= 1f;
                if (dengIndex == 1)
                {
                    redGreenLight.spriteName = "deng2";
                    redGreenLight.MarkAsChanged();
                }
                else if (dengIndex == 2)
                {
                    redGreenLight.spriteName = "deng3";
                    redGreenLight.MarkAsChanged();
                }
                else if (dengIndex == 3)
                {
                    redGreenLight.spriteName = "deng4";
                    redGreenLight.MarkAsChanged();
                }
                else
                {
                    NGUITools.DestroyImmediate(redGreenLight);
                    isStart = false;
                    time.active = true;
                }
            }
        }
        // Each of these three values is redrawn only when the vehicle's value differs from the
        // cached one.
        if (nowmph != playerVehicle.mph)
        {
            setMph((int)(playerVehicle.mph));
            nowmph = (int)(playerVehicle.mph);
        }
        if (gearn != playerVehicle.gear)
        {
            setGearSprite(playerVehicle.gear);
            gearn = playerVehicle.gear;
        }
        if (rpmNow != playerVehicle.rpm)
        {
            rpmNow = (int)(playerVehicle.rpm);
            setRpm(playerVehicle.rpm);
        }
        // Floor(t * 100) / 100 truncates rather than rounds, so 12.347 s becomes 1234 hundredths
        // and shows "12.34s". Race games show elapsed time; other modes count down from
        // GameInfo.targetTime, clamped at zero and shown in red below 10 seconds.
        if (GameInfo.gametype == GameType.RaceGame)
        {
            (time.text) = ((string.Empty) + (Mathf.Floor((playerVehicle.time)*(100))/(100f)).ToString("F2")) + "s";
            (time.color) = new Color(1, 1, 1);
        }
        else
        {
            var remaining = GameInfo.targetTime - playerVehicle.time;
            if (remaining <= 0) remaining = 0;
            (time.text) = ((string.Empty) + (Mathf.Floor((remaining)*(100))/(100f)).ToString("F2")) + "s";
            if (remaining < 10) (time.color) = new Color(1, 0, 0);
            else (time.color) = new Color(1, 1, 1);
        }
        // For example, s of 450 over a totalLength of 1000 shows "45.0%".
        meProgressValue = playerVehicle.s / playerVehicle.totalLength;
        (progress.text) = ((string.Empty) + (meProgressValue * 100f).ToString("F1")) + "%";
        // The nitro bar stays full while nitro is available and drains over nitroDuration once
        // used, so 1.5 s into a 3 s boost gives 0.5. A value of exactly 0 is not written, so the
        // slider keeps its last positive value.
        if (playerVehicle.nitroAvailable) nitroP = 1f;
        else nitroP = 1 - Mathf.Clamp01((playerVehicle.time - playerVehicle.nitroStartTime) / (playerVehicle.nitroDuration));
        if (nitroP > 0) (niroProgress.sliderValue) = nitroP;
        // The slip indicator is switched only when its state differs from the wheel-spin flag.
        if (playerVehicle.wheelSpin == true)
        {
            if (slip.active != true) slip.active = true;
        }
        else if (slip.active == true) slip.active = false;
        // Life is out of 100, so 75 sets the slider to 0.75.
        if (GameInfo.gametype == GameType.FightGame) (life.value) = (((float)(playerVehicle.life)) / (100f));
        // On a gear change the red band is refilled. For a forward gear, the green and blue bands
        // are rebuilt from that gear's entries, indexed gear - 1 so that gear 1 reads entry 0.
        if (oldGear != playerVehicle.gear)
        {
            if (playerVehicle.gear > 0 && blueLabel.active != true) blueLabel.active = true;
            rotaRed2(minRed, maxRed);
            // Green is the optimal shift window and blue is the band just below it; both are
            // capped at maxRpm. Gear 0 has no shift window.
            if (playerVehicle.gear > 0)
            {
                minGreen = (int)(playerVehicle.optimalShiftRPMlower[(playerVehicle.gear - 1)]);
                maxGreen = (int)(playerVehicle.optimalShiftRPMupper[(playerVehicle.gear - 1)]);
                if (maxGreen > maxRpm) maxGreen = (int)(maxRpm);
                if (minGreen > maxRpm) minGreen = (int)(maxRpm);
                rotaGreen(minGreen, maxGreen);
                minBlue = (int)(playerVehicle.optimalShiftRPMlower2[(playerVehicle.gear - 1)]);
                maxBlue = (int)(playerVehicle.optimalShiftRPMlower[(playerVehicle.gear - 1)]);
                if (maxBlue > maxRpm) maxBlue = (int)(maxRpm);
                if (minBlue > maxRpm) minBlue = (int)(maxRpm);
                rotaBlue(minBlue, maxBlue);
            }
            // In gear 0 only the throttle control shows; in any other gear it hides, and the shift
            // panel shows in race games.
            oldGear = playerVehicle.gear;
            if (oldGear != 0)
            {
                throttle.active = false;
                if (GameInfo.gametype == GameType.RaceGame) shiftPanel.active = true;
                else shiftPanel.active = false;
            }
            else throttle.active = true;
        }
        // Shift lamps run only in race games with a gear engaged.
        if (GameInfo.gametype != GameType.RaceGame) return;
        if (oldGear == 0) return;
        // The checks run in order, so when maxGreen was capped at maxRpm (which equals minRed), a
        // reading of maxRpm still shows green. Below the window, lamps light from the left as RPM
        // nears it: with minGreen 6000, 5000 lights one lamp, 5500 two, 5800 three, and 6000 the
        // green one. A reading above maxGreen but below minRed falls into the minGreen - 200
        // branch, with three lamps lit.
        if (rpmNow >= minGreen && rpmNow <= maxGreen)
        {
            deng1.spriteName = "red1light";
            deng1.MarkAsChanged();
            deng2.spriteName = "red1light";
            deng2.MarkAsChanged();
            deng3.spriteName = "red2light";
            deng3.MarkAsChanged();
            deng4.spriteName = "greenlight";
            deng4.MarkAsChanged();
        }
        else if (rpmNow >= minRed)
        {
            deng1.spriteName = "red1light";
            deng1.MarkAsChanged();
            deng2.spriteName = "red1light";
            deng2.MarkAsChanged();
            deng3.spriteName = "red2light";
            deng3.MarkAsChanged();
            deng4.spriteName = "red2light";
            deng4.MarkAsChanged();
        }
        else if (rpmNow >= minGreen - 200)
        {
            deng1.spriteName = "red1light";
            deng1.MarkAsChanged();
            deng2.spriteName = "red1light";
            deng2.MarkAsChanged();
            deng3.spriteName = "red2light";
            deng3.MarkAsChanged();
            deng4.spriteName = "greendark";
            deng4.MarkAsChanged();
        }
        else if (rpmNow >= minGreen - 500)
        {
            deng1.spriteName = "red1light";
            deng1.MarkAsChanged();
            deng2.spriteName = "red1light";
            deng2.MarkAsChanged();
            deng3.spriteName = "red2dark";
            deng3.MarkAsChanged();
            deng4.spriteName = "greendark";
            deng4.MarkAsChanged();
        }
        else if (rpmNow >= minGreen - 1000)
        {
            deng1.spriteName = "red1light";
            deng1.MarkAsChanged();
            deng2.spriteName = "red1dark";
            deng2.MarkAsChanged();
            deng3.spriteName = "red2dark";
            deng3.MarkAsChanged();
            deng4.spriteName = "greendark";
            deng4.MarkAsChanged();
        }
        else
        {
            deng1.spriteName = "red1dark";
            deng1.MarkAsChanged();
            deng2.spriteName = "red1dark";
            deng2.MarkAsChanged();
            deng3.spriteName = "red2dark";
            deng3.MarkAsChanged();
            deng4.spriteName = "greendark";
            deng4.MarkAsChanged();
        }
    }

    /// <summary>
    /// Clearing first stops a second GameUI's Awake from appending duplicate rows to the shared
    /// table.
    /// </summary>
    void Awake()
    {
        map1.Clear();
        map2.Clear();
        Push(0f, 0f);
        Push(30f, 0.178f);
        Push(60f, 0.337f);
        Push(90f, 0.505f);
        Push(120f, 0.675f);
        Push(150f, 0.834f);
        Push(180f, 1f);
    }

    /// <summary>
    /// Rows must arrive in ascending angle order, because getFillRate scans for the first larger
    /// angle.
    /// </summary>
    public void Push(float angle, float v)
    {
        map1.Push(angle);
        map2.Push(v);
    }

    /// <summary>
    /// Linear interpolation over the table, using the first segment whose upper angle exceeds f.
    /// For f = 45 the 30 to 60 segment gives 0.178 + 0.159 * 15/30 = 0.2575. Inputs below 0 become
    /// 0, and inputs above 180 become 179.
    /// </summary>
    public float getFillRate(float f)
    {
        if (f < 0) f = 0;
        if (f > 180) f = 179;
        var count = map1.Count;
        for (var i = 0; i < count - 1; i++)
        {
            var x1 = (RuntimeServices.UnboxSingle(map1[i]));
            var x2 = (RuntimeServices.UnboxSingle(map1[i + 1]));
            var y1 = (RuntimeServices.UnboxSingle(map2[i]));
            var y2 = (RuntimeServices.UnboxSingle(map2[i + 1]));
            if (f < x2)
            {
                return y1 + ((y2 - y1) * (f - x1) / (x2 - x1));
            }
        }
        return 0;
    }

    /// <summary>
    /// Init runs before the first frame-rate interval is armed.
    /// </summary>
    void Start()
    {
        Init();
        timeleft = updateInterval;
    }

    public void Init()
    {
        if (!(hint == null)) hintBg.active = false;
        if (!(result == null)) result.active = false;
        shiftPanel.active = false;
        dialog = null;
        rpmRotate = 90;
        greenrpmRotate = -45;
        bluerpmRotate = -45;
        oldGear = 0;
        // The "ft" preference stays 0 until upGear or a slow-frame-rate finish sets it to 1; until
        // then the tutorial flag and frame-rate sampling are on.
        var ft = PlayerPrefs.GetInt("ft", 0);
        if (ft == 0)
        {
            isFirstTime = true;
            calFps = true;
        }
        else
        {
            isFirstTime = false;
            calFps = false;
        }
        // Needs an object tagged PlayerModel that carries DaySceneVechile, since every Update
        // reads this reference.
        playerVehicle = GameObject.FindWithTag("PlayerModel").GetComponent<DaySceneVechile>();
        maxRpm = playerVehicle.maxRPM;
        // Picks a dial scale above the redline: maxRpm 6500 gives 8000 and the "cicle8" face, and
        // anything above 9000 uses 10000.
        if (maxRpm <= 6000) displayMaxRPM = 7000;
        else if (maxRpm <= 7000) displayMaxRPM = 8000;
        else if (maxRpm <= 8000) displayMaxRPM = 9000;
        else if (maxRpm <= 9000) displayMaxRPM = 10000;
        else displayMaxRPM = 10000;
        if (displayMaxRPM == 7000) whiteBg.spriteName = "cicle7";
        else if (displayMaxRPM == 8000) whiteBg.spriteName = "cicle8";
        else if (displayMaxRPM == 9000) whiteBg.spriteName = "cicle9";
        else if (displayMaxRPM == 10000) whiteBg.spriteName = "cicle10";
        else whiteBg.spriteName = "cicle10";
        whiteBg.MarkAsChanged();
        minBlue = 0;
        maxBlue = 0;
        // Before any gear is engaged, the green band spans maxTorqueRPM ± 1000 (5000 gives 4000 to
        // 6000), with its top capped at maxRpm. Red runs from maxRpm to the top of the dial.
        minGreen = (int)((playerVehicle.maxTorqueRPM) - 1000);
        maxGreen = (int)((playerVehicle.maxTorqueRPM) + 1000);
        if (maxGreen > maxRpm) maxGreen = (int)((maxRpm));
        minRed = (int)((maxRpm));
        maxRed = (int)((displayMaxRPM));
        rotaRed2(minRed, maxRed);
        rotaGreen(minGreen, maxGreen);
        blueLabel.active = false;
        hasDengStart = false;
        isStart = false;
        deltaTime = 0;
        dengIndex = 0;
        hintStartTime = 0;
        isShowHint = false;
        // Each name registered here matches a handler in this class named with a leading
        // underscore.
        Messenger.instance.Listen("ReachEndLine", gameObject);
        Messenger.instance.Listen("GameFinish", gameObject);
        Messenger.instance.Listen("StartStates", gameObject);
        Messenger.instance.Listen("GearShifted", gameObject);
        Messenger.instance.Listen("ShowEnd", gameObject);
        Messenger.instance.Listen("ThrottleDown", gameObject);
        Messenger.instance.Listen("BrakeStart", gameObject);
        Messenger.instance.Listen("BrakeEnd", gameObject);
        if (GameInfo.gametype == GameType.FightGame)
        {
            life.active = true;
            lifeLabel.active = true;
        }
        else
        {
            life.active = false;
            lifeLabel.active = false;
        }
        // Nitro controls stay hidden until _StartStates finds that the vehicle has nitro.
        niroProgress.active = false;
        niroBg.active = false;
        isBrake.active = false;
    }

    public void _BrakeEnd(MessageBrakeEnd msg)
    {
        isBrake.active = false;
    }

    public void _BrakeStart(MessageBrakeStart msg)
    {
        isBrake.active = true;
    }

    /// <summary>
    /// Starts the four-step countdown that Update advances, beginning from the first light sprite.
    /// </summary>
    public void _ThrottleDown(MessageThrottleDown msg)
    {
        if (hasDengStart == false)
        {
            hasDengStart = true;
            isStart = true;
            redGreenLight.active = true;
            redGreenLight.spriteName = "deng1";
            redGreenLight.MarkAsChanged();
            dengIndex = 0;
        }
    }

    /// <summary>
    /// Waits one frame before swapping the tap panel for the main panel.
    /// </summary>
    public IEnumerator _ShowEnd(MessageShowEnd msg)
    {
        yield return null;
        mainPanel.active = true;
        tapPanel.active = false;
    }

    public void _ReachEndLine(MessageReachEndLine msg)
    {
        Debug.Log("............................................................................._ReachEndLine");
        needUpdate = false;
    }

    /// <summary>
    /// Hides any open pause dialog and shows the result screen. The screen is created on first use
    /// from Resources as a child of P at unit scale.
    /// </summary>
    public void _GameFinish(MessageGameFinish msg)
    {
        if (!(dialog == null)) dialog.active = false;
        if (ResultScene == null)
        {
            ResultScene = ((GameObject)(UnityEngine.Object.Instantiate(Resources.Load("UI/ResultScene"), P.transform.position, P.transform.rotation)));
            ResultScene.transform.parent = P.transform;
            ResultScene.transform.localScale = new Vector3(1, 1, 1);
        }
        ResultScene.active = true;
        // The average of the interval averages, in whole numbers; below 50 an FPS dialog message
        // is built and "ft" is stored, so the next Init skips sampling.
        if (calFps == true)
        {
            var fps = fpsSum / fpsIntervals;
            if (fps < 50)
            {
                new MessageShowDialog(DialogType.DIALOG_FPS);
                PlayerPrefs.SetInt("ft", 1);
                PlayerPrefs.Save();
            }
        }
        mainPanel.active = false;
    }

    /// <summary>
    /// State 0 clears the hint at once. Otherwise, after one frame, it shows the good (1) or
    /// perfect (2) launch hint, which Update hides after 1.2 s; any other state keeps the previous
    /// sprite.
    /// </summary>
    public IEnumerator _StartStates(MessageStartStates msg)
    {
        if (msg.state == 0)
        {
            hintBg.active = false;
            hintStartTime = 0;
            isShowHint = false;
            yield break;
        }
        yield return null;
        hintBg.active = true;
        if (msg.state == 1)
        {
            hint.spriteName = "good-launch";
        }
        else if (msg.state == 2)
        {
            hint.spriteName = "perfect-launch";
        }
        hint.MakePixelPerfect();
        hint.MarkAsChanged();
        hintStartTime = 0;
        isShowHint = true;

        // The nitro controls are switched on over successive frames when the vehicle has nitro,
        // and hidden otherwise.
        if (playerVehicle.hasNitro == true)
        {
            yield return null;
            Debug.Log("hasNitro.........................................");
            yield return null;
            niroProgress.active = true;
            yield return null;
            niroBg.active = true;
        }
        else
        {
            niroProgress.active = false;
            niroBg.active = false;
        }
    }

    /// <summary>
    /// Same flow as _StartStates, with shift hints: 1 is good, 2 perfect and 3 late.
    /// </summary>
    public IEnumerator _GearShifted(MessageGearShifted msg)
    {
        if (msg.state == 0)
        {
            hintBg.active = false;
            hintStartTime = 0;
            isShowHint = false;
            yield break;
        }
        yield return null;
        hintBg.active = true; Debug.Log(".................gear shift : " + (msg.state));
        if (msg.state == 1)
        {
            hint.spriteName = "good-shift";
        }
        else if (msg.state == 2)
        {
            hint.spriteName = "perfect-shift";
        }
        else if (msg.state == 3)
        {
            hint.spriteName = "late-shift";
        }
        hint.MakePixelPerfect();
        hint.MarkAsChanged();
        hintStartTime = 0;
        isShowHint = true;
    }

    /// <summary>
    /// The dial spans 270 degrees over displayMaxRPM. The band's width sets its arc, turned into a
    /// fill amount by getFillRate, and its upper edge sets the rotation. With displayMaxRPM 8000
    /// and a band from 5000 to 6500, the arc is 50.6 degrees, the fill about 0.287, and the
    /// rotation -45 + 0.1875 * 270 = 5.6 degrees.
    /// </summary>
    public void rotaBlue(float mir, float mar)
    {
        var p1 = (mar - mir) / (this.displayMaxRPM);
        var ps = p1 * (270f);
        (blueLabel.fillAmount) = getFillRate(ps);
        var p2 = (1 - mar / (this.displayMaxRPM)) * 270;
        var eg = -45 + p2;
        blueLabel.transform.eulerAngles = new Vector3(0, 0, eg);
        bluerpmRotate = (int)(eg);
    }

    /// <summary>
    /// Same arc and rotation math as rotaBlue, applied to the green band.
    /// </summary>
    public void rotaGreen(float mir, float mar)
    {
        var p1 = (mar - mir) / (this.displayMaxRPM);
        var ps = p1 * 270f;
        (greenLabel.fillAmount) = getFillRate(ps);
        var p2 = (1 - mar / (this.displayMaxRPM)) * 270;
        var eg = -45 + p2;
        greenLabel.transform.eulerAngles = new Vector3(0, 0, eg);
        greenrpmRotate = (int)(eg);
    }

    /// <summary>
    /// Sets only the red band's fill and leaves its rotation alone; a band from 7000 to 8000 on an
    /// 8000 dial spans 33.75 degrees and fills about 0.198.
    /// </summary>
    public void rotaRed2(float mir, float mar)
    {
        var p1 = (mar - mir) / (this.displayMaxRPM);
        var ps = p1 * 270f;
        (redLabel.fillAmount) = getFillRate(ps);
    }

    void OnEnable()
    {
    }
    /// <summary>
    /// Creates the pause dialog once from Resources and reuses it afterwards; _GameFinish hides it.
    /// </summary>
    public void pause()
    {
        if (dialog == null) dialog = ((GameObject)(UnityEngine.Object.Instantiate(Resources.Load("scene/GameDialog"))));
        dialog.active = true;
    }

    /// <summary>
    /// Constructs the Nitro button-click message only while nitro is available.
    /// </summary>
    public void niro()
    {
        if (playerVehicle.nitroAvailable) new MessageButtonClick("Nitro");
    }

    /// <summary>
    /// On a first run, the first upshift hides the tutorial hand and stores "ft" = 1, which also
    /// disables frame-rate sampling at the next Init.
    /// </summary>
    public void upGear()
    {
        if (isFirstTime)
        {
            isFirstTime = false;
            hand2.active = false;
            PlayerPrefs.SetInt("ft", 1);
            PlayerPrefs.Save();
        }
        new MessageButtonClick("UpShift");
    }

    public void downGear()
    {
        new MessageButtonClick("DownShift");
    }

    /// <summary>
    /// Gears 0 to 9 map to the sprites "ge0" to "ge9"; any other value leaves the sprite unchanged.
    /// </summary>
    public void setGearSprite(int gear)
    {
        var name = "ge";
        if ((gear <= 9) && (gear >= 0))
        {
            name = (name) + (gear);
            (gearSprite.spriteName) = name;
            gearSprite.MarkAsChanged();
        }
    }

    public void setOpp(float f)
    {
    }

    public void setMe(float f)
    {
    }

    public void setNiroProgress(float f)
    {
        (niroProgress.sliderValue) = f;
    }

    /// <summary>
    /// Splits the speed into hundreds, tens and units digits, so 127 gives "g1", "g2" and "g7".
    /// From 1000 upward the hundreds digit exceeds 9, and setMphSprite leaves that sprite as it
    /// was.
    /// </summary>
    public void setMph(int m)
    {
        mph = m;
        setMphSprite((mph / 100), mph1Sprite);
        setMphSprite((mph / 10 % 10), mph2Sprite);
        setMphSprite(mph % 10, mph3Sprite);
    }
    public void setMphSprite(int m, UISprite sprite)
    {
        var name = "g";
        if ((m >= 0) && (m <= 9))
        {
            name = (name) + (m);
            (sprite.spriteName) = name;
            sprite.MarkAsChanged();
        }
    }
    /// <summary>
    /// The needle angle falls from 135 degrees at 0 RPM to -135 at displayMaxRPM, so 4000 of 8000
    /// gives 135 - 135 = 0.
    /// </summary>
    public void setRpm(float rpm)
    {
        var share = rpm / displayMaxRPM;
        var sweep = share * 270;
        var angle = 135 - sweep;
        zhen.transform.eulerAngles = new Vector3(0, 0, angle);
    }

    public void Main()
    {
    }
}
