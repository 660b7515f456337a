/*
 * Keeps the player's coins, sliver, fuel and settings in static fields that mirror PlayerPrefs
 * keys, and exposes them through static getters and setters that clamp the value and save at once.
 * The first instance's Awake becomes the persistent singleton, runs the other game data
 * initialisers, and then loads every stored value, so the static accessors read defaults of zero
 * until that has happened. Fuel refills over time: updateFuel turns elapsed wall-clock seconds
 * into whole intervals and adds one unit per interval. Update calls it every 50 frames, and it
 * also runs when the app resumes.
 */
using System;
using UnityEngine;

[Serializable]
public class Money : MonoBehaviour{
    [NonSerialized]
    public  static Money instance;
    [NonSerialized]
    public  static int instanceCount;
    [NonSerialized]
    private static int coins;
    [NonSerialized]
    private static int sliver;
    [NonSerialized]
    private static int fuel;
    [NonSerialized]
    private static long ticksPerSecond = 10000000;
    [NonSerialized]
    private static long interval = 300;
    [NonSerialized]
    private static long lastfueltime;
    [NonSerialized]
    private static int updateCount;
    [NonSerialized]
    private static int isMusicOn;
    [NonSerialized]
    private static int isSoundOn;
    [NonSerialized]
    private static int visualLevel;
    [NonSerialized]
    private static int isFinishTutroial;

    public virtual void  Awake() {
        // A second copy removes its own GameObject and stops, so the initialisers and loads below
        // run once for the kept instance.
        if (null != instance && this != instance) {
            UnityEngine.Object.Destroy((this.gameObject));
            return;
        }
        if (null == instance) {
            instance = this;
            UnityEngine.Object.DontDestroyOnLoad((this.gameObject));
        }
        // The other tables are built before the stored values are read; QuickRaceBonus.Init fills
        // the cash table that getCash indexes.
        LevelManager.init();
        DRCarInit.init();
        QuickRaceOppoentInit.init();
        StoryInit.init();
        Racing.MyCarsManager.init();
        QuickRaceBonus.Init();
        GeneralStat.Load();
        sliver = PlayerPrefs.GetInt("sliver", 17000);
        coins = PlayerPrefs.GetInt("coins", 200);
        fuel = PlayerPrefs.GetInt("fuel", 10);
        // With no stored value this is 0, so the first updateFuel counts many intervals, and
        // setFuel caps the result at 10.
        lastfueltime = long.Parse(PlayerPrefs.GetString("llt", "0"));

        //settting
        isMusicOn = PlayerPrefs.GetInt("music", 1);
        isSoundOn = PlayerPrefs.GetInt("sound", 1);
        visualLevel = PlayerPrefs.GetInt("visual", 2);
        isFinishTutroial = PlayerPrefs.GetInt("ift", 0);
        // Credits fuel for the time the app was closed, using the lastfueltime just loaded.
        updateFuel();
        
    }

