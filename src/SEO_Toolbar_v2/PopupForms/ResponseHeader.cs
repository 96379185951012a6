namespace SEO_Toolbar_v2.PopupForms
{
	/// <summary>
	/// The current page's HTTP response headers, read-only.
	/// </summary>
	public class ResponseHeader : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox txtHeaders;
		private System.Windows.Forms.Button btnClose;

		public ResponseHeader(string data)
		{
			InitializeComponent();
			this.txtHeaders.Text = data;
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
			this.txtHeaders = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtHeaders
			// 
			this.txtHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHeaders.Font = new System.Drawing.Font("Verdana", 8F);
			this.txtHeaders.Multiline = true;
			this.txtHeaders.Name = "txtHeaders";
			this.txtHeaders.ReadOnly = true;
			this.txtHeaders.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtHeaders.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(420, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			// 
			// ResponseHeader
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(420, 300);
			this.Controls.Add(this.txtHeaders);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ResponseHeader";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Response Header";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
