// Stand-in for the small outside XML helper the scripts use (XMLParser / XMLNode / XMLNodeList), built on
// System.Xml. A path is '>'-separated: an element name picks the list of children with that name, a number
// picks one node of that list, "@name" reads an attribute's text. The parse result is a node whose "ROOT"
// (document element name) list holds the document element, so "ROOT>0>table>3>@Level" works.
using System;
using System.Collections.Generic;
using System.Xml;

public class XMLParser
{
	public XMLNode Parse(string content)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(content);
		return new XMLNode(doc);
	}
}

public class XMLNode
{
	// an XmlDocument (the parse result) or an XmlElement
	readonly XmlNode node;

	internal XMLNode(XmlNode node)
	{
		this.node = node;
	}

	public XMLNodeList GetNodeList(string path)
	{
		return Resolve(path) as XMLNodeList;
	}

	public string GetValue(string path)
	{
		return Resolve(path) as string;
	}

	// walks the path; returns an XMLNode, an XMLNodeList, a string or null
	object Resolve(string path)
	{
		object cur = this;
		foreach (string raw in path.Split('>'))
		{
			string part = raw.Trim();
			if (part.Length == 0 || cur == null)
				continue;
			XMLNode n = cur as XMLNode;
			XMLNodeList list = cur as XMLNodeList;
			if (part[0] == '@')
			{
				if (n == null)
					return null;
				XmlElement el = n.node as XmlElement;
				if (el == null || !el.HasAttribute(part.Substring(1)))
					return null;
				cur = el.GetAttribute(part.Substring(1));
			}
			else if (list != null)
			{
				int index;
				if (!int.TryParse(part, out index) || index < 0 || index >= list.Count)
					return null;
				cur = list[index];
			}
			else if (n != null)
			{
				XMLNodeList children = new XMLNodeList();
				foreach (XmlNode child in n.node.ChildNodes)
				{
					if (child.NodeType == XmlNodeType.Element && child.Name == part)
						children.Add(new XMLNode(child));
				}
				cur = children;
			}
			else
			{
				return null;
			}
		}
		return cur;
	}
}

public class XMLNodeList
{
	readonly List<XMLNode> items = new List<XMLNode>();

	public int Count
	{
		get { return items.Count; }
	}

	internal XMLNode this[int index]
	{
		get { return items[index]; }
	}

	internal void Add(XMLNode item)
	{
		items.Add(item);
	}
}
