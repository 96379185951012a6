// Stand-in for BandObjectLib, Internet Explorer's side of a band object. BandObject is a plain
// UserControl; the host hands it its browser through SetSite, as Internet Explorer hands a band
// object its site. WebBrowserClass stands in for the browser: it keeps the current location and
// tells its listener when it navigates. It renders nothing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BandObjectLib
{
	[Flags]
	public enum BandObjectStyle
	{
		Vertical = 1,
		Horizontal = 2,
		ExplorerToolbar = 4,
		TaskbarToolBar = 8
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class BandObjectAttribute : Attribute
	{
		private string name;
		private BandObjectStyle style;
		private string helpText;

		public BandObjectAttribute(string name, BandObjectStyle style)
		{
			this.name = name;
			this.style = style;
		}

		public string Name
		{
			get{return name;}
		}

		public BandObjectStyle Style
		{
			get{return style;}
		}

		public string HelpText
		{
			get{return helpText;}
			set{helpText = value;}
		}
	}

	/// <summary>
	/// A keyboard message as Internet Explorer passes it to TranslateAcceleratorIO.
	/// </summary>
	public struct MSG
	{
		public IntPtr hwnd;
		public uint message;
		public uint wParam;
		public int lParam;
	}

	public class WebBrowserClass
	{
		private string locationURL = "";

		public event EventHandler NavigateComplete;

		public string LocationURL
		{
			get{return locationURL;}
		}

		public string IWebBrowser_get_LocationURL()
		{
			return locationURL;
		}

		public void IWebBrowser_Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			locationURL = URL;
			if(NavigateComplete != null)
				NavigateComplete(this, EventArgs.Empty);
		}
	}

	public class BandObject : UserControl
	{
		private string title;
		private Size minSize;
		private Size maxSize;
		private WebBrowserClass explorer;

		public string Title
		{
			get{return title;}
			set{title = value;}
		}

		public Size MinSize
		{
			get{return minSize;}
			set{minSize = value;}
		}

		public Size MaxSize
		{
			get{return maxSize;}
			set{maxSize = value;}
		}

		protected WebBrowserClass Explorer
		{
			get{return explorer;}
		}

		/// <summary>
		/// The site call: the host hands the band object the browser it sits in.
		/// </summary>
		public virtual void SetSite(object pUnkSite)
		{
			explorer = pUnkSite as WebBrowserClass;
		}

		/// <summary>
		/// 0 (S_OK) when the band object has the focus, else 1 (S_FALSE).
		/// </summary>
		public virtual int HasFocusIO()
		{
			return this.ContainsFocus ? 0 : 1;
		}

		/// <summary>
		/// 0 (S_OK) when the band object handled the key, else 1 (S_FALSE).
		/// </summary>
		public virtual int TranslateAcceleratorIO(ref MSG msg)
		{
			return 1;
		}
	}
}
