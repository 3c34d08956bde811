/*
 * Shows the last page of the job wizard. Activate builds a read-only summary of the ImageJob from
 * its volumes, schedule tasks, options and command files, and sets the job's display name. The
 * run-now checkbox switches the page between a Finish button and a Next button. Finish and Next
 * both add the job to the protector, and Next also marks the job as an unscheduled run. Both
 * return true after showing any error.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PQSCHEDULERLib;
using PQV2IOBJLib;
using PQV2IAUTOLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Finish page of the create image wizard.
	/// </summary>
	public class WizPageCreateJobFinish : V2iConsoleControls.WizardPage
	{
		private System.Windows.Forms.Label m_labelTitle;
		private System.Windows.Forms.TextBox m_tbSummary;
		private System.Windows.Forms.CheckBox m_cbRunJobNow;

		/// <summary>
		/// Set once by the constructor; Activate reads both fields, and Finish and Next pass the
		/// job to the protector.
		/// </summary>
		ProtectorAuto m_Protector = null;
		ImageJob m_ImageJob = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public WizPageCreateJobFinish(ProtectorAuto protector, ImageJob ij)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_Protector = protector;
			m_ImageJob = ij;

			m_labelTitle.Text = StringTable.GetString(Str.LABEL_CREATEJOB_FINISH_TITLE);
			m_cbRunJobNow.Text = StringTable.GetString(Str.CB_CREATEJOB_FINISH_RUNJOBNOW);
			m_labelTitle.Font = new Font(m_labelTitle.Font.FontFamily, m_labelTitle.Font.Size + 4, FontStyle.Bold);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCreateJobFinish));
			this.m_labelTitle = new System.Windows.Forms.Label();
			this.m_tbSummary = new System.Windows.Forms.TextBox();
			this.m_cbRunJobNow = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// m_labelTitle
			// 
			this.m_labelTitle.AccessibleDescription = ((System.String)(resources.GetObject("m_labelTitle.AccessibleDescription")));
			this.m_labelTitle.AccessibleName = ((System.String)(resources.GetObject("m_labelTitle.AccessibleName")));
			this.m_labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelTitle.Anchor")));
			this.m_labelTitle.AutoSize = ((System.Boolean)(resources.GetObject("m_labelTitle.AutoSize")));
			this.m_labelTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelTitle.Dock")));
			this.m_labelTitle.Enabled = ((System.Boolean)(resources.GetObject("m_labelTitle.Enabled")));
			this.m_labelTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelTitle.Font = ((System.Drawing.Font)(resources.GetObject("m_labelTitle.Font")));
			this.m_labelTitle.Image = ((System.Drawing.Image)(resources.GetObject("m_labelTitle.Image")));
			this.m_labelTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelTitle.ImageAlign")));
			this.m_labelTitle.ImageIndex = ((System.Int32)(resources.GetObject("m_labelTitle.ImageIndex")));
			this.m_labelTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelTitle.ImeMode")));
			this.m_labelTitle.Location = ((System.Drawing.Point)(resources.GetObject("m_labelTitle.Location")));
			this.m_labelTitle.Name = "m_labelTitle";
			this.m_labelTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelTitle.RightToLeft")));
			this.m_labelTitle.Size = ((System.Drawing.Size)(resources.GetObject("m_labelTitle.Size")));
			this.m_labelTitle.TabIndex = ((System.Int32)(resources.GetObject("m_labelTitle.TabIndex")));
			this.m_labelTitle.Text = resources.GetString("m_labelTitle.Text");
			this.m_labelTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelTitle.TextAlign")));
			this.m_labelTitle.Visible = ((System.Boolean)(resources.GetObject("m_labelTitle.Visible")));
			// 
			// m_tbSummary
			// 
			this.m_tbSummary.AccessibleDescription = ((System.String)(resources.GetObject("m_tbSummary.AccessibleDescription")));
			this.m_tbSummary.AccessibleName = ((System.String)(resources.GetObject("m_tbSummary.AccessibleName")));
			this.m_tbSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbSummary.Anchor")));
			this.m_tbSummary.AutoSize = ((System.Boolean)(resources.GetObject("m_tbSummary.AutoSize")));
			this.m_tbSummary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbSummary.BackgroundImage")));
			this.m_tbSummary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbSummary.Dock")));
			this.m_tbSummary.Enabled = ((System.Boolean)(resources.GetObject("m_tbSummary.Enabled")));
			this.m_tbSummary.Font = ((System.Drawing.Font)(resources.GetObject("m_tbSummary.Font")));
			this.m_tbSummary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbSummary.ImeMode")));
			this.m_tbSummary.Location = ((System.Drawing.Point)(resources.GetObject("m_tbSummary.Location")));
			this.m_tbSummary.MaxLength = ((System.Int32)(resources.GetObject("m_tbSummary.MaxLength")));
			this.m_tbSummary.Multiline = ((System.Boolean)(resources.GetObject("m_tbSummary.Multiline")));
			this.m_tbSummary.Name = "m_tbSummary";
			this.m_tbSummary.PasswordChar = ((System.Char)(resources.GetObject("m_tbSummary.PasswordChar")));
			this.m_tbSummary.ReadOnly = true;
			this.m_tbSummary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbSummary.RightToLeft")));
			this.m_tbSummary.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbSummary.ScrollBars")));
			this.m_tbSummary.Size = ((System.Drawing.Size)(resources.GetObject("m_tbSummary.Size")));
			this.m_tbSummary.TabIndex = ((System.Int32)(resources.GetObject("m_tbSummary.TabIndex")));
			this.m_tbSummary.Text = resources.GetString("m_tbSummary.Text");
			this.m_tbSummary.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbSummary.TextAlign")));
			this.m_tbSummary.Visible = ((System.Boolean)(resources.GetObject("m_tbSummary.Visible")));
			this.m_tbSummary.WordWrap = ((System.Boolean)(resources.GetObject("m_tbSummary.WordWrap")));
			// 
			// m_cbRunJobNow
			// 
			this.m_cbRunJobNow.AccessibleDescription = ((System.String)(resources.GetObject("m_cbRunJobNow.AccessibleDescription")));
			this.m_cbRunJobNow.AccessibleName = ((System.String)(resources.GetObject("m_cbRunJobNow.AccessibleName")));
			this.m_cbRunJobNow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbRunJobNow.Anchor")));
			this.m_cbRunJobNow.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbRunJobNow.Appearance")));
			this.m_cbRunJobNow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbRunJobNow.BackgroundImage")));
			this.m_cbRunJobNow.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbRunJobNow.CheckAlign")));
			this.m_cbRunJobNow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbRunJobNow.Dock")));
			this.m_cbRunJobNow.Enabled = ((System.Boolean)(resources.GetObject("m_cbRunJobNow.Enabled")));
			this.m_cbRunJobNow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbRunJobNow.FlatStyle")));
			this.m_cbRunJobNow.Font = ((System.Drawing.Font)(resources.GetObject("m_cbRunJobNow.Font")));
			this.m_cbRunJobNow.Image = ((System.Drawing.Image)(resources.GetObject("m_cbRunJobNow.Image")));
			this.m_cbRunJobNow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbRunJobNow.ImageAlign")));
			this.m_cbRunJobNow.ImageIndex = ((System.Int32)(resources.GetObject("m_cbRunJobNow.ImageIndex")));
			this.m_cbRunJobNow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbRunJobNow.ImeMode")));
			this.m_cbRunJobNow.Location = ((System.Drawing.Point)(resources.GetObject("m_cbRunJobNow.Location")));
			this.m_cbRunJobNow.Name = "m_cbRunJobNow";
			this.m_cbRunJobNow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbRunJobNow.RightToLeft")));
			this.m_cbRunJobNow.Size = ((System.Drawing.Size)(resources.GetObject("m_cbRunJobNow.Size")));
			this.m_cbRunJobNow.TabIndex = ((System.Int32)(resources.GetObject("m_cbRunJobNow.TabIndex")));
			this.m_cbRunJobNow.Text = resources.GetString("m_cbRunJobNow.Text");
			this.m_cbRunJobNow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbRunJobNow.TextAlign")));
			this.m_cbRunJobNow.Visible = ((System.Boolean)(resources.GetObject("m_cbRunJobNow.Visible")));
			this.m_cbRunJobNow.CheckedChanged += new System.EventHandler(this.OnRunJobNowChecked);
			// 
			// WizPageCreateJobFinish
			// 
			this.AccessibleDescription = ((System.String)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((System.String)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((System.Boolean)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_cbRunJobNow,
																		  this.m_tbSummary,
																		  this.m_labelTitle});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((System.Boolean)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageCreateJobFinish";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowButtonFinish = true;
			this.ShowButtonNext = false;
			this.ShowHeader = false;
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((System.Int32)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((System.Boolean)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		public override void Activate() 
		{
			// catch any errors setting up controls
			try 
			{
				// RunJobNow is only enabled when the full task has a repeat interval
				if (m_ImageJob.Task != null) 
				{
					// When the job has no Task, Enabled keeps the value loaded from resources.
					m_cbRunJobNow.Enabled = ((Task)m_ImageJob.Task).RepeatInterval != eINTERVAL.RTIMG_SCHED_INTERVAL_NONE;
				}

				// append image location to summary
				string sImageToText = "" ;
				string sImageToVolumeLabels = "" ;
				// Each entry is used as a string key for both the protector's volume lookup and
				// the job's location lookup.
				object[] volumes = (object[])m_ImageJob.Volumes;
				int i;
				Volume v;
				IImageLocation loc;
				for (i = 0; i < volumes.Length; ++i) 
				{
					// A volume whose lookup throws is skipped, so it adds neither a summary line
					// nor a label.
					try 
					{
						v = (Volume)m_Protector.get_Volume((string)volumes[i]);
						loc = m_ImageJob.get_Location((string)volumes[i]);
						sImageToText += "\r\n\t";
						sImageToText += StringTable.Format(Str.LABEL_CREATEIMAGE_FINISH_TO, v.DisplayName, loc.DisplayFilename);
						// The separator depends on the index i, not on how many labels were added;
						// for labels A and B this gives "A, B".
						if (i > 0)
						{
							sImageToVolumeLabels += ", ";
						}
						if (v.Mounted)
						{
							sImageToVolumeLabels += v.MountPoint;
						}
						else
						{
							sImageToVolumeLabels += v.DisplayName;
						}
					}
					catch (Exception)
					{
					}
				}
				// The count passed is the full array length, which includes any volumes that were
				// skipped above.
				m_ImageJob.DisplayName = StringTable.Format(Str.IMAGEJOB_DISPLAYNAME_FORMAT, sImageToVolumeLabels, m_Protector.ConnectedComputer, volumes.Length);

				// create labels for controls

				string sDesc = (m_ImageJob.Description.Length == 0) ? StringTable.GetString(Str.DRIVE_LETTER_NONE) : m_ImageJob.Description;

				// Each option flag is shown as "X" or as two spaces; SmartSector is marked when
				// its value is false.
				string sPasswordProtected = (m_ImageJob.PasswordProtected != false) ? "X" : "  ";

				string sSkipBadSectors = (m_ImageJob.SkipBadSectors != false) ? "X" : "  ";

				string sSmartSector = (m_ImageJob.SmartSector == false) ? "X" : "  ";

				// set up general schedule description and full/differential descriptions
				string sSchedDesc = "";
				// With a full task, one block is built per task, and an incremental block follows
				// after a blank line. Without a full task, a single block shows the base type and
				// the none text.
				Task fTask = m_ImageJob.Task as Task;
				if (fTask != null)
				{
					sSchedDesc += StringTable.Format(Str.SCHEDULE_DESCRIPTION_FORMAT, 
						fTask.Description, 
						fTask.ExpandedDisplayName,
						ProtectorUtils.GetNextRunTimeString(fTask));

					Task iTask = m_ImageJob.IncrementalTask as Task;
					if (iTask != null)
					{
						sSchedDesc += "\r\n\r\n";
						sSchedDesc += StringTable.Format(Str.SCHEDULE_DESCRIPTION_FORMAT,
							iTask.Description,
							iTask.ExpandedDisplayName,
							ProtectorUtils.GetNextRunTimeString(iTask));
					}
				}
				else
				{
					sSchedDesc += StringTable.Format(Str.SCHEDULE_DESCRIPTION_FORMAT, 
						StringTable.GetString(Str.SCHEDULE_TYPE_BASE),
						StringTable.GetString(Str.LABEL_CREATEJOB_FINISH_NONE),
						StringTable.GetString(Str.LABEL_CREATEJOB_FINISH_NONE));
				}

				string sVerifyImage = (m_ImageJob.VerifyImage != false) ? "X" : "  ";

				// set up command file descripions
				CommandFile cf = null;
				// Each phase key looks up an optional command file; when none exists, the none
				// text is shown.
				cf = (CommandFile)m_ImageJob.get_CommandFile("PREIMAGE");
				string sPreImageCmd = (cf != null) ? cf.Filename : StringTable.GetString(Str.LABEL_CREATEJOB_FINISH_NONE);
				cf = (CommandFile)m_ImageJob.get_CommandFile("POSTSNAP");
				string sPostSnapCmd = (cf != null) ? cf.Filename : StringTable.GetString(Str.LABEL_CREATEJOB_FINISH_NONE);
				cf = (CommandFile)m_ImageJob.get_CommandFile("POSTIMAGE");
				string sPostImageCmd = (cf != null) ? cf.Filename : StringTable.GetString(Str.LABEL_CREATEJOB_FINISH_NONE);

				// set up the quota value for the ui
				string quotaString;
				// A quota of zero or less shows the DRIVE_LETTER_NONE text, and span size below
				// follows the same rule.
				if (m_ImageJob.Quota <= 0)
				{
					quotaString = StringTable.GetString(Str.DRIVE_LETTER_NONE);
				}
				else
				{
					quotaString = m_ImageJob.Quota.ToString();
				}

				string compressionString;
				// ZLIB_1 maps to high, MINIZ_1 to medium, NONE to low, and any other value to the
				// IMAGE_COMPRESSION_NONE text.
				switch (m_ImageJob.Compression)
				{
					case eIMAGE_COMPRESSION.RTIMG_ALGO_ZLIB_1:
						compressionString = StringTable.GetString(Str.IMAGE_COMPRESSION_HIGH);
						break;
					case eIMAGE_COMPRESSION.RTIMG_ALGO_MINIZ_1:
						compressionString = StringTable.GetString(Str.IMAGE_COMPRESSION_MEDIUM);
						break;
					case eIMAGE_COMPRESSION.RTIMG_ALGO_NONE:
						compressionString = StringTable.GetString(Str.IMAGE_COMPRESSION_LOW);
						break;
					default:
						compressionString = StringTable.GetString(Str.IMAGE_COMPRESSION_NONE);
						break;
				}

				string spanSizeString;
				if (m_ImageJob.SpanSizeMB <= 0)
				{
					spanSizeString = StringTable.GetString(Str.DRIVE_LETTER_NONE);
				}
				else
				{
					// For example, a SpanSizeMB of 650 is passed into SPAN_SIZE_MSG as the string
					// "650".
					spanSizeString = StringTable.Format(Str.SPAN_SIZE_MSG, m_ImageJob.SpanSizeMB.ToString());
				}

				// fill in the summary text
				m_tbSummary.Text = StringTable.Format(Str.CREATEIMAGE_SUMMARY,
					sImageToText,
					sDesc,
					sSchedDesc,
					quotaString,
					compressionString,
					spanSizeString,
					sVerifyImage, sPasswordProtected, sSkipBadSectors, sSmartSector);

				// see if command files are supported
				Object tmp = m_Protector.Abilities;
				AgentAbilities aa = tmp as AgentAbilities;
				// If Abilities is not an AgentAbilities, accessing aa throws into the outer catch;
				// the summary text set just above stays in place.
				if (aa.ImagePhaseCommandFiles != false)
				{
					m_tbSummary.Text += StringTable.Format(Str.CREATEIMAGE_SUMMARY_CMDFILES,
						sPreImageCmd, sPostSnapCmd, sPostImageCmd);
				}
			}
			catch (Exception e)
			{
				// let user know if there was an error creating controls (messed up page?)
				MessageBox.Show(e.Message, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		public override bool Finish()
		{
			// we chose finish which means just save but don't run the job... just add it to the DB
			try
			{
				// An error is shown, but true is still returned, so the wizard closes whether or
				// not the job was added.
				m_Protector.AddImageJob(m_ImageJob);
			}
			catch(Exception e)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_ADDING_IMAGEJOB, e.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// close the wizard
			return true;
		}

		/// <summary>
		/// Exactly one of Finish and Next is shown at a time, so checking the box routes completion
		/// through Next instead of Finish.
		/// </summary>
		private void OnRunJobNowChecked(object sender, System.EventArgs e)
		{
			if (m_cbRunJobNow.Checked)
			{
				ShowButtonFinish = false;
				ShowButtonNext = true;
			}
			else
			{
				ShowButtonFinish = true;
				ShowButtonNext = false;
			}
		}

		public override bool Next()
		{
			// we chose next which means save the job and mark it as an unscheduled run
			try
			{
				m_Protector.AddImageJob(m_ImageJob);
				// Reason is set only after AddImageJob returns; if AddImageJob throws, Reason is
				// left unchanged.
				m_ImageJob.Reason = eIMAGE_REASON.RTIMG_REASON_UNSCHEDULED;
			}
			catch(Exception e)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_ADDING_IMAGEJOB, e.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// close the wizard
			return true;
		}
	}
}
