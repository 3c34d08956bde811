/*
 * Shows a group of hosts as agent rows in a list, with a property page for the selected agent and
 * commands to deploy, configure and reconnect agents. Assigning Hosts runs GetItems, which merges
 * the new hosts into the existing rows by case-insensitive name and then calls
 * OnSelectedItemChanged to recompute which commands are enabled. The Configuration setter caches
 * the allow-deploy and allow-config flags, and selection changes use those cached flags to
 * re-enable commands. ProtectorRuntimeConfiguration declares the configuration keys that the
 * setter reads, each with the default "disabled".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using V2iConsoleControls;
using COMCONFIGLib;
using PQSCHEDULERLib;
using PQV2IOBJLib;
using PQV2IAUTOLib;

namespace V2iProtectorView
{
	/// <summary>
	/// A console view that offers each command in three places: the list's context menu (m_cmi*),
	/// the tool menu clones (m_mi*) and the task pane items (m_ti*). Every enable or disable in
	/// this class assigns all three together.
	/// </summary>
	public class ProtectorGroupView: V2iConsoleControls.ConsoleView
	{
		#region Private Properties

		#region Multilingual Properties

		#endregion

		#region Integer constants
		// Image indices
		public const int IMAGE_INDEX_ERROR			= 0;
		/// <summary>
		/// These indices point into m_imageList and are passed to task items, so they must follow
		/// the order of the images in the resource image stream.
		/// </summary>
		public const int IMAGE_INDEX_COMPUTER		= 1;
		public const int IMAGE_INDEX_DEPLOY_AGENT	= 2;
		public const int IMAGE_INDEX_RESCAN			= 3;
		#endregion

		#region String Constants
		#endregion

		private V2iConsoleControls.Host[]	m_Hosts;
		private System.Windows.Forms.ImageList	m_imageList;
		private System.Windows.Forms.Label m_labelInstructions;
		private V2iProtectorView.AgentPropertyPage m_PropertyPage;
		private System.Windows.Forms.ContextMenu m_contextMenuItems;
		private System.Windows.Forms.ListView m_listItems;
		private System.Windows.Forms.ColumnHeader m_colName;
		private System.Windows.Forms.ColumnHeader m_colStatus;
		private System.Windows.Forms.ColumnHeader m_colProgress;

		/// <summary>
		/// These flags are cached by the Configuration setter so that OnSelectedItemChanged can
		/// restore the allowed state after a selection had disabled the commands.
		/// </summary>
		bool m_bDeploySupported = false;
		bool m_bConfigSupported = false;
		System.Windows.Forms.MenuItem m_cmiDeploy = null;
		System.Windows.Forms.MenuItem m_cmiConfig = null;
		System.Windows.Forms.MenuItem m_cmiReconnect = null;
		System.Windows.Forms.MenuItem m_miDeploy = null;
		System.Windows.Forms.MenuItem m_miConfig = null;
		System.Windows.Forms.MenuItem m_miReconnect = null;
		System.Windows.Forms.MenuItem m_miHelpContents = null;
		V2iConsoleControls.TaskGroup		m_tgAgentTasks = null;
		V2iConsoleControls.TaskItem		m_tiDeploy = null;		
		V2iConsoleControls.TaskItem		m_tiConfig = null;		
		V2iConsoleControls.TaskItem		m_tiReconnect = null;

		#endregion

		#region Private Variables
		/// <summary>
		/// Holds the next sort direction for each column. It is null until OnLoad allocates it, so
		/// OnColumnClick depends on Load having fired.
		/// </summary>
		private bool[] SortAscending = null;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructors/Destructor

		public ProtectorGroupView()
		{
			InitializeComponent();
			
			// String table initializations
			m_labelInstructions.Text= StringTable.GetString(Str.LABEL_PROTECTORGROUPVIEW_INSTRUCTIONS);
			this.m_colName.Text = StringTable.GetString(Str.COL_PROTECTORGROUPVIEW_NAME);
			this.m_colStatus.Text = StringTable.GetString(Str.COL_PROTECTORGROUPVIEW_STATUS);
			this.m_colProgress.Text = StringTable.GetString(Str.COL_PROTECTORGROUPVIEW_PROGRESS);

			// Menus management
			m_cmiConfig   = new System.Windows.Forms.MenuItem(StringTable.GetString(Str.MENU_CONFIGURE_AGENT),   new System.EventHandler(OnConfigureAgent)); 
			m_cmiDeploy   = new System.Windows.Forms.MenuItem(StringTable.GetString(Str.MENU_DEPLOY_AGENT),   new System.EventHandler(OnDeployAgent)); 
			m_cmiReconnect=new System.Windows.Forms.MenuItem(StringTable.GetString(Str.MENU_RECONNECT),       new System.EventHandler(OnReconnect)); 
			// These three items are the initial contents only. OnSelectedItemChanged clears the
			// menu and adds them back only when exactly one row is selected, so with zero or
			// several rows the right-click menu is empty.
			m_listItems.ContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{
				m_cmiConfig, m_cmiDeploy, m_cmiReconnect});

			// Each MenuItem can sit in only one menu, so the tool menu gets clones. CloneMenu
			// copies the Click handlers, so the clones call the same methods.
			m_miConfig    = m_cmiConfig.CloneMenu();
			m_miDeploy    = m_cmiDeploy.CloneMenu();
			m_miReconnect = m_cmiReconnect.CloneMenu();
			m_miHelpContents = new System.Windows.Forms.MenuItem(StringTable.GetString(Str.MENU_HELP_CONTENTS),     new System.EventHandler(OnHelpContents), System.Windows.Forms.Shortcut.F1); 

			m_tiConfig    =new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_CONFIGURE_AGENT),      StringTable.GetString(Str.TASK_CONFIGURE_AGENT_DESC),     new System.EventHandler(OnConfigureAgent)); 
			m_tiDeploy    =new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_DEPLOY_AGENT),         StringTable.GetString(Str.TASK_DEPLOY_AGENT_DESC),        new System.EventHandler(OnDeployAgent),	    IMAGE_INDEX_DEPLOY_AGENT); 
			m_tiReconnect =new V2iConsoleControls.TaskItem(StringTable.GetString(Str.TASK_RECONNECT), StringTable.GetString(Str.TASK_RECONNECT_DESC),new System.EventHandler(OnReconnect), IMAGE_INDEX_RESCAN); 

			// Reconnect stays off until a single selected row has no ProtectorHost.
			m_cmiReconnect.Enabled = m_miReconnect.Enabled   = m_tiReconnect.Enabled=false; 
	
			// Capturing the special key event of the list view 
			m_listItems.KeyDown += new KeyEventHandler(SpecialListViewHandlers.OnKeyDown);

			//catch the changing of the system colors
			Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(OnSysColorsChanged);
		}


		#endregion

		#region Component Designer generated code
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(V2iProtectorView.ProtectorGroupView));
			this.m_imageList = new System.Windows.Forms.ImageList(this.components);
			this.m_labelInstructions = new System.Windows.Forms.Label();
			this.m_contextMenuItems = new System.Windows.Forms.ContextMenu();
			this.m_PropertyPage = new V2iProtectorView.AgentPropertyPage();
			this.m_listItems = new System.Windows.Forms.ListView();
			this.m_colName = new System.Windows.Forms.ColumnHeader();
			this.m_colStatus = new System.Windows.Forms.ColumnHeader();
			this.m_colProgress = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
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
			// m_contextMenuItems
			// 
			this.m_contextMenuItems.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_contextMenuItems.RightToLeft")));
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
			this.m_PropertyPage.Host = null;
			this.m_PropertyPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_PropertyPage.ImeMode")));
			this.m_PropertyPage.Location = ((System.Drawing.Point)(resources.GetObject("m_PropertyPage.Location")));
			this.m_PropertyPage.Name = "m_PropertyPage";
			this.m_PropertyPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_PropertyPage.RightToLeft")));
			this.m_PropertyPage.Size = ((System.Drawing.Size)(resources.GetObject("m_PropertyPage.Size")));
			this.m_PropertyPage.TabIndex = ((int)(resources.GetObject("m_PropertyPage.TabIndex")));
			this.m_PropertyPage.TabStop = false;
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
																						  this.m_colName,
																						  this.m_colStatus,
																						  this.m_colProgress});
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
			this.m_listItems.Enter += new System.EventHandler(this.OnEnter);
			this.m_listItems.SelectedIndexChanged += new System.EventHandler(this.OnSelectedItemChanged);
			// 
			// m_colName
			// 
			this.m_colName.Text = resources.GetString("m_colName.Text");
			this.m_colName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colName.TextAlign")));
			this.m_colName.Width = ((int)(resources.GetObject("m_colName.Width")));
			// 
			// m_colStatus
			// 
			this.m_colStatus.Text = resources.GetString("m_colStatus.Text");
			this.m_colStatus.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colStatus.TextAlign")));
			this.m_colStatus.Width = ((int)(resources.GetObject("m_colStatus.Width")));
			// 
			// m_colProgress
			// 
			this.m_colProgress.Text = resources.GetString("m_colProgress.Text");
			this.m_colProgress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colProgress.TextAlign")));
			this.m_colProgress.Width = ((int)(resources.GetObject("m_colProgress.Width")));
			// 
			// ProtectorGroupView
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
			this.DockPadding.All = 5;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ProtectorGroupView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion		
		#endregion

		#region Public Interface

		/// <summary>
		/// Configuration, VN specific
		/// </summary>
		public override COMCONFIGLib.Instance Configuration
		{
			// If any key lookup throws, the catch disables deploy and config everywhere and turns
			// off multi-select.
			set
			{
				try
				{
					COMCONFIGLib.Instance c = value;
					m_bDeploySupported = c.GetValueBoolean(ProtectorRuntimeConfiguration.keyAllowDeploy);
					m_cmiDeploy.Enabled = m_tiDeploy.Enabled = m_miDeploy.Enabled = m_bDeploySupported;
					m_bConfigSupported = c.GetValueBoolean(ProtectorRuntimeConfiguration.keyAllowConfig);
					m_cmiConfig.Enabled = m_miConfig.Enabled = m_tiConfig.Enabled = m_bConfigSupported;
					// Both multiple-selection flags are required. For example, AllowConfigMultiple
					// enabled with AllowDeployMultiple disabled gives MultiSelect false.
					m_listItems.MultiSelect = c.GetValueBoolean(ProtectorRuntimeConfiguration.keyAllowConfigMultiple)
											&& c.GetValueBoolean(ProtectorRuntimeConfiguration.keyAllowDeployMultiple);
				}
				// Don't report it to avoid duplicating errors
				catch(System.Exception){m_cmiDeploy.Enabled = m_tiDeploy.Enabled = m_miDeploy.Enabled = false;
										m_cmiConfig.Enabled = m_miConfig.Enabled = m_tiConfig.Enabled = false;
										m_listItems.MultiSelect = false;}
			}
		}


		public override V2iConsoleControls.Host[] Hosts
		{
			get { return m_Hosts; }
			// Assigning the hosts rebuilds the list at once; null empties it.
			set { m_Hosts = value; GetItems();}
		}

		/// <summary>
		/// A new array is returned on each call, but it holds the same MenuItem instances, so later
		/// Enabled changes appear in whatever menu hosts them.
		/// </summary>
		public override System.Windows.Forms.MenuItem[]		ToolMenuItems{get{return new System.Windows.Forms.MenuItem[]{m_miDeploy, m_miConfig, m_miReconnect};}}
		public override System.Windows.Forms.MenuItem[]		HelpMenuItems{get{return new System.Windows.Forms.MenuItem[]{m_miHelpContents};}}
		public override V2iConsoleControls.TaskGroup[]			TaskGroups
		{
			get
			{
                // The group is built once. Later calls wrap that same group in a new array.
                if(m_tgAgentTasks==null)
				{
					m_tgAgentTasks				= new V2iConsoleControls.TaskGroup(StringTable.GetString(Str.TASK_GROUP_AGENT),					StringTable.GetString(Str.TASK_GROUP_AGENT_DESC));
					m_tgAgentTasks.Items		= new V2iConsoleControls.TaskItem[]{m_tiDeploy,m_tiConfig,m_tiReconnect}; 
                }
				return new V2iConsoleControls.TaskGroup[]{m_tgAgentTasks};
			}
		}
		public override System.Windows.Forms.ImageList		ImageList{get {return m_imageList;}}

		#endregion	
	
		#region Event Handlers

		/// <summary>
		/// Load event handler
		/// </summary>

		private void OnLoad(object sender, System.EventArgs e)
		{
			// Inserting the resized columns
			this.m_listItems.Columns.Clear();
			// The columns are reinserted at fixed positions 0 to 2, and those are the column
			// indices that OnColumnClick passes to AgentItemComparer and SortAscending.
			this.m_listItems.Columns.Insert(0,this.m_colName);
			this.m_listItems.Columns.Insert(1,this.m_colStatus);
			this.m_listItems.Columns.Insert(2,this.m_colProgress);
            
			// Sort order
			SortAscending = new bool[(uint)this.m_listItems.Columns.Count];		
			// Every column starts ascending, so the first click on any column sorts it ascending.
			for (int i = 0;i<m_listItems.Columns.Count;i++)
			{
				SortAscending[i]=true;
			}
		}

		/// <summary>
		/// Selection change event handler
		/// </summary>
		private void OnSelectedItemChanged(object sender, System.EventArgs e)
		{
			// b becomes the Reconnect state. It is true only when exactly one row is selected and
			// that row has no ProtectorHost.
			bool b = false;
			this.m_contextMenuItems.MenuItems.Clear();
			// Decide if we are going to show a menu
			if (m_listItems.SelectedItems.Count==1)
			{
                // m_listItems.ContextMenu is the same object as m_contextMenuItems, which was
                // cleared just above, so this refills the menu.
                m_listItems.ContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{
					m_cmiConfig, m_cmiDeploy, m_cmiReconnect});
				AgentItem c = (AgentItem)m_listItems.SelectedItems[0];
				b = c.ProtectorHost==null;
				m_PropertyPage.Host = c.ProtectorHost;
				// The cached configuration flags are reapplied here because a previous multiple or
				// empty selection turned these commands off.
				m_cmiDeploy.Enabled = m_tiDeploy.Enabled = m_miDeploy.Enabled = m_bDeploySupported;
				m_cmiConfig.Enabled = m_miConfig.Enabled = m_tiConfig.Enabled = m_bConfigSupported;
			}
			else
			{
				m_PropertyPage.Host = null;
				m_tiDeploy.Enabled = m_miDeploy.Enabled = m_cmiDeploy.Enabled = false;
				m_cmiConfig.Enabled = m_miConfig.Enabled = m_tiConfig.Enabled = false;
			}
			m_cmiReconnect.Enabled = m_miReconnect.Enabled = m_tiReconnect.Enabled = b;
		}

		/// <summary>
		/// Event handlers for the menus
		/// </summary>
		private void OnColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{		
	
			// The comparer takes the current direction and the flag is then flipped. For example,
			// the first click on Status sorts ascending and stores false, and a second click sorts
			// descending.
			m_listItems.ListViewItemSorter = new AgentItemComparer(e.Column, SortAscending[e.Column]);
			SortAscending[e.Column] = !SortAscending[e.Column];

		}

		private void OnDeployAgent(object source, System.EventArgs args)
		{
			DialogResult Answer = DialogResult.Yes;
			// Reconnect is disabled unless a single disconnected row is selected, so every other
			// selection asks the user to confirm a redeploy first.
			if (!m_tiReconnect.Enabled)
			{
				Answer = MessageBox.Show(StringTable.GetString(Str.DEPLOY_WARN_REDEPLOY), StringTable.GetString(Str.DEPLOY_WARN_REDEPLOY_TITLE), MessageBoxButtons.YesNo);
			}
			if (Answer == DialogResult.Yes)
			{
				// The names of all selected rows are gathered, but only aNames[0] reaches
				// DeployAgent. With three rows selected, one dialog opens for the first row.
				string[] aNames = new string[m_listItems.SelectedItems.Count];
				int	i=0;
				foreach (AgentItem item in m_listItems.SelectedItems)
				{
					aNames[i++]=item.Text;
				}
				if (aNames.Length>0)
				{
					{
						// Exceptions from creating or showing the dialog are discarded without any
						// message.
						try
						{
							DeployAgent deployAgent = new DeployAgent(aNames[0]);
							deployAgent.ShowDialog();
						}
						catch(System.Exception){;}
					}
				}
				else
				{
					// This is reached when no row is selected.
					MessageBox.Show(StringTable.GetString(Str.ERR_DEPLOY_INVALID_NAME), StringTable.GetString(Str.EVENT_SOURCE));
				}
			}
		}

		private void OnConfigureAgent(object source, System.EventArgs args)
		{
			// Opens the agent preferences of each selected agent that is connected, as the
			// single-computer view does.
			foreach (AgentItem item in m_listItems.SelectedItems)
			{
				// Rows without a ProtectorHost are skipped. Connected rows each get their own
				// modal dialog in turn, and a failure on one row shows an error and moves on to
				// the next row.
				if (null == item.ProtectorHost)
					continue;
				try
				{
					AgentPP pp = new AgentPP(item.Host.Name, item.ProtectorHost);
					pp.ShowDialog();
				}
				catch (Exception ex)
				{
					MessageBox.Show(StringTable.Format(Str.ERR_AGENT_PROPERTIES, ex.Message), StringTable.GetString(Str.TITLE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void OnReconnect(object source, System.EventArgs args)
		{
			// Every selected row gets the self-assignment, whether or not it already has a
			// ProtectorHost.
			foreach (AgentItem item in m_listItems.SelectedItems)
			{
				// Reconnect
				item.Host = item.Host;
			}}
		/// <summary>
		/// Help menu events handlers
		/// </summary>
		private void OnHelpContents(object source, System.EventArgs e)
		{
			ProtectorUtils.DisplayHelp(null);
		}

		private void OnEnter(object sender, System.EventArgs e)
		{
			// Selecting the first row here raises SelectedIndexChanged, which fills the property
			// page and sets the command states.
			if(m_listItems.Items.Count>0 && m_listItems.SelectedItems.Count==0) m_listItems.Items[0].Selected = true;
		}

		private void OnSysColorsChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
		{
			// This runs on any user preference change and only resets the list background to the
			// current window color.
			m_listItems.BackColor=System.Drawing.SystemColors.Window;
		}
		#endregion

		#region Private functions
		/// <summary>
		/// Merges m_Hosts into the existing rows, so rows that persist keep their selection. For
		/// example, rows A and B with hosts b and C give: B matched case-insensitively and kept, C
		/// added, and A removed.
		/// </summary>
		private void GetItems()
		{
			try
			{
				this.m_listItems.BeginUpdate();
				if (m_Hosts == null)
				{
					this.m_listItems.Items.Clear();
				}
				else
				{
					// I we must remove an item we will use the tag to mark it
					foreach (AgentItem item in this.m_listItems.Items)
					{
						// Tag true marks a row for removal unless a host later claims it.
						item.Tag=true;
					}
					foreach (Host host in m_Hosts)
					{
						// if we have not found we will add
						bool bAdd=true;

						foreach (AgentItem item in this.m_listItems.Items)
						{
							// The comparison ignores case. Because rows added earlier in the loop
							// are searched too, a repeated host name matches the row added for its
							// first occurrence and is not added twice.
							if (string.Compare(item.Host.Name, host.Name, true) == 0)
							{
								// Mark it not to be removed., 
								item.Tag=false;
								bAdd=false;
								break; //we are done
							}
						}
						if (bAdd)
						{
							// We have not find the item we will have to add
							AgentItem item = new AgentItem();
							item.Host = host;
							item.Tag=false;
							this.m_listItems.Items.Add(item);
						}
					}
					// Let's here remove the items we must remove (tag=true)
					foreach (AgentItem item in this.m_listItems.Items)
					{
						// Rows still tagged true had no matching host in m_Hosts.
						if ((bool)item.Tag)
						{
							this.m_listItems.Items.Remove(item);
						}
					}
					// If one selected row survived, the property page is pointed at its possibly
					// new ProtectorHost. Otherwise the first row is selected and focused.
					if (m_listItems.SelectedItems.Count==1)
					{
						// reselect the corresponding item
						m_PropertyPage.Host = ((AgentItem)m_listItems.SelectedItems[0]).ProtectorHost;
					}
					else if(m_listItems.Items.Count>0)
					{
						m_listItems.Items[0].Selected=true;
						m_listItems.Items[0].Focused=true;
					}
				}
				// This runs even after the list is cleared, so the commands and the property page
				// follow the new contents.
				OnSelectedItemChanged(this, new System.EventArgs());
			}
			catch(System.Exception e)
			{
				// The finally block ensures EndUpdate always pairs with the BeginUpdate above,
				// even on error.
				MessageBox.Show(StringTable.Format(Str.ERR_COMPUTER_PROPERTIES, e.Message), StringTable.GetString(Str.TITLE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.m_listItems.EndUpdate();
			}

		}

		#endregion
	}
	/// <summary>
	/// Declares the runtime configuration keys used by ProtectorGroupView, each with a default
	/// value and an enabled/disabled validator.
	/// </summary>
	public class ProtectorRuntimeConfiguration : RuntimeConfigDefiner
	{
		#region Private Variables

		/// <summary>
		/// This initializer reads the static key fields below when each instance is constructed, so
		/// each item holds the key value current at that moment.
		/// </summary>
		private RuntimeConfigItem[] m_aItems =
				new RuntimeConfigItem[]
					{
						new RuntimeConfigItem(keyAdvancedView,						"disabled", COMCONFIGLib.ComValidatorType.ComValidatorEnabledDisabled),
						new RuntimeConfigItem(keyAllowConfig,						"disabled", COMCONFIGLib.ComValidatorType.ComValidatorEnabledDisabled),
						new RuntimeConfigItem(keyAllowConfigMultiple,				"disabled", COMCONFIGLib.ComValidatorType.ComValidatorEnabledDisabled),
						new RuntimeConfigItem(keyAllowDeploy,						"disabled", COMCONFIGLib.ComValidatorType.ComValidatorEnabledDisabled),
						new RuntimeConfigItem(keyAllowDeployMultiple,				"disabled", COMCONFIGLib.ComValidatorType.ComValidatorEnabledDisabled),
					};
	
		#endregion

		#region Public Interface

		public override   RuntimeConfigItem[]	Items{get{return m_aItems;}}

		#endregion

		#region Private properties
		/// <summary>
		/// These are public and not readonly, so reassigning one changes both later lookups in the
		/// view and the items built afterwards.
		/// </summary>
		public static string keyAdvancedView = "AdvancedView";
		public static string keyAllowConfig = "AllowConfig";
		public static string keyAllowConfigMultiple = "AllowConfigMultiple";
		public static string keyAllowDeploy = "AllowDeploy";
		public static string keyAllowDeployMultiple = "AllowDeployMultiple";
		#endregion
	}
}
