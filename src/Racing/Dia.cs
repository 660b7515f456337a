/*
 * Runs a single modal dialog whose look and buttons depend on the dialogtype of the
 * MessageShowDialog passed to setMessage. setMessage first hides every optional widget. It then
 * turns on only the buttons, sprites and texts that the type needs, and fills in the title sprite
 * and description. The click handlers, wired once in Awake, branch on the same stored message.
 * They send follow-up messages such as MessageShowShop or MessageBuyCar, or they start a quit or a
 * race, and then they usually hide the dialog. setMessage must therefore run before any button can
 * be clicked, because every handler reads msg.
 */
using UnityEngine;
using System.Collections;

namespace Racing
{
	public class Dia : MonoBehaviour 
	{			
		private int dialogtype;
		public GameObject button1;
		public GameObject button2;
		public GameObject button3;
		public GameObject bg;
		
		public UISprite gasSprite;
		public UILabel gasDesc;
		public GameObject button4;
		public GameObject button5;
		
		public UISprite title;
		public UILabel desc;
		public UISprite level;
		
		public UILabel text1Label;
		public UILabel text2Label;
		public UILabel text3Label;
		public UISprite levelSprite;
		
		public GameObject dialog;
		
		/// <summary>
		/// The message from the last setMessage call, read by every click handler to decide what
		/// the press means.
		/// </summary>
		private MessageShowDialog msg;
		
		/// <summary>
		/// Filled from DRCarManager using msg.arg1, and only in the car-related dialog types, so
		/// these four fields can hold values from an earlier dialog.
		/// </summary>
		private DRCar car;
		
		private string carName;
		private int cash;
		private int coins;
		
		/// <summary>
		/// Reset to true on every setMessage call; NO_CAR and FIRST_CAR set it to false so that a
		/// background tap cannot close those dialogs.
		/// </summary>
		private bool canCancel;
		
		private void Awake () 
		{		
			UIEventListener.Get(button1).onClick = Button1Click;
			UIEventListener.Get(button2).onClick = Button2Click;
			UIEventListener.Get(button3).onClick = Button3Click;
			// The background acts as the cancel target, and canCancel decides whether it closes
			// the dialog.
			UIEventListener.Get(bg).onClick = cancelButton;
			
			UIEventListener.Get(button4).onClick = Button4Click;
			UIEventListener.Get(button5).onClick = Button5Click;

			
		}
		
		// Use this for initialization
		private void Start () 
		{
		}
		
