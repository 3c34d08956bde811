/*
 * Shows and edits the options of one restore job on a wizard page. The constructor keeps the
 * protector object and the job and sets the localized texts. Activate reads the job's first
 * destination and its stored options, then fills the checkboxes, the primary/logical radio pair
 * and a drive-letter list, and decides which of them are enabled. Next writes the control state
 * back to the same job. OnPrimaryCheckedChanged ties the set-active box to the primary choice,
 * whether Activate or the user checks a radio button, and the localized "none" entry in the drive
 * list stands for an empty mount point in both directions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using V2iConsoleControls;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for WizPageRestoreOptions.
	/// </summary>
	public class WizPageRestoreOptions : V2iConsoleControls.WizardPage
	{
		// controls
		private System.Windows.Forms.CheckBox m_cbSetActive;
		private System.Windows.Forms.CheckBox m_cbFillDestination;
		private System.Windows.Forms.CheckBox m_cbPreVerify;
		private System.Windows.Forms.Label m_labelPartitionType;
		private System.Windows.Forms.RadioButton m_rbPrimary;
		private System.Windows.Forms.RadioButton m_rbLogical;
		private System.Windows.Forms.ComboBox m_cbDriveLetter;
		private System.Windows.Forms.Label m_labelDriveLetter;
		private System.Windows.Forms.CheckBox m_cbCheckForErrors;
		private System.Windows.Forms.Label m_labelAdvancedOptions;
		private System.Windows.Forms.Label m_labelSelectOptions;

		// object fields
        PQV2IAUTOLib.ProtectorAuto m_Protector = null;
        /// <summary>
        /// Activate reads this job's options and its Destinations list; Next writes the chosen
        /// options back into it.
        /// </summary>
        RestoreJob m_RestoreJob = null;
        private System.ComponentModel.IContainer components = null;

		#region Public Methods and Properties
		/// <summary>
		/// This is the default constructor for this window.
		/// </summary>
        public WizPageRestoreOptions(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.RestoreJob rj)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // save arguments
            m_Protector = protector;
            m_RestoreJob = rj;

            // display appropriate text
			HeaderTitle = (StringTable.GetString(Str.LABEL_RESTORE_OPTIONS_TITLE));
			// These assignments must follow InitializeComponent, because they overwrite the
			// literal header texts and the resource texts that it sets.
			HeaderDescription = (StringTable.GetString(Str.LABEL_RESTORE_OPTIONS_SUBTITLE));
			m_labelSelectOptions.Text = (StringTable.GetString(Str.LABEL_RESTORE_OPTIONS_SELECT_OPTIONS));
			m_cbPreVerify.Text = (StringTable.GetString(Str.CB_RESTORE_OPTIONS_PREVERIFY));
			m_cbCheckForErrors.Text = (StringTable.GetString(Str.CB_RESTORE_OPTIONS_CHECKFORERRORS));
			m_cbFillDestination.Text = (StringTable.GetString(Str.CB_RESTORE_OPTIONS_FILLDESTINATION));
			m_labelAdvancedOptions.Text = (StringTable.GetString(Str.LABEL_RESTORE_OPTIONS_ADVANCED_OPTIONS));
			m_cbSetActive.Text = (StringTable.GetString(Str.CB_RESTORE_OPTIONS_SETACTIVE));
			m_labelPartitionType.Text = (StringTable.GetString(Str.LABEL_RESTORE_OPTIONS_PARTITIONTYPE));
			m_rbPrimary.Text = (StringTable.GetString(Str.RB_RESTORE_OPTIONS_PRIMARYPARTITION));
			m_rbLogical.Text = (StringTable.GetString(Str.RB_RESTORE_OPTIONS_LOGICALPARTITION));
			m_labelDriveLetter.Text = (StringTable.GetString(Str.LABEL_RESTORE_OPTIONS_DRIVELETTER));
        }

		/// <summary>
		/// Reads the first destination and the restore job, then sets the controls and which of
		/// them the user may change.
		/// </summary>
		public override void Activate()
		{
			// get needed data
			Destination       destination     = null;
			bool              destAllocated   = false;
			bool              showMultiDest   = false;
			bool              canBeLogical    = false;
			bool              canBePrimary    = false;
			bool              activeLetter    = false;
			bool              isDynamic       = false;

			try
			{
                object[] destNames;

                // Destinations is read as an object array, and each entry is cast to a string name
                // before the lookup.
                destNames = m_RestoreJob.Destinations;
                // Only the first destination is queried; an empty list throws here and is reported
                // below.
                destination = m_Protector.get_Destination((string)(destNames[0]));

                // see if this involves multiple destinations
                showMultiDest = destNames.Length > 1;

				// get necessary destination data
				destAllocated   = destination.Allocated;
				canBeLogical    = destination.CanCreateLogical;
				canBePrimary    = destination.CanCreatePrimary;
				// True only when the mount point is exactly "*:\".
				activeLetter    = destination.MountPoint == "*:\\";
                isDynamic       = destination.Dynamic;
			}
			catch(Exception exc)
			{	// invalid destination for some reason
				MessageBox.Show(StringTable.Format(Str.ERR_DESTINATION_INVALID, exc.Message),
					ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				// The controls keep whatever state they had before this call.
				return;
			}

			try
			{
				// bind options to controls
				m_cbFillDestination.Checked = m_RestoreJob.FillDestination;
				m_cbCheckForErrors.Checked  = m_RestoreJob.CheckForSystemErrors;
				m_cbPreVerify.Checked       = m_RestoreJob.PreVerifyImage;				
				// SetActive is loaded before the partition type is chosen, so a switch away from
				// primary below may clear it again.
				m_cbSetActive.Checked       = m_RestoreJob.SetActive;

				// set primary/logical options
				m_rbPrimary.Enabled         = destAllocated == false && canBePrimary == true ? canBeLogical : false;
				// Both radio buttons share one rule: they are enabled only when the destination is
				// unallocated and can be both primary and logical. For example, an unallocated
				// destination that can be primary but not logical leaves both disabled, and the
				// primary button is checked just below.
				m_rbLogical.Enabled         = destAllocated == false && canBePrimary == true ? canBeLogical : false;					

				// the easy cases
				if(canBePrimary && !canBeLogical)
				{
					// Only one partition type is possible, so it is forced regardless of what the
					// job stored.
					m_rbPrimary.Checked = true;
				}
				else if(canBeLogical && !canBePrimary)
				{
					m_rbLogical.Checked = true;
				}
				else if(destination.Logical || m_RestoreJob.MakeLogical)
				{
					// the slightly harder cases
					m_rbLogical.Checked = true;
				}
				else
				{	// the hardest case, where the user can choose
					// This case is reached when both types are possible, or when neither is, and
					// the destination is not logical and the job does not ask for logical.
					m_rbPrimary.Checked = true;
				}

				// check to see if the destination partition can be filled
				m_cbFillDestination.Enabled = (destAllocated == false) ? true : showMultiDest;					

				//
				// SetActive - enabled only on non-dynamic primary partitions.
				//
				m_cbSetActive.Enabled = m_rbPrimary.Checked && !isDynamic;
				// The value is computed again here because OnPrimaryCheckedChanged, which may fire
				// when a radio button is checked above, looks only at the primary choice. A
				// dynamic destination must also disable the box.
				if (!m_cbSetActive.Enabled)
				{
					m_cbSetActive.Checked = false;
				}

				//
                // Drive Letter
				//
				try
				{
                    // initial population
                    m_cbDriveLetter.Items.Clear ();
                    // Index 0 is always the "none" entry; Next turns it back into an empty mount
                    // point by comparing the same localized text.
                    m_cbDriveLetter.Items.Add(StringTable.GetString(Str.DRIVE_LETTER_NONE));

                    // The available letters follow "none" in the order they are returned, for
                    // example "none", "E:", "F:". The box and its label are then enabled only when
                    // the mount point is the wildcard or there are several destinations.
                    m_cbDriveLetter.Items.AddRange(m_Protector.AvailableDriveLetters);

					// special cases: display current mount point if no allocated
					m_cbDriveLetter.Enabled = m_labelDriveLetter.Enabled =
						activeLetter == true ? true : showMultiDest;

					// can a drive letter be chosen?
					if (m_cbDriveLetter.Enabled)
					{
                        // current mount point?
                        if(m_RestoreJob.NewMountPoint.Length > 0)
                        {
                            // This selects only if the saved value equals one of the listed items.
                            m_cbDriveLetter.SelectedItem = m_RestoreJob.NewMountPoint;
                        }
                        else
                        {
                            // No saved mount point, so select "none".
                            m_cbDriveLetter.SelectedIndex = 0;
                        }
					}
                    else if(destination.MountPoint.Length == 3)
                    {	// add current mount point to list
                        // A mount point such as "C:\" is cut to "C:" and added; Add returns the
                        // new index, which becomes the selection shown in the disabled box.
                        m_cbDriveLetter.SelectedIndex =
                            m_cbDriveLetter.Items.Add(destination.MountPoint.Substring(0, 2));
                    }
				}
				catch (Exception exc)
				{
					// A failure here is reported, but the options and radio buttons set earlier in
					// Activate keep their new values. Any other exception in the outer block ends
					// at its empty catch without a message.
					MessageBox.Show(StringTable.Format(Str.ERR_AVAILABLE_DRIVE_LETTERS, exc.Message),
						ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch(Exception) {}
		}

		/// <summary>
		/// Writes the control state back to the restore job; returns false and shows a message if
		/// any write fails.
		/// </summary>
		public override bool Next()
		{
			string  driveLetter;

			// Each write goes straight to the job, so fields assigned before a failing write keep
			// their new values even though Next returns false.
			try
			{
				// save options to restore job
				m_RestoreJob.FillDestination        = m_cbFillDestination.Checked;
				m_RestoreJob.CheckForSystemErrors   = m_cbCheckForErrors.Checked;
				m_RestoreJob.PreVerifyImage         = m_cbPreVerify.Checked;
				m_RestoreJob.SetActive              = m_cbSetActive.Checked;
				// MakeLogical comes from the logical button alone, so when neither radio button is
				// checked it is saved as false.
				m_RestoreJob.MakeLogical            = m_rbLogical.Checked;

				//
                // get the selected drive letter
				//
				driveLetter = (string)m_cbDriveLetter.SelectedItem;

                // When nothing is selected, SelectedItem is null; null does not equal the "none"
                // text, so it is passed on unchanged.
                if(driveLetter == StringTable.GetString (Str.DRIVE_LETTER_NONE))
				{
					driveLetter = "";
				}

               // After the mount point is stored, DismountDestination is reset to false, and this
               // happens only when every earlier write has succeeded.
               m_RestoreJob.NewMountPoint = driveLetter;

				// when we got this far, mappings are OK
				m_RestoreJob.DismountDestination = false;
			}
			catch(Exception exc)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_UPDATING_SETTINGS, exc.Message),
					ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Returning false after the message reports to the caller that the settings were
				// not fully saved.
				return false;
			}

			return true;
		}
		#endregion

		#region Private Methods and Properties
		/// <summary>
		/// The designer container is disposed only on an explicit dispose. The base class is always
		/// called, including from the finalizer path.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageRestoreOptions));
            this.m_cbSetActive = new System.Windows.Forms.CheckBox();
            this.m_cbFillDestination = new System.Windows.Forms.CheckBox();
            this.m_cbPreVerify = new System.Windows.Forms.CheckBox();
            this.m_cbCheckForErrors = new System.Windows.Forms.CheckBox();
            this.m_labelPartitionType = new System.Windows.Forms.Label();
            this.m_rbPrimary = new System.Windows.Forms.RadioButton();
            this.m_rbLogical = new System.Windows.Forms.RadioButton();
            this.m_cbDriveLetter = new System.Windows.Forms.ComboBox();
            this.m_labelDriveLetter = new System.Windows.Forms.Label();
            this.m_labelSelectOptions = new System.Windows.Forms.Label();
            this.m_labelAdvancedOptions = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_cbSetActive
            // 
            this.m_cbSetActive.AccessibleDescription = resources.GetString("m_cbSetActive.AccessibleDescription");
            this.m_cbSetActive.AccessibleName = resources.GetString("m_cbSetActive.AccessibleName");
            this.m_cbSetActive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbSetActive.Anchor")));
            this.m_cbSetActive.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbSetActive.Appearance")));
            this.m_cbSetActive.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbSetActive.BackgroundImage")));
            this.m_cbSetActive.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSetActive.CheckAlign")));
            this.m_cbSetActive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbSetActive.Dock")));
            this.m_cbSetActive.Enabled = ((bool)(resources.GetObject("m_cbSetActive.Enabled")));
            this.m_cbSetActive.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbSetActive.FlatStyle")));
            this.m_cbSetActive.Font = ((System.Drawing.Font)(resources.GetObject("m_cbSetActive.Font")));
            this.m_cbSetActive.Image = ((System.Drawing.Image)(resources.GetObject("m_cbSetActive.Image")));
            this.m_cbSetActive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSetActive.ImageAlign")));
            this.m_cbSetActive.ImageIndex = ((int)(resources.GetObject("m_cbSetActive.ImageIndex")));
            this.m_cbSetActive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbSetActive.ImeMode")));
            this.m_cbSetActive.Location = ((System.Drawing.Point)(resources.GetObject("m_cbSetActive.Location")));
            this.m_cbSetActive.Name = "m_cbSetActive";
            this.m_cbSetActive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbSetActive.RightToLeft")));
            this.m_cbSetActive.Size = ((System.Drawing.Size)(resources.GetObject("m_cbSetActive.Size")));
            this.m_cbSetActive.TabIndex = ((int)(resources.GetObject("m_cbSetActive.TabIndex")));
            this.m_cbSetActive.Text = resources.GetString("m_cbSetActive.Text");
            this.m_cbSetActive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSetActive.TextAlign")));
            this.m_cbSetActive.Visible = ((bool)(resources.GetObject("m_cbSetActive.Visible")));
            // 
            // m_cbFillDestination
            // 
            this.m_cbFillDestination.AccessibleDescription = resources.GetString("m_cbFillDestination.AccessibleDescription");
            this.m_cbFillDestination.AccessibleName = resources.GetString("m_cbFillDestination.AccessibleName");
            this.m_cbFillDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbFillDestination.Anchor")));
            this.m_cbFillDestination.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbFillDestination.Appearance")));
            this.m_cbFillDestination.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbFillDestination.BackgroundImage")));
            this.m_cbFillDestination.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbFillDestination.CheckAlign")));
            this.m_cbFillDestination.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbFillDestination.Dock")));
            this.m_cbFillDestination.Enabled = ((bool)(resources.GetObject("m_cbFillDestination.Enabled")));
            this.m_cbFillDestination.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbFillDestination.FlatStyle")));
            this.m_cbFillDestination.Font = ((System.Drawing.Font)(resources.GetObject("m_cbFillDestination.Font")));
            this.m_cbFillDestination.Image = ((System.Drawing.Image)(resources.GetObject("m_cbFillDestination.Image")));
            this.m_cbFillDestination.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbFillDestination.ImageAlign")));
            this.m_cbFillDestination.ImageIndex = ((int)(resources.GetObject("m_cbFillDestination.ImageIndex")));
            this.m_cbFillDestination.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbFillDestination.ImeMode")));
            this.m_cbFillDestination.Location = ((System.Drawing.Point)(resources.GetObject("m_cbFillDestination.Location")));
            this.m_cbFillDestination.Name = "m_cbFillDestination";
            this.m_cbFillDestination.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbFillDestination.RightToLeft")));
            this.m_cbFillDestination.Size = ((System.Drawing.Size)(resources.GetObject("m_cbFillDestination.Size")));
            this.m_cbFillDestination.TabIndex = ((int)(resources.GetObject("m_cbFillDestination.TabIndex")));
            this.m_cbFillDestination.Text = resources.GetString("m_cbFillDestination.Text");
            this.m_cbFillDestination.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbFillDestination.TextAlign")));
            this.m_cbFillDestination.Visible = ((bool)(resources.GetObject("m_cbFillDestination.Visible")));
            // 
            // m_cbPreVerify
            // 
            this.m_cbPreVerify.AccessibleDescription = resources.GetString("m_cbPreVerify.AccessibleDescription");
            this.m_cbPreVerify.AccessibleName = resources.GetString("m_cbPreVerify.AccessibleName");
            this.m_cbPreVerify.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbPreVerify.Anchor")));
            this.m_cbPreVerify.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbPreVerify.Appearance")));
            this.m_cbPreVerify.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbPreVerify.BackgroundImage")));
            this.m_cbPreVerify.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbPreVerify.CheckAlign")));
            this.m_cbPreVerify.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbPreVerify.Dock")));
            this.m_cbPreVerify.Enabled = ((bool)(resources.GetObject("m_cbPreVerify.Enabled")));
            this.m_cbPreVerify.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbPreVerify.FlatStyle")));
            this.m_cbPreVerify.Font = ((System.Drawing.Font)(resources.GetObject("m_cbPreVerify.Font")));
            this.m_cbPreVerify.Image = ((System.Drawing.Image)(resources.GetObject("m_cbPreVerify.Image")));
            this.m_cbPreVerify.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbPreVerify.ImageAlign")));
            this.m_cbPreVerify.ImageIndex = ((int)(resources.GetObject("m_cbPreVerify.ImageIndex")));
            this.m_cbPreVerify.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbPreVerify.ImeMode")));
            this.m_cbPreVerify.Location = ((System.Drawing.Point)(resources.GetObject("m_cbPreVerify.Location")));
            this.m_cbPreVerify.Name = "m_cbPreVerify";
            this.m_cbPreVerify.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbPreVerify.RightToLeft")));
            this.m_cbPreVerify.Size = ((System.Drawing.Size)(resources.GetObject("m_cbPreVerify.Size")));
            this.m_cbPreVerify.TabIndex = ((int)(resources.GetObject("m_cbPreVerify.TabIndex")));
            this.m_cbPreVerify.Text = resources.GetString("m_cbPreVerify.Text");
            this.m_cbPreVerify.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbPreVerify.TextAlign")));
            this.m_cbPreVerify.Visible = ((bool)(resources.GetObject("m_cbPreVerify.Visible")));
            // 
            // m_cbCheckForErrors
            // 
            this.m_cbCheckForErrors.AccessibleDescription = resources.GetString("m_cbCheckForErrors.AccessibleDescription");
            this.m_cbCheckForErrors.AccessibleName = resources.GetString("m_cbCheckForErrors.AccessibleName");
            this.m_cbCheckForErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbCheckForErrors.Anchor")));
            this.m_cbCheckForErrors.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbCheckForErrors.Appearance")));
            this.m_cbCheckForErrors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbCheckForErrors.BackgroundImage")));
            this.m_cbCheckForErrors.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCheckForErrors.CheckAlign")));
            this.m_cbCheckForErrors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbCheckForErrors.Dock")));
            this.m_cbCheckForErrors.Enabled = ((bool)(resources.GetObject("m_cbCheckForErrors.Enabled")));
            this.m_cbCheckForErrors.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbCheckForErrors.FlatStyle")));
            this.m_cbCheckForErrors.Font = ((System.Drawing.Font)(resources.GetObject("m_cbCheckForErrors.Font")));
            this.m_cbCheckForErrors.Image = ((System.Drawing.Image)(resources.GetObject("m_cbCheckForErrors.Image")));
            this.m_cbCheckForErrors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCheckForErrors.ImageAlign")));
            this.m_cbCheckForErrors.ImageIndex = ((int)(resources.GetObject("m_cbCheckForErrors.ImageIndex")));
            this.m_cbCheckForErrors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbCheckForErrors.ImeMode")));
            this.m_cbCheckForErrors.Location = ((System.Drawing.Point)(resources.GetObject("m_cbCheckForErrors.Location")));
            this.m_cbCheckForErrors.Name = "m_cbCheckForErrors";
            this.m_cbCheckForErrors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbCheckForErrors.RightToLeft")));
            this.m_cbCheckForErrors.Size = ((System.Drawing.Size)(resources.GetObject("m_cbCheckForErrors.Size")));
            this.m_cbCheckForErrors.TabIndex = ((int)(resources.GetObject("m_cbCheckForErrors.TabIndex")));
            this.m_cbCheckForErrors.Text = resources.GetString("m_cbCheckForErrors.Text");
            this.m_cbCheckForErrors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCheckForErrors.TextAlign")));
            this.m_cbCheckForErrors.Visible = ((bool)(resources.GetObject("m_cbCheckForErrors.Visible")));
            // 
            // m_labelPartitionType
            // 
            this.m_labelPartitionType.AccessibleDescription = resources.GetString("m_labelPartitionType.AccessibleDescription");
            this.m_labelPartitionType.AccessibleName = resources.GetString("m_labelPartitionType.AccessibleName");
            this.m_labelPartitionType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelPartitionType.Anchor")));
            this.m_labelPartitionType.AutoSize = ((bool)(resources.GetObject("m_labelPartitionType.AutoSize")));
            this.m_labelPartitionType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelPartitionType.Dock")));
            this.m_labelPartitionType.Enabled = ((bool)(resources.GetObject("m_labelPartitionType.Enabled")));
            this.m_labelPartitionType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelPartitionType.Font = ((System.Drawing.Font)(resources.GetObject("m_labelPartitionType.Font")));
            this.m_labelPartitionType.Image = ((System.Drawing.Image)(resources.GetObject("m_labelPartitionType.Image")));
            this.m_labelPartitionType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPartitionType.ImageAlign")));
            this.m_labelPartitionType.ImageIndex = ((int)(resources.GetObject("m_labelPartitionType.ImageIndex")));
            this.m_labelPartitionType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelPartitionType.ImeMode")));
            this.m_labelPartitionType.Location = ((System.Drawing.Point)(resources.GetObject("m_labelPartitionType.Location")));
            this.m_labelPartitionType.Name = "m_labelPartitionType";
            this.m_labelPartitionType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelPartitionType.RightToLeft")));
            this.m_labelPartitionType.Size = ((System.Drawing.Size)(resources.GetObject("m_labelPartitionType.Size")));
            this.m_labelPartitionType.TabIndex = ((int)(resources.GetObject("m_labelPartitionType.TabIndex")));
            this.m_labelPartitionType.Text = resources.GetString("m_labelPartitionType.Text");
            this.m_labelPartitionType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPartitionType.TextAlign")));
            this.m_labelPartitionType.Visible = ((bool)(resources.GetObject("m_labelPartitionType.Visible")));
            // 
            // m_rbPrimary
            // 
            this.m_rbPrimary.AccessibleDescription = resources.GetString("m_rbPrimary.AccessibleDescription");
            this.m_rbPrimary.AccessibleName = resources.GetString("m_rbPrimary.AccessibleName");
            this.m_rbPrimary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_rbPrimary.Anchor")));
            this.m_rbPrimary.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_rbPrimary.Appearance")));
            this.m_rbPrimary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_rbPrimary.BackgroundImage")));
            this.m_rbPrimary.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbPrimary.CheckAlign")));
            this.m_rbPrimary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_rbPrimary.Dock")));
            this.m_rbPrimary.Enabled = ((bool)(resources.GetObject("m_rbPrimary.Enabled")));
            this.m_rbPrimary.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_rbPrimary.FlatStyle")));
            this.m_rbPrimary.Font = ((System.Drawing.Font)(resources.GetObject("m_rbPrimary.Font")));
            this.m_rbPrimary.Image = ((System.Drawing.Image)(resources.GetObject("m_rbPrimary.Image")));
            this.m_rbPrimary.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbPrimary.ImageAlign")));
            this.m_rbPrimary.ImageIndex = ((int)(resources.GetObject("m_rbPrimary.ImageIndex")));
            this.m_rbPrimary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_rbPrimary.ImeMode")));
            this.m_rbPrimary.Location = ((System.Drawing.Point)(resources.GetObject("m_rbPrimary.Location")));
            this.m_rbPrimary.Name = "m_rbPrimary";
            this.m_rbPrimary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_rbPrimary.RightToLeft")));
            this.m_rbPrimary.Size = ((System.Drawing.Size)(resources.GetObject("m_rbPrimary.Size")));
            this.m_rbPrimary.TabIndex = ((int)(resources.GetObject("m_rbPrimary.TabIndex")));
            this.m_rbPrimary.Text = resources.GetString("m_rbPrimary.Text");
            this.m_rbPrimary.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbPrimary.TextAlign")));
            this.m_rbPrimary.Visible = ((bool)(resources.GetObject("m_rbPrimary.Visible")));
            this.m_rbPrimary.CheckedChanged += new System.EventHandler(this.OnPrimaryCheckedChanged);
            // 
            // m_rbLogical
            // 
            this.m_rbLogical.AccessibleDescription = resources.GetString("m_rbLogical.AccessibleDescription");
            this.m_rbLogical.AccessibleName = resources.GetString("m_rbLogical.AccessibleName");
            this.m_rbLogical.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_rbLogical.Anchor")));
            this.m_rbLogical.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_rbLogical.Appearance")));
            this.m_rbLogical.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_rbLogical.BackgroundImage")));
            this.m_rbLogical.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbLogical.CheckAlign")));
            this.m_rbLogical.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_rbLogical.Dock")));
            this.m_rbLogical.Enabled = ((bool)(resources.GetObject("m_rbLogical.Enabled")));
            this.m_rbLogical.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_rbLogical.FlatStyle")));
            this.m_rbLogical.Font = ((System.Drawing.Font)(resources.GetObject("m_rbLogical.Font")));
            this.m_rbLogical.Image = ((System.Drawing.Image)(resources.GetObject("m_rbLogical.Image")));
            this.m_rbLogical.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbLogical.ImageAlign")));
            this.m_rbLogical.ImageIndex = ((int)(resources.GetObject("m_rbLogical.ImageIndex")));
            this.m_rbLogical.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_rbLogical.ImeMode")));
            this.m_rbLogical.Location = ((System.Drawing.Point)(resources.GetObject("m_rbLogical.Location")));
            this.m_rbLogical.Name = "m_rbLogical";
            this.m_rbLogical.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_rbLogical.RightToLeft")));
            this.m_rbLogical.Size = ((System.Drawing.Size)(resources.GetObject("m_rbLogical.Size")));
            this.m_rbLogical.TabIndex = ((int)(resources.GetObject("m_rbLogical.TabIndex")));
            this.m_rbLogical.Text = resources.GetString("m_rbLogical.Text");
            this.m_rbLogical.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbLogical.TextAlign")));
            this.m_rbLogical.Visible = ((bool)(resources.GetObject("m_rbLogical.Visible")));
            // 
            // m_cbDriveLetter
            // 
            this.m_cbDriveLetter.AccessibleDescription = resources.GetString("m_cbDriveLetter.AccessibleDescription");
            this.m_cbDriveLetter.AccessibleName = resources.GetString("m_cbDriveLetter.AccessibleName");
            this.m_cbDriveLetter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbDriveLetter.Anchor")));
            this.m_cbDriveLetter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbDriveLetter.BackgroundImage")));
            this.m_cbDriveLetter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbDriveLetter.Dock")));
            this.m_cbDriveLetter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbDriveLetter.Enabled = ((bool)(resources.GetObject("m_cbDriveLetter.Enabled")));
            this.m_cbDriveLetter.Font = ((System.Drawing.Font)(resources.GetObject("m_cbDriveLetter.Font")));
            this.m_cbDriveLetter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbDriveLetter.ImeMode")));
            this.m_cbDriveLetter.IntegralHeight = ((bool)(resources.GetObject("m_cbDriveLetter.IntegralHeight")));
            this.m_cbDriveLetter.ItemHeight = ((int)(resources.GetObject("m_cbDriveLetter.ItemHeight")));
            this.m_cbDriveLetter.Location = ((System.Drawing.Point)(resources.GetObject("m_cbDriveLetter.Location")));
            this.m_cbDriveLetter.MaxDropDownItems = ((int)(resources.GetObject("m_cbDriveLetter.MaxDropDownItems")));
            this.m_cbDriveLetter.MaxLength = ((int)(resources.GetObject("m_cbDriveLetter.MaxLength")));
            this.m_cbDriveLetter.Name = "m_cbDriveLetter";
            this.m_cbDriveLetter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbDriveLetter.RightToLeft")));
            this.m_cbDriveLetter.Size = ((System.Drawing.Size)(resources.GetObject("m_cbDriveLetter.Size")));
            this.m_cbDriveLetter.TabIndex = ((int)(resources.GetObject("m_cbDriveLetter.TabIndex")));
            this.m_cbDriveLetter.Text = resources.GetString("m_cbDriveLetter.Text");
            this.m_cbDriveLetter.Visible = ((bool)(resources.GetObject("m_cbDriveLetter.Visible")));
            // 
            // m_labelDriveLetter
            // 
            this.m_labelDriveLetter.AccessibleDescription = resources.GetString("m_labelDriveLetter.AccessibleDescription");
            this.m_labelDriveLetter.AccessibleName = resources.GetString("m_labelDriveLetter.AccessibleName");
            this.m_labelDriveLetter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelDriveLetter.Anchor")));
            this.m_labelDriveLetter.AutoSize = ((bool)(resources.GetObject("m_labelDriveLetter.AutoSize")));
            this.m_labelDriveLetter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelDriveLetter.Dock")));
            this.m_labelDriveLetter.Enabled = ((bool)(resources.GetObject("m_labelDriveLetter.Enabled")));
            this.m_labelDriveLetter.Font = ((System.Drawing.Font)(resources.GetObject("m_labelDriveLetter.Font")));
            this.m_labelDriveLetter.Image = ((System.Drawing.Image)(resources.GetObject("m_labelDriveLetter.Image")));
            this.m_labelDriveLetter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelDriveLetter.ImageAlign")));
            this.m_labelDriveLetter.ImageIndex = ((int)(resources.GetObject("m_labelDriveLetter.ImageIndex")));
            this.m_labelDriveLetter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelDriveLetter.ImeMode")));
            this.m_labelDriveLetter.Location = ((System.Drawing.Point)(resources.GetObject("m_labelDriveLetter.Location")));
            this.m_labelDriveLetter.Name = "m_labelDriveLetter";
            this.m_labelDriveLetter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelDriveLetter.RightToLeft")));
            this.m_labelDriveLetter.Size = ((System.Drawing.Size)(resources.GetObject("m_labelDriveLetter.Size")));
            this.m_labelDriveLetter.TabIndex = ((int)(resources.GetObject("m_labelDriveLetter.TabIndex")));
            this.m_labelDriveLetter.Text = resources.GetString("m_labelDriveLetter.Text");
            this.m_labelDriveLetter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelDriveLetter.TextAlign")));
            this.m_labelDriveLetter.Visible = ((bool)(resources.GetObject("m_labelDriveLetter.Visible")));
            // 
            // m_labelSelectOptions
            // 
            this.m_labelSelectOptions.AccessibleDescription = resources.GetString("m_labelSelectOptions.AccessibleDescription");
            this.m_labelSelectOptions.AccessibleName = resources.GetString("m_labelSelectOptions.AccessibleName");
            this.m_labelSelectOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelSelectOptions.Anchor")));
            this.m_labelSelectOptions.AutoSize = ((bool)(resources.GetObject("m_labelSelectOptions.AutoSize")));
            this.m_labelSelectOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelSelectOptions.Dock")));
            this.m_labelSelectOptions.Enabled = ((bool)(resources.GetObject("m_labelSelectOptions.Enabled")));
            this.m_labelSelectOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelSelectOptions.Font = ((System.Drawing.Font)(resources.GetObject("m_labelSelectOptions.Font")));
            this.m_labelSelectOptions.Image = ((System.Drawing.Image)(resources.GetObject("m_labelSelectOptions.Image")));
            this.m_labelSelectOptions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSelectOptions.ImageAlign")));
            this.m_labelSelectOptions.ImageIndex = ((int)(resources.GetObject("m_labelSelectOptions.ImageIndex")));
            this.m_labelSelectOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelSelectOptions.ImeMode")));
            this.m_labelSelectOptions.Location = ((System.Drawing.Point)(resources.GetObject("m_labelSelectOptions.Location")));
            this.m_labelSelectOptions.Name = "m_labelSelectOptions";
            this.m_labelSelectOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelSelectOptions.RightToLeft")));
            this.m_labelSelectOptions.Size = ((System.Drawing.Size)(resources.GetObject("m_labelSelectOptions.Size")));
            this.m_labelSelectOptions.TabIndex = ((int)(resources.GetObject("m_labelSelectOptions.TabIndex")));
            this.m_labelSelectOptions.Text = resources.GetString("m_labelSelectOptions.Text");
            this.m_labelSelectOptions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelSelectOptions.TextAlign")));
            this.m_labelSelectOptions.Visible = ((bool)(resources.GetObject("m_labelSelectOptions.Visible")));
            // 
            // m_labelAdvancedOptions
            // 
            this.m_labelAdvancedOptions.AccessibleDescription = resources.GetString("m_labelAdvancedOptions.AccessibleDescription");
            this.m_labelAdvancedOptions.AccessibleName = resources.GetString("m_labelAdvancedOptions.AccessibleName");
            this.m_labelAdvancedOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelAdvancedOptions.Anchor")));
            this.m_labelAdvancedOptions.AutoSize = ((bool)(resources.GetObject("m_labelAdvancedOptions.AutoSize")));
            this.m_labelAdvancedOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelAdvancedOptions.Dock")));
            this.m_labelAdvancedOptions.Enabled = ((bool)(resources.GetObject("m_labelAdvancedOptions.Enabled")));
            this.m_labelAdvancedOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelAdvancedOptions.Font = ((System.Drawing.Font)(resources.GetObject("m_labelAdvancedOptions.Font")));
            this.m_labelAdvancedOptions.Image = ((System.Drawing.Image)(resources.GetObject("m_labelAdvancedOptions.Image")));
            this.m_labelAdvancedOptions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelAdvancedOptions.ImageAlign")));
            this.m_labelAdvancedOptions.ImageIndex = ((int)(resources.GetObject("m_labelAdvancedOptions.ImageIndex")));
            this.m_labelAdvancedOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelAdvancedOptions.ImeMode")));
            this.m_labelAdvancedOptions.Location = ((System.Drawing.Point)(resources.GetObject("m_labelAdvancedOptions.Location")));
            this.m_labelAdvancedOptions.Name = "m_labelAdvancedOptions";
            this.m_labelAdvancedOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelAdvancedOptions.RightToLeft")));
            this.m_labelAdvancedOptions.Size = ((System.Drawing.Size)(resources.GetObject("m_labelAdvancedOptions.Size")));
            this.m_labelAdvancedOptions.TabIndex = ((int)(resources.GetObject("m_labelAdvancedOptions.TabIndex")));
            this.m_labelAdvancedOptions.Text = resources.GetString("m_labelAdvancedOptions.Text");
            this.m_labelAdvancedOptions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelAdvancedOptions.TextAlign")));
            this.m_labelAdvancedOptions.Visible = ((bool)(resources.GetObject("m_labelAdvancedOptions.Visible")));
            // 
            // WizPageRestoreOptions
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_labelAdvancedOptions,
                                                                          this.m_labelSelectOptions,
                                                                          this.m_labelDriveLetter,
                                                                          this.m_cbDriveLetter,
                                                                          this.m_rbLogical,
                                                                          this.m_rbPrimary,
                                                                          this.m_labelPartitionType,
                                                                          this.m_cbCheckForErrors,
                                                                          this.m_cbPreVerify,
                                                                          this.m_cbFillDestination,
                                                                          this.m_cbSetActive});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.HeaderDescription = "You can select the options to use for the restore.";
            this.HeaderTitle = "Restore Options";
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "WizPageRestoreOptions";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// This handler is attached to Load in InitializeComponent and does nothing.
        /// </summary>
        void OnLoad (object sender, EventArgs e)
		{
            // nothing doing at the moment.
        }

        /// <summary>
        /// This handler is attached to the primary button's CheckedChanged event. It runs for user
        /// clicks and also when Activate sets Checked, provided the value actually changes.
        /// </summary>
        void OnPrimaryCheckedChanged (object sender, System.EventArgs e)
        {
            // the Set active option is only enabled if a primary partition is selected
            m_cbSetActive.Enabled = m_rbPrimary.Checked;
            // Next saves Checked even when the box is disabled, so it is cleared here to keep a
            // logical partition from being saved as active.
            if(!m_cbSetActive.Enabled)
            {
                // make sure that it is not checked
                m_cbSetActive.Checked = false;
            }
        }
		#endregion
    }
}
