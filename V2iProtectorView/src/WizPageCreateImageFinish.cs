/*
 * A wizard's final page for creating an image job: it shows a read-only summary of the job's
 * settings and sets the job's display name. The constructor keeps the protector and job it is
 * given and fills in the label texts. Each time the page is shown, Activate resolves every volume
 * in the job through the protector, builds a volume list and a name list, then formats the summary
 * from the job's flags, compression and span size. Command files are appended only when the
 * agent's abilities allow them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using V2iConsoleControls;
using PQV2IAUTOLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for WizPageCreateImageFinish.
	/// </summary>
	public class WizPageCreateImageFinish : V2iConsoleControls.WizardPage
	{
		/// <summary>
		/// Used in Activate to resolve volume keys into Volume objects and to read the connected
		/// computer name and the agent's abilities.
		/// </summary>
		private PQV2IAUTOLib.ProtectorAuto m_Protector = null;
		/// <summary>
		/// The job being summarised; Activate also writes its DisplayName.
		/// </summary>
		private PQV2IOBJLib.ImageJob m_ImageJob = null;
		private System.Windows.Forms.Label m_labelTitle;
		private System.Windows.Forms.TextBox m_tbSummary;
		private System.Windows.Forms.Label m_labelNote;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public WizPageCreateImageFinish(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.ImageJob ij)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_Protector = protector;
			m_ImageJob = ij;

			// The labels are created by InitializeComponent, so these assignments must follow it;
			// they replace the text loaded from resources.
			m_labelTitle.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_FINISH_TITLE);
			m_labelNote.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_FINISH_NOTE);

			// The title keeps its font family and is made bold and 4 points larger, so 8.25
			// becomes 12.25.
			m_labelTitle.Font = new Font(m_labelTitle.Font.FontFamily, m_labelTitle.Font.Size+4, FontStyle.Bold);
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
					// Only the designer's components are released here; the protector and job
					// passed to the constructor are not.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCreateImageFinish));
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
			// WizPageCreateImageFinish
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
			this.Name = "WizPageCreateImageFinish";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowHeader = false;
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		#region WizardPage members
		/// <summary>
		/// Rebuilds the summary and the job's display name every time the page is shown, so changes
		/// made on earlier pages are picked up when the user comes back.
		/// </summary>
		public override void Activate()
		{
			try
			{
				string szVolList = "";
				string szNameList = "";
				// Each element is cast to a string and used as the key for both get_Volume and
				// get_Location. If Volumes is not an object array, the cast throws and the outer
				// catch handles it.
				object [] arrVols = (object[])m_ImageJob.Volumes;
				for (int i=0; i<arrVols.Length; i++)
				{
					// A volume that cannot be resolved is skipped silently and is left out of both
					// the summary and the job name.
					try
					{
						PQV2IOBJLib.Volume vol = (PQV2IOBJLib.Volume)m_Protector.get_Volume((string)arrVols[i]);
						PQV2IOBJLib.IImageLocation loc = m_ImageJob.get_Location((string)arrVols[i]);

						szVolList += "\r\n\t";
						// Each resolved volume adds a new indented line pairing its display name
						// with the image file name for that volume.
						szVolList += StringTable.Format(Str.LABEL_CREATEIMAGE_FINISH_TO, vol.DisplayName, loc.DisplayFilename);
						if (i != 0)
							szNameList += ", ";
						// Mounted volumes are named by mount point, others by display name, e.g.
						// "C:\, Data".
						if (vol.Mounted)
							szNameList += vol.MountPoint;
						else
							szNameList += vol.DisplayName;
					}
					catch (Exception)
					{
					}
				}
				// This overwrites any existing job name.
				m_ImageJob.DisplayName = StringTable.Format(Str.IMAGEJOB_DISPLAYNAME_FORMAT, szNameList, m_Protector.ConnectedComputer, arrVols.Length); 

				// An empty description is shown as the DRIVE_LETTER_NONE string instead.
				string szDescription = (m_ImageJob.Description.Length > 0 ? m_ImageJob.Description : StringTable.GetString(Str.DRIVE_LETTER_NONE));
				// A mark or two spaces keeps the check columns aligned in the summary.
				string szVerify = (m_ImageJob.VerifyImage ? "X" : "  ");
				string szPasswordProtected = (m_ImageJob.PasswordProtected ? "X" : "  ");
				string szSkipBadSectors = (m_ImageJob.SkipBadSectors ? "X" : "  ");
				// This flag is inverted: it is marked when SmartSector is off.
				string szSmartSector = (!m_ImageJob.SmartSector ? "X" : "  ");

				// Will only be in the base configuration if the agent supports them
				PQV2IOBJLib.CommandFile command;
				command = m_ImageJob.get_CommandFile("PREIMAGE");
				// A null command file is shown as the NONE string; the next two phases follow the
				// same pattern.
				string szPreCommand = command != null ? command.Filename : StringTable.GetString(Str.LABEL_CREATEJOB_FINISH_NONE);
				command = m_ImageJob.get_CommandFile("POSTSNAP");
				string szPostSnapCommand = command != null ? command.Filename : StringTable.GetString(Str.LABEL_CREATEJOB_FINISH_NONE);
				command = m_ImageJob.get_CommandFile("POSTIMAGE");
				string szPostCommand = command != null ? command.Filename : StringTable.GetString(Str.LABEL_CREATEJOB_FINISH_NONE);

				string szCompression = null;
				switch (m_ImageJob.Compression)
				{
					case PQV2IOBJLib.eIMAGE_COMPRESSION.eIMAGE_COMPRESSION_HIGH:
						szCompression = StringTable.GetString(Str.IMAGE_COMPRESSION_HIGH);
						break;
					case PQV2IOBJLib.eIMAGE_COMPRESSION.eIMAGE_COMPRESSION_LOW:
						szCompression = StringTable.GetString(Str.IMAGE_COMPRESSION_LOW);
						break;
					case PQV2IOBJLib.eIMAGE_COMPRESSION.eIMAGE_COMPRESSION_MEDIUM:
						szCompression = StringTable.GetString(Str.IMAGE_COMPRESSION_MEDIUM);
						break;
					// Also covers any compression value not listed above.
					default:
						szCompression = StringTable.GetString(Str.IMAGE_COMPRESSION_NONE);
						break;
				}
				// A span size of zero or less means no file splitting, and the size text is left
				// empty.
				string szSpanCheck = m_ImageJob.SpanSizeMB > 0 ? "X" : "  ";
				// A span of 650 MB, for example, gives a check mark and SIZE_MB_INPARENTHESIS
				// formatted with 650.
				string szSpanText = m_ImageJob.SpanSizeMB > 0 ? StringTable.Format(Str.SIZE_MB_INPARENTHESIS, m_ImageJob.SpanSizeMB) : "";
				// The argument order must match the placeholders in LABEL_CREATEIMAGE_FINISH:
				// volumes, description, compression, verify, span mark, span size, password, bad
				// sectors, SmartSector.
				m_tbSummary.Text = StringTable.Format(Str.LABEL_CREATEIMAGE_FINISH, szVolList, szDescription, szCompression, szVerify, szSpanCheck, szSpanText, szPasswordProtected, szSkipBadSectors, szSmartSector);
				// The base summary has already been assigned at this point, so a failure from here
				// on leaves it in place without the command section.
				PQV2IOBJLib.AgentAbilities abilities = m_Protector.Abilities as PQV2IOBJLib.AgentAbilities;
				// The commands are read above whether or not the agent supports them, but they are
				// shown only when it does.
				if (abilities.ImagePhaseCommandFiles)
					m_tbSummary.Text += StringTable.Format(Str.LABEL_CONFIGIMAGE_FINISH, szPreCommand, szPostSnapCommand, szPostCommand);
			}
			catch (Exception e)
			{
				// Any other failure leaves the summary as it was before this call.
				MessageBox.Show(e.Message, this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		#endregion
	}
}
