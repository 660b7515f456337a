/*
 * Drives the top bar shared by the menu screens: coin, sliver and fuel readouts, the current car's
 * icon and level badge, and the back, shop, settings and profile buttons. Awake wires the buttons
 * and registers this object for seven named messages, each handled by the method with the same
 * name prefixed by an underscore. The Shop, Dialog and SettingsDialog prefabs are created on first
 * use under the UI camera and reactivated later. Opening a panel pushes a Global child scene and
 * the back button pops it. Update watches the current scene to decide whether the back button
 * shows.
 */
using UnityEngine;
using System.Collections;

namespace Racing
{
	public class Top : MonoBehaviour
	{
		public GameObject settingsButton;
		public GameObject profileButton;
		
		public GameObject backButton;
		public GameObject addButton;
		public UILabel coins, sliver;
		public GameObject shopButton;
		public GameObject FuelBg;
		public GameObject iconObject;
		public UISprite icon;
		private FuelItem fuels;
		/// <summary>
		/// Last value seen from Global.currentScene(), so Update calls updateView only when the
		/// scene changes.
		/// </summary>
		private Global.ChildScene scene;
		/// <summary>
		/// Created on the first addShop call; after that it is only toggled active, by addShop and
		/// by BackPressed.
		/// </summary>
		private GameObject ShopScene = null;
		private GameObject uiCamera;
		/// <summary>
		/// One SettingsDialog instance serves both the settings and the profile buttons.
		/// </summary>
		private GameObject  profileAndSettings;
		public UISprite levelIcon;
	
		public GameObject dialog;
		public Dia dialogScript;
		
		void Awake ()
		{
			UIEventListener.Get (backButton).onClick = BackPressed;
			UIEventListener.Get (shopButton).onClick = ShopPressed;
			
			UIEventListener.Get (settingsButton).onClick = SettingsPressed;
			UIEventListener.Get (profileButton).onClick = ProfilePressed;
			
			
			// The lazily created panels are all parented to this camera, so it must exist when
			// Awake runs.
			uiCamera = GameObject.Find ("UI/Camera");
			Messenger.instance.Listen ("CoinsChange", gameObject);
			Messenger.instance.Listen ("SliverChange", gameObject);
			Messenger.instance.Listen ("FuelChange", gameObject);
			Messenger.instance.Listen ("PurchaseSucced", gameObject);
			Messenger.instance.Listen ("ChangeCar", gameObject);
			Messenger.instance.Listen ("ShowShop", gameObject);
			Messenger.instance.Listen ("ShowDialog", gameObject);
		}
		
		void _ShowDialog (MessageShowDialog msg)
		{
			// The dialog is built once and kept. Its prefab needs a child named "DialogCallback"
			// with a Dia component. Setting the parent keeps the world scale, so localScale is
			// reset to 1 afterwards.
			if (dialog == null) {
				dialog = (GameObject)Instantiate (Resources.Load ("UI/Dialog"), uiCamera.transform.position, uiCamera.transform.rotation);
				dialog.transform.parent = uiCamera.transform;
				dialog.transform.localScale = new Vector3 (1, 1, 1);
				dialogScript = (Dia)dialog.transform.Find ("DialogCallback").GetComponent ("Dia");
			}
			dialog.active = true;
			dialogScript.setMessage (msg);
			
		}
		
		void Start ()
		{
			// Initial values only; later changes arrive through _CoinsChange, _SliverChange and
			// _FuelChange.
			coins.text = "" + Money.getCoins ();
			sliver.text = "" + Money.getSliver ();
			// If FuelBg has no FuelItem component, fuels stays null, which is why _FuelChange
			// checks it.
			fuels = (FuelItem)FuelBg.GetComponent ("FuelItem");
			fuels.setValue (Money.getFuel ());	
			updateView ();
			ShowCarInfo (MyCarsManager.getMyCar ());
		}
		
		/// <summary>
		/// The back button is hidden in the game scene and whenever the player owns zero cars;
		/// otherwise it is shown.
		/// </summary>
		void updateView ()
		{
			
			if (scene == Global.ChildScene.GAMESCENE) {
				backButton.active = false;
			} else if (MyCarsManager.getCarNumber () == 0) {
				backButton.active = false;
			} else {
				backButton.active = true;
			}
		}
		
