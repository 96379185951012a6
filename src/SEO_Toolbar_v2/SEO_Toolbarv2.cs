/*
 * Hosts a horizontal browser toolbar band that searches the typed keyword on a chosen engine and
 * runs page-analysis tools against the browser's current URL. Settings come from a local config
 * XML and an encrypted regex file in a fixed local folder. The constructor downloads either file
 * when it is missing, then reads the engine URLs, the selected engine and the patterns. Menu
 * clicks arrive through ultraToolbarsManager1_ToolClick. Each click either navigates the hosting
 * browser through RedirectToURL or runs a grab method on a worker thread that the UI thread joins
 * at once. The grab method leaves its result in multiThreadTargetData, and the matching popup form
 * reads it right after the join.
 */
using System;
using System.Net;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Threading;
using System.Web;
using System.Resources;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using HtmlParserLibrary;
using BandObjectLib;
using SEO_Toolbar_v2.PopupForms;
using SEO_Toolbar_Parsing_Lib_v2;
using XCrypt;
using HtmlDocument = HtmlParserLibrary.HtmlDocument;
using HtmlElement = HtmlParserLibrary.HtmlElement;

namespace SEO_Toolbar_v2
{
	/// <summary>
	/// Summary description for BandObject1.
	/// </summary>
	[BandObjectAttribute ("SEO Toolbar v2.0",  BandObjectStyle.Horizontal | BandObjectStyle.ExplorerToolbar | BandObjectStyle.TaskbarToolBar, HelpText="Example Corp. Toolbar v2.0")]
	[GuidAttribute("3C5C3A92-D3AB-4a09-8247-B721BC5AB7D3")]
	public class SEO_Toolbarv2 : BandObject
	{
		/// <summary>
		/// Win32 SendMessage, used by TranslateAcceleratorIO to hand keystrokes straight to the
		/// message's target window; its return value is compared with 1 there.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern UInt32 SendMessage( IntPtr  hWnd, UInt32  Msg, UInt32  wParam, Int32 lParam );

		//Variables
		private string BUILD_VERSION = "1";
		private string LatestToolbarURL = "http://www.toolhost.example/LatestToolbarVersion/Default.aspx";
		/// <summary>
		/// Group 1 captures the digits inside the txtVersion span; an empty capture makes
		/// Convert.ToInt32 throw, which NewerVersionAvailable treats as no newer version.
		/// </summary>
		private string LatestToolbarRegex = "<span id=\"txtVersion\">(\\d*)</span>";

		/// <summary>
		/// Remote sources for the two local settings files; DownloadFile writes their bodies
		/// verbatim over the local copies.
		/// </summary>
		private string TOOLBAR_REGEX_URL = "http://www.toolhost.example/Toolbar_reg.txt";
		private string TOOLBAR_CONFIG_URL= "http://www.toolhost.example/Toolbar_Config.xml";

		/// <summary>
		/// Eleven search-prefix slots filled by SetEngineUrls: 0 Google, 1 AOL, 2 MSN, 3 Yahoo, 4
		/// Alexa, 5 AltaVista, 6 Teoma, 7 Dmoz, 8 Google Directory, 9 Yahoo Directory, 10 HotBot.
		/// The constructor and the tool-click handler both depend on this order.
		/// </summary>
		private string[] EngineURLs;
		/// <summary>
		/// Decrypted patterns from the regex file, ten slots, passed unchanged to every GrabData
		/// lookup.
		/// </summary>
		private string[] regularExpressions;

		/// <summary>
		/// Prefix that the URL-encoded keyword is appended to; set from one of the EngineURLs
		/// slots.
		/// </summary>
		private string currentEngineURL;
		/// <summary>
		/// Tool key of the selected engine, read from CurrentSearchEngine in the config and written
		/// back by UpdateCurrentEngineCheck. It stays null when the tag is absent, which the
		/// constructor's switch maps to the Google slot.
		/// </summary>
		private string currentSelectedEngineToolKey;
		private string urlRegexPattern = "^(?<s1>(?<s0>[^:/\\?#]+):)?(?<a1>//(?<a0>[^/\\?#]*))?(?<p0>[^\\?#]*)(?<q1>\\?(?<q0>[^#]*))?(?<f1>#(?<f0>.*))?";
		private string currentURL = "";
		/// <summary>
		/// When true, the next click in the search box selects its text. It is rearmed after Enter,
		/// after any menu tool click and after a logo click.
		/// </summary>
		private bool bSelectText = true;
		/// <summary>
		/// Handoff between the worker-thread grab methods and the popup forms. Each grab method
		/// clears and fills it, and its caller reads it after Join. The format depends on the tool:
		/// "label$value" pairs joined by '|' for engine, ranking and density data, header lines for
		/// the response header.
		/// </summary>
		private string multiThreadTargetData = "";
		//Keyword Density Tester Variable Data
		private int numOccurrencesInTitle = 0;
		/// <summary>
		/// Per-run tallies for keyword density: occurrence counts and total character counts for
		/// meta content, title text and body text. They are zeroed at the start of
		/// GrabKeywordDensity and accumulated by TraverseHtmlTree.
		/// </summary>
		private int numOccurrencesInMeta = 0;
		private int numOccurrencesInBody = 0;
		private int titleLength = 0;
		private int metaLength = 0;
		private int bodyLength = 0;
		/// <summary>
		/// Lowercased keyword, set by KeywordDensity before the worker starts; the page is
		/// lowercased too, so matching ignores case.
		/// </summary>
		private string currentKeyword = "";

		/// <summary>
		/// Each drop-down button opens the popup menu named by its PopupItemKey from
		/// ultraToolbarsManager1, and the chosen item comes back through ToolClick.
		/// </summary>
		private UltraDropDownButton btnSearch;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BandObject_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BandObject_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BandObject_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BandObject_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.TextBox txtSearchInput;
		private System.Windows.Forms.ToolTip toolTip1;
		private UltraDropDownButton btnSiteData;
		private UltraDropDownButton btnEngineData;
		private UltraDropDownButton btnNetworkData;

		private UltraDropDownButton btnMenu;
		private UltraDropDownButton btnRanking;
		private PictureBox pictureBox1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Construction order matters. The config files must exist before SetEngineUrls reads them,
		/// and SetEngineUrls must run before the loop and switch below, because it supplies both
		/// EngineURLs and the selected engine key.
		/// </summary>
		public SEO_Toolbarv2()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
			// Routes the text box gaining focus into this control's own OnGotFocus.
			txtSearchInput.GotFocus +=new EventHandler(txtSearchInput_GotFocus);

            
			// Creates the settings folder and downloads any missing file; each download also
			// reloads regularExpressions through DownloadFile's finally block.
			CheckDirectories();
			SetEngineUrls();
			// Marks the saved engine's tool with the check image; if no tool key matches, no
			// engine is marked.
			foreach( ToolBase toolBase in ultraToolbarsManager1.Tools )
			{
				if(toolBase.Key == this.currentSelectedEngineToolKey )
				{
					SetEngineCheckedAppearance(toolBase);
				}

			}

			//Set current engine url;
			switch( this.currentSelectedEngineToolKey )
			{
				// Maps tool keys to EngineURLs slots; these indices must agree with SetEngineUrls
				// and the tool-click cases. For example, "Yahoo" takes slot 3, not 1, because slot
				// 1 holds AOL.
				case "Google":
					currentEngineURL = EngineURLs[0];
					break;
				case "Yahoo":
					currentEngineURL = EngineURLs[3];
					break;
				case "MSN":
					currentEngineURL = EngineURLs[2];
					break;
				case "AOL":
					currentEngineURL = EngineURLs[1];
					break;
				case "AltaVista":
					currentEngineURL = EngineURLs[5];
					break;
				case "Dmoz":
					currentEngineURL = EngineURLs[7];
					break;
				case "Teoma":
					currentEngineURL = EngineURLs[6];
					break;
				case "HotBot":
					currentEngineURL = EngineURLs[10];
					break;
				case "Alexa":
					currentEngineURL = EngineURLs[4];
					break;
				case "Google Directory":
					currentEngineURL= EngineURLs[8];
					break;
				case "Yahoo! Directory":
					currentEngineURL = EngineURLs[9];
					break;
				default:
					// An unknown or missing engine key falls back to the Google slot.
					currentEngineURL = EngineURLs[0];
					break;
			}
			// Loaded last; a failed load prompts the user and may download and reload the file.
			regularExpressions = GetRegularExpressions();

		}

