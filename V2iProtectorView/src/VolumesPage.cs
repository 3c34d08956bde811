/*
 * Shows the host's volumes in a details list and mirrors the current selection into a property
 * page. It offers image, job, restore, copy, rollback and forget actions on three surfaces: a
 * context menu, cloned tool menu items and task pane items. Assigning Host hides rollback and copy
 * when the agent's abilities lack them, then calls OnRescanDisks. The Volumes setter queues
 * ShowItems on the UI thread; ShowItems merges the new list by volume ID and then calls
 * OnSelectedItemChanged, which recomputes the enabled state on all three surfaces. Each action
 * handler fills a new job object from the selection and opens a modal wizard.
 */
using System;
using System.Data;
using System.Drawing;
using Microsoft.Win32;

using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using V2iProtectorView;
using PQV2IAUTOLib;
using PQV2IOBJLib;
using System.Runtime.Remoting.Messaging;
using System.Security.Principal;

namespace V2iProtectorView
{
	public partial class VolumesPage : ProtectorPage
	{
		/// <summary>
		/// Built on the first read of ToolMenuItems and returned unchanged after that.
		/// </summary>
		private System.Windows.Forms.MenuItem[] m_ToolMenuItems = null;
		/// <summary>
		/// Context menu items; their Enabled and Visible flags are set together with the matching
		/// tool menu clone and task item, so the three surfaces stay in step.
		/// </summary>
		private System.Windows.Forms.MenuItem	m_cmiCreateImage = null;
		private System.Windows.Forms.MenuItem	m_cmiCreateJob = null;
		private System.Windows.Forms.MenuItem	m_cmiRestore = null;
		private System.Windows.Forms.MenuItem	m_cmiCopy = null;
		private System.Windows.Forms.MenuItem	m_cmiRollback = null;
		private System.Windows.Forms.MenuItem	m_cmiForget = null;

		// tool menu
		private System.Windows.Forms.MenuItem	m_miCreateImage = null;
		private System.Windows.Forms.MenuItem	m_miCreateJob = null;
		private System.Windows.Forms.MenuItem	m_miRestore = null;
		private System.Windows.Forms.MenuItem	m_miCopy = null;
		private System.Windows.Forms.MenuItem	m_miRollback = null;
		private System.Windows.Forms.MenuItem	m_miForget = null;
		private System.Windows.Forms.MenuItem	m_miRescan = null;

		private System.Windows.Forms.ImageList m_imageList;
		private System.Windows.Forms.ContextMenu m_contextMenuItems;
		private System.Windows.Forms.Label m_labelInstructions;


		// Image indexes used for volume and recovery point (snap shot) icons.
		public const int IMAGE_INDEX_VOL=0;
		public const int IMAGE_INDEX_VOL_IMAGED=1;
		public const int IMAGE_INDEX_VOL_UNAVAILABLE=2;
		public const int IMAGE_INDEX_VOL_TRACKED=3;

		private V2iProtectorView.VolumePropertyPage m_PropertyPage;
        private System.Windows.Forms.ListView m_listItems;

		private System.Windows.Forms.ColumnHeader m_colName;
		private System.Windows.Forms.ColumnHeader m_colSize;
		private System.Windows.Forms.ColumnHeader m_colUsedSpace;
		private System.Windows.Forms.ColumnHeader m_colLastImage;
		/// <summary>
		/// One flag per column, created in OnLoad; holds the direction the next click on that
		/// column will sort in.
		/// </summary>
		private bool [] SortAscending;

		private V2iConsoleControls.TaskGroup m_tgBackupTasks = null;
		private V2iConsoleControls.TaskGroup m_tgVolumeTasks = null;
		private V2iConsoleControls.TaskGroup m_tgHelpTasks = null;