		void Update ()
		{
			// Polls the scene every frame instead of reacting to an event, so the back button
			// follows scene pushes and pops made anywhere.
			if (scene != Global.currentScene ()) {
				scene = Global.currentScene ();
				updateView ();
			}
			
			
		}
		
		/// <summary>
		/// In the shop, profile or settings scenes this closes the open panel and pops the scene.
		/// Any other scene is handed off as a MessageBack for other code to handle.
		/// </summary>
		void BackPressed (GameObject go)
		{
			SoundManager.instance.PlayBack ();
			if (Global.currentScene () == Global.ChildScene.SHOP) {
				// Assumes the shop was opened through addShop, because ShopScene is set only
				// there.
				ShopScene.active = false;
				Global.popScene ();
				updateView ();
			}else if (Global.currentScene () == Global.ChildScene.PROFILE|| Global.currentScene () == Global.ChildScene.SETTING) {
				profileAndSettings.active = false;
				Global.popScene ();
			} else {
				new MessageBack (0);
			}
		}
		
		void _CoinsChange ()
		{
			coins.text = "" + Money.getCoins ();
		}
		
		void _SliverChange ()
		{
			sliver.text = "" + Money.getSliver ();
		}
		
		void _FuelChange ()
		{
			if (fuels != null) {
				fuels.setValue (Money.getFuel ());
			}
		}
		
		/// <summary>
		/// Reached both from the shop button and from a ShowShop message. Global.addScene is called
		/// on every call, even when the shop object already exists.
		/// </summary>
		void addShop ()
		{
			
			if (ShopScene== null) {
				ShopScene = (GameObject)Instantiate (Resources.Load ("UI/Shop"), uiCamera.transform.position, uiCamera.transform.rotation);
				ShopScene.transform.parent = uiCamera.transform;
				ShopScene.transform.localScale = new Vector3 (1, 1, 1);
			}else{
				ShopScene.active = true;
			}
			backButton.active = true;
			
			Global.addScene (Global.ChildScene.SHOP);
			
			
		}
		
		void ShopPressed (GameObject go)
		{
			addShop ();
		
		}
		
		void _ShowShop (MessageShowShop msg)
		{
			addShop ();
		}
		
