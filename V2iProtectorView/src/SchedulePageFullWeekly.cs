/*
 * Provides a schedule page for full backups that repeat on chosen days of the week at one start
 * time. The constructor sets localized text and defaults the start time to a whole minute at least
 * five minutes ahead. InitializePage loads a weekday-repeat task with no incremental task into the
 * seven day boxes and the time picker. RetrieveData does the reverse, building a fresh task from
 * those controls, and returns false after a message when no day is checked. The two must agree on
 * the day bits and the weekday interval so that a saved task reloads into this page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Text;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for SchedulePageFullWeekly.
	/// </summary>
	public class SchedulePageFullWeekly : SchedulePage
	{
		private System.Windows.Forms.GroupBox groupBoxFullBackups;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
		private System.Windows.Forms.Label labelStartTime;
		/// <summary>
		/// The seven day boxes each map to one ePQDAYOFWEEK value, read as a bit in InitializePage
		/// and passed to AddRepeatDay in RetrieveData.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxSat;
		private System.Windows.Forms.CheckBox checkBoxFri;
		private System.Windows.Forms.CheckBox checkBoxThu;
		private System.Windows.Forms.CheckBox checkBoxWed;
		private System.Windows.Forms.CheckBox checkBoxTue;
		private System.Windows.Forms.CheckBox checkBoxMon;
		private System.Windows.Forms.CheckBox checkBoxSun;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SchedulePageFullWeekly()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Type is inherited from SchedulePage, and this page always reports the full image
			// type.
			Type = PQV2IOBJLib.eIMAGE_TYPE.eIMAGE_FULL;
			// These localized texts must follow InitializeComponent, which creates the controls
			// and would otherwise overwrite Text with the designer's resource strings.
			labelStartTime.Text = StringTable.GetString(Str.LABEL_SCHEDULEPAGEFULLWEEKLY_STARTTIME);
			checkBoxSat.Text = StringTable.GetString(Str.DAYOFWEEK_SAT);
			checkBoxFri.Text = StringTable.GetString(Str.DAYOFWEEK_FRI);
			checkBoxThu.Text = StringTable.GetString(Str.DAYOFWEEK_THU);
			checkBoxWed.Text = StringTable.GetString(Str.DAYOFWEEK_WED);
			checkBoxTue.Text = StringTable.GetString(Str.DAYOFWEEK_TUE);
			checkBoxMon.Text = StringTable.GetString(Str.DAYOFWEEK_MON);
			checkBoxSun.Text = StringTable.GetString(Str.DAYOFWEEK_SUN);
			groupBoxFullBackups.Text = StringTable.GetString(Str.GB_SCHEDULEPAGEFULLWEEKLY_FULLBACKUPS);

			// If the seconds are already zero, the next step still adds a full 60 seconds, so
			// 10:07:00 becomes 10:08:00.
			DateTime CurrentTime = DateTime.Now.AddMinutes (5);
			// Rounds up to the next whole minute, e.g. 10:02:17 plus 5 minutes is 10:07:17, plus
			// 43 seconds gives 10:08:00.
			CurrentTime = CurrentTime.AddSeconds (60-CurrentTime.Second);
			// Because the picker shows only the time, the date part stays today's, or tomorrow's
			// near midnight, unless InitializePage replaces it.
			dateTimePickerStartTime.Value = CurrentTime;
			// Replaces the designer's "hh:mm tt" so the picker shows 12- or 24-hour time to match
			// the user's culture.
			dateTimePickerStartTime.CustomFormat = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, and base.Dispose runs
			// in both cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SchedulePageFullWeekly));
			this.groupBoxFullBackups = new System.Windows.Forms.GroupBox();
			this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
			this.labelStartTime = new System.Windows.Forms.Label();
			this.checkBoxSat = new System.Windows.Forms.CheckBox();
			this.checkBoxFri = new System.Windows.Forms.CheckBox();
			this.checkBoxThu = new System.Windows.Forms.CheckBox();
			this.checkBoxWed = new System.Windows.Forms.CheckBox();
			this.checkBoxTue = new System.Windows.Forms.CheckBox();
			this.checkBoxMon = new System.Windows.Forms.CheckBox();
			this.checkBoxSun = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// groupBoxFullBackups
			// 
			this.groupBoxFullBackups.AccessibleDescription = ((string)(resources.GetObject("groupBoxFullBackups.AccessibleDescription")));
			this.groupBoxFullBackups.AccessibleName = ((string)(resources.GetObject("groupBoxFullBackups.AccessibleName")));
			this.groupBoxFullBackups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxFullBackups.Anchor")));
			this.groupBoxFullBackups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxFullBackups.BackgroundImage")));
			this.groupBoxFullBackups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxFullBackups.Dock")));
			this.groupBoxFullBackups.Enabled = ((bool)(resources.GetObject("groupBoxFullBackups.Enabled")));
			this.groupBoxFullBackups.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxFullBackups.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxFullBackups.Font")));
			this.groupBoxFullBackups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxFullBackups.ImeMode")));
			this.groupBoxFullBackups.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxFullBackups.Location")));
			this.groupBoxFullBackups.Name = "groupBoxFullBackups";
			this.groupBoxFullBackups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxFullBackups.RightToLeft")));
			this.groupBoxFullBackups.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxFullBackups.Size")));
			this.groupBoxFullBackups.TabIndex = ((int)(resources.GetObject("groupBoxFullBackups.TabIndex")));
			this.groupBoxFullBackups.TabStop = false;
			this.groupBoxFullBackups.Text = resources.GetString("groupBoxFullBackups.Text");
			this.groupBoxFullBackups.Visible = ((bool)(resources.GetObject("groupBoxFullBackups.Visible")));
			// 
			// dateTimePickerStartTime
			// 
			this.dateTimePickerStartTime.AccessibleDescription = ((string)(resources.GetObject("dateTimePickerStartTime.AccessibleDescription")));
			this.dateTimePickerStartTime.AccessibleName = ((string)(resources.GetObject("dateTimePickerStartTime.AccessibleName")));
			this.dateTimePickerStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dateTimePickerStartTime.Anchor")));
			this.dateTimePickerStartTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dateTimePickerStartTime.BackgroundImage")));
			this.dateTimePickerStartTime.CalendarFont = ((System.Drawing.Font)(resources.GetObject("dateTimePickerStartTime.CalendarFont")));
			this.dateTimePickerStartTime.CustomFormat = "hh:mm tt";
			this.dateTimePickerStartTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerStartTime.Dock")));
			this.dateTimePickerStartTime.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dateTimePickerStartTime.DropDownAlign")));
			this.dateTimePickerStartTime.Enabled = ((bool)(resources.GetObject("dateTimePickerStartTime.Enabled")));
			this.dateTimePickerStartTime.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerStartTime.Font")));
			this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStartTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dateTimePickerStartTime.ImeMode")));
			this.dateTimePickerStartTime.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerStartTime.Location")));
			this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
			this.dateTimePickerStartTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dateTimePickerStartTime.RightToLeft")));
			this.dateTimePickerStartTime.ShowUpDown = true;
			this.dateTimePickerStartTime.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerStartTime.Size")));
			this.dateTimePickerStartTime.TabIndex = ((int)(resources.GetObject("dateTimePickerStartTime.TabIndex")));
			this.dateTimePickerStartTime.Value = new System.DateTime(2003, 3, 6, 6, 0, 0, 0);
			this.dateTimePickerStartTime.Visible = ((bool)(resources.GetObject("dateTimePickerStartTime.Visible")));
			// 
			// labelStartTime
			// 
			this.labelStartTime.AccessibleDescription = ((string)(resources.GetObject("labelStartTime.AccessibleDescription")));
			this.labelStartTime.AccessibleName = ((string)(resources.GetObject("labelStartTime.AccessibleName")));
			this.labelStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelStartTime.Anchor")));
			this.labelStartTime.AutoSize = ((bool)(resources.GetObject("labelStartTime.AutoSize")));
			this.labelStartTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelStartTime.Dock")));
			this.labelStartTime.Enabled = ((bool)(resources.GetObject("labelStartTime.Enabled")));
			this.labelStartTime.Font = ((System.Drawing.Font)(resources.GetObject("labelStartTime.Font")));
			this.labelStartTime.Image = ((System.Drawing.Image)(resources.GetObject("labelStartTime.Image")));
			this.labelStartTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelStartTime.ImageAlign")));
			this.labelStartTime.ImageIndex = ((int)(resources.GetObject("labelStartTime.ImageIndex")));
			this.labelStartTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelStartTime.ImeMode")));
			this.labelStartTime.Location = ((System.Drawing.Point)(resources.GetObject("labelStartTime.Location")));
			this.labelStartTime.Name = "labelStartTime";
			this.labelStartTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelStartTime.RightToLeft")));
			this.labelStartTime.Size = ((System.Drawing.Size)(resources.GetObject("labelStartTime.Size")));
			this.labelStartTime.TabIndex = ((int)(resources.GetObject("labelStartTime.TabIndex")));
			this.labelStartTime.Text = resources.GetString("labelStartTime.Text");
			this.labelStartTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelStartTime.TextAlign")));
			this.labelStartTime.Visible = ((bool)(resources.GetObject("labelStartTime.Visible")));
			// 
			// checkBoxSat
			// 
			this.checkBoxSat.AccessibleDescription = ((string)(resources.GetObject("checkBoxSat.AccessibleDescription")));
			this.checkBoxSat.AccessibleName = ((string)(resources.GetObject("checkBoxSat.AccessibleName")));
			this.checkBoxSat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxSat.Anchor")));
			this.checkBoxSat.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxSat.Appearance")));
			this.checkBoxSat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxSat.BackgroundImage")));
			this.checkBoxSat.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSat.CheckAlign")));
			this.checkBoxSat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxSat.Dock")));
			this.checkBoxSat.Enabled = ((bool)(resources.GetObject("checkBoxSat.Enabled")));
			this.checkBoxSat.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxSat.FlatStyle")));
			this.checkBoxSat.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxSat.Font")));
			this.checkBoxSat.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxSat.Image")));
			this.checkBoxSat.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSat.ImageAlign")));
			this.checkBoxSat.ImageIndex = ((int)(resources.GetObject("checkBoxSat.ImageIndex")));
			this.checkBoxSat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxSat.ImeMode")));
			this.checkBoxSat.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxSat.Location")));
			this.checkBoxSat.Name = "checkBoxSat";
			this.checkBoxSat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxSat.RightToLeft")));
			this.checkBoxSat.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxSat.Size")));
			this.checkBoxSat.TabIndex = ((int)(resources.GetObject("checkBoxSat.TabIndex")));
			this.checkBoxSat.Text = resources.GetString("checkBoxSat.Text");
			this.checkBoxSat.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSat.TextAlign")));
			this.checkBoxSat.Visible = ((bool)(resources.GetObject("checkBoxSat.Visible")));
			// 
			// checkBoxFri
			// 
			this.checkBoxFri.AccessibleDescription = ((string)(resources.GetObject("checkBoxFri.AccessibleDescription")));
			this.checkBoxFri.AccessibleName = ((string)(resources.GetObject("checkBoxFri.AccessibleName")));
			this.checkBoxFri.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxFri.Anchor")));
			this.checkBoxFri.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxFri.Appearance")));
			this.checkBoxFri.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxFri.BackgroundImage")));
			this.checkBoxFri.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxFri.CheckAlign")));
			this.checkBoxFri.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxFri.Dock")));
			this.checkBoxFri.Enabled = ((bool)(resources.GetObject("checkBoxFri.Enabled")));
			this.checkBoxFri.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxFri.FlatStyle")));
			this.checkBoxFri.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxFri.Font")));
			this.checkBoxFri.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxFri.Image")));
			this.checkBoxFri.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxFri.ImageAlign")));
			this.checkBoxFri.ImageIndex = ((int)(resources.GetObject("checkBoxFri.ImageIndex")));
			this.checkBoxFri.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxFri.ImeMode")));
			this.checkBoxFri.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxFri.Location")));
			this.checkBoxFri.Name = "checkBoxFri";
			this.checkBoxFri.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxFri.RightToLeft")));
			this.checkBoxFri.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxFri.Size")));
			this.checkBoxFri.TabIndex = ((int)(resources.GetObject("checkBoxFri.TabIndex")));
			this.checkBoxFri.Text = resources.GetString("checkBoxFri.Text");
			this.checkBoxFri.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxFri.TextAlign")));
			this.checkBoxFri.Visible = ((bool)(resources.GetObject("checkBoxFri.Visible")));
			// 
			// checkBoxThu
			// 
			this.checkBoxThu.AccessibleDescription = ((string)(resources.GetObject("checkBoxThu.AccessibleDescription")));
			this.checkBoxThu.AccessibleName = ((string)(resources.GetObject("checkBoxThu.AccessibleName")));
			this.checkBoxThu.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxThu.Anchor")));
			this.checkBoxThu.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxThu.Appearance")));
			this.checkBoxThu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxThu.BackgroundImage")));
			this.checkBoxThu.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxThu.CheckAlign")));
			this.checkBoxThu.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxThu.Dock")));
			this.checkBoxThu.Enabled = ((bool)(resources.GetObject("checkBoxThu.Enabled")));
			this.checkBoxThu.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxThu.FlatStyle")));
			this.checkBoxThu.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxThu.Font")));
			this.checkBoxThu.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxThu.Image")));
			this.checkBoxThu.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxThu.ImageAlign")));
			this.checkBoxThu.ImageIndex = ((int)(resources.GetObject("checkBoxThu.ImageIndex")));
			this.checkBoxThu.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxThu.ImeMode")));
			this.checkBoxThu.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxThu.Location")));
			this.checkBoxThu.Name = "checkBoxThu";
			this.checkBoxThu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxThu.RightToLeft")));
			this.checkBoxThu.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxThu.Size")));
			this.checkBoxThu.TabIndex = ((int)(resources.GetObject("checkBoxThu.TabIndex")));
			this.checkBoxThu.Text = resources.GetString("checkBoxThu.Text");
			this.checkBoxThu.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxThu.TextAlign")));
			this.checkBoxThu.Visible = ((bool)(resources.GetObject("checkBoxThu.Visible")));
			// 
			// checkBoxWed
			// 
			this.checkBoxWed.AccessibleDescription = ((string)(resources.GetObject("checkBoxWed.AccessibleDescription")));
			this.checkBoxWed.AccessibleName = ((string)(resources.GetObject("checkBoxWed.AccessibleName")));
			this.checkBoxWed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxWed.Anchor")));
			this.checkBoxWed.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxWed.Appearance")));
			this.checkBoxWed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxWed.BackgroundImage")));
			this.checkBoxWed.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxWed.CheckAlign")));
			this.checkBoxWed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxWed.Dock")));
			this.checkBoxWed.Enabled = ((bool)(resources.GetObject("checkBoxWed.Enabled")));
			this.checkBoxWed.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxWed.FlatStyle")));
			this.checkBoxWed.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxWed.Font")));
			this.checkBoxWed.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxWed.Image")));
			this.checkBoxWed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxWed.ImageAlign")));
			this.checkBoxWed.ImageIndex = ((int)(resources.GetObject("checkBoxWed.ImageIndex")));
			this.checkBoxWed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxWed.ImeMode")));
			this.checkBoxWed.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxWed.Location")));
			this.checkBoxWed.Name = "checkBoxWed";
			this.checkBoxWed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxWed.RightToLeft")));
			this.checkBoxWed.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxWed.Size")));
			this.checkBoxWed.TabIndex = ((int)(resources.GetObject("checkBoxWed.TabIndex")));
			this.checkBoxWed.Text = resources.GetString("checkBoxWed.Text");
			this.checkBoxWed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxWed.TextAlign")));
			this.checkBoxWed.Visible = ((bool)(resources.GetObject("checkBoxWed.Visible")));
			this.checkBoxWed.CheckedChanged += new System.EventHandler(this.checkBoxWed_CheckedChanged);
			// 
			// checkBoxTue
			// 
			this.checkBoxTue.AccessibleDescription = ((string)(resources.GetObject("checkBoxTue.AccessibleDescription")));
			this.checkBoxTue.AccessibleName = ((string)(resources.GetObject("checkBoxTue.AccessibleName")));
			this.checkBoxTue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxTue.Anchor")));
			this.checkBoxTue.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxTue.Appearance")));
			this.checkBoxTue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxTue.BackgroundImage")));
			this.checkBoxTue.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxTue.CheckAlign")));
			this.checkBoxTue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxTue.Dock")));
			this.checkBoxTue.Enabled = ((bool)(resources.GetObject("checkBoxTue.Enabled")));
			this.checkBoxTue.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxTue.FlatStyle")));
			this.checkBoxTue.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxTue.Font")));
			this.checkBoxTue.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTue.Image")));
			this.checkBoxTue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxTue.ImageAlign")));
			this.checkBoxTue.ImageIndex = ((int)(resources.GetObject("checkBoxTue.ImageIndex")));
			this.checkBoxTue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxTue.ImeMode")));
			this.checkBoxTue.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxTue.Location")));
			this.checkBoxTue.Name = "checkBoxTue";
			this.checkBoxTue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxTue.RightToLeft")));
			this.checkBoxTue.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxTue.Size")));
			this.checkBoxTue.TabIndex = ((int)(resources.GetObject("checkBoxTue.TabIndex")));
			this.checkBoxTue.Text = resources.GetString("checkBoxTue.Text");
			this.checkBoxTue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxTue.TextAlign")));
			this.checkBoxTue.Visible = ((bool)(resources.GetObject("checkBoxTue.Visible")));
			this.checkBoxTue.CheckedChanged += new System.EventHandler(this.checkBoxTue_CheckedChanged);
			// 
			// checkBoxMon
			// 
			this.checkBoxMon.AccessibleDescription = ((string)(resources.GetObject("checkBoxMon.AccessibleDescription")));
			this.checkBoxMon.AccessibleName = ((string)(resources.GetObject("checkBoxMon.AccessibleName")));
			this.checkBoxMon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxMon.Anchor")));
			this.checkBoxMon.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxMon.Appearance")));
			this.checkBoxMon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxMon.BackgroundImage")));
			this.checkBoxMon.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxMon.CheckAlign")));
			this.checkBoxMon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxMon.Dock")));
			this.checkBoxMon.Enabled = ((bool)(resources.GetObject("checkBoxMon.Enabled")));
			this.checkBoxMon.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxMon.FlatStyle")));
			this.checkBoxMon.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxMon.Font")));
			this.checkBoxMon.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxMon.Image")));
			this.checkBoxMon.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxMon.ImageAlign")));
			this.checkBoxMon.ImageIndex = ((int)(resources.GetObject("checkBoxMon.ImageIndex")));
			this.checkBoxMon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxMon.ImeMode")));
			this.checkBoxMon.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxMon.Location")));
			this.checkBoxMon.Name = "checkBoxMon";
			this.checkBoxMon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxMon.RightToLeft")));
			this.checkBoxMon.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxMon.Size")));
			this.checkBoxMon.TabIndex = ((int)(resources.GetObject("checkBoxMon.TabIndex")));
			this.checkBoxMon.Text = resources.GetString("checkBoxMon.Text");
			this.checkBoxMon.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxMon.TextAlign")));
			this.checkBoxMon.Visible = ((bool)(resources.GetObject("checkBoxMon.Visible")));
			// 
			// checkBoxSun
			// 
			this.checkBoxSun.AccessibleDescription = ((string)(resources.GetObject("checkBoxSun.AccessibleDescription")));
			this.checkBoxSun.AccessibleName = ((string)(resources.GetObject("checkBoxSun.AccessibleName")));
			this.checkBoxSun.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxSun.Anchor")));
			this.checkBoxSun.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxSun.Appearance")));
			this.checkBoxSun.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxSun.BackgroundImage")));
			this.checkBoxSun.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSun.CheckAlign")));
			this.checkBoxSun.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxSun.Dock")));
			this.checkBoxSun.Enabled = ((bool)(resources.GetObject("checkBoxSun.Enabled")));
			this.checkBoxSun.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxSun.FlatStyle")));
			this.checkBoxSun.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxSun.Font")));
			this.checkBoxSun.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxSun.Image")));
			this.checkBoxSun.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSun.ImageAlign")));
			this.checkBoxSun.ImageIndex = ((int)(resources.GetObject("checkBoxSun.ImageIndex")));
			this.checkBoxSun.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxSun.ImeMode")));
			this.checkBoxSun.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxSun.Location")));
			this.checkBoxSun.Name = "checkBoxSun";
			this.checkBoxSun.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxSun.RightToLeft")));
			this.checkBoxSun.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxSun.Size")));
			this.checkBoxSun.TabIndex = ((int)(resources.GetObject("checkBoxSun.TabIndex")));
			this.checkBoxSun.Text = resources.GetString("checkBoxSun.Text");
			this.checkBoxSun.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSun.TextAlign")));
			this.checkBoxSun.Visible = ((bool)(resources.GetObject("checkBoxSun.Visible")));
			// 
			// SchedulePageFullWeekly
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.dateTimePickerStartTime,
																		  this.labelStartTime,
																		  this.checkBoxSat,
																		  this.checkBoxFri,
																		  this.checkBoxThu,
																		  this.checkBoxWed,
																		  this.checkBoxTue,
																		  this.checkBoxMon,
																		  this.checkBoxSun,
																		  this.groupBoxFullBackups});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SchedulePageFullWeekly";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitializePage(PQSCHEDULERLib.Task BaseOrFull, PQSCHEDULERLib.Task Incremental)
		{
			// After the base call, m_BaseOrFull and m_Incremental are read as inherited fields,
			// and with no full task the constructor's defaults remain.
			base.InitializePage (BaseOrFull, Incremental);
			if (m_BaseOrFull == null)
				return;

			// Loads only a weekday-repeat schedule that has no incremental task; anything else
			// keeps the constructor's defaults.
			if ((m_BaseOrFull.RepeatInterval == 
				PQSCHEDULERLib.eINTERVAL.eINTERVAL_WEEKDAY)
				&& (m_Incremental == null))
			{
				// RepeatOn is a bit mask where bit n is set when day value n is chosen, e.g. bit 1
				// << ePQ_MON for Monday.
				uint daysOfWeek = (uint) m_BaseOrFull.RepeatOn;
				// Every box is set or cleared explicitly, so earlier state never survives. For
				// example, a mask holding only the Monday bit checks Monday and unchecks the other
				// six.
				if ((daysOfWeek & (1u << (int) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_SUN)) != 0)
					checkBoxSun.Checked = true;
				else
					checkBoxSun.Checked = false;
				if ((daysOfWeek & (1u << (int) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_MON)) != 0)
					checkBoxMon.Checked = true;
				else
					checkBoxMon.Checked = false;
				if ((daysOfWeek & (1u << (int) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_TUE)) != 0)
					checkBoxTue.Checked = true;
				else
					checkBoxTue.Checked = false;
				if ((daysOfWeek & (1u << (int) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_WED)) != 0)
					checkBoxWed.Checked = true;
				else
					checkBoxWed.Checked = false;
				if ((daysOfWeek & (1u << (int) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_THU)) != 0)
					checkBoxThu.Checked = true;
				else
					checkBoxThu.Checked = false;
				if ((daysOfWeek & (1u << (int) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_FRI)) != 0)
					checkBoxFri.Checked = true;
				else
					checkBoxFri.Checked = false;
				if ((daysOfWeek & (1u << (int) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_SAT)) != 0)
					checkBoxSat.Checked = true;
				else
					checkBoxSat.Checked = false;

				// The task keeps its start time in UTC; it is shown in local time here and
				// converted back in RetrieveData.
				dateTimePickerStartTime.Value = m_BaseOrFull.StartDateTime.ToLocalTime();
			}
		}

		/// <summary>
		/// Days are added from Sunday through Saturday, one AddRepeatDay call per checked box.
		/// </summary>
		public override bool RetrieveData(out PQSCHEDULERLib.Task BaseOrFull, out PQSCHEDULERLib.Task Incremental)
		{
			// A new task on every call, so days added by an earlier call never carry over.
			m_BaseOrFull = new PQSCHEDULERLib.TaskClass();
			if (checkBoxSun.Checked)
				m_BaseOrFull.AddRepeatDay((short) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_SUN);
			if (checkBoxMon.Checked)
				m_BaseOrFull.AddRepeatDay((short) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_MON);
			if (checkBoxTue.Checked)
				m_BaseOrFull.AddRepeatDay((short) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_TUE);
			if (checkBoxWed.Checked)
				m_BaseOrFull.AddRepeatDay((short) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_WED);
			if (checkBoxThu.Checked)
				m_BaseOrFull.AddRepeatDay((short) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_THU);
			if (checkBoxFri.Checked)
				m_BaseOrFull.AddRepeatDay((short) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_FRI);
			if (checkBoxSat.Checked)
				m_BaseOrFull.AddRepeatDay((short) PQSCHEDULERLib.ePQDAYOFWEEK.ePQ_SAT);

			// This pairs with ToLocalTime in InitializePage, so the time the user sees is the time
			// stored after conversion back.
			m_BaseOrFull.StartDateTime = dateTimePickerStartTime.Value.ToUniversalTime();
			// The weekday interval matches the check in InitializePage, which lets a task saved
			// here load back into this page.
			m_BaseOrFull.RepeatInterval = PQSCHEDULERLib.eINTERVAL.eINTERVAL_WEEKDAY;
			// Both out values are set before the day check, so the caller gets the built task even
			// when false is returned.
			BaseOrFull = m_BaseOrFull;
			// A weekly full schedule never has an incremental task.
			m_Incremental = null;
			Incremental = m_Incremental;

			// At least one checked day yields true.
			if (checkBoxSun.Checked ||
				checkBoxMon.Checked ||
				checkBoxTue.Checked ||
				checkBoxWed.Checked ||
				checkBoxThu.Checked ||
				checkBoxFri.Checked ||
				checkBoxSat.Checked)
				return true;
			else
			{
				// ParentForm is used for the caption, so the page must be hosted in a form when
				// this runs.
				MessageBox.Show(StringTable.GetString(Str.ERR_SCHEDULE_SELECT_VALID_DAYS_OF_WEEK), 
                    this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				// False tells the caller the schedule has no days, even though both out values are
				// already filled.
				return false;
			}
		}

		/// <summary>
		/// This handler is wired to Tuesday's CheckedChanged in InitializeComponent and takes no
		/// action, so the box is read only in RetrieveData.
		/// </summary>
		private void checkBoxTue_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Wednesday's handler is likewise wired but empty, so checking the box changes nothing
		/// until RetrieveData runs.
		/// </summary>
		private void checkBoxWed_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