		private V2iConsoleControls.TaskItem m_tiRollback = null;
		private V2iConsoleControls.TaskItem m_tiCreateImage = null;
		private V2iConsoleControls.TaskItem m_tiCreateJob = null;
		private V2iConsoleControls.TaskItem m_tiRestore = null;
		private V2iConsoleControls.TaskItem m_tiCopy = null;

		private System.ComponentModel.IContainer components;

		//////////////////////////////////////////////

		public VolumesPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            Title = StringTable.GetString( Str.LABEL_VOLUMES_TITLE );
            m_labelInstructions.Text = StringTable.GetString( Str.LABEL_VOLUMES_INSTRUCTIONS );
            m_colName.Text = StringTable.GetString( Str.COL_VOLUMES_DRIVENAME );
            m_colSize.Text = StringTable.GetString( Str.COL_VOLUMES_SIZE );
            m_colUsedSpace.Text = StringTable.GetString( Str.COL_VOLUMES_USEDSPACE );
            m_colLastImage.Text = StringTable.GetString( Str.COL_VOLUMES_LASTIMAGE  );

			///////////////////////////////////////////////
			// create context menu

			// create menu items.
			m_cmiCreateImage = new MenuItem(	StringTable.GetString(Str.MENU_DO_IMAGEJOB),
												new System.EventHandler( OnDoImageJob ) );
			m_cmiCreateJob = new MenuItem(		StringTable.GetString(Str.MENU_ADD_IMAGEJOB),
												new System.EventHandler( OnAddImageJob ) );
			m_cmiCopy		= new MenuItem(		StringTable.GetString(Str.MENU_COPY_VOLUME),
												new System.EventHandler( OnAddCopyJob ) );
			m_cmiRestore = new MenuItem(		StringTable.GetString(Str.MENU_RESTORE_VOLUME),
												new System.EventHandler( OnAddRestoreJob ) );
			m_cmiRollback = new MenuItem(		StringTable.GetString(Str.MENU_ROLLBACK_VOLUME),
												new System.EventHandler( OnAddRollbackJob ) );
			m_cmiForget = new MenuItem(			StringTable.GetString(Str.MENU_FORGET_VOLUME),
												new System.EventHandler( OnForget ) );

			// add menus to list view context menu.
			this.m_listItems.ContextMenu.MenuItems.AddRange(	new System.Windows.Forms.MenuItem[] 
																{	m_cmiCreateImage, 
																	m_cmiCreateJob, 
																	m_cmiCopy, 
																	m_cmiRestore, 
																	m_cmiRollback,
																	m_cmiForget } );

			/////////////////////
			// add menu to tool menu

			m_miCreateImage = m_cmiCreateImage.CloneMenu();
			// CloneMenu gives the tool menu its own items with the same text and handler, because
			// a MenuItem can belong to only one menu; each clone's Enabled must therefore be set
			// alongside its context item.
			m_miCreateJob = m_cmiCreateJob.CloneMenu();
			m_miCopy = m_cmiCopy.CloneMenu();
			m_miRestore = m_cmiRestore.CloneMenu();
			m_miRollback = m_cmiRollback.CloneMenu();
			m_miForget = m_cmiForget.CloneMenu();
			// Rescan exists only in the tool menu, bound to F5; OnRescanDisksComplete re-enables
			// it when a scan ends.
			m_miRescan = new MenuItem(	StringTable.GetString(Str.MENU_RESCAN_DISKS),
										new System.EventHandler( OnRescanDisks ),
										Shortcut.F5 );

			///////////////////////////////////////////////
			// create task items for the task pane.

