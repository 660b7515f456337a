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
		XMLNode node = (XMLNode)this;
		return node.GetObject(path) as XMLNodeList;
	}

	public virtual XMLNode GetNode(string path)
	{
		XMLNode node = (XMLNode)this;
		return node.GetObject(path) as XMLNode;
	}

	public virtual string GetValue(string path)
	{
		XMLNode node = (XMLNode)this;
		// Null when the path ends on anything other than a string.
		return node.GetObject(path) as string;
	}

	/// <summary>
	/// Walks '&gt;'-separated segments. A segment that follows a list is parsed as an index, and
	/// any other segment is used as a key.
	/// </summary>
	private object GetObject(string path)
	{
		string[] parts = path.Split(new char[1] { ">"[0] });
		XMLNode node = this;
		XMLNodeList list = null;
		bool inList = false;
		object result = null;
		for (int i = 0; i < parts.Length; i++)
		{
			if (inList)
			{
				object item = list[UnityBuiltins.parseInt(parts[i])];
				object coerced = item;
				if (!(coerced is XMLNode))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(XMLNode));
				}
				node = (XMLNode)coerced;
				result = item;
				inList = false;
			}
			else
			{
				result = node[(object)parts[i]];
				if (result is UnityScript.Lang.Array)
				{
					list = (XMLNodeList)(result as UnityScript.Lang.Array);
					inList = true;
				}
				else
				{
					// A non-list value before the last segment ends the walk early. It is logged
					// and returned anyway.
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
		return inList ? ((object)list) : ((object)node);
	}
}
