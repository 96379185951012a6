using System;
using System.Windows.Forms;
using BandObjectLib;
using SEO_Toolbar_v2;

namespace ExampleHost
{
	/// <summary>
	/// Does Internet Explorer's part for the toolbar and no more: it creates the toolbar, hands it
	/// the browser through the site call, and has an address box. Enter there navigates the browser;
	/// the box shows where the browser is now. No page is rendered.
	/// </summary>
	public class HostForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private SEO_Toolbarv2 toolbar;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.TextBox txtAddress;
		private WebBrowserClass browser = new WebBrowserClass();

		public HostForm()
		{
			InitializeComponent();
			this.browser.NavigateComplete += new EventHandler(this.browser_NavigateComplete);
			this.toolbar.SetSite(this.browser);
		}

		private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)13)
			{
				object flags, frame, postData, headers;
				flags = frame = postData = headers = null;
				this.browser.IWebBrowser_Navigate(this.txtAddress.Text, ref flags, ref frame, ref postData, ref headers);
				e.Handled = true;
			}
		}

		private void browser_NavigateComplete(object sender, EventArgs e)
		{
			this.txtAddress.Text = this.browser.LocationURL;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolbar = new SEO_Toolbar_v2.SEO_Toolbarv2();
			this.lblAddress = new System.Windows.Forms.Label();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Location = new System.Drawing.Point(0, 0);
			this.toolbar.Name = "toolbar";
			this.toolbar.TabIndex = 0;
			// 
			// lblAddress
			// 
			this.lblAddress.Location = new System.Drawing.Point(4, 32);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(56, 20);
			this.lblAddress.TabIndex = 1;
			this.lblAddress.Text = "Address";
			// 
			// txtAddress
			// 
			this.txtAddress.Location = new System.Drawing.Point(64, 30);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(696, 20);
			this.txtAddress.TabIndex = 2;
			this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
			// 
			// HostForm
			// 
			this.ClientSize = new System.Drawing.Size(768, 120);
			this.Controls.Add(this.toolbar);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.txtAddress);
			this.Name = "HostForm";
			this.Text = "Example host";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
