/*
 * Builds the car catalogue. init empties the dealer list, then makes one call to car for each row
 * of a fixed table. Each call fills a new DRCar with its prices, engine figures, mass, grip and
 * gear ratios, takes its level from realcash through LevelManager, and attaches thirty upgrade
 * items. It then registers the car with DRCarManager. Cars indexed below 100 are also added to
 * dealercars, which Global.getLevelCar filters by level and sorts by displayseq.
 * DRCarColorInit.init runs last, once the list is complete.
 */
using UnityScript.Lang;
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public partial class DRCarInit : MonoBehaviour {
    /// <summary>
    /// Empty: the catalogue is built entirely by the static methods.
    /// </summary>
    public DRCarInit() {}

    /// <summary>The dealer's cars, every car that DRCarColorInit paints.</summary>
    [NonSerialized]
    public static System.Collections.Generic.List<int> dealercars = new System.Collections.Generic.List<int>();

    /// <summary>Cash price of a car's first upgrade item, by the car's level.</summary>
    [NonSerialized]
    private static int[] upgradePrice = { 0, 250, 400, 500, 1100, 2200, 2500, 4500 };

    /// <summary>
    /// The car table: the dealer's cars, then the street cars 100 to 104. LevelManager.init() must
    /// come first: a car's level is the level of its real cash. Ends by painting the cars.
    /// </summary>
    public static void init() {
        // Emptied first so that running init again does not list each dealer car twice; nothing in
        // DRCarManager is reset here.
        dealercars.Clear();
        // index, name, brand, short name, display order, cash, gold, real cash,
        // min rpm, max rpm, max torque (Nm), its rpm, max power (hp), its rpm,
        // weight (kg), grip (N), engine inertia, final ratio, gear ratios
        car(0, "Caddy Coupe", "Caddy", "Coupe", 1, 15000, 0, 15000, 1000, 6600, 250, 4000, 165, 5600, 1280, 7200, 0.11f, 3.9f, 3.4f, 2.1f, 1.45f, 1.1f, 0.88f);
        car(1, "Caddy Sedan", "Caddy", "Sedan", 2, 19000, 0, 19000, 1000, 6700, 265, 4100, 176, 5700, 1260, 7400, 0.11f, 3.81f, 3.4f, 2.1f, 1.45f, 1.1f, 0.88f);
        // The index column is not in table order (9 sits between 1 and 4). dealercars keeps the
        // call order, while DRCarManager.getCar looks cars up by index.
        car(9, "Ridge Scout", "Ridge", "Scout", 3, 22000, 0, 22000, 1000, 6800, 270, 4200, 182, 5800, 1250, 7600, 0.11f, 3.75f, 3.4f, 2.1f, 1.45f, 1.1f, 0.88f);
        // Rows with cash 0 and a gold price still carry a realcash, and that alone sets the car's
        // level and so its upgrade prices.
        car(4, "Caddy Roadster", "Caddy", "Roadster", 4, 0, 300, 26000, 1000, 6900, 280, 4300, 193, 5900, 1230, 7800, 0.11f, 3.66f, 3.4f, 2.1f, 1.45f, 1.1f, 0.88f);
        car(10, "Ridge Trail", "Ridge", "Trail", 5, 27000, 0, 27000, 1000, 7000, 285, 4400, 200, 6000, 1220, 7900, 0.11f, 3.6f, 3.4f, 2.1f, 1.45f, 1.1f, 0.88f);
        // From here the rows pass six ratios instead of five, so gearNumber becomes 6 and gear7
        // and gear8 stay 0.
        car(5, "Caddy GT", "Caddy", "GT", 1, 36000, 0, 36000, 1000, 6800, 370, 4200, 250, 5800, 1360, 9000, 0.105f, 3.5f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(11, "Ridge Rally", "Ridge", "Rally", 2, 44000, 0, 44000, 1000, 6900, 380, 4300, 262, 5900, 1340, 9200, 0.105f, 3.48f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(6, "Caddy GTS", "Caddy", "GTS", 3, 52000, 0, 52000, 1000, 7000, 390, 4400, 275, 6000, 1330, 9400, 0.105f, 3.45f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(12, "Ridge Storm", "Ridge", "Storm", 4, 65000, 0, 65000, 1000, 7100, 405, 4500, 288, 6100, 1320, 9600, 0.105f, 3.42f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(21, "Tora T1", "Tora", "T1", 5, 0, 700, 72000, 1000, 7200, 415, 4600, 300, 6200, 1300, 9800, 0.105f, 3.4f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        // displayseq restarts at 1 here. getLevelCar compares it only among cars of one level, so
        // repeated runs of 1 to 5 clash only if two runs share a level.
        car(13, "Aero Hawk", "Aero", "Hawk", 1, 84000, 0, 84000, 1000, 7100, 460, 4500, 330, 6100, 1400, 10500, 0.1f, 3.4f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(22, "Tora T2", "Tora", "T2", 2, 92000, 0, 92000, 1000, 7200, 470, 4600, 342, 6200, 1390, 10700, 0.1f, 3.38f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(25, "Rotor R7", "Rotor", "R7", 3, 100000, 0, 100000, 1000, 7200, 490, 4600, 355, 6200, 1380, 10800, 0.1f, 3.35f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(26, "Rotor R8", "Rotor", "R8", 4, 110000, 0, 110000, 1000, 7300, 500, 4700, 368, 6300, 1360, 11000, 0.1f, 3.32f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(30, "Zenith Z1", "Zenith", "Z1", 5, 0, 1100, 115000, 1000, 7400, 505, 4800, 380, 6400, 1350, 11200, 0.1f, 3.3f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(14, "Aero Kite", "Aero", "Kite", 1, 130000, 0, 130000, 1000, 7400, 575, 4800, 430, 6400, 1450, 12000, 0.095f, 3.3f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(27, "Rotor R7 Kai", "Rotor", "R7 Kai", 2, 150000, 0, 150000, 1000, 7400, 600, 4800, 448, 6400, 1440, 12200, 0.095f, 3.27f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(28, "Rotor R8 Kai", "Rotor", "R8 Kai", 3, 180000, 0, 180000, 1000, 7500, 610, 4900, 465, 6500, 1420, 12400, 0.095f, 3.25f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(31, "Zenith Z2", "Zenith", "Z2", 4, 210000, 0, 210000, 1000, 7600, 625, 5000, 482, 6600, 1410, 12600, 0.095f, 3.23f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(33, "Jetline J1", "Jetline", "J1", 5, 0, 2000, 235000, 1000, 7600, 645, 5000, 500, 6600, 1400, 12800, 0.095f, 3.2f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(15, "Aero Swift", "Aero", "Swift", 1, 270000, 0, 270000, 1000, 7600, 725, 5000, 560, 6600, 1450, 13000, 0.09f, 3.2f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(34, "Jetline J2", "Jetline", "J2", 2, 330000, 0, 330000, 1000, 7700, 745, 5100, 586, 6700, 1430, 13300, 0.09f, 3.17f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(36, "Rotor R21", "Rotor", "R21", 3, 400000, 0, 400000, 1000, 7700, 780, 5100, 613, 6700, 1400, 13500, 0.09f, 3.13f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(37, "Meridian S", "Meridian", "S", 4, 0, 4000, 480000, 1000, 7800, 805, 5200, 640, 6800, 1380, 13800, 0.09f, 3.1f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(17, "Apex Open", "Apex", "Open", 1, 530000, 0, 530000, 1000, 7800, 915, 5200, 730, 6800, 1400, 14000, 0.085f, 3.1f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(39, "Volt EV1", "Volt", "EV1", 2, 600000, 0, 600000, 1000, 7900, 940, 5300, 760, 6900, 1380, 14200, 0.085f, 3.07f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(47, "Aero Raptor", "Aero", "Raptor", 3, 660000, 0, 660000, 1000, 8000, 965, 5400, 789, 7000, 1350, 14400, 0.085f, 3.03f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(49, "Aero Talon", "Aero", "Talon", 4, 0, 6500, 720000, 1000, 8100, 985, 5500, 820, 7100, 1330, 14600, 0.085f, 3.0f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(18, "Apex Open R", "Apex", "Open R", 1, 800000, 0, 800000, 1000, 8100, 1685, 5500, 1400, 7100, 1300, 12400, 0.08f, 2.9f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(42, "Apex Open X", "Apex", "Open X", 2, 900000, 0, 900000, 1000, 8200, 1705, 5600, 1438, 7200, 1280, 12600, 0.08f, 2.9f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(43, "Apex Open Z", "Apex", "Open Z", 3, 1000000, 0, 1000000, 1000, 8200, 1750, 5600, 1475, 7200, 1260, 12700, 0.08f, 2.9f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(50, "Aero Viper", "Aero", "Viper", 4, 1100000, 0, 1100000, 1000, 8300, 1770, 5700, 1512, 7300, 1240, 12800, 0.08f, 2.9f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        car(51, "Aero Phantom", "Aero", "Phantom", 5, 0, 10000, 1250000, 1000, 8400, 1790, 5800, 1550, 7400, 1220, 13000, 0.08f, 2.9f, 3.2f, 2.0f, 1.45f, 1.1f, 0.9f, 0.75f);
        // The five street cars share identical figures and differ only in name and displayseq.
        car(100, "City Van", "Street", "Van", 1, 9000, 0, 9000, 1000, 6400, 190, 3800, 120, 5400, 1300, 6500, 0.11f, 3.9f, 3.4f, 2.1f, 1.45f, 1.1f, 0.88f);
        car(101, "City Cab", "Street", "Cab", 2, 9000, 0, 9000, 1000, 6400, 190, 3800, 120, 5400, 1300, 6500, 0.11f, 3.9f, 3.4f, 2.1f, 1.45f, 1.1f, 0.88f);
        car(102, "City Hatch", "Street", "Hatch", 3, 9000, 0, 9000, 1000, 6400, 190, 3800, 120, 5400, 1300, 6500, 0.11f, 3.9f, 3.4f, 2.1f, 1.45f, 1.1f, 0.88f);
        car(103, "City Wagon", "Street", "Wagon", 4, 9000, 0, 9000, 1000, 6400, 190, 3800, 120, 5400, 1300, 6500, 0.11f, 3.9f, 3.4f, 2.1f, 1.45f, 1.1f, 0.88f);
        car(104, "City Truck", "Street", "Truck", 5, 9000, 0, 9000, 1000, 6400, 190, 3800, 120, 5400, 1300, 6500, 0.11f, 3.9f, 3.4f, 2.1f, 1.45f, 1.1f, 0.88f);
        // Runs after the last row so that dealercars is complete when painting starts.
        DRCarColorInit.init();
    }

    /// <summary>
    /// Arguments follow the column order listed in init. gears may hold at most eight ratios, since
    /// Array.Copy into the eight-slot array throws ArgumentException for more.
    /// </summary>
    private static void car(int index, string name, string brand, string shortname, int displayseq, int cash, int gold, int realcash,
        float minRPM, float maxRPM, float maxTorque, float maxTorqueRPM, float maxPower, float maxPowerRPM,
        float weight, float grip, float engineInertia, float finalRatio, params float[] gears) {
        DRCar c = new DRCar();
        c.index = index;
        c.name = name;
        c.brand = brand;
        c.shortname = shortname;
        c.displayseq = displayseq;
        c.cash = cash;
        c.gold = gold;
        c.realcash = realcash;
        // lvl indexes upgradePrice below, so get_level_from_xp must return 0 to 7 for every
        // realcash in the table; any other value throws IndexOutOfRangeException at the first
        // price.
        c.lvl = LevelManager.get_level_from_xp(realcash);
        c.minRPM = minRPM;
        c.maxRPM = maxRPM;
        c.maxTorque = maxTorque;
        c.maxTorqueRPM = maxTorqueRPM;
        c.maxPower = maxPower;
        c.maxPowerRPM = maxPowerRPM;
        c.weight = weight;
        c.grip = grip;
        c.engineInertia = engineInertia;
        c.finalGearRatio = finalRatio;
        // Keeps the real count, which DaySceneVechile.SetCar uses to copy back only that many of
        // gear1 to gear8.
        c.gearNumber = gears.Length;
        // Unused slots stay 0: a five-gear car gets gear6 to gear8 at 0.
        float[] g = new float[8];
        System.Array.Copy(gears, g, gears.Length);
        c.gear1 = g[0];
        c.gear2 = g[1];
        c.gear3 = g[2];
        c.gear4 = g[3];
        c.gear5 = g[4];
        c.gear6 = g[5];
        c.gear7 = g[6];
        c.gear8 = g[7];
        // Item k of a part costs k times the level's price, the fifth also 5 coins a level, and
        // gives k steps: engine, turbo and intake add power, body takes weight off, tires add
        // grip and nitrous adds nitro time.
        for (int k = 1; k <= 5; k++) {
            // For a level-2 car the price is 400, 800, 1200, 1600 and 2000 for k = 1 to 5, and
            // only k = 5 also costs 10 coins. Every part at the same k costs the same.
            int price = upgradePrice[c.lvl] * k;
            int coins = k == 5 ? 5 * c.lvl : 0;
            // Gains are cast to int after multiplying, so they truncate: with maxPower 165 engine
            // item 1 gives 2 and item 5 gives 12, not 2.475 and 12.375.
            c.addUpgradItem(new UpgradeItem(UpgradType.ENGINE, k, price, coins, (int)(maxPower * 0.015f * k), 0, 0, 0));
            c.addUpgradItem(new UpgradeItem(UpgradType.TURBO, k, price, coins, (int)(maxPower * 0.012f * k), 0, 0, 0));
            c.addUpgradItem(new UpgradeItem(UpgradType.INTAKE, k, price, coins, (int)(maxPower * 0.008f * k), 0, 0, 0));
            // Truncated before negation, so a 1280 kg car loses 10 at item 1, not 10.24.
            c.addUpgradItem(new UpgradeItem(UpgradType.BODY, k, price, coins, 0, -(int)(weight * 0.008f * k), 0, 0));
            c.addUpgradItem(new UpgradeItem(UpgradType.TIRES, k, price, coins, 0, 0, (int)(grip * 0.015f * k), 0));
            c.addUpgradItem(new UpgradeItem(UpgradType.NITOUS, k, price, coins, 0, 0, 0, 0.3f * k));
        }
        // Registered before the dealer check, so street cars reach DRCarManager too.
        DRCarManager.addCar(c);
        // This cutoff alone separates dealer cars from street cars; a new dealer car needs an
        // index under 100.
        if (index < 100) {
            dealercars.Add(index);
        }
    }
}
