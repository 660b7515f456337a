using System;



using UnityEngine;

[Serializable]
public partial class QuickRaceOppoentInit : MonoBehaviour
{
    /// <summary>
    /// The quick-race and story opponents: for each car level and stage (0 rookie, 1 amateur, 2
    /// pro) three or four on different cars of that level, skill and upgrades rising with the stage. Each
    /// ends with its quarter-mile time.
    /// </summary>
    public static void init()
    {
        // Runs QuickRaceOppoent's own init before the first row is added, so every row below is
        // registered after it.
        QuickRaceOppoent.init();
        // level, stage, car index, skill, upgrade levels i0 to i5, quarter-mile time
        QuickRaceOppoent.addOppoent(1, 0, 0, 5, 0, 0, 0, 0, 0, 0, 17.82f);
        QuickRaceOppoent.addOppoent(1, 0, 1, 5, 0, 0, 0, 0, 0, 0, 17.34f);
        QuickRaceOppoent.addOppoent(1, 0, 9, 6, 0, 0, 0, 0, 0, 0, 17.07f);
        // Stage 1 rows in every level: skill 40 to 60, upgrade levels i0 to i4 between 0 and 2, i5
        // fixed at 1, and four opponents.
        QuickRaceOppoent.addOppoent(1, 1, 1, 58, 0, 0, 2, 2, 2, 1, 15.01f);
        QuickRaceOppoent.addOppoent(1, 1, 9, 41, 2, 2, 1, 0, 0, 1, 14.96f);
        QuickRaceOppoent.addOppoent(1, 1, 4, 41, 2, 0, 1, 1, 0, 1, 14.78f);
        QuickRaceOppoent.addOppoent(1, 1, 10, 57, 0, 2, 1, 2, 2, 1, 14.10f);
        // Stage 2 rows in every level: skill 80 to 98, i0 to i4 at 2 or 3, and i5 fixed at 2.
        // Stages 1 and 2 of a level use the same four cars in the same order.
        QuickRaceOppoent.addOppoent(1, 2, 1, 85, 2, 2, 3, 2, 2, 2, 13.95f);
        QuickRaceOppoent.addOppoent(1, 2, 9, 98, 2, 2, 3, 3, 3, 2, 13.35f);
        QuickRaceOppoent.addOppoent(1, 2, 4, 94, 3, 3, 3, 2, 2, 2, 13.15f);
        QuickRaceOppoent.addOppoent(1, 2, 10, 87, 2, 3, 3, 3, 3, 2, 12.90f);
        // Times overlap across levels: this level's stage 0 spans 15.45 to 16.07, slower than
        // level 1's stage 2 at 12.90 to 13.95.
        QuickRaceOppoent.addOppoent(2, 0, 5, 4, 0, 0, 0, 0, 0, 0, 16.07f);
        QuickRaceOppoent.addOppoent(2, 0, 11, 2, 0, 0, 0, 0, 0, 0, 16.00f);
        QuickRaceOppoent.addOppoent(2, 0, 6, 5, 0, 0, 0, 0, 0, 0, 15.45f);
        QuickRaceOppoent.addOppoent(2, 1, 11, 48, 1, 2, 2, 0, 0, 1, 13.60f);
        QuickRaceOppoent.addOppoent(2, 1, 6, 49, 2, 2, 2, 1, 1, 1, 13.24f);
        QuickRaceOppoent.addOppoent(2, 1, 12, 52, 2, 1, 0, 1, 1, 1, 13.13f);
        QuickRaceOppoent.addOppoent(2, 1, 21, 45, 2, 0, 1, 0, 0, 1, 13.00f);
        QuickRaceOppoent.addOppoent(2, 2, 11, 89, 2, 2, 3, 3, 3, 2, 12.28f);
        QuickRaceOppoent.addOppoent(2, 2, 6, 82, 2, 3, 3, 3, 2, 2, 12.25f);
        // Rows within a stage are not sorted by time; here 11.81 comes before 12.07, so code
        // reading this table cannot rely on row order.
        QuickRaceOppoent.addOppoent(2, 2, 12, 93, 3, 3, 3, 3, 2, 2, 11.81f);
        QuickRaceOppoent.addOppoent(2, 2, 21, 84, 2, 2, 2, 2, 2, 2, 12.07f);
        // In levels 1 to 4 and 7, the first stage 0 car (13 here) does not return in stages 1 and
        // 2; in levels 5 and 6, all three stage 0 cars do.
        QuickRaceOppoent.addOppoent(3, 0, 13, 0, 0, 0, 0, 0, 0, 0, 15.25f);
        QuickRaceOppoent.addOppoent(3, 0, 22, 2, 0, 0, 0, 0, 0, 0, 14.85f);
        QuickRaceOppoent.addOppoent(3, 0, 25, 7, 0, 0, 0, 0, 0, 0, 14.18f);
        QuickRaceOppoent.addOppoent(3, 1, 22, 55, 2, 1, 0, 0, 0, 1, 12.55f);
        QuickRaceOppoent.addOppoent(3, 1, 25, 46, 1, 0, 0, 1, 2, 1, 12.61f);
        QuickRaceOppoent.addOppoent(3, 1, 26, 41, 0, 0, 2, 0, 2, 1, 12.41f);
        QuickRaceOppoent.addOppoent(3, 1, 30, 43, 1, 2, 0, 0, 0, 1, 12.34f);
        // Two rows can share a time: cars 22 and 25 both run 11.34 with the same upgrades, at
        // skill 92 and 83.
        QuickRaceOppoent.addOppoent(3, 2, 22, 92, 2, 3, 3, 3, 3, 2, 11.34f);
        QuickRaceOppoent.addOppoent(3, 2, 25, 83, 2, 3, 3, 3, 3, 2, 11.34f);
        QuickRaceOppoent.addOppoent(3, 2, 26, 89, 2, 2, 2, 3, 3, 2, 11.19f);
        QuickRaceOppoent.addOppoent(3, 2, 30, 95, 2, 2, 2, 3, 2, 2, 11.14f);
        QuickRaceOppoent.addOppoent(4, 0, 14, 11, 0, 0, 0, 0, 0, 0, 13.29f);
        QuickRaceOppoent.addOppoent(4, 0, 27, 2, 0, 0, 0, 0, 0, 0, 13.70f);
        QuickRaceOppoent.addOppoent(4, 0, 28, 12, 0, 0, 0, 0, 0, 0, 12.83f);
        QuickRaceOppoent.addOppoent(4, 1, 27, 51, 2, 0, 0, 1, 1, 1, 11.88f);
        QuickRaceOppoent.addOppoent(4, 1, 28, 48, 0, 2, 2, 1, 1, 1, 11.63f);
        QuickRaceOppoent.addOppoent(4, 1, 31, 51, 1, 0, 0, 0, 0, 1, 11.60f);
        QuickRaceOppoent.addOppoent(4, 1, 33, 55, 0, 1, 0, 1, 2, 1, 11.39f);
        QuickRaceOppoent.addOppoent(4, 2, 27, 80, 3, 3, 2, 2, 3, 2, 10.88f);
        QuickRaceOppoent.addOppoent(4, 2, 28, 86, 3, 2, 3, 3, 2, 2, 10.61f);
        QuickRaceOppoent.addOppoent(4, 2, 31, 92, 3, 3, 2, 2, 2, 2, 10.54f);
        QuickRaceOppoent.addOppoent(4, 2, 33, 84, 2, 2, 3, 2, 3, 2, 10.45f);
        // Level 5 times run from 12.45 in stage 0 down to 9.57 in stage 2, the first time under
        // ten seconds in the table.
        QuickRaceOppoent.addOppoent(5, 0, 15, 10, 0, 0, 0, 0, 0, 0, 12.31f);
        QuickRaceOppoent.addOppoent(5, 0, 34, 12, 0, 0, 0, 0, 0, 0, 12.01f);
        QuickRaceOppoent.addOppoent(5, 0, 36, 0, 0, 0, 0, 0, 0, 0, 12.45f);
        QuickRaceOppoent.addOppoent(5, 1, 15, 48, 2, 1, 0, 0, 2, 1, 11.10f);
        QuickRaceOppoent.addOppoent(5, 1, 34, 51, 1, 2, 2, 2, 1, 1, 10.87f);
        QuickRaceOppoent.addOppoent(5, 1, 36, 56, 0, 2, 0, 2, 2, 1, 10.65f);
        QuickRaceOppoent.addOppoent(5, 1, 37, 40, 1, 0, 2, 0, 0, 1, 10.67f);
        QuickRaceOppoent.addOppoent(5, 2, 15, 85, 2, 3, 2, 2, 3, 2, 10.35f);
        QuickRaceOppoent.addOppoent(5, 2, 34, 96, 3, 2, 2, 2, 2, 2, 10.12f);
        QuickRaceOppoent.addOppoent(5, 2, 36, 88, 2, 2, 3, 2, 2, 2, 10.06f);
        QuickRaceOppoent.addOppoent(5, 2, 37, 94, 3, 2, 3, 3, 3, 2, 9.57f);
        // Car 49 appears only in this level's stages 1 and 2, as the fourth car added to the three
        // stage 0 cars.
        QuickRaceOppoent.addOppoent(6, 0, 17, 8, 0, 0, 0, 0, 0, 0, 11.55f);
        QuickRaceOppoent.addOppoent(6, 0, 39, 6, 0, 0, 0, 0, 0, 0, 11.47f);
        QuickRaceOppoent.addOppoent(6, 0, 47, 10, 0, 0, 0, 0, 0, 0, 11.07f);
        QuickRaceOppoent.addOppoent(6, 1, 17, 43, 0, 2, 2, 2, 1, 1, 10.40f);
        QuickRaceOppoent.addOppoent(6, 1, 39, 44, 1, 0, 1, 0, 2, 1, 10.27f);
        QuickRaceOppoent.addOppoent(6, 1, 47, 43, 1, 1, 0, 2, 0, 1, 10.19f);
        QuickRaceOppoent.addOppoent(6, 1, 49, 45, 2, 1, 2, 1, 1, 1, 9.96f);
        QuickRaceOppoent.addOppoent(6, 2, 17, 93, 2, 3, 3, 2, 3, 2, 9.56f);
        QuickRaceOppoent.addOppoent(6, 2, 39, 80, 3, 3, 3, 2, 3, 2, 9.48f);
        QuickRaceOppoent.addOppoent(6, 2, 47, 90, 3, 2, 2, 2, 2, 2, 9.37f);
        QuickRaceOppoent.addOppoent(6, 2, 49, 82, 3, 3, 2, 2, 3, 2, 9.22f);
        // Level 7 is the last level set here, and its stage 2 holds the table's fastest time,
        // 8.72.
        QuickRaceOppoent.addOppoent(7, 0, 18, 12, 0, 0, 0, 0, 0, 0, 10.32f);
        QuickRaceOppoent.addOppoent(7, 0, 42, 8, 0, 0, 0, 0, 0, 0, 10.24f);
        QuickRaceOppoent.addOppoent(7, 0, 43, 12, 0, 0, 0, 0, 0, 0, 10.07f);
        QuickRaceOppoent.addOppoent(7, 1, 42, 60, 0, 1, 0, 2, 0, 1, 9.73f);
        QuickRaceOppoent.addOppoent(7, 1, 43, 42, 1, 0, 1, 0, 1, 1, 9.79f);
        QuickRaceOppoent.addOppoent(7, 1, 50, 57, 1, 1, 2, 0, 0, 1, 9.62f);
        QuickRaceOppoent.addOppoent(7, 1, 51, 56, 2, 0, 0, 0, 1, 1, 9.42f);
        QuickRaceOppoent.addOppoent(7, 2, 42, 81, 2, 2, 3, 3, 2, 2, 9.29f);
        QuickRaceOppoent.addOppoent(7, 2, 43, 89, 3, 2, 3, 3, 2, 2, 9.15f);
        QuickRaceOppoent.addOppoent(7, 2, 50, 88, 2, 2, 2, 2, 3, 2, 8.93f);
        QuickRaceOppoent.addOppoent(7, 2, 51, 87, 3, 2, 3, 3, 3, 2, 8.72f);
    }

    /// <summary>
    /// Left empty; the table is built only by the static init, which needs no instance.
    /// </summary>
    public virtual void Main()
    {
    }
}
