using UnityEngine;

namespace Racing
{
	/// <summary>
	/// The car info panel of the dealer, the garage and the upgrade panel: the car's name, level
	/// and price, and its power, lightness and grip as bars. An upgrade being looked at shows in
	/// the bars as the change it would make.
	/// </summary>
	public class InfoCallback : MonoBehaviour
	{
		public UILabel nameLabel;
		public UILabel levelLabel;
		public UILabel priceLabel;
		public PowerItem power;
		public PowerItem weight;
		public PowerItem grip;

		private RealCar car;

		void Awake()
		{
			Messenger.instance.Listen("CarInfoUpgrade", gameObject);
			Messenger.instance.Listen("CarInfoChange", gameObject);
		}

		public void reset(RealCar c)
		{
			car = c;
			nameLabel.text = c.car.name;
			levelLabel.text = "Level " + c.level;
			priceLabel.text = string.Empty + c.price;
			power.setValue(powerRate(c.power));
			weight.setValue(weightRate(c.weight));
			grip.setValue(gripRate(c.grip));
		}

		float powerRate(float p)
		{
			return p / 1600.0f;
		}

		float weightRate(float w)
		{
			return 1.0f - w / 2000.0f;
		}

		float gripRate(float g)
		{
			return g / 16000.0f;
		}

		void _CarInfoUpgrade(MessageCarInfoUpgrade msg)
		{
			power.setValue(powerRate(car.power), powerRate(car.power + msg.power));
			weight.setValue(weightRate(car.weight), weightRate(car.weight + msg.weight));
			grip.setValue(gripRate(car.grip), gripRate(car.grip + msg.grip));
		}

		void _CarInfoChange(MessageCarInfoChange msg)
		{
			reset(msg.car);
		}
	}
}
