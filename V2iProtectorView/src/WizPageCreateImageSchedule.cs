/*
 * Provides a wizard page where the user chooses how an image job is scheduled: full once, weekly,
 * monthly or save-for-later, or incremental weekly, monthly or save-for-later. On load, each radio
 * button's Tag gets its own SchedulePage, all pages are docked hidden into one panel, and
 * SetDefaultPage checks a button that matches the job's existing task. Checking a button raises
 * OnBackupTypeChanged, which hides every page, then initializes and shows the sender's page and
 * makes it pageCurrent. Activate shows the full or the incremental set of buttons according to
 * IncrementalSupport. Next asks pageCurrent for the tasks, validates and labels them, and writes
 * them back into the shared ImageJob.
 */
namespace V2iProtectorView
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using V2iConsoleControls;
	using PQV2IOBJLib;
	using PQSCHEDULERLib;

	/// <summary>
	/// Summary description for WizPageCreateImageSchedule.
	/// </summary>
	public class WizPageCreateImageSchedule : WizardPage
	{
		private System.Windows.Forms.RadioButton radioButtonIncrementalMonthly;
		private System.Windows.Forms.RadioButton radioButtonIncrementalWeekly;
		private System.Windows.Forms.RadioButton radioButtonOnce;
		private System.Windows.Forms.RadioButton radioButtonWeekly;
		private System.Windows.Forms.RadioButton radioButtonMonthly;
		private System.Windows.Forms.Panel panelSchedulePages;
		private System.Windows.Forms.RadioButton radioButtonSaveForLater;
		private System.Windows.Forms.RadioButton radioButtonIncrementalSaveForLater;
		private System.Windows.Forms.GroupBox groupBoxDivider;
		private System.Windows.Forms.Label labelCreateBackups;

		/// <summary>
		/// Page tagged on the button that raised the latest CheckedChanged; null until then. Next
		/// calls into it directly, so a button must have been checked before Next runs.
		/// </summary>
		private SchedulePage pageCurrent = null;
		/// <summary>
		/// Job handed to the constructor; its Task, IncrementalTask, Type and IncrementalSupport
		/// decide which page is shown, and Next stores the chosen tasks back into it.
		/// </summary>
		private ImageJob m_ImageJob = null;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Constructor
		/// </summary>
		public WizPageCreateImageSchedule(ImageJob ij)
		{
			// Must run first, because the lines below set Text on controls it creates; the
			// localized strings then replace the resource and literal header text that it loaded.
			InitializeComponent();

			m_ImageJob = ij;

			//--------------------------------------
			//  Default values
			//--------------------------------------
			HeaderTitle = StringTable.GetString(Str.LABEL_CREATEIMAGE_SCHEDULE_TITLE);
			HeaderDescription = StringTable.GetString(Str.LABEL_CREATEIMAGE_SCHEDULE_SUBTITLE);
			radioButtonOnce.Text = StringTable.GetString(Str.RB_CREATEIMAGE_SCHEDULE_ONCE);
			radioButtonWeekly.Text = StringTable.GetString(Str.RB_CREATEIMAGE_SCHEDULE_WEEKLY);
			radioButtonMonthly.Text = StringTable.GetString(Str.RB_CREATEIMAGE_SCHEDULE_MONTHLY);
			radioButtonIncrementalWeekly.Text = StringTable.GetString(Str.RB_CREATEIMAGE_SCHEDULE_INCREMENTALWEEKLY);
			radioButtonIncrementalMonthly.Text = StringTable.GetString(Str.RB_CREATEIMAGE_SCHEDULE_INCREMENTALMONTHLY);
			radioButtonSaveForLater.Text = StringTable.GetString(Str.RB_CREATEIMAGE_SCHEDULE_SAVEFORLATER);
			radioButtonIncrementalSaveForLater.Text = StringTable.GetString(Str.RB_CREATEIMAGE_SCHEDULE_INCRSAVEFORLATER);
			labelCreateBackups.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_SCHEDULE_CREATEBACKUPS);
		}


		/// <summary>
		/// OnBackupTypeChanged
		/// </summary>
		private void OnBackupTypeChanged(object sender, System.EventArgs e)
		{
			// Every page is hidden and disabled first, so at most one page is visible and active
			// at a time.
			foreach(Control ctrl in panelSchedulePages.Controls)
			{
				ctrl.Visible = false;
				ctrl.Enabled = false;
			}
			// The handler does not look at rb.Checked, so whichever button raised the last
			// CheckedChanged decides the visible page and pageCurrent.
			RadioButton rb = sender as RadioButton;
			if (rb != null)
			{
				// Tags are only set in OnLoad; an event raised before that leaves pageCurrent null
				// and shows no page.
				pageCurrent = rb.Tag as SchedulePage;
				if (pageCurrent != null)
				{
					// The page is reinitialized from the job's current tasks each time it is
					// shown, not from whatever page was visible before.
					pageCurrent.InitializePage((Task)m_ImageJob.Task, (Task)m_ImageJob.IncrementalTask);
					pageCurrent.Enabled = true;
					pageCurrent.Visible = true;
					pageCurrent.BringToFront();
				}
			}
		}


		/// <summary>
		/// OnLoad
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			//--------------------------------------
			//  Set unique tags for radio buttons
			//--------------------------------------
			radioButtonMonthly.Tag = new SchedulePageFullMonthly();
			// Each button gets its own page instance; the two save-for-later buttons share one
			// class and differ only in the image type passed in, which Activate compares with the
			// job's type.
			radioButtonOnce.Tag = new SchedulePageFullOnce();
			radioButtonWeekly.Tag = new SchedulePageFullWeekly();
			radioButtonIncrementalMonthly.Tag = new SchedulePageIncrementalMonthly();
			radioButtonIncrementalWeekly.Tag = new SchedulePageIncrementalWeekly();
			radioButtonSaveForLater.Tag = new SchedulePageSaveForLater(eIMAGE_TYPE.FULL);
			radioButtonIncrementalSaveForLater.Tag = new SchedulePageSaveForLater(eIMAGE_TYPE.INCREMENTAL);

			RadioButton[] radioButtons = new RadioButton[]{
															radioButtonMonthly,
															radioButtonOnce, 
															radioButtonWeekly,
															radioButtonIncrementalMonthly,
															radioButtonIncrementalWeekly,
															radioButtonSaveForLater,
															radioButtonIncrementalSaveForLater};

			//--------------------------------------
			//  Add each task page to the panel
			//--------------------------------------
			foreach(RadioButton rb in radioButtons)
			{
				// Every listed button was given a SchedulePage Tag just above, so page is not null
				// here.
				SchedulePage page = rb.Tag as SchedulePage;
				page.Visible = false;
				page.Enabled = false;
				page.Dock = DockStyle.Fill;
				panelSchedulePages.Controls.Add(page);
			}

			// Runs after the pages are in the panel, so the page shown by the resulting
			// CheckedChanged is already docked there.
			SetDefaultPage();
		}


		/// <summary>
		/// Next
		/// </summary>
		public override bool Next()
		{
			// Any exception from retrieval, validation or assignment is shown in a message box and
			// Next returns false, keeping the wizard on this page.
			try
			{
				//----------------------------------------
				//  A manual job should have no reason,
				//  so this will set it to MANUAL. We don't
				//  currently have a schedule editor that
				//  allows this to be set otherwise.
				//----------------------------------------
				m_ImageJob.Reason = eIMAGE_REASON.MANUAL;

        // Reason was set to MANUAL before this, so it stays MANUAL even if Next later returns
        // false. Either out value may come back null; a null task skips validation but is still
        // stored, clearing that slot in the job.
        Task task = null;
        Task incremental = null;

				//---------------------------------------------------------
				//  Make sure correct page, then retrieve the schedule
				//---------------------------------------------------------
        if (!pageCurrent.RetrieveData(out task, out incremental)) 
          return false;

        // If Validate throws, the catch reports it and the job keeps its previous tasks, because
        // the assignments below are never reached.
        if (task != null)
        {
          // Validate 
          task.Validate();
          task.Description = StringTable.GetString(Str.SCHEDULE_TYPE_BASE);
        }

        if (incremental != null)
        {
          // Validate 
          incremental.Validate();
          incremental.Description = StringTable.GetString(Str.SCHEDULE_TYPE_INCREMENTAL);
        }

        // Save the task
        m_ImageJob.Task = task;
        m_ImageJob.IncrementalTask = incremental;

			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

      return true;
		}


		/// <summary>
		/// Chooses the starting button from the job's existing task. Example: no task and Type FULL
		/// checks full save-for-later; incremental support with a WEEKLY task checks incremental
		/// weekly; full mode with an HOURLY task checks nothing.
		/// </summary>
		private void SetDefaultPage()
		{
			//--------------------------------------
			// Open existing schedule if possible
			//--------------------------------------
			if(m_ImageJob.Task == null)
			{
				if(m_ImageJob.Type == eIMAGE_TYPE.FULL)
					radioButtonSaveForLater.Checked = true;
				else
					radioButtonIncrementalSaveForLater.Checked = true;							
			}
			//------------------
			// Supports Full
			//------------------
			else if(!m_ImageJob.IncrementalSupport)
			{
				// Full mode: monthly and weekly map directly to their full buttons; the ONCE case
				// depends on the job's type.
				switch (((Task)m_ImageJob.Task).RepeatInterval)
				{
					case eINTERVAL.MONTHLY:
						radioButtonMonthly.Checked = true;
						break;
					case eINTERVAL.WEEKLY:
						radioButtonWeekly.Checked = true;
						break;
					case eINTERVAL.ONCE:
						// If being scheduled as a full, we have an existing 'repeated' 
						// task and the user wants to do a once, break the dependency 
						// scenario by clearing the old task first.
						if(m_ImageJob.Type == eIMAGE_TYPE.FULL)
							radioButtonOnce.Checked = true;
						else
						{
							// This clears the task on the job itself, not only on the page, so the
							// incremental save-for-later page then initializes with a null full
							// task.
							m_ImageJob.Task = null;
							radioButtonIncrementalSaveForLater.Checked = true;
						}
						break;
					case eINTERVAL.HOURLY:
					case eINTERVAL.MINUTE:
					// No button is checked for these intervals, so the previously current page, if
					// any, stays in place.
					default:
						break;
				}
			}
			//------------------
			// Supports Incremental
			//------------------
			else
			{
				switch (((Task)m_ImageJob.Task).RepeatInterval)
				{
					case eINTERVAL.MONTHLY:
						radioButtonIncrementalMonthly.Checked = true;
						break;
					case eINTERVAL.WEEKLY:
						radioButtonIncrementalWeekly.Checked = true;
						break;
					case eINTERVAL.HOURLY:
					case eINTERVAL.MINUTE:
					default:
						// In incremental mode, every interval other than monthly and weekly, ONCE
						// included, falls to incremental save-for-later without clearing the task.
						radioButtonIncrementalSaveForLater.Checked = true;
						break;
				}
			}
		}


		/// <summary>
		/// The default page is chosen again only when the current page's image type no longer
		/// matches the job's type, for example after the job changed from FULL to INCREMENTAL.
		/// </summary>
		public override void Activate()
		{
			try
			{
				//------------------------------------
				//  Change pages (if necessary)
				//------------------------------------
				if (pageCurrent != null && pageCurrent.Type != m_ImageJob.Type)
					SetDefaultPage();

				//------------------------------------
				//  Show appropriate radio buttons
				//------------------------------------
				bool fVisible = !m_ImageJob.IncrementalSupport;
				// fVisible true shows the full buttons and hides and disables the incremental
				// ones, and false does the reverse, so only one set is usable.
				radioButtonOnce.Enabled = fVisible;
				radioButtonOnce.Visible = fVisible;
				radioButtonWeekly.Enabled = fVisible;
				radioButtonWeekly.Visible = fVisible;
				radioButtonMonthly.Enabled = fVisible;
				radioButtonMonthly.Visible = fVisible;
				radioButtonSaveForLater.Enabled = fVisible;
				radioButtonSaveForLater.Visible = fVisible;

				radioButtonIncrementalWeekly.Visible = !fVisible;
				radioButtonIncrementalWeekly.Enabled = !fVisible;
				radioButtonIncrementalMonthly.Visible = !fVisible;
				radioButtonIncrementalMonthly.Enabled = !fVisible;
				radioButtonIncrementalSaveForLater.Visible = !fVisible;
				radioButtonIncrementalSaveForLater.Enabled = !fVisible;

				//------------------------------------
				//  Display page contents
				//------------------------------------
				RadioButton[] radioButtons = new RadioButton[]{radioButtonMonthly,
																 radioButtonOnce, 
																 radioButtonWeekly,
																 radioButtonIncrementalMonthly,
																 radioButtonIncrementalWeekly,
																 radioButtonSaveForLater,
																 radioButtonIncrementalSaveForLater};
  
				// Focus goes to the checked button; the buttons share one container, so at most
				// one of them is checked.
				foreach(RadioButton rb in radioButtons)
				{
					if(rb.Checked)
					{
						rb.Focus();
						break;
					}
				}
			}
			catch(System.Exception err)
			{
				// An error is only reported; the page is still shown.
				MessageBox.Show(StringTable.Format(Str.ERR_TASK_PROPERTIES, err.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is only disposed on explicit disposal, when it exists; the
			// base class is disposed in both cases.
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
		/// Layout values come from the resource file; every radio button's CheckedChanged is wired
		/// to OnBackupTypeChanged and Load to OnLoad.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCreateImageSchedule));
			this.labelCreateBackups = new System.Windows.Forms.Label();
			this.radioButtonOnce = new System.Windows.Forms.RadioButton();
			this.radioButtonWeekly = new System.Windows.Forms.RadioButton();
			this.radioButtonMonthly = new System.Windows.Forms.RadioButton();
			this.panelSchedulePages = new System.Windows.Forms.Panel();
			this.radioButtonIncrementalMonthly = new System.Windows.Forms.RadioButton();
			this.radioButtonIncrementalWeekly = new System.Windows.Forms.RadioButton();
			this.groupBoxDivider = new System.Windows.Forms.GroupBox();
			this.radioButtonSaveForLater = new System.Windows.Forms.RadioButton();
			this.radioButtonIncrementalSaveForLater = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// labelCreateBackups
			// 
			this.labelCreateBackups.AccessibleDescription = resources.GetString("labelCreateBackups.AccessibleDescription");
			this.labelCreateBackups.AccessibleName = resources.GetString("labelCreateBackups.AccessibleName");
			this.labelCreateBackups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelCreateBackups.Anchor")));
			this.labelCreateBackups.AutoSize = ((bool)(resources.GetObject("labelCreateBackups.AutoSize")));
			this.labelCreateBackups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelCreateBackups.Dock")));
			this.labelCreateBackups.Enabled = ((bool)(resources.GetObject("labelCreateBackups.Enabled")));
			this.labelCreateBackups.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelCreateBackups.Font = ((System.Drawing.Font)(resources.GetObject("labelCreateBackups.Font")));
			this.labelCreateBackups.Image = ((System.Drawing.Image)(resources.GetObject("labelCreateBackups.Image")));
			this.labelCreateBackups.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelCreateBackups.ImageAlign")));
			this.labelCreateBackups.ImageIndex = ((int)(resources.GetObject("labelCreateBackups.ImageIndex")));
			this.labelCreateBackups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelCreateBackups.ImeMode")));
			this.labelCreateBackups.Location = ((System.Drawing.Point)(resources.GetObject("labelCreateBackups.Location")));
			this.labelCreateBackups.Name = "labelCreateBackups";
			this.labelCreateBackups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelCreateBackups.RightToLeft")));
			this.labelCreateBackups.Size = ((System.Drawing.Size)(resources.GetObject("labelCreateBackups.Size")));
			this.labelCreateBackups.TabIndex = ((int)(resources.GetObject("labelCreateBackups.TabIndex")));
			this.labelCreateBackups.Text = resources.GetString("labelCreateBackups.Text");
			this.labelCreateBackups.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelCreateBackups.TextAlign")));
			this.labelCreateBackups.Visible = ((bool)(resources.GetObject("labelCreateBackups.Visible")));
			// 
			// radioButtonOnce
			// 
			this.radioButtonOnce.AccessibleDescription = resources.GetString("radioButtonOnce.AccessibleDescription");
			this.radioButtonOnce.AccessibleName = resources.GetString("radioButtonOnce.AccessibleName");
			this.radioButtonOnce.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonOnce.Anchor")));
			this.radioButtonOnce.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonOnce.Appearance")));
			this.radioButtonOnce.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonOnce.BackgroundImage")));
			this.radioButtonOnce.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonOnce.CheckAlign")));
			this.radioButtonOnce.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonOnce.Dock")));
			this.radioButtonOnce.Enabled = ((bool)(resources.GetObject("radioButtonOnce.Enabled")));
			this.radioButtonOnce.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonOnce.FlatStyle")));
			this.radioButtonOnce.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonOnce.Font")));
			this.radioButtonOnce.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonOnce.Image")));
			this.radioButtonOnce.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonOnce.ImageAlign")));
			this.radioButtonOnce.ImageIndex = ((int)(resources.GetObject("radioButtonOnce.ImageIndex")));
			this.radioButtonOnce.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonOnce.ImeMode")));
			this.radioButtonOnce.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonOnce.Location")));
			this.radioButtonOnce.Name = "radioButtonOnce";
			this.radioButtonOnce.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonOnce.RightToLeft")));
			this.radioButtonOnce.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonOnce.Size")));
			this.radioButtonOnce.TabIndex = ((int)(resources.GetObject("radioButtonOnce.TabIndex")));
			this.radioButtonOnce.Text = resources.GetString("radioButtonOnce.Text");
			this.radioButtonOnce.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonOnce.TextAlign")));
			this.radioButtonOnce.Visible = ((bool)(resources.GetObject("radioButtonOnce.Visible")));
			this.radioButtonOnce.CheckedChanged += new System.EventHandler(this.OnBackupTypeChanged);
			// 
			// radioButtonWeekly
			// 
			this.radioButtonWeekly.AccessibleDescription = resources.GetString("radioButtonWeekly.AccessibleDescription");
			this.radioButtonWeekly.AccessibleName = resources.GetString("radioButtonWeekly.AccessibleName");
			this.radioButtonWeekly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonWeekly.Anchor")));
			this.radioButtonWeekly.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonWeekly.Appearance")));
			this.radioButtonWeekly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonWeekly.BackgroundImage")));
			this.radioButtonWeekly.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonWeekly.CheckAlign")));
			this.radioButtonWeekly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonWeekly.Dock")));
			this.radioButtonWeekly.Enabled = ((bool)(resources.GetObject("radioButtonWeekly.Enabled")));
			this.radioButtonWeekly.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonWeekly.FlatStyle")));
			this.radioButtonWeekly.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonWeekly.Font")));
			this.radioButtonWeekly.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonWeekly.Image")));
			this.radioButtonWeekly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonWeekly.ImageAlign")));
			this.radioButtonWeekly.ImageIndex = ((int)(resources.GetObject("radioButtonWeekly.ImageIndex")));
			this.radioButtonWeekly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonWeekly.ImeMode")));
			this.radioButtonWeekly.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonWeekly.Location")));
			this.radioButtonWeekly.Name = "radioButtonWeekly";
			this.radioButtonWeekly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonWeekly.RightToLeft")));
			this.radioButtonWeekly.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonWeekly.Size")));
			this.radioButtonWeekly.TabIndex = ((int)(resources.GetObject("radioButtonWeekly.TabIndex")));
			this.radioButtonWeekly.Text = resources.GetString("radioButtonWeekly.Text");
			this.radioButtonWeekly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonWeekly.TextAlign")));
			this.radioButtonWeekly.Visible = ((bool)(resources.GetObject("radioButtonWeekly.Visible")));
			this.radioButtonWeekly.CheckedChanged += new System.EventHandler(this.OnBackupTypeChanged);
			// 
			// radioButtonMonthly
			// 
			this.radioButtonMonthly.AccessibleDescription = resources.GetString("radioButtonMonthly.AccessibleDescription");
			this.radioButtonMonthly.AccessibleName = resources.GetString("radioButtonMonthly.AccessibleName");
			this.radioButtonMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonMonthly.Anchor")));
			this.radioButtonMonthly.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonMonthly.Appearance")));
			this.radioButtonMonthly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonMonthly.BackgroundImage")));
			this.radioButtonMonthly.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonMonthly.CheckAlign")));
			this.radioButtonMonthly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonMonthly.Dock")));
			this.radioButtonMonthly.Enabled = ((bool)(resources.GetObject("radioButtonMonthly.Enabled")));
			this.radioButtonMonthly.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonMonthly.FlatStyle")));
			this.radioButtonMonthly.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonMonthly.Font")));
			this.radioButtonMonthly.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonMonthly.Image")));
			this.radioButtonMonthly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonMonthly.ImageAlign")));
			this.radioButtonMonthly.ImageIndex = ((int)(resources.GetObject("radioButtonMonthly.ImageIndex")));
			this.radioButtonMonthly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonMonthly.ImeMode")));
			this.radioButtonMonthly.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonMonthly.Location")));
			this.radioButtonMonthly.Name = "radioButtonMonthly";
			this.radioButtonMonthly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonMonthly.RightToLeft")));
			this.radioButtonMonthly.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonMonthly.Size")));
			this.radioButtonMonthly.TabIndex = ((int)(resources.GetObject("radioButtonMonthly.TabIndex")));
			this.radioButtonMonthly.Text = resources.GetString("radioButtonMonthly.Text");
			this.radioButtonMonthly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonMonthly.TextAlign")));
			this.radioButtonMonthly.Visible = ((bool)(resources.GetObject("radioButtonMonthly.Visible")));
			this.radioButtonMonthly.CheckedChanged += new System.EventHandler(this.OnBackupTypeChanged);
			// 
			// panelSchedulePages
			// 
			this.panelSchedulePages.AccessibleDescription = resources.GetString("panelSchedulePages.AccessibleDescription");
			this.panelSchedulePages.AccessibleName = resources.GetString("panelSchedulePages.AccessibleName");
			this.panelSchedulePages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelSchedulePages.Anchor")));
			this.panelSchedulePages.AutoScroll = ((bool)(resources.GetObject("panelSchedulePages.AutoScroll")));
			this.panelSchedulePages.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelSchedulePages.AutoScrollMargin")));
			this.panelSchedulePages.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelSchedulePages.AutoScrollMinSize")));
			this.panelSchedulePages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSchedulePages.BackgroundImage")));
			this.panelSchedulePages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelSchedulePages.Dock")));
			this.panelSchedulePages.Enabled = ((bool)(resources.GetObject("panelSchedulePages.Enabled")));
			this.panelSchedulePages.Font = ((System.Drawing.Font)(resources.GetObject("panelSchedulePages.Font")));
			this.panelSchedulePages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelSchedulePages.ImeMode")));
			this.panelSchedulePages.Location = ((System.Drawing.Point)(resources.GetObject("panelSchedulePages.Location")));
			this.panelSchedulePages.Name = "panelSchedulePages";
			this.panelSchedulePages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelSchedulePages.RightToLeft")));
			this.panelSchedulePages.Size = ((System.Drawing.Size)(resources.GetObject("panelSchedulePages.Size")));
			this.panelSchedulePages.TabIndex = ((int)(resources.GetObject("panelSchedulePages.TabIndex")));
			this.panelSchedulePages.Text = resources.GetString("panelSchedulePages.Text");
			this.panelSchedulePages.Visible = ((bool)(resources.GetObject("panelSchedulePages.Visible")));
			// 
			// radioButtonIncrementalMonthly
			// 
			this.radioButtonIncrementalMonthly.AccessibleDescription = resources.GetString("radioButtonIncrementalMonthly.AccessibleDescription");
			this.radioButtonIncrementalMonthly.AccessibleName = resources.GetString("radioButtonIncrementalMonthly.AccessibleName");
			this.radioButtonIncrementalMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonIncrementalMonthly.Anchor")));
			this.radioButtonIncrementalMonthly.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonIncrementalMonthly.Appearance")));
			this.radioButtonIncrementalMonthly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonIncrementalMonthly.BackgroundImage")));
			this.radioButtonIncrementalMonthly.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIncrementalMonthly.CheckAlign")));
			this.radioButtonIncrementalMonthly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonIncrementalMonthly.Dock")));
			this.radioButtonIncrementalMonthly.Enabled = ((bool)(resources.GetObject("radioButtonIncrementalMonthly.Enabled")));
			this.radioButtonIncrementalMonthly.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonIncrementalMonthly.FlatStyle")));
			this.radioButtonIncrementalMonthly.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonIncrementalMonthly.Font")));
			this.radioButtonIncrementalMonthly.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonIncrementalMonthly.Image")));
			this.radioButtonIncrementalMonthly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIncrementalMonthly.ImageAlign")));
			this.radioButtonIncrementalMonthly.ImageIndex = ((int)(resources.GetObject("radioButtonIncrementalMonthly.ImageIndex")));
			this.radioButtonIncrementalMonthly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonIncrementalMonthly.ImeMode")));
			this.radioButtonIncrementalMonthly.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonIncrementalMonthly.Location")));
			this.radioButtonIncrementalMonthly.Name = "radioButtonIncrementalMonthly";
			this.radioButtonIncrementalMonthly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonIncrementalMonthly.RightToLeft")));
			this.radioButtonIncrementalMonthly.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonIncrementalMonthly.Size")));
			this.radioButtonIncrementalMonthly.TabIndex = ((int)(resources.GetObject("radioButtonIncrementalMonthly.TabIndex")));
			this.radioButtonIncrementalMonthly.Text = resources.GetString("radioButtonIncrementalMonthly.Text");
			this.radioButtonIncrementalMonthly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIncrementalMonthly.TextAlign")));
			this.radioButtonIncrementalMonthly.Visible = ((bool)(resources.GetObject("radioButtonIncrementalMonthly.Visible")));
			this.radioButtonIncrementalMonthly.CheckedChanged += new System.EventHandler(this.OnBackupTypeChanged);
			// 
			// radioButtonIncrementalWeekly
			// 
			this.radioButtonIncrementalWeekly.AccessibleDescription = resources.GetString("radioButtonIncrementalWeekly.AccessibleDescription");
			this.radioButtonIncrementalWeekly.AccessibleName = resources.GetString("radioButtonIncrementalWeekly.AccessibleName");
			this.radioButtonIncrementalWeekly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonIncrementalWeekly.Anchor")));
			this.radioButtonIncrementalWeekly.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonIncrementalWeekly.Appearance")));
			this.radioButtonIncrementalWeekly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonIncrementalWeekly.BackgroundImage")));
			this.radioButtonIncrementalWeekly.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIncrementalWeekly.CheckAlign")));
			this.radioButtonIncrementalWeekly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonIncrementalWeekly.Dock")));
			this.radioButtonIncrementalWeekly.Enabled = ((bool)(resources.GetObject("radioButtonIncrementalWeekly.Enabled")));
			this.radioButtonIncrementalWeekly.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonIncrementalWeekly.FlatStyle")));
			this.radioButtonIncrementalWeekly.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonIncrementalWeekly.Font")));
			this.radioButtonIncrementalWeekly.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonIncrementalWeekly.Image")));
			this.radioButtonIncrementalWeekly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIncrementalWeekly.ImageAlign")));
			this.radioButtonIncrementalWeekly.ImageIndex = ((int)(resources.GetObject("radioButtonIncrementalWeekly.ImageIndex")));
			this.radioButtonIncrementalWeekly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonIncrementalWeekly.ImeMode")));
			this.radioButtonIncrementalWeekly.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonIncrementalWeekly.Location")));
			this.radioButtonIncrementalWeekly.Name = "radioButtonIncrementalWeekly";
			this.radioButtonIncrementalWeekly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonIncrementalWeekly.RightToLeft")));
			this.radioButtonIncrementalWeekly.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonIncrementalWeekly.Size")));
			this.radioButtonIncrementalWeekly.TabIndex = ((int)(resources.GetObject("radioButtonIncrementalWeekly.TabIndex")));
			this.radioButtonIncrementalWeekly.Text = resources.GetString("radioButtonIncrementalWeekly.Text");
			this.radioButtonIncrementalWeekly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIncrementalWeekly.TextAlign")));
			this.radioButtonIncrementalWeekly.Visible = ((bool)(resources.GetObject("radioButtonIncrementalWeekly.Visible")));
			this.radioButtonIncrementalWeekly.CheckedChanged += new System.EventHandler(this.OnBackupTypeChanged);
			// 
			// groupBoxDivider
			// 
			this.groupBoxDivider.AccessibleDescription = resources.GetString("groupBoxDivider.AccessibleDescription");
			this.groupBoxDivider.AccessibleName = resources.GetString("groupBoxDivider.AccessibleName");
			this.groupBoxDivider.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxDivider.Anchor")));
			this.groupBoxDivider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxDivider.BackgroundImage")));
			this.groupBoxDivider.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxDivider.Dock")));
			this.groupBoxDivider.Enabled = ((bool)(resources.GetObject("groupBoxDivider.Enabled")));
			this.groupBoxDivider.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxDivider.Font")));
			this.groupBoxDivider.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxDivider.ImeMode")));
			this.groupBoxDivider.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxDivider.Location")));
			this.groupBoxDivider.Name = "groupBoxDivider";
			this.groupBoxDivider.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxDivider.RightToLeft")));
			this.groupBoxDivider.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxDivider.Size")));
			this.groupBoxDivider.TabIndex = ((int)(resources.GetObject("groupBoxDivider.TabIndex")));
			this.groupBoxDivider.TabStop = false;
			this.groupBoxDivider.Text = resources.GetString("groupBoxDivider.Text");
			this.groupBoxDivider.Visible = ((bool)(resources.GetObject("groupBoxDivider.Visible")));
			// 
			// radioButtonSaveForLater
			// 
			this.radioButtonSaveForLater.AccessibleDescription = resources.GetString("radioButtonSaveForLater.AccessibleDescription");
			this.radioButtonSaveForLater.AccessibleName = resources.GetString("radioButtonSaveForLater.AccessibleName");
			this.radioButtonSaveForLater.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonSaveForLater.Anchor")));
			this.radioButtonSaveForLater.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonSaveForLater.Appearance")));
			this.radioButtonSaveForLater.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonSaveForLater.BackgroundImage")));
			this.radioButtonSaveForLater.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSaveForLater.CheckAlign")));
			this.radioButtonSaveForLater.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonSaveForLater.Dock")));
			this.radioButtonSaveForLater.Enabled = ((bool)(resources.GetObject("radioButtonSaveForLater.Enabled")));
			this.radioButtonSaveForLater.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonSaveForLater.FlatStyle")));
			this.radioButtonSaveForLater.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonSaveForLater.Font")));
			this.radioButtonSaveForLater.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonSaveForLater.Image")));
			this.radioButtonSaveForLater.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSaveForLater.ImageAlign")));
			this.radioButtonSaveForLater.ImageIndex = ((int)(resources.GetObject("radioButtonSaveForLater.ImageIndex")));
			this.radioButtonSaveForLater.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonSaveForLater.ImeMode")));
			this.radioButtonSaveForLater.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonSaveForLater.Location")));
			this.radioButtonSaveForLater.Name = "radioButtonSaveForLater";
			this.radioButtonSaveForLater.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonSaveForLater.RightToLeft")));
			this.radioButtonSaveForLater.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonSaveForLater.Size")));
			this.radioButtonSaveForLater.TabIndex = ((int)(resources.GetObject("radioButtonSaveForLater.TabIndex")));
			this.radioButtonSaveForLater.Text = resources.GetString("radioButtonSaveForLater.Text");
			this.radioButtonSaveForLater.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonSaveForLater.TextAlign")));
			this.radioButtonSaveForLater.Visible = ((bool)(resources.GetObject("radioButtonSaveForLater.Visible")));
			this.radioButtonSaveForLater.CheckedChanged += new System.EventHandler(this.OnBackupTypeChanged);
			// 
			// radioButtonIncrementalSaveForLater
			// 
			this.radioButtonIncrementalSaveForLater.AccessibleDescription = resources.GetString("radioButtonIncrementalSaveForLater.AccessibleDescription");
			this.radioButtonIncrementalSaveForLater.AccessibleName = resources.GetString("radioButtonIncrementalSaveForLater.AccessibleName");
			this.radioButtonIncrementalSaveForLater.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonIncrementalSaveForLater.Anchor")));
			this.radioButtonIncrementalSaveForLater.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonIncrementalSaveForLater.Appearance")));
			this.radioButtonIncrementalSaveForLater.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonIncrementalSaveForLater.BackgroundImage")));
			this.radioButtonIncrementalSaveForLater.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIncrementalSaveForLater.CheckAlign")));
			this.radioButtonIncrementalSaveForLater.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonIncrementalSaveForLater.Dock")));
			this.radioButtonIncrementalSaveForLater.Enabled = ((bool)(resources.GetObject("radioButtonIncrementalSaveForLater.Enabled")));
			this.radioButtonIncrementalSaveForLater.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonIncrementalSaveForLater.FlatStyle")));
			this.radioButtonIncrementalSaveForLater.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonIncrementalSaveForLater.Font")));
			this.radioButtonIncrementalSaveForLater.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonIncrementalSaveForLater.Image")));
			this.radioButtonIncrementalSaveForLater.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIncrementalSaveForLater.ImageAlign")));
			this.radioButtonIncrementalSaveForLater.ImageIndex = ((int)(resources.GetObject("radioButtonIncrementalSaveForLater.ImageIndex")));
			this.radioButtonIncrementalSaveForLater.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonIncrementalSaveForLater.ImeMode")));
			this.radioButtonIncrementalSaveForLater.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonIncrementalSaveForLater.Location")));
			this.radioButtonIncrementalSaveForLater.Name = "radioButtonIncrementalSaveForLater";
			this.radioButtonIncrementalSaveForLater.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonIncrementalSaveForLater.RightToLeft")));
			this.radioButtonIncrementalSaveForLater.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonIncrementalSaveForLater.Size")));
			this.radioButtonIncrementalSaveForLater.TabIndex = ((int)(resources.GetObject("radioButtonIncrementalSaveForLater.TabIndex")));
			this.radioButtonIncrementalSaveForLater.Text = resources.GetString("radioButtonIncrementalSaveForLater.Text");
			this.radioButtonIncrementalSaveForLater.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIncrementalSaveForLater.TextAlign")));
			this.radioButtonIncrementalSaveForLater.Visible = ((bool)(resources.GetObject("radioButtonIncrementalSaveForLater.Visible")));
			this.radioButtonIncrementalSaveForLater.CheckedChanged += new System.EventHandler(this.OnBackupTypeChanged);
			// 
			// WizPageCreateImageSchedule
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.radioButtonIncrementalSaveForLater,
																		  this.radioButtonSaveForLater,
																		  this.groupBoxDivider,
																		  this.radioButtonIncrementalMonthly,
																		  this.radioButtonIncrementalWeekly,
																		  this.panelSchedulePages,
																		  this.radioButtonMonthly,
																		  this.radioButtonWeekly,
																		  this.radioButtonOnce,
																		  this.labelCreateBackups});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.HeaderDescription = "Specify when an image should be created for this volume.";
			this.HeaderTitle = "Schedule Image";
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageCreateImageSchedule";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
	}
}