			m_tiCreateImage = new V2iConsoleControls.TaskItem(	StringTable.GetString(Str.TASK_DO_IMAGEJOB),
																StringTable.GetString(Str.TASK_DO_IMAGEJOB_DESC),
																new System.EventHandler(this.OnDoImageJob),
																4 );	
			m_tiCreateJob = new V2iConsoleControls.TaskItem(	StringTable.GetString(Str.TASK_ADD_IMAGEJOB),
																StringTable.GetString(Str.TASK_ADD_IMAGEJOB_DESC),
																new System.EventHandler(this.OnAddImageJob),
																1 );
			m_tiRestore = new V2iConsoleControls.TaskItem(		StringTable.GetString(Str.TASK_RESTORE_VOLUME),
																StringTable.GetString(Str.TASK_RESTORE_VOLUME_DESC),
																new System.EventHandler(this.OnAddRestoreJob),
																7 );
			m_tiCopy = new V2iConsoleControls.TaskItem(			StringTable.GetString(Str.TASK_COPY_VOLUME),
																StringTable.GetString(Str.TASK_COPY_VOLUME_DESC),
																new System.EventHandler(this.OnAddCopyJob),
																3 );
			m_tiRollback = new V2iConsoleControls.TaskItem( StringTable.GetString( Str.TASK_ROLLBACK_VOLUME ),
					StringTable.GetString(Str.TASK_ROLLBACK_VOLUME_DESC),
					new System.EventHandler(this.OnAddRollbackJob),
					7 );	

			m_tiRollback.Enabled = false;

			// Rollback and Forget start disabled until OnSelectedItemChanged finds a single
			// selected volume that qualifies.
			m_cmiRollback.Enabled = m_miRollback.Enabled = m_tiRollback.Enabled = false;
			m_cmiForget.Enabled = m_miForget.Enabled = false;