		/// <summary>
		/// Clears the small-image appearance on all eleven engine tools, then gives the chosen tool
		/// a fresh appearance with the same resource image as the Search button. As a result, only
		/// one engine carries the mark at a time.
		/// </summary>
		private void SetEngineCheckedAppearance(ToolBase toolBase)
		{
			foreach( ToolBase tool in ultraToolbarsManager1.Tools )
			{
				// Only these keys count as engine tools. Adding an engine means extending this
				// list, the two switches on tool keys and SetEngineUrls.
				if(tool.Key == "Google" || 
				   tool.Key == "Yahoo" ||
				   tool.Key == "MSN" ||
				   tool.Key == "AOL" ||
				   tool.Key == "AltaVista" ||
				   tool.Key == "Dmoz" ||
				   tool.Key == "Teoma" ||
				   tool.Key == "HotBot" ||
				   tool.Key == "Alexa" ||
				   tool.Key == "Google Directory" ||
				   tool.Key == "Yahoo! Directory" )
				{
					tool.SharedProps.AppearancesSmall.Appearance = null;
				}
			}

			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SEO_Toolbarv2));
			appearance1.Image = resources.GetObject("appearance1.Image");
			toolBase.SharedProps.AppearancesSmall.Appearance = appearance1;
		}

		/// <summary>
		/// Checks only whether each file exists; an existing file is never re-downloaded here,
		/// whatever its content.
		/// </summary>
		private void CheckDirectories()
		{
			if(!Directory.Exists(@"C:\Seo_Toolbar"))
			{
				Directory.CreateDirectory(@"C:\Seo_Toolbar");
			}

			// The config is fetched before the regex file. A failure inside DownloadFile is shown
			// in a message box and does not stop construction.
			if(!File.Exists(@"C:\Seo_Toolbar\Toolbar_Config.xml"))
			{
				DownloadNewConfigFile();
			}

			if(!File.Exists(@"C:\Seo_Toolbar\Toolbar_reg.txt"))
			{
				DownloadNewRegexFile();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SEO_Toolbarv2));
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("popMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popSearchMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popSearchMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Google");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yahoo");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MSN");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AOL");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AltaVista");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Teoma");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HotBot");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Alexa");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Dmoz");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Google Directory");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yahoo! Directory");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Google");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MSN");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AOL");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AltaVista");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Dmoz");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yahoo");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Teoma");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HotBot");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Alexa");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuPopupMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update SEO Toolbar Lite v2.0");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SEOTools");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Visit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Visit");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SEOTools");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update SEO Toolbar Lite v2.0");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("RankingPopupMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("All Engines Ranking");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Google Ranking");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MSN Ranking");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yahoo Ranking");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Google Ranking");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yahoo Ranking");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MSN Ranking");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Keyword Density");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HTML validation");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Whois Data");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Get Engine Data");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("URL IP");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Time");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ping");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Response Header");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SiteDataPopupMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Keyword Density");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HTML validation");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Site Analyzer");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EngineDataPopupMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Get Engine Data");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Google Links");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Google Internal");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MSN Links");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MSN Internal");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yahoo! Links");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yahoo! Internal");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NetworkDataPopupMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("URL IP");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Time");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ping");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Whois Data");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Response Header");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool63 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Google Directory");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool64 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yahoo! Directory");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool65 = new Infragistics.Win.UltraWinToolbars.ButtonTool("All Engines Ranking");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool66 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Site Analyzer");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Google Links");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool68 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Google Internal");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool69 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yahoo! Links");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool70 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yahoo! Internal");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MSN Links");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MSN Internal");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			this.btnSearch = new Infragistics.Win.Misc.UltraDropDownButton();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._BandObject_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BandObject_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BandObject_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BandObject_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.txtSearchInput = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnSiteData = new Infragistics.Win.Misc.UltraDropDownButton();
			this.btnEngineData = new Infragistics.Win.Misc.UltraDropDownButton();
			this.btnNetworkData = new Infragistics.Win.Misc.UltraDropDownButton();
			this.btnMenu = new Infragistics.Win.Misc.UltraDropDownButton();
			this.btnRanking = new Infragistics.Win.Misc.UltraDropDownButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSearch
			// 
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.btnSearch.Appearance = appearance1;
			this.btnSearch.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(16));
			this.btnSearch.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnSearch.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSearch.Location = new System.Drawing.Point(216, 2);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.PopupItemKey = ("popSearchMenu");
			this.btnSearch.PopupItemProvider = this.ultraToolbarsManager1;
			this.btnSearch.ShowFocusRect = false;
			this.btnSearch.Size = new System.Drawing.Size(80, 21);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "Search";
			this.btnSearch.WrapText = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Slide;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "popMenu";
			popupMenuTool2.SharedProps.Caption = "popSearchMenu";
			popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11});
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
			ultraToolbar1.Visible = false;
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			buttonTool12.SharedProps.Caption = "Google";
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance2;
			buttonTool13.SharedProps.Caption = "MSN";
			buttonTool14.SharedProps.Caption = "AOL";
			buttonTool15.SharedProps.Caption = "AltaVista";
			buttonTool15.SharedProps.Category = "happy";
			buttonTool16.SharedProps.Caption = "Dmoz";
			buttonTool17.SharedProps.Caption = "Yahoo";
			buttonTool18.SharedProps.Caption = "Teoma";
			buttonTool19.SharedProps.Caption = "HotBot";
			buttonTool20.SharedProps.Caption = "Alexa";
			popupMenuTool3.SharedProps.Caption = "menuPopupMenu";
			popupMenuTool3.SharedProps.CustomizerCaption = "MenuPopupMenu";
			popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26});
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance3;
			buttonTool27.SharedProps.Caption = "Options";
			buttonTool27.SharedProps.CustomizerCaption = "Options";
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			buttonTool28.SharedProps.AppearancesSmall.Appearance = appearance4;
			buttonTool28.SharedProps.Caption = "Visit Example Corp.";
			buttonTool28.SharedProps.CustomizerCaption = "Visit Example Corp.";
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			buttonTool29.SharedProps.AppearancesSmall.Appearance = appearance5;
			buttonTool29.SharedProps.Caption = "Help";
			buttonTool29.SharedProps.CustomizerCaption = "Help";
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			buttonTool30.SharedProps.AppearancesSmall.Appearance = appearance6;
			buttonTool30.SharedProps.Caption = "About";
			buttonTool30.SharedProps.CustomizerCaption = "About";
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			buttonTool31.SharedProps.AppearancesSmall.Appearance = appearance7;
			buttonTool31.SharedProps.Caption = "Example Corp. Tools";
			buttonTool31.SharedProps.CustomizerCaption = "SEO Tools";
			appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
			buttonTool32.SharedProps.AppearancesSmall.Appearance = appearance8;
			buttonTool32.SharedProps.Caption = "Update SEO Toolbar Lite v2.0";
			popupMenuTool4.SharedProps.Caption = "RankingPopupMenu";
			buttonTool34.InstanceProps.IsFirstInGroup = true;
			popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36});
			buttonTool37.SharedProps.Caption = "Google Ranking";
			buttonTool38.SharedProps.Caption = "Yahoo Ranking";
			buttonTool39.SharedProps.Caption = "MSN Ranking";
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			buttonTool40.SharedProps.AppearancesSmall.Appearance = appearance9;
			buttonTool40.SharedProps.Caption = "Keyword Density";
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			buttonTool41.SharedProps.AppearancesSmall.Appearance = appearance10;
			buttonTool41.SharedProps.Caption = "HTML validation";
			appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
			buttonTool42.SharedProps.AppearancesSmall.Appearance = appearance11;
			buttonTool42.SharedProps.Caption = "Whois Data";
			appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
			buttonTool43.SharedProps.AppearancesSmall.Appearance = appearance12;
			buttonTool43.SharedProps.Caption = "Get All Engine Data";
			appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
			buttonTool44.SharedProps.AppearancesSmall.Appearance = appearance13;
			buttonTool44.SharedProps.Caption = "URL IP";
			appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
			buttonTool45.SharedProps.AppearancesSmall.Appearance = appearance14;
			buttonTool45.SharedProps.Caption = "Load Time";
			appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
			buttonTool46.SharedProps.AppearancesSmall.Appearance = appearance15;
			buttonTool46.SharedProps.Caption = "Ping";
			appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
			buttonTool47.SharedProps.AppearancesSmall.Appearance = appearance16;
			buttonTool47.SharedProps.Caption = "Response Header";
			popupMenuTool5.SharedProps.Caption = "SiteDataPopupMenu";
			popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool48,
            buttonTool49,
            buttonTool50});
			popupMenuTool6.SharedProps.Caption = "EngineDataPopupMenu";
			buttonTool52.InstanceProps.IsFirstInGroup = true;
			popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool51,
            buttonTool52,
            buttonTool53,
            buttonTool54,
            buttonTool55,
            buttonTool56,
            buttonTool57});
			popupMenuTool7.SharedProps.Caption = "NetworkDataPopupMenu";
			popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool58,
            buttonTool59,
            buttonTool60,
            buttonTool61,
            buttonTool62});
			buttonTool63.SharedProps.Caption = "Google Directory";
			buttonTool64.SharedProps.Caption = "Yahoo! Directory";
			appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
			buttonTool65.SharedProps.AppearancesSmall.Appearance = appearance17;
			buttonTool65.SharedProps.Caption = "All Engines Ranking";
			appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
			buttonTool66.SharedProps.AppearancesSmall.Appearance = appearance18;
			buttonTool66.SharedProps.Caption = "Site Analyzer";
			buttonTool66.SharedProps.CustomizerCaption = "Site Analyzer";
			buttonTool67.SharedProps.Caption = "Google Links";
			buttonTool68.SharedProps.Caption = "Google Internal";
			buttonTool69.SharedProps.Caption = "Yahoo! Links";
			buttonTool70.SharedProps.Caption = "Yahoo! Internal";
			buttonTool71.SharedProps.Caption = "MSN Links";
			buttonTool72.SharedProps.Caption = "MSN Internal";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            popupMenuTool3,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            popupMenuTool4,
            buttonTool37,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            buttonTool46,
            buttonTool47,
            popupMenuTool5,
            popupMenuTool6,
            popupMenuTool7,
            buttonTool63,
            buttonTool64,
            buttonTool65,
            buttonTool66,
            buttonTool67,
            buttonTool68,
            buttonTool69,
            buttonTool70,
            buttonTool71,
            buttonTool72});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _BandObject_Toolbars_Dock_Area_Left
			// 
			this._BandObject_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BandObject_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._BandObject_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._BandObject_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BandObject_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
			this._BandObject_Toolbars_Dock_Area_Left.Name = "_BandObject_Toolbars_Dock_Area_Left";
			this._BandObject_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _BandObject_Toolbars_Dock_Area_Right
			// 
			this._BandObject_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BandObject_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._BandObject_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._BandObject_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BandObject_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(768, 25);
			this._BandObject_Toolbars_Dock_Area_Right.Name = "_BandObject_Toolbars_Dock_Area_Right";
			this._BandObject_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _BandObject_Toolbars_Dock_Area_Top
			// 
			this._BandObject_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BandObject_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._BandObject_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._BandObject_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BandObject_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._BandObject_Toolbars_Dock_Area_Top.Name = "_BandObject_Toolbars_Dock_Area_Top";
			this._BandObject_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(768, 25);
			this._BandObject_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _BandObject_Toolbars_Dock_Area_Bottom
			// 
			this._BandObject_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BandObject_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._BandObject_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._BandObject_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BandObject_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 24);
			this._BandObject_Toolbars_Dock_Area_Bottom.Name = "_BandObject_Toolbars_Dock_Area_Bottom";
			this._BandObject_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(768, 0);
			this._BandObject_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// txtSearchInput
			// 
			this.txtSearchInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSearchInput.Location = new System.Drawing.Point(64, 2);
			this.txtSearchInput.Name = "txtSearchInput";
			this.txtSearchInput.Size = new System.Drawing.Size(144, 20);
			this.txtSearchInput.TabIndex = 46;
			this.txtSearchInput.Text = "";
			this.txtSearchInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchInput_KeyPress);
			this.txtSearchInput.Click += new System.EventHandler(this.txtSearchInput_Click);
			// 
			// btnSiteData
			// 
			appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
			this.btnSiteData.Appearance = appearance19;
			this.btnSiteData.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(16));
			this.btnSiteData.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnSiteData.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSiteData.Location = new System.Drawing.Point(384, 2);
			this.btnSiteData.Name = "btnSiteData";
			this.btnSiteData.PopupItemKey = ("SiteDataPopupMenu");
			this.btnSiteData.PopupItemProvider = this.ultraToolbarsManager1;
			this.btnSiteData.ShowFocusRect = false;
			this.btnSiteData.Size = new System.Drawing.Size(88, 21);
			this.btnSiteData.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.Dropdown;
			this.btnSiteData.TabIndex = 77;
			this.btnSiteData.Text = "Site Data";
			this.btnSiteData.WrapText = false;
			// 
			// btnEngineData
			// 
			appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
			this.btnEngineData.Appearance = appearance20;
			this.btnEngineData.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(16));
			this.btnEngineData.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnEngineData.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEngineData.Location = new System.Drawing.Point(472, 2);
			this.btnEngineData.Name = "btnEngineData";
			this.btnEngineData.PopupItemKey = ("EngineDataPopupMenu");
			this.btnEngineData.PopupItemProvider = this.ultraToolbarsManager1;
			this.btnEngineData.ShowFocusRect = false;
			this.btnEngineData.Size = new System.Drawing.Size(104, 21);
			this.btnEngineData.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.Dropdown;
			this.btnEngineData.TabIndex = 78;
			this.btnEngineData.Text = "Engine Data";
			this.btnEngineData.WrapText = false;
			// 
			// btnNetworkData
			// 
			appearance21.Image = ((object)(resources.GetObject("appearance21.Image")));
			this.btnNetworkData.Appearance = appearance21;
			this.btnNetworkData.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(16));
			this.btnNetworkData.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnNetworkData.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNetworkData.Location = new System.Drawing.Point(576, 2);
			this.btnNetworkData.Name = "btnNetworkData";
			this.btnNetworkData.PopupItemKey = ("NetworkDataPopupMenu");
			this.btnNetworkData.PopupItemProvider = this.ultraToolbarsManager1;
			this.btnNetworkData.ShowFocusRect = false;
			this.btnNetworkData.Size = new System.Drawing.Size(112, 21);
			this.btnNetworkData.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.Dropdown;
			this.btnNetworkData.TabIndex = 79;
			this.btnNetworkData.Text = "Network Data";
			this.btnNetworkData.WrapText = false;
			// 
			// btnMenu
			// 
			appearance22.Image = ((object)(resources.GetObject("appearance22.Image")));
			this.btnMenu.Appearance = appearance22;
			this.btnMenu.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(16));
			this.btnMenu.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnMenu.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMenu.Location = new System.Drawing.Point(688, 2);
			this.btnMenu.Name = "btnMenu";
			this.btnMenu.PopupItemKey = ("menuPopupMenu");
			this.btnMenu.PopupItemProvider = this.ultraToolbarsManager1;
			this.btnMenu.ShowFocusRect = false;
			this.btnMenu.Size = new System.Drawing.Size(72, 21);
			this.btnMenu.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.Dropdown;
			this.btnMenu.TabIndex = 80;
			this.btnMenu.Text = "Menu";
			this.btnMenu.WrapText = false;
			// 
			// btnRanking
			// 
			appearance23.Image = ((object)(resources.GetObject("appearance23.Image")));
			this.btnRanking.Appearance = appearance23;
			this.btnRanking.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(16));
			this.btnRanking.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRanking.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRanking.Location = new System.Drawing.Point(296, 2);
			this.btnRanking.Name = "btnRanking";
			this.btnRanking.PopupItemKey = ("RankingPopupMenu");
			this.btnRanking.PopupItemProvider = this.ultraToolbarsManager1;
			this.btnRanking.ShowFocusRect = false;
			this.btnRanking.Size = new System.Drawing.Size(88, 21);
			this.btnRanking.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.Dropdown;
			this.btnRanking.TabIndex = 86;
			this.btnRanking.Text = "Ranking";
			this.btnRanking.WrapText = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(1, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(53, 22);
			this.pictureBox1.TabIndex = 91;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// SEO_Toolbarv2
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnRanking);
			this.Controls.Add(this.btnMenu);
			this.Controls.Add(this.btnNetworkData);
			this.Controls.Add(this.btnEngineData);
			this.Controls.Add(this.btnSiteData);
			this.Controls.Add(this.txtSearchInput);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this._BandObject_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._BandObject_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._BandObject_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._BandObject_Toolbars_Dock_Area_Bottom);
			this.MaxSize = new System.Drawing.Size(744, 24);
			this.MinSize = new System.Drawing.Size(640, 24);
			this.Name = "SEO_Toolbarv2";
			this.Size = new System.Drawing.Size(768, 24);
			this.Title = "";
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns 0 when the base reports 0, or when this control or one of its children holds
		/// focus; otherwise returns 1.
		/// </summary>
		public override int HasFocusIO()
		{

			if(base.HasFocusIO() == 0)
				return 0;
			else
				return !this.Focused && !base.ContainsFocus ? 1 : 0;
		}

		/// <summary>
		/// Decides which key-down messages the band handles so that editing keys reach the search
		/// box. It returns 0 for keys handled here and 1 for everything else, including every
		/// message that is not WM_KEYDOWN.
		/// </summary>
		public override int TranslateAcceleratorIO(ref BandObjectLib.MSG msg)
		{
			const int WM_KEYDOWN = 0x0100;
			const int WM_CHAR = 0x0102;
			if(msg.message == WM_KEYDOWN)

			{

				switch(msg.wParam)
				{

					// Tab and F6 return 0 without being forwarded.
					case 9: //tab
                    case 117: //f6
                        return 0;
					// Backspace is resent as WM_CHAR to the target window. It counts as handled
					// only when SendMessage returns 1; otherwise it falls through to the final
					// return 1.
					case 8://backspace
						if(SendMessage(msg.hwnd, WM_CHAR, msg.wParam, msg.lParam) == 1)
							return 0;   
						break;
					// Enter is resent as WM_CHAR, the message WinForms turns into KeyPress, so it
					// reaches txtSearchInput_KeyPress when the search box is the target. It also
					// rearms select-all for the next click.
					case 13: //enter						
						SendMessage(msg.hwnd, WM_CHAR, msg.wParam, msg.lParam);
						bSelectText = true;
						return 0;
					// Navigation keys and Delete are resent unchanged as WM_KEYDOWN, with the same
					// return rule as backspace.
					case 35://end
					case 36://home
					case 37://left arrow
					case 38://up arrow
					case 39://right arrow
					case 40://down arrow
					case 46://delete
						if(SendMessage(msg.hwnd, msg.message, msg.wParam, msg.lParam) == 1)
							return 0;   
						break;
					// These keys are not forwarded and end at return 1.
					case 41://select
					case 42: //print
					case 43://execute
					case 44://print screen
					case 45://insert
						break;
				}
			}
			return 1;
		}

		/// <summary>
		/// Reads engine prefixes and the selected engine from the config XML. It expects a
		/// SearchEngines element with one child per engine, plus a CurrentSearchEngine element
		/// anywhere in the file.
		/// </summary>
		private void SetEngineUrls()
		{
			XmlTextReader xmlReader = null;
			// Reset to eleven empty strings on every call, so an engine missing from the file gets
			// an empty prefix instead of keeping an old value.
			EngineURLs = new string[] {"", "", "", "", "", "", "", "", "", "", ""};
			try
			{
				xmlReader = new XmlTextReader(@"C:\Seo_Toolbar\Toolbar_Config.xml");
				// With no resolver, external DTDs and entities referenced by the config are not
				// fetched.
				xmlReader.XmlResolver = null;
				while (xmlReader.Read()) 
				{
					if(xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "SearchEngines")
					{
						//Read String
						xmlReader.Read();

						// Whitespace and text nodes have an empty Name; skipping them lands on the
						// first child element.
						while(xmlReader.Name.Trim() == "" )
							xmlReader.Read();

						// Walks the children until the closing SearchEngines tag. ReadString
						// leaves the reader on the child's end tag, and the Read at the bottom
						// moves past it. The XML names used here are "Altavista" and "Hotbot",
						// which differ in case from the tool keys.
						while(xmlReader.Name != "SearchEngines" && !xmlReader.EOF)
						{
							if(xmlReader.Name == "Google")
							{
								EngineURLs[0] = xmlReader.ReadString();
							}
							else if(xmlReader.Name == "AOL")
							{
								EngineURLs[1] = xmlReader.ReadString();
							}
							else if(xmlReader.Name == "MSN")
							{
								EngineURLs[2] = xmlReader.ReadString();
							}
							else if(xmlReader.Name == "Yahoo")
							{
								EngineURLs[3] = xmlReader.ReadString();
							}
							else if(xmlReader.Name == "Alexa")
							{
								EngineURLs[4] = xmlReader.ReadString();
							}
							else if(xmlReader.Name == "Altavista")
							{
								EngineURLs[5] = xmlReader.ReadString();
							}
							else if(xmlReader.Name == "Hotbot")
							{
								EngineURLs[10] = xmlReader.ReadString();
							}
							else if(xmlReader.Name == "Teoma")
							{
								EngineURLs[6] = xmlReader.ReadString();
							}
							else if(xmlReader.Name == "Dmoz")
							{
								EngineURLs[7] = xmlReader.ReadString();
							}
							else if(xmlReader.Name == "GoogleDirectory")
							{
								EngineURLs[8] = xmlReader.ReadString();
							}
							else if(xmlReader.Name == "YahooDirectory")
							{
								EngineURLs[9] = xmlReader.ReadString();
							}
							xmlReader.Read();
						}
					}
					else if(xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "CurrentSearchEngine")
					{
						currentSelectedEngineToolKey = xmlReader.ReadString();
					}
				}
			}
			catch(Exception e)
			{
				// Any read or parse error is shown, and the arrays keep whatever was filled before
				// the failure.
				MessageBox.Show(e.ToString());
			}
			finally
			{
				if(xmlReader != null)
					xmlReader.Close();
			}
		}

		private void txtSearchInput_GotFocus(object sender, System.EventArgs e)
		{
			base.OnGotFocus(e);
		}

		private void txtSearchInput_Click(object sender, System.EventArgs e)
		{
			// Selects from the start once per rearm; later clicks leave the selection alone until
			// bSelectText is set again.
			if(bSelectText)
			{
			
				// Select all the text
				string txt = Convert.ToString(this.txtSearchInput);
				this.txtSearchInput.SelectionStart = 0;
				this.txtSearchInput.SelectionLength = txt.Length;
			
				bSelectText = false;
			}
		}

		/// <summary>
		/// Runs on a worker thread started by LoadResponseHeaderForm. Requests the browser's
		/// current location with a browser-like user agent and a 4-second timeout, then writes each
		/// response header as "Name : value" plus a blank line, e.g. "Content-Type :
		/// text/html\r\n\r\n".
		/// </summary>
		private void GrabResponseHeader()
		{
			
			// Timeout in seconds.
			int timeout = 4;

			// Used to evaluate the headers
			WebResponse response = null;

			try
            {
				
				// Cleared first, so a failed request leaves an empty string instead of the
				// previous tool's result.
				multiThreadTargetData = "";

				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Explorer.LocationURL);
				request.UserAgent = "Mozilla/5.0+(compatible;+MSIE+6.0;+Windows+NT+5.1;+SV1;+.NET+CLR+1.1.4322;)";
				request.Timeout = timeout * 1000;

				response = request.GetResponse();

				string[] keys = response.Headers.AllKeys;

				for(int i = 0; i < keys.Length; i++)
				{
					this.multiThreadTargetData += keys[i] + " : " + response.Headers[keys[i]] + "\r\n\r\n";
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			finally
			{
				// Closing the response releases the connection even when reading the headers
				// threw.
				if(response != null)
					response.Close();
			}
			
		}

		/// <summary>
		/// Turns each EngineData flag set to exactly "true" into a GrabData code, in file order.
		/// Link codes are 1 Google, 2 Yahoo, 3 MSN and 4 AOL; internal codes are 5 Google, 7 Yahoo,
		/// 8 MSN and 9 AOL; 6 is Dmoz, 10 Google cache, 11 Google Directory and 12 Yahoo Directory.
		/// Any other value leaves the code out.
		/// </summary>
		private ArrayList GetEngineDataCodes()
		{
			ArrayList returnValue = new ArrayList(); 
			XmlTextReader xmlReader = null;
			try
			{
				xmlReader = new XmlTextReader(@"C:\Seo_Toolbar\Toolbar_Config.xml");
				xmlReader.XmlResolver = null;
				while (xmlReader.Read()) 
				{
					if(xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "EngineData")
					{
						//Read String
						xmlReader.Read();

						while(xmlReader.Name.Trim() == "" )
							xmlReader.Read();

						while(xmlReader.Name != "EngineData" && !xmlReader.EOF)
						{
							if(xmlReader.Name == "GoogleInternal")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(5);                             
								}
							}
							else if(xmlReader.Name == "GoogleExternal")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(1);                             
								}
							}
							else if(xmlReader.Name == "GoogleCache")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(10);                             
								}
							}
							else if(xmlReader.Name == "GoogleDirectory")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(11);                             
								}
							}
							else if(xmlReader.Name == "YahooInternal")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(7);                             
								}
							}
							else if(xmlReader.Name == "YahooExternal")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(2);                             
								}
							}
							else if(xmlReader.Name == "YahooDirectory")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(12);                             
								}
							}
							else if(xmlReader.Name == "MSNInternal")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(8);                             
								}
							}
							else if(xmlReader.Name == "MSNExternal")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(3);                             
								}
							}
							else if(xmlReader.Name == "AOLInternal")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(9);
								}
							}
							else if(xmlReader.Name == "AOLExternal")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(4);
								}
							}
							else if(xmlReader.Name == "Dmoz")
							{
								string val = xmlReader.ReadString();
								if(val == "true")
								{
									returnValue.Add(6);
								}
							}
							xmlReader.Read();
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				if(xmlReader != null)
					xmlReader.Close();
			}
			return returnValue;
		}

		/// <summary>
		/// Decrypts the whole regex file with TripleDES, then keeps the text after '$' on each
		/// non-blank line that contains one; for example, "name$pattern" stores "pattern". Lines
		/// without '$' are skipped. Slots fill in line order, and more than ten such lines end in
		/// the catch block.
		/// </summary>
		private string[] GetRegularExpressions()
		{
			TextReader tr = null;
			StringReader sr = null;
			String[] decryptRegEx = null;
            
			try
			{
                XCryptEngine engine = new XCryptEngine();
				engine.InitializeEngine(XCryptEngine.AlgorithmType.TripleDES); 
				string key= "<REGEX_FILE_KEY>";
				engine.Key = key;

				tr = new StreamReader(@"C:\Seo_Toolbar\Toolbar_reg.txt");
				string data = engine.Decrypt(tr.ReadToEnd());
				tr.Close();
				sr = new StringReader(data);
                
				string readTextLine = null;
				decryptRegEx = new string[10];
				int index = 0;
				while((readTextLine = sr.ReadLine()) != null)
				{
					if(readTextLine.Trim() != "" && readTextLine.IndexOf("$") > -1)
					{
						string[] arrayResult = readTextLine.Split('$');

						// A line with two or more '$' characters splits into more than two parts
						// and aborts the whole load into the catch block, so a stored pattern
						// cannot contain '$'.
						if(arrayResult.Length != 2)
							throw new Exception("Splitting did not result in 2.  String much have count($) > ( < ) 2");
                        
						decryptRegEx[index] = arrayResult[1];
						index++;
					}

				}
			}
			catch 
			{
				// On Yes, downloads the file. DownloadFile's finally block calls this method again
				// and stores the result in regularExpressions, which is what is returned here, so
				// repeated failures repeat the prompt.
				if(MessageBox.Show("Oops! It appears one or more config files are missing.  Allow me to grab config files?  Toolbar won't work properly without them.", "Example Corp. Toolbar v2.0", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes )
				{
					DownloadNewRegexFile();
					return this.regularExpressions;
				}
			}
			finally
			{
				if(tr != null)
					tr.Close();
				if(sr !=null )
					sr.Close();
			}
		
			// On No, whatever was decrypted before the failure is returned, or ten null slots if
			// decryption itself failed.
			if(decryptRegEx != null)
				return decryptRegEx;
			else
				return new string[10];
		}


		/// <summary>
		/// Runs on a worker thread started by LoadEngineDataForm. Starts one thread per enabled
		/// code, all sharing the domain and regularExpressions, waits for every thread, then builds
		/// the result in the order the codes were read.
		/// </summary>
		private void GrabEngineData()
		{	
			ArrayList engineCodes = GetEngineDataCodes();

			Thread[] th = new Thread[engineCodes.Count];
   
   
			int numOfThreads = 0;
			ArrayList lookups = new ArrayList();
   
			GrabData grabData; 

			// Thousands grouping with at least one digit: 1234567 becomes "1,234,567" and 0
			// becomes "0".
			string numberFormat = "{0:###,###,##0}";

			Match m = Regex.Match(Explorer.IWebBrowser_get_LocationURL(), urlRegexPattern);
			string domain = m.Groups["a0"].Value;

			//Check if "www" is in domain, if so remove
			if(domain.IndexOf("www.") > -1)
			{
				domain = domain.Substring(4, domain.Length - 4);
			}


			for(int x = 0;x < engineCodes.Count;x++)
			{
				grabData = new GrabData((int)engineCodes[x], domain, regularExpressions);
				lookups.Add(grabData);
				numOfThreads++;
				th[x] = new Thread(new ThreadStart(grabData.Retrieve));
				th[x].Start();
			}
   

			// Every thread is joined before any GrabData result is read, so IntData and StrData
			// are complete below.
			for(int x = 0;x < numOfThreads;x++)
			{
				th[x].Join();
			}

			this.multiThreadTargetData = "";

			// Builds "label$value" pairs joined by '|'; for example, codes 1 and 5 give "Google
			// Links$1,234|Google Index$56".
			for(int x = 0;x < lookups.Count;x++)
			{
				GrabData t = (GrabData)lookups[x];
				int code = t.Code;
				if( code == 1)
				{
					int index = t.IntData;
					string fIndex = String.Format(numberFormat, Convert.ToDouble(index));
           
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "Google Links$" + fIndex;
				}
				if( code == 2)
				{

					int index = t.IntData;
					string fIndex = String.Format(numberFormat, Convert.ToDouble(index));
           
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "Yahoo Links$" + fIndex;
				}
				if(code == 3)
				{

					int index = t.IntData;
					string fIndex = String.Format(numberFormat, Convert.ToDouble(index));
           
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "MSN Links$" + fIndex;
				}
				if(code == 4)
				{
					int index = t.IntData;
					string fIndex = String.Format(numberFormat, Convert.ToDouble(index));
           
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "AOL Links$" + fIndex;
				}
				if(code == 5)
				{
					int index = t.IntData;
					string fIndex = String.Format(numberFormat, Convert.ToDouble(index));
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "Google Index$" + fIndex;
				}
				if(code == 6)
				{
					string dmozInclusion = t.StrData;
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "Dmoz Inclusion$" + dmozInclusion;
				}
				if(code == 7)
				{
					int index = t.IntData;
					string fIndex = String.Format(numberFormat, Convert.ToDouble(index));
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "Yahoo! Index$" + fIndex;
				}
				if(code == 8)
				{
					int index = t.IntData;
					string fIndex = String.Format(numberFormat, Convert.ToDouble(index));

					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "MSN Index$" + fIndex;
				}
				if(code == 9)
				{
					int index = t.IntData;
					string fIndex = String.Format(numberFormat, Convert.ToDouble(index));
           
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "AOL Index$" + fIndex;
				}
				if(code == 10)
				{
					string cacheDate = t.StrData;
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "Google Cache Date$" + cacheDate;
            
				}
				if(code == 11)
				{
					string gdInclusion = t.StrData;
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "Google Directory Inclusion$" + gdInclusion;
				}
				if(code == 12)
				{
					string ydInclusion = t.StrData;
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "Yahoo! Directory Inclusion$" + ydInclusion;
				}
			}
        
		}

		/// <summary>
		/// Code 1 queries Google (GrabData 13), 2 MSN (14), 3 Yahoo (15) and 4 all three in
		/// parallel. Any other code returns before a thread starts and leaves multiThreadTargetData
		/// untouched. It runs on the calling thread and joins its own lookup threads.
		/// </summary>
		private void  GrabRankingData(int code)
		{

			Thread[] th;

			// Sized to the number of lookups started below: three for code 4, one otherwise.
			if(code == 4)
				th = new Thread[3];
			else
				th = new Thread[1];
   
   
			int numOfThreads = 0;
			ArrayList lookups = new ArrayList();
   
			GrabData t; 

			Match m = Regex.Match(Explorer.IWebBrowser_get_LocationURL(), urlRegexPattern);
			string domain = m.Groups["a0"].Value;
			//Check if "www" is in domain, if so remove
			if(domain.IndexOf("www.") > -1)
			{
				domain = domain.Substring(4, domain.Length - 4);
			}

			if(code == 4) 
			{

				// Each lookup gets the page's domain and the keyword currently in the search box.
				t = new GrabData(13, domain, this.txtSearchInput.Text,regularExpressions);
				lookups.Add(t);
				numOfThreads++;
				th[0] = new Thread(new ThreadStart(t.Retrieve));
				th[0].Start();
				t = new GrabData(14, domain, this.txtSearchInput.Text,regularExpressions);
				lookups.Add(t);
				numOfThreads++;
				th[1] = new Thread(new ThreadStart(t.Retrieve));
				th[1].Start();
				t = new GrabData(15, domain, this.txtSearchInput.Text,regularExpressions);
				lookups.Add(t);
				numOfThreads++;
				th[2] = new Thread(new ThreadStart(t.Retrieve));
				th[2].Start();
			}
			else
			{
				if(code == 1)
					t = new GrabData(13, domain, this.txtSearchInput.Text, regularExpressions);
				else if( code == 2)
					t = new GrabData(14, domain, this.txtSearchInput.Text, regularExpressions);
				else if( code == 3)
					t = new GrabData(15, domain, this.txtSearchInput.Text, regularExpressions);
				else
					return;
            
				lookups.Add(t);
				numOfThreads++;
				th[0] = new Thread(new ThreadStart(t.Retrieve));
				th[0].Start();
			}

			for(int x = 0;x < numOfThreads;x++)
			{
				th[x].Join();
			}

			this.multiThreadTargetData = "";

			// Results are written as "Engine$value" in lookup order, Google first when present.
			for(int x = 0;x < lookups.Count;x++)
			{
				GrabData data = (GrabData)lookups[x];
				int code1 = data.Code;
				if(code1 == 13)
					this.multiThreadTargetData += "Google$" + data.StrData;
				else if(code1 == 14)
				{
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "MSN$" + data.StrData;
				}
				else if(code1 == 15)
				{
					if(this.multiThreadTargetData != "")
						this.multiThreadTargetData += "|";
					this.multiThreadTargetData += "Yahoo!$" + data.StrData;
				}
			}

		}


		/// <summary>
		/// Runs on a worker thread. Downloads the page, lowercases it, walks the parsed tree to
		/// fill the counters, and rates each section as occurrences × keyword length ÷ section
		/// length, the share of characters the keyword covers. Example: "seo" found 4 times in 600
		/// body characters gives 12/600 = 0.02, shown as "2%".
		/// </summary>
		private void GrabKeywordDensity()
		{
			multiThreadTargetData = "";

			// TraverseHtmlTree adds to these fields, so they must be zeroed before each run.
			numOccurrencesInBody = 0;
			numOccurrencesInMeta = 0;
			numOccurrencesInTitle = 0;
			titleLength = 0;
			metaLength = 0;
			bodyLength	= 0;			
		
			try
            {
				GetWebResponse response = new GetWebResponse();
			
				string data = response.GetPageHTML(Explorer.LocationURL);

				HtmlDocument doc = HtmlDocument.Create(data.ToLower(), false);
				TraverseHtmlTree(doc.Nodes);

				double titlePer = 0;
				double metaPer = 0;
				double bodyPer = 0;
				string percentFormat = "{0:#.##%}";

				// A section with no text keeps density 0 instead of dividing by zero.
				if(titleLength != 0)
					titlePer = numOccurrencesInTitle*this.currentKeyword.Length/((double)this.titleLength);
				if(metaLength != 0)
					metaPer = numOccurrencesInMeta*this.currentKeyword.Length/((double)this.metaLength);
				if(bodyLength != 0)
					bodyPer = numOccurrencesInBody*this.currentKeyword.Length/((double)this.bodyLength);

				string titlePerString = String.Format(percentFormat, titlePer);

				// "#.##%" prints no digits for zero, giving "%", which becomes "0.00%". A value
				// under 1%, such as 0.005, prints ".5%" and gains a leading zero to become "0.5%".
				if(titlePerString == "%")
					titlePerString = "0.00%";
				else if(titlePerString[0] == '.')
					titlePerString = "0" + titlePerString;

				string metaPerString = String.Format(percentFormat, metaPer);
				
				if(metaPerString == "%")
					metaPerString = "0.00%";
				else if(metaPerString[0] == '.')
					metaPerString = "0" + metaPerString;

				string bodyPerString = String.Format(percentFormat, bodyPer);

				if(bodyPerString == "%")
					bodyPerString = "0.00%";
				else if(bodyPerString[0] == '.')
					bodyPerString = "0" + bodyPerString;

				// Always three pairs, in the fixed order title, meta, body.
				this.multiThreadTargetData = "Percent in Title$" + titlePerString + "|Percent in Meta$" + metaPerString + "|Percent in Body$" + bodyPerString;
				
			}
			catch(Exception e)
			{
				// On failure the shared string stays empty, and the popup receives that.
				MessageBox.Show(e.ToString());
			}
		}

		/// <summary>
		/// Recursive walk over element nodes only. Meta counts only with both name and content
		/// attributes and adds its content; title adds its text; every other element's text counts
		/// as body. Children of every element, meta and title included, are visited.
		/// </summary>
		private void TraverseHtmlTree(HtmlNodeCollection nodes)
		{
			foreach(HtmlNode node in nodes)
			{
				if(node.IsElement())
				{
					HtmlElement elem = (HtmlElement) node;
					
					//Meta Tags Attributes
					if(elem.Name == "meta")
					{
						if(elem.Attributes["name"] != null && elem.Attributes["content"] != null)
						{
							this.numOccurrencesInMeta += GetNumberOfOccurrences(elem.Attributes["content"].Value, this.currentKeyword);
							this.metaLength += elem.Attributes["content"].Value.Length;
						}
						
					}
					//Title Tags
					else if(elem.Name == "title")
					{
						if(elem.Text.Trim() != "")
						{
							this.numOccurrencesInTitle += GetNumberOfOccurrences(elem.Text, this.currentKeyword);
							this.titleLength += elem.Text.Length;
						}
					}
					//Body Text
					else
					{
						if(elem.Text.Trim() != "")
						{
							this.numOccurrencesInBody += GetNumberOfOccurrences(elem.Text, this.currentKeyword);
							this.bodyLength += elem.Text.Length;
						}

					}
					TraverseHtmlTree(elem.Nodes);
				}
			}
		}

		// Gets the number of occurrences in a string
		// Substring has to match caps
		private int GetNumberOfOccurrences(string input, string substring)
		{
			// Counts overlapping matches, because each search restarts one character after the
			// previous hit: "aaaa" searched for "aa" gives 3.
			int count = 0;
			int beginningIndex = 0;
			int sizeOfInput = input.Length;
			int endBeginningIndex = 0;
			int sizeofSearch = 0;

			// Stops when IndexOf returns -1 or the start position passes the end of the input.
			while(endBeginningIndex <= sizeOfInput && beginningIndex > -1)
			{
				sizeofSearch = sizeOfInput - endBeginningIndex;
				beginningIndex = input.IndexOf(substring,endBeginningIndex,sizeofSearch);
				if(beginningIndex == -1)
					break;
				endBeginningIndex = beginningIndex + 1;
				count++;
			}

			return count;
		}

		/// <summary>
		/// Shows Options modally, then rereads the config. The current engine is remembered by its
		/// slot in the old array, so a URL edited for that engine takes effect straight away.
		/// </summary>
		private void LoadOptionsForm()
		{
			PopupForms.OptionsForm optionsForm = new PopupForms.OptionsForm();
			optionsForm.TopMost = true;
			optionsForm.ShowDialog();
			int engineIndex = Array.IndexOf(EngineURLs, currentEngineURL);
			SetEngineUrls();
			currentEngineURL = EngineURLs[engineIndex];
		}

		/// <summary>
		/// Starts the grab on a worker thread and joins it at once, so the UI thread waits. The
		/// form is built only from complete data, and the shared string is cleared after the form
		/// closes.
		/// </summary>
		private void LoadEngineDataForm()
		{
			Thread th = new Thread(new ThreadStart(GrabEngineData));
			th.Start();
			th.Join();
			PopupForms.EngineData engineData = new PopupForms.EngineData(multiThreadTargetData);
			engineData.TopMost = true;
			engineData.ShowDialog();
			multiThreadTargetData = "";
		}

		/// <summary>
		/// Reads the ranking result that GrabRankingData left in multiThreadTargetData, so callers
		/// run that first. The domain is derived the same way, so the form shows what was queried.
		/// </summary>
		private void LoadRankingDataForm(string engine, string keyword)
		{

			Match m = Regex.Match(Explorer.IWebBrowser_get_LocationURL(), urlRegexPattern);
			string domain = m.Groups["a0"].Value;
			//Check if "www" is in domain, if so remove
			if(domain.IndexOf("www.") > -1)
			{
				domain = domain.Substring(4, domain.Length - 4);
			}
			PopupForms.RankingData rankingForm = new PopupForms.RankingData(domain, keyword, multiThreadTargetData);
			rankingForm.TopMost = true;
			rankingForm.ShowDialog();
		}

		/// <summary>
		/// Same worker-and-join pattern; currentKeyword must already be set because
		/// GrabKeywordDensity reads it.
		/// </summary>
		private void LoadKeywordDensityForm(string url, string keyword)
		{
			Thread th = new Thread(new ThreadStart(GrabKeywordDensity));
			th.Start();
			th.Join();
			PopupForms.KeywordDensity kwDensityPopup = new PopupForms.KeywordDensity(url, keyword, multiThreadTargetData);
			kwDensityPopup.TopMost = true;
			kwDensityPopup.ShowDialog();
		}

		/// <summary>
		/// Same worker-and-join pattern; GrabResponseHeader reads the browser's location itself.
		/// </summary>
		private void LoadResponseHeaderForm(string url)
		{
			Thread th = new Thread(new ThreadStart(GrabResponseHeader));
			th.Start();
			th.Join();
			PopupForms.ResponseHeader responseHeader = new PopupForms.ResponseHeader(multiThreadTargetData);
			responseHeader.TopMost = true;
			responseHeader.ShowDialog();
			multiThreadTargetData = "";
		}

		private void DownloadNewRegexFile()
		{
			DownloadFile(TOOLBAR_REGEX_URL, @"C:\Seo_Toolbar\Toolbar_reg.txt");
		}

		private void DownloadNewConfigFile()
		{
			DownloadFile(TOOLBAR_CONFIG_URL, @"C:\Seo_Toolbar\Toolbar_Config.xml");
		}

		/// <summary>
		/// Fetches url with a 4-second timeout and writes its body over filename; errors are shown,
		/// not thrown. The finally block reloads regularExpressions after every download, the
		/// config file included, and that reload can itself prompt and download again.
		/// </summary>
		private void DownloadFile(string url, string filename)
		{
			//Time in seconds
			int timeout = 4;

			WebResponse response = null;
			TextWriter tw = null;

			try
            {
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				request.UserAgent = "Mozilla/5.0+(compatible;+MSIE+6.0;+Windows+NT+5.1;+SV1;+.NET+CLR+1.1.4322;)";
				request.Timeout = timeout * 1000;
				response = request.GetResponse();

				string fileText = new StreamReader(response.GetResponseStream()).ReadToEnd();
				// The false argument overwrites the file instead of appending to it.
				tw = new StreamWriter(filename, false);
				tw.Write(fileText);

			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			finally
			{
				if(response != null)
					response.Close();

				if(tw != null)
					tw.Close();

				this.regularExpressions = GetRegularExpressions();
			}
		}

		/// <summary>
		/// Compares the first number captured from the version page with BUILD_VERSION: a latest of
		/// "2" against build 1 gives true. No match leaves latestBuild at 0 and gives false, and
		/// any exception also gives false.
		/// </summary>
		private bool NewerVersionAvailable()
		{
			try
			{
				GetWebResponse response = new GetWebResponse();
				string data = response.GetPageHTML(LatestToolbarURL);

				Regex objRegEx = new Regex(LatestToolbarRegex);
				MatchCollection ms = objRegEx.Matches(data);

				int latestBuild = 0;
				foreach(Match match in ms)
				{
					latestBuild = Convert.ToInt32(match.Groups[1].Value);
					break;
				}

				if(Convert.ToInt32(BUILD_VERSION) < latestBuild)
					return true;
				else 
					return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Downloads the regex file on a worker thread and joins it. It then checks for a newer
		/// build and offers to navigate to the download page.
		/// </summary>
		private void UpdateEngineParsingFile()
		{
			Thread th = new Thread(new ThreadStart(DownloadNewRegexFile));
			th.Start();
			th.Join();
			MessageBox.Show("SEO Toolbar v2.0 Updated!", "Update Status", MessageBoxButtons.OK, MessageBoxIcon.Information);

			if(NewerVersionAvailable())
			{
				if(MessageBox.Show("There appears to be a new version available for download.  Would you like to be redirected to the download area?", "Example Corp. Toolbar Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					RedirectToURL("http://www.vendorsite.example/seo-toolbar/");
				}
			}
		}

		private void RedirectToSEOTools()
		{
			RedirectToURL("http://www.toolhost.example/free-seo-tools/");
		}

		private void RedirectToToolbarHelp()
		{
			RedirectToURL("http://www.vendorsite.example/seo-forum/");
		}

		private void RedirectToZaltaZo()
		{
			RedirectToURL("http://www.vendorsite.example");
		}

		private void DisplayAbout()
		{
			PopupForms.nrAbout about = new PopupForms.nrAbout();
			about.TopMost = true;
			about.ShowDialog();
		}

		/// <summary>
		/// Ranking entry points need a non-blank keyword. Each one grabs with its GrabRankingData
		/// code (1 Google, 2 MSN, 3 Yahoo, 4 all) before showing the form.
		/// </summary>
		private void GoogleRanking()
		{
			if(this.txtSearchInput.Text.Trim() != "")
			{
				GrabRankingData(1);
				LoadRankingDataForm("Google", this.txtSearchInput.Text);
			}
			else
			{
				MessageBox.Show("Please enter a keyword.", "User Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void YahooRanking()
		{
			if(this.txtSearchInput.Text.Trim() != "")
			{
				GrabRankingData(3);
				LoadRankingDataForm("Yahoo!", this.txtSearchInput.Text);
			}
			else
			{
				MessageBox.Show("Please enter a keyword.", "User Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void MsnRanking()
		{
			if(this.txtSearchInput.Text.Trim() != "")
			{
				GrabRankingData(2);
				LoadRankingDataForm("MSN", this.txtSearchInput.Text);
			}
			else
			{
				MessageBox.Show("Please enter a keyword.", "User Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void AllEnginesRanking()
		{
			if(this.txtSearchInput.Text.Trim() != "")
			{
				GrabRankingData(4);
				LoadRankingDataForm("All Engines", this.txtSearchInput.Text);
			}
			else
			{
				MessageBox.Show("Please enter a keyword.", "User Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Stores the lowercased keyword for the worker before launching; the form receives the
		/// keyword as typed.
		/// </summary>
		private void KeywordDensity()
		{
			if(this.txtSearchInput.Text.Trim() != "")
			{
				this.currentKeyword = this.txtSearchInput.Text.ToLower();
				LoadKeywordDensityForm(Explorer.IWebBrowser_get_LocationURL(), this.txtSearchInput.Text);
			}
			else
			{
				MessageBox.Show("Please enter a keyword.", "User Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void HtmlValidation()
		{
			try
			{
				// The current URL is URL-encoded so its own query string stays inside the uri
				// parameter.
				RedirectToURL("http://validator.w3.org/check?uri=" + HttpUtility.UrlEncode(Explorer.IWebBrowser_get_LocationURL()));
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		private void SiteAnalyzer()
		{
			
			try
			{
				// Same encoding rule: the page URL is passed as a single encoded url parameter.
				RedirectToURL("http://www.toolhost.example/SiteAnalyzer/SiteAnalyzer.aspx?url=" + HttpUtility.UrlEncode(Explorer.LocationURL));
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}
		private void GetEngineData()
		{
			LoadEngineDataForm();
		}

		private void GetURL_IP()
		{
			try
			{
				Match m = Regex.Match(Explorer.IWebBrowser_get_LocationURL(), urlRegexPattern);
				string domain = m.Groups["a0"].Value;

				//Check if "www" is in domain, if so remove
				if(domain.IndexOf("www.") > -1)
				{
					domain = domain.Substring(4, domain.Length - 4);
				}

				System.Net.IPHostEntry entry = System.Net.Dns.GetHostByName("www." + domain);
				System.Net.IPAddress[] address = entry.AddressList;
				string display = "IP Address list for: " + domain;
                
				for(int i=0;i<address.Length;i++)
				{
					display +="\n" + address[i].ToString();
				}
                
				MessageBox.Show(display, "IP Address(es) of URL", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		private void GetLoadTime()
		{
			try
			{
				Match m = Regex.Match(Explorer.IWebBrowser_get_LocationURL(), urlRegexPattern);
				string domain = m.Groups["a0"].Value;

				//Check if "www" is in domain, if so remove
				if(domain.IndexOf("www.") > -1)
				{
					domain = domain.Substring(4, domain.Length - 4);
				}
			
				// Opens an external DNS timing page for the bare domain, which is appended without
				// encoding.
				RedirectToURL("http://www.dnsstuff.com/tools/dnstime.ch?name=" + domain + "&type=A");
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		private void GetPing()
		{
			try
			{
				Match m = Regex.Match(Explorer.IWebBrowser_get_LocationURL(), urlRegexPattern);
				string domain = m.Groups["a0"].Value;

				//Check if "www" is in domain, if so remove
				if(domain.IndexOf("www.") > -1)
				{
					domain = domain.Substring(4, domain.Length - 4);
				}

				// Opens an external ping page for the bare domain, appended without encoding.
				RedirectToURL("http://www.dnsstuff.com/tools/ping.ch?ip=" + domain);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		private void GetResponseHeader()
		{
			try
			{
				LoadResponseHeaderForm(Explorer.LocationURL);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		private void GetWhoisData()
		{
			try
			{
				Match m = Regex.Match(Explorer.IWebBrowser_get_LocationURL(), urlRegexPattern);
				string domain = m.Groups["a0"].Value;

				//Check if "www" is in domain, if so remove
				if(domain.IndexOf("www.") > -1)
				{
					domain = domain.Substring(4, domain.Length - 4);
				}

				// Opens an external whois page for the bare domain, appended without encoding.
				RedirectToURL("http://www.dnsstuff.com/tools/whois.ch?ip=" + domain);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		/// <summary>
		/// Saves an engine choice: updates the key and check mark, then rewrites the
		/// CurrentSearchEngine tag in the config text. The result is parsed with XmlDocument before
		/// Save, so text that is no longer well-formed throws and the file is not overwritten.
		/// </summary>
		private void UpdateCurrentEngineCheck(ToolBase toolBase)
		{
			try
			{
				currentSelectedEngineToolKey = toolBase.Key;

				SetEngineCheckedAppearance(toolBase);

				//Update xml file
				string filename = @"C:\Seo_Toolbar\Toolbar_Config.xml";

				//Use regex to replace everything within the tag.
				StreamReader sr = new StreamReader(filename);
				string strFile = sr.ReadToEnd();
				sr.Close();
				// '.' does not match line breaks, so the tag must open and close on one line to be
				// replaced; if no tag matches, the text is saved unchanged.
				string pattern =  "<CurrentSearchEngine>(.*)</CurrentSearchEngine>";
				strFile = Regex.Replace(strFile, pattern, "<CurrentSearchEngine>" + currentSelectedEngineToolKey + "</CurrentSearchEngine>");
				XmlDocument xml = new XmlDocument();
				xml.XmlResolver = null;
				xml.LoadXml(strFile);
				xml.Save(filename);
			}
			catch(Exception e)
			{
				MessageBox.Show("Exception occurred!: " + e.ToString());
			}
		}

		/// <summary>
		/// Central dispatcher for every popup-menu item. The outer switch has only a default
		/// branch, so the inner switch on the tool key runs for every click. Engine items save the
		/// choice, point currentEngineURL at the engine's slot and search at once.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch(this.txtSearchInput.Text.Replace("www.", "").Replace("/", ""))
			{
				default:
					switch(e.Tool.Key)
					{
						case "Options":
							LoadOptionsForm();
							break;
						case "Update SEO Toolbar Lite v2.0":
							UpdateEngineParsingFile();
							break;
						case "SEOTools":
							RedirectToSEOTools();
							break;
						case "Visit":
							RedirectToZaltaZo();
							break;
						case "About":
							DisplayAbout();
							break;
						case "Help":
							RedirectToToolbarHelp();
							break;
						case "Google Ranking":
							GoogleRanking();
							break;
						case "Yahoo Ranking":
							YahooRanking();
							break;
						case "MSN Ranking":
							MsnRanking();
							break;
						case "All Engines Ranking":
							AllEnginesRanking();
							break;
						case "Keyword Density":
							KeywordDensity();
							break;
						case "HTML validation":
							HtmlValidation();
							break;
						case "Site Analyzer":
							SiteAnalyzer();
							break;
						case "Get Engine Data":
							GetEngineData();
							break;
						case "Google Links":
							RedirectToEngineData("glink");
							break;
						case "Google Internal":
							RedirectToEngineData("gint");
							break;
						case "MSN Links":
							RedirectToEngineData("mlink");
							break;
						case "MSN Internal":
							RedirectToEngineData("mint");
							break;
						case "Yahoo! Links":
							RedirectToEngineData("ylink");
							break;
						case "Yahoo! Internal":
							RedirectToEngineData("yint");
							break;
						case "URL IP":
							GetURL_IP();
							break;
						case "Load Time":
							GetLoadTime();
							break;
						case "Ping":
							GetPing();
							break;
						case "Response Header":
							GetResponseHeader();
							break;
						case "Whois Data":
							GetWhoisData();
							break;
						// Slot indices here must match the constructor's switch and SetEngineUrls.
						case "Google":
							UpdateCurrentEngineCheck(e.Tool);
							currentEngineURL = EngineURLs[0];
							PerformSearch();
							break;
						case "Yahoo":
							UpdateCurrentEngineCheck(e.Tool);
							currentEngineURL = EngineURLs[3];
							PerformSearch();
							break;
						case "MSN":
							UpdateCurrentEngineCheck(e.Tool);
							currentEngineURL = EngineURLs[2];
							PerformSearch();
							break;
						case "AOL":
							UpdateCurrentEngineCheck(e.Tool);
							currentEngineURL = EngineURLs[1];
							PerformSearch();
							break;
						case "AltaVista":
							UpdateCurrentEngineCheck(e.Tool);
							currentEngineURL = EngineURLs[5];
							PerformSearch();
							break;
						case "Dmoz":
							UpdateCurrentEngineCheck(e.Tool);
							currentEngineURL = EngineURLs[7];
							PerformSearch();
							break;
						case "Teoma":
							UpdateCurrentEngineCheck(e.Tool);
							currentEngineURL = EngineURLs[6];
							PerformSearch();
							break;
						case "HotBot":
							UpdateCurrentEngineCheck(e.Tool);
							currentEngineURL = EngineURLs[10];
							PerformSearch();
							break;
						case "Alexa":
							UpdateCurrentEngineCheck(e.Tool);
							currentEngineURL = EngineURLs[4];
							PerformSearch();
							break;
						case "Google Directory":
							UpdateCurrentEngineCheck(e.Tool);
							currentEngineURL = EngineURLs[8];
							PerformSearch();
							break;
						case "Yahoo! Directory":
							UpdateCurrentEngineCheck(e.Tool);
							currentEngineURL = EngineURLs[9];
							PerformSearch();
							break;
						default:
							break;
					}
					break;
			}
			// Any tool click rearms select-all for the search box.
			bSelectText = true;
		}

		private void imgSEOLogo_Click(object sender, System.EventArgs e)
		{
			bSelectText = true;
		}

		private void btnGetLinks_Click(object sender, System.EventArgs e)
		{
			try
			{
				currentURL = Explorer.IWebBrowser_get_LocationURL();
				currentURL = currentURL.Replace("http://", "");
				Cursor.Current = Cursors.WaitCursor;
				
				Cursor.Current = Cursors.Default;
				bSelectText = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			PerformSearch();
		}

		/// <summary>
		/// Does nothing for a blank box. Otherwise it appends the URL-encoded text to the engine
		/// prefix; "seo tools" becomes "seo+tools".
		/// </summary>
		private void PerformSearch()
		{
			if(txtSearchInput.Text.Trim() != "")
			{
				string encodedStr = HttpUtility.UrlEncode(txtSearchInput.Text);
				RedirectToURL(currentEngineURL + encodedStr);
			}
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			RedirectToURL("http://www.vendorsite.example");
		}

		private void RedirectToEngineData(string engineCode)
		{
			Match m = Regex.Match(Explorer.IWebBrowser_get_LocationURL(), urlRegexPattern);
			string domain = m.Groups["a0"].Value;

			//Check if "www" is in domain, if so remove
			if(domain.IndexOf("www.") > -1)
			{
				domain = domain.Substring(4, domain.Length - 4);
			}

			string redirectUrl = "";
			if(engineCode == "glink")
			{
				redirectUrl = "http://www.google.com/search?hl=en&q=" + HttpUtility.UrlEncode("link:www.") +domain;
			}
			else if(engineCode == "gint")
			{
				redirectUrl = "http://www.google.com/search?hl=en&q=" + HttpUtility.UrlEncode("site:www.") +domain;
			}
			else if(engineCode == "mlink")
			{
				redirectUrl = "http://search.msn.com/results.aspx?q=" + HttpUtility.UrlEncode("link:www.") +domain;
			}
			else if(engineCode == "mint")
			{
				redirectUrl = "http://search.msn.com/results.aspx?q=" + HttpUtility.UrlEncode("site:www.") +domain;
			}
			else if(engineCode == "ylink")
			{
				redirectUrl = "http://search.yahoo.com/search?ei=UTF-8&fr=sfp&p=" + HttpUtility.UrlEncode("link:www.") + domain;
			}
			else if(engineCode == "yint")
			{
				redirectUrl = "http://search.yahoo.com/search?ei=UTF-8&fr=sfp&p=" + HttpUtility.UrlEncode("site:www.") + domain;
			}

			if(redirectUrl != "")
				RedirectToURL(redirectUrl);
		}

		/// <summary>
		/// All navigation goes through here. The four optional Navigate arguments are passed as
		/// null references, and any error is shown rather than thrown.
		/// </summary>
		private void RedirectToURL(string url)
		{
			try
			{
				object webBrowser2Flag, frame, postData, headers;
				webBrowser2Flag = frame = headers = postData = null;
				Explorer.IWebBrowser_Navigate(url, ref webBrowser2Flag, ref frame, ref postData, ref headers);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		/// <summary>
		/// Enter with non-blank text searches with the current engine, the same way PerformSearch
		/// does.
		/// </summary>
		private void txtSearchInput_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == ((char)13))
			{
				if(this.txtSearchInput.Text.Trim() != "")
				{
					RedirectToURL(currentEngineURL + HttpUtility.UrlEncode(txtSearchInput.Text));
				}
			}
		}
	}

}
