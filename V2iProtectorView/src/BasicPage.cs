/*
 * Shows a start page of five backup and restore tasks and routes every way of choosing a task to
 * one of five private action methods. Each task can be picked from its bold text link, its icon
 * link or its tool menu item. All three run the same action, which builds a new job object and
 * opens its wizard modally, or opens the image browser for file restores. The constructor builds
 * the controls first, then replaces their texts and fonts from StringTable and creates the menu
 * items and copy help item. Setting Host later hides or rewords some of these through
 * ConfigureAbilities, so those objects must already exist.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using PQV2IOBJLib;
using PQV2IAUTOLib;


namespace V2iProtectorView
{
	/// <summary>
	/// Defines the basic page that will be hosted in the ViewPanel.
	/// </summary>
	public class BasicPage : V2iProtectorView.ProtectorPage
	{
		/// <summary>
		/// Each of the five tasks has a link, a description label and a hand-cursor icon link, all
		/// created in InitializeComponent; m_labelPickTask and m_labelUpgrade are headings styled
		/// like the links but larger.
		/// </summary>
		private System.Windows.Forms.Label		m_labelPickTask;
		private System.Windows.Forms.Label		m_labelRestoreFiles;
		private System.Windows.Forms.Label		m_labelUpgrade;
		private System.Windows.Forms.LinkLabel	m_linkRestoreFiles;
		private System.Windows.Forms.LinkLabel	m_iconRestoreFiles;
		private System.Windows.Forms.LinkLabel	m_linkBackupDrives;
		private System.Windows.Forms.Label		m_labelBackupDrives;
		private System.Windows.Forms.LinkLabel	m_linkRestoreDrive;
		private System.Windows.Forms.Label		m_labelRestoreDrive;
		private System.Windows.Forms.LinkLabel	m_linkCopyDrive;
		private System.Windows.Forms.Label		m_labelCopyDrive;
		private System.Windows.Forms.LinkLabel	m_iconBackupDrives;
		private System.Windows.Forms.LinkLabel	m_iconRestoreDrive;
		private System.Windows.Forms.LinkLabel	m_iconCopyDrive;
		private System.Windows.Forms.LinkLabel	m_iconBackupJob;
		private System.Windows.Forms.LinkLabel	m_linkBackupJob;
		private System.Windows.Forms.Label		m_labelBackupJob;

		private System.ComponentModel.IContainer	components		= null;
		/// <summary>
		/// Built on the first read of TaskGroups and returned on every later read.
		/// </summary>
		private V2iConsoleControls.TaskGroup		m_tgHelpTasks	= null;
		/// <summary>
		/// Created in the constructor rather than in TaskGroups, so ConfigureAbilities can set its
		/// visibility even if Host is set before the help group has been built.
		/// </summary>
		private V2iConsoleControls.TaskItem			m_tiCopyHelp	= null;			

		/// <summary>
		/// Filled on the first read of ToolMenuItems; the five items it holds are created in the
		/// constructor.
		/// </summary>
		MenuItem[]									m_ToolMenuItems	= null;
		/// <summary>
		/// Kept as fields so ConfigureAbilities can hide m_miCopy and retitle m_miCreateJob after
		/// construction.
		/// </summary>
		MenuItem									m_miCreateImage	= null;
		MenuItem									m_miCreateJob	= null;
		MenuItem									m_miRestore	= null;
		MenuItem									m_miCopy	= null;
		MenuItem									m_miRestoreFiles	= null;

		public BasicPage()
		{
			// Must run first: it creates every control used below, and the StringTable texts that
			// follow overwrite the resource texts it loads.
			InitializeComponent();

			// Sizes are relative to the page font taken from resources: with an 8 point page font,
			// headings become 12 point bold and task links 10 point bold.
			Font font = this.Font;

			// Set fonts
			m_labelPickTask.Text		= StringTable.GetString(Str.LABEL_BASIC_PICKTASK);
			m_labelPickTask.Font		= new Font(font.FontFamily.Name, font.Size + 4, FontStyle.Bold);
			m_linkBackupDrives.Text		= StringTable.GetString(Str.LINK_BASIC_BACKUP);
			m_linkBackupDrives.Font		= new Font(font.FontFamily.Name, font.Size + 2, FontStyle.Bold);
			m_labelBackupDrives.Text	= StringTable.GetString(Str.LABEL_BASIC_BACKUP_DESC);

            // Starts with the incremental wording; ConfigureAbilities swaps it for the plain job
            // wording when the agent lacks incremental images.
            m_linkBackupJob.Text = StringTable.GetString(Str.LINK_BACKUP_JOB_INC);
            m_linkBackupJob.Font = new Font(font.FontFamily.Name, font.Size + 2, FontStyle.Bold);
            m_labelBackupJob.Text = StringTable.GetString(Str.LABEL_BACKUP_JOB_INC_DESC);

			m_linkRestoreFiles.Text		= StringTable.GetString(Str.LINK_BASIC_RESTOREFILES);
			m_linkRestoreFiles.Font		= new Font(font.FontFamily.Name, font.Size + 2, FontStyle.Bold);
			m_labelRestoreFiles.Text	= StringTable.GetString(Str.LABEL_BASIC_RESTOREFILES_DESC);
			m_linkRestoreDrive.Text		= StringTable.GetString(Str.LINK_BASIC_RESTORE);
			m_linkRestoreDrive.Font		= new Font(font.FontFamily.Name, font.Size + 2, FontStyle.Bold);
			m_labelRestoreDrive.Text	= StringTable.GetString(Str.LABEL_BASIC_RESTORE_DESC);
			m_labelUpgrade.Text			= StringTable.GetString(Str.LABEL_BASIC_UPGRADE);
			m_labelUpgrade.Font			= new Font(font.FontFamily.Name, font.Size + 4, FontStyle.Bold);
			m_linkCopyDrive.Text		= StringTable.GetString(Str.LINK_BASIC_COPY);
			m_linkCopyDrive.Font		= new Font(font.FontFamily.Name, font.Size + 2, FontStyle.Bold);
			m_labelCopyDrive.Text		= StringTable.GetString(Str.LABEL_BASIC_COPY_DESC);

			// The copy help item has no description text and opens the copy topic; it is also
			// inserted into the help task group.
			m_tiCopyHelp = new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_COPY_VOLUME), 
														   null, 
														   new System.EventHandler(OnCopyDriveHelp),
														   V2iConsoleControls.TaskItemImage.Help);

			// tool menu items
			m_miCreateImage	= new MenuItem(StringTable.GetString(Str.MENU_DO_IMAGEJOB),			  new EventHandler(OnDoImageJob));
			// Same text choice as m_linkBackupJob: incremental wording here, possibly replaced in
			// ConfigureAbilities.
			m_miCreateJob	= new MenuItem(StringTable.GetString(Str.MENU_SETUP_INCREMENTALS), new EventHandler(OnAddImageJob));
			m_miCopy		= new MenuItem(StringTable.GetString(Str.MENU_COPY_VOLUME),		  new EventHandler(OnAddCopyJob));
			m_miRestore		= new MenuItem(StringTable.GetString(Str.MENU_RESTORE_VOLUME),    new EventHandler(OnAddRestoreJob));
			m_miRestoreFiles= new MenuItem(StringTable.GetString(Str.MENU_RESTORE_FILES),	  new EventHandler(OnBrowseImage));
		}
		
		protected override void Dispose( bool disposing )
		{
			// Managed children are released only on an explicit Dispose; the base class is told in
			// both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BasicPage));
            this.m_labelPickTask = new System.Windows.Forms.Label();
            this.m_linkBackupDrives = new System.Windows.Forms.LinkLabel();
            this.m_labelBackupDrives = new System.Windows.Forms.Label();
            this.m_linkRestoreFiles = new System.Windows.Forms.LinkLabel();
            this.m_labelRestoreFiles = new System.Windows.Forms.Label();
            this.m_linkRestoreDrive = new System.Windows.Forms.LinkLabel();
            this.m_labelRestoreDrive = new System.Windows.Forms.Label();
            this.m_labelUpgrade = new System.Windows.Forms.Label();
            this.m_linkCopyDrive = new System.Windows.Forms.LinkLabel();
            this.m_labelCopyDrive = new System.Windows.Forms.Label();
            this.m_iconBackupDrives = new System.Windows.Forms.LinkLabel();
            this.m_iconRestoreFiles = new System.Windows.Forms.LinkLabel();
            this.m_iconRestoreDrive = new System.Windows.Forms.LinkLabel();
            this.m_iconCopyDrive = new System.Windows.Forms.LinkLabel();
            this.m_iconBackupJob = new System.Windows.Forms.LinkLabel();
            this.m_linkBackupJob = new System.Windows.Forms.LinkLabel();
            this.m_labelBackupJob = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_labelPickTask
            // 
            this.m_labelPickTask.AccessibleDescription = ((string)(resources.GetObject("m_labelPickTask.AccessibleDescription")));
            this.m_labelPickTask.AccessibleName = ((string)(resources.GetObject("m_labelPickTask.AccessibleName")));
            this.m_labelPickTask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelPickTask.Anchor")));
            this.m_labelPickTask.AutoSize = ((bool)(resources.GetObject("m_labelPickTask.AutoSize")));
            this.m_labelPickTask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelPickTask.Dock")));
            this.m_labelPickTask.Enabled = ((bool)(resources.GetObject("m_labelPickTask.Enabled")));
            this.m_labelPickTask.Font = ((System.Drawing.Font)(resources.GetObject("m_labelPickTask.Font")));
            this.m_labelPickTask.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.m_labelPickTask.Image = ((System.Drawing.Image)(resources.GetObject("m_labelPickTask.Image")));
            this.m_labelPickTask.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPickTask.ImageAlign")));
            this.m_labelPickTask.ImageIndex = ((int)(resources.GetObject("m_labelPickTask.ImageIndex")));
            this.m_labelPickTask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelPickTask.ImeMode")));
            this.m_labelPickTask.Location = ((System.Drawing.Point)(resources.GetObject("m_labelPickTask.Location")));
            this.m_labelPickTask.Name = "m_labelPickTask";
            this.m_labelPickTask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelPickTask.RightToLeft")));
            this.m_labelPickTask.Size = ((System.Drawing.Size)(resources.GetObject("m_labelPickTask.Size")));
            this.m_labelPickTask.TabIndex = ((int)(resources.GetObject("m_labelPickTask.TabIndex")));
            this.m_labelPickTask.Text = resources.GetString("m_labelPickTask.Text");
            this.m_labelPickTask.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelPickTask.TextAlign")));
            this.m_labelPickTask.Visible = ((bool)(resources.GetObject("m_labelPickTask.Visible")));
            // 
            // m_linkBackupDrives
            // 
            this.m_linkBackupDrives.AccessibleDescription = ((string)(resources.GetObject("m_linkBackupDrives.AccessibleDescription")));
            this.m_linkBackupDrives.AccessibleName = ((string)(resources.GetObject("m_linkBackupDrives.AccessibleName")));
            this.m_linkBackupDrives.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_linkBackupDrives.Anchor")));
            this.m_linkBackupDrives.AutoSize = ((bool)(resources.GetObject("m_linkBackupDrives.AutoSize")));
            this.m_linkBackupDrives.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_linkBackupDrives.Dock")));
            this.m_linkBackupDrives.Enabled = ((bool)(resources.GetObject("m_linkBackupDrives.Enabled")));
            this.m_linkBackupDrives.Font = ((System.Drawing.Font)(resources.GetObject("m_linkBackupDrives.Font")));
            this.m_linkBackupDrives.Image = ((System.Drawing.Image)(resources.GetObject("m_linkBackupDrives.Image")));
            this.m_linkBackupDrives.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_linkBackupDrives.ImageAlign")));
            this.m_linkBackupDrives.ImageIndex = ((int)(resources.GetObject("m_linkBackupDrives.ImageIndex")));
            this.m_linkBackupDrives.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_linkBackupDrives.ImeMode")));
            this.m_linkBackupDrives.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("m_linkBackupDrives.LinkArea")));
            this.m_linkBackupDrives.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_linkBackupDrives.LinkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_linkBackupDrives.Location = ((System.Drawing.Point)(resources.GetObject("m_linkBackupDrives.Location")));
            this.m_linkBackupDrives.Name = "m_linkBackupDrives";
            this.m_linkBackupDrives.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_linkBackupDrives.RightToLeft")));
            this.m_linkBackupDrives.Size = ((System.Drawing.Size)(resources.GetObject("m_linkBackupDrives.Size")));
            this.m_linkBackupDrives.TabIndex = ((int)(resources.GetObject("m_linkBackupDrives.TabIndex")));
            this.m_linkBackupDrives.TabStop = true;
            this.m_linkBackupDrives.Text = resources.GetString("m_linkBackupDrives.Text");
            this.m_linkBackupDrives.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_linkBackupDrives.TextAlign")));
            this.m_linkBackupDrives.Visible = ((bool)(resources.GetObject("m_linkBackupDrives.Visible")));
            this.m_linkBackupDrives.VisitedLinkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_linkBackupDrives.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CreateImageLink_LinkClicked);
            // 
            // m_labelBackupDrives
            // 
            this.m_labelBackupDrives.AccessibleDescription = ((string)(resources.GetObject("m_labelBackupDrives.AccessibleDescription")));
            this.m_labelBackupDrives.AccessibleName = ((string)(resources.GetObject("m_labelBackupDrives.AccessibleName")));
            this.m_labelBackupDrives.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelBackupDrives.Anchor")));
            this.m_labelBackupDrives.AutoSize = ((bool)(resources.GetObject("m_labelBackupDrives.AutoSize")));
            this.m_labelBackupDrives.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelBackupDrives.Dock")));
            this.m_labelBackupDrives.Enabled = ((bool)(resources.GetObject("m_labelBackupDrives.Enabled")));
            this.m_labelBackupDrives.Font = ((System.Drawing.Font)(resources.GetObject("m_labelBackupDrives.Font")));
            this.m_labelBackupDrives.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_labelBackupDrives.Image = ((System.Drawing.Image)(resources.GetObject("m_labelBackupDrives.Image")));
            this.m_labelBackupDrives.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelBackupDrives.ImageAlign")));
            this.m_labelBackupDrives.ImageIndex = ((int)(resources.GetObject("m_labelBackupDrives.ImageIndex")));
            this.m_labelBackupDrives.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelBackupDrives.ImeMode")));
            this.m_labelBackupDrives.Location = ((System.Drawing.Point)(resources.GetObject("m_labelBackupDrives.Location")));
            this.m_labelBackupDrives.Name = "m_labelBackupDrives";
            this.m_labelBackupDrives.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelBackupDrives.RightToLeft")));
            this.m_labelBackupDrives.Size = ((System.Drawing.Size)(resources.GetObject("m_labelBackupDrives.Size")));
            this.m_labelBackupDrives.TabIndex = ((int)(resources.GetObject("m_labelBackupDrives.TabIndex")));
            this.m_labelBackupDrives.Text = resources.GetString("m_labelBackupDrives.Text");
            this.m_labelBackupDrives.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelBackupDrives.TextAlign")));
            this.m_labelBackupDrives.Visible = ((bool)(resources.GetObject("m_labelBackupDrives.Visible")));
            // 
            // m_linkRestoreFiles
            // 
            this.m_linkRestoreFiles.AccessibleDescription = ((string)(resources.GetObject("m_linkRestoreFiles.AccessibleDescription")));
            this.m_linkRestoreFiles.AccessibleName = ((string)(resources.GetObject("m_linkRestoreFiles.AccessibleName")));
            this.m_linkRestoreFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_linkRestoreFiles.Anchor")));
            this.m_linkRestoreFiles.AutoSize = ((bool)(resources.GetObject("m_linkRestoreFiles.AutoSize")));
            this.m_linkRestoreFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_linkRestoreFiles.Dock")));
            this.m_linkRestoreFiles.Enabled = ((bool)(resources.GetObject("m_linkRestoreFiles.Enabled")));
            this.m_linkRestoreFiles.Font = ((System.Drawing.Font)(resources.GetObject("m_linkRestoreFiles.Font")));
            this.m_linkRestoreFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_linkRestoreFiles.Image")));
            this.m_linkRestoreFiles.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_linkRestoreFiles.ImageAlign")));
            this.m_linkRestoreFiles.ImageIndex = ((int)(resources.GetObject("m_linkRestoreFiles.ImageIndex")));
            this.m_linkRestoreFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_linkRestoreFiles.ImeMode")));
            this.m_linkRestoreFiles.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("m_linkRestoreFiles.LinkArea")));
            this.m_linkRestoreFiles.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_linkRestoreFiles.LinkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_linkRestoreFiles.Location = ((System.Drawing.Point)(resources.GetObject("m_linkRestoreFiles.Location")));
            this.m_linkRestoreFiles.Name = "m_linkRestoreFiles";
            this.m_linkRestoreFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_linkRestoreFiles.RightToLeft")));
            this.m_linkRestoreFiles.Size = ((System.Drawing.Size)(resources.GetObject("m_linkRestoreFiles.Size")));
            this.m_linkRestoreFiles.TabIndex = ((int)(resources.GetObject("m_linkRestoreFiles.TabIndex")));
            this.m_linkRestoreFiles.TabStop = true;
            this.m_linkRestoreFiles.Text = resources.GetString("m_linkRestoreFiles.Text");
            this.m_linkRestoreFiles.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_linkRestoreFiles.TextAlign")));
            this.m_linkRestoreFiles.Visible = ((bool)(resources.GetObject("m_linkRestoreFiles.Visible")));
            this.m_linkRestoreFiles.VisitedLinkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_linkRestoreFiles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RestoreFilesLink_LinkClicked);
            // 
            // m_labelRestoreFiles
            // 
            this.m_labelRestoreFiles.AccessibleDescription = ((string)(resources.GetObject("m_labelRestoreFiles.AccessibleDescription")));
            this.m_labelRestoreFiles.AccessibleName = ((string)(resources.GetObject("m_labelRestoreFiles.AccessibleName")));
            this.m_labelRestoreFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelRestoreFiles.Anchor")));
            this.m_labelRestoreFiles.AutoSize = ((bool)(resources.GetObject("m_labelRestoreFiles.AutoSize")));
            this.m_labelRestoreFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelRestoreFiles.Dock")));
            this.m_labelRestoreFiles.Enabled = ((bool)(resources.GetObject("m_labelRestoreFiles.Enabled")));
            this.m_labelRestoreFiles.Font = ((System.Drawing.Font)(resources.GetObject("m_labelRestoreFiles.Font")));
            this.m_labelRestoreFiles.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_labelRestoreFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_labelRestoreFiles.Image")));
            this.m_labelRestoreFiles.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelRestoreFiles.ImageAlign")));
            this.m_labelRestoreFiles.ImageIndex = ((int)(resources.GetObject("m_labelRestoreFiles.ImageIndex")));
            this.m_labelRestoreFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelRestoreFiles.ImeMode")));
            this.m_labelRestoreFiles.Location = ((System.Drawing.Point)(resources.GetObject("m_labelRestoreFiles.Location")));
            this.m_labelRestoreFiles.Name = "m_labelRestoreFiles";
            this.m_labelRestoreFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelRestoreFiles.RightToLeft")));
            this.m_labelRestoreFiles.Size = ((System.Drawing.Size)(resources.GetObject("m_labelRestoreFiles.Size")));
            this.m_labelRestoreFiles.TabIndex = ((int)(resources.GetObject("m_labelRestoreFiles.TabIndex")));
            this.m_labelRestoreFiles.Text = resources.GetString("m_labelRestoreFiles.Text");
            this.m_labelRestoreFiles.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelRestoreFiles.TextAlign")));
            this.m_labelRestoreFiles.Visible = ((bool)(resources.GetObject("m_labelRestoreFiles.Visible")));
            // 
            // m_linkRestoreDrive
            // 
            this.m_linkRestoreDrive.AccessibleDescription = ((string)(resources.GetObject("m_linkRestoreDrive.AccessibleDescription")));
            this.m_linkRestoreDrive.AccessibleName = ((string)(resources.GetObject("m_linkRestoreDrive.AccessibleName")));
            this.m_linkRestoreDrive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_linkRestoreDrive.Anchor")));
            this.m_linkRestoreDrive.AutoSize = ((bool)(resources.GetObject("m_linkRestoreDrive.AutoSize")));
            this.m_linkRestoreDrive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_linkRestoreDrive.Dock")));
            this.m_linkRestoreDrive.Enabled = ((bool)(resources.GetObject("m_linkRestoreDrive.Enabled")));
            this.m_linkRestoreDrive.Font = ((System.Drawing.Font)(resources.GetObject("m_linkRestoreDrive.Font")));
            this.m_linkRestoreDrive.Image = ((System.Drawing.Image)(resources.GetObject("m_linkRestoreDrive.Image")));
            this.m_linkRestoreDrive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_linkRestoreDrive.ImageAlign")));
            this.m_linkRestoreDrive.ImageIndex = ((int)(resources.GetObject("m_linkRestoreDrive.ImageIndex")));
            this.m_linkRestoreDrive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_linkRestoreDrive.ImeMode")));
            this.m_linkRestoreDrive.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("m_linkRestoreDrive.LinkArea")));
            this.m_linkRestoreDrive.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_linkRestoreDrive.LinkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_linkRestoreDrive.Location = ((System.Drawing.Point)(resources.GetObject("m_linkRestoreDrive.Location")));
            this.m_linkRestoreDrive.Name = "m_linkRestoreDrive";
            this.m_linkRestoreDrive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_linkRestoreDrive.RightToLeft")));
            this.m_linkRestoreDrive.Size = ((System.Drawing.Size)(resources.GetObject("m_linkRestoreDrive.Size")));
            this.m_linkRestoreDrive.TabIndex = ((int)(resources.GetObject("m_linkRestoreDrive.TabIndex")));
            this.m_linkRestoreDrive.TabStop = true;
            this.m_linkRestoreDrive.Text = resources.GetString("m_linkRestoreDrive.Text");
            this.m_linkRestoreDrive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_linkRestoreDrive.TextAlign")));
            this.m_linkRestoreDrive.Visible = ((bool)(resources.GetObject("m_linkRestoreDrive.Visible")));
            this.m_linkRestoreDrive.VisitedLinkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_linkRestoreDrive.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RestoreImageLink_LinkClicked);
            // 
            // m_labelRestoreDrive
            // 
            this.m_labelRestoreDrive.AccessibleDescription = ((string)(resources.GetObject("m_labelRestoreDrive.AccessibleDescription")));
            this.m_labelRestoreDrive.AccessibleName = ((string)(resources.GetObject("m_labelRestoreDrive.AccessibleName")));
            this.m_labelRestoreDrive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelRestoreDrive.Anchor")));
            this.m_labelRestoreDrive.AutoSize = ((bool)(resources.GetObject("m_labelRestoreDrive.AutoSize")));
            this.m_labelRestoreDrive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelRestoreDrive.Dock")));
            this.m_labelRestoreDrive.Enabled = ((bool)(resources.GetObject("m_labelRestoreDrive.Enabled")));
            this.m_labelRestoreDrive.Font = ((System.Drawing.Font)(resources.GetObject("m_labelRestoreDrive.Font")));
            this.m_labelRestoreDrive.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_labelRestoreDrive.Image = ((System.Drawing.Image)(resources.GetObject("m_labelRestoreDrive.Image")));
            this.m_labelRestoreDrive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelRestoreDrive.ImageAlign")));
            this.m_labelRestoreDrive.ImageIndex = ((int)(resources.GetObject("m_labelRestoreDrive.ImageIndex")));
            this.m_labelRestoreDrive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelRestoreDrive.ImeMode")));
            this.m_labelRestoreDrive.Location = ((System.Drawing.Point)(resources.GetObject("m_labelRestoreDrive.Location")));
            this.m_labelRestoreDrive.Name = "m_labelRestoreDrive";
            this.m_labelRestoreDrive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelRestoreDrive.RightToLeft")));
            this.m_labelRestoreDrive.Size = ((System.Drawing.Size)(resources.GetObject("m_labelRestoreDrive.Size")));
            this.m_labelRestoreDrive.TabIndex = ((int)(resources.GetObject("m_labelRestoreDrive.TabIndex")));
            this.m_labelRestoreDrive.Text = resources.GetString("m_labelRestoreDrive.Text");
            this.m_labelRestoreDrive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelRestoreDrive.TextAlign")));
            this.m_labelRestoreDrive.Visible = ((bool)(resources.GetObject("m_labelRestoreDrive.Visible")));
            // 
            // m_labelUpgrade
            // 
            this.m_labelUpgrade.AccessibleDescription = ((string)(resources.GetObject("m_labelUpgrade.AccessibleDescription")));
            this.m_labelUpgrade.AccessibleName = ((string)(resources.GetObject("m_labelUpgrade.AccessibleName")));
            this.m_labelUpgrade.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelUpgrade.Anchor")));
            this.m_labelUpgrade.AutoSize = ((bool)(resources.GetObject("m_labelUpgrade.AutoSize")));
            this.m_labelUpgrade.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelUpgrade.Dock")));
            this.m_labelUpgrade.Enabled = ((bool)(resources.GetObject("m_labelUpgrade.Enabled")));
            this.m_labelUpgrade.Font = ((System.Drawing.Font)(resources.GetObject("m_labelUpgrade.Font")));
            this.m_labelUpgrade.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.m_labelUpgrade.Image = ((System.Drawing.Image)(resources.GetObject("m_labelUpgrade.Image")));
            this.m_labelUpgrade.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelUpgrade.ImageAlign")));
            this.m_labelUpgrade.ImageIndex = ((int)(resources.GetObject("m_labelUpgrade.ImageIndex")));
            this.m_labelUpgrade.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelUpgrade.ImeMode")));
            this.m_labelUpgrade.Location = ((System.Drawing.Point)(resources.GetObject("m_labelUpgrade.Location")));
            this.m_labelUpgrade.Name = "m_labelUpgrade";
            this.m_labelUpgrade.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelUpgrade.RightToLeft")));
            this.m_labelUpgrade.Size = ((System.Drawing.Size)(resources.GetObject("m_labelUpgrade.Size")));
            this.m_labelUpgrade.TabIndex = ((int)(resources.GetObject("m_labelUpgrade.TabIndex")));
            this.m_labelUpgrade.Text = resources.GetString("m_labelUpgrade.Text");
            this.m_labelUpgrade.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelUpgrade.TextAlign")));
            this.m_labelUpgrade.Visible = ((bool)(resources.GetObject("m_labelUpgrade.Visible")));
            // 
            // m_linkCopyDrive
            // 
            this.m_linkCopyDrive.AccessibleDescription = ((string)(resources.GetObject("m_linkCopyDrive.AccessibleDescription")));
            this.m_linkCopyDrive.AccessibleName = ((string)(resources.GetObject("m_linkCopyDrive.AccessibleName")));
            this.m_linkCopyDrive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_linkCopyDrive.Anchor")));
            this.m_linkCopyDrive.AutoSize = ((bool)(resources.GetObject("m_linkCopyDrive.AutoSize")));
            this.m_linkCopyDrive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_linkCopyDrive.Dock")));
            this.m_linkCopyDrive.Enabled = ((bool)(resources.GetObject("m_linkCopyDrive.Enabled")));
            this.m_linkCopyDrive.Font = ((System.Drawing.Font)(resources.GetObject("m_linkCopyDrive.Font")));
            this.m_linkCopyDrive.Image = ((System.Drawing.Image)(resources.GetObject("m_linkCopyDrive.Image")));
            this.m_linkCopyDrive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_linkCopyDrive.ImageAlign")));
            this.m_linkCopyDrive.ImageIndex = ((int)(resources.GetObject("m_linkCopyDrive.ImageIndex")));
            this.m_linkCopyDrive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_linkCopyDrive.ImeMode")));
            this.m_linkCopyDrive.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("m_linkCopyDrive.LinkArea")));
            this.m_linkCopyDrive.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_linkCopyDrive.LinkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_linkCopyDrive.Location = ((System.Drawing.Point)(resources.GetObject("m_linkCopyDrive.Location")));
            this.m_linkCopyDrive.Name = "m_linkCopyDrive";
            this.m_linkCopyDrive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_linkCopyDrive.RightToLeft")));
            this.m_linkCopyDrive.Size = ((System.Drawing.Size)(resources.GetObject("m_linkCopyDrive.Size")));
            this.m_linkCopyDrive.TabIndex = ((int)(resources.GetObject("m_linkCopyDrive.TabIndex")));
            this.m_linkCopyDrive.TabStop = true;
            this.m_linkCopyDrive.Text = resources.GetString("m_linkCopyDrive.Text");
            this.m_linkCopyDrive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_linkCopyDrive.TextAlign")));
            this.m_linkCopyDrive.Visible = ((bool)(resources.GetObject("m_linkCopyDrive.Visible")));
            this.m_linkCopyDrive.VisitedLinkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_linkCopyDrive.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CopyDrivesLink_LinkClicked);
            // 
            // m_labelCopyDrive
            // 
            this.m_labelCopyDrive.AccessibleDescription = ((string)(resources.GetObject("m_labelCopyDrive.AccessibleDescription")));
            this.m_labelCopyDrive.AccessibleName = ((string)(resources.GetObject("m_labelCopyDrive.AccessibleName")));
            this.m_labelCopyDrive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelCopyDrive.Anchor")));
            this.m_labelCopyDrive.AutoSize = ((bool)(resources.GetObject("m_labelCopyDrive.AutoSize")));
            this.m_labelCopyDrive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelCopyDrive.Dock")));
            this.m_labelCopyDrive.Enabled = ((bool)(resources.GetObject("m_labelCopyDrive.Enabled")));
            this.m_labelCopyDrive.Font = ((System.Drawing.Font)(resources.GetObject("m_labelCopyDrive.Font")));
            this.m_labelCopyDrive.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_labelCopyDrive.Image = ((System.Drawing.Image)(resources.GetObject("m_labelCopyDrive.Image")));
            this.m_labelCopyDrive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCopyDrive.ImageAlign")));
            this.m_labelCopyDrive.ImageIndex = ((int)(resources.GetObject("m_labelCopyDrive.ImageIndex")));
            this.m_labelCopyDrive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelCopyDrive.ImeMode")));
            this.m_labelCopyDrive.Location = ((System.Drawing.Point)(resources.GetObject("m_labelCopyDrive.Location")));
            this.m_labelCopyDrive.Name = "m_labelCopyDrive";
            this.m_labelCopyDrive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelCopyDrive.RightToLeft")));
            this.m_labelCopyDrive.Size = ((System.Drawing.Size)(resources.GetObject("m_labelCopyDrive.Size")));
            this.m_labelCopyDrive.TabIndex = ((int)(resources.GetObject("m_labelCopyDrive.TabIndex")));
            this.m_labelCopyDrive.Text = resources.GetString("m_labelCopyDrive.Text");
            this.m_labelCopyDrive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelCopyDrive.TextAlign")));
            this.m_labelCopyDrive.Visible = ((bool)(resources.GetObject("m_labelCopyDrive.Visible")));
            // 
            // m_iconBackupDrives
            // 
            this.m_iconBackupDrives.AccessibleDescription = ((string)(resources.GetObject("m_iconBackupDrives.AccessibleDescription")));
            this.m_iconBackupDrives.AccessibleName = ((string)(resources.GetObject("m_iconBackupDrives.AccessibleName")));
            this.m_iconBackupDrives.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_iconBackupDrives.Anchor")));
            this.m_iconBackupDrives.AutoSize = ((bool)(resources.GetObject("m_iconBackupDrives.AutoSize")));
            this.m_iconBackupDrives.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_iconBackupDrives.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_iconBackupDrives.Dock")));
            this.m_iconBackupDrives.Enabled = ((bool)(resources.GetObject("m_iconBackupDrives.Enabled")));
            this.m_iconBackupDrives.Font = ((System.Drawing.Font)(resources.GetObject("m_iconBackupDrives.Font")));
            this.m_iconBackupDrives.Image = ((System.Drawing.Image)(resources.GetObject("m_iconBackupDrives.Image")));
            this.m_iconBackupDrives.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_iconBackupDrives.ImageAlign")));
            this.m_iconBackupDrives.ImageIndex = ((int)(resources.GetObject("m_iconBackupDrives.ImageIndex")));
            this.m_iconBackupDrives.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_iconBackupDrives.ImeMode")));
            this.m_iconBackupDrives.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("m_iconBackupDrives.LinkArea")));
            this.m_iconBackupDrives.Location = ((System.Drawing.Point)(resources.GetObject("m_iconBackupDrives.Location")));
            this.m_iconBackupDrives.Name = "m_iconBackupDrives";
            this.m_iconBackupDrives.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_iconBackupDrives.RightToLeft")));
            this.m_iconBackupDrives.Size = ((System.Drawing.Size)(resources.GetObject("m_iconBackupDrives.Size")));
            this.m_iconBackupDrives.TabIndex = ((int)(resources.GetObject("m_iconBackupDrives.TabIndex")));
            this.m_iconBackupDrives.Text = resources.GetString("m_iconBackupDrives.Text");
            this.m_iconBackupDrives.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_iconBackupDrives.TextAlign")));
            this.m_iconBackupDrives.Visible = ((bool)(resources.GetObject("m_iconBackupDrives.Visible")));
            this.m_iconBackupDrives.Click += new System.EventHandler(this.CreateImageLinkIcon_Click);
            // 
            // m_iconRestoreFiles
            // 
            this.m_iconRestoreFiles.AccessibleDescription = ((string)(resources.GetObject("m_iconRestoreFiles.AccessibleDescription")));
            this.m_iconRestoreFiles.AccessibleName = ((string)(resources.GetObject("m_iconRestoreFiles.AccessibleName")));
            this.m_iconRestoreFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_iconRestoreFiles.Anchor")));
            this.m_iconRestoreFiles.AutoSize = ((bool)(resources.GetObject("m_iconRestoreFiles.AutoSize")));
            this.m_iconRestoreFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_iconRestoreFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_iconRestoreFiles.Dock")));
            this.m_iconRestoreFiles.Enabled = ((bool)(resources.GetObject("m_iconRestoreFiles.Enabled")));
            this.m_iconRestoreFiles.Font = ((System.Drawing.Font)(resources.GetObject("m_iconRestoreFiles.Font")));
            this.m_iconRestoreFiles.Image = ((System.Drawing.Image)(resources.GetObject("m_iconRestoreFiles.Image")));
            this.m_iconRestoreFiles.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_iconRestoreFiles.ImageAlign")));
            this.m_iconRestoreFiles.ImageIndex = ((int)(resources.GetObject("m_iconRestoreFiles.ImageIndex")));
            this.m_iconRestoreFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_iconRestoreFiles.ImeMode")));
            this.m_iconRestoreFiles.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("m_iconRestoreFiles.LinkArea")));
            this.m_iconRestoreFiles.Location = ((System.Drawing.Point)(resources.GetObject("m_iconRestoreFiles.Location")));
            this.m_iconRestoreFiles.Name = "m_iconRestoreFiles";
            this.m_iconRestoreFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_iconRestoreFiles.RightToLeft")));
            this.m_iconRestoreFiles.Size = ((System.Drawing.Size)(resources.GetObject("m_iconRestoreFiles.Size")));
            this.m_iconRestoreFiles.TabIndex = ((int)(resources.GetObject("m_iconRestoreFiles.TabIndex")));
            this.m_iconRestoreFiles.Text = resources.GetString("m_iconRestoreFiles.Text");
            this.m_iconRestoreFiles.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_iconRestoreFiles.TextAlign")));
            this.m_iconRestoreFiles.Visible = ((bool)(resources.GetObject("m_iconRestoreFiles.Visible")));
            this.m_iconRestoreFiles.Click += new System.EventHandler(this.RestoreFilesLinkIcon_Click);
            // 
            // m_iconRestoreDrive
            // 
            this.m_iconRestoreDrive.AccessibleDescription = ((string)(resources.GetObject("m_iconRestoreDrive.AccessibleDescription")));
            this.m_iconRestoreDrive.AccessibleName = ((string)(resources.GetObject("m_iconRestoreDrive.AccessibleName")));
            this.m_iconRestoreDrive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_iconRestoreDrive.Anchor")));
            this.m_iconRestoreDrive.AutoSize = ((bool)(resources.GetObject("m_iconRestoreDrive.AutoSize")));
            this.m_iconRestoreDrive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_iconRestoreDrive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_iconRestoreDrive.Dock")));
            this.m_iconRestoreDrive.Enabled = ((bool)(resources.GetObject("m_iconRestoreDrive.Enabled")));
            this.m_iconRestoreDrive.Font = ((System.Drawing.Font)(resources.GetObject("m_iconRestoreDrive.Font")));
            this.m_iconRestoreDrive.Image = ((System.Drawing.Image)(resources.GetObject("m_iconRestoreDrive.Image")));
            this.m_iconRestoreDrive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_iconRestoreDrive.ImageAlign")));
            this.m_iconRestoreDrive.ImageIndex = ((int)(resources.GetObject("m_iconRestoreDrive.ImageIndex")));
            this.m_iconRestoreDrive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_iconRestoreDrive.ImeMode")));
            this.m_iconRestoreDrive.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("m_iconRestoreDrive.LinkArea")));
            this.m_iconRestoreDrive.Location = ((System.Drawing.Point)(resources.GetObject("m_iconRestoreDrive.Location")));
            this.m_iconRestoreDrive.Name = "m_iconRestoreDrive";
            this.m_iconRestoreDrive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_iconRestoreDrive.RightToLeft")));
            this.m_iconRestoreDrive.Size = ((System.Drawing.Size)(resources.GetObject("m_iconRestoreDrive.Size")));
            this.m_iconRestoreDrive.TabIndex = ((int)(resources.GetObject("m_iconRestoreDrive.TabIndex")));
            this.m_iconRestoreDrive.Text = resources.GetString("m_iconRestoreDrive.Text");
            this.m_iconRestoreDrive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_iconRestoreDrive.TextAlign")));
            this.m_iconRestoreDrive.Visible = ((bool)(resources.GetObject("m_iconRestoreDrive.Visible")));
            this.m_iconRestoreDrive.Click += new System.EventHandler(this.RestoreImageLinkIcon_Click);
            // 
            // m_iconCopyDrive
            // 
            this.m_iconCopyDrive.AccessibleDescription = ((string)(resources.GetObject("m_iconCopyDrive.AccessibleDescription")));
            this.m_iconCopyDrive.AccessibleName = ((string)(resources.GetObject("m_iconCopyDrive.AccessibleName")));
            this.m_iconCopyDrive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_iconCopyDrive.Anchor")));
            this.m_iconCopyDrive.AutoSize = ((bool)(resources.GetObject("m_iconCopyDrive.AutoSize")));
            this.m_iconCopyDrive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_iconCopyDrive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_iconCopyDrive.Dock")));
            this.m_iconCopyDrive.Enabled = ((bool)(resources.GetObject("m_iconCopyDrive.Enabled")));
            this.m_iconCopyDrive.Font = ((System.Drawing.Font)(resources.GetObject("m_iconCopyDrive.Font")));
            this.m_iconCopyDrive.Image = ((System.Drawing.Image)(resources.GetObject("m_iconCopyDrive.Image")));
            this.m_iconCopyDrive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_iconCopyDrive.ImageAlign")));
            this.m_iconCopyDrive.ImageIndex = ((int)(resources.GetObject("m_iconCopyDrive.ImageIndex")));
            this.m_iconCopyDrive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_iconCopyDrive.ImeMode")));
            this.m_iconCopyDrive.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("m_iconCopyDrive.LinkArea")));
            this.m_iconCopyDrive.Location = ((System.Drawing.Point)(resources.GetObject("m_iconCopyDrive.Location")));
            this.m_iconCopyDrive.Name = "m_iconCopyDrive";
            this.m_iconCopyDrive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_iconCopyDrive.RightToLeft")));
            this.m_iconCopyDrive.Size = ((System.Drawing.Size)(resources.GetObject("m_iconCopyDrive.Size")));
            this.m_iconCopyDrive.TabIndex = ((int)(resources.GetObject("m_iconCopyDrive.TabIndex")));
            this.m_iconCopyDrive.Text = resources.GetString("m_iconCopyDrive.Text");
            this.m_iconCopyDrive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_iconCopyDrive.TextAlign")));
            this.m_iconCopyDrive.Visible = ((bool)(resources.GetObject("m_iconCopyDrive.Visible")));
            this.m_iconCopyDrive.Click += new System.EventHandler(this.CopyDrivesLinkIcon_LinkClicked);
            // 
            // m_iconBackupJob
            // 
            this.m_iconBackupJob.AccessibleDescription = ((string)(resources.GetObject("m_iconBackupJob.AccessibleDescription")));
            this.m_iconBackupJob.AccessibleName = ((string)(resources.GetObject("m_iconBackupJob.AccessibleName")));
            this.m_iconBackupJob.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_iconBackupJob.Anchor")));
            this.m_iconBackupJob.AutoSize = ((bool)(resources.GetObject("m_iconBackupJob.AutoSize")));
            this.m_iconBackupJob.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_iconBackupJob.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_iconBackupJob.Dock")));
            this.m_iconBackupJob.Enabled = ((bool)(resources.GetObject("m_iconBackupJob.Enabled")));
            this.m_iconBackupJob.Font = ((System.Drawing.Font)(resources.GetObject("m_iconBackupJob.Font")));
            this.m_iconBackupJob.Image = ((System.Drawing.Image)(resources.GetObject("m_iconBackupJob.Image")));
            this.m_iconBackupJob.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_iconBackupJob.ImageAlign")));
            this.m_iconBackupJob.ImageIndex = ((int)(resources.GetObject("m_iconBackupJob.ImageIndex")));
            this.m_iconBackupJob.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_iconBackupJob.ImeMode")));
            this.m_iconBackupJob.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("m_iconBackupJob.LinkArea")));
            this.m_iconBackupJob.Location = ((System.Drawing.Point)(resources.GetObject("m_iconBackupJob.Location")));
            this.m_iconBackupJob.Name = "m_iconBackupJob";
            this.m_iconBackupJob.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_iconBackupJob.RightToLeft")));
            this.m_iconBackupJob.Size = ((System.Drawing.Size)(resources.GetObject("m_iconBackupJob.Size")));
            this.m_iconBackupJob.TabIndex = ((int)(resources.GetObject("m_iconBackupJob.TabIndex")));
            this.m_iconBackupJob.Text = resources.GetString("m_iconBackupJob.Text");
            this.m_iconBackupJob.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_iconBackupJob.TextAlign")));
            this.m_iconBackupJob.Visible = ((bool)(resources.GetObject("m_iconBackupJob.Visible")));
            this.m_iconBackupJob.Click += new System.EventHandler(this.CreateJobLinkIcon_Click);
            // 
            // m_linkBackupJob
            // 
            this.m_linkBackupJob.AccessibleDescription = ((string)(resources.GetObject("m_linkBackupJob.AccessibleDescription")));
            this.m_linkBackupJob.AccessibleName = ((string)(resources.GetObject("m_linkBackupJob.AccessibleName")));
            this.m_linkBackupJob.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_linkBackupJob.Anchor")));
            this.m_linkBackupJob.AutoSize = ((bool)(resources.GetObject("m_linkBackupJob.AutoSize")));
            this.m_linkBackupJob.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_linkBackupJob.Dock")));
            this.m_linkBackupJob.Enabled = ((bool)(resources.GetObject("m_linkBackupJob.Enabled")));
            this.m_linkBackupJob.Font = ((System.Drawing.Font)(resources.GetObject("m_linkBackupJob.Font")));
            this.m_linkBackupJob.Image = ((System.Drawing.Image)(resources.GetObject("m_linkBackupJob.Image")));
            this.m_linkBackupJob.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_linkBackupJob.ImageAlign")));
            this.m_linkBackupJob.ImageIndex = ((int)(resources.GetObject("m_linkBackupJob.ImageIndex")));
            this.m_linkBackupJob.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_linkBackupJob.ImeMode")));
            this.m_linkBackupJob.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("m_linkBackupJob.LinkArea")));
            this.m_linkBackupJob.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_linkBackupJob.LinkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_linkBackupJob.Location = ((System.Drawing.Point)(resources.GetObject("m_linkBackupJob.Location")));
            this.m_linkBackupJob.Name = "m_linkBackupJob";
            this.m_linkBackupJob.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_linkBackupJob.RightToLeft")));
            this.m_linkBackupJob.Size = ((System.Drawing.Size)(resources.GetObject("m_linkBackupJob.Size")));
            this.m_linkBackupJob.TabIndex = ((int)(resources.GetObject("m_linkBackupJob.TabIndex")));
            this.m_linkBackupJob.TabStop = true;
            this.m_linkBackupJob.Text = resources.GetString("m_linkBackupJob.Text");
            this.m_linkBackupJob.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_linkBackupJob.TextAlign")));
            this.m_linkBackupJob.Visible = ((bool)(resources.GetObject("m_linkBackupJob.Visible")));
            this.m_linkBackupJob.VisitedLinkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_linkBackupJob.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CreateJobLink_LinkClicked);
            // 
            // m_labelBackupJob
            // 
            this.m_labelBackupJob.AccessibleDescription = ((string)(resources.GetObject("m_labelBackupJob.AccessibleDescription")));
            this.m_labelBackupJob.AccessibleName = ((string)(resources.GetObject("m_labelBackupJob.AccessibleName")));
            this.m_labelBackupJob.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelBackupJob.Anchor")));
            this.m_labelBackupJob.AutoSize = ((bool)(resources.GetObject("m_labelBackupJob.AutoSize")));
            this.m_labelBackupJob.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelBackupJob.Dock")));
            this.m_labelBackupJob.Enabled = ((bool)(resources.GetObject("m_labelBackupJob.Enabled")));
            this.m_labelBackupJob.Font = ((System.Drawing.Font)(resources.GetObject("m_labelBackupJob.Font")));
            this.m_labelBackupJob.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_labelBackupJob.Image = ((System.Drawing.Image)(resources.GetObject("m_labelBackupJob.Image")));
            this.m_labelBackupJob.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelBackupJob.ImageAlign")));
            this.m_labelBackupJob.ImageIndex = ((int)(resources.GetObject("m_labelBackupJob.ImageIndex")));
            this.m_labelBackupJob.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelBackupJob.ImeMode")));
            this.m_labelBackupJob.Location = ((System.Drawing.Point)(resources.GetObject("m_labelBackupJob.Location")));
            this.m_labelBackupJob.Name = "m_labelBackupJob";
            this.m_labelBackupJob.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelBackupJob.RightToLeft")));
            this.m_labelBackupJob.Size = ((System.Drawing.Size)(resources.GetObject("m_labelBackupJob.Size")));
            this.m_labelBackupJob.TabIndex = ((int)(resources.GetObject("m_labelBackupJob.TabIndex")));
            this.m_labelBackupJob.Text = resources.GetString("m_labelBackupJob.Text");
            this.m_labelBackupJob.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelBackupJob.TextAlign")));
            this.m_labelBackupJob.Visible = ((bool)(resources.GetObject("m_labelBackupJob.Visible")));
            // 
            // BasicPage
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_iconBackupJob);
            this.Controls.Add(this.m_linkBackupJob);
            this.Controls.Add(this.m_labelBackupJob);
            this.Controls.Add(this.m_iconCopyDrive);
            this.Controls.Add(this.m_iconRestoreDrive);
            this.Controls.Add(this.m_iconRestoreFiles);
            this.Controls.Add(this.m_iconBackupDrives);
            this.Controls.Add(this.m_labelCopyDrive);
            this.Controls.Add(this.m_linkCopyDrive);
            this.Controls.Add(this.m_labelUpgrade);
            this.Controls.Add(this.m_linkRestoreDrive);
            this.Controls.Add(this.m_labelRestoreDrive);
            this.Controls.Add(this.m_linkRestoreFiles);
            this.Controls.Add(this.m_labelRestoreFiles);
            this.Controls.Add(this.m_linkBackupDrives);
            this.Controls.Add(this.m_labelBackupDrives);
            this.Controls.Add(this.m_labelPickTask);
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "BasicPage";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Set the current host that will be mapped to the page so that the view can be
		/// derived from it.
		/// </summary>
		/// <seealso cref="PQV2IAUTOLib.ProtectorAuto"/>
        public override PQV2IAUTOLib.ProtectorAuto Host
		{
			set
			{
				// The base setter runs before m_Protector is read, so the check sees whatever
				// state the base setter leaves.
				base.Host = value;

				// With no protector, copy controls and backup job wording keep their current
				// state.
				if( null != m_Protector )
				{
					PQV2IOBJLib.AgentAbilities abilities = (PQV2IOBJLib.AgentAbilities)m_Protector.Abilities;
					// Control.Invoke runs ConfigureAbilities on the thread that owns the page's
					// handle and waits for it, so the setter can be called from another thread; it
					// requires the page's handle to exist.
					this.Invoke( new ConfigureAbilitiesDelegate( ConfigureAbilities ), new Object[] { abilities } );
				}
			}
		}

		public override V2iConsoleControls.TaskGroup[] TaskGroups
		{ 
			get
			{
				if( null == m_tgHelpTasks )
				{
					// Five help items: backup, restore files, restore drive, the shared copy item,
					// and a partition product link whose description is its web page string.
					m_tgHelpTasks = new V2iConsoleControls.TaskGroup(StringTable.GetString(Str.TASK_GROUP_HELP),
																	 StringTable.GetString(Str.TASK_GROUP_HELP_DESC));
					m_tgHelpTasks.Items = new V2iConsoleControls.TaskItem[] {  new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_DO_IMAGEJOB),
																											    null, 
																											    new System.EventHandler(OnBackupDriveHelp),
																											    V2iConsoleControls.TaskItemImage.Help),
																			   new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_RESTORE_FILES),
																												null, 
																												new System.EventHandler(OnRestoreFilesHelp),
																											   V2iConsoleControls.TaskItemImage.Help),
																			   new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_RESTORE_VOLUME),
																											    null, 
																											    new System.EventHandler(OnRestoreDriveHelp),
																											   V2iConsoleControls.TaskItemImage.Help),
																			   m_tiCopyHelp,

																               new V2iConsoleControls.TaskItem(StringTable.GetString(Str.PARTITION_PRODUCT_NAME),
                                                                                                                StringTable.GetString(Str.PARTITION_PRODUCT_WEBPAGE), 
                                                                                                                new System.EventHandler(OnPartitionManagementHelp),
                                                                                                               V2iConsoleControls.TaskItemImage.Help)
                                                                             
                            };
				}

				// A new one-element array on each read, but always wrapping the same cached group.
				return new V2iConsoleControls.TaskGroup[] { m_tgHelpTasks };
			}
		}

		public override MenuItem[] ToolMenuItems
		{
			get
			{
				if( null == m_ToolMenuItems )
				{
					// Menu order differs from field order: create image, create job, restore
					// files, restore drive, copy.
					m_ToolMenuItems = new MenuItem[] {m_miCreateImage, m_miCreateJob, m_miRestoreFiles, m_miRestore, m_miCopy};
				}

				return m_ToolMenuItems;
			}
		}

		private void OnBackupDriveHelp(object sender, EventArgs e)
		{
			// Each help handler passes one fixed topic file name to ProtectorUtils.DisplayHelp.
			ProtectorUtils.DisplayHelp("04_Create2.htm");
		}

		private void OnRestoreFilesHelp(object sender, EventArgs e)
		{
			ProtectorUtils.DisplayHelp("05_RestoreFF.htm");
		}

		private void OnRestoreDriveHelp(object sender, EventArgs e)
		{
			ProtectorUtils.DisplayHelp("06_Restore2.htm");
		}

		private void OnCopyDriveHelp(object sender, EventArgs e)
		{
			ProtectorUtils.DisplayHelp("07_CopyDrives.htm");
		}
		
		private void OnPartitionManagementHelp(object sender, EventArgs e)
		{
			// Process.Start hands the string to the shell, which opens it with its registered
			// handler, such as a browser for a web address.
			System.Diagnostics.Process.Start(StringTable.GetString(Str.PARTITION_PRODUCT_WEBPAGE));
		}

		/// <summary>
		/// Link, icon and menu handlers are thin wrappers; each task's three entry points converge
		/// on one action method, so behavior changes belong there.
		/// </summary>
		private void CreateImageLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			CreateImage();	
		}

		private void CreateJobLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			CreateImageJob();	
		}
		private void RestoreFilesLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			RestoreFilesAndFolders();
		}

		private void RestoreImageLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			RestoreImage();	
		}		
		
		private void CopyDrivesLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			CopyDrive();	
		}

		private void CreateImageLinkIcon_Click(object sender, System.EventArgs e)
		{
			CreateImage();
		}

		private void CreateJobLinkIcon_Click(object sender, System.EventArgs e)
		{
			CreateImageJob();
		}

		private void RestoreFilesLinkIcon_Click(object sender, System.EventArgs e)
		{
			RestoreFilesAndFolders();
		}

		private void RestoreImageLinkIcon_Click(object sender, System.EventArgs e)
		{
			RestoreImage();
		}

		private void CopyDrivesLinkIcon_LinkClicked(object sender, System.EventArgs e)
		{
			CopyDrive();	
		}

		private void OnAddRestoreJob(object source, EventArgs e)
		{
			RestoreImage();
		}

		private void OnDoImageJob(object sender, EventArgs e)
		{
			CreateImage();
		}

		private void OnAddImageJob(object sender, EventArgs e)
		{
			CreateImageJob();
		}

		private void OnAddCopyJob(object sender, EventArgs e)
		{
			CopyDrive();
		}



		private void OnBrowseImage(object sender, EventArgs e)
		{
			RestoreFilesAndFolders();
		}


		private void CreateImage()
		{
			// A fresh job object per request, so nothing from a previous wizard run carries over.
			PQV2IOBJLib.ImageJob imgJob = new PQV2IOBJLib.ImageJobClass();
			//show the wizard
			CreateImageWizard wiz = new CreateImageWizard(m_Protector,imgJob);
			// ShowDialog blocks until the user closes the wizard; its result is not examined.
			wiz.ShowDialog();
		}

		private void CreateImageJob()
		{
			PQV2IOBJLib.ImageJob imgJob = new PQV2IOBJLib.ImageJobClass();
			// Presets the job as a complete image with incremental support before CreateJobWizard
			// sees it, which is the only difference from CreateImage besides the wizard type.
			imgJob.Type = PQV2IOBJLib.eIMAGE_TYPE.COMPLETE;
			imgJob.IncrementalSupport = true;
			CreateJobWizard wiz = new CreateJobWizard(m_Protector, imgJob);
			wiz.ShowDialog();
		}

		private void RestoreImage()
		{
			PQV2IOBJLib.RestoreJob rstJob = new PQV2IOBJLib.RestoreJobClass();
			// Same pattern as CreateImage: new job, shared protector, modal wizard.
			RestoreWizard wiz = new RestoreWizard(m_Protector, rstJob);
			wiz.ShowDialog();
		}

		private void RestoreFilesAndFolders()
		{
			ProtectorUtils.BrowseImage("");
		}

		private void CopyDrive()
		{
			PQV2IOBJLib.CopyJob cpyJob = new PQV2IOBJLib.CopyJobClass();
			CopyVolumeWizard wiz = new CopyVolumeWizard(m_Protector, cpyJob);
			wiz.ShowDialog();
		}

		private void ConfigureAbilities(PQV2IOBJLib.AgentAbilities abilities)
		{
			// Chained assignment gives all six objects the value of abilities.VolumeCopy, so the
			// copy link, label, icon, menu item, help item and the m_labelUpgrade heading appear
			// or vanish together.
			m_miCopy.Visible
				= m_tiCopyHelp.Visible
				= m_linkCopyDrive.Visible
				= m_labelCopyDrive.Visible
				= m_iconCopyDrive.Visible
				= m_labelUpgrade.Visible
				= abilities.VolumeCopy;

            // Picks incremental or plain job wording for the link, its description and the menu
            // item, keeping the three consistent.
            if (abilities.IncrementalImages) {
                m_linkBackupJob.Text = StringTable.GetString(Str.LINK_BACKUP_JOB_INC);
                m_labelBackupJob.Text = StringTable.GetString(Str.LABEL_BACKUP_JOB_INC_DESC);
                m_miCreateJob.Text = StringTable.GetString(Str.MENU_SETUP_INCREMENTALS);
            } else {
                m_linkBackupJob.Text = StringTable.GetString(Str.LINK_BACKUP_JOB);
                m_labelBackupJob.Text = StringTable.GetString(Str.LABEL_BACKUP_JOB_DESC);
                m_miCreateJob.Text = StringTable.GetString(Str.MENU_ADD_IMAGEJOB);
            }

		}
        
 		/// <summary>
 		/// Signature matches ConfigureAbilities so the Host setter can pass it to Invoke with the
 		/// abilities in an object array.
 		/// </summary>
 		private delegate void ConfigureAbilitiesDelegate(PQV2IOBJLib.AgentAbilities abilities);
    }
}
