using UnityEngine;

namespace Racing
{
	public class InfoCallback : MonoBehaviour
	{
		public void reset(RealCar car)
		{
		}
	}
}
