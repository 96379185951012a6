/*
 * Lays out a bold header, a scrolling two-column table (60% label, 40% value) and a Close button.
 * Derived forms pass a title, a header and the pair string to the protected constructor. Each
 * "|"-separated pair becomes one table row. Close is both the accept and the cancel button.
 */
namespace SEO_Toolbar_v2.PopupForms
{
	/// <summary>
	/// A window of rows as the toolbar hands them on: "label$value" pairs joined by "|", one row
	/// each, under a header line.
	/// </summary>
	public class PairsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.TableLayoutPanel tblRows;
		private System.Windows.Forms.Button btnClose;

		protected PairsForm(string title, string header, string data)
		{
			InitializeComponent();
			this.Text = title;
			this.lblHeader.Text = header;
			foreach(string pair in data.Split('|'))
			{
				string[] values = pair.Split('$');
				// A piece with no "$" or with more than one is skipped. For example, "a$b$c" adds
				// nothing, and an empty data string splits to one empty piece, so the table stays
				// empty.
				if(values.Length == 2)
				{
					this.tblRows.Controls.Add(NewCell(values[0]));
					this.tblRows.Controls.Add(NewCell(values[1]));
				}
			}
		}

		private System.Windows.Forms.Label NewCell(string text)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.AutoSize = true;
			label.Font = new System.Drawing.Font("Verdana", 8F);
			label.Text = text;
			return label;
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
			this.lblHeader = new System.Windows.Forms.Label();
			this.tblRows = new System.Windows.Forms.TableLayoutPanel();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHeader.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Padding = new System.Windows.Forms.Padding(6);
			this.lblHeader.Size = new System.Drawing.Size(344, 44);
			this.lblHeader.TabIndex = 0;
			// 
			// tblRows
			// 
			this.tblRows.AutoScroll = true;
			this.tblRows.ColumnCount = 2;
			this.tblRows.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tblRows.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tblRows.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblRows.Name = "tblRows";
			this.tblRows.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.tblRows.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(344, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			// 
			// PairsForm
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(344, 320);
			this.Controls.Add(this.tblRows);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "PairsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}

		#endregion
	}
}
