/*
 * Builds the setup for one resort level. Awake reads home_script.mode3_level_no and passes it to
 * level_details, which zeroes the counters and then fills the target, money, time and per-kind
 * counts from a hard-coded table with cases 1 to 50. It then turns those counts into three
 * shuffled lists: custType gets one entry of 1, 2 or 3 per counted customer type, custOrderNO gets
 * one entry of 1, 2 or 3 per counted order, and custItemNO gets one "Food1" to "Food6" string per
 * counted item. The list builders must run after the switch because they read the counters it
 * sets, and each appends to its list rather than replacing it.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level_manager_resort : MonoBehaviour {

	// public variables 
	public int total_customer;
	/// <summary>
	/// These public values, together with total_customer, come from the matching case in
	/// level_details; in case 1, for example, the target is 34, max_money 68 and level_time 99.
	/// </summary>
	public int level_target;
	public int max_money;
	public int level_time;

	//local varibles
	int total_item;
	/// <summary>
	/// arrangeCustomerItemNo maps each of the six item counters to a list string: coffee to
	/// "Food1", milk "Food2", pizza "Food3", burger "Food4", drink "Food5" and newspaper "Food6"; a
	/// count of zero adds none of that string.
	/// </summary>
	int coffee_count;
	int milk_count;
	int pizza_count;
	int burger_count;
	int drink_count;
	int newspaper_count;
	/// <summary>
	/// Each type counter adds that many copies of its number (1, 2 or 3) to custType, and the three
	/// order counters below do the same for custOrderNO.
	/// </summary>
	int customer_type1_count;
	int customer_type2_count;
	int customer_type3_count;
	int customer_order1_count;
	int customer_order2_count;
	int customer_order3_count;
	/// <summary>
	/// Filled by arrangeCustomerOrderNo with values 1 to 3 and then shuffled; each level_details
	/// call appends to it without clearing it first.
	/// </summary>
	public List<int> custOrderNO = new List<int>();
	/// <summary>
	/// Item name strings from arrangeCustomerItemNo, one per counted item, in shuffled order.
	/// </summary>
	public List<string> custItemNO = new List<string>();
	/// <summary>
	/// Customer types 1 to 3 from arrangeCustomerType, one per counted type entry, in shuffled
	/// order.
	/// </summary>
	public List<int> custType = new List<int>();


	// Use this for initialization
 	void Awake(){
		// Runs in Awake, so the fields and lists are already filled when Start runs on objects
		// loaded with this one; the level number is read from the static
		// home_script.mode3_level_no.
		level_details(home_script.mode3_level_no);
	}

	/// <summary>
	/// Zeroes the target, time, customer total and most counters, so a level number with no
	/// matching case leaves the values reset here at zero, and the list builders add no entries for
	/// those counters.
	/// </summary>
	void intial_value(){
		level_target = 0;
		level_time = 0;
		total_item = 0;
		total_customer = 0;
		coffee_count = 0;
		milk_count = 0;
		pizza_count = 0;
		burger_count = 0;
		drink_count = 0;
		newspaper_count = 0;
		customer_type1_count = 0;
		customer_type2_count = 0;
		customer_type3_count = 0;
		customer_order2_count =0;
		customer_order3_count = 0;

	}

	/// <summary>
	/// Sets the level's values in the switch and then builds the three lists from the counts. Only
	/// level numbers 1 to 50 have a case; any other number, including 0 or a negative one, matches
	/// nothing and keeps what intial_value reset.
	/// </summary>
	public void level_details(int level_no){
		intial_value ();

		switch (level_no) {
		// Level 1 has four customers, all of type 1 and all with order value 1, and four items,
		// two burgers and two newspapers, so custItemNO becomes two "Food4" and two "Food6" in
		// random order.
		case 1:
			max_money = 68;
			level_target = 34;
			level_time = 99;
			total_item = 4;
			total_customer = 4;
			burger_count = 2;
			newspaper_count = 2;
			coffee_count = 0;
			pizza_count = 0;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 4;
			customer_type2_count = 0;
			customer_type3_count = 0;
			customer_order1_count =4;
			customer_order2_count =0;
			customer_order3_count = 0;
			break;
		// Level 2 keeps level 1's money, target and items but mixes customer types as one 1, two
		// 2s and one 3, and cuts level_time from 99 to 84.
		case 2:
			max_money = 68;
			level_target = 34;
			level_time = 84;
			total_item = 4;
			total_customer = 4;
			burger_count = 2;
			newspaper_count = 2;
			coffee_count = 0;
			pizza_count = 0;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 1;
			customer_type2_count = 2;
			customer_type3_count = 1;
			customer_order1_count =4;
			customer_order2_count =0;
			customer_order3_count = 0;
			break;
		// Traced through the builders, this case gives custType [1, 2, 3, 3], custOrderNO [1, 1,
		// 1, 2] and custItemNO [Food4, Food4, Food6, Food6, Food6], each then shuffled. The order
		// values add to 1+1+1+2 = 5, which equals total_item and the item list length, and both
		// customer lists have total_customer = 4 entries.
		case 3:
			max_money = 72;
			level_target = 36;
			level_time = 90;
			total_item = 5;
			total_customer = 4;
			burger_count = 2;
			newspaper_count = 3;
			coffee_count = 0;
			pizza_count = 0;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 1;
			customer_type2_count = 1;
			customer_type3_count = 2;
			customer_order1_count =3;
			customer_order2_count =1;
			customer_order3_count = 0;
			break;
		// Level 4 is the first case with a non-zero coffee_count, adding two "Food1" entries; its
		// order values 2×1 + 2×2 = 6 match total_item.
		case 4:
			max_money = 96;
			level_target = 48;
			level_time = 91;
			total_item = 6;
			total_customer = 4;
			burger_count =2;
			newspaper_count = 2;
			coffee_count = 2;
			pizza_count = 0;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 2;
			customer_type2_count = 0;
			customer_type3_count = 2;
			customer_order1_count =2;
			customer_order2_count =2;
			customer_order3_count = 0;
			break;
		// Level 5 is the first case with a customer order value of 3: four 1s and one 3 add to 7,
		// the same as total_item and the 2+3+2 counted items.
		case 5:
			max_money = 110;
			level_target = 55;
			level_time = 129;
			total_item = 7;
			total_customer = 5;
			burger_count = 2;
			newspaper_count = 3;
			coffee_count = 2;
			pizza_count = 0;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 2;
			customer_type2_count = 1;
			customer_type3_count = 2;
			customer_order1_count = 4;
			customer_order2_count = 0;
			customer_order3_count = 1;
			break;
			
		case 6:
			max_money = 134;
			level_target = 67;
			level_time = 150;
			total_item = 9;
			total_customer = 6;
			burger_count = 3;
			newspaper_count = 4;
			coffee_count = 2;
			pizza_count = 0;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 2;
			customer_type2_count = 2;
			customer_type3_count = 2;
			customer_order1_count = 3;
			customer_order2_count = 3;
			customer_order3_count = 0;
			break;
		case 7:
			max_money = 126;
			level_target = 75;
			level_time = 156;
			total_item = 8;
			total_customer = 5;
			burger_count = 4;
			newspaper_count = 2;
			coffee_count = 2;
			pizza_count = 0;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 2;
			customer_type2_count = 2;
			customer_type3_count = 1;
			customer_order1_count = 2;
			customer_order2_count = 3;
			customer_order3_count = 0;
			break;
		case 8:
			max_money = 130;
			level_target = 78;
			level_time = 140;
			total_item = 9;
			total_customer = 5;
			burger_count = 4;
			newspaper_count = 3;
			coffee_count = 2;
			pizza_count = 0;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 0;
			customer_type2_count = 3;
			customer_type3_count = 2;
			customer_order1_count = 1;
			customer_order2_count = 4;
			customer_order3_count = 0;
			break;
		// Level 9 is the first case with pizza, so custItemNO gains two "Food3" entries; the
		// 3+4+2+2 = 11 items match the order values 1 + 5×2 = 11.
		case 9:
			max_money = 194;
			level_target = 116;
			level_time = 133;
			total_item = 11;
			total_customer = 6;
			burger_count = 3;
			newspaper_count = 4;
			coffee_count = 2;
			pizza_count = 2;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 3;
			customer_type2_count = 2;
			customer_type3_count = 1;
			customer_order1_count =1;
			customer_order2_count =5;
			customer_order3_count = 0;
			break;
		case 10:
			max_money = 206;
			level_target = 123;
			level_time = 130;
			total_item = 10;
			total_customer = 7;
			burger_count = 4;
			newspaper_count = 2;
			coffee_count = 2;
			pizza_count = 2;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 3;
			customer_type2_count = 2;
			customer_type3_count = 2;
			customer_order1_count = 4;
			customer_order2_count = 3;
			customer_order3_count = 0;
			break;
		case 11:
			max_money = 190;
			level_target = 133;
			level_time = 110;
			total_item = 10;
			total_customer = 5;
			burger_count = 3;
			newspaper_count = 2;
			coffee_count = 3;
			pizza_count = 2;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 1;
			customer_type2_count = 2;
			customer_type3_count = 2;
			customer_order1_count = 0;
			customer_order2_count = 5;
			customer_order3_count = 0;
			break;
		case 12:
			max_money = 234;
			level_target = 163;
			level_time = 140;
			total_item = 12;
			total_customer = 7;
			burger_count = 4;
			newspaper_count = 2;
			coffee_count = 4;
			pizza_count = 2;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 2;
			customer_type2_count = 2;
			customer_type3_count = 3;
			customer_order1_count = 2;
			customer_order2_count = 5;
			customer_order3_count = 0;
			break;
		case 13:
			max_money = 292;
			level_target = 204;
			level_time = 110;
			total_item = 12;
			total_customer = 6;
			burger_count = 4;
			newspaper_count = 3;
			coffee_count = 3;
			pizza_count = 2;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 1;
			customer_type2_count = 2;
			customer_type3_count = 3;
			customer_order1_count = 0;
			customer_order2_count = 6;
			customer_order3_count = 0;
			break;
		case 14:
			max_money = 345;
			level_target = 241;
			level_time = 150;
			total_item = 14;
			total_customer = 7;
			burger_count = 6;
			newspaper_count = 2;
			coffee_count = 4;
			pizza_count = 2;
			milk_count = 0;
			drink_count = 0;
			customer_type1_count = 3;
			customer_type2_count = 2;
			customer_type3_count = 2;
			customer_order1_count = 0;
			customer_order2_count = 7;
			customer_order3_count = 0;
			break;
		// Milk first appears at level 15, giving three "Food2" entries among 5+3+3+2+3 = 16 items,
		// matching the order values 1 + 3×2 + 3×3 = 16.
		case 15:
			max_money = 385;
			level_target = 269;
			level_time = 150;
			total_item = 16;
			total_customer = 7;
			burger_count = 5;
			newspaper_count = 3;
			coffee_count = 3;
			pizza_count = 2;
			milk_count = 3;
			drink_count = 0;
			customer_type1_count = 4;
			customer_type2_count = 0;
			customer_type3_count = 3;
			customer_order1_count = 1;
			customer_order2_count = 3;
			customer_order3_count = 3;
			break;
		case 16:
			max_money = 404;
			level_target = 282;
			level_time = 150;
			total_item = 15;
			total_customer = 8;
			burger_count = 5;
			newspaper_count = 2;
			coffee_count = 3;
			pizza_count = 2;
			milk_count = 3;
			drink_count = 0;
			customer_type1_count = 3;
			customer_type2_count = 2;
			customer_type3_count = 3;
			customer_order1_count = 3;
			customer_order2_count = 3;
			customer_order3_count = 2;
			break;
		case 17:
			max_money = 488;
			level_target = 341;
			level_time = 175;
			total_item = 19;
			total_customer = 8;
			burger_count = 6;
			newspaper_count = 2;
			coffee_count = 4;
			pizza_count = 4;
			milk_count = 3;
			drink_count = 0;
			customer_type1_count = 2;
			customer_type2_count = 3;
			customer_type3_count = 3;
			customer_order1_count = 2;
			customer_order2_count = 1;
			customer_order3_count = 5;
			break;
		case 18:
			max_money = 499;
			level_target = 349;
			level_time = 173;
			total_item = 20;
			total_customer = 9;
			burger_count = 5;
			newspaper_count = 5;
			coffee_count = 3;
			pizza_count = 4;
			milk_count = 3;
			drink_count = 0;
			customer_type1_count = 3;
			customer_type2_count = 3;
			customer_type3_count = 3;
			customer_order1_count = 2;
			customer_order2_count = 3;
			customer_order3_count = 4;
			break;

		case 19:
			max_money = 534;
			level_target = 373;
			level_time = 200;
			total_item = 19;
			total_customer = 10;
			burger_count = 6;
			newspaper_count = 2;
			coffee_count = 4;
			pizza_count = 4;
			milk_count = 3;
			drink_count = 0;
			customer_type1_count = 3;
			customer_type2_count = 4;
			customer_type3_count = 3;
			customer_order1_count = 3;
			customer_order2_count = 5;
			customer_order3_count = 2;
			break;
		case 20:
			max_money = 486;
			level_target = 340;
			level_time = 164;
			total_item = 21;
			total_customer = 8;
			burger_count = 6;
			newspaper_count = 5;
			coffee_count = 3;
			pizza_count = 4;
			milk_count = 3;
			drink_count = 0;
			customer_type1_count = 4;
			customer_type2_count = 2;
			customer_type3_count = 2;
			customer_order1_count = 0;
			customer_order2_count = 3;
			customer_order3_count = 5;
			break;
		// Level 21 is the first case that sets drink_count, so all six item strings occur in this
		// level's list; its 22 items match the order values 5×2 + 4×3 = 22.
		case 21:
			max_money = 584;
			level_target = 467;
			level_time = 180;
			total_item = 22;
			total_customer = 9;
			burger_count = 5;
			newspaper_count = 4;
			coffee_count = 4;
			pizza_count = 3;
			milk_count = 3;
			drink_count = 3;
			customer_type1_count = 4;
			customer_type2_count = 3;
			customer_type3_count = 2;
			customer_order1_count = 0;
			customer_order2_count = 5;
			customer_order3_count = 4;
			break;
		case 22:
			max_money = 562;
			level_target = 449;
			level_time = 150;
			total_item = 19;
			total_customer = 9;
			burger_count = 5;
			newspaper_count = 2;
			coffee_count = 3;
			pizza_count = 3;
			milk_count = 3;
			drink_count = 3;
			customer_type1_count = 2;
			customer_type2_count = 3;
			customer_type3_count = 4;
			customer_order1_count = 4;
			customer_order2_count = 0;
			customer_order3_count = 5;
			break;
		case 23:
			max_money = 645;
			level_target = 516;
			level_time = 160;
			total_item = 25;
			total_customer = 10;
			burger_count = 6;
			newspaper_count = 5;
			coffee_count = 5;
			pizza_count = 4;
			milk_count = 2;
			drink_count = 3;
			customer_type1_count = 5;
			customer_type2_count = 2;
			customer_type3_count = 3;
			customer_order1_count = 0;
			customer_order2_count = 5;
			customer_order3_count = 5;
			break;
		case 24:
			max_money = 717;
			level_target = 573;
			level_time = 205;
			total_item = 25;
			total_customer = 12;
			burger_count = 6;
			newspaper_count = 3;
			coffee_count = 6;
			pizza_count = 4;
			milk_count = 3;
			drink_count = 3;
			customer_type1_count = 5;
			customer_type2_count = 4;
			customer_type3_count = 3;
			customer_order1_count = 2;
			customer_order2_count = 7;
			customer_order3_count = 3;
			break;
		case 25:
			max_money = 694;
			level_target = 555;
			level_time = 170;
			total_item = 25;
			total_customer = 11;
			burger_count = 5;
			newspaper_count = 4;
			coffee_count = 5;
			pizza_count = 4;
			milk_count = 4;
			drink_count = 3;
			customer_type1_count = 4;
			customer_type2_count = 3;
			customer_type3_count = 4;
			customer_order1_count = 2;
			customer_order2_count = 4;
			customer_order3_count = 5;
			break;
		case 26:
			max_money = 700;
			level_target = 560;
			level_time = 180;
			total_item = 25;
			total_customer = 11;
			burger_count = 6;
			newspaper_count = 3;
			coffee_count = 5;
			pizza_count = 4;
			milk_count = 4;
			drink_count = 3;
			customer_type1_count = 5;
			customer_type2_count = 3;
			customer_type3_count = 3;
			customer_order1_count = 4;
			customer_order2_count = 0;
			customer_order3_count = 7;
			break;
		case 27:
			max_money = 669;
			level_target = 535;
			level_time = 158;
			total_item = 27;
			total_customer = 10;
			burger_count = 6;
			newspaper_count = 5;
			coffee_count = 6;
			pizza_count = 3;
			milk_count = 4;
			drink_count = 3;
			customer_type1_count = 4;
			customer_type2_count = 2;
			customer_type3_count = 4;
			customer_order1_count = 0;
			customer_order2_count = 3;
			customer_order3_count = 7;
			break;
		case 28:
			max_money = 809;
			level_target = 647;
			level_time = 203;
			total_item = 31;
			total_customer = 12;
			burger_count = 6;
			newspaper_count = 6;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 4;
			drink_count = 3;
			customer_type1_count = 6;
			customer_type2_count = 3;
			customer_type3_count = 3;
			customer_order1_count = 1;
			customer_order2_count = 3;
			customer_order3_count = 8;
			break;
		case 29:
			max_money = 810;
			level_target = 648;
			level_time = 184;
			total_item = 27;
			total_customer = 13;
			burger_count = 5;
			newspaper_count = 3;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 4;
			drink_count = 3;
			customer_type1_count = 6;
			customer_type2_count = 3;
			customer_type3_count = 4;
			customer_order1_count = 6;
			customer_order2_count = 0;
			customer_order3_count = 7;
			break;
		case 30:
			max_money = 787;
			level_target = 629;
			level_time = 186;
			total_item = 28;
			total_customer = 12;
			burger_count = 6;
			newspaper_count = 4;
			coffee_count = 5;
			pizza_count = 6;
			milk_count = 4;
			drink_count = 3;
			customer_type1_count = 5;
			customer_type2_count = 4;
			customer_type3_count = 3;
			customer_order1_count = 2;
			customer_order2_count = 4;
			customer_order3_count = 6;
			break;
		case 31:
			max_money = 1072;
			level_target = 857;
			level_time = 180;
			total_item = 28;
			total_customer = 14;
			burger_count = 6;
			newspaper_count = 3;
			coffee_count = 6;
			pizza_count = 5;
			milk_count = 4;
			drink_count = 4;
			customer_type1_count = 5;
			customer_type2_count = 5;
			customer_type3_count = 4;
			customer_order1_count = 3;
			customer_order2_count = 8;
			customer_order3_count = 3;
			break;
		case 32:
			max_money = 1135;
			level_target = 888;
			level_time = 210;
			total_item = 31;
			total_customer = 14;
			burger_count = 6;
			newspaper_count = 5;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 4;
			drink_count = 4;
			customer_type1_count = 7;
			customer_type2_count = 3;
			customer_type3_count = 4;
			customer_order1_count = 1;
			customer_order2_count = 9;
			customer_order3_count = 4;
			break;
		case 33:
			max_money = 1037;
			level_target = 800;
			level_time = 190;
			total_item = 28;
			total_customer = 13;
			burger_count = 5;
			newspaper_count = 6;
			coffee_count = 5;
			pizza_count = 5;
			milk_count = 3;
			drink_count = 4;
			customer_type1_count = 5;
			customer_type2_count = 4;
			customer_type3_count = 4;
			customer_order1_count = 2;
			customer_order2_count = 7;
			customer_order3_count = 4;
			break;
		case 34:
			max_money = 1102;
			level_target = 881;
			level_time = 190;
			total_item = 30;
			total_customer = 14;
			burger_count = 6;
			newspaper_count = 4;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 4;
			drink_count = 4;
			customer_type1_count = 6;
			customer_type2_count = 5;
			customer_type3_count = 3;
			customer_order1_count = 1;
			customer_order2_count = 10;
			customer_order3_count = 3;
			break;
		case 35:
			max_money = 1028;
			level_target = 822;
			level_time = 190;
			total_item = 30;
			total_customer = 12;
			burger_count = 6;
			newspaper_count = 4;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 4;
			drink_count = 4;
			customer_type1_count = 3;
			customer_type2_count = 5;
			customer_type3_count = 4;
			customer_order1_count = 0;
			customer_order2_count = 6;
			customer_order3_count = 6;
			break;
		case 36:
			max_money = 1193;
			level_target = 954;
			level_time = 220;
			total_item = 34;
			total_customer = 15;
			burger_count = 6;
			newspaper_count = 6;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 6;
			drink_count = 4;
			customer_type1_count = 5;
			customer_type2_count = 5;
			customer_type3_count = 5;
			customer_order1_count = 2;
			customer_order2_count = 7;
			customer_order3_count = 6;
			break;
		case 37:
			max_money = 1142;
			level_target = 913;
			level_time = 200;
			total_item = 31;
			total_customer = 14;
			burger_count = 6;
			newspaper_count = 3;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 6;
			drink_count = 4;
			customer_type1_count = 5;
			customer_type2_count = 5;
			customer_type3_count = 4;
			customer_order1_count = 0;
			customer_order2_count = 11;
			customer_order3_count = 3;
			break;
		case 38:
			max_money = 1106;
			level_target = 884;
			level_time = 220;
			total_item = 30;
			total_customer = 14;
			burger_count = 5;
			newspaper_count = 4;
			coffee_count = 6;
			pizza_count = 5;
			milk_count = 6;
			drink_count = 4;
			customer_type1_count = 5;
			customer_type2_count = 5;
			customer_type3_count = 4;
			customer_order1_count = 2;
			customer_order2_count = 8;
			customer_order3_count = 4;
			break;
		case 39:
			max_money = 1045;
			level_target = 836;
			level_time = 210;
			total_item = 31;
			total_customer = 13;
			burger_count = 5;
			newspaper_count = 7;
			coffee_count = 5;
			pizza_count = 5;
			milk_count = 5;
			drink_count = 4;
			customer_type1_count = 4;
			customer_type2_count = 5;
			customer_type3_count = 4;
			customer_order1_count = 4;
			customer_order2_count = 0;
			customer_order3_count = 9;
			break;
		case 40:
			max_money = 1165;
			level_target = 932;
			level_time = 202;
			total_item = 33;
			total_customer = 14;
			burger_count = 6;
			newspaper_count = 5;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 5;
			drink_count = 5;
			customer_type1_count = 6;
			customer_type2_count = 6;
			customer_type3_count = 2;
			customer_order1_count = 0;
			customer_order2_count = 9;
			customer_order3_count = 5;
			break;
		case 41:
			max_money = 1225;
			level_target = 980;
			level_time = 230;
			total_item = 33;
			total_customer = 15;
			burger_count = 6;
			newspaper_count = 4;
			coffee_count = 6;
			pizza_count = 5;
			milk_count = 6;
			drink_count = 6;
			customer_type1_count = 7;
			customer_type2_count = 3;
			customer_type3_count = 5;
			customer_order1_count = 1;
			customer_order2_count = 10;
			customer_order3_count = 4;
			break;
		case 42:
			max_money = 1251;
			level_target = 1000;
			level_time = 230;
			total_item = 33;
			total_customer = 15;
			burger_count = 6;
			newspaper_count = 3;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 6;
			drink_count = 6;
			customer_type1_count = 5;
			customer_type2_count = 6;
			customer_type3_count = 4;
			customer_order1_count = 0;
			customer_order2_count = 12;
			customer_order3_count = 3;
			break;
		case 43:
			max_money = 1290;
			level_target = 1032;
			level_time = 230;
			total_item = 33;
			total_customer = 16;
			burger_count = 6;
			newspaper_count = 3;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 6;
			drink_count = 6;
			customer_type1_count = 6;
			customer_type2_count = 5;
			customer_type3_count = 5;
			customer_order1_count = 2;
			customer_order2_count = 11;
			customer_order3_count = 3;
			break;
		case 44:
			max_money = 1302;
			level_target = 1041;
			level_time = 230;
			total_item = 36;
			total_customer = 16;
			burger_count = 6;
			newspaper_count = 6;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 6;
			drink_count = 6;
			customer_type1_count = 5;
			customer_type2_count = 5;
			customer_type3_count = 6;
			customer_order1_count = 4;
			customer_order2_count = 4;
			customer_order3_count = 8;
			break;
		case 45:
			max_money = 1380;
			level_target = 1104;
			level_time = 245;
			total_item = 36;
			total_customer = 18;
			burger_count = 6;
			newspaper_count = 6;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 6;
			drink_count = 6;
			customer_type1_count = 6;
			customer_type2_count = 6;
			customer_type3_count = 6;
			customer_order1_count = 3;
			customer_order2_count = 12;
			customer_order3_count = 3;
			break;
		case 46:
			max_money = 1321;
			level_target = 1056;
			level_time = 235;
			total_item = 35;
			total_customer = 17;
			burger_count = 5;
			newspaper_count = 7;
			coffee_count = 5;
			pizza_count = 6;
			milk_count = 6;
			drink_count = 6;
			customer_type1_count = 6;
			customer_type2_count = 5;
			customer_type3_count = 6;
			customer_order1_count = 8;
			customer_order2_count = 0;
			customer_order3_count = 9;
			break;
		case 47:
			max_money = 1380;
			level_target = 1104;
			level_time = 243;
			total_item = 36;
			total_customer = 18;
			burger_count = 6;
			newspaper_count = 6;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 6;
			drink_count = 6;
			customer_type1_count = 9;
			customer_type2_count = 4;
			customer_type3_count = 5;
			customer_order1_count = 2;
			customer_order2_count = 14;
			customer_order3_count = 2;
			break;
		// Level 48 gives every customer order value 2 and five of each item, so custOrderNO is
		// fifteen 2s and shuffling it changes nothing visible, while custItemNO holds 30 strings.
		case 48:
			max_money = 1150;
			level_target = 920;
			level_time = 243;
			total_item = 30;
			total_customer = 15;
			burger_count = 5;
			newspaper_count = 5;
			coffee_count = 5;
			pizza_count = 5;
			milk_count = 5;
			drink_count = 5;
			customer_type1_count = 5;
			customer_type2_count = 5;
			customer_type3_count = 5;
			customer_order1_count = 0;
			customer_order2_count = 15;
			customer_order3_count = 0;
			break;
		case 49:
			max_money = 1366;
			level_target = 1092;
			level_time = 243;
			total_item = 35;
			total_customer = 18;
			burger_count = 6;
			newspaper_count = 6;
			coffee_count = 5;
			pizza_count = 6;
			milk_count = 6;
			drink_count = 6;
			customer_type1_count = 5;
			customer_type2_count = 6;
			customer_type3_count = 7;
			customer_order1_count = 3;
			customer_order2_count = 13;
			customer_order3_count = 2;
			break;
		// Level 50 is the last case, and any higher level number falls through the switch. Here
		// 7+7+6 = 20 types and 9+5+6 = 20 orders match total_customer, and 9 + 5×2 + 6×3 = 37
		// matches total_item.
		case 50:
			max_money = 1462;
			level_target = 1169;
			level_time = 243;
			total_item = 37;
			total_customer = 20;
			burger_count = 6;
			newspaper_count = 7;
			coffee_count = 6;
			pizza_count = 6;
			milk_count = 6;
			drink_count = 6;
			customer_type1_count = 7;
			customer_type2_count = 7;
			customer_type3_count = 6;
			customer_order1_count = 9;
			customer_order2_count = 5;
			customer_order3_count = 6;
			break;

		}

		// The builders are independent of each other: each reads only its own counters and writes
		// only its own list, so they can run in any order after the switch.
		arrangeCustomerType ();
		arrangeCustomerOrderNo ();
		arrangeCustomerItemNo ();
	}

	/// <summary>
	/// Appends as many 1s, 2s and 3s to custType as the three type counters give, then shuffles the
	/// whole list, including any entries already in it.
	/// </summary>
	void arrangeCustomerType(){
		for(int i= 0;i<customer_type1_count;i++){
			custType.Add(1);
		}
		for(int i= 0;i<customer_type2_count;i++){
			custType.Add(2);
		}
		for(int i= 0;i<customer_type3_count;i++){
			custType.Add(3);
		}
		
		// shuffle item here
		var count_ = custType.Count;
		// This is a Fisher–Yates shuffle: position i swaps with a random position from i to the
		// end, so every ordering is equally likely. Stopping at count_ - 1 skips the last slot,
		// which could only swap with itself, and an empty or one-entry list makes no pass.
		for (var i = 0; i < count_ - 1; ++i) {
			// Random.Range with int arguments excludes the upper bound, so r runs from i to count_
			// - 1 and stays in range. r may equal i, which leaves that entry in place; for
			// example, with count_ 4 and i 0, r is one of 0, 1, 2 or 3.
			var r = Random.Range(i, count_);
			var tmpStorage = custType[i];
			custType[i] = custType[r];
			custType[r] = tmpStorage;
		}
	}
	
	// fucntion to add items to item list
	void arrangeCustomerOrderNo(){
		
		// Uses the same expand-then-shuffle steps as arrangeCustomerType, but with the order
		// counters; level 16, for example, appends three 1s, three 2s and two 3s before shuffling.
		for(int i= 0;i<customer_order1_count;i++){
			custOrderNO.Add(1);
		}
		for(int i= 0;i<customer_order2_count;i++){
			custOrderNO.Add(2);
		}
		for(int i= 0;i<customer_order3_count;i++){
			custOrderNO.Add(3);
		}
		
		// shuffle item here
		var count_ = custOrderNO.Count;
		for (var i = 0; i < count_ - 1; ++i) {
			var r = Random.Range(i, count_);
			var tmpStorage = custOrderNO[i];
			custOrderNO[i] = custOrderNO[r];
			custOrderNO[r] = tmpStorage;
		}
	}

	// function to add items no to item list
	void arrangeCustomerItemNo(){
		// Item strings are appended in a fixed kind order (coffee, milk, pizza, burger, drink,
		// newspaper), and only the shuffle below makes their order random. In level 1 the list is
		// Food4, Food4, Food6, Food6 before shuffling.
		for(int i= 0;i<coffee_count;i++){
			custItemNO.Add("Food1");
		}
		for(int i= 0;i<milk_count;i++){
			custItemNO.Add("Food2");
		}
		for(int i= 0;i<pizza_count;i++){
			custItemNO.Add("Food3");
		}
		for(int i= 0;i<burger_count;i++){
			custItemNO.Add("Food4");
		}
		for(int i= 0;i<drink_count;i++){
			custItemNO.Add("Food5");
		}
		for(int i= 0;i<newspaper_count;i++){
			custItemNO.Add("Food6");
		}
		
		// shuffle item here
		var count_ = custItemNO.Count;
		// The same shuffle works on strings; values are swapped, never removed, so the count of
		// each string stays the same.
		for (var i = 0; i < count_ - 1; ++i) {
			var r = Random.Range(i, count_);
			var tmpStorage = custItemNO[i];
			custItemNO[i] = custItemNO[r];
			custItemNO[r] = tmpStorage;
		}
	}
}
