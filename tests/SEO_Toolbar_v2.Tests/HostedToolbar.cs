using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExampleHost;
using Infragistics.Win.Misc;
using NUnit.Framework;

[assembly: Apartment(System.Threading.ApartmentState.STA)]

namespace SEO_Toolbar_v2.Tests
{
	/// <summary>
	/// Starts the example host, with its toolbar, in a fresh working folder against the stand-in web,
	/// answering Yes to the first start's question, and works the toolbar as a user does.
	/// </summary>
	public abstract class HostedToolbar
	{
		protected const string ConfigFile = @"C:\Seo_Toolbar\Toolbar_Config.xml";
		protected const string PatternFile = @"C:\Seo_Toolbar\Toolbar_reg.txt";
		protected HostForm host;
		protected SEO_Toolbarv2 toolbar;
		protected List<string> startDialogs;

		[SetUp]
		public void StartHost()
		{
			Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			startDialogs = Dialogs.Answer(delegate {host = new HostForm();}, DialogResult.Yes);
			host.Show();
			toolbar = (SEO_Toolbarv2)host.Controls["toolbar"];
		}

		[TearDown]
		public void CloseHost()
		{
			host.Dispose();
		}

		/// <summary>
		/// Where the browser is now, as the host's address box shows it.
		/// </summary>
		protected string Location
		{
			get{return host.Controls["txtAddress"].Text;}
		}

		protected void Navigate(string url)
		{
			host.Controls["txtAddress"].Text = url;
			PressEnter(host.Controls["txtAddress"]);
		}

		protected void TypeKeyword(string keyword)
		{
			toolbar.Controls["txtSearchInput"].Text = keyword;
		}

		protected static void PressEnter(Control control)
		{
			Call(control, typeof(Control), "OnKeyPress", new KeyPressEventArgs((char)13));
		}

		protected static object Call(object target, Type type, string method, params object[] arguments)
		{
			return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, arguments);
		}

		/// <summary>
		/// Opens the drop-down button's menu with a click on its arrow, then chooses the item of that
		/// caption, answering the windows it opens; gives their texts.
		/// </summary>
		protected List<string> Choose(string buttonName, string caption, params DialogResult[] answers)
		{
			return Choose(buttonName, caption, null, answers);
		}

		protected List<string> Choose(string buttonName, string caption, Action<Form> edit, params DialogResult[] answers)
		{
			UltraDropDownButton button = (UltraDropDownButton)toolbar.Controls[buttonName];
			Call(button, typeof(UltraDropDownButton), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, button.Width - 2, button.Height / 2, 0));
			button.PerformClick();
			ContextMenuStrip menu = (ContextMenuStrip)typeof(UltraDropDownButton).GetField("popupMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
			ToolStripItem item = menu.Items.Cast<ToolStripItem>().First(i => i.Text == caption);
			return Dialogs.Answer(item.PerformClick, edit, answers);
		}
	}
}
