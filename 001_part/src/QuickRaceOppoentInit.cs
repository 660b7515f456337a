using System;



using UnityEngine;

[Serializable]
public partial class QuickRaceOppoentInit : MonoBehaviour
{
    /// <summary>
    /// The quick-race and story opponents: for each car level and stage (0 rookie, 1 amateur, 2
    /// pro) four on different cars of that level, skill and upgrades rising with the stage. Each
    /// ends with its quarter-mile time.
    /// </summary>
    public static void init()
    {
        QuickRaceOppoent.init();
        // level, stage, car index, skill, upgrade levels i0 to i5, quarter-mile time
        QuickRaceOppoent.addOppoent(1, 0, 0, 25, 0, 1, 0, 0, 0, 0, 15.48f);
        QuickRaceOppoent.addOppoent(1, 0, 1, 26, 0, 0, 0, 0, 1, 0, 15.17f);
        QuickRaceOppoent.addOppoent(1, 0, 9, 28, 0, 0, 0, 1, 0, 0, 14.92f);
        QuickRaceOppoent.addOppoent(1, 0, 4, 33, 0, 0, 0, 1, 0, 0, 14.80f);
        QuickRaceOppoent.addOppoent(1, 1, 1, 52, 1, 1, 2, 2, 1, 1, 14.26f);
        QuickRaceOppoent.addOppoent(1, 1, 9, 62, 1, 2, 1, 1, 1, 1, 14.32f);
        QuickRaceOppoent.addOppoent(1, 1, 4, 56, 1, 1, 1, 1, 2, 1, 14.01f);
        QuickRaceOppoent.addOppoent(1, 1, 10, 62, 2, 2, 2, 2, 2, 1, 13.68f);
        QuickRaceOppoent.addOppoent(1, 2, 1, 84, 2, 2, 2, 2, 3, 2, 13.99f);
        QuickRaceOppoent.addOppoent(1, 2, 9, 91, 3, 3, 3, 3, 2, 2, 13.36f);
        QuickRaceOppoent.addOppoent(1, 2, 4, 78, 3, 2, 3, 2, 3, 2, 13.16f);
        QuickRaceOppoent.addOppoent(1, 2, 10, 88, 2, 2, 3, 3, 3, 2, 12.80f);
        QuickRaceOppoent.addOppoent(2, 0, 5, 34, 1, 1, 0, 0, 1, 0, 13.72f);
        QuickRaceOppoent.addOppoent(2, 0, 11, 30, 0, 0, 1, 1, 1, 0, 13.78f);
        QuickRaceOppoent.addOppoent(2, 0, 6, 27, 1, 0, 1, 1, 0, 0, 13.49f);
        QuickRaceOppoent.addOppoent(2, 0, 12, 34, 0, 1, 0, 0, 1, 0, 13.10f);
        QuickRaceOppoent.addOppoent(2, 1, 11, 49, 1, 2, 2, 2, 1, 1, 13.05f);
        QuickRaceOppoent.addOppoent(2, 1, 6, 50, 2, 2, 2, 1, 2, 1, 13.00f);
        QuickRaceOppoent.addOppoent(2, 1, 12, 62, 2, 2, 2, 2, 1, 1, 12.70f);
        QuickRaceOppoent.addOppoent(2, 1, 21, 49, 1, 1, 1, 1, 1, 1, 12.61f);
        QuickRaceOppoent.addOppoent(2, 2, 11, 75, 3, 2, 3, 3, 2, 2, 12.32f);
        QuickRaceOppoent.addOppoent(2, 2, 6, 79, 3, 3, 3, 2, 2, 2, 12.25f);
        QuickRaceOppoent.addOppoent(2, 2, 12, 89, 3, 3, 3, 3, 2, 2, 11.80f);
        QuickRaceOppoent.addOppoent(2, 2, 21, 90, 3, 2, 2, 2, 2, 2, 11.78f);
        QuickRaceOppoent.addOppoent(3, 0, 13, 29, 0, 0, 1, 0, 0, 0, 12.58f);
        QuickRaceOppoent.addOppoent(3, 0, 22, 15, 0, 0, 1, 0, 0, 0, 12.97f);
        QuickRaceOppoent.addOppoent(3, 0, 25, 21, 1, 0, 1, 1, 1, 0, 12.40f);
        QuickRaceOppoent.addOppoent(3, 0, 26, 30, 0, 0, 1, 1, 1, 0, 12.31f);
        QuickRaceOppoent.addOppoent(3, 1, 22, 60, 2, 1, 1, 1, 2, 1, 12.14f);
        QuickRaceOppoent.addOppoent(3, 1, 25, 53, 2, 1, 1, 1, 2, 1, 12.01f);
        QuickRaceOppoent.addOppoent(3, 1, 26, 49, 1, 2, 1, 2, 2, 1, 11.85f);
        QuickRaceOppoent.addOppoent(3, 1, 30, 50, 2, 1, 2, 1, 1, 1, 11.64f);
        QuickRaceOppoent.addOppoent(3, 2, 22, 82, 3, 2, 2, 3, 3, 2, 11.36f);
        QuickRaceOppoent.addOppoent(3, 2, 25, 75, 2, 3, 3, 3, 2, 2, 11.35f);
        QuickRaceOppoent.addOppoent(3, 2, 26, 94, 3, 3, 3, 3, 2, 2, 11.04f);
        QuickRaceOppoent.addOppoent(3, 2, 30, 82, 2, 2, 3, 2, 3, 2, 11.16f);
        QuickRaceOppoent.addOppoent(4, 0, 14, 21, 1, 0, 1, 1, 0, 0, 12.13f);
        QuickRaceOppoent.addOppoent(4, 0, 27, 18, 1, 0, 1, 0, 1, 0, 11.89f);
        QuickRaceOppoent.addOppoent(4, 0, 28, 35, 1, 0, 1, 1, 1, 0, 11.69f);
        QuickRaceOppoent.addOppoent(4, 0, 31, 17, 0, 0, 0, 0, 0, 0, 11.58f);
        QuickRaceOppoent.addOppoent(4, 1, 27, 63, 2, 1, 2, 2, 1, 1, 11.30f);
        QuickRaceOppoent.addOppoent(4, 1, 28, 62, 1, 1, 1, 1, 1, 1, 11.35f);
        QuickRaceOppoent.addOppoent(4, 1, 31, 58, 1, 1, 1, 2, 1, 1, 10.95f);
        QuickRaceOppoent.addOppoent(4, 1, 33, 54, 1, 2, 2, 2, 1, 1, 10.95f);
        QuickRaceOppoent.addOppoent(4, 2, 27, 76, 3, 3, 3, 2, 2, 2, 10.91f);
        QuickRaceOppoent.addOppoent(4, 2, 28, 91, 2, 3, 2, 2, 2, 2, 10.78f);
        QuickRaceOppoent.addOppoent(4, 2, 31, 80, 2, 3, 2, 2, 3, 2, 10.59f);
        QuickRaceOppoent.addOppoent(4, 2, 33, 91, 3, 2, 2, 2, 2, 2, 10.44f);
        QuickRaceOppoent.addOppoent(5, 0, 15, 23, 0, 0, 1, 0, 0, 0, 11.14f);
        QuickRaceOppoent.addOppoent(5, 0, 34, 29, 1, 0, 1, 1, 1, 0, 10.86f);
        QuickRaceOppoent.addOppoent(5, 0, 36, 31, 0, 1, 0, 1, 0, 0, 10.73f);
        QuickRaceOppoent.addOppoent(5, 0, 37, 28, 0, 1, 1, 1, 0, 0, 10.71f);
        QuickRaceOppoent.addOppoent(5, 1, 15, 52, 2, 1, 1, 2, 1, 1, 10.77f);
        QuickRaceOppoent.addOppoent(5, 1, 34, 49, 2, 1, 2, 1, 2, 1, 10.51f);
        QuickRaceOppoent.addOppoent(5, 1, 36, 52, 1, 2, 2, 1, 1, 1, 10.50f);
        QuickRaceOppoent.addOppoent(5, 1, 37, 50, 2, 2, 2, 2, 1, 1, 10.08f);
        QuickRaceOppoent.addOppoent(5, 2, 15, 86, 3, 2, 3, 2, 3, 2, 10.37f);
        QuickRaceOppoent.addOppoent(5, 2, 34, 92, 3, 3, 2, 3, 3, 2, 9.94f);
        QuickRaceOppoent.addOppoent(5, 2, 36, 91, 3, 2, 2, 2, 2, 2, 9.94f);
        QuickRaceOppoent.addOppoent(5, 2, 37, 77, 3, 3, 2, 2, 3, 2, 9.66f);
        QuickRaceOppoent.addOppoent(6, 0, 17, 19, 1, 1, 1, 0, 1, 0, 10.37f);
        QuickRaceOppoent.addOppoent(6, 0, 39, 25, 0, 1, 0, 0, 1, 0, 10.16f);
        QuickRaceOppoent.addOppoent(6, 0, 47, 17, 1, 0, 0, 1, 0, 0, 10.13f);
        QuickRaceOppoent.addOppoent(6, 0, 49, 34, 0, 0, 1, 0, 1, 0, 9.79f);
        QuickRaceOppoent.addOppoent(6, 1, 17, 45, 2, 2, 2, 1, 1, 1, 10.08f);
        QuickRaceOppoent.addOppoent(6, 1, 39, 61, 1, 1, 1, 2, 1, 1, 9.95f);
        QuickRaceOppoent.addOppoent(6, 1, 47, 50, 1, 2, 2, 1, 2, 1, 9.73f);
        QuickRaceOppoent.addOppoent(6, 1, 49, 59, 1, 2, 2, 1, 2, 1, 9.56f);
        QuickRaceOppoent.addOppoent(6, 2, 17, 76, 2, 2, 2, 3, 2, 2, 9.64f);
        QuickRaceOppoent.addOppoent(6, 2, 39, 89, 2, 3, 3, 3, 3, 2, 9.31f);
        QuickRaceOppoent.addOppoent(6, 2, 47, 81, 2, 3, 2, 2, 3, 2, 9.14f);
        QuickRaceOppoent.addOppoent(6, 2, 49, 86, 2, 2, 2, 2, 3, 2, 9.18f);
        QuickRaceOppoent.addOppoent(7, 0, 18, 28, 0, 0, 0, 1, 1, 0, 9.71f);
        QuickRaceOppoent.addOppoent(7, 0, 42, 34, 0, 1, 0, 1, 0, 0, 9.59f);
        QuickRaceOppoent.addOppoent(7, 0, 43, 20, 1, 1, 0, 1, 1, 0, 9.47f);
        QuickRaceOppoent.addOppoent(7, 0, 50, 25, 1, 0, 0, 1, 0, 0, 9.35f);
        QuickRaceOppoent.addOppoent(7, 1, 42, 56, 1, 1, 2, 2, 1, 1, 9.44f);
        QuickRaceOppoent.addOppoent(7, 1, 43, 60, 2, 1, 1, 1, 1, 1, 9.39f);
        QuickRaceOppoent.addOppoent(7, 1, 50, 53, 1, 1, 2, 1, 2, 1, 9.15f);
        QuickRaceOppoent.addOppoent(7, 1, 51, 45, 2, 2, 1, 1, 1, 1, 9.18f);
        QuickRaceOppoent.addOppoent(7, 2, 42, 94, 3, 3, 3, 2, 3, 2, 9.06f);
        QuickRaceOppoent.addOppoent(7, 2, 43, 94, 2, 2, 3, 2, 2, 2, 9.16f);
        QuickRaceOppoent.addOppoent(7, 2, 50, 93, 2, 2, 2, 2, 2, 2, 9.05f);
        QuickRaceOppoent.addOppoent(7, 2, 51, 95, 3, 2, 3, 3, 2, 2, 8.81f);
    }

    public virtual void Main()
    {
    }
}