			// Key handling for the list is delegated to SpecialListViewHandlers.OnKeyDown.
			m_listItems.KeyDown += new System.Windows.Forms.KeyEventHandler( SpecialListViewHandlers.OnKeyDown );
			// Reapplies the system window color to the list whenever user preferences change.
			SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(this.OnSysColorsChanged);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; the base class is
			// disposed in every case.
			if( disposing )
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VolumesPage));
			this.m_contextMenuItems = new System.Windows.Forms.ContextMenu();
			this.m_imageList = new System.Windows.Forms.ImageList(this.components);
			this.m_labelInstructions = new System.Windows.Forms.Label();
			this.m_PropertyPage = new V2iProtectorView.VolumePropertyPage();
			this.m_listItems = new System.Windows.Forms.ListView();
			this.m_colName = new System.Windows.Forms.ColumnHeader();
			this.m_colSize = new System.Windows.Forms.ColumnHeader();
			this.m_colUsedSpace = new System.Windows.Forms.ColumnHeader();
			this.m_colLastImage = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// m_contextMenuItems
			// 
			this.m_contextMenuItems.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_contextMenuItems.RightToLeft")));
			// 
			// m_imageList
			// 
			this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.m_imageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_imageList.ImageSize")));
			this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
			this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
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
			this.m_PropertyPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_PropertyPage.ImeMode")));
			this.m_PropertyPage.Location = ((System.Drawing.Point)(resources.GetObject("m_PropertyPage.Location")));
			this.m_PropertyPage.Name = "m_PropertyPage";
			this.m_PropertyPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_PropertyPage.RightToLeft")));
			this.m_PropertyPage.Size = ((System.Drawing.Size)(resources.GetObject("m_PropertyPage.Size")));
			this.m_PropertyPage.TabIndex = ((int)(resources.GetObject("m_PropertyPage.TabIndex")));
			this.m_PropertyPage.TabStop = false;
			this.m_PropertyPage.Visible = ((bool)(resources.GetObject("m_PropertyPage.Visible")));
			this.m_PropertyPage.Volumes = null;
			// 
			// m_listItems
			// 
			this.m_listItems.AccessibleDescription = ((string)(resources.GetObject("m_listItems.AccessibleDescription")));
			this.m_listItems.AccessibleName = ((string)(resources.GetObject("m_listItems.AccessibleName")));
			this.m_listItems.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_listItems.Alignment")));
			this.m_listItems.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_listItems.Anchor")));
			this.m_listItems.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_listItems.BackgroundImage")));
			this.m_listItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.m_colName,
																						  this.m_colSize,
																						  this.m_colUsedSpace,
																						  this.m_colLastImage});
			this.m_listItems.ContextMenu = this.m_contextMenuItems;
			this.m_listItems.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_listItems.Dock")));
			this.m_listItems.Enabled = ((bool)(resources.GetObject("m_listItems.Enabled")));
			this.m_listItems.Font = ((System.Drawing.Font)(resources.GetObject("m_listItems.Font")));
			this.m_listItems.FullRowSelect = true;
			this.m_listItems.HideSelection = false;
			this.m_listItems.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_listItems.ImeMode")));
			this.m_listItems.LabelWrap = ((bool)(resources.GetObject("m_listItems.LabelWrap")));
			this.m_listItems.Location = ((System.Drawing.Point)(resources.GetObject("m_listItems.Location")));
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
			// m_colName
			// 
			this.m_colName.Text = resources.GetString("m_colName.Text");
			this.m_colName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colName.TextAlign")));
			this.m_colName.Width = ((int)(resources.GetObject("m_colName.Width")));
			// 
			// m_colSize
			// 
			this.m_colSize.Text = resources.GetString("m_colSize.Text");
			this.m_colSize.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colSize.TextAlign")));
			this.m_colSize.Width = ((int)(resources.GetObject("m_colSize.Width")));
			// 
			// m_colUsedSpace
			// 
			this.m_colUsedSpace.Text = resources.GetString("m_colUsedSpace.Text");
			this.m_colUsedSpace.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colUsedSpace.TextAlign")));
			this.m_colUsedSpace.Width = ((int)(resources.GetObject("m_colUsedSpace.Width")));
			// 
			// m_colLastImage
			// 
			this.m_colLastImage.Text = resources.GetString("m_colLastImage.Text");
			this.m_colLastImage.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colLastImage.TextAlign")));
			this.m_colLastImage.Width = ((int)(resources.GetObject("m_colLastImage.Width")));
			// 
			// VolumesPage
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
			this.Name = "VolumesPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Title = "Drives";
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		///////////////////////////////////////////////

		public override PQV2IAUTOLib.ProtectorAuto Host
		{
			set
			{
				// The base setter runs first; the abilities are then read through m_Protector.
				base.Host = value;

				// Hide rollback and copy tasks when operating against agents that do not support these functions. 
				AgentAbilities abilities = (AgentAbilities)m_Protector.Abilities; 

				// Visibility is set on all three surfaces; OnSelectedItemChanged also checks
				// m_cmiCopy.Visible and m_cmiRollback.Visible, so hidden actions never become
				// enabled.
				m_cmiRollback.Visible = m_miRollback.Visible = m_tiRollback.Visible = abilities.Rollback; 
				m_cmiCopy.Visible = m_miCopy.Visible = m_tiCopy.Visible = abilities.VolumeCopy; 

				// Every host assignment starts a fresh disk scan, passing null sender and args.
				OnRescanDisks( null, null );
			}
		}

		///////////////////////////////////////////////

		public override MenuItem[] ToolMenuItems
		{
			get
			{
				// Built lazily once; the order differs from the context menu (rollback before
				// copy), Forget is absent, and Rescan is added.
				if( m_ToolMenuItems == null )
				{
					m_ToolMenuItems = new MenuItem[]
						{	m_miCreateImage,
							m_miCreateJob,
							m_miRestore,
							m_miRollback,
							m_miCopy,
							m_miRescan };
				}
				return m_ToolMenuItems;
			}
		}

		///////////////////////////////////////////////

		public override V2iConsoleControls.TaskGroup[] TaskGroups
		{
			get
			{
				// Each group is built once and reused, but a new outer array is returned on every
				// read.
				if( m_tgBackupTasks == null )
				{
					m_tgBackupTasks = new V2iConsoleControls.TaskGroup(	StringTable.GetString(Str.TASK_GROUP_IMAGING),
																	StringTable.GetString(Str.TASK_GROUP_IMAGING_DESC));

					m_tgBackupTasks.Items = new V2iConsoleControls.TaskItem[] 
						{	m_tiCreateImage,
							m_tiCreateJob,
							m_tiRestore,
							m_tiRollback };
				}

				if( m_tgVolumeTasks == null )
				{
					m_tgVolumeTasks = new V2iConsoleControls.TaskGroup(	StringTable.GetString(Str.TASK_GROUP_MANAGE),
																	StringTable.GetString(Str.TASK_GROUP_MANAGE_DESC));
					// The copy task is the only item in the manage group.
					m_tgVolumeTasks.Items = new V2iConsoleControls.TaskItem[] { m_tiCopy };
				}


				if ( m_tgHelpTasks == null )
				{
					m_tgHelpTasks = new V2iConsoleControls.TaskGroup(	StringTable.GetString(Str.TASK_GROUP_HELP),
																	StringTable.GetString(Str.TASK_GROUP_HELP_DESC));
					// Help items reuse the task titles with no description; each handler opens a
					// fixed help page through ProtectorUtils.DisplayHelp.
					m_tgHelpTasks.Items = new V2iConsoleControls.TaskItem[] 
						{	new V2iConsoleControls.TaskItem(	StringTable.GetString(Str.TASK_DO_IMAGEJOB),
																null,
																new System.EventHandler(this.OnBackupDriveHelp),
																16 ),
							new V2iConsoleControls.TaskItem(	StringTable.GetString(Str.TASK_ADD_IMAGEJOB),
																null,
																new System.EventHandler(this.OnBackupJobHelp),
																16 ),
							new V2iConsoleControls.TaskItem(	StringTable.GetString(Str.TASK_RESTORE_VOLUME),
																null,
																new System.EventHandler(this.OnRestoreDriveHelp),
																16 ) };
				}
				
				return new V2iConsoleControls.TaskGroup[] 
					{	m_tgBackupTasks, 
						m_tgVolumeTasks,
						m_tgHelpTasks };
			}
		}

		///////////////////////////////////////////////

		public override object[] Volumes
		{
			set
			{
				// BeginInvoke queues ShowItems on the control's thread and returns without
				// waiting, so this setter can be called from another thread; the array is wrapped
				// in object[] so it arrives as ShowItems' single argument.
				this.BeginInvoke( new ShowItemsInvoker(this.ShowItems), 
					new object[] { value } );
			}
		}


		///////////////////////////////////////////////
		// Set up the columns and the sort order of each column.
		private void OnLoad(object sender, System.EventArgs e)
		{

            // Insert the columns into the collection in the proper order
            this.m_listItems.Columns.Clear();
            // Columns are reinserted at fixed positions 0 to 3; e.Column in OnColumnClick and the
            // index given to VolumeItemComparer depend on this order.
            this.m_listItems.Columns.Insert(0, m_colName);
            this.m_listItems.Columns.Insert(1, m_colSize);
            this.m_listItems.Columns.Insert(2, m_colUsedSpace);
            this.m_listItems.Columns.Insert(3, m_colLastImage);

            // Every column starts ascending, so the first click on any column sorts ascending.
            SortAscending = new bool[this.m_listItems.Columns.Count];
			for( int i = 0; i < this.m_listItems.Columns.Count; i++ )
				SortAscending[i] = true;
		}

		private void OnSelectedItemChanged(object sender, System.EventArgs e)
		{
			bool bRollback = false;
			bool bForgettable = false;

			// The menu is emptied on every selection change; with nothing selected, a right click
			// shows an empty menu.
			m_contextMenuItems.MenuItems.Clear();

			// update property page selection
			if (m_listItems.SelectedItems.Count > 0 )
			{
				this.m_contextMenuItems.MenuItems.AddRange(	new MenuItem[] 
															{	m_cmiCreateImage, 
																m_cmiCreateJob, 
																m_cmiCopy, 
																m_cmiRestore, 
																m_cmiRollback,
																m_cmiForget } );

				// All selected volumes are passed so the property page can show a multi-selection.
				Volume [] volumes = new Volume[ m_listItems.SelectedItems.Count ];
				for( int i = 0; i < m_listItems.SelectedItems.Count; i++ )
				{
					volumes[ i ] = ((VolumeItem)m_listItems.SelectedItems[ i ]).Volume;
				}
				m_PropertyPage.Volumes = volumes;

			}
			else
			{
				// Null clears the property page when nothing is selected.
				m_PropertyPage.Volumes = null;
			}

			// check if volume is forgettable
			if( m_listItems.SelectedItems.Count == 1 )
			{
				Volume volume = ((VolumeItem)m_listItems.SelectedItems[0] ).Volume;
				// A volume counts as forgettable when bit 0x40000000 of its State is set; this is
				// checked only for a single selection.
				bForgettable = ( 0 != ( volume.State & 0x40000000 ) );
                // Rollback needs a non-empty TrackingJob and a LastImage.
                bRollback = ( volume.TrackingJob != "" && volume.TrackingJob != null && volume.LastImage != null );
			}

			// Example: one selected volume with the bit set enables Forget and disables image,
			// job, copy and rollback; two selected volumes leave both flags false, so Forget and
			// Rollback are off and image and job are on.
			m_cmiForget.Enabled = m_miForget.Enabled = bForgettable;
			m_cmiCreateImage.Enabled = m_miCreateImage.Enabled = m_tiCreateImage.Enabled = !bForgettable;
			m_cmiCreateJob.Enabled = m_miCreateJob.Enabled = m_tiCreateJob.Enabled = !bForgettable;
			// Copy also requires the item to be visible, which the Host setter controls from the
			// agent abilities.
			m_cmiCopy.Enabled = m_miCopy.Enabled = m_tiCopy.Enabled = !bForgettable && m_cmiCopy.Visible;
			m_cmiRollback.Enabled = m_miRollback.Enabled = m_tiRollback.Enabled = bRollback && ! bForgettable && m_cmiRollback.Visible;
		}

		private void OnColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// The comparer takes the current flag, then the flag is flipped; assigning
			// ListViewItemSorter sorts immediately. Example: the first click on Size sorts
			// ascending and the second sorts descending.
			m_listItems.ListViewItemSorter = new VolumeItemComparer( e.Column, SortAscending[ e.Column ] );
			SortAscending[ e.Column ] = ! SortAscending[ e.Column ];
		}

		//////////////////////////////////////////////
		// add restore job

		private void OnAddRestoreJob(object source, System.EventArgs e)
		{
			// Restore destinations are the IDs of the first segment of each selected volume; if
			// any step throws, for example a volume with an empty Segments array, Destinations
			// stays unset and the wizard still opens.
			RestoreJob job = new RestoreJobClass();
			try
			{
				object [] ids = new object [ m_listItems.SelectedItems.Count ];
				int index = 0;
				foreach( VolumeItem item in m_listItems.SelectedItems )
				{
					object [] segments = (object[]) item.Volume.Segments;
					ids[ index++ ] = ((Segment)segments[0]).ID;
				}

				job.Destinations = ids;
			}
			catch( Exception )
			{
				// destinations are left unset
			}

			RestoreWizard wizard = new RestoreWizard( m_Protector, job );
			wizard.ShowDialog();
		}


		//////////////////////////////////////////////
		// do image job

		private void OnDoImageJob(object sender, System.EventArgs e)
		{
			// The IDs of every selected volume become the job's volumes; with no selection, an
			// empty array is assigned.
			ImageJob job = new ImageJobClass();
			try
			{
				// Set the newly created job's target volumes to the selected
				int index = 0;
				object [] ids = new object [ m_listItems.SelectedItems.Count ];
				foreach( VolumeItem item in m_listItems.SelectedItems )
				{
					ids[ index++ ] = item.Volume.ID;
				}

				job.Volumes = ids;
			}
			catch( Exception )
			{
				// something went wrong
			}

			CreateImageWizard wizard = new CreateImageWizard( m_Protector, job );
			wizard.ShowDialog();
		}

		//////////////////////////////////////////////
		// add image job

		private void OnAddImageJob(object sender, System.EventArgs e)
		{
			ImageJob job = new ImageJobClass();
			// Unlike OnDoImageJob, this presets a block-level image type with incremental support
			// before the wizard opens.
			job.Type = eIMAGE_TYPE.BLOCK_LEVEL; 
			job.IncrementalSupport = true;

			try
			{
				// Set the newly created job's target volumes to the selected
				int index = 0;
				object [] ids = new object [ m_listItems.SelectedItems.Count ];
				foreach( VolumeItem item in m_listItems.SelectedItems )
				{
					ids[ index++ ] = item.Volume.ID;
				}

				job.Volumes = ids;
			}
			catch( Exception )
			{
				// something went wrong
			}

			CreateJobWizard wizard = new CreateJobWizard( m_Protector, job );
			wizard.ShowDialog();

		}

		//////////////////////////////////////////////
		// add copy job

		private void OnAddCopyJob(object sender, System.EventArgs e)
		{
			CopyJob job = new CopyJobClass();

			try
			{
				// Configure the job's source volume from the selection
				if( m_listItems.SelectedItems.Count > 0 )
				{
					// Only the first selected volume becomes the copy source; with no selection,
					// SourceVolumeID is left unset.
					job.SourceVolumeID = 
						((VolumeItem)m_listItems.SelectedItems[0]).Volume.ID;
				}
			}
			catch( Exception )
			{
				// something went wrong
			}

			CopyVolumeWizard wizard = new CopyVolumeWizard( m_Protector, job );
			wizard.ShowDialog();
		}

		//////////////////////////////////////////////
		// add rollback job

		private void OnAddRollbackJob(object source, System.EventArgs e)
		{
			RollbackJob job = new RollbackJobClass();

			try
			{
				if( m_listItems.SelectedItems.Count > 0 )
				{
					// Only the first selected volume is used; with no selection, VolumeID is left
					// unset.
					job.VolumeID = 
						((VolumeItem)m_listItems.SelectedItems[0]).Volume.ID;
				}

			}
			catch( Exception )
			{
				// something went wrong
			}

			RollbackWizard wizard = new RollbackWizard( m_Protector, job );
			wizard.ShowDialog();
		}

		//////////////////////////////////////////////
		// forget volume

		private void OnForget( object source, EventArgs e )
		{
			// Acts on the first selected volume only; the Forget items are enabled only for a
			// single selection.
			if( m_listItems.SelectedItems.Count > 0 )
			{
				Volume volume = ((VolumeItem)m_listItems.SelectedItems[0] ).Volume;
				{
					string strMessageBoxTitle = StringTable.GetString( Str.COL_VOLUMES_DRIVENAME ) + 
						"-" + volume.DisplayName;
					if( DialogResult.Yes == MessageBox.Show( 
						StringTable.GetString( Str.QUES_FORGET_VOLUME ),
						strMessageBoxTitle, MessageBoxButtons.YesNo ) )
					{
						try
						{
							// The list is not refreshed here, and any failure is reported as an
							// information message.
							m_Protector.ForgetVolume( volume.ID );
						}
						catch( Exception ex )
						{
							MessageBox.Show( ex.Message, 
								Title, MessageBoxButtons.OK, MessageBoxIcon.Information );
						}
					}
				}
			}
		}

		private void OnRescanDisksComplete( IAsyncResult ar )
		{
			try
			{
				// Recovers the delegate that started the rescan so that EndInvoke can finish the
				// call and surface any exception it threw; if the delegate is not a
				// RescanDelegate, the method returns early.
				RescanDelegate del = (ar as AsyncResult).AsyncDelegate as RescanDelegate;
				if( del == null )
					return;
				del.EndInvoke( ar );
			}
			catch( Exception ex )
			{
				MessageBox.Show( StringTable.Format( Str.ERR_SCANNING_DISKS, ex.Message ),
					Title, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			finally
			{
				// In finally, so Rescan is re-enabled after success, failure or the early return.
				m_miRescan.Enabled = true;
			}
		}

		private void OnItemsEnter(object sender, System.EventArgs e)
		{
			// When the list gains focus with items but no selection, the first item is selected,
			// which also fills the property page through the selection handler.
			if( m_listItems.Items.Count > 0 && m_listItems.SelectedItems.Count == 0 )
			{
				m_listItems.Items[ 0 ].Selected = true;
				m_listItems.Items[ 0 ].Focused = true;
			}
		}

		private void OnBackupDriveHelp(object sender, System.EventArgs e)
		{
			ProtectorUtils.DisplayHelp( "04_Create2.htm" );
		}

		private void OnBackupJobHelp(object sender, System.EventArgs e)
		{
			ProtectorUtils.DisplayHelp( "04_Create10.htm" );
		}

		private void OnRestoreDriveHelp(object sender, System.EventArgs e)
		{
			ProtectorUtils.DisplayHelp( "06_Restore2.htm" );
		}

        private void OnSysColorsChanged(object sender, UserPreferenceChangedEventArgs e)
		{
			// Resets the list background to the current system window color.
			m_listItems.BackColor = System.Drawing.SystemColors.Window;
		}

        private void ShowItems(object[] items)
		{
			try
			{
				m_listItems.BeginUpdate();
				// The first item is auto-selected only when the list was empty before this update,
				// so later refreshes keep the user's selection.
				bool bInitAfter = ( m_listItems.Items.Count == 0 );
				if (items != null )
				{
					// to minimize extra work, we first indicate all exisiting items
					// are to be removed.  as they are re-inserted, this flag is cleared.
					// any items still flagged are removed after items are re-added.
					foreach( VolumeItem item in m_listItems.Items )
					{
						// Tag serves as a removal flag: true means no match has been found yet in
						// the new list.
						item.Tag = true;
					}
					foreach( Volume volume in items )
					{
						bool bInsert = true;
						// Linear search by ID; a matched item keeps its place, gets the new Volume
						// object and is cleared for removal.
						foreach( VolumeItem item in m_listItems.Items )
						{
							if( item.Volume.ID == volume.ID )
							{
								item.Tag = false;
								item.Volume = volume;
								bInsert = false;
								break;
							}
						}

						if( bInsert )
						{
							VolumeItem item = new VolumeItem( volume );
							item.Tag = false;
							m_listItems.Items.Add( item );
						}
					}

					// Items still flagged had no ID in the new list. Example: the list holds C and
					// D and the new items are D and E, so D is updated, E is added and C is
					// removed.
					foreach( VolumeItem item in m_listItems.Items )
					{
						if( ((bool)item.Tag) )
							m_listItems.Items.Remove( item );
					}
				}
				else
				{
					// A null list clears every item.
					m_listItems.Items.Clear();
				}

				if( m_listItems.Items.Count > 0 )
				{
					if( bInitAfter )
					{
						m_listItems.Items[ 0 ].Selected = true;
						m_listItems.Items[ 0 ].Focused = true;
					}
				}

                // Recomputes the property page and the command states, since the selected items
                // may have been replaced or removed.
                OnSelectedItemChanged( this, new EventArgs() );

			}
			catch( Exception ex )
			{
				// Any failure during the update is shown as an information message rather than
				// propagated.
				MessageBox.Show( StringTable.Format( Str.ERR_VOLUME_PROPERTIES, ex.Message ),
					Title, MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
			finally
			{
				// EndUpdate runs in finally so the list is redrawn even after an error.
				m_listItems.EndUpdate();
			}
		}

	}
}
