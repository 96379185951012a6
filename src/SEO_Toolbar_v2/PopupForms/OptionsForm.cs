/*
 * Loads the toolbar's XML configuration and builds one two-column row per child element: a check
 * box for each EngineData child and a labelled text box for each SearchEngines child. Each editor
 * is remembered against its node. Nothing reaches disk until OK: its click handler copies every
 * editor back into its node and saves the whole document over the same file, and the button's OK
 * DialogResult then closes the dialog. Cancel closes without writing.
 */
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace SEO_Toolbar_v2.PopupForms
{
	/// <summary>
	/// Edits C:\Seo_Toolbar\Toolbar_Config.xml: a check box for each EngineData figure and a text box
	/// for each SearchEngines URL. OK saves them; Cancel leaves the file as it was.
	/// </summary>
	public class OptionsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tblOptions;
		private System.Windows.Forms.FlowLayoutPanel pnlButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private string filename = @"C:\Seo_Toolbar\Toolbar_Config.xml";
		private XmlDocument config = new XmlDocument();
		private Hashtable editors = new Hashtable();

		public OptionsForm()
		{
			InitializeComponent();
			// With no resolver set, Load fetches no external DTD or entity that the file refers
			// to.
			config.XmlResolver = null;
			config.Load(filename);
			foreach(XmlNode node in config.SelectNodes("//EngineData/*"))
			{
				CheckBox checkBox = new CheckBox();
				checkBox.AutoSize = true;
				// Only the exact text "true" checks the box, so "True" or " true" shows it
				// unchecked, and OK then writes "false".
				checkBox.Checked = node.InnerText == "true";
				checkBox.Text = node.Name;
				// The check box already shows the element name, so an empty label fills the first
				// column and keeps each pair on its own row.
				AddRow(node, new Label(), checkBox);
			}
			foreach(XmlNode node in config.SelectNodes("//SearchEngines/*"))
			{
				Label label = new Label();
				label.AutoSize = true;
				label.Text = node.Name;
				TextBox textBox = new TextBox();
				textBox.Text = node.InnerText;
				textBox.Width = 280;
				AddRow(node, label, textBox);
			}
		}

		private void AddRow(XmlNode node, Control label, Control editor)
		{
			this.tblOptions.Controls.Add(label);
			this.tblOptions.Controls.Add(editor);
			// The editor is keyed by its node, so OK can write each value straight back into the
			// element it came from.
			editors[node] = editor;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			foreach(DictionaryEntry entry in editors)
			{
				CheckBox checkBox = entry.Value as CheckBox;
				((XmlNode)entry.Key).InnerText = checkBox != null ? (checkBox.Checked ? "true" : "false") : ((Control)entry.Value).Text;
			}
			config.Save(filename);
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
			this.tblOptions = new System.Windows.Forms.TableLayoutPanel();
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblOptions
			// 
			this.tblOptions.AutoScroll = true;
			this.tblOptions.ColumnCount = 2;
			this.tblOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblOptions.Name = "tblOptions";
			this.tblOptions.Padding = new System.Windows.Forms.Padding(6);
			this.tblOptions.TabIndex = 0;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(420, 32);
			this.pnlButtons.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// OptionsForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 520);
			this.Controls.Add(this.tblOptions);
			this.Controls.Add(this.pnlButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Options";
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