		public void setMessage (MessageShowDialog msg1) 
		{
			Debug.Log(".........................showDialog");
			
			// Shows the dialog and hides every optional widget first, so nothing from a previously
			// shown dialog type stays visible; each branch below re-enables only its own widgets.
			msg = msg1;
			dialog.active = true;
			button1.active = false;
			button2.active = false;
			button3.active = false;
			
			canCancel = true;
			
			desc.active = true;
			gasSprite.active = false;
			gasDesc.active = false;
			button4.active = false;
			button5.active = false;
			
			levelSprite.active = false;
			
			if (msg.dialogtype == DialogType.NOT_ENOUGH_CASH) {
				car = DRCarManager.getCar (msg.arg1);
				
				carName = car.name;
				cash = car.cash;
				coins = car.gold;
				
				// If the car's cash price is above the silver balance, the dialog asks for silver
				// coins; in every other case it asks for gold coins. Both paths show the single
				// button3.
				if (cash > Money.getSliver()) {
					title.spriteName = "not-enough-silver-coins";
					button3.active = true;
					text3Label.text = "ADD Sliver Coins";
				} else {
					title.spriteName = "not-enough-gold-coins";
					button3.active = true;
					text3Label.text = "ADD Gold Coins";
				}
				
				string str = "You don't have enough cash or coins to buy " + carName + ". Thinks about trading in one of the cars you won, or earn more cash by winning races.";
				desc.text = str;
			} else if (msg.dialogtype == DialogType.NOT_ENOUGH_LEVEL) {
				title.spriteName = "level-need-unlock";
				
				button3.active = true;
				text3Label.text = "OK";
				
				string str = "You haven't completed the previous stage yet.Please complete all the lower level stages to advance further.";
				desc.text = str;
			} else if (msg.dialogtype == DialogType.NEED_CAR_LEVEL) {
				title.spriteName = "level-car-required";
				
				button1.active = true;
				button2.active = true;
				levelSprite.active = true;
				
				text1Label.text = "CANCEL";
				text2Label.text = "CHANGE CAR";
				
				// Clamps the required level to the range 0 to 9, so the sprite name is always one
				// of dl0 to dl9; for example, an arg1 of 12 gives "dl9", and the text also says
				// level 9.
				int level = msg.arg1;
				if (level > 9) {
					level = 9;
				}
				if (level < 0) {
					level = 0;
				}
				levelSprite.spriteName = "dl" + level;
				
				string str = "Only level " + level + " cars are allowed to participate in this stage. Please switch to it in the garage.";
				desc.text = str;
				// The sprite name changed after the widget was set up, so MarkAsChanged asks NGUI
				// to redraw it.
				levelSprite.MarkAsChanged();
			} else if (msg.dialogtype == DialogType.OUT_OF_GAS) {
				title.spriteName = "get-more-gas";
				gasSprite.active = true;
				gasDesc.active = true;
				
				button4.active = true;
				button5.active = true;
				desc.active = false;
			} else if (msg.dialogtype == DialogType.CONFIRM_BUY_CAR) {
				title.spriteName = "buy-car";
				button1.active = true;
				button2.active = true;
				text1Label.text = "CANCEL";
				text2Label.text = "CONFIRM";
				
				car = DRCarManager.getCar(msg.arg1);
				
				carName = car.name;
				cash = car.cash;
				coins = car.gold;
				
				string str = "You are about to buy " + carName + " for ";
				// Adds only the currencies that are above zero; for example, cash 5000 and coins 0
				// gives "for 5000 cash. ", and cash 5000 with coins 20 gives "for 5000 cash and 20
				// coins. ".
				if(cash>0 && coins>0)
				{
					str = str + cash + " cash and " + coins +" coins. ";
				}
				else if(cash>0)
				{
					str = str + cash+ " cash. ";
				}
				else if(coins>0)
				{
					str =str + coins + " coins. ";
				}
				
				str = str + "Tap the button below to confirm your purchase.";
		
				desc.text = str;
			} else if (msg.dialogtype == DialogType.CONFIRM_SELL_CAR) {
				title.spriteName = "sell-car";
				button1.active = true;
				button2.active = true;
				
				text1Label.text = "CANCEL";
				text2Label.text = "CONFIRM";
				
				car = DRCarManager.getCar(msg.arg1);
				
				carName = car.name;
				cash = car.cash;
				coins = car.gold;
				
				string str = "Do you really want to sell " + carName + " for ";
				
				// The sell price shown comes from msg.arg2, not from the car's cash price loaded
				// just above.
				str = str + msg.arg2 + " cash. ";
				
				desc.text = str;
			}
			else if (msg.dialogtype == DialogType.SHOP_SUCCESS) {
				title.spriteName = "congratulations";
				
				button3.active = true;
				text3Label.text = "OK";
				
				string str = "You have successfully purchased " + msg.arg2;
				
				// arg1 picks the currency (0 means cash, any other value means coins), and arg2 is
				// the amount bought.
				if(msg.arg1 == 0)
					str = str + " cash.";
				else
					str = str + " coins.";
				
				desc.text = str;
			}
			else if (msg.dialogtype == DialogType.NOT_ENOUGH_CASH_COINS) {
				string str = string.Empty;
				// Same convention as SHOP_SUCCESS: arg1 0 means a cash shortfall, and any other
				// value means a coins shortfall.
				if (msg.arg1 == 0) {
					title.spriteName = "not-enough-silver-coins";
					
					button3.active = true;
					text3Label.text = "Add Sliver Coins";
					
					str = "You don't have enough cash to upgrade.";
				} else {
					title.spriteName = "not-enough-gold-coins";
					
					button3.active = true;
					text3Label.text = "Add Gold Coins";
					
					str = "You don't have enough coins to upgrade."; 
				}
				
				desc.text = str;
			} else if (msg.dialogtype == DialogType.NO_COINS) {
				string str = string.Empty;
				title.spriteName = "not-enough-coins";
				
				button3.active = true;
				text3Label.text = "ADD COINS";
				
				str = "You don't have enough coins to bet.";
				
				desc.text = str;
			} else if (msg.dialogtype == DialogType.NO_CAR) {
				canCancel = false;
				
				title.spriteName = "buy-your-first-car";
				
				button3.active = true;
				text3Label.text = "OK";
				
				string str = "Welcome to Pelrolix Racing! Let's start by buying your first car. Tap the bottom bar to browse the catalog, and press the \"Green Button\" to add the selected car to your garage.";
				
				desc.text = str;
			} else if (msg.dialogtype == DialogType.FIRST_CAR) {
				canCancel = false;

				// arg1 identifies the car just bought; the text uses its shortname rather than its
				// full name.
				car = DRCarManager.getCar(msg.arg1);			
				carName = car.name;
				
				title.spriteName = "take-it-to-the-track";
				
				button3.active = true;
				text3Label.text = "RACE";
				
				string str = "Great choice!This " + car.shortname + " is now yours.Let's take it to the track!";
				
				desc.text = str;
			} else if (msg.dialogtype == DialogType.SETTINGS_ALERT) {
				title.spriteName = "are-you-sure";
				
				button1.active = true;
				button2.active = true;
				
				text1Label.text = "CANCEL";
				text2Label.text = "QUIT";
				
				desc.text = "Are you sure to quit the game?";
			} else if (msg.dialogtype == DialogType.SETTINGS_HINT) {
				title.spriteName = "hint";
				
				button3.active = true;
				text3Label.text = "OK";
				
				desc.text = "If you feel the game is not that smooth, you can adjust the graphics quality in Settings.";
			} else if (msg.dialogtype == DialogType.SETTINGS_BILLING_ERROR) {
				title.spriteName = "error";
				
				button3.active = true;
				text3Label.text = "OK";
				
				desc.text = "Billing unavailable for this device.";

			} else if (msg.dialogtype == DialogType.RATE_ALERT) {
				title.spriteName = "rate";
				
				button1.active = true;
				button2.active = true;
				
				text1Label.text = "LATER";
				text2Label.text = "RATE";
				
				desc.text = "Your rating can strongly move us forward!";
			}
			
			// Redraws the title once after any branch has changed its sprite name; for types not
			// handled above, the title keeps its previous sprite.
			title.MarkAsChanged();
		}
		
