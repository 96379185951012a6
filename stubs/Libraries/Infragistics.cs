// Stand-in for the Infragistics Windows Forms library (toolbars manager, popup menus, drop-down
// buttons, appearances), which no registry serves. Only the members the toolbar uses, done with
// plain Windows Forms: a drop-down button shows the manager's popup menu as a context menu.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win
{
	public class Appearance
	{
		private object image;

		public object Image
		{
			get{return image;}
			set{image = value;}
		}
	}

	/// <summary>
	/// Kept only so that the designer's value can be stored; the stand-in draws one style.
	/// </summary>
	public enum UIElementButtonStyle
	{
		Default
	}
}

namespace Infragistics.Win.Misc
{
	public enum SplitButtonDisplayStyle
	{
		Split,
		Dropdown
	}

	/// <summary>
	/// A button that shows its Text and Appearance image. With Style Dropdown a click anywhere opens
	/// the popup menu named by PopupItemKey; with the split style only the arrow part does, and the
	/// main part raises Click.
	/// </summary>
	public class UltraDropDownButton : Button
	{
		private const int ArrowWidth = 14;
		private Appearance appearance;
		private UIElementButtonStyle buttonStyle;
		private string popupItemKey;
		private UltraToolbarsManager popupItemProvider;
		private bool showFocusRect = true;
		private SplitButtonDisplayStyle style = SplitButtonDisplayStyle.Split;
		private bool wrapText = true;
		private int mouseDownX = -1;
		private ContextMenuStrip popupMenu;

		public UltraDropDownButton()
		{
			this.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.Padding = new Padding(0, 0, ArrowWidth, 0);
		}

		public Appearance Appearance
		{
			get{return appearance;}
			set
			{
				appearance = value;
				this.Image = value == null ? null : value.Image as Image;
			}
		}

		public UIElementButtonStyle ButtonStyle
		{
			get{return buttonStyle;}
			set{buttonStyle = value;}
		}

		public string PopupItemKey
		{
			get{return popupItemKey;}
			set{popupItemKey = value;}
		}

		public UltraToolbarsManager PopupItemProvider
		{
			get{return popupItemProvider;}
			set{popupItemProvider = value;}
		}

		public bool ShowFocusRect
		{
			get{return showFocusRect;}
			set{showFocusRect = value;}
		}

		public SplitButtonDisplayStyle Style
		{
			get{return style;}
			set{style = value;}
		}

		public bool WrapText
		{
			get{return wrapText;}
			set{wrapText = value;}
		}

		protected override bool ShowFocusCues
		{
			get{return showFocusRect && base.ShowFocusCues;}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			mouseDownX = e.X;
			base.OnMouseDown(e);
		}

		protected override void OnClick(EventArgs e)
		{
			bool onArrow = mouseDownX >= this.Width - ArrowWidth;
			mouseDownX = -1;
			if(style == SplitButtonDisplayStyle.Dropdown || onArrow)
			{
				if(popupItemProvider != null)
				{
					popupMenu = popupItemProvider.CreatePopupMenu(popupItemKey);
					popupMenu.Show(this, new Point(0, this.Height));
				}
			}
			else
			{
				base.OnClick(e);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int x = this.Width - ArrowWidth / 2 - 1;
			int y = this.Height / 2 - 1;
			e.Graphics.FillPolygon(SystemBrushes.ControlText, new Point[] {new Point(x - 3, y), new Point(x + 4, y), new Point(x, y + 4)});
		}
	}
}

namespace Infragistics.Win.UltraWinToolbars
{
	public enum MenuAnimationStyle
	{
		None,
		Slide
	}

	public enum DockedPosition
	{
		Top,
		Bottom,
		Left,
		Right
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class ToolClickEventArgs : EventArgs
	{
		private ToolBase tool;

		public ToolClickEventArgs(ToolBase tool)
		{
			this.tool = tool;
		}

		public ToolBase Tool
		{
			get{return tool;}
		}
	}

	/// <summary>
	/// Tools by key; the indexer gives the first tool of that key, or null.
	/// </summary>
	public class ToolsCollection : List<ToolBase>
	{
		public ToolBase this[string key]
		{
			get{return this.Find(delegate(ToolBase tool) {return tool.Key == key;});}
		}
	}

	public class ToolAppearances
	{
		private Appearance appearance;

		public Appearance Appearance
		{
			get{return appearance;}
			set{appearance = value;}
		}
	}

	public class ToolSharedProps
	{
		private string caption;
		private string category;
		private string customizerCaption;
		private ToolAppearances appearancesSmall = new ToolAppearances();

		public string Caption
		{
			get{return caption;}
			set{caption = value;}
		}

		public string Category
		{
			get{return category;}
			set{category = value;}
		}

		public string CustomizerCaption
		{
			get{return customizerCaption;}
			set{customizerCaption = value;}
		}

		public ToolAppearances AppearancesSmall
		{
			get{return appearancesSmall;}
		}
	}

