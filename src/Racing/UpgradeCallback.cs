/*
 * Awake wires every button to a handler, and Start loads the current car into the info panel
 * before selecting ENGINE. select is the one place that reads MyCarsManager's level and next item
 * for the chosen part and sets the labels and buttons. It also builds a MessageCarInfoUpgrade
 * carrying the item's deltas, which InfoCallback's handler draws as before and after bars against
 * the car it was last reset with. Buy and remove both end in changed, which announces the altered
 * car and then runs select again on the same part.
 */
using UnityEngine;

namespace Racing
{
	/// <summary>
	/// The garage's upgrade panel: a button per part selects it and shows its next item's price
	/// and gains; buy pays for the item and installs it, remove takes the part's last level off.
	/// A part has five levels.
	/// </summary>
	public class UpgradeCallback : MonoBehaviour
	{
		public GameObject engineButton;
		public GameObject turboButton;
		public GameObject intakeButton;
		public GameObject bodyButton;
		public GameObject tiresButton;
		public GameObject nitrousButton;
		public GameObject buyButton;
		public GameObject removeButton;

		public UILabel partLabel;
		public UILabel cashLabel;
		public UILabel coinsLabel;

		public InfoCallback info;

		/// <summary>
		/// Set only by select; BuyClick, RemoveClick and changed all act on whichever part it
		/// holds.
		/// </summary>
		private UpgradType part;

		void Awake()
		{
			UIEventListener.Get(engineButton).onClick = PartClick;
			UIEventListener.Get(turboButton).onClick = PartClick;
			UIEventListener.Get(intakeButton).onClick = PartClick;
			UIEventListener.Get(bodyButton).onClick = PartClick;
			UIEventListener.Get(tiresButton).onClick = PartClick;
			UIEventListener.Get(nitrousButton).onClick = PartClick;
			UIEventListener.Get(buyButton).onClick = BuyClick;
			UIEventListener.Get(removeButton).onClick = RemoveClick;
		}

		void Start()
		{
			info.reset(MyCarsManager.getMyCar());
			select(UpgradType.ENGINE);
		}

		/// <summary>
		/// Only the six part buttons are wired here in Awake, so any button that is not among the
		/// first five can only be the nitrous one and falls to NITOUS.
		/// </summary>
		void PartClick(GameObject go)
		{
			SoundManager.instance.PlayClick();
			if (go == engineButton) {
				select(UpgradType.ENGINE);
			} else if (go == turboButton) {
				select(UpgradType.TURBO);
			} else if (go == intakeButton) {
				select(UpgradType.INTAKE);
			} else if (go == bodyButton) {
				select(UpgradType.BODY);
			} else if (go == tiresButton) {
				select(UpgradType.TIRES);
			} else {
				select(UpgradType.NITOUS);
			}
		}

		void select(UpgradType type)
		{
			part = type;
			int level = MyCarsManager.getLevel(part);
			// The enum name and level are printed as they are, so ENGINE at level 2 reads "ENGINE
			// 2/5".
			partLabel.text = part + " " + level + "/5";
			// Only below the top level is there a next item to price and preview.
			if (level < 5) {
				UpgradeItem item = MyCarsManager.getCarUpdateItem(part);
				cashLabel.text = string.Empty + item.cash;
				coinsLabel.text = string.Empty + item.gold;
				buyButton.active = true;
				new MessageCarInfoUpgrade(item.deltaPower, item.deltaWeight, item.deltaGrip);
			} else {
				cashLabel.text = "MAX";
				coinsLabel.text = string.Empty;
				buyButton.active = false;
				// Zero deltas make each bar's before and after values equal, so the preview shows
				// no change.
				new MessageCarInfoUpgrade(0, 0, 0);
			}
			// Remove is offered only when at least one level is installed.
			removeButton.active = level > 0;
		}

		void BuyClick(GameObject go)
		{
			UpgradeItem item = MyCarsManager.getCarUpdateItem(part);
			// Cash is checked before coins and nothing is charged unless both suffice; the
			// dialog's second argument is 0 for short cash and 1 for short coins.
			if (item.cash > Money.getSliver()) {
				new MessageShowDialog(DialogType.NOT_ENOUGH_CASH_COINS, 0);
				return;
			}
			if (item.gold > Money.getCoins()) {
				new MessageShowDialog(DialogType.NOT_ENOUGH_CASH_COINS, 1);
				return;
			}
			Money.addSliver(-item.cash);
			Money.addCoins(-item.gold);
			MyCarsManager.updateItem(part);
			GeneralStat.upgradeinstalled++;
			GeneralStat.Save();
			SoundManager.instance.PlayUpgradeSound();
			new MessageSliverChange();
			new MessageCoinsChange();
			changed();
		}

		void RemoveClick(GameObject go)
		{
			// Removing gives no money back.
			MyCarsManager.removeItem(part);
			PlayerPrefs.Save();
			SoundManager.instance.PlayDowngradeSound();
			changed();
		}

		void changed()
		{
			new MessageChangeCar(MyCarsManager.getMyCar(), false);
			new MessageCarInfoChange(MyCarsManager.getMyCar());
			// Reselecting redraws the labels, buttons and preview for the part's new level.
			select(part);
		}
	}
}
