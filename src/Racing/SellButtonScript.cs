/*
 * Whenever a ChangeCar message arrives, shows 70% of the car's price with the fraction cut off,
 * e.g. 1000 becomes 700.
 */
using UnityEngine;

namespace Racing
{
	public class SellButtonScript : MonoBehaviour {
	
		public UILabel label;
		// Use this for initialization
		void Awake () {
			Messenger.instance.Listen ("ChangeCar", this.gameObject);
		}
		
		void Start () {
		
		}
		
		void Update () {
		
		}
		void _ChangeCar(MessageChangeCar message){
			this.label.text=string.Empty+(int)(message.car.price*0.7f);
		}
	}
}
