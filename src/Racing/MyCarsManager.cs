/*
 * Keeps the player's owned cars and the selected car as static state persisted in PlayerPrefs: the
 * car list as JSON text under "mycars", the selected car's id under "mycarid", and the next id to
 * hand out under "carid". init must run first, because every other member reads the list or the
 * selected car it builds. Methods that change the selection write "mycarid"; methods that change
 * cars rewrite "mycars" through saveCarInfo.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;




namespace Racing{
	public class MyCarsManager{
		
		private static List<RealCar> myCarList;
		private static int myCarIndex=0;
		
		private static RealCar myCar;
		
		static int carid;
		

		
		
		/// <summary>
		/// The selection is restored by car id, not by position. An id that is no longer in the
		/// list falls back to the first car. With no cars at all, myCar and myCarIndex keep their
		/// previous values.
		/// </summary>
		public static void init(){
			myCarList = new List<RealCar>();
			
			resetMyCar();
			
			
			carid = PlayerPrefs.GetInt("carid",1);
			
			int mycarid =0;

			if(PlayerPrefs.HasKey("mycarid")){
				mycarid = PlayerPrefs.GetInt("mycarid",1);


				for(int i=0,j=myCarList.Count;i<j;i++){
					RealCar r = myCarList[i];
					if(r.id==mycarid){
						myCarIndex=i;
						myCar = r;
						return;
					}
				}
			}

			if(myCarList.Count>0){
				myCarIndex = 0;
				myCar = myCarList[myCarIndex];
			
			
			}
			
		}
		private static void resetMyCar(){
			myCarList.Clear();
			// The "[]" default gives an empty list on first run. Each decoded element is cast to a
			// Hashtable for the RealCar constructor.
			string myCarJson = PlayerPrefs.GetString("mycars","[]");
			
			Debug.Log("mycars ..................................."+myCarJson);
			
			
			ArrayList cars = MiniJSON.jsonDecode(myCarJson)as ArrayList;
			
		
			
			foreach(Hashtable hs in cars){
				myCarList.Add(new RealCar(hs));

				
				
				
			}
			
		}
		
		public static RealCar getMyCar(){
			return myCar;
		}
		
		public static RealCar getCar(int index){
			return myCarList[index];
		}
		
		public static int getMayCarIndex(){
			return myCarIndex;
		}
		
		
		public static int getCarID(int index){
			return myCarList[index].id;
		}
		
		public static int getCarNumber(){
			return myCarList.Count;
		}
		
		public static void setMyCarIndex(int index){
			
			myCarIndex = index;
			myCar = myCarList[myCarIndex];
			PlayerPrefs.SetInt("mycarid",myCar.id);
			PlayerPrefs.Save();
			
		}
		
		public static void addCar(int carindex){
			
			
			// The new car gets the current counter as its id, and the incremented counter is
			// stored, so ids are not handed out twice even after removals. The added car does not
			// become the selected one.
			RealCar rc = new RealCar(carindex);
			rc.id = carid;
			carid++;
			PlayerPrefs.SetInt("carid",carid);
			myCarList.Add(rc);
			
			saveCarInfo();

			
			PlayerPrefs.Save();

			
		}



		
		/// <summary>
		/// The index is taken before removal so the selection can follow the list. With [A, B, C]
		/// and C selected (index 2), removing A shifts the index to 1, which is still C. Removing
		/// the selected car moves the selection one to the left, or to the next car if it was at
		/// index 0.
		/// </summary>
		public static void removeCar(RealCar car){
			int removed=myCarList.IndexOf(car);
			myCarList.Remove(car);

			saveCarInfo();

			
			if(myCarIndex>0 && removed<=myCarIndex)
				myCarIndex--;
			myCar = myCarList[myCarIndex];
			
			PlayerPrefs.SetInt("mycarid",myCar.id);
			PlayerPrefs.Save();
		}
		
		/// <summary>
		/// Builds "[", each car's toJson separated by commas, and "]", passes the pieces through
		/// AOTSafe.ArrayToString, and stores the result under "mycars". It does not call
		/// PlayerPrefs.Save; addCar and removeCar save afterwards, while updateItem, removeItem and
		/// changeColor do not.
		/// </summary>
		public static void saveCarInfo(){
			ArrayList ary = new ArrayList();
			ary.Add("[");
			bool needComma = false;
			
			foreach(RealCar r in myCarList ){
				if(needComma) ary.Add(",");
				needComma = true;
				ary.Add(r.toJson());
			}
			ary.Add("]");
			string jsonstr = AOTSafe.ArrayToString(new Array(ary));
			PlayerPrefs.SetString("mycars",jsonstr);
		}
		
		public static bool hasLeftCar(){
			if(myCarIndex>0)
				return true;
			else return false;
			
		}
		
		
		/// <summary>
		/// No bounds check here or in moveRightCar; callers test hasLeftCar or hasRightCar first.
		/// With three cars, a right move is possible only from index 0 or 1.
		/// </summary>
		public static void moveLeftCar(){
			myCarIndex --;

			myCar = myCarList[myCarIndex];
			PlayerPrefs.SetInt("mycarid",myCar.id);
			PlayerPrefs.Save();
			

		}
		
		public static bool hasRightCar(){
			if(myCarIndex<myCarList.Count-1)
				return true;
			else return false;
		}
		
		public static void moveRightCar (){
			myCarIndex ++;

			myCar = myCarList[myCarIndex];
			PlayerPrefs.SetInt("mycarid",myCar.id);
			PlayerPrefs.Save();

			
		}
		
		public static void updateItem(UpgradType type){
			myCar.updateItem(type);
			saveCarInfo();
		}
		
		public static void removeItem(UpgradType type){
			myCar.removeItem(type);
			saveCarInfo();
		}
		
		public static int getLevel(UpgradType type){
			return myCar.getLevel(type);
		}
		
		
		/// <summary>
		/// Looks up the item at the selected car's current level for that upgrade type.
		/// </summary>
		public static UpgradeItem getCarUpdateItem(UpgradType type){
			return (UpgradeItem)myCar.getUpdateItem(type,getLevel(type));

		}
		
		public static UpgradeItem getCarUpdateItem(UpgradType type,int l){
			return (UpgradeItem)myCar.getUpdateItem(type,l);
			
		}
		
		public static void changeColor(int index){
			myCar.color = index;
			saveCarInfo();
		}
	}
}
