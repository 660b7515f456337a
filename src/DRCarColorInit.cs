/*
 * Registers a fixed table of DRCarColor entries on cars fetched by index from DRCarManager. The
 * single static method walks 33 car indices in ascending order, from 0 to 51 with gaps. For each
 * car it builds new DRCarColor objects from seven integer literals and hands them to that car's
 * addColor2 one at a time. Control runs straight through with no branching or loops, so the calls
 * each car receives are exactly those written and in that order. The only state touched is
 * whatever DRCarManager and each DRCar hold; the class itself keeps none.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour in type only: it declares no fields and no instance methods, so an instance
/// attached to a GameObject carries no data. All work goes through the static init, which can be
/// called without any instance.
/// </summary>
[System.Serializable] public class DRCarColorInit : MonoBehaviour {
	// 0
	public static void init() {
		// Each getCar result is used at once without a check. If getCar returned null for an
		// index, the following addColor2 would throw NullReferenceException, and every later car
		// in this method would be left without its entries.
		DRCar caddy1 = DRCarManager.getCar(0);
		// One local is reused for every entry in the method. Each assignment builds a new
		// DRCarColor, so no object is passed to addColor2 twice and no two cars receive the same
		// instance.
		DRCarColor c = null;
		// Every entry takes seven integers. Across all calls here the first ranges from 1 to 31
		// and the remaining six lie between 0 and 255. Nothing in this method checks those bounds,
		// so a new literal outside them reaches DRCarColor unchanged.
		c = new DRCarColor(6, 255, 0, 0, 232, 0, 0);
		caddy1.addColor2(c);
		c = new DRCarColor(1, 248, 248, 248, 201, 201, 201);
		caddy1.addColor2(c);
		c = new DRCarColor(4, 204, 247, 249, 58, 83, 89);
		caddy1.addColor2(c);
		c = new DRCarColor(11, 255, 201, 105, 255, 121, 0);
		caddy1.addColor2(c);
		c = new DRCarColor(9, 73, 69, 61, 6, 3, 1);
		caddy1.addColor2(c);
		c = new DRCarColor(16, 11, 126, 221, 11, 28, 141);
		caddy1.addColor2(c);


		// 1
		DRCar caddy2 = DRCarManager.getCar(1);
		// Indices 2 and 3 are skipped, so init adds nothing to those cars, and the same holds for
		// every other gap in the sequence. This car gets three entries, the fewest of any car
		// here.
		c = new DRCarColor(26, 137, 102, 50, 238, 172, 21);
		caddy2.addColor2(c);
		c = new DRCarColor(18, 41, 33, 25, 0, 0, 0);
		caddy2.addColor2(c);
		// The first argument does not fix the rest. With 6, car 0 was given 255, 0, 0, 232, 0, 0,
		// while here it comes with 156, 18, 44, 84, 9, 9.
		c = new DRCarColor(6, 156, 18, 44, 84, 9, 9);
		caddy2.addColor2(c);

		// 4
		DRCar caddy3 = DRCarManager.getCar(4);
		// The index passed to getCar selects the car, not the local's name. This block targets
		// index 4 and adds four entries.
		c = new DRCarColor(16, 19, 147, 255, 2, 8, 128);
		caddy3.addColor2(c);
		c = new DRCarColor(1, 255, 255, 255, 227, 227, 227);
		caddy3.addColor2(c);
		c = new DRCarColor(22, 34, 218, 255, 4, 119, 188);
		caddy3.addColor2(c);
		c = new DRCarColor(14, 156, 255, 62, 4, 188, 43);
		caddy3.addColor2(c);

		// 5
		DRCar caddy4 = DRCarManager.getCar(5);
		c = new DRCarColor(28, 255, 233, 210, 19, 8, 0);
		caddy4.addColor2(c);
		c = new DRCarColor(6, 244, 0, 0, 39, 0, 0);
		caddy4.addColor2(c);
		c = new DRCarColor(26, 253, 165, 7, 188, 128, 0);
		caddy4.addColor2(c);
		c = new DRCarColor(2, 8, 0, 1, 0, 0, 0);
		caddy4.addColor2(c);
		c = new DRCarColor(16, 0, 86, 255, 0, 31, 144);
		caddy4.addColor2(c);
		c = new DRCarColor(13, 188, 244, 81, 69, 126, 5);
		caddy4.addColor2(c);

		// 6
		DRCar caddy5 = DRCarManager.getCar(6);
		c = new DRCarColor(10, 255, 55, 0, 190, 22, 0);
		caddy5.addColor2(c);
		c = new DRCarColor(15, 30, 53, 46, 3, 19, 15);
		caddy5.addColor2(c);
		c = new DRCarColor(4, 26, 41, 58, 3, 6, 19);
		caddy5.addColor2(c);
		c = new DRCarColor(16, 3, 76, 197, 7, 28, 107);
		caddy5.addColor2(c);
		// The trailing three values are not bounded by the middle three: here 47, 47, 47 is
		// followed by 122, 122, 122. In most entries the last three are no larger than the
		// matching middle three, but nothing enforces that.
		c = new DRCarColor(1, 47, 47, 47, 122, 122, 122);
		caddy5.addColor2(c);
		c = new DRCarColor(5, 236, 0, 0, 15, 0, 0);
		caddy5.addColor2(c);

		// 9
		DRCar jeep1 = DRCarManager.getCar(9);
		// Car 9 gets five entries. Counts range from three to seven per car, so the number added
		// to a car is not fixed.
		c = new DRCarColor(1, 255, 255, 255, 197, 197, 197);
		jeep1.addColor2(c);
		c = new DRCarColor(2, 203, 214, 253, 6, 9, 30);
		jeep1.addColor2(c);
		c = new DRCarColor(4, 174, 194, 210, 74, 81, 94);
		jeep1.addColor2(c);
		c = new DRCarColor(18, 29, 33, 43, 0, 0, 0);
		jeep1.addColor2(c);
		c = new DRCarColor(6, 221, 49, 49, 66, 0, 0);
		jeep1.addColor2(c);

		// 10
		DRCar jeep2 = DRCarManager.getCar(10);
		c = new DRCarColor(20, 179, 179, 179, 0, 0, 0);
		jeep2.addColor2(c);
		c = new DRCarColor(9, 73, 26, 12, 6, 1, 1);
		jeep2.addColor2(c);
		c = new DRCarColor(6, 188, 19, 0, 34, 0, 0);
		jeep2.addColor2(c);
		c = new DRCarColor(16, 4, 31, 161, 0, 0, 2);
		jeep2.addColor2(c);
		c = new DRCarColor(17, 12, 19, 56, 0, 0, 2);
		jeep2.addColor2(c);
		c = new DRCarColor(1, 193, 192, 183, 101, 95, 77);
		jeep2.addColor2(c);

		// 11
		DRCar jeep3 = DRCarManager.getCar(11);
		// Car 11 gets four entries, the same count as car 4.
		c = new DRCarColor(1, 246, 253, 255, 126, 126, 126);
		jeep3.addColor2(c);
		c = new DRCarColor(6, 232, 0, 24, 68, 0, 0);
		jeep3.addColor2(c);
		c = new DRCarColor(4, 144, 191, 255, 30, 35, 43);
		jeep3.addColor2(c);
		c = new DRCarColor(28, 216, 204, 168, 0, 0, 0);
		jeep3.addColor2(c);

		// 12
		DRCar jeep4 = DRCarManager.getCar(12);
		c = new DRCarColor(4, 246, 157, 171, 26, 24, 23);
		jeep4.addColor2(c);
		c = new DRCarColor(1, 183, 198, 204, 85, 103, 114);
		jeep4.addColor2(c);
		c = new DRCarColor(10, 248, 102, 36, 82, 36, 0);
		jeep4.addColor2(c);
		c = new DRCarColor(28, 231, 212, 110, 0, 0, 0);
		jeep4.addColor2(c);
		c = new DRCarColor(7, 242, 25, 56, 28, 0, 0);
		jeep4.addColor2(c);

		// 13
		DRCar figher1 = DRCarManager.getCar(13);
		// Within a car, entries are added in the order written. Swapping two lines changes the
		// order in which addColor2 receives them, which matters wherever the car keeps them in
		// sequence.
		c = new DRCarColor(6, 255, 0, 0, 211, 4, 0);
		figher1.addColor2(c);
		c = new DRCarColor(16, 0, 113, 244, 0, 21, 49);
		figher1.addColor2(c);
		c = new DRCarColor(26, 255, 185, 36, 201, 120, 0);
		figher1.addColor2(c);
		c = new DRCarColor(2, 200, 206, 223, 20, 23, 32);
		figher1.addColor2(c);
		c = new DRCarColor(23, 144, 103, 165, 23, 10, 49);
		figher1.addColor2(c);
		c = new DRCarColor(28, 249, 241, 193, 84, 70, 32);
		figher1.addColor2(c);

		// 14
		DRCar figher2 = DRCarManager.getCar(14);
		c = new DRCarColor(5, 183, 18, 18, 86, 8, 11);
		figher2.addColor2(c);
		c = new DRCarColor(11, 234, 169, 86, 201, 93, 44);
		figher2.addColor2(c);
		c = new DRCarColor(22, 98, 229, 255, 6, 88, 146);
		figher2.addColor2(c);
		c = new DRCarColor(23, 92, 50, 118, 6, 2, 9);
		figher2.addColor2(c);
		c = new DRCarColor(13, 215, 231, 200, 32, 51, 17);
		figher2.addColor2(c);
		c = new DRCarColor(4, 253, 254, 255, 0, 16, 38);
		figher2.addColor2(c);

		// 15
		DRCar figher3 = DRCarManager.getCar(15);
		c = new DRCarColor(1, 242, 242, 242, 233, 233, 233);
		figher3.addColor2(c);
		c = new DRCarColor(7, 255, 0, 26, 188, 0, 27);
		figher3.addColor2(c);
		c = new DRCarColor(24, 255, 135, 26, 158, 70, 13);
		figher3.addColor2(c);
		c = new DRCarColor(4, 183, 233, 253, 45, 91, 156);
		figher3.addColor2(c);
		c = new DRCarColor(16, 105, 230, 255, 1, 57, 167);
		figher3.addColor2(c);
		c = new DRCarColor(9, 116, 48, 23, 30, 13, 5);
		figher3.addColor2(c);

		// 17
		DRCar f1 = DRCarManager.getCar(17);
		c = new DRCarColor(20, 170, 170, 170, 0, 0, 0);
		f1.addColor2(c);
		c = new DRCarColor(9, 66, 28, 11, 21, 6, 1);
		f1.addColor2(c);
		c = new DRCarColor(6, 148, 15, 15, 41, 0, 0);
		f1.addColor2(c);
		c = new DRCarColor(22, 23, 87, 118, 4, 11, 19);
		f1.addColor2(c);
		c = new DRCarColor(18, 7, 11, 15, 0, 0, 0);
		f1.addColor2(c);
		c = new DRCarColor(4, 156, 214, 255, 7, 8, 11);
		f1.addColor2(c);

		// 18
		DRCar f2 = DRCarManager.getCar(18);
		// Car 18 gets seven entries, the most any car receives here; cars 21, 27 and 34 also get
		// seven.
		c = new DRCarColor(1, 191, 179, 167, 158, 150, 130);
		f2.addColor2(c);
		c = new DRCarColor(11, 255, 224, 92, 210, 128, 5);
		f2.addColor2(c);
		c = new DRCarColor(6, 240, 12, 26, 79, 9, 13);
		f2.addColor2(c);
		c = new DRCarColor(16, 0, 50, 176, 2, 13, 32);
		f2.addColor2(c);
		c = new DRCarColor(24, 255, 108, 13, 82, 11, 2);
		f2.addColor2(c);
		c = new DRCarColor(13, 199, 251, 79, 51, 86, 10);
		f2.addColor2(c);
		c = new DRCarColor(2, 79, 94, 99, 15, 21, 23);
		f2.addColor2(c);

		// 21
		DRCar t1 = DRCarManager.getCar(21);
		c = new DRCarColor(18, 88, 88, 88, 0, 0, 0);
		t1.addColor2(c);
		c = new DRCarColor(16, 24, 64, 255, 1, 19, 49);
		t1.addColor2(c);
		c = new DRCarColor(4, 90, 98, 135, 5, 4, 17);
		t1.addColor2(c);
		c = new DRCarColor(1, 246, 253, 255, 161, 165, 169);
		t1.addColor2(c);
		c = new DRCarColor(14, 21, 255, 61, 7, 122, 27);
		t1.addColor2(c);
		c = new DRCarColor(8, 255, 140, 66, 255, 69, 0);
		t1.addColor2(c);
		c = new DRCarColor(15, 31, 124, 120, 3, 21, 17);
		t1.addColor2(c);

		// 22
		DRCar t2 = DRCarManager.getCar(22);
		c = new DRCarColor(2, 170, 170, 170, 0, 0, 0);
		t2.addColor2(c);
		c = new DRCarColor(28, 148, 144, 122, 68, 61, 46);
		t2.addColor2(c);
		c = new DRCarColor(16, 3, 26, 92, 0, 6, 49);
		t2.addColor2(c);
		c = new DRCarColor(18, 0, 4, 6, 0, 2, 9);
		t2.addColor2(c);
		c = new DRCarColor(21, 81, 48, 0, 62, 32, 0);
		t2.addColor2(c);
		c = new DRCarColor(31, 23, 3, 16, 0, 0, 0);
		t2.addColor2(c);

		// 25
		DRCar rx7 = DRCarManager.getCar(25);
		// These seven arguments repeat exactly as the first entry for car 27 below. Each call
		// still builds its own object, so the two cars receive distinct instances with equal
		// values.
		c = new DRCarColor(6, 255, 0, 0, 221, 0, 0);
		rx7.addColor2(c);
		c = new DRCarColor(26, 255, 199, 15, 218, 168, 8);
		rx7.addColor2(c);
		c = new DRCarColor(2, 102, 103, 105, 40, 43, 47);
		rx7.addColor2(c);
		c = new DRCarColor(11, 255, 147, 9, 218, 94, 0);
		rx7.addColor2(c);
		c = new DRCarColor(27, 214, 46, 77, 73, 12, 23);
		rx7.addColor2(c);
		c = new DRCarColor(14, 72, 221, 73, 37, 114, 12);
		rx7.addColor2(c);

		// 26
		DRCar rx8 = DRCarManager.getCar(26);
		c = new DRCarColor(20, 255, 255, 255, 0, 0, 0);
		rx8.addColor2(c);
		c = new DRCarColor(18, 11, 10, 10, 0, 0, 0);
		rx8.addColor2(c);
		c = new DRCarColor(26, 251, 206, 18, 178, 137, 4);
		rx8.addColor2(c);
		c = new DRCarColor(4, 39, 75, 133, 33, 52, 90);
		rx8.addColor2(c);
		c = new DRCarColor(16, 0, 63, 186, 0, 35, 103);
		rx8.addColor2(c);
		c = new DRCarColor(13, 112, 255, 56, 37, 111, 8);
		rx8.addColor2(c);

		// 27
		DRCar rx7_k = DRCarManager.getCar(27);
		// The literal is duplicated from car 25 rather than shared, so editing one line leaves the
		// other car's entry as it was.
		c = new DRCarColor(6, 255, 0, 0, 221, 0, 0);
		rx7_k.addColor2(c);
		c = new DRCarColor(20, 182, 182, 182, 84, 84, 84);
		rx7_k.addColor2(c);
		c = new DRCarColor(18, 28, 28, 28, 0, 0, 0);
		rx7_k.addColor2(c);
		c = new DRCarColor(4, 107, 152, 189, 7, 18, 38);
		rx7_k.addColor2(c);
		c = new DRCarColor(17, 6, 48, 169, 0, 8, 49);
		rx7_k.addColor2(c);
		c = new DRCarColor(1, 135, 135, 135, 163, 163, 163);
		rx7_k.addColor2(c);
		c = new DRCarColor(24, 255, 85, 8, 84, 33, 0);
		rx7_k.addColor2(c);

		// 28
		DRCar rx8_k = DRCarManager.getCar(28);
		c = new DRCarColor(2, 179, 179, 179, 0, 0, 0);
		rx8_k.addColor2(c);
		c = new DRCarColor(18, 71, 71, 71, 0, 0, 0);
		rx8_k.addColor2(c);
		c = new DRCarColor(8, 163, 86, 58, 82, 5, 5);
		rx8_k.addColor2(c);
		c = new DRCarColor(22, 78, 207, 225, 21, 50, 54);
		rx8_k.addColor2(c);
		c = new DRCarColor(21, 216, 201, 120, 75, 49, 9);
		rx8_k.addColor2(c);
		c = new DRCarColor(16, 35, 157, 229, 1, 41, 96);
		rx8_k.addColor2(c);

		// 30
		DRCar z1 = DRCarManager.getCar(30);
		c = new DRCarColor(26, 255, 204, 26, 226, 182, 22);
		z1.addColor2(c);
		c = new DRCarColor(18, 8, 8, 8, 0, 0, 0);
		z1.addColor2(c);
		c = new DRCarColor(22, 27, 174, 174, 1, 32, 34);
		z1.addColor2(c);
		c = new DRCarColor(15, 48, 92, 61, 2, 17, 10);
		z1.addColor2(c);
		c = new DRCarColor(13, 159, 232, 99, 61, 98, 29);
		z1.addColor2(c);
		c = new DRCarColor(2, 34, 41, 47, 11, 16, 19);
		z1.addColor2(c);

		// 31
		DRCar z2 = DRCarManager.getCar(31);
		c = new DRCarColor(16, 83, 167, 255, 0, 6, 163);
		z2.addColor2(c);
		c = new DRCarColor(18, 30, 30, 30, 0, 0, 0);
		z2.addColor2(c);
		c = new DRCarColor(17, 14, 44, 133, 2, 2, 13);
		z2.addColor2(c);
		c = new DRCarColor(1, 255, 255, 255, 105, 105, 105);
		z2.addColor2(c);
		c = new DRCarColor(6, 249, 15, 15, 69, 3, 3);
		z2.addColor2(c);
		c = new DRCarColor(26, 249, 223, 151, 137, 107, 9);
		z2.addColor2(c);

		// 33
		DRCar jt1 = DRCarManager.getCar(33);
		c = new DRCarColor(26, 255, 222, 105, 212, 168, 12);
		jt1.addColor2(c);
		c = new DRCarColor(1, 216, 216, 216, 98, 98, 98);
		jt1.addColor2(c);
		c = new DRCarColor(15, 89, 253, 192, 4, 41, 26);
		jt1.addColor2(c);
		c = new DRCarColor(7, 255, 78, 89, 141, 0, 15);
		jt1.addColor2(c);
		c = new DRCarColor(22, 112, 249, 255, 0, 84, 96);
		jt1.addColor2(c);
		c = new DRCarColor(13, 204, 255, 146, 31, 118, 3);
		jt1.addColor2(c);

		// 34
		DRCar jt2 = DRCarManager.getCar(34);
		c = new DRCarColor(10, 255, 121, 0, 180, 41, 0);
		jt2.addColor2(c);
        c = new DRCarColor(1, 142, 142, 142, 139, 139, 139);
		jt2.addColor2(c);
		c = new DRCarColor(13, 160, 255, 96, 49, 114, 11);
		jt2.addColor2(c);
		c = new DRCarColor(6, 255, 51, 51, 111, 6, 6);
		jt2.addColor2(c);
		c = new DRCarColor(18, 30, 30, 30, 0, 0, 0);
		jt2.addColor2(c);
		c = new DRCarColor(23, 90, 31, 163, 10, 3, 19);
		jt2.addColor2(c);
		c = new DRCarColor(22, 29, 222, 231, 6, 101, 126);
		jt2.addColor2(c);

		// 36
		DRCar rx721 = DRCarManager.getCar(36);
		c = new DRCarColor(10, 255, 142, 0, 141, 49, 0);
		rx721.addColor2(c);
		c = new DRCarColor(8, 255, 26, 0, 141, 9, 0);
		rx721.addColor2(c);
		// Car 36 receives two entries whose first argument is 1: this one and its last. Both calls
		// run, and this method does nothing to merge or reject the repeat.
		c = new DRCarColor(1, 79, 79, 79, 120, 120, 120);
		rx721.addColor2(c);
		c = new DRCarColor(6, 229, 0, 0, 75, 0, 0);
		rx721.addColor2(c);
		c = new DRCarColor(18, 13, 13, 13, 0, 0, 0);
		rx721.addColor2(c);
		c = new DRCarColor(1, 103, 103, 103, 49, 49, 49);
		rx721.addColor2(c);

		// 37
		DRCar mbenz = DRCarManager.getCar(37);
		c = new DRCarColor(26, 248, 204, 93, 188, 143, 10);
		mbenz.addColor2(c);
		c = new DRCarColor(6, 255, 32, 32, 122, 10, 10);
		mbenz.addColor2(c);
		c = new DRCarColor(13, 149, 225, 48, 65, 122, 10);
		mbenz.addColor2(c);
		c = new DRCarColor(1, 212, 212, 212, 99, 99, 99);
		mbenz.addColor2(c);
		c = new DRCarColor(17, 3, 66, 191, 0, 10, 23);
		mbenz.addColor2(c);
		c = new DRCarColor(18, 34, 34, 34, 0, 0, 0);
		mbenz.addColor2(c);

		// 39
		DRCar ev1 = DRCarManager.getCar(39);
		c = new DRCarColor(26, 234, 206, 45, 225, 191, 0);
		ev1.addColor2(c);
		c = new DRCarColor(1, 174, 174, 174, 71, 71, 71);
		ev1.addColor2(c);
		c = new DRCarColor(8, 223, 55, 36, 114, 17, 0);
		ev1.addColor2(c);
		c = new DRCarColor(16, 36, 107, 223, 0, 19, 73);
		ev1.addColor2(c);
		c = new DRCarColor(6, 249, 4, 4, 73, 0, 0);
		ev1.addColor2(c);
		// This is the second entry for car 39 with first argument 1, after the one with 174, 174,
		// 174, 71, 71, 71. As with car 36, both are passed on.
		c = new DRCarColor(1, 216, 216, 216, 159, 159, 159);
		ev1.addColor2(c);

		// 42
		DRCar f1_2 = DRCarManager.getCar(42);
		c = new DRCarColor(8, 134, 13, 0, 81, 8, 0);
		f1_2.addColor2(c);
		c = new DRCarColor(16, 8, 82, 118, 0, 28, 68);
		f1_2.addColor2(c);
		c = new DRCarColor(1, 152, 152, 152, 101, 101, 101);
		f1_2.addColor2(c);
		c = new DRCarColor(5, 182, 0, 0, 19, 0, 0);
		f1_2.addColor2(c);
		c = new DRCarColor(4, 41, 65, 88, 26, 45, 58);
		f1_2.addColor2(c);
		c = new DRCarColor(15, 23, 86, 73, 1, 19, 15);
		f1_2.addColor2(c);

		// 43
		DRCar f1_3 = DRCarManager.getCar(43);
		c = new DRCarColor(16, 0, 13, 122, 0, 3, 11);
		f1_3.addColor2(c);
		c = new DRCarColor(1, 163, 163, 163, 60, 60, 60);
		f1_3.addColor2(c);
		c = new DRCarColor(7, 208, 0, 22, 17, 0, 2);
		f1_3.addColor2(c);
		c = new DRCarColor(26, 216, 165, 0, 135, 92, 0);
		f1_3.addColor2(c);
		// All six trailing values here are 0, and car 49 has an identical entry. Such entries go
		// through addColor2 like any other.
		c = new DRCarColor(18, 0, 0, 0, 0, 0, 0);
		f1_3.addColor2(c);
		c = new DRCarColor(24, 150, 60, 2, 49, 15, 0);
		f1_3.addColor2(c);

		// 47
		DRCar figher4 = DRCarManager.getCar(47);
		c = new DRCarColor(26, 255, 204, 26, 235, 185, 0);
		figher4.addColor2(c);
		c = new DRCarColor(13, 122, 248, 91, 117, 199, 7);
		figher4.addColor2(c);
		c = new DRCarColor(1, 255, 255, 255, 182, 182, 182);
		figher4.addColor2(c);
		c = new DRCarColor(4, 136, 151, 172, 36, 44, 51);
		figher4.addColor2(c);
		c = new DRCarColor(23, 131, 43, 197, 42, 15, 66);
		figher4.addColor2(c);
		c = new DRCarColor(27, 255, 111, 138, 137, 1, 32);
		figher4.addColor2(c);

		// 49
		DRCar figher5 = DRCarManager.getCar(49);
		c = new DRCarColor(16, 0, 75, 221, 0, 63, 156);
		figher5.addColor2(c);
		c = new DRCarColor(1, 248, 248, 248, 92, 92, 92);
		figher5.addColor2(c);
		c = new DRCarColor(5, 212, 0, 0, 6, 0, 0);
		figher5.addColor2(c);
		c = new DRCarColor(18, 0, 0, 0, 0, 0, 0);
		figher5.addColor2(c);
		c = new DRCarColor(17, 0, 13, 99, 0, 2, 13);
		figher5.addColor2(c);
		c = new DRCarColor(20, 141, 141, 141, 41, 41, 41);
		figher5.addColor2(c);

		// 50
		DRCar figher6 = DRCarManager.getCar(50);
		c = new DRCarColor(10, 255, 132, 0, 255, 100, 0);
		figher6.addColor2(c);
		c = new DRCarColor(1, 255, 255, 255, 236, 236, 236);
		figher6.addColor2(c);
		c = new DRCarColor(18, 19, 19, 19, 0, 0, 0);
		figher6.addColor2(c);
		c = new DRCarColor(9, 212, 92, 0, 96, 34, 0);
		figher6.addColor2(c);
		c = new DRCarColor(16, 0, 113, 224, 0, 8, 86);
		figher6.addColor2(c);
		c = new DRCarColor(15, 51, 255, 204, 2, 31, 34);
		figher6.addColor2(c);

		// 51
		DRCar figher7 = DRCarManager.getCar(51);
		// Car 51 is the highest index and the last block. First arguments 29 and 30 appear only
		// here, and 31 appears only for car 22.
		c = new DRCarColor(29, 229, 146, 211, 193, 99, 179);
		figher7.addColor2(c);
		c = new DRCarColor(30, 109, 225, 255, 27, 134, 169);
		figher7.addColor2(c);
		c = new DRCarColor(26, 255, 221, 81, 197, 153, 9);
		figher7.addColor2(c);
		c = new DRCarColor(1, 232, 232, 232, 174, 174, 174);
		figher7.addColor2(c);
		c = new DRCarColor(24, 206, 150, 79, 107, 48, 9);
		figher7.addColor2(c);
		// After this call init returns. Nothing records that it ran, so a second call repeats
		// every addColor2 call above with the same values.
		c = new DRCarColor(12, 195, 232, 135, 86, 116, 28);
		figher7.addColor2(c);
	}
}
