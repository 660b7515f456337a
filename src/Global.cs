using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the scenes share: the stack of child scenes (the views inside a scene), the animation
/// flag that blocks input while bars move, scene changes, camera moves, car colours and the
/// dealer's car lists.
/// </summary>
[Serializable]
public class Global
{
	/// <summary>The views inside the scenes; the other names of a view are aliases.</summary>
	public enum ChildScene
	{
		GarageScene,
		CarProduceScene,
		MyCarsScene,
		CarInfo,
		PaintScene,
		PaintPanelScene,
		UpgradeScene,
		CARDEALER_SHOW,
		CARDEALER_SELECT,
		CARPAINT_SHOW,
		CARPAINT_SELECT,
		COLORDIALOG,
		GOTACAR,
		CARMODEL,
		MAIN,
		SHOP,
		SETTING,
		PROFILE,
		Game,
		GameMenu,
		Finish,
		Shop = SHOP,
		GAMESCENE = Game,
		ChildScene_RaceResult = Finish,
		SETTINGS = SETTING,
		Settings = SETTING,
		Setting = SETTING,
		ChildScene_settings = SETTING,
		DIALOG = SETTING,
		OPTIONS = PROFILE,
		SettingDialog = PROFILE,
		SHOPDIALOG = PROFILE,
		Upgrades = PROFILE
	}

	/// <summary>The Unity scenes: the garage, the car dealer, the race menu and the race.</summary>
	public enum Scene
	{
		MAIN,
		SHOP,
		CarProduceScene,
		RULER,
		STORY = MAIN,
		Town = MAIN,
		Menu = MAIN,
		Scene_MyGarage = MAIN,
		CardealerScene = SHOP,
		Game = RULER
	}

	[NonSerialized]
	public static List<ChildScene> scenes = new List<ChildScene>();

	[NonSerialized]
	public static bool isAnimation;

	[NonSerialized]
	public static List<int> brandcars = new List<int>();

	[NonSerialized]
	public static float topGlobalPositionY = 0;

	public static void addScene(ChildScene scene)
	{
		scenes.Add(scene);
	}

	public static void popScene()
	{
		if (scenes.Count > 0)
		{
			scenes.RemoveAt(scenes.Count - 1);
		}
	}

	public static ChildScene currentScene()
	{
		return scenes.Count > 0 ? scenes[scenes.Count - 1] : default(ChildScene);
	}

	/// <summary>Marks an animation running, and over once time has passed.</summary>
	public static IEnumerator markAnimationFalse(float time)
	{
		isAnimation = true;
		yield return new WaitForSeconds(time);
		isAnimation = false;
	}

	/// <summary>Loads the scene after the delay; the new scene starts its own child scenes.</summary>
	public static IEnumerator WaitScene(float delay, Scene scene)
	{
		yield return new WaitForSeconds(delay);
		scenes.Clear();
		if (scene == Scene.MAIN)
		{
			Application.LoadLevel("Garage");
		}
		else if (scene == Scene.SHOP)
		{
			Application.LoadLevel("CarDealer");
		}
		else if (scene == Scene.CarProduceScene)
		{
			Application.LoadLevel("RaceMenu");
		}
		else
		{
			Application.LoadLevel("GameScene");
		}
	}

	/// <summary>Moves target from where a1 stands to a2 over the duration.</summary>
	public static IEnumerator PlaySequence(Transform target, Transform a1, Transform a2, float duration)
	{
		Vector3 position = a1.position;
		Quaternion rotation = a1.rotation;
		float tp = 0;
		while (tp < duration)
		{
			tp += Time.deltaTime;
			target.position = Vector3.Lerp(position, a2.position, tp / duration);
			target.rotation = Quaternion.Lerp(rotation, a2.rotation, tp / duration);
			yield return null;
		}
	}

	/// <summary>Fades the car's two paint colours to c1 and c2 over the time.</summary>
	public static IEnumerator changeColor(GameObject car, Color c1, Color c2, float time)
	{
		Material material = car.renderer.material;
		Color from1 = material.GetColor("_MainColor");
		Color from2 = material.GetColor("_SecondColor");
		float tp = 0;
		while (tp < time)
		{
			tp += Time.deltaTime;
			material.SetColor("_MainColor", Color.Lerp(from1, c1, tp / time));
			material.SetColor("_SecondColor", Color.Lerp(from2, c2, tp / time));
			yield return null;
		}
	}

	public static void changeColorDirect(GameObject car, Color c1, Color c2)
	{
		car.renderer.material.SetColor("_MainColor", c1);
		car.renderer.material.SetColor("_SecondColor", c2);
	}

	public static void ChangeLayersRecursively(GameObject go, int layer)
	{
		go.layer = layer;
		foreach (Transform child in go.transform)
		{
			ChangeLayersRecursively(child.gameObject, layer);
		}
	}

	/// <summary>The dealer's cars of the level, in display order.</summary>
	public static List<int> getLevelCar(int level)
	{
		List<DRCar> cars = new List<DRCar>();
		foreach (int index in DRCarInit.dealercars)
		{
			if (DRCarManager.getCar(index).lvl == level)
			{
				cars.Add(DRCarManager.getCar(index));
			}
		}
		cars.Sort((a, b) => a.displayseq - b.displayseq);
		List<int> list = new List<int>();
		foreach (DRCar car in cars)
		{
			list.Add(car.index);
		}
		return list;
	}
}