		/// <summary>
		/// In the two-button layouts, button1 carries the CANCEL or LATER label. The handler hides
		/// the dialog before branching, and only NOT_ENOUGH_CASH does anything more (it opens the
		/// shop).
		/// </summary>
		private void Button1Click (GameObject go) 
		{			
			SoundManager.instance.PlayClick();
			dialog.active = false;
			if (msg.dialogtype == DialogType.NOT_ENOUGH_CASH) { //go2shop
				new MessageShowShop();
			} else if (msg.dialogtype == DialogType.NEED_CAR_LEVEL) {
			} else if (msg.dialogtype == DialogType.NOT_ENOUGH_LEVEL) {
			} else if (msg.dialogtype == DialogType.OUT_OF_GAS) {
			} else if (msg.dialogtype == DialogType.OUT_OF_GAS_FINISH) {
			} else if (msg.dialogtype == DialogType.CONFIRM_BUY_CAR) {
			} else if (msg.dialogtype == DialogType.CONFIRM_SELL_CAR) {
			} else if (msg.dialogtype == DialogType.SHOP_SUCCESS) {
			} else if (msg.dialogtype == DialogType.SETTINGS_ALERT) {
			} else if (msg.dialogtype == DialogType.FIRST_CAR) {
			} else if (msg.dialogtype == DialogType.NO_CAR) {
			} else if (msg.dialogtype == DialogType.NO_COINS) {
			} else if (msg.dialogtype == DialogType.SETTINGS_HINT) {
			} else if (msg.dialogtype == DialogType.SETTINGS_BILLING_ERROR) {
			} 
			else{
			}
		}
		
		/// <summary>
		/// Puts off Application.Quit by one yield so the click handler returns first.
		/// </summary>
		private IEnumerator GameQuit () {
			Debug.Log("GameQuit ..................................................");
			yield return new WaitForSeconds (0f);
			Application.Quit ();
		}
		
		/// <summary>
		/// In the two-button layouts, button2 carries the affirming label (CHANGE CAR, CONFIRM,
		/// QUIT or RATE).
		/// </summary>
		private void Button2Click (GameObject go)
		{
			SoundManager.instance.PlayClick();
			if (msg.dialogtype == DialogType.NOT_ENOUGH_CASH) { //go2shop
				new MessageShowShop();
			} else if (msg.dialogtype == DialogType.NEED_CAR_LEVEL) {
				// The flag is saved to PlayerPrefs before MessageBack is sent, so it is already
				// stored when the back navigation runs.
				PlayerPrefs.SetInt("isinmycars",1);
				PlayerPrefs.Save();
				new MessageBack(0);
			} else if (msg.dialogtype == DialogType.NOT_ENOUGH_LEVEL) {
			} else if (msg.dialogtype == DialogType.OUT_OF_GAS) {
			} else if (msg.dialogtype == DialogType.OUT_OF_GAS_FINISH) {
			} else if (msg.dialogtype == DialogType.CONFIRM_BUY_CAR) {
				new MessageBuyCar(msg.arg1);
			} else if (msg.dialogtype == DialogType.CONFIRM_SELL_CAR) {
				new MessageSellCar ();
			} else if (msg.dialogtype == DialogType.SHOP_SUCCESS) {
			} else if (msg.dialogtype == DialogType.SETTINGS_ALERT) {
				// Returns early, so the dialog stays visible while the quit coroutine runs.
				StartCoroutine(GameQuit());
				return;
			} else if (msg.dialogtype == DialogType.FIRST_CAR) {
			} else if (msg.dialogtype == DialogType.NO_CAR) {
			} else if (msg.dialogtype == DialogType.NO_COINS) {
			} else if (msg.dialogtype == DialogType.SETTINGS_HINT) {
			} else if (msg.dialogtype == DialogType.SETTINGS_BILLING_ERROR) {
			} else if (msg.dialogtype == DialogType.RATE_ALERT) {
				// Records that the rating prompt was accepted before the store page is opened
				// through CallJavaCode.
				PlayerPrefs.SetInt("israte",1);
				PlayerPrefs.Save();
				new CallJavaCode().jumpMarketCSharp ("market://details?id=com.ellaren.dragracing3d");
			} 
			else{
			}
			
			// Every path except QUIT ends by hiding the dialog.
			dialog.active = false;
		}
		
