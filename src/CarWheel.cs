/*
 * Finds a car's wheel parts by fixed child paths and switches which of them are shown for the
 * different ways the car is displayed. OnEnable fills every Transform field and then applies the
 * default look, which shows the brake discs, normal hubs and lens flares and tilts the rear tires
 * by scene. The other public methods switch between hub sets, hide the lens flares, or straighten
 * the rear tires and add a WheelAnimation to each tire. They all read the fields OnEnable sets, so
 * OnEnable must run before any of them.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class CarWheel : MonoBehaviour
{
	public Transform bdis1;

	public Transform bdis2;

	public Transform bdis3;

	public Transform bdis4;

	public Transform wheel_alpha_1;

	public Transform wheel_alpha_2;

	public Transform wheel_alpha_3;

	public Transform wheel_alpha_4;

	public Transform wheel1;

	public Transform wheel2;

	public Transform wheel3;

	public Transform wheel4;

	public Transform tire1;

	public Transform tire2;

	public Transform tire3;

	public Transform tire4;

	public Transform lens_flare_group;

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void OnEnable()
	{
		// Each path looks one level below a tire_0N child. A missing part leaves its field null,
		// and the later null checks depend on that.
		bdis1 = transform.FindChild("tire_01/brake_disc_01");
		bdis2 = transform.FindChild("tire_02/brake_disc_02");
		bdis3 = transform.FindChild("tire_03/brake_disc_03");
		bdis4 = transform.FindChild("tire_04/brake_disc_04");
		wheel_alpha_1 = transform.FindChild("tire_01/wheel_hub_alpha_01");
		wheel_alpha_2 = transform.FindChild("tire_02/wheel_hub_alpha_02");
		wheel_alpha_3 = transform.FindChild("tire_03/wheel_hub_alpha_03");
		wheel_alpha_4 = transform.FindChild("tire_04/wheel_hub_alpha_04");
		wheel1 = transform.FindChild("tire_01/wheel_hub_01");
		wheel2 = transform.FindChild("tire_02/wheel_hub_02");
		wheel3 = transform.FindChild("tire_03/wheel_hub_03");
		wheel4 = transform.FindChild("tire_04/wheel_hub_04");
		tire1 = transform.FindChild("tire_01");
		tire2 = transform.FindChild("tire_02");
		tire3 = transform.FindChild("tire_03");
		tire4 = transform.FindChild("tire_04");
		lens_flare_group = transform.FindChild("lens_flare_group");
		// The default look is applied on each enable: the parts are shown first, then the rear
		// tires are tilted.
		setGaoMao();
		setLuntai();
	}

	/// <summary>
	/// Tilts only tire3 and tire4 by setting their z angle and keeps x and y. In GameScene the
	/// tires are left alone. CarDealer uses -20, IconScene uses -25, and every other scene uses 25.
	/// For example, in CarDealer a rear tire at (0, 90, 0) becomes (0, 90, -20).
	/// </summary>
	public virtual void setLuntai()
	{
		if (Application.loadedLevelName == "GameScene")
		{
			return;
		}
		float z = 25;
		if (Application.loadedLevelName == "CarDealer")
		{
			z = -20;
		}
		if (Application.loadedLevelName == "IconScene")
		{
			z = -25;
		}
		tire3.transform.eulerAngles = new Vector3(tire3.transform.eulerAngles.x, tire3.transform.eulerAngles.y, z);
		tire4.transform.eulerAngles = new Vector3(tire4.transform.eulerAngles.x, tire4.transform.eulerAngles.y, z);
	}

	/// <summary>
	/// Shows the brake discs, normal hubs and lens flares and hides the alpha hubs. Each group of
	/// four is checked only through its first member, so the other three must exist whenever the
	/// first one does.
	/// </summary>
	public virtual void setGaoMao()
	{
		if (bdis1 != null)
		{
			bdis1.active = true;
			bdis2.active = true;
			bdis3.active = true;
			bdis4.active = true;
		}
		if (wheel_alpha_1 != null)
		{
			wheel_alpha_1.active = false;
			wheel_alpha_2.active = false;
			wheel_alpha_3.active = false;
			wheel_alpha_4.active = false;
		}
		if (wheel1 != null)
		{
			wheel1.active = true;
			wheel2.active = true;
			wheel3.active = true;
			wheel4.active = true;
		}
		if (lens_flare_group != null)
		{
			lens_flare_group.active = true;
		}
	}

	/// <summary>
	/// Shows the same parts as setGaoMao but hides the lens flares, sets the rear tires' z angle
	/// back to 0 and adds a WheelAnimation to each of the four tires. Calling it again adds another
	/// WheelAnimation to each tire. tire1 to tire4 are used without a null check.
	/// </summary>
	public virtual void setDiMao()
	{
		if (bdis1 != null)
		{
			bdis1.active = true;
			bdis2.active = true;
			bdis3.active = true;
			bdis4.active = true;
		}
		if (wheel_alpha_1 != null)
		{
			wheel_alpha_1.active = false;
			wheel_alpha_2.active = false;
			wheel_alpha_3.active = false;
			wheel_alpha_4.active = false;
		}
		if (wheel1 != null)
		{
			wheel1.active = true;
			wheel2.active = true;
			wheel3.active = true;
			wheel4.active = true;
		}
		tire3.transform.eulerAngles = new Vector3(tire3.transform.eulerAngles.x, tire3.transform.eulerAngles.y, 0);
		tire4.transform.eulerAngles = new Vector3(tire4.transform.eulerAngles.x, tire4.transform.eulerAngles.y, 0);
		if (lens_flare_group != null)
		{
			lens_flare_group.active = false;
		}
		tire1.gameObject.AddComponent<WheelAnimation>();
		tire2.gameObject.AddComponent<WheelAnimation>();
		tire3.gameObject.AddComponent<WheelAnimation>();
		tire4.gameObject.AddComponent<WheelAnimation>();
	}

	/// <summary>
	/// Hides the brake discs and normal hubs and shows the alpha hubs. The lens flares and tire
	/// angles keep whatever state they had.
	/// </summary>
	public virtual void transFLuntai()
	{
		if (bdis1 != null)
		{
			bdis1.active = false;
			bdis2.active = false;
			bdis3.active = false;
			bdis4.active = false;
		}
		if (wheel_alpha_1 != null)
		{
			wheel_alpha_1.active = true;
			wheel_alpha_2.active = true;
			wheel_alpha_3.active = true;
			wheel_alpha_4.active = true;
		}
		if (wheel1 != null)
		{
			wheel1.active = false;
			wheel2.active = false;
			wheel3.active = false;
			wheel4.active = false;
		}
	}

	/// <summary>
	/// Shows the same parts as setGaoMao but hides the lens flares. Tire angles are not changed.
	/// </summary>
	public virtual void setIconGaoMao()
	{
		if (bdis1 != null)
		{
			bdis1.active = true;
			bdis2.active = true;
			bdis3.active = true;
			bdis4.active = true;
		}
		if (wheel_alpha_1 != null)
		{
			wheel_alpha_1.active = false;
			wheel_alpha_2.active = false;
			wheel_alpha_3.active = false;
			wheel_alpha_4.active = false;
		}
		if (wheel1 != null)
		{
			wheel1.active = true;
			wheel2.active = true;
			wheel3.active = true;
			wheel4.active = true;
		}
		if (lens_flare_group != null)
		{
			lens_flare_group.active = false;
		}
	}

	public virtual void Main()
	{
	}
}
