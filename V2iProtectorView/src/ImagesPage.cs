/*
 * Shows the images of each volume in a sortable list, and offers restore, rollback, restore-files
 * and clean-history actions through a context menu, cloned tool-menu items and task items. Volumes
 * arrive through the Volumes setter, which hands them to ShowItems on the control's thread.
 * ShowItems rebuilds the rows and then calls OnSelectedItemChanged, which updates the property
 * page and whether rollback is enabled. Each action exists up to three times (context menu item,
 * tool menu clone, task item), so every Enabled or Visible change is applied to all copies
 * together. The Host setter decides whether restore-files is enabled and whether rollback is
 * visible; the current selection decides whether rollback is enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using PQV2IOBJLib;
using PQV2IAUTOLib;
using V2iConsoleControls;


namespace V2iProtectorView
{
	/// <summary>
	/// A page shown by the host; m_Protector and Title are inherited from ProtectorPage and used by
	/// the handlers below.
	/// </summary>
	public class ImagesPage : V2iProtectorView.ProtectorPage
	{
		public const Int32 IMAGE_INDEX_FULL = 0;
    public const Int32 IMAGE_INDEX_BASE = 1;
    public const Int32 IMAGE_INDEX_INCREMENTAL = 2;
    public const Int32 IMAGE_INDEX_RESTORE_DRIVE = 3;
    public const Int32 IMAGE_INDEX_RESTORE_FILES_FOLDERS = 4;
		/// <summary>
		/// Context menu of the list; its items are removed and re-added on every selection change.
		/// </summary>
		private ContextMenu m_contextMenuItems;
		private MenuItem m_cmiRestore = null;
		private MenuItem m_cmiRollback = null;
    private System.Windows.Forms.Label m_labelInstructions;
    private System.Windows.Forms.ImageList m_imageList;
    private ImagePropertyPage m_PropertyPage;
    private System.Windows.Forms.ListView m_listItems;
    private System.Windows.Forms.ColumnHeader m_colVolume;
    private System.Windows.Forms.ColumnHeader m_colDate;
    private System.Windows.Forms.ColumnHeader m_colType;
    private System.Windows.Forms.ColumnHeader m_colLocation;
		private MenuItem m_cmiRestoreFiles = null;
		private MenuItem m_cmiCleanHistory = null;
		/// <summary>
		/// Built on first read of ToolMenuItems and reused after that.
		/// </summary>
		private MenuItem[] m_ToolMenuItems = null;
		private MenuItem m_miRestore = null;
		private MenuItem m_miRollback = null;
		private MenuItem m_miRestoreFiles = null;
		private MenuItem m_miCleanHistory = null;

		/// <summary>
		/// Both task groups are created on first read of TaskGroups and the same instances are
		/// reused.
		/// </summary>
		private V2iConsoleControls.TaskGroup m_tgImageTasks = null;
		private V2iConsoleControls.TaskGroup m_tgHelpTasks = null;
		private V2iConsoleControls.TaskItem m_tiRollback = null;
		private V2iConsoleControls.TaskItem m_tiRestore = null;
		private V2iConsoleControls.TaskItem m_tiRestoreFiles = null;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// One sort direction per list column, indexed by column number; it is null until OnLoad runs.
    /// </summary>
    private bool[] SortAscending = null;

		public ImagesPage()
		{
			// InitializeComponent must run first, because the code below sets text on controls and
			// fills the context menu that it creates.
			InitializeComponent();

			// Localized strings from StringTable replace the designer texts loaded from resources,
			// including the designer's Title.
			Title = StringTable.GetString(Str.LABEL_IMAGES_TITLE);
			m_labelInstructions.Text = StringTable.GetString(Str.LABEL_IMAGES_INSTRUCTIONS);
			m_colVolume.Text = StringTable.GetString(Str.COL_IMAGES_VOLUME);
			m_colType.Text = StringTable.GetString(Str.COL_IMAGES_TYPE);
			m_colDate.Text = StringTable.GetString(Str.COL_IMAGES_DATE);
			m_colLocation.Text = StringTable.GetString(Str.COL_IMAGES_LOCATION);

			// The context menu items and the task items share handlers, so a click from either
			// place runs the same code.
			m_cmiRestore = new MenuItem(StringTable.GetString(Str.MENU_RESTORE_VOLUME), new EventHandler(OnAddRestoreJob));
			m_cmiRollback = new MenuItem(StringTable.GetString(Str.MENU_ROLLBACK_VOLUME), new EventHandler(OnAddRollbackJob));
			m_cmiRestoreFiles = new MenuItem(StringTable.GetString(Str.MENU_RESTORE_FILES), new EventHandler(OnBrowseImage));
			m_cmiCleanHistory = new MenuItem(StringTable.GetString(Str.MENU_CLEAN_HISTORY), new EventHandler(OnCleanHistory));
			m_contextMenuItems.MenuItems.AddRange(new MenuItem[] {m_cmiRestore, m_cmiRollback, m_cmiRestoreFiles, m_cmiCleanHistory});

			// Separate copies are needed for the tools menu because a MenuItem can belong to only
			// one menu. The copies keep the same click handlers, but their Enabled state has to be
			// set alongside the originals.
			m_miRestore = m_cmiRestore.CloneMenu();
			m_miRollback = m_cmiRollback.CloneMenu();
			m_miRestoreFiles = m_cmiRestoreFiles.CloneMenu();
			m_miCleanHistory = m_cmiCleanHistory.CloneMenu();

			// Clean history has no task item; it is offered only through the two menus.
			m_tiRestore = new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_RESTORE_VOLUME), StringTable.GetString(Str.TASK_RESTORE_VOLUME_DESC), new EventHandler(OnAddRestoreJob), 7);
			m_tiRollback = new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_ROLLBACK_VOLUME), StringTable.GetString(Str.TASK_ROLLBACK_VOLUME_DESC), new EventHandler(OnAddRollbackJob), 7);
			m_tiRestoreFiles = new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_RESTORE_FILES), StringTable.GetString(Str.TASK_RESTORE_FILES_DESC), new EventHandler(OnBrowseImage), 8);

			// Rollback starts disabled and is enabled only once a base or incremental image is
			// selected.
			m_cmiRollback.Enabled = m_miRollback.Enabled = m_tiRollback.Enabled = false;

      // Key presses in the list go to a shared static handler.
      m_listItems.KeyDown += new KeyEventHandler(SpecialListViewHandlers.OnKeyDown);
      // Recolors the list when system preferences change; see OnSysColorsChanged.
      Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(OnSysColorsChanged);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // components holds the designer-created components, such as the image list.
        if( disposing )
        {
            if (components != null) 
                components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImagesPage));
        this.m_contextMenuItems = new System.Windows.Forms.ContextMenu();
        this.m_labelInstructions = new System.Windows.Forms.Label();
        this.m_imageList = new System.Windows.Forms.ImageList(this.components);
        this.m_PropertyPage = new V2iProtectorView.ImagePropertyPage();
        this.m_listItems = new System.Windows.Forms.ListView();
        this.m_colVolume = new System.Windows.Forms.ColumnHeader();
        this.m_colDate = new System.Windows.Forms.ColumnHeader();
        this.m_colType = new System.Windows.Forms.ColumnHeader();
        this.m_colLocation = new System.Windows.Forms.ColumnHeader();
        this.SuspendLayout();
        // 
        // m_contextMenuItems
        // 
        this.m_contextMenuItems.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_contextMenuItems.RightToLeft")));
        // 
        // m_labelInstructions
        // 
        this.m_labelInstructions.AccessibleDescription = ((string)(resources.GetObject("m_labelInstructions.AccessibleDescription")));
        this.m_labelInstructions.AccessibleName = ((string)(resources.GetObject("m_labelInstructions.AccessibleName")));
        this.m_labelInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelInstructions.Anchor")));
        this.m_labelInstructions.AutoSize = ((bool)(resources.GetObject("m_labelInstructions.AutoSize")));
        this.m_labelInstructions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelInstructions.Dock")));
        this.m_labelInstructions.Enabled = ((bool)(resources.GetObject("m_labelInstructions.Enabled")));
        this.m_labelInstructions.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.m_labelInstructions.Font = ((System.Drawing.Font)(resources.GetObject("m_labelInstructions.Font")));
        this.m_labelInstructions.Image = ((System.Drawing.Image)(resources.GetObject("m_labelInstructions.Image")));
        this.m_labelInstructions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelInstructions.ImageAlign")));
        this.m_labelInstructions.ImageIndex = ((int)(resources.GetObject("m_labelInstructions.ImageIndex")));
        this.m_labelInstructions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelInstructions.ImeMode")));
        this.m_labelInstructions.Location = ((System.Drawing.Point)(resources.GetObject("m_labelInstructions.Location")));
        this.m_labelInstructions.Name = "m_labelInstructions";
        this.m_labelInstructions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelInstructions.RightToLeft")));
        this.m_labelInstructions.Size = ((System.Drawing.Size)(resources.GetObject("m_labelInstructions.Size")));
        this.m_labelInstructions.TabIndex = ((int)(resources.GetObject("m_labelInstructions.TabIndex")));
        this.m_labelInstructions.Text = resources.GetString("m_labelInstructions.Text");
        this.m_labelInstructions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelInstructions.TextAlign")));
        this.m_labelInstructions.Visible = ((bool)(resources.GetObject("m_labelInstructions.Visible")));
        // 
        // m_imageList
        // 
        this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
        this.m_imageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_imageList.ImageSize")));
        this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
        this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // m_PropertyPage
        // 
        this.m_PropertyPage.AccessibleDescription = ((string)(resources.GetObject("m_PropertyPage.AccessibleDescription")));
        this.m_PropertyPage.AccessibleName = ((string)(resources.GetObject("m_PropertyPage.AccessibleName")));
        this.m_PropertyPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_PropertyPage.Anchor")));
        this.m_PropertyPage.AutoScroll = ((bool)(resources.GetObject("m_PropertyPage.AutoScroll")));
        this.m_PropertyPage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_PropertyPage.AutoScrollMargin")));
        this.m_PropertyPage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_PropertyPage.AutoScrollMinSize")));
        this.m_PropertyPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_PropertyPage.BackgroundImage")));
        this.m_PropertyPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_PropertyPage.Dock")));
        this.m_PropertyPage.DockPadding.Top = 5;
        this.m_PropertyPage.Enabled = ((bool)(resources.GetObject("m_PropertyPage.Enabled")));
        this.m_PropertyPage.Font = ((System.Drawing.Font)(resources.GetObject("m_PropertyPage.Font")));
        this.m_PropertyPage.Image = null;
        this.m_PropertyPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_PropertyPage.ImeMode")));
        this.m_PropertyPage.Location = ((System.Drawing.Point)(resources.GetObject("m_PropertyPage.Location")));
        this.m_PropertyPage.Name = "m_PropertyPage";
        this.m_PropertyPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_PropertyPage.RightToLeft")));
        this.m_PropertyPage.Size = ((System.Drawing.Size)(resources.GetObject("m_PropertyPage.Size")));
        this.m_PropertyPage.TabIndex = ((int)(resources.GetObject("m_PropertyPage.TabIndex")));
        this.m_PropertyPage.Visible = ((bool)(resources.GetObject("m_PropertyPage.Visible")));
        // 
        // m_listItems
        // 
        this.m_listItems.AccessibleDescription = ((string)(resources.GetObject("m_listItems.AccessibleDescription")));
        this.m_listItems.AccessibleName = ((string)(resources.GetObject("m_listItems.AccessibleName")));
        this.m_listItems.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_listItems.Alignment")));
        this.m_listItems.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_listItems.Anchor")));
        this.m_listItems.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_listItems.BackgroundImage")));
        this.m_listItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                      this.m_colVolume,
                                                                                      this.m_colDate,
                                                                                      this.m_colType,
                                                                                      this.m_colLocation});
        this.m_listItems.ContextMenu = this.m_contextMenuItems;
        this.m_listItems.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_listItems.Dock")));
        this.m_listItems.Enabled = ((bool)(resources.GetObject("m_listItems.Enabled")));
        this.m_listItems.Font = ((System.Drawing.Font)(resources.GetObject("m_listItems.Font")));
        this.m_listItems.FullRowSelect = true;
        this.m_listItems.HideSelection = false;
        this.m_listItems.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_listItems.ImeMode")));
        this.m_listItems.LabelWrap = ((bool)(resources.GetObject("m_listItems.LabelWrap")));
        this.m_listItems.Location = ((System.Drawing.Point)(resources.GetObject("m_listItems.Location")));
        this.m_listItems.MultiSelect = false;
        this.m_listItems.Name = "m_listItems";
        this.m_listItems.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_listItems.RightToLeft")));
        this.m_listItems.Size = ((System.Drawing.Size)(resources.GetObject("m_listItems.Size")));
        this.m_listItems.SmallImageList = this.m_imageList;
        this.m_listItems.TabIndex = ((int)(resources.GetObject("m_listItems.TabIndex")));
        this.m_listItems.Text = resources.GetString("m_listItems.Text");
        this.m_listItems.View = System.Windows.Forms.View.Details;
        this.m_listItems.Visible = ((bool)(resources.GetObject("m_listItems.Visible")));
        this.m_listItems.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnColumnClick);
        this.m_listItems.Enter += new System.EventHandler(this.OnItemsEnter);
        this.m_listItems.SelectedIndexChanged += new System.EventHandler(this.OnSelectedItemChanged);
        // 
        // m_colVolume
        // 
        this.m_colVolume.Text = resources.GetString("m_colVolume.Text");
        this.m_colVolume.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colVolume.TextAlign")));
        this.m_colVolume.Width = ((int)(resources.GetObject("m_colVolume.Width")));
        // 
        // m_colDate
        // 
        this.m_colDate.Text = resources.GetString("m_colDate.Text");
        this.m_colDate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colDate.TextAlign")));
        this.m_colDate.Width = ((int)(resources.GetObject("m_colDate.Width")));
        // 
        // m_colType
        // 
        this.m_colType.Text = resources.GetString("m_colType.Text");
        this.m_colType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colType.TextAlign")));
        this.m_colType.Width = ((int)(resources.GetObject("m_colType.Width")));
        // 
        // m_colLocation
        // 
        this.m_colLocation.Text = resources.GetString("m_colLocation.Text");
        this.m_colLocation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colLocation.TextAlign")));
        this.m_colLocation.Width = ((int)(resources.GetObject("m_colLocation.Width")));
        // 
        // ImagesPage
        // 
        this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
        this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
        this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
        this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
        this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
        this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                     this.m_listItems,
                                                                     this.m_PropertyPage,
                                                                     this.m_labelInstructions});
        this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
        this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
        this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
        this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
        this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
        this.Name = "ImagesPage";
        this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
        this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
        this.Title = "Backup History";
        this.Visible = ((bool)(resources.GetObject("$this.Visible")));
        this.Load += new System.EventHandler(this.OnLoad);
        this.ResumeLayout(false);
    }

		/// <summary>
		/// Only a setter is overridden; assigning a host also refreshes whether restore-files is
		/// enabled and whether rollback is visible.
		/// </summary>
		public override PQV2IAUTOLib.ProtectorAuto Host
		{
			set
			{
				// The base setter runs first, and the lines below read m_Protector only after it.
				base.Host = value;

				bool fIsLocal = (Environment.MachineName != ((PQV2IAUTOLib.IProtectorAuto)m_Protector).ConnectedComputer);
				// Restore-files is enabled only when ConnectedComputer equals
				// Environment.MachineName exactly; the string comparison is case-sensitive.
				m_cmiRestoreFiles.Enabled = m_miRestoreFiles.Enabled = m_tiRestoreFiles.Enabled = !fIsLocal;

				// Abilities is cast through object to reach the agent abilities interface.
				PQV2IOBJLib.AgentAbilities aaAbilities = (PQV2IOBJLib.AgentAbilities)(object)((PQV2IAUTOLib.IProtectorAuto)m_Protector).Abilities;
				// Agent abilities decide whether rollback is shown at all; whether it is enabled
				// depends only on the current selection.
				m_cmiRollback.Visible = m_miRollback.Visible = m_tiRollback.Visible = ((PQV2IOBJLib.IAgentAbilities)aaAbilities).Rollback;
			}
		}

		public override MenuItem[] ToolMenuItems
		{
			get
			{
				// Built once, so the host always gets the same MenuItem instances whose Enabled
				// and Visible states this page keeps updating.
				if (m_ToolMenuItems == null)
					m_ToolMenuItems = new MenuItem[] {m_miRestore, m_miRollback, m_miRestoreFiles, m_miCleanHistory};

				return m_ToolMenuItems;
			}
		}
		
		/// <summary>
		/// A new two-element array wraps the cached groups on every call.
		/// </summary>
		public override V2iConsoleControls.TaskGroup[] TaskGroups
		{
			get
			{
				if (m_tgImageTasks == null)
				{
					m_tgImageTasks = new V2iConsoleControls.TaskGroup(StringTable.GetString(Str.TASK_GROUP_IMAGES), StringTable.GetString(Str.TASK_GROUP_IMAGES_DESC));					
					m_tgImageTasks.Items = new V2iConsoleControls.TaskItem[] {m_tiRestore, m_tiRollback, m_tiRestoreFiles};
				}

				if (m_tgHelpTasks == null)
				{
					m_tgHelpTasks = new V2iConsoleControls.TaskGroup(StringTable.GetString(Str.TASK_GROUP_HELP), StringTable.GetString(Str.TASK_GROUP_HELP_DESC));
					// The help items have no description; they open help topics instead of
					// starting jobs.
					m_tgHelpTasks.Items = new V2iConsoleControls.TaskItem[] {new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_RESTORE_VOLUME), null, new EventHandler(OnRestoreDriveHelp), 16),
						new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_RESTORE_FILES), null, new EventHandler(OnRestoreFilesHelp), 16)};
				}

				return new V2iConsoleControls.TaskGroup[] {m_tgImageTasks, m_tgHelpTasks};
			}
		}

    public override object[] Volumes
    {
      set
      {
        ShowItemsInvoker invoker = new ShowItemsInvoker(ShowItems);

        // ShowItems takes the volume array as its single argument, so the array is wrapped in a
        // one-element parameter array.
        object[] parms = new object[1];
        parms[0] = value;

        // The list is filled on the control's own thread by BeginInvoke, so this setter may be
        // called from another thread; it returns before the list is updated.
        BeginInvoke(invoker, parms);
      }
    }


    private void OnLoad(object sender, System.EventArgs e)
    {
      // Columns are re-inserted in a fixed order so that a column index from ColumnClick matches
      // both the comparer's column and its SortAscending slot.
      m_listItems.Columns.Clear();
      m_listItems.Columns.Insert(0, m_colVolume);
      m_listItems.Columns.Insert(1, m_colDate);
      m_listItems.Columns.Insert(2, m_colType);
      m_listItems.Columns.Insert(3, m_colLocation);

      // One direction flag per column, all starting true, so the first click on any column sorts
      // ascending.
      SortAscending = new bool[m_listItems.Columns.Count];
      for (int ndx = 0; ndx < m_listItems.Columns.Count; ndx++)
        SortAscending[ndx] = true;
    }

    /// <summary>
    /// Example: on a fresh page, clicking Date (column 1) sorts ascending and sets its flag to
    /// false, and clicking it again sorts descending. Clicking Volume next still sorts ascending,
    /// because column 0 keeps its own true flag.
    /// </summary>
    private void OnColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
    {
      // The comparer takes the column's current direction, then the flag flips, so the next click
      // on the same column reverses the order. Each column keeps its own flag; sorting by another
      // column does not reset it.
      m_listItems.ListViewItemSorter = new ImageItemComparer(e.Column, SortAscending[e.Column]);
      SortAscending[e.Column] = !SortAscending[e.Column];
    }


    /// <summary>
    /// Runs on selection changes and from ShowItems. With exactly one row selected, that row's
    /// image goes to the property page; otherwise the property page is cleared.
    /// </summary>
    private void OnSelectedItemChanged(object sender, System.EventArgs e)
    {
      bool fIncremental = false;

      // With no single selection the context menu is left empty. Items are re-added in the same
      // order as in the constructor.
      m_contextMenuItems.MenuItems.Clear();
      if (m_listItems.SelectedItems.Count == 1)
      {
        m_contextMenuItems.MenuItems.AddRange(new MenuItem[] {m_cmiRestore, m_cmiRollback, m_cmiRestoreFiles, m_cmiCleanHistory});

        // Rows are ImageItem instances added by ShowItems, so this cast holds for every row.
        PQV2IOBJLib.Image image = ((ImageItem)m_listItems.SelectedItems[0]).Image;
        // Rollback is allowed only for base or incremental images; a full image, or no single
        // selection, leaves it disabled.
        fIncremental = (image.Type == PQV2IOBJLib.eIMAGE_TYPE.eIMAGE_TYPE_BASE || image.Type == PQV2IOBJLib.eIMAGE_TYPE.eIMAGE_TYPE_INCREMENTAL);

        m_PropertyPage.Image = image;
      }
      else
      {
        m_PropertyPage.Image = null;
      }

      // All three rollback entries get the same state; fIncremental is still false when no single
      // row is selected.
      m_cmiRollback.Enabled = m_miRollback.Enabled = m_tiRollback.Enabled = fIncremental;
    }


    /// <summary>
    /// Hands the selected image's display filename to ProtectorUtils.BrowseImage.
    /// </summary>
    private void OnBrowseImage(object sender, System.EventArgs e)
    {
      string image = "";

      // The list allows one selection only, so item 0 is the selection. With none, an empty path
      // is passed.
      if (m_listItems.SelectedItems.Count > 0)
        image = ((ImageItem)m_listItems.SelectedItems[0]).Image.Location.DisplayFilename;

		  V2iProtectorView.ProtectorUtils.BrowseImage(image);
    }


    /// <summary>
    /// Opens the restore wizard modally, with the job's source set to the selected image's
    /// location.
    /// </summary>
    private void OnAddRestoreJob(System.Object source, System.EventArgs e)
    {
      PQV2IOBJLib.RestoreJob job = new RestoreJob();

      // With no selection, the wizard opens with a job that has no source set.
      if (m_listItems.SelectedItems.Count > 0)
      {
		    ImageItem item = (ImageItem)m_listItems.SelectedItems[0];
        job.Source = item.Image.Location;
      }

		  // ShowDialog blocks until the wizard closes.
		  RestoreWizard wizard = new RestoreWizard(m_Protector, job);
		  wizard.ShowDialog();
    }


    /// <summary>
    /// Fills a rollback job with the selected row's volume and image IDs, then opens the rollback
    /// wizard modally.
    /// </summary>
    private void OnAddRollbackJob(System.Object source, System.EventArgs e)
    {
      PQV2IOBJLib.RollbackJob job = new PQV2IOBJLib.RollbackJob();
      // If reading the IDs fails, the job is left without them and the wizard still opens.
      try
      {
        if (m_listItems.SelectedItems.Count > 0)
        {
          job.VolumeID = ((ImageItem)m_listItems.SelectedItems[0]).Volume.ID;
          job.ImageID = ((ImageItem)m_listItems.SelectedItems[0]).Image.ID;
        }
      }
      catch(Exception) {}

      RollbackWizard wizard = new RollbackWizard(m_Protector, job);
		  wizard.ShowDialog();
    }


    /// <summary>
    /// Runs when focus enters the list; an empty list is left untouched.
    /// </summary>
    private void OnItemsEnter(object sender, System.EventArgs e)
    {
      if (m_listItems.Items.Count > 0)
      {
        if (m_listItems.SelectedItems.Count == 0)
        {
          // Entering the list with nothing selected selects the first item, which also raises
          // SelectedIndexChanged and updates the menus and property page.
          m_listItems.Items[0].Selected = true;
          m_listItems.Items[0].Focused = true;
        }
      }
    }


    /// <summary>
    /// Each help handler opens one fixed help topic through ProtectorUtils.DisplayHelp.
    /// </summary>
    private void OnRestoreDriveHelp(object sender, System.EventArgs e)
    {
      ProtectorUtils.DisplayHelp("06_Restore2.htm");
    }

    private void OnRestoreFilesHelp(object sender, System.EventArgs e)
    {
      ProtectorUtils.DisplayHelp("05_RestoreFF.htm");
    }



    /// <summary>
    /// Asks for confirmation, then has the protector clean the image history. Any exception is
    /// shown in an error message box and is not rethrown.
    /// </summary>
    private void OnCleanHistory(object sender, System.EventArgs e)
    {
      try
      {
				DialogResult result = MessageBox.Show(this, StringTable.GetString(Str.QUESTION_DELETE_HISTORY), 
					Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        if (result == DialogResult.Yes)
        {
          // The wait cursor is set only after a Yes answer, while CleanImageHistory runs on this
          // thread.
          this.Cursor = Cursors.WaitCursor;
          m_Protector.CleanImageHistory();
        }
      }
      catch(System.Exception exception)
      {
				MessageBox.Show(StringTable.Format(Str.ERR_CLEANING_HISTORY, exception.Message), 
					Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        // The cursor is reset here whether the user answered No, the clean-up succeeded, or it
        // threw.
        this.Cursor = Cursors.Default;
      }
    }


    /// <summary>
    /// Resets the list background to the current system window color whenever a user preference
    /// changes.
    /// </summary>
    private void OnSysColorsChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
    {
      m_listItems.BackColor = System.Drawing.SystemColors.Window;
    }


    /// <summary>
    /// Rebuilds every row with one ImageItem per image of each volume. Example: two volumes with
    /// three and two images give five rows, in volume order.
    /// </summary>
    private void ShowItems(object[] items)
    {
      try
      {
        // EndUpdate in finally keeps BeginUpdate balanced even when loading fails partway.
        m_listItems.BeginUpdate();
        m_listItems.Items.Clear();

        if (items != null)
        {
          // Every element must be a Volume; anything else throws a cast exception, which is
          // reported below. A null array gives an empty list.
          foreach (PQV2IOBJLib.Volume volume in items)
          {
            // Images is cast to an object array of Image objects; a null Images makes the foreach
            // throw, and the catch below reports it.
            object[] images = (object[])volume.Images;

            foreach (PQV2IOBJLib.Image image in images)
            {
              m_listItems.Items.Add(new V2iProtectorView.ImageItem(volume, image));
            }
          }
        }

        // Clearing the list drops any selection, so menus, task items and the property page are
        // brought back in line with it here.
        OnSelectedItemChanged(this, new System.EventArgs());
      }
      catch(System.Exception ex)
      {
				// After a failure, any rows added before the exception stay in the list; the
				// message uses the Information icon.
				MessageBox.Show(StringTable.Format(Str.ERR_VOLUME_HISTORY, ex.Message), 
					Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      finally
      {
        m_listItems.EndUpdate();
      }
    }
	}
}
