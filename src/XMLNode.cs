/*
 * Represents a parsed XML element as a hash whose values are child lists or strings, and resolves
 * '>'-separated paths through it. All three getters share GetObject and cast its result with "as",
 * so a path ending on the wrong kind of value yields null rather than an exception.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class XMLNode : Boo.Lang.Hash
{
	public XMLNode()
	{
	}

	public virtual XMLNodeList GetNodeList(string path)
	{
		return GetObject(path) as XMLNodeList;
	}

	public virtual XMLNode GetNode(string path)
	{
		return GetObject(path) as XMLNode;
	}

	public virtual string GetValue(string path)
	{
		return GetObject(path) as string;
	}

	private object GetObject(string path)
	{
		string[] parts = path.Split(new char[1] { ">"[0] });
		XMLNode node = this;
		XMLNodeList list = null;
		bool inList = false;
		object result = null;
		for (int i = 0; i < parts.Length; i++)
		{
			// A name step that hit a list makes the next part a numeric index into that list.
			if (inList)
			{
				object item = list[UnityBuiltins.parseInt(parts[i])];
				node = (XMLNode)item;
				result = item;
				inList = false;
			}
			else
			{
				result = node[parts[i]];
				if (result is UnityScript.Lang.Array)
				{
					list = (XMLNodeList)result;
					inList = true;
				}
				else
				{
					// Stopping before the last part logs the matched prefix, e.g. "a>b>c" ending
					// at b logs ">a>b".
					if (i != parts.Length - 1)
					{
						string found = string.Empty;
						for (int j = 0; j <= i; j++)
						{
							found = found + ">" + parts[j];
						}
						Debug.Log("xml path search truncated. Wanted: " + path + " got: " + found);
					}
					return result;
				}
			}
		}
		// A path ending on a name returns the list, e.g. "car"; one ending on an index returns the
		// node, e.g. "car>0".
		return inList ? ((object)list) : ((object)node);
	}
}
