//ClntVer=9.0.0
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PQV2IAUTOLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Shows a restore job summary before the restore runs and asks for confirmation if any
	/// destination may be overwritten. Activate builds the summary from the job's source, option
	/// flags and destinations, looks up each destination ID through the protector, and sets
	/// m_bPromptToOverwrite. Next reads that flag and, if it is set, shows a Yes/No warning. Until
	/// Activate has run, the flag holds its initial false.
	/// </summary>
	public class WizPageRestoreFinish : V2iConsoleControls.WizardPage
	{
		/// <summary>
		/// Used only to resolve destination IDs into Destination objects in Activate.
		/// </summary>
		private PQV2IAUTOLib.ProtectorAuto m_Protector = null;
		/// <summary>
		/// Read again on every Activate, so settings changed on earlier pages show in the summary.
		/// </summary>
		private PQV2IOBJLib.RestoreJob m_RestoreJob = null;
		
		private System.Windows.Forms.Label m_labelTitle;
		private System.Windows.Forms.TextBox m_tbSummary;
		private System.Windows.Forms.Label m_labelNote;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Written by Activate and read by Next; true means Next must ask before continuing.
		/// </summary>
		private bool m_bPromptToOverwrite = false;

		public WizPageRestoreFinish(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.RestoreJob rj)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Both references are stored without checks; a null job makes Activate throw at its
			// first line, which is outside the try.
			m_Protector = protector;
			m_RestoreJob = rj;

		    m_labelTitle.Text = StringTable.GetString(Str.LABEL_RESTORE_FINISH_TITLE);
            m_labelNote.Text = StringTable.GetString(Str.LABEL_RESTORE_FINISH_NOTE);

            // Runs after InitializeComponent, so it replaces the resource font with one 4 points
            // larger and bold.
            m_labelTitle.Font = new Font(m_labelTitle.Font.FontFamily,
                                         m_labelTitle.Font.Size + 4.0f, 
                                         FontStyle.Bold);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageRestoreFinish));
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
			// WizPageRestoreFinish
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
			this.Name = "WizPageRestoreFinish";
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
			string        strSrcLbl           = m_RestoreJob.Source.DisplayFilename;
			// MakeLogical false picks the primary label, and true picks the logical one.
			string        strDestTypeLbl      = (!m_RestoreJob.MakeLogical) ?
			                                StringTable.GetString(Str.DESTINATION_TYPE_PRIMARY) :
											StringTable.GetString(Str.DESTINATION_TYPE_LOGICAL);
			string        strMountPointLbl    = m_RestoreJob.NewMountPoint;
			// Options show as "X" when set and as two spaces when not.
			string        strActiveChk        = (m_RestoreJob.SetActive) ? "X" : "  ";
			string        strFillDestChk      = (m_RestoreJob.FillDestination) ? "X" : "  ";
			string        strVerifyChk        = m_RestoreJob.PreVerifyImage ? "X" : "  ";
			string        strSysErrorChk      = m_RestoreJob.CheckForSystemErrors ? "X" : "  ";

			string strDestinationsLbl = "";
			// Reset on every activation so a prompt left over from an earlier visit to this page
			// does not carry over.
			m_bPromptToOverwrite = false;
			try
			{
				// Destinations comes back as an object array of ID strings. A null array or a
				// non-string entry throws here and is handled by the catch below.
				object[] oPriDsts = (object[])m_RestoreJob.Destinations;
				foreach(string strID in oPriDsts)
				{
					PQV2IOBJLib.Destination pqv2iDest = (PQV2IOBJLib.Destination)m_Protector.get_Destination(strID);
					// Each destination goes on its own indented line of the summary.
					strDestinationsLbl += "\r\n\t";
					strDestinationsLbl += pqv2iDest.DisplayName;

					// One destination that already holds data is enough to require confirmation in
					// Next.
					if (pqv2iDest.Allocated)
					{
						m_bPromptToOverwrite = true;
					}
				}
			}
			catch (Exception ex)
			{
				// If a lookup fails, destinations after the failing one are left out of the
				// summary, so Next asks for confirmation since they cannot be checked.
				m_bPromptToOverwrite = true;
				// The summary is still filled in below, with whatever destinations were read
				// before the failure.
				MessageBox.Show(StringTable.Format(Str.ERR_DESTINATION_UNAVAILABLE, ex.Message),
					this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// Arguments follow the order of the format's placeholders. For example, with one
			// destination named D1, the second argument is "\r\n\tD1".
			m_tbSummary.Text = StringTable.Format(Str.LABEL_RESTORE_FINISH_SUMMARY,
				strSrcLbl, strDestinationsLbl, strVerifyChk, strSysErrorChk, strFillDestChk, strMountPointLbl, strActiveChk, strDestTypeLbl);
			
		}

		public override bool Next()
		{
			if (m_bPromptToOverwrite)
			{
				// Answering No returns false so the restore does not go ahead from this page.
				if (DialogResult.No == MessageBox.Show(
					StringTable.GetString(Str.WARNING_DESTINATIONS_OVERWRITE),
					StringTable.GetString(Str.LABEL_RESTORE_TITLE),
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) 
				{
					return false;
				}
			}
			// Reached when no prompt was needed or the user answered Yes, letting the wizard move
			// on.
			return true;
		}

	}
}
