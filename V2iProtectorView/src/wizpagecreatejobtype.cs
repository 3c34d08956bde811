/*
 * Lets the user pick a full or incremental image backup for a job object that the caller passes
 * in. The constructor stores the job and replaces the designer text with localized strings.
 * Activate sets the radio buttons from the job's IncrementalSupport flag. Next writes the choice
 * back to the same job object, so the calling wizard sees it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using V2iConsoleControls;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Wizard page for selecting the backup type of a new image job.
	/// </summary>
	public class WizPageCreateJobType : WizardPage
	{
		private System.Windows.Forms.Label	m_labelType;
		private System.Windows.Forms.RadioButton	m_rbFull;
		private System.Windows.Forms.RadioButton	m_rbIncremental;
		private System.Windows.Forms.Label	m_labelFullDescription;
		private System.Windows.Forms.Label	m_labelIncrementalDescription;
		private System.Windows.Forms.Label	m_labelNote;
		private System.Windows.Forms.Panel pnlIcon;
		/// <summary>
		/// Activate reads this job and Next writes to it, so it must be non-null before either
		/// runs.
		/// </summary>
		private PQV2IOBJLib.ImageJob m_ImageJob = null;
		private System.ComponentModel.IContainer components = null;

		public WizPageCreateJobType(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.ImageJob ij)
		{
			// This call is required by the ClassDesigner.
			InitializeComponent();

			m_ImageJob = ij;

			// Setup resources
			HeaderTitle = StringTable.GetString(Str.LABEL_CREATEJOB_TYPE_TITLE);
			// These texts run after InitializeComponent, so they overwrite the values it loaded
			// from resources.
			HeaderDescription = StringTable.GetString(Str.LABEL_CREATEJOB_TYPE_SUBTITLE);
			m_labelType.Text = StringTable.GetString(Str.LABEL_CREATEJOB_TYPE_SELECT);
			m_rbFull.Text = StringTable.GetString(Str.RB_CREATEJOB_TYPE_FULL);
			m_rbIncremental.Text = StringTable.GetString(Str.RB_CREATEJOB_TYPE_INCREMENTAL);
			m_labelFullDescription.Text = StringTable.GetString(Str.LABEL_CREATEJOB_TYPE_FULLDESCR);
			m_labelIncrementalDescription.Text = StringTable.GetString(Str.LABEL_CREATEJOB_TYPE_INCREMENTALDESCR);
			m_labelNote.Text = StringTable.GetString(Str.LABEL_CREATEJOB_TYPE_NOTE);
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is null unless the designer added non-control components, hence the
				// guard.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCreateJobType));
			this.m_labelType = new System.Windows.Forms.Label();
			this.m_rbFull = new System.Windows.Forms.RadioButton();
			this.m_rbIncremental = new System.Windows.Forms.RadioButton();
			this.m_labelFullDescription = new System.Windows.Forms.Label();
			this.m_labelIncrementalDescription = new System.Windows.Forms.Label();
			this.m_labelNote = new System.Windows.Forms.Label();
			this.pnlIcon = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// m_labelType
			// 
			this.m_labelType.AccessibleDescription = resources.GetString("m_labelType.AccessibleDescription");
			this.m_labelType.AccessibleName = resources.GetString("m_labelType.AccessibleName");
			this.m_labelType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelType.Anchor")));
			this.m_labelType.AutoSize = ((bool)(resources.GetObject("m_labelType.AutoSize")));
			this.m_labelType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelType.Dock")));
			this.m_labelType.Enabled = ((bool)(resources.GetObject("m_labelType.Enabled")));
			this.m_labelType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelType.Font = ((System.Drawing.Font)(resources.GetObject("m_labelType.Font")));
			this.m_labelType.Image = ((System.Drawing.Image)(resources.GetObject("m_labelType.Image")));
			this.m_labelType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelType.ImageAlign")));
			this.m_labelType.ImageIndex = ((int)(resources.GetObject("m_labelType.ImageIndex")));
			this.m_labelType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelType.ImeMode")));
			this.m_labelType.Location = ((System.Drawing.Point)(resources.GetObject("m_labelType.Location")));
			this.m_labelType.Name = "m_labelType";
			this.m_labelType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelType.RightToLeft")));
			this.m_labelType.Size = ((System.Drawing.Size)(resources.GetObject("m_labelType.Size")));
			this.m_labelType.TabIndex = ((int)(resources.GetObject("m_labelType.TabIndex")));
			this.m_labelType.Text = resources.GetString("m_labelType.Text");
			this.m_labelType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelType.TextAlign")));
			this.m_labelType.Visible = ((bool)(resources.GetObject("m_labelType.Visible")));
			// 
			// m_rbFull
			// 
			this.m_rbFull.AccessibleDescription = resources.GetString("m_rbFull.AccessibleDescription");
			this.m_rbFull.AccessibleName = resources.GetString("m_rbFull.AccessibleName");
			this.m_rbFull.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_rbFull.Anchor")));
			this.m_rbFull.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_rbFull.Appearance")));
			this.m_rbFull.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_rbFull.BackgroundImage")));
			this.m_rbFull.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbFull.CheckAlign")));
			this.m_rbFull.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_rbFull.Dock")));
			this.m_rbFull.Enabled = ((bool)(resources.GetObject("m_rbFull.Enabled")));
			this.m_rbFull.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_rbFull.FlatStyle")));
			this.m_rbFull.Font = ((System.Drawing.Font)(resources.GetObject("m_rbFull.Font")));
			this.m_rbFull.Image = ((System.Drawing.Image)(resources.GetObject("m_rbFull.Image")));
			this.m_rbFull.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbFull.ImageAlign")));
			this.m_rbFull.ImageIndex = ((int)(resources.GetObject("m_rbFull.ImageIndex")));
			this.m_rbFull.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_rbFull.ImeMode")));
			this.m_rbFull.Location = ((System.Drawing.Point)(resources.GetObject("m_rbFull.Location")));
			this.m_rbFull.Name = "m_rbFull";
			this.m_rbFull.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_rbFull.RightToLeft")));
			this.m_rbFull.Size = ((System.Drawing.Size)(resources.GetObject("m_rbFull.Size")));
			this.m_rbFull.TabIndex = ((int)(resources.GetObject("m_rbFull.TabIndex")));
			this.m_rbFull.Text = resources.GetString("m_rbFull.Text");
			this.m_rbFull.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbFull.TextAlign")));
			this.m_rbFull.Visible = ((bool)(resources.GetObject("m_rbFull.Visible")));
			// 
			// m_rbIncremental
			// 
			this.m_rbIncremental.AccessibleDescription = resources.GetString("m_rbIncremental.AccessibleDescription");
			this.m_rbIncremental.AccessibleName = resources.GetString("m_rbIncremental.AccessibleName");
			this.m_rbIncremental.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_rbIncremental.Anchor")));
			this.m_rbIncremental.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_rbIncremental.Appearance")));
			this.m_rbIncremental.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_rbIncremental.BackgroundImage")));
			this.m_rbIncremental.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbIncremental.CheckAlign")));
			this.m_rbIncremental.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_rbIncremental.Dock")));
			this.m_rbIncremental.Enabled = ((bool)(resources.GetObject("m_rbIncremental.Enabled")));
			this.m_rbIncremental.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_rbIncremental.FlatStyle")));
			this.m_rbIncremental.Font = ((System.Drawing.Font)(resources.GetObject("m_rbIncremental.Font")));
			this.m_rbIncremental.Image = ((System.Drawing.Image)(resources.GetObject("m_rbIncremental.Image")));
			this.m_rbIncremental.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbIncremental.ImageAlign")));
			this.m_rbIncremental.ImageIndex = ((int)(resources.GetObject("m_rbIncremental.ImageIndex")));
			this.m_rbIncremental.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_rbIncremental.ImeMode")));
			this.m_rbIncremental.Location = ((System.Drawing.Point)(resources.GetObject("m_rbIncremental.Location")));
			this.m_rbIncremental.Name = "m_rbIncremental";
			this.m_rbIncremental.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_rbIncremental.RightToLeft")));
			this.m_rbIncremental.Size = ((System.Drawing.Size)(resources.GetObject("m_rbIncremental.Size")));
			this.m_rbIncremental.TabIndex = ((int)(resources.GetObject("m_rbIncremental.TabIndex")));
			this.m_rbIncremental.Text = resources.GetString("m_rbIncremental.Text");
			this.m_rbIncremental.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbIncremental.TextAlign")));
			this.m_rbIncremental.Visible = ((bool)(resources.GetObject("m_rbIncremental.Visible")));
			// 
			// m_labelFullDescription
			// 
			this.m_labelFullDescription.AccessibleDescription = resources.GetString("m_labelFullDescription.AccessibleDescription");
			this.m_labelFullDescription.AccessibleName = resources.GetString("m_labelFullDescription.AccessibleName");
			this.m_labelFullDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelFullDescription.Anchor")));
			this.m_labelFullDescription.AutoSize = ((bool)(resources.GetObject("m_labelFullDescription.AutoSize")));
			this.m_labelFullDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelFullDescription.Dock")));
			this.m_labelFullDescription.Enabled = ((bool)(resources.GetObject("m_labelFullDescription.Enabled")));
			this.m_labelFullDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelFullDescription.Font = ((System.Drawing.Font)(resources.GetObject("m_labelFullDescription.Font")));
			this.m_labelFullDescription.Image = ((System.Drawing.Image)(resources.GetObject("m_labelFullDescription.Image")));
			this.m_labelFullDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFullDescription.ImageAlign")));
			this.m_labelFullDescription.ImageIndex = ((int)(resources.GetObject("m_labelFullDescription.ImageIndex")));
			this.m_labelFullDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelFullDescription.ImeMode")));
			this.m_labelFullDescription.Location = ((System.Drawing.Point)(resources.GetObject("m_labelFullDescription.Location")));
			this.m_labelFullDescription.Name = "m_labelFullDescription";
			this.m_labelFullDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelFullDescription.RightToLeft")));
			this.m_labelFullDescription.Size = ((System.Drawing.Size)(resources.GetObject("m_labelFullDescription.Size")));
			this.m_labelFullDescription.TabIndex = ((int)(resources.GetObject("m_labelFullDescription.TabIndex")));
			this.m_labelFullDescription.Text = resources.GetString("m_labelFullDescription.Text");
			this.m_labelFullDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFullDescription.TextAlign")));
			this.m_labelFullDescription.Visible = ((bool)(resources.GetObject("m_labelFullDescription.Visible")));
			// 
			// m_labelIncrementalDescription
			// 
			this.m_labelIncrementalDescription.AccessibleDescription = resources.GetString("m_labelIncrementalDescription.AccessibleDescription");
			this.m_labelIncrementalDescription.AccessibleName = resources.GetString("m_labelIncrementalDescription.AccessibleName");
			this.m_labelIncrementalDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelIncrementalDescription.Anchor")));
			this.m_labelIncrementalDescription.AutoSize = ((bool)(resources.GetObject("m_labelIncrementalDescription.AutoSize")));
			this.m_labelIncrementalDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelIncrementalDescription.Dock")));
			this.m_labelIncrementalDescription.Enabled = ((bool)(resources.GetObject("m_labelIncrementalDescription.Enabled")));
			this.m_labelIncrementalDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelIncrementalDescription.Font = ((System.Drawing.Font)(resources.GetObject("m_labelIncrementalDescription.Font")));
			this.m_labelIncrementalDescription.Image = ((System.Drawing.Image)(resources.GetObject("m_labelIncrementalDescription.Image")));
			this.m_labelIncrementalDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelIncrementalDescription.ImageAlign")));
			this.m_labelIncrementalDescription.ImageIndex = ((int)(resources.GetObject("m_labelIncrementalDescription.ImageIndex")));
			this.m_labelIncrementalDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelIncrementalDescription.ImeMode")));
			this.m_labelIncrementalDescription.Location = ((System.Drawing.Point)(resources.GetObject("m_labelIncrementalDescription.Location")));
			this.m_labelIncrementalDescription.Name = "m_labelIncrementalDescription";
			this.m_labelIncrementalDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelIncrementalDescription.RightToLeft")));
			this.m_labelIncrementalDescription.Size = ((System.Drawing.Size)(resources.GetObject("m_labelIncrementalDescription.Size")));
			this.m_labelIncrementalDescription.TabIndex = ((int)(resources.GetObject("m_labelIncrementalDescription.TabIndex")));
			this.m_labelIncrementalDescription.Text = resources.GetString("m_labelIncrementalDescription.Text");
			this.m_labelIncrementalDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelIncrementalDescription.TextAlign")));
			this.m_labelIncrementalDescription.Visible = ((bool)(resources.GetObject("m_labelIncrementalDescription.Visible")));
			// 
			// m_labelNote
			// 
			this.m_labelNote.AccessibleDescription = resources.GetString("m_labelNote.AccessibleDescription");
			this.m_labelNote.AccessibleName = resources.GetString("m_labelNote.AccessibleName");
			this.m_labelNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelNote.Anchor")));
			this.m_labelNote.AutoSize = ((bool)(resources.GetObject("m_labelNote.AutoSize")));
			this.m_labelNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelNote.Dock")));
			this.m_labelNote.Enabled = ((bool)(resources.GetObject("m_labelNote.Enabled")));
			this.m_labelNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelNote.Font = ((System.Drawing.Font)(resources.GetObject("m_labelNote.Font")));
			this.m_labelNote.Image = ((System.Drawing.Image)(resources.GetObject("m_labelNote.Image")));
			this.m_labelNote.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelNote.ImageAlign")));
			this.m_labelNote.ImageIndex = ((int)(resources.GetObject("m_labelNote.ImageIndex")));
			this.m_labelNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelNote.ImeMode")));
			this.m_labelNote.Location = ((System.Drawing.Point)(resources.GetObject("m_labelNote.Location")));
			this.m_labelNote.Name = "m_labelNote";
			this.m_labelNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelNote.RightToLeft")));
			this.m_labelNote.Size = ((System.Drawing.Size)(resources.GetObject("m_labelNote.Size")));
			this.m_labelNote.TabIndex = ((int)(resources.GetObject("m_labelNote.TabIndex")));
			this.m_labelNote.Text = resources.GetString("m_labelNote.Text");
			this.m_labelNote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelNote.TextAlign")));
			this.m_labelNote.Visible = ((bool)(resources.GetObject("m_labelNote.Visible")));
			// 
			// pnlIcon
			// 
			this.pnlIcon.AccessibleDescription = resources.GetString("pnlIcon.AccessibleDescription");
			this.pnlIcon.AccessibleName = resources.GetString("pnlIcon.AccessibleName");
			this.pnlIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlIcon.Anchor")));
			this.pnlIcon.AutoScroll = ((bool)(resources.GetObject("pnlIcon.AutoScroll")));
			this.pnlIcon.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlIcon.AutoScrollMargin")));
			this.pnlIcon.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlIcon.AutoScrollMinSize")));
			this.pnlIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlIcon.BackgroundImage")));
			this.pnlIcon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlIcon.Dock")));
			this.pnlIcon.Enabled = ((bool)(resources.GetObject("pnlIcon.Enabled")));
			this.pnlIcon.Font = ((System.Drawing.Font)(resources.GetObject("pnlIcon.Font")));
			this.pnlIcon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlIcon.ImeMode")));
			this.pnlIcon.Location = ((System.Drawing.Point)(resources.GetObject("pnlIcon.Location")));
			this.pnlIcon.Name = "pnlIcon";
			this.pnlIcon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlIcon.RightToLeft")));
			this.pnlIcon.Size = ((System.Drawing.Size)(resources.GetObject("pnlIcon.Size")));
			this.pnlIcon.TabIndex = ((int)(resources.GetObject("pnlIcon.TabIndex")));
			this.pnlIcon.Text = resources.GetString("pnlIcon.Text");
			this.pnlIcon.Visible = ((bool)(resources.GetObject("pnlIcon.Visible")));
			this.pnlIcon.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlIcon_Paint);
			// 
			// WizPageCreateJobType
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlIcon,
																		  this.m_labelNote,
																		  this.m_labelIncrementalDescription,
																		  this.m_labelFullDescription,
																		  this.m_rbIncremental,
																		  this.m_rbFull,
																		  this.m_labelType});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.HeaderDescription = "You can select the type of image backups you want to create.";
			this.HeaderTitle = "Backup Type";
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageCreateJobType";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		public override bool Next()
		{
			// Both fields follow the one button: incremental checked gives IMAGE_INCREMENTAL and
			// true, otherwise IMAGE_FULL and false.
			m_ImageJob.Type = (m_rbIncremental.Checked) ? PQV2IOBJLib.eIMAGE_TYPE.IMAGE_INCREMENTAL : PQV2IOBJLib.eIMAGE_TYPE.IMAGE_FULL;
			m_ImageJob.IncrementalSupport = m_rbIncremental.Checked;
			// Always returns true, so this page never blocks moving forward.
			return true;
		}

		public override void Activate()
		{
			// The state is restored from IncrementalSupport, not Type; full is its inverse, so
			// exactly one button ends up checked.
			m_rbIncremental.Checked = m_ImageJob.IncrementalSupport;
			m_rbFull.Checked = !m_rbIncremental.Checked;
			
			// Focus goes to whichever button is checked, so the keyboard starts on the current
			// choice.
			if(m_rbFull.Checked)
				m_rbFull.Focus();
			else
				m_rbIncremental.Focus();

		}
		#region private  methods
		private void pnlIcon_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draws the system information icon at the panel's top-left on each repaint.
			e.Graphics.DrawIcon(System.Drawing.SystemIcons.Information, 0, 0);
		}
		#endregion
	}
}
