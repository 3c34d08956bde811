/*
 * Builds the final page of the rollback wizard, which sums up the image file, its timestamp and
 * the volume to be rolled back. The constructor keeps the protector and job and sets the title and
 * note text. Each call to Activate looks up the volume and image through the protector, shows a
 * message box for a lookup that fails, and writes the summary.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for WizPageRollbackFinish.
	/// </summary>
	public class WizPageRollbackFinish : V2iConsoleControls.WizardPage
	{
		private System.Windows.Forms.Label m_labelTitle;
		private System.Windows.Forms.TextBox m_tbSummary;
		private System.Windows.Forms.Label m_labelNote;

		private PQV2IAUTOLib.ProtectorAuto m_Protector = null;
		private PQV2IOBJLib.RollbackJob m_RollbackJob = null;

		private System.ComponentModel.IContainer components = null;

		public WizPageRollbackFinish(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.RollbackJob job)
		{
			InitializeComponent();
			m_Protector = protector;
			m_RollbackJob = job;
			m_labelTitle.Text = StringTable.GetString(Str.LABEL_ROLLBACK_FINISH_TITLE);
			m_labelNote.Text = StringTable.GetString(Str.LABEL_ROLLBACK_FINISH_NOTE);
			m_labelTitle.Font = new Font(m_labelTitle.Font.FontFamily, m_labelTitle.Font.Size + 4, FontStyle.Bold);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(V2iProtectorView.WizPageRollbackFinish));
			this.m_labelTitle = new System.Windows.Forms.Label();
			this.m_tbSummary = new System.Windows.Forms.TextBox();
			this.m_labelNote = new System.Windows.Forms.Label();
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
			// m_tbSummary
			// 
			this.m_tbSummary.AccessibleDescription = ((string)(resources.GetObject("m_tbSummary.AccessibleDescription")));
			this.m_tbSummary.AccessibleName = ((string)(resources.GetObject("m_tbSummary.AccessibleName")));
			this.m_tbSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbSummary.Anchor")));
			this.m_tbSummary.AutoSize = ((bool)(resources.GetObject("m_tbSummary.AutoSize")));
			this.m_tbSummary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbSummary.BackgroundImage")));
			this.m_tbSummary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbSummary.Dock")));
			this.m_tbSummary.Enabled = ((bool)(resources.GetObject("m_tbSummary.Enabled")));
			this.m_tbSummary.Font = ((System.Drawing.Font)(resources.GetObject("m_tbSummary.Font")));
			this.m_tbSummary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbSummary.ImeMode")));
			this.m_tbSummary.Location = ((System.Drawing.Point)(resources.GetObject("m_tbSummary.Location")));
			this.m_tbSummary.MaxLength = ((int)(resources.GetObject("m_tbSummary.MaxLength")));
			this.m_tbSummary.Multiline = ((bool)(resources.GetObject("m_tbSummary.Multiline")));
			this.m_tbSummary.Name = "m_tbSummary";
			this.m_tbSummary.PasswordChar = ((char)(resources.GetObject("m_tbSummary.PasswordChar")));
			this.m_tbSummary.ReadOnly = true;
			this.m_tbSummary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbSummary.RightToLeft")));
			this.m_tbSummary.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbSummary.ScrollBars")));
			this.m_tbSummary.Size = ((System.Drawing.Size)(resources.GetObject("m_tbSummary.Size")));
			this.m_tbSummary.TabIndex = ((int)(resources.GetObject("m_tbSummary.TabIndex")));
			this.m_tbSummary.Text = resources.GetString("m_tbSummary.Text");
			this.m_tbSummary.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbSummary.TextAlign")));
			this.m_tbSummary.Visible = ((bool)(resources.GetObject("m_tbSummary.Visible")));
			this.m_tbSummary.WordWrap = ((bool)(resources.GetObject("m_tbSummary.WordWrap")));
			// 
			// m_labelNote
			// 
			this.m_labelNote.AccessibleDescription = ((string)(resources.GetObject("m_labelNote.AccessibleDescription")));
			this.m_labelNote.AccessibleName = ((string)(resources.GetObject("m_labelNote.AccessibleName")));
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
			// WizPageRollbackFinish
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_labelNote,
																		  this.m_tbSummary,
																		  this.m_labelTitle});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageRollbackFinish";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowHeader = false;
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		public override void Activate()
		{
			// Empty defaults let the summary still be written when a lookup below fails.
			string sVolName = "";
			string sFileName = "";
			string sTime = "";
			PQV2IOBJLib.Volume volume;
			try
			{
				volume = (PQV2IOBJLib.Volume)m_Protector.get_Volume(m_RollbackJob.VolumeID);
				sVolName = volume.DisplayName;
				// Nested so that a failed image lookup keeps the volume name already found. If the
				// volume lookup fails, the image is never looked up and all three values stay
				// empty.
				try
				{
					PQV2IOBJLib.Image image = volume.get_Image(m_RollbackJob.ImageID);
					sFileName = image.DisplayFilename; 
					DateTime dt = image.Timestamp;
					dt = dt.ToLocalTime();
					sTime = dt.ToString();
				}
				catch (Exception ex)
				{
					MessageBox.Show(StringTable.Format(Str.ERR_IMAGE_UNAVAILABLE, ex.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_DESTINATION_UNAVAILABLE, ex.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			// Runs even after an error, so the summary shows whatever parts were found.
			m_tbSummary.Text = StringTable.Format(Str.TB_ROLLBACK_FINISH_INFO, sFileName, sTime, sVolName);
		}
	}
}
