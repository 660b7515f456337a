/*
 * On Start, loads the "CarData" text resource, parses it with XMLParser, and reads one path value
 * into carFileName0, which it then prints.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ReadCarData : MonoBehaviour
{
	public TextAsset xmlSource;

	public string carFileName0;

	public string carFileName1;

	public string carFileName2;

	public ReadCarData()
	{
		carFileName0 = string.Empty;
		carFileName1 = string.Empty;
		carFileName2 = string.Empty;
	}

	public virtual void Start()
	{
		TextAsset textAsset = (TextAsset)Resources.Load("CarData");
		XMLParser parser = new XMLParser();
		XMLNode root = parser.Parse(textAsset.text);
		// Name steps alternate with list indexes: the first "data" element, the sixth "car", its
		// first "no", then that node's "_text" string.
		carFileName0 = root.GetValue("data>0>car>5>no>0>_text");
		print(carFileName0);
		print(carFileName0);
		print(carFileName0);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
