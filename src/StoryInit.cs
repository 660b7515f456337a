/*
 * Builds the fixed campaign table by handing Storys one hundred Story objects, with level values 1
 * through 100, in ascending level order. Storys.init is called once at the top, and each later
 * block creates a fresh Story, fills its fields and passes it to Storys.addStory. TIME entries set
 * target_time and difficult and add no opponent. DRAG entries add exactly one RealCar to oppoents
 * and never set target_time or difficult. required_car_level climbs from 1 to 7 in runs of
 * fourteen levels, and the last run covers levels 85 to 100.
 */
using UnityEngine;
using System;

/// <summary>
/// The class declares no fields, and its only member is static, so StoryInit.init() can be called
/// without any instance of this component in a scene.
/// </summary>
[Serializable]
public class StoryInit : MonoBehaviour
{
	/// <summary>
	/// Runs straight through with no loops or branches, so the set of stories and the order in
	/// which addStory receives them are exactly the order of the blocks below. Each block follows
	/// one of two shapes, keyed on gametype. Every one of the thirty-five DRAG blocks sets
	/// miletype, builds a single RealCar and adds it to oppoents. Every one of the sixty-five TIME
	/// blocks sets miletype to MILE_ONE plus target_time and difficult. Each required_car_level run
	/// holds five DRAG entries.
	/// </summary>
	public static void init() {
		// This call comes before the first addStory. Moving an addStory above it would hand a
		// story to Storys before whatever setup init performs has run.
		Storys.init();


			// First TIME entry. It has no opponent, and target_time with difficult carry the
			// challenge instead. Across all TIME entries, target_time starts at 38 here and ends
			// at 19.5 on level 99, but it does not fall at every step.
			Story story = new Story();
			story.level = 1;
			story.required_car_level = 1;
			story.rewardCash = 285;
			// In every entry of this table, rewardCoins equals rewardCash divided by 500, rounded
			// down. For example, 285 gives 0, 571 gives 1, 1142 gives 2, 9457 gives 18 and 12609
			// gives 25. Keeping a new entry's pair on that rule matches the rest of the table.
			story.rewardCoins = 0;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 38;
			// difficult takes only the values 1, 2 and 3, and it is set only on TIME entries.
			// Within each required_car_level run it never decreases from one TIME entry to the
			// next.
			story.difficult = 1;
			Storys.addStory (story);
			
			
			// The same story variable is reused for every block, but each block starts with new
			// Story(). That keeps the next block's assignments off the object already passed to
			// addStory. Dropping this line would rewrite level 1's fields with level 2's values.
			story = new Story();
			story.level = 2;
			story.required_car_level = 1;
			story.rewardCash = 285;
			story.rewardCoins = 0;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			// Across the whole table the constructor argument tracks miletype. Every MILE_QUARTER
			// drag builds RealCar(0), and every MILE_HALF drag builds RealCar(1).
			RealCar _realCar = new RealCar(0);
			// i0 through i5 are set one by one on every opponent, even when the value is 0, as it
			// is for all six here. Every value set in this table lies between 0 and 5.
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 0;
			_realCar.i3 = 0;
			_realCar.i4 = 0;
			_realCar.i5 = 0;
			// Adding straight after new Story() relies on a fresh Story already holding a usable
			// oppoents list. Each DRAG entry adds exactly one car, and no TIME entry touches the
			// list.
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 3;
			story.required_car_level = 1;
			// Within each required_car_level run, rewardCash follows the run's first value times
			// 1, 2, 4, 6 and 8, within one unit. In this run, 285 doubles to 571, then 1142, 1714
			// and 2285. Cash never drops from one entry to the next inside a run.
			story.rewardCash = 571;
			story.rewardCoins = 1;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 37;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 4;
			story.required_car_level = 1;
			story.rewardCash = 571;
			story.rewardCoins = 1;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 1;
			_realCar.i1 = 2;
			_realCar.i2 = 3;
			_realCar.i3 = 0;
			_realCar.i4 = 0;
			_realCar.i5 = 3;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 5;
			story.required_car_level = 1;
			story.rewardCash = 1142;
			story.rewardCoins = 2;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 36;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 6;
			story.required_car_level = 1;
			story.rewardCash = 1142;
			story.rewardCoins = 2;
			story.gametype = GameType.DRAG;
			// First MILE_HALF drag. Half-mile drags occur only at levels 6, 9, 16, 21, 29 and 33,
			// and each one uses RealCar(1).
			story.miletype = MILETYPE.MILE_HALF;
			_realCar = new RealCar(1);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 0;
			_realCar.i3 = 0;
			_realCar.i4 = 0;
			_realCar.i5 = 1;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);

			
			story = new Story();
			story.level = 7;
			story.required_car_level = 1;
			story.rewardCash = 1142;
			story.rewardCoins = 2;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 35;
			// difficult rises to 2 here while target_time keeps falling, from 36 at level 5 to 35
			// now.
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 8;
			story.required_car_level = 1;
			story.rewardCash = 1142;
			story.rewardCoins = 2;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 34;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 9;
			story.required_car_level = 1;
			story.rewardCash = 1714;
			story.rewardCoins = 3;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_HALF;
			_realCar = new RealCar(1);
			_realCar.i0 = 2;
			_realCar.i1 = 1;
			_realCar.i2 = 1;
			_realCar.i3 = 1;
			_realCar.i4 = 1;
			_realCar.i5 = 3;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);

			
			story = new Story();
			story.level = 10;
			story.required_car_level = 1;
			story.rewardCash = 1714;
			story.rewardCoins = 3;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 34;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 11;
			story.required_car_level = 1;
			story.rewardCash = 1714;
			story.rewardCoins = 3;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 35;
			// Level 11 gets a longer target_time, 35, than level 10's 34, because difficult steps
			// up to 3 at the same time. A target_time value alone does not order the TIME entries,
			// even inside one run.
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 12;
			story.required_car_level = 1;
			story.rewardCash = 2285;
			story.rewardCoins = 4;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 1;
			_realCar.i2 = 4;
			_realCar.i3 = 1;
			_realCar.i4 = 1;
			_realCar.i5 = 0;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 13;
			story.required_car_level = 1;
			story.rewardCash = 2285;
			story.rewardCoins = 4;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 34;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 14;
			story.required_car_level = 1;
			story.rewardCash = 2285;
			story.rewardCoins = 4;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			// Fractional targets are written with the f suffix. Whole-number targets elsewhere are
			// plain integer literals that convert implicitly to the field's type.
			story.target_time = 33.5f;
			story.difficult = 3;
			Storys.addStory (story);
			
			// Second run, with required_car_level 2. rewardCash falls back to a new base of 476
			// and rises again to 952, 1904, 2857 and 3809, which is the 1, 2, 4, 6, 8 pattern.
			// Coins restart at 0, since 476 divided by 500 rounds down to 0.
			story = new Story();
			story.level = 15;
			story.required_car_level = 2;
			story.rewardCash = 476;
			story.rewardCoins = 0;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 35;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 16;
			story.required_car_level = 2;
			story.rewardCash = 476;
			story.rewardCoins = 0;
			story.gametype = GameType.DRAG;
			// Second-run half-mile drag. This opponent's fields are all set to 0, the same as
			// level 2's.
			story.miletype = MILETYPE.MILE_HALF;
			_realCar = new RealCar(1);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 0;
			_realCar.i3 = 0;
			_realCar.i4 = 0;
			_realCar.i5 = 0;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 17;
			story.required_car_level = 2;
			story.rewardCash = 476;
			story.rewardCoins = 0;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 34;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 18;
			story.required_car_level = 2;
			story.rewardCash = 952;
			story.rewardCoins = 1;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 1;
			_realCar.i3 = 1;
			_realCar.i4 = 0;
			_realCar.i5 = 1;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 19;
			story.required_car_level = 2;
			story.rewardCash = 952;
			story.rewardCoins = 1;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			// Levels 19 and 20 share a target_time of 33, while difficult moves from 1 to 2. The
			// two entries differ only in that field.
			story.target_time = 33;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 20;
			story.required_car_level = 2;
			story.rewardCash = 952;
			story.rewardCoins = 1;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 33;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 21;
			story.required_car_level = 2;
			story.rewardCash = 1904;
			story.rewardCoins = 3;
			story.gametype = GameType.DRAG;
			// Half-mile drag for required_car_level 2, using RealCar(1) as every MILE_HALF entry
			// does.
			story.miletype = MILETYPE.MILE_HALF;
			_realCar = new RealCar(1);
			_realCar.i0 = 0;
			_realCar.i1 = 1;
			_realCar.i2 = 0;
			_realCar.i3 = 0;
			_realCar.i4 = 1;
			_realCar.i5 = 0;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);

			story = new Story();
			story.level = 22;
			story.required_car_level = 2;
			story.rewardCash = 1904;
			story.rewardCoins = 3;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 32;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 23;
			story.required_car_level = 2;
			story.rewardCash = 1904;
			story.rewardCoins = 3;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 31;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 24;
			story.required_car_level = 2;
			story.rewardCash = 2857;
			story.rewardCoins = 5;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 1;
			_realCar.i2 = 0;
			_realCar.i3 = 1;
			_realCar.i4 = 1;
			_realCar.i5 = 0;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 25;
			story.required_car_level = 2;
			story.rewardCash = 2857;
			story.rewardCoins = 5;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 31;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 26;
			story.required_car_level = 2;
			story.rewardCash = 2857;
			story.rewardCoins = 5;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 30.5f;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 27;
			story.required_car_level = 2;
			story.rewardCash = 3809;
			story.rewardCoins = 7;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 0;
			_realCar.i3 = 1;
			_realCar.i4 = 1;
			_realCar.i5 = 1;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 28;
			story.required_car_level = 2;
			story.rewardCash = 3809;
			story.rewardCoins = 7;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 30;
			story.difficult = 3;
			Storys.addStory (story);
			
			// Third run, with required_car_level 3 and a cash base of 666. It opens with a DRAG
			// instead of a TIME entry. It is also the only opponent here whose i4 is 5 while its
			// other values stay at 3 or below.
			story = new Story();
			story.level = 29;
			story.required_car_level = 3;
			story.rewardCash = 666;
			story.rewardCoins = 1;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_HALF;
			_realCar = new RealCar(1);
			_realCar.i0 = 3;
			_realCar.i1 = 0;
			_realCar.i2 = 0;
			_realCar.i3 = 0;
			_realCar.i4 = 5;
			_realCar.i5 = 0;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);

			story = new Story();
			story.level = 30;
			story.required_car_level = 3;
			story.rewardCash = 666;
			story.rewardCoins = 1;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 29.5f;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 31;
			story.required_car_level = 3;
			story.rewardCash = 666;
			story.rewardCoins = 1;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 29;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 32;
			story.required_car_level = 3;
			story.rewardCash = 666;
			story.rewardCoins = 1;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 28.5f;
			story.difficult = 1;
			Storys.addStory (story);
			
			// Last MILE_HALF entry. Every later drag, from level 35 through level 100, is
			// MILE_QUARTER with RealCar(0).
			story = new Story();
			story.level = 33;
			story.required_car_level = 3;
			story.rewardCash = 1333;
			story.rewardCoins = 2;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_HALF;
			_realCar = new RealCar(1);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 2;
			_realCar.i3 = 2;
			_realCar.i4 = 3;
			_realCar.i5 = 2;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 34;
			story.required_car_level = 3;
			story.rewardCash = 1333;
			story.rewardCoins = 2;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 29;
			story.difficult = 2;
			Storys.addStory (story);

			story = new Story();
			story.level = 35;
			story.required_car_level = 3;
			story.rewardCash = 2666;
			story.rewardCoins = 5;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 1;
			_realCar.i1 = 0;
			_realCar.i2 = 3;
			_realCar.i3 = 1;
			_realCar.i4 = 2;
			_realCar.i5 = 1;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 36;
			story.required_car_level = 3;
			story.rewardCash = 2666;
			story.rewardCoins = 5;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 28;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 37;
			story.required_car_level = 3;
			story.rewardCash = 2666;
			story.rewardCoins = 5;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 27;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 38;
			story.required_car_level = 3;
			story.rewardCash = 2666;
			story.rewardCoins = 5;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 28;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 39;
			story.required_car_level = 3;
			// The cash for 39 is 4000, six times the base of 666 after rounding. The next entry
			// moves to the 8x value, 5333.
			story.rewardCash = 4000;
			story.rewardCoins = 8;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 5;
			_realCar.i3 = 3;
			_realCar.i4 = 1;
			_realCar.i5 = 0;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			// Levels 39 and 40 are the only two consecutive DRAG entries in the table. The reward
			// still steps up between them, from 4000 to 5333 cash and from 8 to 10 coins.
			story = new Story();
			story.level = 40;
			story.required_car_level = 3;
			story.rewardCash = 5333;
			story.rewardCoins = 10;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 2;
			_realCar.i3 = 2;
			_realCar.i4 = 5;
			_realCar.i5 = 4;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 41;
			story.required_car_level = 3;
			story.rewardCash = 5333;
			story.rewardCoins = 10;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 27.5f;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 42;
			story.required_car_level = 3;
			story.rewardCash = 5333;
			story.rewardCoins = 10;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 27;
			story.difficult = 3;
			Storys.addStory (story);
			
			// Fourth run, with required_car_level 4 and a cash base of 857. Its multiples are
			// 1714, 3428, 5142 and 6857, and the coins follow the divide-by-500 rule: 1, 3, 6, 10
			// and 13.
			story = new Story();
			story.level = 43;
			story.required_car_level = 4;
			story.rewardCash = 857;
			story.rewardCoins = 1;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			// target_time now moves in tenths. 26.8 here becomes 26.5 and then 26.4 over the next
			// TIME entries, before difficult 2 resets it to 26.5.
			story.target_time = 26.8f;
			story.difficult = 1;
			Storys.addStory (story);

			story = new Story();
			story.level = 44;
			story.required_car_level = 4;
			story.rewardCash = 857;
			story.rewardCoins = 1;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 1;
			_realCar.i3 = 0;
			_realCar.i4 = 1;
			_realCar.i5 = 3;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 45;
			story.required_car_level = 4;
			story.rewardCash = 1714;
			story.rewardCoins = 3;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 26.5f;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 46;
			story.required_car_level = 4;
			story.rewardCash = 1714;
			story.rewardCoins = 3;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 1;
			_realCar.i2 = 2;
			_realCar.i3 = 3;
			_realCar.i4 = 2;
			_realCar.i5 = 0;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 47;
			story.required_car_level = 4;
			story.rewardCash = 1714;
			story.rewardCoins = 3;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 26.4f;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 48;
			story.required_car_level = 4;
			story.rewardCash = 3428;
			story.rewardCoins = 6;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 4;
			_realCar.i3 = 1;
			_realCar.i4 = 1;
			_realCar.i5 = 4;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 49;
			story.required_car_level = 4;
			story.rewardCash = 3428;
			story.rewardCoins = 6;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 26.5f;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 50;
			story.required_car_level = 4;
			story.rewardCash = 5142;
			story.rewardCoins = 10;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 2;
			_realCar.i3 = 2;
			_realCar.i4 = 2;
			_realCar.i5 = 3;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 51;
			story.required_car_level = 4;
			story.rewardCash = 5142;
			story.rewardCoins = 10;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 26.2f;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 52;
			story.required_car_level = 4;
			story.rewardCash = 5142;
			story.rewardCoins = 10;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 26;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 53;
			story.required_car_level = 4;
			story.rewardCash = 6857;
			story.rewardCoins = 13;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 2;
			_realCar.i3 = 1;
			_realCar.i4 = 2;
			_realCar.i5 = 5;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 54;
			story.required_car_level = 4;
			story.rewardCash = 6857;
			story.rewardCoins = 13;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			// Moving to difficult 3 again lifts target_time, from 26 at level 52 to 27 here. It
			// then falls by 0.5 per entry through level 56.
			story.target_time = 27;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 55;
			story.required_car_level = 4;
			story.rewardCash = 6857;
			story.rewardCoins = 13;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 26.5f;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 56;
			story.required_car_level = 4;
			story.rewardCash = 6857;
			story.rewardCoins = 13;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 26;
			story.difficult = 3;
			Storys.addStory (story);
			
			// Fifth run, with required_car_level 5 and a cash base of 1142. That is the same value
			// as rewardCash on levels 5 through 8, so a cash amount alone does not identify the
			// run.
			story = new Story();
			story.level = 57;
			story.required_car_level = 5;
			story.rewardCash = 1142;
			story.rewardCoins = 2;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 25.8f;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 58;
			story.required_car_level = 5;
			story.rewardCash = 1142;
			story.rewardCoins = 2;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 4;
			_realCar.i3 = 2;
			_realCar.i4 = 2;
			_realCar.i5 = 3;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 59;
			story.required_car_level = 5;
			story.rewardCash = 1142;
			story.rewardCoins = 2;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			// Level 59 repeats level 57's target_time of 25.8 and difficult 1. The two entries
			// differ only in level.
			story.target_time = 25.8f;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 60;
			story.required_car_level = 5;
			story.rewardCash = 2285;
			story.rewardCoins = 4;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 0;
			_realCar.i1 = 0;
			_realCar.i2 = 2;
			_realCar.i3 = 3;
			_realCar.i4 = 5;
			_realCar.i5 = 5;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 61;
			story.required_car_level = 5;
			story.rewardCash = 2285;
			story.rewardCoins = 4;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 25.5f;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 62;
			story.required_car_level = 5;
			story.rewardCash = 4571;
			story.rewardCoins = 9;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			// Level 62 is the first quarter-mile opponent with nonzero i0 and i1 since level 4.
			// Both are 2.
			_realCar.i0 = 2;
			_realCar.i1 = 2;
			_realCar.i2 = 1;
			_realCar.i3 = 3;
			_realCar.i4 = 3;
			_realCar.i5 = 4;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 63;
			story.required_car_level = 5;
			story.rewardCash = 4571;
			story.rewardCoins = 9;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 25;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 64;
			story.required_car_level = 5;
			story.rewardCash = 6857;
			story.rewardCoins = 13;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 1;
			_realCar.i1 = 0;
			_realCar.i2 = 5;
			_realCar.i3 = 3;
			_realCar.i4 = 4;
			_realCar.i5 = 5;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 65;
			story.required_car_level = 5;
			story.rewardCash = 6857;
			story.rewardCoins = 13;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 24.8f;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 66;
			story.required_car_level = 5;
			story.rewardCash = 6857;
			story.rewardCoins = 13;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 24.5f;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 67;
			story.required_car_level = 5;
			// The 8x value for base 1142 is 9142, earning 18 coins. This figure is kept by the
			// three TIME entries that close the run.
			story.rewardCash = 9142;
			story.rewardCoins = 18;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 2;
			_realCar.i1 = 2;
			_realCar.i2 = 2;
			_realCar.i3 = 3;
			_realCar.i4 = 2;
			_realCar.i5 = 5;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 68;
			story.required_car_level = 5;
			story.rewardCash = 9142;
			story.rewardCoins = 18;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 24;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 69;
			story.required_car_level = 5;
			story.rewardCash = 9142;
			story.rewardCoins = 18;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 23.5f;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 70;
			story.required_car_level = 5;
			story.rewardCash = 9142;
			story.rewardCoins = 18;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 23;
			story.difficult = 3;
			Storys.addStory (story);
			
			// Sixth run, with required_car_level 6 and a cash base of 1369. Like the third run, it
			// opens with a DRAG. The remaining multiples are 2738, 5476, 8214 and 10952.
			story = new Story();
			story.level = 71;
			story.required_car_level = 6;
			story.rewardCash = 1369;
			story.rewardCoins = 2;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 2;
			_realCar.i1 = 1;
			_realCar.i2 = 3;
			_realCar.i3 = 2;
			_realCar.i4 = 2;
			_realCar.i5 = 2;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 72;
			story.required_car_level = 6;
			story.rewardCash = 1369;
			story.rewardCoins = 2;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 22.5f;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 73;
			story.required_car_level = 6;
			story.rewardCash = 2738;
			story.rewardCoins = 5;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 2;
			_realCar.i1 = 1;
			_realCar.i2 = 1;
			_realCar.i3 = 1;
			_realCar.i4 = 1;
			_realCar.i5 = 4;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 74;
			story.required_car_level = 6;
			story.rewardCash = 2738;
			story.rewardCoins = 5;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 22;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 75;
			story.required_car_level = 6;
			story.rewardCash = 5476;
			story.rewardCoins = 10;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 3;
			_realCar.i1 = 2;
			_realCar.i2 = 4;
			_realCar.i3 = 2;
			_realCar.i4 = 2;
			_realCar.i5 = 4;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 76;
			story.required_car_level = 6;
			story.rewardCash = 5476;
			story.rewardCoins = 10;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 21.5f;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 77;
			story.required_car_level = 6;
			story.rewardCash = 8214;
			story.rewardCoins = 16;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 2;
			_realCar.i1 = 2;
			_realCar.i2 = 4;
			_realCar.i3 = 3;
			_realCar.i4 = 2;
			_realCar.i5 = 0;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 78;
			story.required_car_level = 6;
			story.rewardCash = 8214;
			story.rewardCoins = 16;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			// At difficult 2, target_time jumps back to 23 after 21.5 on level 76. This shows
			// again that targets restart within a run whenever difficult rises.
			story.target_time = 23;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 79;
			story.required_car_level = 6;
			story.rewardCash = 10952;
			story.rewardCoins = 21;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 2;
			_realCar.i1 = 3;
			_realCar.i2 = 2;
			_realCar.i3 = 4;
			_realCar.i4 = 1;
			_realCar.i5 = 0;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 80;
			story.required_car_level = 6;
			story.rewardCash = 10952;
			story.rewardCoins = 21;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 22.5f;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 81;
			story.required_car_level = 6;
			story.rewardCash = 10952;
			story.rewardCoins = 21;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 22.2f;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 82;
			story.required_car_level = 6;
			story.rewardCash = 10952;
			story.rewardCoins = 21;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 23;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 83;
			story.required_car_level = 6;
			story.rewardCash = 10952;
			story.rewardCoins = 21;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 22.5f;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 84;
			story.required_car_level = 6;
			story.rewardCash = 10952;
			story.rewardCoins = 21;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			// Level 84 closes the sixth run with target_time 22 at difficult 3, the sixth entry in
			// a row paying 10952 cash and 21 coins.
			story.target_time = 22;
			story.difficult = 3;
			Storys.addStory (story);
			
			// Seventh and final run, with required_car_level 7 and a cash base of 1576. It holds
			// sixteen entries, levels 85 to 100, against fourteen in every earlier run. It still
			// has five DRAG entries.
			story = new Story();
			story.level = 85;
			story.required_car_level = 7;
			story.rewardCash = 1576;
			story.rewardCoins = 3;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 3;
			_realCar.i1 = 3;
			_realCar.i2 = 4;
			// The i3 value of 5 appears on this opponent only. Its lowest value, 3, is also the
			// highest minimum of any opponent in the table.
			_realCar.i3 = 5;
			_realCar.i4 = 3;
			_realCar.i5 = 3;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 86;
			story.required_car_level = 7;
			story.rewardCash = 1576;
			story.rewardCoins = 3;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 21;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 87;
			story.required_car_level = 7;
			story.rewardCash = 3152;
			story.rewardCoins = 6;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 3;
			_realCar.i1 = 3;
			_realCar.i2 = 3;
			_realCar.i3 = 3;
			_realCar.i4 = 2;
			_realCar.i5 = 3;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 88;
			story.required_car_level = 7;
			story.rewardCash = 3152;
			story.rewardCoins = 6;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			// The target_time of 20 at difficult 1 is later matched by level 92 at difficult 2 and
			// level 98 at difficult 3. Equal targets recur across difficulty values.
			story.target_time = 20;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 89;
			story.required_car_level = 7;
			story.rewardCash = 6304;
			story.rewardCoins = 12;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 2;
			_realCar.i1 = 2;
			_realCar.i2 = 3;
			_realCar.i3 = 2;
			_realCar.i4 = 2;
			_realCar.i5 = 2;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 90;
			story.required_car_level = 7;
			story.rewardCash = 6304;
			story.rewardCoins = 12;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 19;
			story.difficult = 1;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 91;
			story.required_car_level = 7;
			story.rewardCash = 6304;
			story.rewardCoins = 12;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 21;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 92;
			story.required_car_level = 7;
			story.rewardCash = 6304;
			story.rewardCoins = 12;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 20;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 93;
			story.required_car_level = 7;
			// The 6x step, 1576 times 6 rounded to 9457, applies to this drag and to every TIME
			// entry from 94 to 99. Each of them earns 18 coins.
			story.rewardCash = 9457;
			story.rewardCoins = 18;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 3;
			_realCar.i1 = 3;
			_realCar.i2 = 5;
			_realCar.i3 = 3;
			_realCar.i4 = 2;
			_realCar.i5 = 5;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
			
			story = new Story();
			story.level = 94;
			story.required_car_level = 7;
			story.rewardCash = 9457;
			story.rewardCoins = 18;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 19;
			story.difficult = 2;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 95;
			story.required_car_level = 7;
			story.rewardCash = 9457;
			story.rewardCoins = 18;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 22;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 96;
			story.required_car_level = 7;
			story.rewardCash = 9457;
			story.rewardCoins = 18;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 21.5f;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 97;
			story.required_car_level = 7;
			story.rewardCash = 9457;
			story.rewardCoins = 18;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 21;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 98;
			story.required_car_level = 7;
			story.rewardCash = 9457;
			story.rewardCoins = 18;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			story.target_time = 20;
			story.difficult = 3;
			Storys.addStory (story);
			
			story = new Story();
			story.level = 99;
			story.required_car_level = 7;
			story.rewardCash = 9457;
			story.rewardCoins = 18;
			story.gametype = GameType.TIME;
			story.miletype = MILETYPE.MILE_ONE;
			// Level 99's target of 19.5 is the last target_time in the table. Only level 94's and
			// level 90's value of 19 is lower.
			story.target_time = 19.5f;
			story.difficult = 3;
			Storys.addStory (story);
			
			// The last block and the largest reward: 12609 cash, the 8x step of 1576, and 25
			// coins. Any block added below this one reaches addStory after level 100, because the
			// calls run in the written order.
			story = new Story();
			story.level = 100;
			story.required_car_level = 7;
			story.rewardCash = 12609;
			story.rewardCoins = 25;
			story.gametype = GameType.DRAG;
			story.miletype = MILETYPE.MILE_QUARTER;
			_realCar = new RealCar(0);
			_realCar.i0 = 3;
			_realCar.i1 = 4;
			_realCar.i2 = 3;
			_realCar.i3 = 4;
			_realCar.i4 = 5;
			_realCar.i5 = 0;
			story.oppoents.Add(_realCar);
			Storys.addStory (story);
	}
}