    public virtual void  Start() {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    public virtual void  Init() {
        
    }

    public virtual void  OnEnable() {
        // -1 is Unity's never-sleep setting, which keeps the screen on while this object is
        // enabled.
        Screen.sleepTimeout = -1;
    }

    public virtual void  Update() {
        updateCount++;
        // Fuel is rechecked every 50th frame, not on each frame.
        if (updateCount % 50 == 0) {
            updateFuel();
        }
        // The counter restarts after 100000 so it stays small; the every-50 check simply carries
        // on from 0.
        if (updateCount > 100000) {
            updateCount = 0;
        }
    }

    public virtual void  updateFuel() {
        // Whole seconds from DateTime.UtcNow, measured from a fixed offset so they compare with
        // the stored lastfueltime.
        var now = (DateTime.UtcNow.Ticks - 621355968000000000) / ticksPerSecond;
        // Whole intervals since the last credit; for example last=1000, now=1750 gives d=2.
        var d = (now - lastfueltime) / interval;
        if (d > 0) {
            // Moves forward by whole intervals only (1000 becomes 1600 in the example), so the 150
            // leftover seconds count toward the next unit. It moves even when fuel is already
            // full.
            lastfueltime = lastfueltime + d * interval;
            // Written before setFuel because setFuel calls PlayerPrefs.Save, which also stores
            // this key.
            PlayerPrefs.SetString("llt", (String.Empty + lastfueltime));
            setFuel((int)(fuel + d));
            new MessageFuelChange();
        }
    }

    public virtual void  OnApplicationPause(bool pause)
    {
        // Nothing happens on pause; the refill runs when the app comes back.
        if (pause) {
            return;
        }
        updateFuel();
    }

    /// <summary>
    /// Values below zero are stored as 0.
    /// </summary>
    public static void  setCoins(int c) {
        coins = c;
        if (coins < 0) {
            coins = 0;
        }
        PlayerPrefs.SetInt("coins", coins);
        PlayerPrefs.Save();
    }

    public static int  getCoins() {
        return coins;
    }

    public static void  addCoins(int dc) {
        coins += dc;
        if (coins < 0) {
            coins = 0;
        }
        PlayerPrefs.SetInt("coins", coins);
        PlayerPrefs.Save();
    }

    public static void  setSliver (int c) {
        sliver = c;
        if (sliver < 0) {
            sliver = 0;
        }
        PlayerPrefs.SetInt("sliver", sliver);
        PlayerPrefs.Save();
    }

    public static int  getSliver() {
        return sliver;
    }

    public static void  addSliver(int dc) {
        sliver += dc;
        if (sliver < 0) {
            sliver = 0;
        }
        PlayerPrefs.SetInt("sliver", sliver);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Fuel always stays in the range 0 to 10, the same bound that fillFuel uses.
    /// </summary>
    public static void  setFuel (int c) {
        fuel = c;
        if (fuel < 0) {
            fuel = 0;
        }
        if (fuel > 10) {
            fuel = 10;
        }
        PlayerPrefs.SetInt("fuel", fuel);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Sets fuel to the full 10 and returns true only if it was 0 just before.
    /// </summary>
    public static bool  fillFuel() {
        bool wasEmpty = false;
        if (fuel == 0) {
            wasEmpty = true;
        }
        fuel = 10;
        PlayerPrefs.SetInt("fuel", fuel);
        PlayerPrefs.Save();
        return wasEmpty;
    }

    public static int  getFuel() {
        return fuel;
    }

    public static void  addFuel(int dc) {
        fuel += dc;
        if (fuel < 0) {
            fuel = 0;
        }
        if (fuel > 10) {
            fuel = 10;
        }
        PlayerPrefs.SetInt("fuel", fuel);
        PlayerPrefs.Save();
    }

    public static bool getMusic() {
        return (isMusicOn == 0 ? false : true);
    }

    public static void setMusic(bool on) {
        if (on) {
            isMusicOn = 1;
        } else {
            isMusicOn = 0;
        }
        PlayerPrefs.SetInt("music", isMusicOn);
        PlayerPrefs.Save();
    }

    public static bool getSound() {
        return (isSoundOn == 0 ? false : true);
    }

    public static void setSound(bool on) {
        if (on) {
            isSoundOn = 1;
        } else {
            isSoundOn = 0;
        }
        PlayerPrefs.SetInt("sound", isSoundOn);
        PlayerPrefs.Save();
    }

    public static int getVisual() {
        return visualLevel;
    }

    /// <summary>
    /// Level is clamped to 0 to 2; the default when nothing is stored is 2.
    /// </summary>
    public static void setVisual(int level) {
        if (level < 0) {
            level = 0;
        }
        if (level > 2) {
            level = 2;
        }
        visualLevel = level;
        PlayerPrefs.SetInt("visual", level);
        PlayerPrefs.Save();
    }

    public static bool hasFinishTutroial() {
        // Any nonzero stored value counts as finished.
        int _value;
        if (isFinishTutroial == 0) {
            _value = 0;
        } else {
            _value = 1;
        }
        return _value != 0;
    }

    public static bool setFinishTutroial(bool ift) {
        if (ift) {
            isFinishTutroial = 1;
        } else {
            isFinishTutroial = 0;
        }
        PlayerPrefs.SetInt("ift", isFinishTutroial);
        PlayerPrefs.Save();
        // Returns false in every case, whatever was stored.
        return false;
    }

    public virtual void  Main() {
    }
}
