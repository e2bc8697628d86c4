/*
 * A small fixed-size dialog that collects one search string. A caller can seed the text box
 * through the constructor, and the caret is placed after that text. The dialog closes on the
 * button or on Return, and the caller then reads Find.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
namespace Comtest_RS232
{
	public class frmSearch : Form
	{
		private ButtonX btnSearch;
		private TextBoxX txtFind;
		private IContainer components = null;
		private string m_find;
		public frmSearch()
		{
			this.InitializeComponent();
			this.Find = "";
			this.SetFocusCursor();
		}
		public frmSearch(string selected)
		{
			this.InitializeComponent();
			this.Find = selected;
			this.SetFocusCursor();
		}
		private void SetFocusCursor()
		{
			// Moves the caret past any seeded text, so typing continues after it instead of
			// starting in front of it.
			this.txtFind.SelectionStart = this.txtFind.Text.Length;
			this.ActiveControl = this.txtFind;
		}
		public string Find
		{
			get
			{
				// Reads the text box on every get, so edits made after construction are what the
				// caller receives.
				this.m_find = this.txtFind.Text;
				return this.m_find;
			}
			set
			{
				this.m_find = value;
				this.txtFind.Text = this.m_find;
			}
		}
		private void btnSearch_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void txtFind_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				base.Close();
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSearch));
			this.btnSearch = new ButtonX();
			this.txtFind = new TextBoxX();
			base.SuspendLayout();
			this.btnSearch.AccessibleRole = AccessibleRole.PushButton;
			this.btnSearch.ColorTable = eButtonColor.Flat;
			this.btnSearch.Image = (System.Drawing.Image)resources.GetObject("btnSearch.Image");
			this.btnSearch.Location = new System.Drawing.Point(221, 7);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(23, 23);
			this.btnSearch.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
			this.txtFind.Border.Class = "TextBoxBorder";
			this.txtFind.Border.CornerType = eCornerType.Square;
			this.txtFind.Location = new System.Drawing.Point(12, 10);
			this.txtFind.Name = "txtFind";
			this.txtFind.PreventEnterBeep = true;
			this.txtFind.Size = new System.Drawing.Size(203, 20);
			this.txtFind.TabIndex = 2;
			this.txtFind.KeyUp += new KeyEventHandler(this.txtFind_KeyUp);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(256, 42);
			base.Controls.Add(this.txtFind);
			base.Controls.Add(this.btnSearch);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmSearch";
			this.Text = "Search";
			base.ResumeLayout(false);
		}
	}
}
