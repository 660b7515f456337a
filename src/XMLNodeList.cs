/*
 * Array subtype used for lists of same-named child elements, indexed by number in XMLNode paths.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class XMLNodeList : UnityScript.Lang.Array
{
	public XMLNodeList()
	{
	}
}