	public class ToolInstanceProps
	{
		private bool isFirstInGroup;

		public bool IsFirstInGroup
		{
			get{return isFirstInGroup;}
			set{isFirstInGroup = value;}
		}
	}

	/// <summary>
	/// A tool as the manager holds it (the root tool) or as a menu holds it (an instance): SharedProps
	/// count on the root tool, InstanceProps on the instance.
	/// </summary>
	public abstract class ToolBase
	{
		private string key;
		private ToolSharedProps sharedProps = new ToolSharedProps();
		private ToolInstanceProps instanceProps = new ToolInstanceProps();

		protected ToolBase(string key)
		{
			this.key = key;
		}

		public string Key
		{
			get{return key;}
		}

		public ToolSharedProps SharedProps
		{
			get{return sharedProps;}
		}

		public ToolInstanceProps InstanceProps
		{
			get{return instanceProps;}
		}
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key)
		{
		}
	}

	public class PopupMenuTool : ToolBase
	{
		private ToolsCollection tools = new ToolsCollection();

		public PopupMenuTool(string key) : base(key)
		{
		}

		public ToolsCollection Tools
		{
			get{return tools;}
		}
	}

	public class UltraToolbar
	{
		private string key;
		private int dockedColumn;
		private int dockedRow;
		private string text;
		private bool visible = true;
		private ToolsCollection tools = new ToolsCollection();

		public UltraToolbar(string key)
		{
			this.key = key;
		}

		public int DockedColumn
		{
			get{return dockedColumn;}
			set{dockedColumn = value;}
		}

		public int DockedRow
		{
			get{return dockedRow;}
			set{dockedRow = value;}
		}

		public string Text
		{
			get{return text;}
			set{text = value;}
		}

		public bool Visible
		{
			get{return visible;}
			set{visible = value;}
		}

		public ToolsCollection Tools
		{
			get{return tools;}
		}
	}

	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private ToolsCollection tools = new ToolsCollection();
		private List<UltraToolbar> toolbars = new List<UltraToolbar>();
		private Control dockWithinContainer;
		private int designerFlags;
		private MenuAnimationStyle menuAnimationStyle;
		private int showFullMenusDelay;

		public event ToolClickEventHandler ToolClick;

		public UltraToolbarsManager(IContainer container)
		{
			container.Add(this);
		}

		public ToolsCollection Tools
		{
			get{return tools;}
		}

		public List<UltraToolbar> Toolbars
		{
			get{return toolbars;}
		}

		public Control DockWithinContainer
		{
			get{return dockWithinContainer;}
			set{dockWithinContainer = value;}
		}

		public int DesignerFlags
		{
			get{return designerFlags;}
			set{designerFlags = value;}
		}

		public MenuAnimationStyle MenuAnimationStyle
		{
			get{return menuAnimationStyle;}
			set{menuAnimationStyle = value;}
		}

		public int ShowFullMenusDelay
		{
			get{return showFullMenusDelay;}
			set{showFullMenusDelay = value;}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// Builds the popup menu tool of the given key as a context menu. Each item shows the caption
		/// and small image of the root tool of its key, and choosing it raises ToolClick with that
		/// root tool.
		/// </summary>
		internal ContextMenuStrip CreatePopupMenu(string key)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			PopupMenuTool popupMenuTool = tools[key] as PopupMenuTool;
			if(popupMenuTool == null)
				return menu;

			foreach(ToolBase instance in popupMenuTool.Tools)
			{
				ToolBase tool = tools[instance.Key] ?? instance;
				Appearance appearance = tool.SharedProps.AppearancesSmall.Appearance;
				if(instance.InstanceProps.IsFirstInGroup)
					menu.Items.Add(new ToolStripSeparator());

				ToolStripMenuItem item = new ToolStripMenuItem(tool.SharedProps.Caption != null ? tool.SharedProps.Caption : tool.Key);
				item.Image = appearance == null ? null : appearance.Image as Image;
				item.Click += delegate(object sender, EventArgs e)
				{
					menu.Close();
					if(ToolClick != null)
						ToolClick(this, new ToolClickEventArgs(tool));
				};
				menu.Items.Add(item);
			}
			return menu;
		}
	}

	/// <summary>
	/// The stand-in draws no docked toolbar, so a dock area is always empty: it docks at its edge
	/// with no thickness.
	/// </summary>
	public class UltraToolbarsDockArea : Control
	{
		private DockedPosition dockedPosition;
		private UltraToolbarsManager toolbarsManager;

		public DockedPosition DockedPosition
		{
			get{return dockedPosition;}
			set
			{
				dockedPosition = value;
				this.Dock = (DockStyle)Enum.Parse(typeof(DockStyle), value.ToString());
			}
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get{return toolbarsManager;}
			set{toolbarsManager = value;}
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if(dockedPosition == DockedPosition.Top || dockedPosition == DockedPosition.Bottom)
				height = 0;
			else
				width = 0;
			base.SetBoundsCore(x, y, width, height, specified);
		}
	}
}