		/// <summary>
		/// Maps the purchased product id to a fixed grant. For example, coin3 adds 6700 coins,
		/// sends MessageCoinsChange so _CoinsChange refreshes the label, and shows a thanks dialog
		/// with type argument 1 and amount 6700. Sliver grants use type argument 0. An id that
		/// matches nothing plays only the sound.
		/// </summary>
		void _PurchaseSucced (MessagePurchaseSucced msg)
		{
			SoundManager.instance.PlayPurchaseSound ();
			string assessId = msg.id;
			if (assessId == (StoreItems.sliver1)) {
				Money.addSliver (100000);
				new MessageSliverChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 0, 100000);
			}
			if (assessId == (StoreItems.sliver2)) {
				Money.addSliver (265000);
				new MessageSliverChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 0, 265000);
			}
			if (assessId == (StoreItems.sliver3)) {
				Money.addSliver (560000);
				new MessageSliverChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 0, 560000);
			}
			if (assessId == (StoreItems.sliver4)) {
				Money.addSliver (1250000);
				new MessageSliverChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 0, 1250000);
			}
			if (assessId == (StoreItems.sliver5)) {
				Money.addSliver (3200000);
				new MessageSliverChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 0, 3200000);
			}
			if (assessId == (StoreItems.sliver6)) {
				Money.addSliver (6600000);
				new MessageSliverChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 0, 6600000);
			}
			if (assessId == (StoreItems.coin1)) {
				Money.addCoins (1200);
				new MessageCoinsChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 1, 1200);
			}
			if (assessId == (StoreItems.coin2)) {
				Money.addCoins (3200);
				new MessageCoinsChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 1, 3200);
			}
			if (assessId == (StoreItems.coin3)) {
				Money.addCoins (6700);
				new MessageCoinsChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 1, 6700);
			}
			if (assessId == (StoreItems.coin4)) {
				Money.addCoins (15000);
				new MessageCoinsChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 1, 15000);
			}
			if (assessId == (StoreItems.coin5)) {
				Money.addCoins (38400);
				new MessageCoinsChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 1, 38400);
			}
			if (assessId == (StoreItems.coin6)) {
				Money.addCoins (80000);
				new MessageCoinsChange ();
				new MessageShowDialog (DialogType.PURCHASE_THANKS, 1, 80000);
			}
			
			
		}
		
		
		
		/// <summary>
		/// Levels 1 to 8 pick sprites "l1" to "l8". Any other level leaves the previous sprite in
		/// place, but the badge is still shown.
		/// </summary>
		void resetLevel (RealCar car)
		{
			
			if (car.level == 1) {
				levelIcon.spriteName = "l1";
			} else if (car.level == 2) {
				levelIcon.spriteName = "l2";
			} else if (car.level == 3) {
				levelIcon.spriteName = "l3";
			} else if (car.level == 4) {
				levelIcon.spriteName = "l4";
			} else if (car.level == 5) {
				levelIcon.spriteName = "l5";
			} else if (car.level == 6) {
				levelIcon.spriteName = "l6";
			} else if (car.level == 7) {
				levelIcon.spriteName = "l7";
			} else if (car.level == 8) {
				levelIcon.spriteName = "l8";
			}
			
			levelIcon.MarkAsChanged ();
			
			levelIcon.active = true;
			
		}
		
		/// <summary>
		/// Hides the level badge, then slides iconObject from y -18 to 0 over 0.3 s. It then swaps
		/// the car sprite, slides back to -18 over another 0.3 s, and shows the level badge, about
		/// 0.6 s in all.
		/// </summary>
		private IEnumerator  showIcon (RealCar car)
		{
			
			levelIcon.active = false;
			
			// Begin sets the duration, and from and to are then overwritten to give the exact
			// start and end points.
			TweenPosition paintMove = TweenPosition.Begin (iconObject, 0.3f, new Vector3 (0, 0, 0));
			paintMove.from = new Vector3 (0, -18, 0);
			paintMove.to = new Vector3 (0, 0, 0);
			yield return new WaitForSeconds (0.3f);
			
			icon.spriteName = "cd" + car.index;
			
			
			
			icon.MarkAsChanged ();
			
			TweenPosition bottomMove = TweenPosition.Begin (iconObject, 0.3f, new Vector3 (0, 0, 0));
			bottomMove.from = new Vector3 (0, 0, 0);
			bottomMove.to = new Vector3 (0, -18, 0);
			yield return new WaitForSeconds (0.3f);
			
			resetLevel (car);
		}
		
		/// <summary>
		/// Same result as showIcon without the animation; Start uses it for the car from
		/// MyCarsManager.getMyCar().
		/// </summary>
		void ShowCarInfo (RealCar car)
		{
			
			icon.spriteName = "cd" + car.index;
			icon.MarkAsChanged ();
			resetLevel (car);
			
		}
		
		void _ChangeCar (MessageChangeCar message)
		{
			Debug.Log ("............................._ChangeCar");
			if (message.isanimation) {
				StartCoroutine (showIcon (message.car));
			} else {
				ShowCarInfo (message.car);
				
			}
		}
		
		/// <summary>
		/// Differs from ProfilePressed only in the scene pushed. The scene is pushed before the
		/// shared panel is created or reactivated.
		/// </summary>
		void SettingsPressed (GameObject go)
		{
			Global.addScene (Global.ChildScene.SETTING);
			if (profileAndSettings == null) {
				profileAndSettings = (GameObject)Instantiate (Resources.Load ("UI/SettingsDialog"), uiCamera.transform.position, uiCamera.transform.rotation);
				profileAndSettings.transform.parent = uiCamera.transform;
				profileAndSettings.transform.localScale = new Vector3 (1, 1, 1);
			}else{
				profileAndSettings.active = true;
			}
			backButton.active = true;
		}
		void ProfilePressed (GameObject go)
		{
			Global.addScene (Global.ChildScene.PROFILE);
			if (profileAndSettings == null) {
				profileAndSettings = (GameObject)Instantiate (Resources.Load ("UI/SettingsDialog"), uiCamera.transform.position, uiCamera.transform.rotation);
				profileAndSettings.transform.parent = uiCamera.transform;
				profileAndSettings.transform.localScale = new Vector3 (1, 1, 1);
			}else{
				profileAndSettings.active = true;
			}
			backButton.active = true;
		}

		
		
	}
}
