using System;
using System.Xml.Linq;

/// <summary>
/// Parses XML text into XMLNodes: each element's child elements are grouped by name into an
/// XMLNodeList under that name, and its own text is under "_text". The node returned holds the
/// document's root element the same way.
/// </summary>
[Serializable]
public class XMLParser
{
	public virtual XMLNode Parse(string content)
	{
		XMLNode root = new XMLNode();
		Add(root, XDocument.Parse(content).Root);
		return root;
	}

	private void Add(XMLNode parent, XElement element)
	{
		XMLNode node = new XMLNode();
		string text = string.Empty;
		foreach (XNode n in element.Nodes())
		{
			if (n is XText)
			{
				text = text + ((XText)n).Value;
			}
		}
		node["_text"] = text.Trim();
		foreach (XElement child in element.Elements())
		{
			Add(node, child);
		}
		string name = element.Name.LocalName;
		XMLNodeList list = parent[name] as XMLNodeList;
		if (list == null)
		{
			list = new XMLNodeList();
			parent[name] = list;
		}
		list.Push(node);
	}
}
