/*
 * Shows image jobs in a details list view and keeps the property page, context menu, main-menu
 * items and task items matched to the single selected job. Job data arrives through the ImageJobs
 * setter, which queues ShowItems on the control's thread. ShowItems merges the incoming jobs into
 * the list by ID and then calls OnSelectedItemChanged, so every command state follows the new
 * contents. Add opens a wizard. Run, edit, remove, enable and disable act on the first selected
 * item through m_Protector or a wizard, and they report exceptions in a message box. None of these
 * commands changes the list itself; the list is rebuilt only by ShowItems.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using PQV2IAUTOLib;
using PQV2IOBJLib;

using V2iConsoleControls;

[assembly:System.Resources.SatelliteContractVersionAttribute("7.0.0.0")]
namespace V2iProtectorView
{
	public partial class ImageJobsPage : ProtectorPage
	{
		public const int IMAGE_INDEX_FULL			= 0;
		public const int IMAGE_INDEX_INCREMENTAL	= 1;

		/// <summary>
		/// Built on the first read of ToolMenuItems and returned from then on, so every caller gets
		/// the same array instance.
		/// </summary>
		private System.Windows.Forms.MenuItem[] m_ToolMenuItems = null;
		/// <summary>
		/// The m_cmi items go into the list's context menu, and the m_mi items are clones made in
		/// the constructor. Both sets run the same handlers but keep separate Enabled and Visible
		/// state, which OnSelectedItemChanged sets side by side.
		/// </summary>
		private System.Windows.Forms.MenuItem m_cmiDoImageJob = null;
		private System.Windows.Forms.MenuItem m_cmiEditImageJob = null;
		private System.Windows.Forms.MenuItem m_cmiDeleteImageJob = null;
		private System.Windows.Forms.MenuItem m_cmiEnableImageJob = null;
		private System.Windows.Forms.MenuItem m_cmiDisableImageJob = null;
		private System.Windows.Forms.MenuItem m_miCreateJob = null;
		private System.Windows.Forms.MenuItem m_miDoImageJob = null;
		private System.Windows.Forms.MenuItem m_miEditImageJob = null;
		private System.Windows.Forms.MenuItem m_miDeleteImageJob = null;
		private System.Windows.Forms.MenuItem m_miEnableImageJob = null;
		private System.Windows.Forms.MenuItem m_miDisableImageJob = null;
		private System.Windows.Forms.ContextMenu m_contextMenuItems;
		private System.Windows.Forms.Label m_labelInstructions;
		private System.Windows.Forms.ImageList m_imageList;
		/// <summary>
		/// Shows the job of the single selected item, or null when zero items are selected.
		/// </summary>
		private ImageJobPropertyPage m_PropertyPage;
		private V2iConsoleControls.TaskGroup m_tgImageJobTasks = null;
		private V2iConsoleControls.TaskGroup m_tgHelpTasks = null;
		private V2iConsoleControls.TaskItem m_tiAddImageJob = null;
		private V2iConsoleControls.TaskItem m_tiDoImageJob = null;
		private V2iConsoleControls.TaskItem m_tiEditImageJob = null;
		private V2iConsoleControls.TaskItem m_tiDeleteImageJob = null;

		private System.Windows.Forms.ListView m_listItems;
		private System.Windows.Forms.ColumnHeader m_colName;
		private System.Windows.Forms.ColumnHeader m_colNext;
		/// <summary>
		/// Holds one direction flag per column and is created in OnLoad. OnColumnClick sorts with
		/// the flag for the clicked column and then flips it, so clicks on the same column
		/// alternate ascending and descending.
		/// </summary>
		private bool[] SortAscending = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public ImageJobsPage()
		{
			InitializeComponent();

			// These localized texts replace the Title and column texts that InitializeComponent
			// loaded from resources, so they must run after it.
			Title = StringTable.GetString(Str.LABEL_IMAGEJOB_TITLE);
			m_labelInstructions.Text = StringTable.GetString(Str.LABEL_IMAGEJOB_INSTRUCTIONS);
			m_colName.Text = StringTable.GetString(Str.COL_IMAGEJOB_NAME);
			m_colNext.Text = StringTable.GetString(Str.COL_IMAGEJOB_NEXT);

			m_cmiDoImageJob = new MenuItem(StringTable.GetString(Str.MENU_DO_IMAGEJOB_NOW), new EventHandler(OnDoImageJob));
			m_cmiEditImageJob = new MenuItem(StringTable.GetString(Str.MENU_EDIT_IMAGEJOB), new EventHandler(OnEditImageJob));
			m_cmiDeleteImageJob = new MenuItem(StringTable.GetString(Str.MENU_REMOVE_IMAGEJOB), new EventHandler(OnRemoveImageJob), Shortcut.Del);
			m_cmiEnableImageJob = new MenuItem(StringTable.GetString(Str.MENU_ENABLE_IMAGEJOB), new EventHandler(OnEnableImageJob));
			m_cmiDisableImageJob = new MenuItem(StringTable.GetString(Str.MENU_DISABLE_IMAGEJOB), new EventHandler(OnDisableImageJob));

			m_miCreateJob = new MenuItem(StringTable.GetString(Str.MENU_ADD_IMAGEJOB), new EventHandler(OnAddImageJob));
			// The clones keep the click handlers, so choosing a main-menu entry does the same as
			// choosing its context-menu counterpart.
			m_miDoImageJob = m_cmiDoImageJob.CloneMenu();
			m_miEditImageJob = m_cmiEditImageJob.CloneMenu();
			m_miDeleteImageJob = m_cmiDeleteImageJob.CloneMenu();
			m_miEnableImageJob = m_cmiEnableImageJob.CloneMenu();
			m_miDisableImageJob = m_cmiDisableImageJob.CloneMenu();

			m_tiAddImageJob		= new TaskItem(StringTable.GetString(Str.TASK_ADD_IMAGEJOB), StringTable.GetString(Str.TASK_ADD_IMAGEJOB_DESC), new EventHandler(OnAddImageJob), 10);
			m_tiDoImageJob		= new TaskItem(StringTable.GetString(Str.TASK_DO_IMAGEJOB_NOW), StringTable.GetString(Str.TASK_DO_IMAGEJOB_NOW_DESC), new EventHandler(OnDoImageJob), 11);
			m_tiEditImageJob	= new TaskItem(StringTable.GetString(Str.TASK_EDIT_IMAGEJOB), StringTable.GetString(Str.TASK_EDIT_IMAGEJOB_DESC), new EventHandler(OnEditImageJob), 12);
			m_tiDeleteImageJob	= new TaskItem(StringTable.GetString(Str.TASK_REMOVE_IMAGEJOB), StringTable.GetString(Str.TASK_REMOVE_IMAGEJOB_DESC), new EventHandler(OnRemoveImageJob), 13);

			// Only the main-menu copies start hidden. The context copies get their visibility in
			// OnSelectedItemChanged before they can be shown, because they are added to the
			// context menu only when one item is selected.
			m_miEnableImageJob.Visible = false;
			m_miDisableImageJob.Visible = false;

			// Both handlers fire on every key press, in the order they were subscribed; the page's
			// own handler opens the editor on Enter.
			m_listItems.KeyDown += new KeyEventHandler(SpecialListViewHandlers.OnKeyDown);
			m_listItems.KeyDown += new KeyEventHandler(OnKeyDown);
			m_listItems.DoubleClick += new EventHandler(OnDoubleClickItem);

			// Subscribes to a static system event, so the list's background is reset to the window
			// colour when user preferences change.
			Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(OnSysColorsChanged);
		}


		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImageJobsPage));
			this.m_contextMenuItems = new System.Windows.Forms.ContextMenu();
			this.m_labelInstructions = new System.Windows.Forms.Label();
			this.m_imageList = new System.Windows.Forms.ImageList(this.components);
			this.m_PropertyPage = new V2iProtectorView.ImageJobPropertyPage();
			this.m_listItems = new System.Windows.Forms.ListView();
			this.m_colName = new System.Windows.Forms.ColumnHeader();
			this.m_colNext = new System.Windows.Forms.ColumnHeader();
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
			this.m_PropertyPage.ImageJob = null;
			this.m_PropertyPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_PropertyPage.ImeMode")));
			this.m_PropertyPage.Location = ((System.Drawing.Point)(resources.GetObject("m_PropertyPage.Location")));
			this.m_PropertyPage.Name = "m_PropertyPage";
			this.m_PropertyPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_PropertyPage.RightToLeft")));
			this.m_PropertyPage.Size = ((System.Drawing.Size)(resources.GetObject("m_PropertyPage.Size")));
			this.m_PropertyPage.TabIndex = ((int)(resources.GetObject("m_PropertyPage.TabIndex")));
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
																						   this.m_colNext});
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
			// m_colName
			// 
			this.m_colName.Text = resources.GetString("m_colName.Text");
			this.m_colName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colName.TextAlign")));
			this.m_colName.Width = ((int)(resources.GetObject("m_colName.Width")));
			// 
			// m_colNext
			// 
			this.m_colNext.Text = resources.GetString("m_colNext.Text");
			this.m_colNext.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colNext.TextAlign")));
			this.m_colNext.Width = ((int)(resources.GetObject("m_colNext.Width")));
			// 
			// ImageJobsPage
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
			this.Name = "ImageJobsPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Title = "Backup Jobs";
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		public override ProtectorAuto Host
		{
			set
			{
				base.Host = value;
			}
		}

		/// <summary>
		/// Returns an array of menu items that are to be included on the
		/// third party main menu.
		/// </summary>
		public override MenuItem[] ToolMenuItems
		{
			get
			{
				if (m_ToolMenuItems == null)
				{
					m_ToolMenuItems = new MenuItem[] {m_miCreateJob, m_miDoImageJob, m_miEditImageJob, m_miDeleteImageJob, m_miEnableImageJob, m_miDisableImageJob};
				}
				return m_ToolMenuItems;
			}
		}

		public override V2iConsoleControls.TaskGroup[] TaskGroups
		{
			get
			{
				// Each task group is built once. The outer array is new on every read, but it
				// always holds the same TaskItem objects, so Enabled changes made in
				// OnSelectedItemChanged apply to them.
				if (m_tgImageJobTasks == null)
				{
					m_tgImageJobTasks = new V2iConsoleControls.TaskGroup(StringTable.GetString(Str.TASK_GROUP_JOBS), StringTable.GetString(Str.TASK_GROUP_JOBS_DESC));
					m_tgImageJobTasks.Items = new TaskItem[] {m_tiAddImageJob, m_tiDoImageJob, m_tiEditImageJob, m_tiDeleteImageJob};
				}
				if (m_tgHelpTasks == null)
				{
					m_tgHelpTasks = new V2iConsoleControls.TaskGroup(StringTable.GetString(Str.TASK_GROUP_HELP), StringTable.GetString(Str.TASK_GROUP_HELP_DESC));
					// These help entries only open help pages, so their state is never changed by
					// the selection.
					m_tgHelpTasks.Items = new TaskItem[] {new TaskItem(StringTable.GetString(Str.TASK_DO_IMAGEJOB_NOW), null, new EventHandler(OnRunJobNowHelp), 16),new TaskItem(StringTable.GetString(Str.TASK_EDIT_IMAGEJOB), null, new EventHandler(OnEditJobHelp), 16),new TaskItem(StringTable.GetString(Str.TASK_REMOVE_IMAGEJOB), null, new EventHandler(OnRemoveJobHelp), 16)};
				}
				return new TaskGroup[] {m_tgImageJobTasks, m_tgHelpTasks};
			}
		}

		public override object[] Volumes
		{
			set
			{
				m_PropertyPage.Volumes = value;
			}
		}

		public override object[] ImageJobs
		{
			set
			{
				// BeginInvoke runs ShowItems on the thread that owns the control and returns
				// without waiting. The list is therefore updated after this setter returns.
				ShowItemsInvoker showItems = new ShowItemsInvoker(ShowItems);
				BeginInvoke(showItems, new object[] {value});
			}
		}

		#region Event Handlers

		private void OnLoad(object sender, System.EventArgs e)
		{
            // The columns are rebuilt in a fixed order: index 0 is the name and index 1 is the
            // next run. SortAscending is sized to match, which gives two entries that both start
            // as true.
            m_listItems.Columns.Clear();

            m_listItems.Columns.Insert(0, m_colName);
            m_listItems.Columns.Insert(1, m_colNext);

            SortAscending = new bool[m_listItems.Columns.Count];
            for (int i = 0; i < m_listItems.Columns.Count; i++)
            {
                SortAscending[i] = true;
            }
		}

		private void OnSelectedItemChanged(object sender, System.EventArgs e)
		{
			// These defaults describe the no-selection case, in which every command is disabled
			// and both Enable and Disable are hidden.
			bool somethingSelected = false;
			bool disabled = true;
			bool hasTask = false;

			m_contextMenuItems.MenuItems.Clear();

			// MultiSelect is false, so the count is 0 or 1. The context menu is empty when nothing
			// is selected.
			if (m_listItems.SelectedItems.Count == 1)
			{
				m_contextMenuItems.MenuItems.AddRange(new MenuItem[] {m_cmiDoImageJob, m_cmiEditImageJob, m_cmiDeleteImageJob, m_cmiEnableImageJob, m_cmiDisableImageJob});
				somethingSelected = true;

				// The cast relies on the list holding only ImageJobItem objects, which holds
				// because ShowItems adds nothing else.
				ImageJob job = ((ImageJobItem)m_listItems.SelectedItems[0]).ImageJob;
				m_PropertyPage.ImageJob = job;

				disabled = !job.Enabled;
				hasTask = (job.Task != null);
			}
			else
			{
				m_PropertyPage.ImageJob = null;
			}

			m_tiDoImageJob.Enabled = m_miDoImageJob.Enabled = somethingSelected;
			m_tiEditImageJob.Enabled = m_miEditImageJob.Enabled = somethingSelected;
			m_tiDeleteImageJob.Enabled = m_miDeleteImageJob.Enabled = somethingSelected;

			// Enable is shown only for a disabled job that has a task, and Disable only for an
			// enabled job that has one. For example, Enabled=false with a non-null Task gives
			// disabled=true and somethingSelected=true, so Enable is visible and Disable is
			// hidden.
			m_cmiEnableImageJob.Visible = m_miEnableImageJob.Visible = (disabled == true) && (somethingSelected == true) ? hasTask : false;
			m_cmiDisableImageJob.Visible = m_miDisableImageJob.Visible = (disabled != true) && (somethingSelected == true) ? hasTask : false;
		}

        private void OnColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // The comparer takes the direction before the flag is flipped. The first click on
            // column 1 sorts ascending and sets the flag to false; the next click on it sorts
            // descending.
            m_listItems.ListViewItemSorter = new ImageJobItemComparer(e.Column, SortAscending[e.Column]);

            SortAscending[e.Column] = !SortAscending[e.Column];
        }

		private void OnAddImageJob(object sender, System.EventArgs e)
		{
			// Create new image job
			ImageJob job = new ImageJob();
			// A new job starts as a full, scheduled image with incremental support on. The list is
			// not refreshed here; it changes only when the ImageJobs setter delivers a new job
			// set.
			job.Type = eIMAGE_TYPE.eIMAGE_TYPE_FULL;
			job.IncrementalSupport = true;
			job.Reason = eIMAGE_REASON.eIMAGE_REASON_SCHEDULED;

			CreateJobWizard wizard = new CreateJobWizard(m_Protector, job);
			wizard.ShowDialog();
		}

		// This is the async callback that is called when the image job has completed
		// regardless of success or failure.
		private void OnJobComplete(IAsyncResult ar)
		{
			// The callback can arrive off the UI thread. Invoke re-enters this method
			// synchronously on the control's thread before any UI is touched.
			if (InvokeRequired == true)
			{
				Invoke(new AsyncCallback(OnJobComplete), new object[] { ar });
				return;
			}

			CreateImageWizard.DoImageJobDelegate async;

			try
			{
				// Get delegate reference
				async = (CreateImageWizard.DoImageJobDelegate)((AsyncResult)ar).AsyncDelegate;
				async.EndInvoke(ar);
			}
			catch (Exception ex)
			{
				ImageJob job = (ImageJob)ar.AsyncState;

				MessageBox.Show(this, StringTable.Format(Str.ERR_JOB_FAILED, job.DisplayName, ex.Message), Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void OnEditImageJob(object sender, System.EventArgs e)
		{
			EditJob();
		}

		private void OnRemoveImageJob(object sender, System.EventArgs e)
		{
			try
			{
				// Only the first selected item is used; with nothing selected nothing happens.
				if (m_listItems.SelectedItems.Count > 0)
				{
					ImageJobItem itemToRemove = (ImageJobItem)m_listItems.SelectedItems[0];

					// The job is removed only after the user answers Yes. Its row stays in the
					// list until the next job set from the ImageJobs setter leaves it out.
					if (DialogResult.Yes == MessageBox.Show(StringTable.Format(Str.QUES_REMOVE_IMAGEJOB, itemToRemove.ImageJob.DisplayName), StringTable.GetString(Str.TITLE_REMOVE_IMAGEJOB), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
					    ((ProtectorAuto)m_Protector).RemoveImageJob(itemToRemove.ImageJob.ID);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_REMOVING_IMAGEJOB, ex.Message), Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void OnEnableImageJob(object sender, System.EventArgs e)
		{
			try
			{
				if (m_listItems.SelectedItems.Count > 0)
				{
					ImageJobItem itemToEnable = (ImageJobItem)m_listItems.SelectedItems[0];

				    ((ProtectorAuto)m_Protector).EnableImageJob(itemToEnable.ImageJob.ID);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_ENABLING_IMAGEJOB, ex.Message), Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void OnDisableImageJob(object sender, System.EventArgs e)
		{
			try
			{
				if (m_listItems.SelectedItems.Count > 0)
				{
					ImageJobItem itemToDiable = (ImageJobItem)m_listItems.SelectedItems[0];

					((ProtectorAuto)m_Protector).DisableImageJob(itemToDiable.ImageJob.ID);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_DISABLING_IMAGEJOB, ex.Message), Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void OnItemsEnter(object sender, System.EventArgs e)
		{
			// When the list gains focus with nothing selected, the first item is selected and
			// focused so keyboard commands have a target.
			if ((m_listItems.Items.Count > 0) && (m_listItems.SelectedItems.Count == 0))
			{
				m_listItems.Items[0].Selected = true;
				m_listItems.Items[0].Focused = true;
			}
		}

		private void OnRunJobNowHelp(object sender, EventArgs e)
		{
			ProtectorUtils.DisplayHelp("04_Create13.htm");
		}

		private void OnEditJobHelp(object sender, EventArgs e)
		{
			ProtectorUtils.DisplayHelp("04_Create14.htm");
		}

		private void OnRemoveJobHelp(object sender, EventArgs e)
		{
			ProtectorUtils.DisplayHelp("04_Create15.htm");
		}

		private void OnSysColorsChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
		{
			m_listItems.BackColor = System.Drawing.SystemColors.Window;
		}

		private void OnDoubleClickItem(object sender, System.EventArgs e)
		{
			EditJob();
		}

		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			// KeyData includes modifier keys, so Shift+Enter or Ctrl+Enter do not match here.
			if (e.KeyData == Keys.Enter)
			{
				EditJob();
			}
		}

		private void EditJob()
		{
			try
			{
				if (m_listItems.SelectedItems.Count > 0)
				{
					ImageJobItem itemToEdit = (ImageJobItem)m_listItems.SelectedItems[0];
					// The job is fetched again from the protector by ID instead of using the copy
					// held by the list item, so the wizard edits the protector's current data.
					ImageJob job = (ImageJob)((ProtectorAuto)m_Protector).get_ImageJob(itemToEdit.ImageJob.ID);

					EditJobWizard wizard = new EditJobWizard(m_Protector, job);
					wizard.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	
		#endregion

		private void ShowItems(object[] items)
		{
			try
			{
				m_listItems.BeginUpdate();

				// Records whether the list was empty before the merge; only then is the first item
				// selected afterwards.
				bool justAdded = (m_listItems.Items.Count == 0) ? true : false;

				//Create new ImageJobItem for each one
				if (items != null)
				{
					// Mark all existing items with obsolete tag...
					foreach (ImageJobItem existingItem in m_listItems.Items)
					{
						// Tag marks rows that are obsolete: true means the row has not yet matched
						// any job in the incoming set.
						existingItem.Tag = true;
					}

					// Loop through Jobs passed in and add new items to list.  If the job was already in the
					// list then update and unmark, if not, it will show up in our search for remaining items
					// with a tag still set and will get removed from the list.
					foreach (ImageJob job in items)
					{
						bool newItem = true;
						foreach (ImageJobItem existingItem in m_listItems.Items)
						{
							// Rows match on ID. A matched row takes the new job object and is
							// unmarked. For example, if the list holds A and B and the input is B
							// and C, then B is updated, C is added and A stays marked.
							if (existingItem.ImageJob.ID == job.ID)
							{
								existingItem.Tag = false;
								existingItem.ImageJob = job;
								newItem = false;
								break;
							}
						}
						// If this is a new image job, add it to the list
						if (newItem)
						{
							// New rows are tagged false so the cleanup pass keeps them.
							ImageJobItem newItem2 = new ImageJobItem(job);
							newItem2.Tag = false;
							m_listItems.Items.Add(newItem2);
						}
					}

					// Cleanup losers...
					foreach (ImageJobItem existingItem in m_listItems.Items)
					{
						// Rows still marked true had no matching job in the input and are
						// deselected before being dropped.
						if ((bool)existingItem.Tag == true)
						{
							existingItem.Selected = false;
							existingItem.Focused = false;
							m_listItems.Items.Remove(existingItem);
						}
					}
				}

				// Select first item if the list was empty before
				if (m_listItems.Items.Count > 0)
				{
					if (justAdded)
					{
						m_listItems.Items[0].Selected = true;
						m_listItems.Items[0].Focused = true;
					}
				}
				// Called directly so the property page and command states refresh even when the
				// selection did not change, for example when the selected job's Enabled flag did.
				OnSelectedItemChanged(this, new EventArgs());
			}
			catch (Exception ex)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_IMAGEJOB_PROPERTIES, ex.Message), Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			finally
			{
				// EndUpdate runs in finally so drawing resumes even if the merge throws. When
				// items is null, the list is left as it was.
				m_listItems.EndUpdate();
			}
		}
	} // end class ImageJobsPage
} // end namespace V2iProtectorView
