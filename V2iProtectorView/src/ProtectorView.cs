/*
 * Keeps a console view connected to a remote agent through a ProtectorAuto automation object, and
 * shows that agent either in one basic page or in a set of tabbed pages. Assigning Hosts starts an
 * asynchronous Connect. After that, completion callbacks keep long-poll waits running: each one
 * re-arms itself with BeginInvoke and pushes its result into the pages, the status text and the
 * task items. Whether m_Protector is null is the shared switch between online and offline. The
 * menu, task-group and name properties return a reduced set while it is null, and a failed status
 * wait sets it back to null and marks the host offline. Command-line flags are read at load and
 * choose a starting tab or a wizard to run; the view mode and four folder paths round-trip through
 * XML preferences.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Runtime.Remoting.Messaging;
using System.Runtime.InteropServices;

using PQV2IAUTOLib;
using PQV2IOBJLib;
using COMCONFIGLib;

using V2iConsoleControls;

namespace V2iProtectorView
{
    #region ProtectorView

    public partial class ProtectorView : V2iConsoleControls.ConsoleView
    {
        #region Delegates

        /// <summary>
        /// Matches the user32 EnumWindows callback: return true to keep enumerating and false to
        /// stop. The window handle arrives as an Int32 and is turned back into an IntPtr by
        /// EvalWindow.
        /// </summary>
        public delegate bool EnumWindowsProc(Int32 hWnd, Int32 lParam);

        /// <summary>
        /// Lets ShowActivateProduct re-enter itself on the UI thread through Control.Invoke when it
        /// is called from another thread.
        /// </summary>
        private delegate void ShowActivateProductHandler();

        #endregion

        /// <summary>
        /// Indexes into m_imageList, whose images come from the resource image stream loaded in
        /// InitializeComponent. The task items built in the constructor pick their icons by these
        /// values, so the values must stay in step with the image order in that stream.
        /// </summary>
        public const Int32 IMAGE_INDEX_RESCAN = 0;
        public const Int32 IMAGE_INDEX_ADD_JOB = 1;
        public const Int32 IMAGE_INDEX_STATUS = 2;
        public const Int32 IMAGE_INDEX_COPY = 3;
        public const Int32 IMAGE_INDEX_CREATE_IMAGE = 4;
        public const Int32 IMAGE_INDEX_BASIC_VIEW = 5;
        public const Int32 IMAGE_INDEX_ADVANCED_VIEW = 6;
        public const Int32 IMAGE_INDEX_RESTORE_DRIVE = 7;
        public const Int32 IMAGE_INDEX_RESTORE_FILES_FOLDERS = 8;
        public const Int32 IMAGE_INDEX_DEPLOY_AGENT = 9;
        public const Int32 IMAGE_INDEX_ADD_IMAGE_JOB = 10;
        public const Int32 IMAGE_INDEX_RUN_IMAGE_JOB = 11;
        public const Int32 IMAGE_INDEX_EDIT_IMAGE_JOB = 12;
        public const Int32 IMAGE_INDEX_DELETE_IMAGE_JOB = 13;
        public const Int32 IMAGE_INDEX_STATUS_READY = 14;
        public const Int32 IMAGE_INDEX_STATUS_CANCEL = 15;
        public const Int32 IMAGE_INDEX_HELP = 16;

        /// <summary>
        /// Raised only through PerformStatusChange and PerformViewChange. Both check for no
        /// subscribers before raising.
        /// </summary>
        public override event StatusChangeHandler StatusChanged;
        public override event ViewChangeHandler ViewChanged;

        #region User32.dll-Imports

        /// <summary>
        /// SetForegroundWindow brings this view's window forward before the waiting prompt.
        /// EnumWindows walks the top-level windows and calls EvalWindow for each one until it
        /// returns false.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern Int32 EnumWindows(EnumWindowsProc ewp, Int32 lParam); 

        #endregion

        #region Member

        /// <summary>
        /// Set by the Hosts setter, which keeps only the first array element. Its Name is the
        /// machine used for connecting, for the options dialog and for agent deployment.
        /// </summary>
        private V2iConsoleControls.Host m_Host = null;

        /// <summary>
        /// The connected automation object, or null while connecting and after a failed wait. Every
        /// offline branch in the menu, task and name properties tests this field.
        /// </summary>
        private ProtectorAuto m_Protector = null;
        /// <summary>
        /// The last status passed through PerformStatusChange; Status returns it, and it stays null
        /// until the first change.
        /// </summary>
        private ViewStatus m_Status = null;
        /// <summary>
        /// True selects the tabbed pages and false the single basic page. It is set by
        /// Configuration, LoadPreferences, a tab flag in OnLoad, or the two view-switch handlers.
        /// </summary>
        private bool m_bAdvanced = false;

        /// <summary>
        /// Created in OnLoad and added straight to this control, not to the tab control.
        /// GetSelectedPage returns it whenever m_bAdvanced is false.
        /// </summary>
        private ProtectorPage m_BasicPage = null;

        // Menus:
        private MenuItem m_miReconnect = null;
        /// <summary>
        /// Enabled only while a status update reports the running operation as cancellable.
        /// </summary>
        private MenuItem m_miCancel = null;
        private MenuItem m_miOptions = null;
        private MenuItem m_miBasicView = null;
        private MenuItem m_miAdvancedView = null;
        // Help menu items
        private MenuItem m_miActivate = null;
        /// <summary>
        /// Shown or hidden together with m_miActivate after a successful activation.
        /// </summary>
        private MenuItem m_miActivateDivider = null;
        private MenuItem m_miProductAbout = null;
        private MenuItem m_miLiveUpdate = null;
        private MenuItem m_miProductOnline = null;
        private MenuItem m_miCompanyOnline = null;
        private MenuItem m_miHelpContents = null;
        private MenuItem m_miFlashTour = null;
        // Tools menu item
        private MenuItem m_miDeployAgent = null;

        // Tasks:
        private TaskGroup m_tgViewTasks = null;
        private TaskGroup m_tgStatusTasks = null;
        private TaskGroup m_tgDisconnectedTasks = null;
        private TaskItem m_tiBasicView = null;
        private TaskItem m_tiAdvancedView = null;
        private TaskItem m_tiReconnect = null;
        private TaskItem m_tiDeployAgent = null;
        /// <summary>
        /// Read-only status line: it has no click handler, and its caption is replaced with the
        /// operation name on every status update.
        /// </summary>
        private TaskItem m_tiCurrentOperation = null;
        private TaskItem m_tiCancel = null;
        /// <summary>
        /// Starts hidden, is hidden again after activation, and opens activation when clicked.
        /// </summary>
        private TaskItem m_tiExpires = null;

        // Command line:
        private bool m_bHaveRunCommandLineOnce = false;
        /// <summary>
        /// Set by -ConsoleHide. RunCommandLine then hides the parent form, and this flag alone
        /// keeps RunCommandLine from reporting that no action was taken.
        /// </summary>
        private bool m_bConsoleHide = false;
        private bool m_bShowAboutBox = false;
        private bool m_bShowCreateWizard = false;
        private bool m_bShowCreateImageJobWizard = false;
        private bool m_bShowRestoreWizard = false;
        private bool m_bShowCopyWizard = false;
        private bool m_bShowDrivesTab = false;
        private bool m_bShowScheduleTab = false;
        private bool m_bShowHistoryTab = false;
        private bool m_bShowEventsTab = false;
        private bool m_bShowOptions = false;
        /// <summary>
        /// The argument that follows -Filename. If it stays empty, the restore wizard starts with
        /// no source location.
        /// </summary>
        private String m_sFilename = "";

        /// <summary>
        /// Owner of the waiting prompt: one of the wizard windows found by EvalWindow, or this view
        /// when no wizard is open.
        /// </summary>
        private Control m_WaitingParent = null;

        private System.Windows.Forms.TabControl m_tcPages;
        private System.Windows.Forms.ImageList m_imageList;

        #endregion

        #region Components

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors/Destructor

        /// <summary>
        /// Builds every menu and task item once. The properties below hand out these same instances
        /// on each read, so a state set here or later persists across menu rebuilds. Handlers are
        /// wired now, before any connection exists, which is why each one that calls the agent
        /// guards against failure.
        /// </summary>
        public ProtectorView()
        {
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();

            // Init Menus...
            m_miReconnect = new MenuItem(StringTable.GetString(Str.MENU_RECONNECT), new EventHandler(this.OnReconnect), Shortcut.F5);
            m_miCancel = new MenuItem(StringTable.GetString(Str.MENU_CANCEL_OPERATION), new EventHandler(this.OnCancel));
            m_miOptions = new MenuItem(StringTable.GetString(Str.MENU_VIEW_OPTIONS), new EventHandler(this.OnAgentProperties));

            m_miBasicView = new MenuItem(StringTable.GetString(Str.MENU_VIEW_SIMPLEVIEW), new EventHandler(this.OnBasicView), Shortcut.F7);
            m_miAdvancedView = new MenuItem(StringTable.GetString(Str.MENU_VIEW_ADVANCEDVIEW), new EventHandler(this.OnAdvancedView), Shortcut.F8);

            m_miActivate = new MenuItem(StringTable.GetString(Str.MENU_ACTIVATE_PRODUCT), new EventHandler(this.OnActivateProduct));
            m_miActivateDivider = new MenuItem("-");
            // These three items and m_miProductAbout are created with empty captions and hidden
            // further down.
            m_miProductOnline = new MenuItem("", new EventHandler(this.OnProductOnline));
            m_miCompanyOnline = new MenuItem("", new EventHandler(this.OnCompanyOnline));
            m_miProductAbout = new MenuItem("", new EventHandler(this.OnAbout));
            m_miLiveUpdate = new MenuItem("", new EventHandler(this.OnLiveUpdate));
            m_miHelpContents = new MenuItem(StringTable.GetString(Str.MENU_HELP_CONTENTS), new EventHandler(this.OnHelpContents), Shortcut.F1);
            m_miFlashTour = new MenuItem(StringTable.GetString(Str.MENU_HELP_FLASH_TOUR), new EventHandler(this.OnHelpFlashTour));

            m_miDeployAgent = new MenuItem(StringTable.GetString(Str.MENU_DEPLOY_AGENT), new EventHandler(this.OnDeployAgent));

            // Init Tasks...
			m_tiBasicView = new TaskItem(StringTable.GetString(Str.TASK_VIEW_SIMPLEVIEW), StringTable.GetString(Str.TASK_VIEW_SIMPLEVIEW_DESC), new EventHandler(this.OnBasicView), IMAGE_INDEX_BASIC_VIEW);
            m_tiAdvancedView = new TaskItem(StringTable.GetString(Str.TASK_VIEW_ADVANCEDVIEW), StringTable.GetString(Str.TASK_VIEW_ADVANCEDVIEW_DESC), new EventHandler(this.OnAdvancedView), IMAGE_INDEX_ADVANCED_VIEW);
			// The same string serves as both caption and description for the reconnect task.
			m_tiReconnect = new TaskItem(StringTable.GetString(Str.TASK_RECONNECT), StringTable.GetString(Str.TASK_RECONNECT), new EventHandler(this.OnReconnect), IMAGE_INDEX_RESCAN);
            m_tiDeployAgent = new TaskItem(StringTable.GetString(Str.TASK_DEPLOY_AGENT), StringTable.GetString(Str.TASK_DEPLOY_AGENT_DESC), new EventHandler(this.OnDeployAgent), IMAGE_INDEX_DEPLOY_AGENT);
            // Caption and description start empty; the connect path and the status callbacks fill
            // the caption in.
            m_tiCurrentOperation = new TaskItem("", "", null, IMAGE_INDEX_STATUS_READY);
			m_tiCancel = new TaskItem(StringTable.GetString(Str.TASK_CANCEL_OPERATION), StringTable.GetString(Str.TASK_CANCEL_OPERATION_DESC), new EventHandler(this.OnCancel), IMAGE_INDEX_STATUS_CANCEL);
			m_tiExpires = new TaskItem("", "", new EventHandler(this.OnActivateProduct), IMAGE_INDEX_HELP);

            // The status group holds the current operation line, cancel and the expiry link, in
            // that order.
            m_tgStatusTasks = new TaskGroup(StringTable.GetString(Str.TASK_GROUP_STATUS), "", 0, new TaskItem[] {m_tiCurrentOperation, m_tiCancel, m_tiExpires});
            m_tgViewTasks = new TaskGroup(StringTable.GetString(Str.TASK_GROUP_VIEW), StringTable.GetString(Str.TASK_GROUP_VIEW_DESC), 0, new TaskItem[] {m_tiBasicView, m_tiAdvancedView});
            // Shares the title and description of the view group but holds the reconnect and
            // deploy tasks, so the offline panel looks like the online one with different tasks.
            m_tgDisconnectedTasks = new TaskGroup(StringTable.GetString(Str.TASK_GROUP_VIEW), StringTable.GetString(Str.TASK_GROUP_VIEW_DESC), 0, new TaskItem[] {m_tiReconnect, m_tiDeployAgent});

            // Nothing can be cancelled until a status update says so.
            m_tiCancel.Enabled = m_miCancel.Enabled = false;
			m_tiExpires.Visible = false;
            m_miProductOnline.Visible = m_miCompanyOnline.Visible = m_miProductAbout.Visible = false;
            m_miLiveUpdate.Visible = true;
            // Stays hidden unless OnLoad finds Tour.exe in the locale folder.
            m_miFlashTour.Visible = false;
            // The disconnected group shows only through the offline branch of TaskGroups, which
            // returns it alone, so it stays visible.
            m_tgDisconnectedTasks.Visible = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns m_imageList, so disposing the container also releases the image
            // list.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }
        #endregion

        #region Designer Method

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProtectorView));
			this.m_tcPages = new System.Windows.Forms.TabControl();
			this.m_imageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_tcPages
			// 
			this.m_tcPages.AccessibleDescription = ((string)(resources.GetObject("m_tcPages.AccessibleDescription")));
			this.m_tcPages.AccessibleName = ((string)(resources.GetObject("m_tcPages.AccessibleName")));
			this.m_tcPages.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("m_tcPages.Alignment")));
			this.m_tcPages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tcPages.Anchor")));
			this.m_tcPages.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("m_tcPages.Appearance")));
			this.m_tcPages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tcPages.BackgroundImage")));
			this.m_tcPages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tcPages.Dock")));
			this.m_tcPages.Enabled = ((bool)(resources.GetObject("m_tcPages.Enabled")));
			this.m_tcPages.Font = ((System.Drawing.Font)(resources.GetObject("m_tcPages.Font")));
			this.m_tcPages.ImageList = this.m_imageList;
			this.m_tcPages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tcPages.ImeMode")));
			this.m_tcPages.ItemSize = ((System.Drawing.Size)(resources.GetObject("m_tcPages.ItemSize")));
			this.m_tcPages.Location = ((System.Drawing.Point)(resources.GetObject("m_tcPages.Location")));
			this.m_tcPages.Name = "m_tcPages";
			this.m_tcPages.Padding = ((System.Drawing.Point)(resources.GetObject("m_tcPages.Padding")));
			this.m_tcPages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tcPages.RightToLeft")));
			this.m_tcPages.SelectedIndex = 0;
			this.m_tcPages.ShowToolTips = ((bool)(resources.GetObject("m_tcPages.ShowToolTips")));
			this.m_tcPages.Size = ((System.Drawing.Size)(resources.GetObject("m_tcPages.Size")));
			this.m_tcPages.TabIndex = ((int)(resources.GetObject("m_tcPages.TabIndex")));
			this.m_tcPages.Text = resources.GetString("m_tcPages.Text");
			this.m_tcPages.Visible = ((bool)(resources.GetObject("m_tcPages.Visible")));
			this.m_tcPages.SelectedIndexChanged += new System.EventHandler(this.OnSelectedTabChanged);
			// 
			// m_imageList
			// 
			this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.m_imageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_imageList.ImageSize")));
			this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
			this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ProtectorView
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_tcPages);
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ProtectorView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);
		}
		#endregion

        #region Overrides (Advanced)

        /// <summary>
        /// Write-only. It reads two booleans from the runtime configuration instance. Any
        /// exception, such as a failed cast or a failed read, turns off both the advanced view and
        /// agent deployment, so a bad configuration falls back to the basic view with deployment
        /// unavailable.
        /// </summary>
        public override Instance Configuration
        {
            set
            {
                try
                {
                    m_bAdvanced = (bool)((IInstance)value).GetValueBoolean(ProtectorRuntimeConfiguration.keyAdvancedView);
                    // The menu item and the task item for deployment always share one enabled
                    // state.
                    m_miDeployAgent.Enabled = m_tiDeployAgent.Enabled = (bool)((IInstance)value).GetValueBoolean(ProtectorRuntimeConfiguration.keyAllowDeploy);
                }
                catch (Exception)
                {
                    m_bAdvanced = false;
                    m_miDeployAgent.Enabled = m_tiDeployAgent.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The getter wraps m_Host in a new one-element array on each read. The setter keeps
        /// value[0] and starts a connection. An empty or null array throws inside the try block and
        /// ends in HidePages and the connection error box.
        /// </summary>
        public override Host[] 
        Hosts
        {
            get
            {
                return new Host[] {m_Host};
            }
            set
            {
                try
                {
                    m_Host = value[0];
                    // Clearing the old object first makes every property report offline until a
                    // new connection completes.
                    m_Protector = null;

                    // Start server connection...
                    ProtectorAuto protector = new ProtectorAuto();
                    ConnectDelegate connectDlg = new ConnectDelegate(protector.Connect);
                    // Connect runs on a thread-pool thread through the delegate's BeginInvoke, so
                    // this setter returns at once. OnConnected runs on that worker once Connect
                    // returns or throws.
                    connectDlg.BeginInvoke(m_Host.Name, new AsyncCallback(this.OnConnected), protector);

                    // Change the cursor:
                    this.Cursor = Cursors.WaitCursor;                           
                    // The status gets the connecting text with progress 0, and the same text goes
                    // onto the status task line.
                    this.PerformStatusChange(new StatusChangeEventArgs(new ViewStatus(StringTable.GetString(Str.STATUS_CONNECTING), 0)));
                    m_tiCurrentOperation.Caption = StringTable.GetString(Str.STATUS_CONNECTING);
                }
                catch (Exception e)
                {
                    HidePages();

                    // Display confirmation...
                    MessageBox.Show(
                        StringTable.Format(Str.ERR_CONNECTING, e.Message),
                        StringTable.GetString(Str.TITLE_ERROR), 
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                }
            }
        }

        /// <summary>
        /// Rebuilt on every read. Offline, it offers only reconnect and deploy. Online, it lists
        /// the selected page's tool items and a separator, then cancel, a separator and options.
        /// For example, a page with two tools gives 2 + 1 + 3 = 6 entries; a page with none gives
        /// just the last three.
        /// </summary>
        public override MenuItem[] 
        ToolMenuItems
        {
            get
            {
                MenuItem[] tools = null;

                if (null == m_Protector)
                // Offline:
                {
                    tools = new MenuItem[]
                    {
                        m_miReconnect,
                        m_miDeployAgent
                    };

                    return tools;
                }

                ArrayList mis = new ArrayList();

                ProtectorPage page = this.GetSelectedPage();
                if (null != page  &&  null != page.ToolMenuItems)
                {
                    mis.AddRange(page.ToolMenuItems);
                    // A new separator is made per call, placed after the page's own items.
                    mis.Add(new MenuItem("-"));
                }

                mis.AddRange
                    (
                        new MenuItem[]
                        {
                            m_miCancel,                                      
                            new MenuItem("-"),
                            m_miOptions
                        }
                    );

                return ((MenuItem[])mis.ToArray(typeof(MenuItem)));
            }
        }

        /// <summary>
        /// Returns null while offline, so no view entries are offered. Online, it returns the
        /// selected page's view items followed by the basic and advanced switches, and ShowViewPage
        /// shows one of those switches at a time.
        /// </summary>
        public override MenuItem[] 
        ViewMenuItems
        {
            get
            {
                if (null == m_Protector)
                // Offline:
                {
                    return null;
                }

                 ArrayList mis = new ArrayList();

                ProtectorPage page = this.GetSelectedPage();
                if (null != page  &&  null != page.ViewMenuItems)
                {
                    mis.AddRange(page.ViewMenuItems);
                }

                mis.AddRange
                    (
                        new MenuItem[]
                        {
                            m_miBasicView,                                      
                            m_miAdvancedView
                        }
                    );

                return ((MenuItem[])mis.ToArray(typeof(MenuItem)));
            }
        }

        /// <summary>
        /// Offline gives only help contents and the tour. Online adds the link, activation, about
        /// and update entries between separators; the items that were hidden in the constructor
        /// stay in the list but are not shown.
        /// </summary>
        public override MenuItem[] 
        HelpMenuItems
        {
            get
            {
                if (null == m_Protector)
                // Offline:
                {
                    return new MenuItem[]
                    {
                        m_miHelpContents,
                        m_miFlashTour
                    };
                }

                return new MenuItem[]
                {
                    m_miHelpContents,
                    m_miFlashTour, 
                    new MenuItem("-"), 
                    m_miProductOnline,
                    m_miCompanyOnline, 
                    new MenuItem("-"), 
                    m_miActivate, 
                    m_miActivateDivider,
                    m_miProductAbout, 
                    new MenuItem("-"), 
                    m_miLiveUpdate
                };
            }
        }

        /// <summary>
        /// Offline returns the disconnected group alone. Online, the order is view group, status
        /// group, then the selected page's groups. A page with no groups, or no selected page, adds
        /// nothing.
        /// </summary>
        public override TaskGroup[] 
        TaskGroups
        {
            get
            {
                if (null == m_Protector)
                // Offline:
                {
                    return new TaskGroup[] {m_tgDisconnectedTasks};
                }

                ArrayList groups = new ArrayList();

                groups.Add(m_tgViewTasks);
                groups.Add(m_tgStatusTasks);

                ProtectorPage page = this.GetSelectedPage();
                if (null != page  &&  null != page.TaskGroups)
                {
                    groups.AddRange(page.TaskGroups);
                }

                return (TaskGroup[])groups.ToArray(typeof(TaskGroup));
            }
        }

        /// <summary>
        /// Null while offline. Otherwise it asks the agent for its about information on every read,
        /// so this is a remote call, and any failure reaches the caller because it is not caught
        /// here.
        /// </summary>
        public override String 
        DisplayName
        {
            get
            {
                if (null == m_Protector)
                // Offline:
                {
                    return null;
                }

                AgentInfo agentInfo = (AgentInfo) m_Protector.About;

                return agentInfo.ProductName;
            }
        }

        public override ImageList 
        ImageList
        {
            get
            {
                return m_imageList;
            }
        }

        public override V2iConsoleControls.ViewStatus 
        Status
        {
            get
            {
                return m_Status;
            }
        }

        #endregion

        #region Overrides (No Brainers)

        /// <summary>
        /// Runs when the control loads. It reads the command-line flags first, because the tab loop
        /// below depends on them, then builds the basic page and the four tab pages. Both views
        /// start hidden and disabled and stay that way until ShowViewPage reveals one. An exception
        /// part-way through shows an error box, and the view is left with whatever was built up to
        /// that point.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            try
            {
                this.SuspendLayout();

                InitCommandLineFlags();

                m_tcPages.Enabled = m_tcPages.Visible = false;

                m_BasicPage = new BasicPage();
                m_BasicPage.Enabled = m_BasicPage.Visible = false;
                m_BasicPage.Dock = DockStyle.Fill;
                // Added beside m_tcPages with both docked to fill, so visibility alone decides
                // which one the user sees.
                this.Controls.Add(m_BasicPage);

                ProtectorPage[] pages = new ProtectorPage[]
                {
                    new VolumesPage(),
					new ImageJobsPage(),
					new ImagesPage(),
					new EventsPage()
                };
                foreach (ProtectorPage page in pages)
                {
                    TabPage tp = new TabPage(page.Title);
                    page.Dock = DockStyle.Fill;
                    tp.DockPadding.All = 5;
                    tp.Controls.Add(page);
                    // Tag holds the page so the volume and job callbacks can reach every page by
                    // walking TabPages.
                    tp.Tag = page;
                    m_tcPages.TabPages.Add(tp);

                    // A tab flag forces the advanced view and selects its tab. Pages are visited
                    // in a fixed order, so when several flags are given the last matching tab
                    // wins; for example, -DrivesTab together with -EventsTab ends on the events
                    // tab.
                    if (m_bShowDrivesTab &&  page is VolumesPage)
                    {
                        m_bAdvanced = true;
                        m_tcPages.SelectedTab = tp;
                    }
                    else if (m_bShowScheduleTab &&  page is ImageJobsPage)
                    {
                        m_bAdvanced = true;
                        m_tcPages.SelectedTab = tp;
                    }
                    else if (m_bShowHistoryTab &&  page is ImagesPage)
                    {
                        m_bAdvanced = true;
                        m_tcPages.SelectedTab = tp;
                    }
					else if (m_bShowEventsTab &&  page is EventsPage)
					{
						m_bAdvanced = true;
						m_tcPages.SelectedTab = tp;
					}
                }

                // The tour entry is offered only when its executable exists in the locale folder
                // at load time.
                m_miFlashTour.Visible = File.Exists(ProtectorUtils.GetLocaleFolder() + "\\Tour.exe");
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    StringTable.Format(Str.ERR_DISPLAYING_PAGES, ex.Message),
                    StringTable.GetString(Str.TITLE_ERROR), 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }
            finally
            {
                // Layout resumes even if page creation threw, so whatever was built still gets
                // laid out.
                this.ResumeLayout(/*performLayout*/true);
            }
        }

        /// <summary>
        /// Switching tabs changes which page the menus and task groups come from, so listeners are
        /// told to re-query.
        /// </summary>
        private void OnSelectedTabChanged(object sender, EventArgs e)
        {
            // Notify...
            this.PerformViewChange(EventArgs.Empty);
        }

        #endregion

        #region Methods (Advanced)

        /// <summary>
        /// Control.FromHandle returns a control only for windows that belong to a WinForms control
        /// in this process, so other programs' windows are skipped. The first wizard found by name
        /// becomes the prompt owner, and returning false ends the enumeration.
        /// </summary>
        private bool EvalWindow(Int32 hWnd, Int32 lParam)
        {
            Control c = Control.FromHandle(new IntPtr(hWnd));
            if (null != c)
            {
                if (c.Name == "RestoreWizard"  ||  c.Name == "CreateImageWizard"  ||  c.Name == "CreateJobWizard")
                {
                    m_WaitingParent = c;
                    return false;
                }
            }

			return true;
        }

        /// <summary>
        /// Must run on the UI thread because it shows a modal box. When called from a worker, it
        /// blocks that worker through Invoke until the user answers. It re-reads the agent status,
        /// so it does nothing if the agent is no longer waiting, and any error is swallowed.
        /// </summary>
        private void HandleWaitingStatus()
        {
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)delegate { this.HandleWaitingStatus(); });
                return;
			}
            
			try
			{
                AgentStatus status = (AgentStatus)m_Protector.Status;
                if (status.OperationStatus == eOPERATION_STATUS.OPERATION_WAITING)
                {
                    // Reuses the last wizard found while it is still alive. Otherwise it defaults
                    // to this view and lets EnumWindows replace that with an open wizard, if there
                    // is one.
                    if (m_WaitingParent == null  ||  m_WaitingParent.Disposing || m_WaitingParent.IsDisposed)
                    {
                        m_WaitingParent = this;
                        EnumWindowsProc ewp = new EnumWindowsProc(this.EvalWindow);
                        EnumWindows(ewp, 0);
                    }

                    SetForegroundWindow(this.Handle);
                    // SubOperation supplies the prompt text. OK resumes the agent, while Cancel,
                    // or closing the box, which also returns Cancel, cancels the operation.
                    if (DialogResult.OK == MessageBox.Show(m_WaitingParent, status.SubOperation, StringTable.GetString(Str.LABEL_WAITING), MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                    {
                        m_Protector.Resume();
                    }
                    else
                    {
                        m_Protector.Cancel();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Completion callback for the status long-poll, run on a thread-pool thread. It ends the
        /// wait, handles a waiting prompt, starts the next wait with itself as the callback, then
        /// publishes the new status. If the async delegate is not this delegate type, it returns
        /// without re-arming, which ends the chain.
        /// </summary>
        private void OnStatusChange(IAsyncResult ar)
        {
            try
            {
                WaitForStatusChangeDelegate dlg = ((AsyncResult) ar).AsyncDelegate as WaitForStatusChangeDelegate;
                if (null == dlg)
                {
                    return;
                }

                // EndInvoke rethrows any error from the remote wait, and the catch then takes the
                // view offline.
                AgentStatus status = (AgentStatus) dlg.EndInvoke(ar);
                
                if (status.OperationStatus == eOPERATION_STATUS.OPERATION_WAITING)
                {
                    // This blocks until the user answers the prompt, so the next wait only starts
                    // after the agent has been resumed or cancelled.
                    this.HandleWaitingStatus();
                }

                // Reschedule...
                dlg.BeginInvoke(new AsyncCallback(this.OnStatusChange), null);

                // Notify...
                PerformStatusChange(new StatusChangeEventArgs(new ViewStatus(status.Description, status.Progress)));

                m_tiCurrentOperation.Caption = status.Operation;
                // Cancel becomes available in both the menu and the task list exactly when the
                // agent reports the operation as cancellable.
                m_tiCancel.Enabled = m_miCancel.Enabled = status.IsCancellable;

                // Reset connection...
                m_Host.ConnectionStatus = Host.eConnectionStatus.ServerOnline;
            }
            catch (Exception e)
            {
                // HidePages touches controls, so it is marshalled to the UI thread because this
                // runs on a worker thread. A closed view (the wait ends as the program exits) has
                // no window left to hide; and since the UI thread may no longer run its queue
                // then, this thread posts the call rather than waiting for it.
                if (IsHandleCreated)
                    BeginInvoke((MethodInvoker)this.HidePages);

                // Clearing the protector switches every property to its offline set. Reconnect is
                // enabled so the user can run the Hosts connect path again.
                m_Protector = null;
                m_miReconnect.Enabled = m_tiReconnect.Enabled = true;

                // Notify...
                this.PerformStatusChange(new StatusChangeEventArgs(new ViewStatus(e.Message, -1)));
                // The error message is sent with progress -1, and the view change makes listeners
                // re-read the now offline menus and tasks.
                this.PerformViewChange(EventArgs.Empty);

                m_Host.ConnectionStatus = Host.eConnectionStatus.ServerOffline;
            }
        }

        /// <summary>
        /// Same pattern as OnStatusChange, but for the job-completion wait and without the
        /// waiting-prompt check. A failure takes the view offline in the same way.
        /// </summary>
        private void OnJobCompletedChange(IAsyncResult ar)
        {
            try
            {
                WaitForJobCompletedChangeDelegate dlg = ((AsyncResult) ar).AsyncDelegate as WaitForJobCompletedChangeDelegate;
                if (null == dlg)
                {
                    return;
                }

                AgentStatus status = (AgentStatus) dlg.EndInvoke(ar);

                // Reschedule...
                dlg.BeginInvoke(new AsyncCallback(this.OnJobCompletedChange), null);

                // Notify...
                PerformStatusChange(new StatusChangeEventArgs(new ViewStatus(status.Description, status.Progress)));

                m_tiCurrentOperation.Caption = status.Operation;
                m_tiCancel.Enabled = m_miCancel.Enabled = status.IsCancellable;

                // Reset connection...
                m_Host.ConnectionStatus = Host.eConnectionStatus.ServerOnline;
            }
            catch (Exception e)
            {
                if (IsHandleCreated)
                    BeginInvoke((MethodInvoker)this.HidePages);

                m_Protector = null;
                m_miReconnect.Enabled = m_tiReconnect.Enabled = true;

                // Notify...
                this.PerformStatusChange(new StatusChangeEventArgs(new ViewStatus(e.Message, -1)));
                this.PerformViewChange(EventArgs.Empty);

                m_Host.ConnectionStatus = Host.eConnectionStatus.ServerOffline;
            }
        }

        /// <summary>
        /// The volume-change wait returns no data, so after re-arming it fetches the full volume
        /// list and hands the same array to every tab page. Errors are swallowed here, so a failure
        /// does not take the view offline, and if EndInvoke itself throws, this wait is not started
        /// again.
        /// </summary>
        private void OnVolumesChanged(IAsyncResult ar)
        {
            try
            {
                WaitForVolumeChangeDelegate dlg = ((AsyncResult) ar).AsyncDelegate as WaitForVolumeChangeDelegate;
                if (null == dlg)
                {
                    return;
                }

                dlg.EndInvoke(ar);

                // Reschedule...
                dlg.BeginInvoke(new AsyncCallback(this.OnVolumesChanged), null);

                // Notify that request is performed...
                PerformStatusChange(new StatusChangeEventArgs(new ViewStatus(StringTable.GetString(Str.STATUS_RETRIEVING), 0)));
                
                // Change the cursor:
                if (IsHandleCreated)
                    BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.WaitCursor; });
               
                // Retrieve the results:
                object[] volumes = (object[])m_Protector.Volumes;

                // Set the values...            
                foreach(TabPage tp in m_tcPages.TabPages)
                {         
                    ProtectorPage page = tp.Tag as ProtectorPage;
                    if (null != page)
                    {
                        page.Volumes = volumes;
                    }
                }               
            }
            catch (Exception)
            {
            }
            finally
            {
                // If the protector is null or unreachable, this read fails silently and the
                // retrieving text stays, but the cursor is still restored.
                try
                {
                    AgentStatus status = (AgentStatus) m_Protector.Status;
                    PerformStatusChange(new StatusChangeEventArgs(new ViewStatus(status.Description, status.Progress)));
                }
                catch {;}

                // Reset the cursor:
                if (IsHandleCreated)
                    BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
        }

        /// <summary>
        /// Job-list counterpart of OnVolumesChanged. It re-arms the wait, reads all image jobs and
        /// gives the array to each tab page. It changes no status text or cursor, and it swallows
        /// errors the same way.
        /// </summary>
        private void OnImageJobsChanged(IAsyncResult ar)
        {
            try
            {
                WaitForJobChangeDelegate dlg = ((AsyncResult) ar).AsyncDelegate as WaitForJobChangeDelegate;
                if (null == dlg)
                {
                    return;
                }

                dlg.EndInvoke(ar);

                // Reschedule...
                dlg.BeginInvoke(new AsyncCallback(this.OnImageJobsChanged), null);

                // Retrieve the results:
                object[] jobs = (object[]) m_Protector.ImageJobs;

                // Set the values...            
                foreach(TabPage tp in m_tcPages.TabPages)
                {         
                    ProtectorPage page = tp.Tag as ProtectorPage;
                    if (null != page)
                    {
                        page.ImageJobs = jobs;
                    }
                }               
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disables reconnect so repeated clicks do nothing, then reassigns the current host, which
        /// reruns the whole connect path in the Hosts setter. A later failed wait re-enables
        /// reconnect.
        /// </summary>
        private void OnReconnect(object source, EventArgs e)
        {
            m_miReconnect.Enabled = m_tiReconnect.Enabled = false;

            this.Hosts = new Host[] {m_Host};
        }

        /// <summary>
        /// Only a Yes answer sends Cancel to the agent. If the call fails, for example because the
        /// view is offline, the error box shows the exception message.
        /// </summary>
        private void OnCancel(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(StringTable.GetString(Str.QUES_CANCEL), StringTable.GetString(Str.TITLE_CANCEL), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    m_Protector.Cancel();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    StringTable.Format(Str.ERR_CANCEL, ex.Message),
                    StringTable.GetString(Str.TITLE_ERROR), 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }
        }

        /// <summary>
        /// Opens the agent options dialog modally with the current host name and connection. Errors
        /// from creating or showing it are reported in an error box.
        /// </summary>
        private void OnAgentProperties(object source, EventArgs e)
        {
            try
            {
                AgentPP pp = new AgentPP(m_Host.Name, m_Protector);
                pp.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    StringTable.Format(Str.ERR_AGENT_PROPERTIES, ex.Message),
                    StringTable.GetString(Str.TITLE_ERROR), 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }
        }

        /// <summary>
        /// Both view handlers set the mode, swap the visible view, then raise a view change so the
        /// menus and task groups are rebuilt for the page that is now selected.
        /// </summary>
        private void OnBasicView(object source, EventArgs e)
        {
            m_bAdvanced = false;

            this.ShowViewPage(m_bAdvanced);

            this.PerformViewChange(EventArgs.Empty);
        }

        private void OnAdvancedView(object source, EventArgs e)
        {
            m_bAdvanced = true;

            this.ShowViewPage(m_bAdvanced);

            this.PerformViewChange(EventArgs.Empty);
        }

        /// <summary>
        /// The about dialog is given the live connection object, which may be null while offline.
        /// </summary>
        private void OnAbout(object source, EventArgs e)
        {
            AboutForm dlg = new AboutForm(m_Protector);
            dlg.ShowDialog();
        }

        private void OnLiveUpdate(object source, EventArgs e)
        {
            try
            {
                // The executable is named without a folder, so finding it is left to the system's
                // normal lookup; a launch failure is reported in an error box.
                System.Diagnostics.Process.Start("LUALL.EXE");
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    StringTable.Format(Str.ERR_LAUNCH_LIVE_UPDATE, ex.Message),
                    StringTable.GetString(Str.TITLE_ERROR), 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }
        }

        private void OnHelpContents(object source, EventArgs e)
        {
            ProtectorUtils.DisplayHelp(null);
        }

        /// <summary>
        /// The item is visible only when OnLoad found this file in the same folder.
        /// </summary>
        private void OnHelpFlashTour(object source, EventArgs e)
        {
            System.Diagnostics.Process.Start(ProtectorUtils.GetLocaleFolder() + "\\Tour.exe");
        }

        /// <summary>
        /// Opens the agent's product page through the shell. A null about object does nothing, and
        /// errors show their message in a box.
        /// </summary>
        private void OnProductOnline(object source, EventArgs e)
        {
            try
            {
                AgentInfo info = (AgentInfo) m_Protector.About;
                if (null != info)
                {
                    System.Diagnostics.Process.Start(info.ProductPage);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringTable.GetString(Str.TITLE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as OnProductOnline, but opens the company page.
        /// </summary>
        private void OnCompanyOnline(object source, EventArgs e)
        {
            try
            {
                AgentInfo info = (AgentInfo) m_Protector.About;
                if (null != info)
                {
                    System.Diagnostics.Process.Start(info.CompanyPage);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringTable.GetString(Str.TITLE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the remote activation UI on the UI thread, re-dispatching itself through Invoke
        /// when needed. The five delegates let that UI call back into this view to activate, to get
        /// the installation code and to get the purchase and registration URLs. After a successful
        /// activation it updates the menu, hides the expiry task and closes the parent form after a
        /// restart notice.
        /// </summary>
        private void ShowActivateProduct()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowActivateProductHandler(ShowActivateProduct));
                return;
            }

            try
            {
                RemoteBackgroundActivateFunc delUser1 = new RemoteBackgroundActivateFunc(this.AutomaticActivationCallback);
                RemoteManualActivateFunc delUser2 = new RemoteManualActivateFunc(this.ManualActivationCallback);
                GetInstallationCodeFunc delUser3 = new GetInstallationCodeFunc(this.GetInstallationCodeCallback);
                GetUrlFunc delUser4 = new GetUrlFunc(this.GetPurchaseUrlCallback);
                GetUrlFunc delUser5 = new GetUrlFunc(this.GetRegistrationUrlCallback);

                AgentLicense license = (AgentLicense)m_Protector.get_License(null);
                // offer is false only when the required level is evaluation. dialog is true once a
                // license is installed. Both are passed unchanged to the activation UI.
                bool offer = eACTIVATION_LEVEL.ACTIVATION_LEVEL_EVALUATION != license.RequiredActivationLevel;
                bool dialog = license.LicenseInstalled;
                if (RemoteLicenseUI.ActivateRemoteProduct(delUser1, delUser2, delUser3, delUser4, delUser5, m_Protector.ConnectedComputer, ProtectorUtils.SHARED_RES_FOLDER, offer, dialog))
                {
                    m_miActivate.Text = StringTable.GetString(Str.MENU_UPDATE_SERIAL_NUMBER);
                    // The entry, now for updating the serial number, and its divider stay visible
                    // only when complete activation is required.
                    m_miActivate.Visible = m_miActivateDivider.Visible = (eACTIVATION_LEVEL.ACTIVATION_LEVEL_COMPLETE == license.RequiredActivationLevel);
					m_tiExpires.Visible = false;

                    MessageBox.Show(this, StringTable.GetString(Str.MSG_RESTART_APPLICATION), StringTable.GetString(Str.TITLE_RESTART_APPLICATION), MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Closes the parent form right after the restart notice.
                    this.ParentForm.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                
                    ex.Message,
                    StringTable.GetString(Str.TITLE_ERROR), 
                    MessageBoxButtons.OK
                    ,MessageBoxIcon.Error
                    );
            }
        }

        /// <summary>
        /// Posts the activation work, so the click handler returns before the activation UI opens.
        /// </summary>
        private void OnActivateProduct(object source, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(this.ShowActivateProduct));
        }

        /// <summary>
        /// Shows the deploy dialog for the current host name. Any error, including a missing host,
        /// is ignored.
        /// </summary>
        private void OnDeployAgent(Object source, EventArgs args)
        {
            try
            {
                DeployAgent dlg = new DeployAgent(m_Host.Name);
                dlg.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Activation callbacks return null on success or the exception message as an error string,
        /// and both are marshalled as wide strings.
        /// </summary>
        [return : MarshalAs(UnmanagedType.LPWStr)]
        private String AutomaticActivationCallback([MarshalAs(UnmanagedType.LPWStr)] String serialNumber)
        {
            try
            {
                m_Protector.ActivateProduct(serialNumber, null);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return null;
        }

        /// <summary>
        /// Same contract as AutomaticActivationCallback, but it also passes the activation code
        /// that was entered by hand.
        /// </summary>
        [return : MarshalAs(UnmanagedType.LPWStr)]
        private String ManualActivationCallback([MarshalAs(UnmanagedType.LPWStr)] String serialNumber,
                                                [MarshalAs(UnmanagedType.LPWStr)] String activationCode)
        {
            try
            {
                m_Protector.ActivateProduct(serialNumber, activationCode);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return null;
        }

        /// <summary>
        /// Looks up the license for the given serial number and returns its installation code, or
        /// null if anything fails.
        /// </summary>
        [return : MarshalAs(UnmanagedType.LPWStr)]
        public String GetInstallationCodeCallback([MarshalAs(UnmanagedType.LPWStr)] String serialNumber)
        {
            try
            {
                AgentLicense license = (AgentLicense)m_Protector.get_License(serialNumber);

                return license.InstallationCode;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the agent's purchase page, or null on any failure.
        /// </summary>
        [return : MarshalAs(UnmanagedType.LPWStr)]
        public String GetPurchaseUrlCallback()
        {
            try
            {
                AgentInfo info = (AgentInfo)m_Protector.About;

                return info.PurchasePage;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Puts the installed serial number in place of every {SNUM} token in the registration
        /// page. For example, the template "reg?sn={SNUM}" with serial "A1" gives "reg?sn=A1". Any
        /// failure returns null.
        /// </summary>
        [return : MarshalAs(UnmanagedType.LPWStr)]
        public String GetRegistrationUrlCallback()
        {
            try
            {
                AgentInfo info = (AgentInfo)m_Protector.About;
                AgentLicense license = (AgentLicense)m_Protector.get_License(null);

                return info.RegisterPage.Replace("{SNUM}", license.SerialNumber);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the view mode and four folder paths from XML. The folder paths go into static
        /// ProtectorUtils fields used outside this view. Deserialization happens before any
        /// assignment, so a malformed or empty stream leaves every value as it was.
        /// </summary>
        public override void LoadPreferences(Stream stream)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Preferences));
                Preferences preferences = (Preferences)serializer.Deserialize(stream);

                m_bAdvanced = preferences.Advanced;

                ProtectorUtils.SAVE_IMAGE_LOCAL_FOLDER = preferences.SaveImageLocalFolder;
                ProtectorUtils.SAVE_IMAGE_NETWORK_FOLDER = preferences.SaveImageNetworkFolder;
                ProtectorUtils.RESTORE_IMAGE_LOCAL_FOLDER = preferences.RestoreImageLocalFolder;
                ProtectorUtils.RESTORE_IMAGE_NETWORK_FOLDER = preferences.RestoreImageNetworkFolder;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the same five values in the order the Preferences constructor takes them; write
        /// errors are ignored.
        /// </summary>
        public override void SavePreferences(Stream stream)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Preferences));
                serializer.Serialize(stream, new Preferences(m_bAdvanced, 
                    ProtectorUtils.SAVE_IMAGE_LOCAL_FOLDER,
                    ProtectorUtils.SAVE_IMAGE_NETWORK_FOLDER,
                    ProtectorUtils.RESTORE_IMAGE_LOCAL_FOLDER,
                    ProtectorUtils.RESTORE_IMAGE_NETWORK_FOLDER));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Toggles the two views as a pair. The basic page and the advanced switches share one
        /// state, and the tab control and the basic switch take the opposite, so the switch offered
        /// always names the view that is not shown.
        /// </summary>
        private void ShowViewPage(bool advanced)
        {
            this.SuspendLayout();
        
            m_BasicPage.Enabled = m_BasicPage.Visible = !advanced;
            m_tiAdvancedView.Enabled = m_tiAdvancedView.Visible = !advanced;
            m_miAdvancedView.Enabled = m_miAdvancedView.Visible = !advanced;
            
            m_tcPages.Enabled = m_tcPages.Visible = advanced;
            m_tiBasicView.Enabled = m_tiBasicView.Visible = advanced;
            m_miBasicView.Enabled = m_miBasicView.Visible = advanced;
            
            this.ResumeLayout();
        }

        /// <summary>
        /// Re-shows whichever view m_bAdvanced selects, undoing HidePages.
        /// </summary>
        private void ShowPages()
        {
            this.ShowViewPage(m_bAdvanced);
        }

        /// <summary>
        /// Hides both views without changing m_bAdvanced, so ShowPages later brings back the same
        /// mode.
        /// </summary>
        private void HidePages()
        {
            this.SuspendLayout();
        
            m_BasicPage.Enabled = m_BasicPage.Visible = false;
            m_tcPages.Enabled = m_tcPages.Visible = false;

            this.ResumeLayout();
        }

        /// <summary>
        /// Returns the page whose menus and task groups the properties merge in. Basic mode always
        /// returns the basic page, which is null before OnLoad. Advanced mode returns the selected
        /// tab's first child if it is a ProtectorPage, which OnLoad places there, one per tab;
        /// otherwise it returns null.
        /// </summary>
        private ProtectorPage GetSelectedPage()
        {
            if (!m_bAdvanced)
            {
                return m_BasicPage;
            }

            if (0 == m_tcPages.TabCount)
            {
                return null;
            }

            TabPage page = m_tcPages.SelectedTab;
            if (null != page 
                &&  page.HasChildren
                &&  page.Controls[0] is ProtectorPage 
                )
            {
                return (ProtectorPage) page.Controls[0];
            }

            return null;
        }
       
        /// <summary>
        /// Stores the status before raising the event, so a handler that reads Status sees the new
        /// value.
        /// </summary>
        private void PerformStatusChange(StatusChangeEventArgs args)
        {
            // Update status...
            m_Status = args.Status;

            if (null != StatusChanged)
                StatusChanged(this, args);
        }

        /// <summary>
        /// Carries no data; it only signals that the menu and task properties may now return
        /// something different.
        /// </summary>
        private void PerformViewChange(EventArgs args)
        {
            if (null != ViewChanged)
                ViewChanged(this, args);
        }

        #endregion

        #region Methodss (Command line)
        
        /// <summary>
        /// Scans CommandLineArgs once and sets one flag per recognized switch; unknown arguments
        /// are ignored. Matching is exact and case-sensitive, except -Filename, which ignores case
        /// and makes the next argument the file name. For example, "-RestoreWizard -filename D:\b1"
        /// sets the restore flag and m_sFilename to D:\b1.
        /// </summary>
        private void InitCommandLineFlags()
        {
            if (null != CommandLineArgs &&  0 < CommandLineArgs.Length)
            {            
                Boolean expectFilename = false;
                foreach (String arg in CommandLineArgs)
                {
                    // The Console is embedded in an .Net Form, hide it optionally..
                    if (arg == "-ConsoleHide")
                    {
                        m_bConsoleHide = true;
                    }

                    if (expectFilename) // previous param was -Filename so set file name to actual params value
                    {
                        expectFilename = false;
                        m_sFilename = arg;
                        continue;
                    }

                    if (arg == "-CreateWizard")
                    {
                        m_bShowCreateWizard = true;
                    }
                    else if (arg == "-CreateImageJobWizard")
                    {
                        m_bShowCreateImageJobWizard = true;
                    }
                    else if (arg == "-RestoreWizard")
                    {
                        m_bShowRestoreWizard = true;
                    }
                    else if (arg == "-CopyWizard")
                    {
                        m_bShowCopyWizard = true;
                    }
                    else if (arg == "-DrivesTab")
                    {
                        m_bShowDrivesTab = true;
                    }
                    else if (arg == "-ScheduleTab")
                    {
                        m_bShowScheduleTab = true;
                    }
                    else if (arg == "-HistoryTab")
                    {
                        m_bShowHistoryTab = true;
                    }
					else if (arg == "-EventsTab")
					{
						m_bShowEventsTab = true;
					}
                    else if (arg == "-AboutBox")
                    {
                        m_bShowAboutBox = true;
                    }
                    else if (arg == "-Options")
                    {
                        m_bShowOptions = true;
                    }
                    else if (String.Compare(arg, "-Filename", true) == 0)
                    {
                        expectFilename = true;
                    }
                }
            }
        }
    
        /// <summary>
        /// Carries out the first matching command-line action. The checks run in a fixed order, so
        /// only one wizard or dialog opens even when several flags are set. Returns false only when
        /// no action flag and no -ConsoleHide were given, meaning the main window should stay in
        /// use; tab flags do not count as actions here.
        /// </summary>
        private bool RunCommandLine()
        {
            bool retVal = true;

            try
            {
                // The Console is embedded in an .Net Form, hide it:
                if (m_bConsoleHide &&  null != ParentForm)
                {
                    ParentForm.Visible = false;
                }

                if (m_bShowCreateWizard)
                {
                    // The wizard starts from an empty image job.
                    ImageJob job = new ImageJobClass();

					// Launch the wizard...
					CreateImageWizard dlg = new CreateImageWizard(m_Protector, job);
                    // Each dialog here is centred on screen and shown in the taskbar, so it can
                    // still be reached while -ConsoleHide keeps the parent form hidden.
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.ShowInTaskbar = true;
                    dlg.ShowDialog();
                }
				else if (m_bShowCreateImageJobWizard)
				{
					ImageJob job = new ImageJobClass();
					// The job wizard starts with any image type and incremental support switched
					// on.
					job.Type = eIMAGE_TYPE.IMAGE_ANY;
					job.IncrementalSupport = true;

					// Launch the wizard...
					CreateJobWizard dlg = new CreateJobWizard(m_Protector, job);
					dlg.StartPosition = FormStartPosition.CenterScreen;
					dlg.ShowInTaskbar = true;
					dlg.ShowDialog();
                }
                else if (m_bShowRestoreWizard)
                {
					// Launch the wizard...
					RestoreJob job = new RestoreJobClass();
                    if (null != m_sFilename  &&  0 < m_sFilename.Length)
                    {
                        // The file name decides the source type: a network path is parsed into a
                        // network location, and anything else into a folder location.
                        if (ProtectorUtils.IsFileLocationOnNetwork(m_sFilename))
                        {
                            NetworkLocation networkLocation = new NetworkLocationClass();
                            networkLocation.Parse(m_sFilename);
                            job.Source = (IImageLocation)networkLocation;
                        }
                        else
                        {
                            FolderLocation folderLocation = new FolderLocationClass();
                            folderLocation.Parse(m_sFilename);
                            job.Source = (IImageLocation)folderLocation;
                        }
                    }

					RestoreWizard dlg = new RestoreWizard(m_Protector, job);
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.ShowInTaskbar = true;
                    dlg.ShowDialog();
                }
                else if (m_bShowCopyWizard)
                {
	                // Launch the wizard...
					CopyVolumeWizard dlg = new CopyVolumeWizard(m_Protector, new CopyJobClass());
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.ShowInTaskbar = true;
                    dlg.ShowDialog();
                }
                else if (m_bShowAboutBox)
                {
                    AboutForm dlg = new AboutForm(m_Protector);
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.ShowInTaskbar = true;
                    dlg.ShowDialog();
                }
                else if (m_bShowOptions)
                {
                    AgentPP pp = new AgentPP(m_Host.Name, m_Protector);
                    pp.StartPosition = FormStartPosition.CenterScreen;
                    pp.ShowInTaskbar = true;
                    pp.ShowDialog();                
                }
                // No command line - display mainframe window:
                else if (!m_bConsoleHide)
                {
                    // The only path that reports that nothing was handled.
                    retVal = false;
                }
            }
            catch (Exception)
            {
                // A failure still counts as handled, so the caller gets true.
                retVal = true;
            }

            return retVal;
        }

        #endregion
    }

    #endregion
}
