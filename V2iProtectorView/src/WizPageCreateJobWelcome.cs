/*
 * Shows the first page of the wizard: a bold title over a borderless, read-only intro text box,
 * with the page header and Back button hidden.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace V2iProtectorView
{
	/// <summary>
	/// Introduction page for the Backup Wizard
	/// </summary>
	public class WizPageCreateJobWelcome : V2iConsoleControls.WizardPage
	{
		private System.Windows.Forms.Label m_labelTitle;
		private System.Windows.Forms.TextBox m_tbIntro;

		private System.ComponentModel.IContainer components = null;

		public WizPageCreateJobWelcome()
		{
			InitializeComponent();

			// Strings from StringTable replace the resource defaults, so they must be set after
			// InitializeComponent.
			m_tbIntro.Text = StringTable.GetString( Str.TB_CREATEJOB_WELCOME_INTRO );
			m_labelTitle.Text = StringTable.GetString( Str.LABEL_CREATEJOB_WELCOME_TITLE );
			// The new font is bold and 4 points larger than the designer font, e.g. 8 pt becomes
			// 12 pt bold.
			m_labelTitle.Font = new Font( m_labelTitle.Font.FontFamily, m_labelTitle.Font.Size + 4,
				FontStyle.Bold );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCreateJobWelcome));
			this.m_labelTitle = new System.Windows.Forms.Label();
			this.m_tbIntro = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// m_labelTitle
			// 
			this.m_labelTitle.AccessibleDescription = ((string)(resources.GetObject("m_labelTitle.AccessibleDescription")));
			this.m_labelTitle.AccessibleName = ((string)(resources.GetObject("m_labelTitle.AccessibleName")));
			this.m_labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelTitle.Anchor")));
			this.m_labelTitle.AutoSize = ((bool)(resources.GetObject("m_labelTitle.AutoSize")));
			this.m_labelTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelTitle.Dock")));
			this.m_labelTitle.Enabled = ((bool)(resources.GetObject("m_labelTitle.Enabled")));
			this.m_labelTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelTitle.Font = ((System.Drawing.Font)(resources.GetObject("m_labelTitle.Font")));
			this.m_labelTitle.Image = ((System.Drawing.Image)(resources.GetObject("m_labelTitle.Image")));
			this.m_labelTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelTitle.ImageAlign")));
			this.m_labelTitle.ImageIndex = ((int)(resources.GetObject("m_labelTitle.ImageIndex")));
			this.m_labelTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelTitle.ImeMode")));
			this.m_labelTitle.Location = ((System.Drawing.Point)(resources.GetObject("m_labelTitle.Location")));
			this.m_labelTitle.Name = "m_labelTitle";
			this.m_labelTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelTitle.RightToLeft")));
			this.m_labelTitle.Size = ((System.Drawing.Size)(resources.GetObject("m_labelTitle.Size")));
			this.m_labelTitle.TabIndex = ((int)(resources.GetObject("m_labelTitle.TabIndex")));
			this.m_labelTitle.Text = resources.GetString("m_labelTitle.Text");
			this.m_labelTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelTitle.TextAlign")));
			this.m_labelTitle.Visible = ((bool)(resources.GetObject("m_labelTitle.Visible")));
			// 
			// m_tbIntro
			// 
			this.m_tbIntro.AcceptsReturn = true;
			this.m_tbIntro.AccessibleDescription = ((string)(resources.GetObject("m_tbIntro.AccessibleDescription")));
			this.m_tbIntro.AccessibleName = ((string)(resources.GetObject("m_tbIntro.AccessibleName")));
			this.m_tbIntro.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbIntro.Anchor")));
			this.m_tbIntro.AutoSize = ((bool)(resources.GetObject("m_tbIntro.AutoSize")));
			this.m_tbIntro.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbIntro.BackgroundImage")));
			this.m_tbIntro.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_tbIntro.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbIntro.Dock")));
			this.m_tbIntro.Enabled = ((bool)(resources.GetObject("m_tbIntro.Enabled")));
			this.m_tbIntro.Font = ((System.Drawing.Font)(resources.GetObject("m_tbIntro.Font")));
			this.m_tbIntro.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbIntro.ImeMode")));
			this.m_tbIntro.Location = ((System.Drawing.Point)(resources.GetObject("m_tbIntro.Location")));
			this.m_tbIntro.MaxLength = ((int)(resources.GetObject("m_tbIntro.MaxLength")));
			this.m_tbIntro.Multiline = ((bool)(resources.GetObject("m_tbIntro.Multiline")));
			this.m_tbIntro.Name = "m_tbIntro";
			this.m_tbIntro.PasswordChar = ((char)(resources.GetObject("m_tbIntro.PasswordChar")));
			this.m_tbIntro.ReadOnly = true;
			this.m_tbIntro.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbIntro.RightToLeft")));
			this.m_tbIntro.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbIntro.ScrollBars")));
			this.m_tbIntro.Size = ((System.Drawing.Size)(resources.GetObject("m_tbIntro.Size")));
			this.m_tbIntro.TabIndex = ((int)(resources.GetObject("m_tbIntro.TabIndex")));
			this.m_tbIntro.TabStop = false;
			this.m_tbIntro.Text = resources.GetString("m_tbIntro.Text");
			this.m_tbIntro.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbIntro.TextAlign")));
			this.m_tbIntro.Visible = ((bool)(resources.GetObject("m_tbIntro.Visible")));
			this.m_tbIntro.WordWrap = ((bool)(resources.GetObject("m_tbIntro.WordWrap")));
			// 
			// WizPageCreateJobWelcome
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.m_tbIntro,
																		  this.m_labelTitle});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageCreateJobWelcome";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowButtonBack = false;
			this.ShowHeader = false;
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);
		}
		#endregion
	}
}
