/*
 * Runs a shop screen with two tabs of six purchase buttons each: one group for sliver and one for
 * coins. Start binds every product button to purchase and both tab buttons to ItemChange, then
 * shows the sliver tab. Switching tabs flips isSliver and calls reset, which shows one group and
 * hides the other. A product click turns the button's GameObject name into a StoreItems id and
 * passes it to GoogleIAB.purchaseProduct.
 */
using UnityEngine;

namespace Racing
{
	public class ShopSceneCallback : MonoBehaviour
	{
		public GameObject sliver1;	
		public GameObject sliver2;		
		public GameObject sliver3;
		public GameObject sliver4;
		public GameObject sliver5;
		public GameObject sliver6;
		
		public GameObject coins1;	
		public GameObject coins2;		
		public GameObject coins3;
		public GameObject coins4;
		public GameObject coins5;
		public GameObject coins6;
		
		public GameObject sliverButton;
		public GameObject coinButton;
		
		/// <summary>
		/// True while the sliver tab is shown and false while the coin tab is shown; Start sets it
		/// to true before the first reset.
		/// </summary>
		private bool isSliver;
		
		TapjoyPlugin tjPlugin;
		private bool supportInapppurchase = false;
		void Awake(){
		}
		void Start ()
		{
			// GameObject.Find returns null when no object has this name, so the GetComponent call
			// on it would throw here.
			tjPlugin = (TapjoyPlugin)GameObject.Find ("TapjoyPlugin").GetComponent ("TapjoyPlugin");
			UIEventListener.Get (sliver1).onClick = purchase;
			UIEventListener.Get (sliver2).onClick = purchase;
			UIEventListener.Get (sliver3).onClick = purchase;
			UIEventListener.Get (sliver4).onClick = purchase;
			UIEventListener.Get (sliver5).onClick = purchase;
			UIEventListener.Get (sliver6).onClick = purchase;
			
			UIEventListener.Get (coins1).onClick = purchase;
			UIEventListener.Get (coins2).onClick = purchase;
			UIEventListener.Get (coins3).onClick = purchase;
			UIEventListener.Get (coins4).onClick = purchase;
			UIEventListener.Get (coins5).onClick = purchase;
			UIEventListener.Get (coins6).onClick = purchase;
			
			// Both tab buttons share one handler, and ItemChange tells them apart by comparing
			// object references.
			UIEventListener.Get (coinButton).onClick = ItemChange;
			UIEventListener.Get (sliverButton).onClick = ItemChange;
			
			isSliver = true;
			reset ();
		}
		
		
		void ItemChange (GameObject go)
		{
			SoundManager.instance.PlayClick ();
			// Any sender other than sliverButton, including coinButton, selects the coin tab.
			if (go == sliverButton) {
				isSliver = true;
			} else {
				isSliver = false;
			}
			reset ();
			
		}
		/// <summary>
		/// Sets all twelve product buttons on every call, so exactly one group of six is visible
		/// afterwards.
		/// </summary>
		private void reset ()
		{
			if (isSliver) {
				sliver1.active = true;
				sliver2.active = true;
				sliver3.active = true;
				sliver4.active = true;
				sliver5.active = true;
				sliver6.active = true;
				
				coins1.active = false;
				coins2.active = false;
				coins3.active = false;
				coins4.active = false;
				coins5.active = false;
				coins6.active = false;
				
			} else {
				
				sliver1.active = false;
				sliver2.active = false;
				sliver3.active = false;
				sliver4.active = false;
				sliver5.active = false;
				sliver6.active = false;
				
				coins1.active = true;
				coins2.active = true;
				coins3.active = true;
				coins4.active = true;
				coins5.active = true;
				coins6.active = true;
			}
		}
		
		/// <summary>
		/// Matches on the clicked object's name, not on which field holds it, so the scene objects
		/// must be named "sliver1" to "sliver6" and "coins1" to "coins6". Names with "coins" map to
		/// the StoreItems members named "coin". A name that matches nothing plays only the click
		/// sound and sends no request.
		/// </summary>
		void purchase (GameObject sender)
		{
			SoundManager.instance.PlayClick ();
			if (sender.name == "sliver1") {
				sendPurchasedRequest (StoreItems.sliver1);
			}
			if (sender.name == "sliver2") {
				sendPurchasedRequest (StoreItems.sliver2);
			}
			if (sender.name == "sliver3") {
				sendPurchasedRequest (StoreItems.sliver3);
			}
			if (sender.name == "sliver4") {
				sendPurchasedRequest (StoreItems.sliver4);
			}
			if (sender.name == "sliver5") {
				sendPurchasedRequest (StoreItems.sliver5);
			}
			if (sender.name == "sliver6") {
				sendPurchasedRequest (StoreItems.sliver6);
			}
			
			if (sender.name == "coins1") {
				sendPurchasedRequest (StoreItems.coin1);
			}
			if (sender.name == "coins2") {
				sendPurchasedRequest (StoreItems.coin2);
			}
			if (sender.name == "coins3") {
				sendPurchasedRequest (StoreItems.coin3);
			}
			if (sender.name == "coins4") {
				sendPurchasedRequest (StoreItems.coin4);
			}
			if (sender.name == "coins5") {
				sendPurchasedRequest (StoreItems.coin5);
			}
			if (sender.name == "coins6") {
				sendPurchasedRequest (StoreItems.coin6);
			}
		}
		void _NotSupportGooglePurchase (MessageNotSupportGooglePurchase msg)
		{
			supportInapppurchase = true;
		}
		private void sendPurchasedRequest (string s)
		{
			// The purchase sound plays before the request is made, so it still plays when
			// purchaseProduct throws.
			SoundManager.instance.PlayPurchaseSound ();
			// Any exception from the purchase call is discarded, and the player gets no sign that
			// it failed.
			try {
				// The same product id string is passed as both arguments.
				GoogleIAB.purchaseProduct (s, s);
			} catch {
			}
			
		}
		
		
	}
}
