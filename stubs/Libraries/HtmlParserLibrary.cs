// Stand-in for HtmlParserLibrary. The parsing is handed on to the HtmlAgilityPack package; this
// file only gives its tree the shape the toolbar walks: elements with Name, Attributes, Nodes and
// Text, where Text is the element's own text (its direct text children).
using System.Collections.Generic;
using Agility = HtmlAgilityPack;

namespace HtmlParserLibrary
{
	public class HtmlNode
	{
		public bool IsElement()
		{
			return this is HtmlElement;
		}
	}

	public class HtmlText : HtmlNode
	{
		private string text;

		public HtmlText(string text)
		{
			this.text = text;
		}

		public string Text
		{
			get{return text;}
		}
	}

	public class HtmlNodeCollection : List<HtmlNode>
	{
		internal HtmlNodeCollection(Agility.HtmlNodeCollection nodes, bool wantSpaces)
		{
			foreach(Agility.HtmlNode node in nodes)
			{
				if(node.NodeType == Agility.HtmlNodeType.Element)
					this.Add(new HtmlElement(node, wantSpaces));
				else if(node.NodeType == Agility.HtmlNodeType.Text && (wantSpaces || node.InnerText.Trim() != ""))
					this.Add(new HtmlText(((Agility.HtmlTextNode)node).Text));
			}
		}
	}

	public class HtmlAttribute
	{
		private string value;

		public HtmlAttribute(string value)
		{
			this.value = value;
		}

		public string Value
		{
			get{return value;}
		}
	}

	public class HtmlAttributeCollection
	{
		private Agility.HtmlAttributeCollection attributes;

		internal HtmlAttributeCollection(Agility.HtmlAttributeCollection attributes)
		{
			this.attributes = attributes;
		}

		/// <summary>
		/// The attribute of that name, or null when the element has none.
		/// </summary>
		public HtmlAttribute this[string name]
		{
			get
			{
				Agility.HtmlAttribute attribute = attributes[name];
				return attribute == null ? null : new HtmlAttribute(attribute.Value);
			}
		}
	}

	public class HtmlElement : HtmlNode
	{
		private string name;
		private HtmlAttributeCollection attributes;
		private HtmlNodeCollection nodes;

		internal HtmlElement(Agility.HtmlNode node, bool wantSpaces)
		{
			name = node.Name;
			attributes = new HtmlAttributeCollection(node.Attributes);
			nodes = new HtmlNodeCollection(node.ChildNodes, wantSpaces);
		}

		public string Name
		{
			get{return name;}
		}

		public HtmlAttributeCollection Attributes
		{
			get{return attributes;}
		}

		public HtmlNodeCollection Nodes
		{
			get{return nodes;}
		}

		public string Text
		{
			get
			{
				string text = "";
				foreach(HtmlNode node in nodes)
				{
					if(node is HtmlText)
						text += ((HtmlText)node).Text;
				}
				return text;
			}
		}
	}

	public class HtmlDocument
	{
		private HtmlNodeCollection nodes;

		private HtmlDocument(HtmlNodeCollection nodes)
		{
			this.nodes = nodes;
		}

		public HtmlNodeCollection Nodes
		{
			get{return nodes;}
		}

		/// <summary>
		/// Parses html; without wantSpaces, text made only of white space is left out.
		/// </summary>
		public static HtmlDocument Create(string html, bool wantSpaces)
		{
			Agility.HtmlDocument document = new Agility.HtmlDocument();
			document.LoadHtml(html);
			return new HtmlDocument(new HtmlNodeCollection(document.DocumentNode.ChildNodes, wantSpaces));
		}
	}
}
