/*
 * Shows a copy job's options on a wizard page and writes them back to the same job object.
 * Activate reads the job's first destination through the protector to decide which controls are
 * enabled. It then loads the job's flags, fills the drive-letter list and checks the source
 * volume's segments to allow or block the master boot record option. Next copies the controls back
 * into the job. OnPrimaryCheckedChanged keeps SetActive tied to the partition type. Next relies on
 * Activate having filled the drive-letter list, because it turns the selected entry back into a
 * mount point.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PQV2IOBJLib;
using PQV2IAUTOLib;
using V2iConsoleControls;

namespace V2iProtectorView
{
	/// <summary>
	/// Wizard page for the volume copy options.
	/// </summary>
	public class WizPageCopyVolumeOptions : WizardPage
	{
		/// <summary>
		/// Used to look up the destination, the source volume and the free drive letters. It is
		/// never written.
		/// </summary>
		PQV2IAUTOLib.ProtectorAuto		m_Protector = null;
		/// <summary>
		/// Activate reads from this job and Next writes to it, so it must be the job the rest of
		/// the wizard uses.
		/// </summary>
		PQV2IOBJLib.CopyJob				m_CopyJob = null;

		private CheckBox				m_cbSetActive;
		private CheckBox				m_cbFillDestination;
		private Label					m_labelPartitionType;
		private RadioButton				m_rbPrimary;
		private RadioButton				m_rbLogical;
		private ComboBox				m_cbDriveLetter;
		private Label					m_labelDriveLetter;
		private CheckBox				m_cbCheckForDestErrors;
		private CheckBox				m_cbCheckForSrcErrors;
		private CheckBox				m_cbBadSectors;
		private CheckBox				m_cbSmart;
		private Label					m_labelAdvancedConfigurations;

		private CheckBox				m_cbCopyMasterBootRecord;	
		private System.ComponentModel.IContainer components = null;

		public WizPageCopyVolumeOptions(
			PQV2IAUTOLib.ProtectorAuto	protector,
			PQV2IOBJLib.CopyJob			cj)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
						
			m_Protector = protector;
			m_CopyJob = cj;

			// These run after InitializeComponent, so the localized strings replace the designer
			// texts, including the "Options" header.
			HeaderTitle					= StringTable.GetString(Str.LABEL_COPYVOLUME_OPTIONS_TITLE);
			HeaderDescription			= StringTable.GetString(Str.LABEL_COPYVOLUME_OPTIONS_SUBTITLE);

			m_cbCheckForSrcErrors.Text	= StringTable.GetString(Str.CB_COPYVOLUME_OPTIONS_CHECKFORSRCERRORS);
			m_cbCheckForDestErrors.Text	= StringTable.GetString(Str.CB_COPYVOLUME_OPTIONS_CHECKFORDESTERRORS);
			m_cbFillDestination.Text	= StringTable.GetString(Str.CB_COPYVOLUME_OPTIONS_FILLDESTINATION);
			m_cbSetActive.Text			= StringTable.GetString(Str.CB_COPYVOLUME_OPTIONS_SETACTIVE);
			m_cbSmart.Text				= StringTable.GetString(Str.CB_COPYVOLUME_OPTIONS_SMARTSECTOR);
			m_cbBadSectors.Text			= StringTable.GetString(Str.CB_COPYVOLUME_OPTIONS_BADSECTORS);
			
			m_labelPartitionType.Text	= StringTable.GetString(Str.LABEL_COPYVOLUME_OPTIONS_PARTITIONTYPE);
			m_rbPrimary.Text			= StringTable.GetString(Str.RB_COPYVOLUME_OPTIONS_PRIMARY);
			m_rbLogical.Text			= StringTable.GetString(Str.RB_COPYVOLUME_OPTIONS_LOGICAL);
			m_labelDriveLetter.Text		= StringTable.GetString(Str.LABEL_COPYVOLUME_OPTIONS_DRIVELETTER);
			m_labelAdvancedConfigurations.Text	= StringTable.GetString(Str.LABEL_COPYVOLUME_OPTIONS_ADVANCED);

			m_cbCopyMasterBootRecord.Text = StringTable.GetString( Str.RB_COPYVOLUME_OPTIONS_COPYMBR );			
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The child container is released only on an explicit dispose; the base class is
			// called in both cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCopyVolumeOptions));
			this.m_cbSetActive = new System.Windows.Forms.CheckBox();
			this.m_cbFillDestination = new System.Windows.Forms.CheckBox();
			this.m_cbCheckForSrcErrors = new System.Windows.Forms.CheckBox();
			this.m_cbCheckForDestErrors = new System.Windows.Forms.CheckBox();
			this.m_labelPartitionType = new System.Windows.Forms.Label();
			this.m_rbPrimary = new System.Windows.Forms.RadioButton();
			this.m_rbLogical = new System.Windows.Forms.RadioButton();
			this.m_cbDriveLetter = new System.Windows.Forms.ComboBox();
			this.m_labelDriveLetter = new System.Windows.Forms.Label();
			this.m_cbBadSectors = new System.Windows.Forms.CheckBox();
			this.m_cbSmart = new System.Windows.Forms.CheckBox();
			this.m_labelAdvancedConfigurations = new System.Windows.Forms.Label();
			this.m_cbCopyMasterBootRecord = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			this.m_cbSetActive.AccessibleDescription = ((string)(resources.GetObject("m_cbSetActive.AccessibleDescription")));
			this.m_cbSetActive.AccessibleName = ((string)(resources.GetObject("m_cbSetActive.AccessibleName")));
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
			this.m_cbFillDestination.AccessibleDescription = ((string)(resources.GetObject("m_cbFillDestination.AccessibleDescription")));
			this.m_cbFillDestination.AccessibleName = ((string)(resources.GetObject("m_cbFillDestination.AccessibleName")));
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
			this.m_cbCheckForSrcErrors.AccessibleDescription = ((string)(resources.GetObject("m_cbCheckForSrcErrors.AccessibleDescription")));
			this.m_cbCheckForSrcErrors.AccessibleName = ((string)(resources.GetObject("m_cbCheckForSrcErrors.AccessibleName")));
			this.m_cbCheckForSrcErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbCheckForSrcErrors.Anchor")));
			this.m_cbCheckForSrcErrors.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbCheckForSrcErrors.Appearance")));
			this.m_cbCheckForSrcErrors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbCheckForSrcErrors.BackgroundImage")));
			this.m_cbCheckForSrcErrors.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCheckForSrcErrors.CheckAlign")));
			this.m_cbCheckForSrcErrors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbCheckForSrcErrors.Dock")));
			this.m_cbCheckForSrcErrors.Enabled = ((bool)(resources.GetObject("m_cbCheckForSrcErrors.Enabled")));
			this.m_cbCheckForSrcErrors.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbCheckForSrcErrors.FlatStyle")));
			this.m_cbCheckForSrcErrors.Font = ((System.Drawing.Font)(resources.GetObject("m_cbCheckForSrcErrors.Font")));
			this.m_cbCheckForSrcErrors.Image = ((System.Drawing.Image)(resources.GetObject("m_cbCheckForSrcErrors.Image")));
			this.m_cbCheckForSrcErrors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCheckForSrcErrors.ImageAlign")));
			this.m_cbCheckForSrcErrors.ImageIndex = ((int)(resources.GetObject("m_cbCheckForSrcErrors.ImageIndex")));
			this.m_cbCheckForSrcErrors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbCheckForSrcErrors.ImeMode")));
			this.m_cbCheckForSrcErrors.Location = ((System.Drawing.Point)(resources.GetObject("m_cbCheckForSrcErrors.Location")));
			this.m_cbCheckForSrcErrors.Name = "m_cbCheckForSrcErrors";
			this.m_cbCheckForSrcErrors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbCheckForSrcErrors.RightToLeft")));
			this.m_cbCheckForSrcErrors.Size = ((System.Drawing.Size)(resources.GetObject("m_cbCheckForSrcErrors.Size")));
			this.m_cbCheckForSrcErrors.TabIndex = ((int)(resources.GetObject("m_cbCheckForSrcErrors.TabIndex")));
			this.m_cbCheckForSrcErrors.Text = resources.GetString("m_cbCheckForSrcErrors.Text");
			this.m_cbCheckForSrcErrors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCheckForSrcErrors.TextAlign")));
			this.m_cbCheckForSrcErrors.Visible = ((bool)(resources.GetObject("m_cbCheckForSrcErrors.Visible")));
			this.m_cbCheckForDestErrors.AccessibleDescription = ((string)(resources.GetObject("m_cbCheckForDestErrors.AccessibleDescription")));
			this.m_cbCheckForDestErrors.AccessibleName = ((string)(resources.GetObject("m_cbCheckForDestErrors.AccessibleName")));
			this.m_cbCheckForDestErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbCheckForDestErrors.Anchor")));
			this.m_cbCheckForDestErrors.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbCheckForDestErrors.Appearance")));
			this.m_cbCheckForDestErrors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbCheckForDestErrors.BackgroundImage")));
			this.m_cbCheckForDestErrors.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCheckForDestErrors.CheckAlign")));
			this.m_cbCheckForDestErrors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbCheckForDestErrors.Dock")));
			this.m_cbCheckForDestErrors.Enabled = ((bool)(resources.GetObject("m_cbCheckForDestErrors.Enabled")));
			this.m_cbCheckForDestErrors.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbCheckForDestErrors.FlatStyle")));
			this.m_cbCheckForDestErrors.Font = ((System.Drawing.Font)(resources.GetObject("m_cbCheckForDestErrors.Font")));
			this.m_cbCheckForDestErrors.Image = ((System.Drawing.Image)(resources.GetObject("m_cbCheckForDestErrors.Image")));
			this.m_cbCheckForDestErrors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCheckForDestErrors.ImageAlign")));
			this.m_cbCheckForDestErrors.ImageIndex = ((int)(resources.GetObject("m_cbCheckForDestErrors.ImageIndex")));
			this.m_cbCheckForDestErrors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbCheckForDestErrors.ImeMode")));
			this.m_cbCheckForDestErrors.Location = ((System.Drawing.Point)(resources.GetObject("m_cbCheckForDestErrors.Location")));
			this.m_cbCheckForDestErrors.Name = "m_cbCheckForDestErrors";
			this.m_cbCheckForDestErrors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbCheckForDestErrors.RightToLeft")));
			this.m_cbCheckForDestErrors.Size = ((System.Drawing.Size)(resources.GetObject("m_cbCheckForDestErrors.Size")));
			this.m_cbCheckForDestErrors.TabIndex = ((int)(resources.GetObject("m_cbCheckForDestErrors.TabIndex")));
			this.m_cbCheckForDestErrors.Text = resources.GetString("m_cbCheckForDestErrors.Text");
			this.m_cbCheckForDestErrors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCheckForDestErrors.TextAlign")));
			this.m_cbCheckForDestErrors.Visible = ((bool)(resources.GetObject("m_cbCheckForDestErrors.Visible")));
			this.m_labelPartitionType.AccessibleDescription = ((string)(resources.GetObject("m_labelPartitionType.AccessibleDescription")));
			this.m_labelPartitionType.AccessibleName = ((string)(resources.GetObject("m_labelPartitionType.AccessibleName")));
			this.m_labelPartitionType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelPartitionType.Anchor")));
			this.m_labelPartitionType.AutoSize = ((bool)(resources.GetObject("m_labelPartitionType.AutoSize")));
			this.m_labelPartitionType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelPartitionType.Dock")));
			this.m_labelPartitionType.Enabled = ((bool)(resources.GetObject("m_labelPartitionType.Enabled")));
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
			this.m_rbPrimary.AccessibleDescription = ((string)(resources.GetObject("m_rbPrimary.AccessibleDescription")));
			this.m_rbPrimary.AccessibleName = ((string)(resources.GetObject("m_rbPrimary.AccessibleName")));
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
			this.m_rbLogical.AccessibleDescription = ((string)(resources.GetObject("m_rbLogical.AccessibleDescription")));
			this.m_rbLogical.AccessibleName = ((string)(resources.GetObject("m_rbLogical.AccessibleName")));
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
			this.m_cbDriveLetter.AccessibleDescription = ((string)(resources.GetObject("m_cbDriveLetter.AccessibleDescription")));
			this.m_cbDriveLetter.AccessibleName = ((string)(resources.GetObject("m_cbDriveLetter.AccessibleName")));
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
			this.m_labelDriveLetter.AccessibleDescription = ((string)(resources.GetObject("m_labelDriveLetter.AccessibleDescription")));
			this.m_labelDriveLetter.AccessibleName = ((string)(resources.GetObject("m_labelDriveLetter.AccessibleName")));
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
			this.m_cbBadSectors.AccessibleDescription = ((string)(resources.GetObject("m_cbBadSectors.AccessibleDescription")));
			this.m_cbBadSectors.AccessibleName = ((string)(resources.GetObject("m_cbBadSectors.AccessibleName")));
			this.m_cbBadSectors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbBadSectors.Anchor")));
			this.m_cbBadSectors.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbBadSectors.Appearance")));
			this.m_cbBadSectors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbBadSectors.BackgroundImage")));
			this.m_cbBadSectors.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbBadSectors.CheckAlign")));
			this.m_cbBadSectors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbBadSectors.Dock")));
			this.m_cbBadSectors.Enabled = ((bool)(resources.GetObject("m_cbBadSectors.Enabled")));
			this.m_cbBadSectors.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbBadSectors.FlatStyle")));
			this.m_cbBadSectors.Font = ((System.Drawing.Font)(resources.GetObject("m_cbBadSectors.Font")));
			this.m_cbBadSectors.Image = ((System.Drawing.Image)(resources.GetObject("m_cbBadSectors.Image")));
			this.m_cbBadSectors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbBadSectors.ImageAlign")));
			this.m_cbBadSectors.ImageIndex = ((int)(resources.GetObject("m_cbBadSectors.ImageIndex")));
			this.m_cbBadSectors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbBadSectors.ImeMode")));
			this.m_cbBadSectors.Location = ((System.Drawing.Point)(resources.GetObject("m_cbBadSectors.Location")));
			this.m_cbBadSectors.Name = "m_cbBadSectors";
			this.m_cbBadSectors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbBadSectors.RightToLeft")));
			this.m_cbBadSectors.Size = ((System.Drawing.Size)(resources.GetObject("m_cbBadSectors.Size")));
			this.m_cbBadSectors.TabIndex = ((int)(resources.GetObject("m_cbBadSectors.TabIndex")));
			this.m_cbBadSectors.Text = resources.GetString("m_cbBadSectors.Text");
			this.m_cbBadSectors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbBadSectors.TextAlign")));
			this.m_cbBadSectors.Visible = ((bool)(resources.GetObject("m_cbBadSectors.Visible")));
			this.m_cbSmart.AccessibleDescription = ((string)(resources.GetObject("m_cbSmart.AccessibleDescription")));
			this.m_cbSmart.AccessibleName = ((string)(resources.GetObject("m_cbSmart.AccessibleName")));
			this.m_cbSmart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbSmart.Anchor")));
			this.m_cbSmart.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbSmart.Appearance")));
			this.m_cbSmart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbSmart.BackgroundImage")));
			this.m_cbSmart.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSmart.CheckAlign")));
			this.m_cbSmart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbSmart.Dock")));
			this.m_cbSmart.Enabled = ((bool)(resources.GetObject("m_cbSmart.Enabled")));
			this.m_cbSmart.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbSmart.FlatStyle")));
			this.m_cbSmart.Font = ((System.Drawing.Font)(resources.GetObject("m_cbSmart.Font")));
			this.m_cbSmart.Image = ((System.Drawing.Image)(resources.GetObject("m_cbSmart.Image")));
			this.m_cbSmart.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSmart.ImageAlign")));
			this.m_cbSmart.ImageIndex = ((int)(resources.GetObject("m_cbSmart.ImageIndex")));
			this.m_cbSmart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbSmart.ImeMode")));
			this.m_cbSmart.Location = ((System.Drawing.Point)(resources.GetObject("m_cbSmart.Location")));
			this.m_cbSmart.Name = "m_cbSmart";
			this.m_cbSmart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbSmart.RightToLeft")));
			this.m_cbSmart.Size = ((System.Drawing.Size)(resources.GetObject("m_cbSmart.Size")));
			this.m_cbSmart.TabIndex = ((int)(resources.GetObject("m_cbSmart.TabIndex")));
			this.m_cbSmart.Text = resources.GetString("m_cbSmart.Text");
			this.m_cbSmart.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbSmart.TextAlign")));
			this.m_cbSmart.Visible = ((bool)(resources.GetObject("m_cbSmart.Visible")));
			this.m_labelAdvancedConfigurations.AccessibleDescription = ((string)(resources.GetObject("m_labelAdvancedConfigurations.AccessibleDescription")));
			this.m_labelAdvancedConfigurations.AccessibleName = ((string)(resources.GetObject("m_labelAdvancedConfigurations.AccessibleName")));
			this.m_labelAdvancedConfigurations.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelAdvancedConfigurations.Anchor")));
			this.m_labelAdvancedConfigurations.AutoSize = ((bool)(resources.GetObject("m_labelAdvancedConfigurations.AutoSize")));
			this.m_labelAdvancedConfigurations.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelAdvancedConfigurations.Dock")));
			this.m_labelAdvancedConfigurations.Enabled = ((bool)(resources.GetObject("m_labelAdvancedConfigurations.Enabled")));
			this.m_labelAdvancedConfigurations.Font = ((System.Drawing.Font)(resources.GetObject("m_labelAdvancedConfigurations.Font")));
			this.m_labelAdvancedConfigurations.Image = ((System.Drawing.Image)(resources.GetObject("m_labelAdvancedConfigurations.Image")));
			this.m_labelAdvancedConfigurations.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelAdvancedConfigurations.ImageAlign")));
			this.m_labelAdvancedConfigurations.ImageIndex = ((int)(resources.GetObject("m_labelAdvancedConfigurations.ImageIndex")));
			this.m_labelAdvancedConfigurations.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelAdvancedConfigurations.ImeMode")));
			this.m_labelAdvancedConfigurations.Location = ((System.Drawing.Point)(resources.GetObject("m_labelAdvancedConfigurations.Location")));
			this.m_labelAdvancedConfigurations.Name = "m_labelAdvancedConfigurations";
			this.m_labelAdvancedConfigurations.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelAdvancedConfigurations.RightToLeft")));
			this.m_labelAdvancedConfigurations.Size = ((System.Drawing.Size)(resources.GetObject("m_labelAdvancedConfigurations.Size")));
			this.m_labelAdvancedConfigurations.TabIndex = ((int)(resources.GetObject("m_labelAdvancedConfigurations.TabIndex")));
			this.m_labelAdvancedConfigurations.Text = resources.GetString("m_labelAdvancedConfigurations.Text");
			this.m_labelAdvancedConfigurations.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelAdvancedConfigurations.TextAlign")));
			this.m_labelAdvancedConfigurations.Visible = ((bool)(resources.GetObject("m_labelAdvancedConfigurations.Visible")));
			this.m_cbCopyMasterBootRecord.AccessibleDescription = ((string)(resources.GetObject("m_cbCopyMasterBootRecord.AccessibleDescription")));
			this.m_cbCopyMasterBootRecord.AccessibleName = ((string)(resources.GetObject("m_cbCopyMasterBootRecord.AccessibleName")));
			this.m_cbCopyMasterBootRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbCopyMasterBootRecord.Anchor")));
			this.m_cbCopyMasterBootRecord.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_cbCopyMasterBootRecord.Appearance")));
			this.m_cbCopyMasterBootRecord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbCopyMasterBootRecord.BackgroundImage")));
			this.m_cbCopyMasterBootRecord.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCopyMasterBootRecord.CheckAlign")));
			this.m_cbCopyMasterBootRecord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbCopyMasterBootRecord.Dock")));
			this.m_cbCopyMasterBootRecord.Enabled = ((bool)(resources.GetObject("m_cbCopyMasterBootRecord.Enabled")));
			this.m_cbCopyMasterBootRecord.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cbCopyMasterBootRecord.FlatStyle")));
			this.m_cbCopyMasterBootRecord.Font = ((System.Drawing.Font)(resources.GetObject("m_cbCopyMasterBootRecord.Font")));
			this.m_cbCopyMasterBootRecord.Image = ((System.Drawing.Image)(resources.GetObject("m_cbCopyMasterBootRecord.Image")));
			this.m_cbCopyMasterBootRecord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCopyMasterBootRecord.ImageAlign")));
			this.m_cbCopyMasterBootRecord.ImageIndex = ((int)(resources.GetObject("m_cbCopyMasterBootRecord.ImageIndex")));
			this.m_cbCopyMasterBootRecord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbCopyMasterBootRecord.ImeMode")));
			this.m_cbCopyMasterBootRecord.Location = ((System.Drawing.Point)(resources.GetObject("m_cbCopyMasterBootRecord.Location")));
			this.m_cbCopyMasterBootRecord.Name = "m_cbCopyMasterBootRecord";
			this.m_cbCopyMasterBootRecord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbCopyMasterBootRecord.RightToLeft")));
			this.m_cbCopyMasterBootRecord.Size = ((System.Drawing.Size)(resources.GetObject("m_cbCopyMasterBootRecord.Size")));
			this.m_cbCopyMasterBootRecord.TabIndex = ((int)(resources.GetObject("m_cbCopyMasterBootRecord.TabIndex")));
			this.m_cbCopyMasterBootRecord.Text = resources.GetString("m_cbCopyMasterBootRecord.Text");
			this.m_cbCopyMasterBootRecord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cbCopyMasterBootRecord.TextAlign")));
			this.m_cbCopyMasterBootRecord.Visible = ((bool)(resources.GetObject("m_cbCopyMasterBootRecord.Visible")));
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_cbCopyMasterBootRecord,
																		  this.m_labelAdvancedConfigurations,
																		  this.m_cbBadSectors,
																		  this.m_cbSmart,
																		  this.m_labelDriveLetter,
																		  this.m_cbDriveLetter,
																		  this.m_rbLogical,
																		  this.m_rbPrimary,
																		  this.m_labelPartitionType,
																		  this.m_cbCheckForDestErrors,
																		  this.m_cbCheckForSrcErrors,
																		  this.m_cbFillDestination,
																		  this.m_cbSetActive});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.HeaderDescription = "Specify the copy options.";
			this.HeaderTitle = "Options";
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageCopyVolumeOptions";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		public override void Activate()
		{
			// Declared outside the try so the later blocks can still read its Logical, MountPoint
			// and Disk values.
			PQV2IOBJLib.Destination	destination = null;
			bool	bAllocated;
			bool	bMultipleDestinations;
			bool	bHasLogical;
			bool	bHasPrimary;
			bool	bHasSystem;
			bool	bDynamic;

			try
			{
				// A failure here leaves every control unloaded.
				object []	destinations = (object[])m_CopyJob.Destinations;
				// Only the first destination is inspected; the others only count towards
				// bMultipleDestinations.
				destination = (PQV2IOBJLib.Destination)m_Protector.get_Destination((string)destinations[0]);
				bMultipleDestinations = destinations.Length > 1;
				bAllocated = destination.Allocated;
				bHasLogical = destination.CanCreateLogical;
				bHasPrimary = destination.CanCreatePrimary;
				// Only an exact match with this string sets bHasSystem, which keeps the
				// drive-letter list enabled even when there are several destinations.
				bHasSystem = destination.MountPoint == "*:\\";
				bDynamic = destination.Dynamic;
			}
			catch (System.Exception e)
			{
				// Returns before any control is touched, so the page keeps whatever it showed last
				// time.
				MessageBox.Show(StringTable.Format(Str.ERR_DESTINATION_INVALID, e), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			try
			{
				m_cbFillDestination.Checked = m_CopyJob.FillDestination;
				m_cbCheckForSrcErrors.Checked = m_CopyJob.CheckSourceFileSystem;
				m_cbCheckForDestErrors.Checked = m_CopyJob.CheckDestinationFileSystem;

				m_rbLogical.Checked = m_CopyJob.MakeDestinationLogical;
				// This loads the job's value, but the partition-type choice below and the dynamic
				// check can still clear it.
				m_cbSetActive.Checked = m_CopyJob.SetDestinationActive;
				// The box shows the opposite of SmartSector, and Next writes it back inverted, so
				// both negations must change together.
				m_cbSmart.Checked = !(m_CopyJob.SmartSector);
				m_cbBadSectors.Checked = m_CopyJob.SkipBadSectors;
				m_cbCopyMasterBootRecord.Checked = m_CopyJob.CopyMasterBootRecord;

				// Both buttons are enabled only for an unallocated destination that can hold
				// either type. For an allocated destination both stay disabled, and the rules
				// below fix the type.
				m_rbPrimary.Enabled = m_rbLogical.Enabled = !bAllocated && bHasPrimary && bHasLogical;
				// A type the destination cannot hold is never selected. When both are possible, an
				// existing logical destination or the job's logical setting wins. Each change of
				// m_rbPrimary fires OnPrimaryCheckedChanged, which clears the SetActive value
				// loaded above whenever logical ends up selected.
				if (bHasPrimary && ! bHasLogical)
					m_rbPrimary.Checked = true;
				else if (bHasLogical && !bHasPrimary)
					m_rbLogical.Checked = true;
				else if (destination.Logical || m_CopyJob.MakeDestinationLogical)
					m_rbLogical.Checked = true;
				else
					m_rbPrimary.Checked = true;

				// Example: a single allocated destination disables the box, but its loaded value
				// stays and Next writes it back unchanged.
				m_cbFillDestination.Enabled = !bAllocated || bMultipleDestinations;
				// Runs after the partition type is chosen so it overrides the enable set by
				// OnPrimaryCheckedChanged and keeps SetActive off on dynamic destinations.
				m_cbSetActive.Enabled = (m_rbPrimary.Checked && !bDynamic);
				if (!m_cbSetActive.Enabled)
					m_cbSetActive.Checked = false;

				try
				{
					m_cbDriveLetter.Items.Clear();
					// The "none" entry sits at index 0, and Next turns that exact text back into
					// an empty mount point.
					m_cbDriveLetter.Items.Add(StringTable.GetString(Str.DRIVE_LETTER_NONE));
					// The job's saved mount point is selected by matching text, so it must equal
					// one of these entries to be found.
					m_cbDriveLetter.Items.AddRange((object[])m_Protector.AvailableDriveLetters);

					// When disabled, the list shows the destination's own letter instead: "E:\"
					// becomes "E:".
					m_cbDriveLetter.Enabled = m_labelDriveLetter.Enabled = (bHasSystem || !bMultipleDestinations);
					if (m_cbDriveLetter.Enabled)
					{
						if (m_CopyJob.DestinationMountPoint.Length > 0)
							m_cbDriveLetter.SelectedItem = m_CopyJob.DestinationMountPoint;
						else
							m_cbDriveLetter.SelectedIndex = 0;
					}
					else if (destination.MountPoint.Length == 3)
						m_cbDriveLetter.SelectedIndex = m_cbDriveLetter.Items.Add(destination.MountPoint.Substring(0,2));
				}
				catch (System.Exception e)
				{
					// No return here, so the MBR option is still evaluated.
					MessageBox.Show(StringTable.Format(Str.ERR_AVAILABLE_DRIVE_LETTERS, e.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				try
				{
					PQV2IOBJLib.Volume			srcVolume;
					object	[]					segments;
					PQV2IOBJLib.Segment			srcSegment;
			
					// Only the first segment's disk is compared. A volume spread over several
					// segments always has the option disabled.
					srcVolume = (PQV2IOBJLib.Volume)m_Protector.get_Volume(m_CopyJob.SourceVolumeID);

					segments = (object [])srcVolume.Segments;
					srcSegment = (Segment)segments[0];

					// ... if disk is different
					if (segments.Length == 1 && srcSegment.DiskNumber + 1 != destination.Disk)
						m_cbCopyMasterBootRecord.Enabled = true;

					else
						m_cbCopyMasterBootRecord.Enabled = false;

				}
				catch (System.Exception e)
				{
					MessageBox.Show(StringTable.Format(Str.ERR_VOLUME_PROPERTIES, e), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					// The MBR checkbox keeps whatever state it had before.
					return;
				}


			}
			catch (System.Exception e)
			{
				// Catches failures while reading job properties into the controls. Controls set
				// before the failure keep their new values.
				MessageBox.Show(e.Message, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Copies every control back into the job, whether or not the control is enabled, and
		/// returns true only if all writes succeed.
		/// </summary>
		public override bool Next()
		{
			try
			{
				m_CopyJob.FillDestination = m_cbFillDestination.Checked;
				m_CopyJob.CheckSourceFileSystem = m_cbCheckForSrcErrors.Checked;
				m_CopyJob.CheckDestinationFileSystem = m_cbCheckForDestErrors.Checked;

				m_CopyJob.MakeDestinationLogical = m_rbLogical.Checked;
				m_CopyJob.SetDestinationActive = m_cbSetActive.Checked;
				// Inverse of the load in Activate.
				m_CopyJob.SmartSector = !m_cbSmart.Checked;
				m_CopyJob.SkipBadSectors = m_cbBadSectors.Checked;

				m_CopyJob.CopyMasterBootRecord = m_cbCopyMasterBootRecord.Checked;
				// SelectedItem is the display string, either the "none" entry, a free letter or
				// the destination's own letter added in Activate.
				string selection = (string)m_cbDriveLetter.SelectedItem;
				// Compared by display text, so it must match the entry added in Activate.
				m_CopyJob.DestinationMountPoint = (selection == StringTable.GetString(Str.DRIVE_LETTER_NONE)) ? "" : selection;
				// Always cleared, whatever the job held before.
				m_CopyJob.DismountDestination = false;

			}
			catch (System.Exception e)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_UPDATING_SETTINGS, e.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Returning false reports that the job was not fully updated; fields set before
				// the failure keep their new values.
				return false;
			}

			return true;
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Logical partitions cannot stay marked active.
		/// </summary>
		private void OnPrimaryCheckedChanged(object sender, System.EventArgs e)
		{
			// Only m_rbPrimary is wired to this handler. Checking m_rbLogical unchecks
			// m_rbPrimary, so this still runs on every change of type.
			m_cbSetActive.Enabled = m_rbPrimary.Checked;
			if (!m_cbSetActive.Enabled)
				m_cbSetActive.Checked = false;
		}
	}
}