		/// <summary>
		/// button3 is the single button used by the one-button layouts (OK, ADD, RACE).
		/// </summary>
		private void Button3Click (GameObject go)
		{
			SoundManager.instance.PlayClick();
			if (msg.dialogtype == DialogType.NOT_ENOUGH_CASH) { //go2shop
				new MessageShowShop();
			} else if (msg.dialogtype == DialogType.NEED_CAR_LEVEL) {
			} else if (msg.dialogtype == DialogType.NOT_ENOUGH_LEVEL) {
			} else if (msg.dialogtype == DialogType.OUT_OF_GAS) {
			} else if (msg.dialogtype == DialogType.OUT_OF_GAS_FINISH) {
			} else if (msg.dialogtype == DialogType.CONFIRM_BUY_CAR) {
			} else if (msg.dialogtype == DialogType.CONFIRM_SELL_CAR) {
			} else if (msg.dialogtype == DialogType.SHOP_SUCCESS) {
			} else if (msg.dialogtype == DialogType.NOT_ENOUGH_CASH_COINS) {
				new MessageShowShop ();
			} else if (msg.dialogtype == DialogType.NO_CAR) {
			} else if (msg.dialogtype == DialogType.FIRST_CAR) {
				Debug.Log("go to game 0......................................");
				// Sets up a one-mile sprint with a 60-second target and its bonus values.
				// GameInfo.Clear runs after these settings and before the player's car is added,
				// so the car list holds just that car, and mycarindex 0 points to it.
				GameInfo.gametype = GameType.SE;
				GameInfo.racetype = RACETYPE.SPRINT;
				GameInfo.miles = MILETYPE.ONE; 

				GameInfo.targetTime = 60f;
				GameInfo.bounscash = 1000;
				GameInfo.bonuscoins = 1;
								
				GameInfo.Clear();
				GameInfo.cars.Add(new GameCar(MyCarsManager.getMyCar(), 0));
				GameInfo.mycarindex = 0;
				
				// Loads the game scene and returns without hiding the dialog, because the scene is
				// being left.
				StartCoroutine( Global.WaitScene( 0.0f, Global.Scene.Game ) );
				return;
			} else if (msg.dialogtype == DialogType.SETTINGS_ALERT) {
			} else if (msg.dialogtype == DialogType.NO_COINS) {
			} else if (msg.dialogtype == DialogType.SETTINGS_HINT) {
			} else if (msg.dialogtype == DialogType.SETTINGS_BILLING_ERROR) {
			} 
			else{
			}
			dialog.active = false;
		}
		
		/// <summary>
		/// Refills fuel for 200 coins. With 250 coins the player is left with 50, and change
		/// messages for coins and fuel are sent. With 150 coins the shop opens instead. In both
		/// cases the dialog closes.
		/// </summary>
		private void Button4Click (GameObject go) 
		{
			SoundManager.instance.PlayClick();
			if (Money.getCoins() >= 200) {
				Money.fillFuel();
				Money.addCoins (-200);
				new MessageCoinsChange ();
				new MessageFuelChange ();
			} else {
				new MessageShowShop ();
			}	
			
			dialog.active = false;
		}
		
		private void Button5Click (GameObject go) 
		{
			SoundManager.instance.PlayClick();
			dialog.active = false;
		}
		
		private void cancelButton (GameObject go)
		{
			// The click sound plays even when canCancel is false and the dialog stays open.
			SoundManager.instance.PlayClick();
			if (canCancel) {
				dialog.active = false;
			}
		}
	}//end class
}// end namespace
