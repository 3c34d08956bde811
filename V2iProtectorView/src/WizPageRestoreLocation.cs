/*
 * Shows each image location the protector reports as a radio button with its own hidden editor
 * control, and lets the user pick and validate the restore source. OnLoad walks the location list
 * and calls AddLocation to build each button/editor pair. Button clicks and Activate swap which
 * editor is visible, tracked in m_rbCurrentSelected. Next saves that editor and validates the
 * location with the protector, re-prompting for network credentials or an image password until it
 * passes or the user cancels. Only after validation passes is the location stored as the restore
 * job's Source.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using V2iConsoleControls;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Prompt for image restore source location
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
		 Justification="Wizard page - depends on lots of things...")]
	public class WizPageRestoreLocation : WizardPage
	{
		/// <summary>
		/// COM error codes that Next compares against the exception's ErrorCode cast to uint, to
		/// choose between a credentials prompt, an image password prompt, or a plain error.
		/// </summary>
		private const uint HRESULT_INVALID_PASSWORD = 0x80070056;
		private const uint HRESULT_LOGON_FAILURE = 0x8007052E;
		private const uint HRESULT_IMAGE_IS_PROTECTED = 0x80071772;

		/// <summary>
		/// Supplied by the constructor; the protector gives the location list and validates
		/// locations, and the job supplies the ID and password and receives the chosen Source.
		/// </summary>
		private PQV2IAUTOLib.ProtectorAuto m_Protector = null;
		private PQV2IOBJLib.RestoreJob     m_RestoreJob = null;

		private System.Windows.Forms.Panel     m_panelLocationEditor;
		private System.Windows.Forms.Label     m_labelLocationType;
		/// <summary>
		/// The checked button, whose Tag holds its editor; stays null if OnLoad added no button.
		/// </summary>
		private System.Windows.Forms.RadioButton m_rbCurrentSelected = null;
		private System.Windows.Forms.GroupBox m_gbDivider;
		private System.Windows.Forms.Panel m_panelRestoreFrom;

		private System.ComponentModel.IContainer components = null;

		
		/// <summary>
		/// Construct
		/// </summary>
		public WizPageRestoreLocation(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.RestoreJob rj)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_Protector = protector;
			m_RestoreJob = rj;

			// These replace the literal header strings that InitializeComponent assigns just
			// before.
			HeaderTitle       = StringTable.GetString(Str.LABEL_RESTORE_LOCATION_TITLE);
			HeaderDescription = StringTable.GetString(Str.LABEL_RESTORE_LOCATION_SUBTITLE);
			m_labelLocationType.Text = StringTable.GetString(Str.LABEL_RESTORE_LOCATION_LOCATIONTYPE);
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


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageRestoreLocation));
			this.m_panelLocationEditor = new System.Windows.Forms.Panel();
			this.m_labelLocationType = new System.Windows.Forms.Label();
			this.m_gbDivider = new System.Windows.Forms.GroupBox();
			this.m_panelRestoreFrom = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// m_panelLocationEditor
			// 
			this.m_panelLocationEditor.AccessibleDescription = ((string)(resources.GetObject("m_panelLocationEditor.AccessibleDescription")));
			this.m_panelLocationEditor.AccessibleName = ((string)(resources.GetObject("m_panelLocationEditor.AccessibleName")));
			this.m_panelLocationEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelLocationEditor.Anchor")));
			this.m_panelLocationEditor.AutoScroll = ((bool)(resources.GetObject("m_panelLocationEditor.AutoScroll")));
			this.m_panelLocationEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelLocationEditor.AutoScrollMargin")));
			this.m_panelLocationEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelLocationEditor.AutoScrollMinSize")));
			this.m_panelLocationEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelLocationEditor.BackgroundImage")));
			this.m_panelLocationEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelLocationEditor.Dock")));
			this.m_panelLocationEditor.Enabled = ((bool)(resources.GetObject("m_panelLocationEditor.Enabled")));
			this.m_panelLocationEditor.Font = ((System.Drawing.Font)(resources.GetObject("m_panelLocationEditor.Font")));
			this.m_panelLocationEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelLocationEditor.ImeMode")));
			this.m_panelLocationEditor.Location = ((System.Drawing.Point)(resources.GetObject("m_panelLocationEditor.Location")));
			this.m_panelLocationEditor.Name = "m_panelLocationEditor";
			this.m_panelLocationEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelLocationEditor.RightToLeft")));
			this.m_panelLocationEditor.Size = ((System.Drawing.Size)(resources.GetObject("m_panelLocationEditor.Size")));
			this.m_panelLocationEditor.TabIndex = ((int)(resources.GetObject("m_panelLocationEditor.TabIndex")));
			this.m_panelLocationEditor.Text = resources.GetString("m_panelLocationEditor.Text");
			this.m_panelLocationEditor.Visible = ((bool)(resources.GetObject("m_panelLocationEditor.Visible")));
			// 
			// m_labelLocationType
			// 
			this.m_labelLocationType.AccessibleDescription = ((string)(resources.GetObject("m_labelLocationType.AccessibleDescription")));
			this.m_labelLocationType.AccessibleName = ((string)(resources.GetObject("m_labelLocationType.AccessibleName")));
			this.m_labelLocationType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelLocationType.Anchor")));
			this.m_labelLocationType.AutoSize = ((bool)(resources.GetObject("m_labelLocationType.AutoSize")));
			this.m_labelLocationType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelLocationType.Dock")));
			this.m_labelLocationType.Enabled = ((bool)(resources.GetObject("m_labelLocationType.Enabled")));
			this.m_labelLocationType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelLocationType.Font = ((System.Drawing.Font)(resources.GetObject("m_labelLocationType.Font")));
			this.m_labelLocationType.Image = ((System.Drawing.Image)(resources.GetObject("m_labelLocationType.Image")));
			this.m_labelLocationType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelLocationType.ImageAlign")));
			this.m_labelLocationType.ImageIndex = ((int)(resources.GetObject("m_labelLocationType.ImageIndex")));
			this.m_labelLocationType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelLocationType.ImeMode")));
			this.m_labelLocationType.Location = ((System.Drawing.Point)(resources.GetObject("m_labelLocationType.Location")));
			this.m_labelLocationType.Name = "m_labelLocationType";
			this.m_labelLocationType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelLocationType.RightToLeft")));
			this.m_labelLocationType.Size = ((System.Drawing.Size)(resources.GetObject("m_labelLocationType.Size")));
			this.m_labelLocationType.TabIndex = ((int)(resources.GetObject("m_labelLocationType.TabIndex")));
			this.m_labelLocationType.Text = resources.GetString("m_labelLocationType.Text");
			this.m_labelLocationType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelLocationType.TextAlign")));
			this.m_labelLocationType.Visible = ((bool)(resources.GetObject("m_labelLocationType.Visible")));
			// 
			// m_gbDivider
			// 
			this.m_gbDivider.AccessibleDescription = ((string)(resources.GetObject("m_gbDivider.AccessibleDescription")));
			this.m_gbDivider.AccessibleName = ((string)(resources.GetObject("m_gbDivider.AccessibleName")));
			this.m_gbDivider.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_gbDivider.Anchor")));
			this.m_gbDivider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_gbDivider.BackgroundImage")));
			this.m_gbDivider.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_gbDivider.Dock")));
			this.m_gbDivider.Enabled = ((bool)(resources.GetObject("m_gbDivider.Enabled")));
			this.m_gbDivider.Font = ((System.Drawing.Font)(resources.GetObject("m_gbDivider.Font")));
			this.m_gbDivider.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_gbDivider.ImeMode")));
			this.m_gbDivider.Location = ((System.Drawing.Point)(resources.GetObject("m_gbDivider.Location")));
			this.m_gbDivider.Name = "m_gbDivider";
			this.m_gbDivider.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_gbDivider.RightToLeft")));
			this.m_gbDivider.Size = ((System.Drawing.Size)(resources.GetObject("m_gbDivider.Size")));
			this.m_gbDivider.TabIndex = ((int)(resources.GetObject("m_gbDivider.TabIndex")));
			this.m_gbDivider.TabStop = false;
			this.m_gbDivider.Text = resources.GetString("m_gbDivider.Text");
			this.m_gbDivider.Visible = ((bool)(resources.GetObject("m_gbDivider.Visible")));
			// 
			// m_panelRestoreFrom
			// 
			this.m_panelRestoreFrom.AccessibleDescription = ((string)(resources.GetObject("m_panelRestoreFrom.AccessibleDescription")));
			this.m_panelRestoreFrom.AccessibleName = ((string)(resources.GetObject("m_panelRestoreFrom.AccessibleName")));
			this.m_panelRestoreFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelRestoreFrom.Anchor")));
			this.m_panelRestoreFrom.AutoScroll = ((bool)(resources.GetObject("m_panelRestoreFrom.AutoScroll")));
			this.m_panelRestoreFrom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelRestoreFrom.AutoScrollMargin")));
			this.m_panelRestoreFrom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelRestoreFrom.AutoScrollMinSize")));
			this.m_panelRestoreFrom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelRestoreFrom.BackgroundImage")));
			this.m_panelRestoreFrom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelRestoreFrom.Dock")));
			this.m_panelRestoreFrom.Enabled = ((bool)(resources.GetObject("m_panelRestoreFrom.Enabled")));
			this.m_panelRestoreFrom.Font = ((System.Drawing.Font)(resources.GetObject("m_panelRestoreFrom.Font")));
			this.m_panelRestoreFrom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelRestoreFrom.ImeMode")));
			this.m_panelRestoreFrom.Location = ((System.Drawing.Point)(resources.GetObject("m_panelRestoreFrom.Location")));
			this.m_panelRestoreFrom.Name = "m_panelRestoreFrom";
			this.m_panelRestoreFrom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelRestoreFrom.RightToLeft")));
			this.m_panelRestoreFrom.Size = ((System.Drawing.Size)(resources.GetObject("m_panelRestoreFrom.Size")));
			this.m_panelRestoreFrom.TabIndex = ((int)(resources.GetObject("m_panelRestoreFrom.TabIndex")));
			this.m_panelRestoreFrom.Text = resources.GetString("m_panelRestoreFrom.Text");
			this.m_panelRestoreFrom.Visible = ((bool)(resources.GetObject("m_panelRestoreFrom.Visible")));
			// 
			// WizPageRestoreLocation
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_panelRestoreFrom,
																		  this.m_gbDivider,
																		  this.m_panelLocationEditor,
																		  this.m_labelLocationType});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.HeaderDescription = "You can specify the image file to use for the restore.";
			this.HeaderTitle = "Backup Image to Restore";
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageRestoreLocation";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Page loaded - add locations
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			try
			{
				// The job's existing source wins over the protector default; the `as` cast yields
				// null if the default is not an ImageLocation.
				ImageLocation defaultloc = (m_RestoreJob.Source != null) ? m_RestoreJob.Source : m_Protector.DefaultImageLocation as ImageLocation;
				RadioButton first = null;
				// Case-insensitive compare; a nonzero result means the connected computer is not
				// this machine, so only locations with SupportsRemote are listed.
				bool bRemoteContext = (0 != String.Compare(System.Environment.MachineName, m_Protector.ConnectedComputer, true));

				// Need to process them in reverse order from the service so they 
				// stack in the same order as in the service.
				object[] locations = (object[])m_Protector.ImageLocations;
				for (int i = locations.Length - 1; i >= 0; i--)
				{
					ImageLocation loc = (ImageLocation)locations[i];
					if (loc != null && !(loc is OpticalLocation))
					{
						if ((bRemoteContext && loc.SupportsRemote) ||
							!bRemoteContext)
						{
							// Matched by Name, then swapped for defaultloc so its settings become
							// the editor template and the reference test below succeeds.
							if (defaultloc != null && defaultloc.Name == loc.Name)
							{
								// ensure that we use the copy that is selected as default
								loc = defaultloc;
							}

							// AddLocation returns null for location types it has no editor for,
							// and those entries are skipped.
							RadioButton added = AddLocation(loc, bRemoteContext);
							if (added == null)
							{
								continue;
							}
							// Ends as the last button added, the lowest service index; for a list
							// [A,B,C] all added in the order C, B, A, first is A.
							first = added;

							if (loc == defaultloc)
							{
								m_rbCurrentSelected = first;
								m_rbCurrentSelected.Checked = true;
							}
						}
					}
				}

				// Fallback when the default location was filtered out or not found.
				if (m_rbCurrentSelected == null && first != null)
				{
					// current location not included in list - pick first in list
					m_rbCurrentSelected = first;
					m_rbCurrentSelected.Checked = true;
				}
			
			}
			catch(System.Exception ex)
			{
				// A failure mid-loop leaves whatever buttons were already added.
				MessageBox.Show(StringTable.Format(Str.ERR_LOCATION_PROPERTIES, ex.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// User changed restore sourcefrom radio button
		/// </summary>
		private void OnRestoreFromRadioButtonChanged(object sender, System.EventArgs e)
		{
			// Activate passes null EventArgs, so only real clicks on the already-current button
			// are ignored; Activate always redoes the switch.
			if (e != null && m_rbCurrentSelected == sender as RadioButton)
			{
				return;
			}

			// Hide active controls - add specified
			foreach (Control ctrl in m_panelLocationEditor.Controls)
			{
				ctrl.Visible = false;
				ctrl.Enabled = false;
			}

			m_rbCurrentSelected = sender as RadioButton;

			// Tag was set to the editor by AddLocation.
			RestoreJobLocationsEditor locationsEditor = (RestoreJobLocationsEditor) m_rbCurrentSelected.Tag;
			if (locationsEditor != null)
			{
				locationsEditor.Visible = true;
				locationsEditor.Enabled = true;
				locationsEditor.BringToFront();
				locationsEditor.Activate();
			}
		}

		/// <summary>
		/// Force the current radio button to be activated when the page is
		/// shown.  This will select the correct editor to display in this
		/// panel, and will be used to reset the credentials if they were 
		/// changed in the backup property sheet.
		/// </summary>
		public override void Activate()
		{
			if (m_rbCurrentSelected != null)
			{
				// Restore selection using newly specified values
				OnRestoreFromRadioButtonChanged(m_rbCurrentSelected, null);
			}
		}

		/// <summary>
		/// User clicked the next button - remember source name.
		/// The job properties will be saved in the service at 
		/// the end of the wizard.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ExceptionRethrow", "CA2200:RethrowToPreserveStackDetails",
			Justification="Not unusual - falls through to outer try/catch for display.")]
		public override bool Next()
		{
			try
			{
				RestoreJobLocationsEditor editor = null;
				// With no selected button Next returns true without setting Source.
				if (m_rbCurrentSelected != null)
				{
					editor = (RestoreJobLocationsEditor) m_rbCurrentSelected.Tag;
				}

				if (editor != null)
				{
					// A failed editor save keeps the wizard on this page.
					if (!editor.Save())
					{
						return false;
					}

					LocationConstraints cons = new LocationConstraintsClass();
					cons.Context = PQV2IOBJLib.eLOCATION_CONTEXT.eLocationContextRestoreBase;
					bool bDone = false;
					// Each failed validation that can be answered by a prompt loops back and
					// validates again with the new values; Cancel on any prompt returns false.
					while (!bDone)
					{
						try
						{
							// Refilled on every pass so values changed by a prompt are read again.
							cons.ID = m_RestoreJob.ID;
							cons.EncryptedPassword = m_RestoreJob.EncryptedPassword;
							cons.Filename = editor.ImageLocation.NextFilename;
							m_Protector.ValidateLocation(editor.ImageLocation, cons);
							bDone = true;
						}
						catch(System.Runtime.InteropServices.COMException com)
						{
							// ErrorCode is a signed int; the cast makes it comparable with the
							// uint constants.
							uint hResult = (uint)com.ErrorCode;

							if (hResult == HRESULT_INVALID_PASSWORD ||
								hResult == HRESULT_LOGON_FAILURE)
							{
								// Credentials can only be supplied for network locations; other
								// types rethrow to the outer handler.
								if (editor.ImageLocation is NetworkLocation)
								{
									// prompt for cridentials and check again!
									NetworkCredentialsForm form = new NetworkCredentialsForm();
									if (DialogResult.Cancel == form.ShowDialog(this))
									{
										return false;
									}
									((NetworkLocation)editor.ImageLocation).NetworkUser = form.UserName;
									((NetworkLocation)editor.ImageLocation).NetworkPassword = form.Password;
								}
								else
								{
									// Leaves the retry loop and reaches the outer catch, which
									// shows the message.
									throw;
								}
							}
							else if (hResult == HRESULT_IMAGE_IS_PROTECTED)
							{
								// prompt for password
								ImagePasswordForm form = new ImagePasswordForm();
								form.Text = ParentForm.Text;
								if (DialogResult.Cancel == form.ShowDialog(this))
								{
									return false;
								}
								m_RestoreJob.Password = form.Password;
							}
							else
							{
								// Any other COM error is not retried.
								throw;
							}
						}
						catch(System.UnauthorizedAccessException ex)
						{
							// Allow for retry on these errors as well
							if (editor.ImageLocation is NetworkLocation)
							{
								// prompt for cridentials and check again!
								NetworkCredentialsForm form = new NetworkCredentialsForm();
								if (DialogResult.Cancel == form.ShowDialog(this))
								{
									return false;
								}
								((NetworkLocation)editor.ImageLocation).NetworkUser = form.UserName;
								((NetworkLocation)editor.ImageLocation).NetworkPassword = form.Password;
							}
							else
							{
								// Non-network access failures go to the outer catch for display.
								throw ex;
							}
						}
					}

					// ok - remember data
					m_RestoreJob.Source = editor.ImageLocation;
				}
			}
			catch(System.Exception ex)
			{
				// Every failure ends here and keeps the user on this page.
				MessageBox.Show(StringTable.Format(Str.ERR_SAVING_LOCATION_INFO, ex.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Add a location to the UI list
		/// </summary>
		private RadioButton AddLocation(ImageLocation loc, bool bRemoteContext)
		{
			// Customize editor control for this location.
			RestoreJobLocationsEditor editor = null;
			// The editor class follows the location's runtime type.
			if (loc is NetworkLocation)
			{
				editor = new RestoreJobNetworkFoldersEditor();
			}
			else if (loc is OpticalLocation)
			{
				editor = new RestoreJobOpticalMediaEditor();
			}
			else if (loc is FolderLocation)
			{
				editor = new RestoreJobFoldersEditor();
			} 
			else if (loc is TsmLocation)
			{
				editor = new RestoreJobTSMEditor();
			}
			else
			{
				// unknown (ours at least) type - ignore!
				return null;
			}

			// Remember context for editor
			editor.RemoteContext = bRemoteContext;

			// Give the editors the current location object so they can 
			// remember its settings.
			editor.ImageLocationTemplate = loc;

			RadioButton rb              = new RadioButton();
			rb.FlatStyle                = System.Windows.Forms.FlatStyle.System;
			rb.Height                   = 24;
			rb.TabIndex                 = 0;
			// Links the button to its editor for the click handler and Next.
			rb.Tag                      = editor;
			// Caption comes from the editor's ToString.
			rb.Text                     = editor.ToString();
			rb.Dock                     = DockStyle.Top;
			rb.AutoCheck                = true;
			// The handler receives this button as sender and makes it current.
			rb.Click                    += new EventHandler(OnRestoreFromRadioButtonChanged);

			m_panelRestoreFrom.Controls.Add(rb);

			// Editors start hidden and disabled; OnRestoreFromRadioButtonChanged shows only the
			// selected one.
			editor.Visible = false;
			editor.Enabled = false;
			editor.Dock = DockStyle.Fill;
			m_panelLocationEditor.Controls.Add(editor);

			return rb;
		}
	}
}
