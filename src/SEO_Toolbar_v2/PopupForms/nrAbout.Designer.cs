namespace SEO_Toolbar_v2.PopupForms
{
	public class nrAbout : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Microsoft.Samples.RegionBuilder regionBuilder1;
		private Microsoft.Samples.CurvedPanel curvedPanel1;
		private Microsoft.Samples.CurvedPanel curvedPanel3;
		private Microsoft.Samples.CurvedPanel curvedPanel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Microsoft.Samples.CurvedPanel curvedPanel4;
		private System.Windows.Forms.LinkLabel linkLabel1;

		public nrAbout()
		{
			InitializeComponent();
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
			this.components = new System.ComponentModel.Container();
			this.regionBuilder1 = new Microsoft.Samples.RegionBuilder(this.components);
			this.curvedPanel1 = new Microsoft.Samples.CurvedPanel();
			this.curvedPanel3 = new Microsoft.Samples.CurvedPanel();
			this.curvedPanel2 = new Microsoft.Samples.CurvedPanel();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.curvedPanel4 = new Microsoft.Samples.CurvedPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.curvedPanel1.SuspendLayout();
			this.curvedPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// regionBuilder1
			// 
			this.regionBuilder1.MakeFormRegion = true;
			this.regionBuilder1.ParentForm = this;
			// 
			// curvedPanel1
			// 
			this.curvedPanel1.AddToFormRegion = true;
			this.curvedPanel1.Controls.Add(this.curvedPanel3);
			this.curvedPanel1.Controls.Add(this.curvedPanel2);
			this.curvedPanel1.Controls.Add(this.curvedPanel4);
			this.curvedPanel1.Controls.Add(this.label2);
			this.curvedPanel1.DrawBorder = false;
			this.curvedPanel1.FillColor = System.Drawing.SystemColors.Control;
			this.curvedPanel1.FillTransparency = 0D;
			this.curvedPanel1.FormBehavior = ((Microsoft.Samples.FormBehaviors)(((Microsoft.Samples.FormBehaviors.FormDraggable | Microsoft.Samples.FormBehaviors.FormAutoSnap)
						| Microsoft.Samples.FormBehaviors.FormDraggableCursors)));
			this.curvedPanel1.Location = new System.Drawing.Point(10, 6);
			this.curvedPanel1.Name = "curvedPanel1";
			this.curvedPanel1.ShowFormBehaviorGlyph = false;
			this.curvedPanel1.Size = new System.Drawing.Size(374, 314);
			this.curvedPanel1.TabIndex = 0;
			this.curvedPanel1.Text = "curvedPanel1";
			// 
			// curvedPanel3
			// 
			this.curvedPanel3.AddToFormRegion = true;
			this.curvedPanel3.FillColor = System.Drawing.SystemColors.Control;
			this.curvedPanel3.FillTransparency = 0D;
			this.curvedPanel3.ForeColor = System.Drawing.Color.DimGray;
			this.curvedPanel3.FormBehavior = Microsoft.Samples.FormBehaviors.Default;
			this.curvedPanel3.Location = new System.Drawing.Point(312, 14);
			this.curvedPanel3.Name = "curvedPanel3";
			this.curvedPanel3.Size = new System.Drawing.Size(48, 48);
			this.curvedPanel3.TabIndex = 4;
			this.curvedPanel3.Text = "curvedPanel3";
			// 
			// curvedPanel2
			// 
			this.curvedPanel2.AddToFormRegion = true;
			this.curvedPanel2.Controls.Add(this.linkLabel1);
			this.curvedPanel2.Controls.Add(this.label1);
			this.curvedPanel2.FillColor = System.Drawing.SystemColors.Control;
			this.curvedPanel2.Location = new System.Drawing.Point(14, 70);
			this.curvedPanel2.Name = "curvedPanel2";
			this.curvedPanel2.Size = new System.Drawing.Size(344, 192);
			this.curvedPanel2.TabIndex = 3;
			this.curvedPanel2.Text = "curvedPanel2";
			// 
			// linkLabel1
			// 
			this.linkLabel1.BackColor = System.Drawing.SystemColors.Control;
			this.linkLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.linkLabel1.Location = new System.Drawing.Point(102, 150);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(108, 16);
			this.linkLabel1.TabIndex = 1;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "toolbar@vendor.example";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label1.Font = new System.Drawing.Font("Verdana", 8F);
			this.label1.Location = new System.Drawing.Point(32, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(282, 88);
			this.label1.TabIndex = 0;
			this.label1.Text = "Fabrikam Toolbar v2.0 was developed to be a one stop, all inclusive toolbar for SE" +
				"O professionals and web developers.  Fabrikam Toolbar v2.0 does not collect any " +
				"information at any time.  All configurations are saved on your local disk.  Sugg" +
				"estions, bugs, and praise can be sent to:";
			// 
			// curvedPanel4
			// 
			this.curvedPanel4.AddToFormRegion = true;
			this.curvedPanel4.FillColor = System.Drawing.SystemColors.Control;
			this.curvedPanel4.FillTransparency = 0D;
			this.curvedPanel4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.curvedPanel4.FormBehavior = ((Microsoft.Samples.FormBehaviors)(((Microsoft.Samples.FormBehaviors.FormDraggable | Microsoft.Samples.FormBehaviors.FormAutoSnap)
						| Microsoft.Samples.FormBehaviors.FormDraggableCursors)));
			this.curvedPanel4.Location = new System.Drawing.Point(50, 38);
			this.curvedPanel4.Name = "curvedPanel4";
			this.curvedPanel4.Size = new System.Drawing.Size(242, 32);
			this.curvedPanel4.TabIndex = 2;
			this.curvedPanel4.Text = "  Fabrikam Toolbar v2.0 About";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Control;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label2.Font = new System.Drawing.Font("Verdana", 8F);
			this.label2.Location = new System.Drawing.Point(36, 284);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(298, 14);
			this.label2.TabIndex = 1;
			this.label2.Text = "Copyright 2006 Fabrikam";
			// 
			// nrAbout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(396, 323);
			this.Controls.Add(this.curvedPanel1);
			this.Name = "nrAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Fabrikam Toolbar V2.0 About";
			this.Load += new System.EventHandler(this.nrAbout_Load);
			this.curvedPanel1.ResumeLayout(false);
			this.curvedPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

        private void nrAbout_Load(object sender, System.EventArgs e)
        {

        }
	}
}
