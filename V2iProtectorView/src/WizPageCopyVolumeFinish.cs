/*
 * Shows the last page of a volume-copy wizard. It fills a read-only summary of a copy job and may
 * ask the user to confirm overwriting destinations before the wizard moves on. The constructor
 * stores the protector and job, builds the controls and sets the localized title and note.
 * Activate looks up the source volume and each destination through the protector, builds the
 * summary text, and sets m_bPromptToOverwrite when a destination is allocated or the lookups fail.
 * Next reads only that flag, so if Activate has not run, Next never prompts.
 */
using System.Drawing;
using System.Windows.Forms;
using System;

using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for WizPageCopyVolumeFinish.
	/// </summary>
	public class WizPageCopyVolumeFinish : V2iConsoleControls.WizardPage
	{

		private System.Windows.Forms.Label m_labelTitle;
		/// <summary>
		/// Read-only summary box; Activate replaces its whole text each time the page is shown.
		/// </summary>
		private System.Windows.Forms.TextBox m_tbSummary;
		private System.Windows.Forms.Label m_labelNote;
		// Our protector object
		private ProtectorAuto m_Protector = null;
		/// <summary>
		/// Activate reads the job's option flags and destination IDs from here.
		/// </summary>
		private CopyJob m_CopyJob = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Written by Activate and read by Next; when true, Next asks for confirmation before the
		/// wizard continues.
		/// </summary>
		private bool m_bPromptToOverwrite = false;
		
		//--------------------------------------------------------------------------
		//--------------------------------------------------------------------------
		public WizPageCopyVolumeFinish(ProtectorAuto protector, CopyJob job )
		{
			// Must run first, because the labels used below are created here.
			InitializeComponent();
            
			m_Protector = protector;
			m_CopyJob = job;

			// Localized strings replace the label text that InitializeComponent loaded from
			// resources.
			m_labelTitle.Text = StringTable.GetString(Str.LABEL_COPYVOLUME_FINISH_TITLE);
			m_labelNote.Text = StringTable.GetString(Str.LABEL_COPYVOLUME_FINISH_NOTE);

			// Little bigger font for title;
			m_labelTitle.Font = new Font( m_labelTitle.Font.FontFamily, m_labelTitle.Font.Size + 4.0f, FontStyle.Bold );
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on explicit disposal, but base disposal runs
            // in both cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCopyVolumeFinish));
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
			// WizPageCopyVolumeFinish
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
			this.Name = "WizPageCopyVolumeFinish";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowHeader = false;
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		#region BasePage implementation
		//--------------------------------------------------------------------------
		//--------------------------------------------------------------------------
		public override void Activate()
		{
			string sourceName = "";

			// This lookup is outside the try, so a failure here escapes Activate.
			Volume sourceVolume = (Volume)m_Protector.get_Volume(m_CopyJob.SourceVolumeID);
			sourceName = sourceVolume.DisplayName;

			// Get the destination type this way so it is always translated properly.  This way, we
			// are not comparing a string in the logical case
			string destinationType = (m_CopyJob.MakeDestinationLogical)? StringTable.GetString(Str.DESTINATION_TYPE_LOGICAL) : StringTable.GetString(Str.DESTINATION_TYPE_PRIMARY);
			string destinationMountPoint = m_CopyJob.DestinationMountPoint;

			// Each option flag becomes a mark for the summary: "X" when set, two spaces when not.
			string strSetAsActive = (m_CopyJob.SetDestinationActive)? "X" : "  ";
			string strFill = (m_CopyJob.FillDestination)? "X" : "  ";
			string strCheckSourceFileSystem = (m_CopyJob.CheckSourceFileSystem)? "X" : "  ";
			string strCheckDestinationFileSystem = (m_CopyJob.CheckDestinationFileSystem)? "X" : "  ";
			// Inverted: the X appears when SmartSector is false.
			string strSmartSector = (!m_CopyJob.SmartSector)? "X" : "  ";
			string strSkipBadSectors = (m_CopyJob.SkipBadSectors)? "X" : "  ";
			string strCopyMaster = (m_CopyJob.CopyMasterBootRecord)? "X" : "  ";

			string destinationNames = "";
			/// Get the destination string, but also check if we need a message to warn the user that data will be lost
			try
			{
				// Cleared on every activation so a destination seen on an earlier visit cannot
				// force the overwrite prompt after the selection changes.
				m_bPromptToOverwrite = false;
				// The job's Destinations value is cast to an object array of ID strings; a failed
				// cast lands in the catch below, the same as a failed lookup.
				object[] destinations = (object[])m_CopyJob.Destinations;
				foreach (string destinationID in destinations)
				{
					Destination destination = (Destination)m_Protector.get_Destination(destinationID);
					// Each name goes on its own tab-indented line. With no destinations the list
					// stays empty.
					destinationNames += "\r\n\t" + destination.DisplayName;
					// One allocated destination is enough to turn on the overwrite warning, and
					// later ones cannot clear it.
					if ( destination.Allocated )
					{
						m_bPromptToOverwrite = true;
					}
				}

			}
			catch( Exception e )
			{
				// Failures are reported but not rethrown. The summary still shows the names
				// gathered before the failure, and the flag is set because destinations not
				// examined may hold data.
				m_bPromptToOverwrite = true;
				// The message box takes its caption from ParentForm.Text, so the page must be
				// hosted in a form when Activate runs.
				MessageBox.Show( StringTable.Format(Str.ERR_DESTINATION_UNAVAILABLE, e.Message ), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
			}

			// The arguments must stay in the order the placeholders appear in the summary format
			// string.
			m_tbSummary.Text = StringTable.Format( Str.LABEL_COPYVOLUME_FINISH_SUMMARY, sourceName, destinationNames, strCheckSourceFileSystem, strCheckDestinationFileSystem, strFill, strSetAsActive, strSmartSector, strSkipBadSectors, destinationType, destinationMountPoint, strCopyMaster );	
		}

		//--------------------------------------------------------------------------
		//--------------------------------------------------------------------------
		public override bool Next()
		{
			// Prompt for destination override if necessary
			if( m_bPromptToOverwrite )
			{
				// Returning false keeps the wizard on this page. Only No blocks, and Yes is the
				// only other choice.
				if( DialogResult.No == MessageBox.Show( StringTable.GetString(Str.WARNING_DESTINATIONS_OVERWRITE), StringTable.GetString(Str.LABEL_COPYVOLUME_TITLE), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) )
				{
					return false;
				}
			}
			// The wizard advances when no warning was needed or the user answered Yes.
			return true;
		}
		#endregion
	}
}
