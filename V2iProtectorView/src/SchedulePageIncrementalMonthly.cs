/*
 * Edits a pair of scheduler tasks: a monthly base backup run on chosen days of the month, and a
 * weekly incremental run on chosen weekdays. The constructor labels the controls from the string
 * table, fills the day-of-month list and sets default start times. InitializePage copies an
 * existing pair's repeat masks and start times into the controls. RetrieveData builds two new
 * tasks from the controls and checks that at least one day is chosen for each. Both methods work
 * through the m_BaseOrFull and m_Incremental fields of SchedulePage, and they convert times
 * between local time for display and UTC for the tasks.
 */
using System;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using PQSCHEDULERLib;
namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for SchedulePageIncrementalMonthly.
	/// </summary>
	public class SchedulePageIncrementalMonthly : SchedulePage
	{
		private System.Windows.Forms.GroupBox groupBoxBaseBackups;
		private System.Windows.Forms.GroupBox groupBoxIncrementalBackups;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartTimeInc;
		private System.Windows.Forms.Label labelStartTimeIncremental;
		private System.Windows.Forms.CheckBox checkBoxSatInc;
		private System.Windows.Forms.CheckBox checkBoxFriInc;
		private System.Windows.Forms.CheckBox checkBoxThuInc;
		private System.Windows.Forms.CheckBox checkBoxWedInc;
		private System.Windows.Forms.CheckBox checkBoxTueInc;
		private System.Windows.Forms.CheckBox checkBoxMonInc;
		private System.Windows.Forms.CheckBox checkBoxSunInc;
		private System.Windows.Forms.CheckedListBox checkedListBoxDaysOfTheMonth;
		private System.Windows.Forms.Label labelDaysOfTheMonth;
		private System.Windows.Forms.Label labelStartTimeBase;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartTimeBase;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SchedulePageIncrementalMonthly()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Type = PQV2IOBJLib.eIMAGE_TYPE.ITYPE_DEVICE;

			groupBoxBaseBackups.Text = StringTable.GetString(Str.GB_SCHEDPAGEINCREMMONTHLY_BASEBACKUPS); 
			labelStartTimeBase.Text = StringTable.GetString(Str.LABEL_SCHEDPAGEINCREMMONTHLY_STARTTIMEBASE); 
			labelDaysOfTheMonth.Text = StringTable.GetString(Str.LABEL_SCHEDPAGEINCREMMONTHLY_DOM); 
			groupBoxIncrementalBackups.Text = StringTable.GetString(Str.GB_SCHEDPAGEINCREMMONTHLY_INCREMBACKUPS); 
			labelStartTimeIncremental.Text = StringTable.GetString(Str.LABEL_SCHEDPAGEINCREMMONTHLY_STARTTIMEINC); 
			checkBoxSatInc.Text = StringTable.GetString(Str.DAYOFWEEK_SAT); 
			checkBoxFriInc.Text = StringTable.GetString(Str.DAYOFWEEK_FRI); 
			checkBoxThuInc.Text = StringTable.GetString(Str.DAYOFWEEK_THU); 
			checkBoxWedInc.Text = StringTable.GetString(Str.DAYOFWEEK_WED); 
			checkBoxTueInc.Text = StringTable.GetString(Str.DAYOFWEEK_TUE); 
			checkBoxMonInc.Text = StringTable.GetString(Str.DAYOFWEEK_MON);  
			checkBoxSunInc.Text = StringTable.GetString(Str.DAYOFWEEK_SUN);

			// Item order matters. Item 0 maps to repeat day 31, and items 1 to 31 map to days 0 to
			// 30. The list must therefore produce at least 32 items, or SetItemChecked and
			// GetItemChecked throw ArgumentOutOfRangeException.
			string		strList = StringTable.GetString(Str.SCHEDULE_DAYS_OF_MONTH_LIST);
			checkedListBoxDaysOfTheMonth.Items.AddRange(strList.Split(','));

			//initially set the start time to 6am local
			dateTimePickerStartTimeBase.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 6, 0, 0);
			// The defaults of 6:00 and 9:00:10 on today's date last only until InitializePage
			// loads a matching task pair.
			dateTimePickerStartTimeInc.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 0, 10);

			//initialize the text datetimepickers accordingly
			dateTimePickerStartTimeBase.CustomFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
			// This replaces the designer's fixed formats with the culture's short time pattern, so
			// 12- or 24-hour display follows the user's locale. It must run after
			// InitializeComponent, which sets Format to Custom and would otherwise overwrite
			// CustomFormat.
			dateTimePickerStartTimeInc.CustomFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
		}

		/// <summary> 
		/// Clean up any resources being used.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SchedulePageIncrementalMonthly));
			this.groupBoxBaseBackups = new System.Windows.Forms.GroupBox();
			this.groupBoxIncrementalBackups = new System.Windows.Forms.GroupBox();
			this.dateTimePickerStartTimeInc = new System.Windows.Forms.DateTimePicker();
			this.labelStartTimeIncremental = new System.Windows.Forms.Label();
			this.checkBoxSatInc = new System.Windows.Forms.CheckBox();
			this.checkBoxFriInc = new System.Windows.Forms.CheckBox();
			this.checkBoxThuInc = new System.Windows.Forms.CheckBox();
			this.checkBoxWedInc = new System.Windows.Forms.CheckBox();
			this.checkBoxTueInc = new System.Windows.Forms.CheckBox();
			this.checkBoxMonInc = new System.Windows.Forms.CheckBox();
			this.checkBoxSunInc = new System.Windows.Forms.CheckBox();
			this.checkedListBoxDaysOfTheMonth = new System.Windows.Forms.CheckedListBox();
			this.labelDaysOfTheMonth = new System.Windows.Forms.Label();
			this.labelStartTimeBase = new System.Windows.Forms.Label();
			this.dateTimePickerStartTimeBase = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			// 
			// groupBoxBaseBackups
			// 
			this.groupBoxBaseBackups.AccessibleDescription = ((string)(resources.GetObject("groupBoxBaseBackups.AccessibleDescription")));
			this.groupBoxBaseBackups.AccessibleName = ((string)(resources.GetObject("groupBoxBaseBackups.AccessibleName")));
			this.groupBoxBaseBackups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxBaseBackups.Anchor")));
			this.groupBoxBaseBackups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxBaseBackups.BackgroundImage")));
			this.groupBoxBaseBackups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxBaseBackups.Dock")));
			this.groupBoxBaseBackups.Enabled = ((bool)(resources.GetObject("groupBoxBaseBackups.Enabled")));
			this.groupBoxBaseBackups.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxBaseBackups.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxBaseBackups.Font")));
			this.groupBoxBaseBackups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxBaseBackups.ImeMode")));
			this.groupBoxBaseBackups.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxBaseBackups.Location")));
			this.groupBoxBaseBackups.Name = "groupBoxBaseBackups";
			this.groupBoxBaseBackups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxBaseBackups.RightToLeft")));
			this.groupBoxBaseBackups.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxBaseBackups.Size")));
			this.groupBoxBaseBackups.TabIndex = ((int)(resources.GetObject("groupBoxBaseBackups.TabIndex")));
			this.groupBoxBaseBackups.TabStop = false;
			this.groupBoxBaseBackups.Text = resources.GetString("groupBoxBaseBackups.Text");
			this.groupBoxBaseBackups.Visible = ((bool)(resources.GetObject("groupBoxBaseBackups.Visible")));
			// 
			// groupBoxIncrementalBackups
			// 
			this.groupBoxIncrementalBackups.AccessibleDescription = ((string)(resources.GetObject("groupBoxIncrementalBackups.AccessibleDescription")));
			this.groupBoxIncrementalBackups.AccessibleName = ((string)(resources.GetObject("groupBoxIncrementalBackups.AccessibleName")));
			this.groupBoxIncrementalBackups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxIncrementalBackups.Anchor")));
			this.groupBoxIncrementalBackups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxIncrementalBackups.BackgroundImage")));
			this.groupBoxIncrementalBackups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxIncrementalBackups.Dock")));
			this.groupBoxIncrementalBackups.Enabled = ((bool)(resources.GetObject("groupBoxIncrementalBackups.Enabled")));
			this.groupBoxIncrementalBackups.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxIncrementalBackups.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxIncrementalBackups.Font")));
			this.groupBoxIncrementalBackups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxIncrementalBackups.ImeMode")));
			this.groupBoxIncrementalBackups.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxIncrementalBackups.Location")));
			this.groupBoxIncrementalBackups.Name = "groupBoxIncrementalBackups";
			this.groupBoxIncrementalBackups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxIncrementalBackups.RightToLeft")));
			this.groupBoxIncrementalBackups.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxIncrementalBackups.Size")));
			this.groupBoxIncrementalBackups.TabIndex = ((int)(resources.GetObject("groupBoxIncrementalBackups.TabIndex")));
			this.groupBoxIncrementalBackups.TabStop = false;
			this.groupBoxIncrementalBackups.Text = resources.GetString("groupBoxIncrementalBackups.Text");
			this.groupBoxIncrementalBackups.Visible = ((bool)(resources.GetObject("groupBoxIncrementalBackups.Visible")));
			// 
			// dateTimePickerStartTimeInc
			// 
			this.dateTimePickerStartTimeInc.AccessibleDescription = ((string)(resources.GetObject("dateTimePickerStartTimeInc.AccessibleDescription")));
			this.dateTimePickerStartTimeInc.AccessibleName = ((string)(resources.GetObject("dateTimePickerStartTimeInc.AccessibleName")));
			this.dateTimePickerStartTimeInc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dateTimePickerStartTimeInc.Anchor")));
			this.dateTimePickerStartTimeInc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dateTimePickerStartTimeInc.BackgroundImage")));
			this.dateTimePickerStartTimeInc.CalendarFont = ((System.Drawing.Font)(resources.GetObject("dateTimePickerStartTimeInc.CalendarFont")));
			this.dateTimePickerStartTimeInc.CustomFormat = "hh:mm tt";
			this.dateTimePickerStartTimeInc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerStartTimeInc.Dock")));
			this.dateTimePickerStartTimeInc.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dateTimePickerStartTimeInc.DropDownAlign")));
			this.dateTimePickerStartTimeInc.Enabled = ((bool)(resources.GetObject("dateTimePickerStartTimeInc.Enabled")));
			this.dateTimePickerStartTimeInc.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerStartTimeInc.Font")));
			this.dateTimePickerStartTimeInc.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStartTimeInc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dateTimePickerStartTimeInc.ImeMode")));
			this.dateTimePickerStartTimeInc.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerStartTimeInc.Location")));
			this.dateTimePickerStartTimeInc.Name = "dateTimePickerStartTimeInc";
			this.dateTimePickerStartTimeInc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dateTimePickerStartTimeInc.RightToLeft")));
			this.dateTimePickerStartTimeInc.ShowUpDown = true;
			this.dateTimePickerStartTimeInc.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerStartTimeInc.Size")));
			this.dateTimePickerStartTimeInc.TabIndex = ((int)(resources.GetObject("dateTimePickerStartTimeInc.TabIndex")));
			this.dateTimePickerStartTimeInc.Value = new System.DateTime(2003, 3, 6, 9, 0, 0, 0);
			this.dateTimePickerStartTimeInc.Visible = ((bool)(resources.GetObject("dateTimePickerStartTimeInc.Visible")));
			// 
			// labelStartTimeIncremental
			// 
			this.labelStartTimeIncremental.AccessibleDescription = ((string)(resources.GetObject("labelStartTimeIncremental.AccessibleDescription")));
			this.labelStartTimeIncremental.AccessibleName = ((string)(resources.GetObject("labelStartTimeIncremental.AccessibleName")));
			this.labelStartTimeIncremental.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelStartTimeIncremental.Anchor")));
			this.labelStartTimeIncremental.AutoSize = ((bool)(resources.GetObject("labelStartTimeIncremental.AutoSize")));
			this.labelStartTimeIncremental.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelStartTimeIncremental.Dock")));
			this.labelStartTimeIncremental.Enabled = ((bool)(resources.GetObject("labelStartTimeIncremental.Enabled")));
			this.labelStartTimeIncremental.Font = ((System.Drawing.Font)(resources.GetObject("labelStartTimeIncremental.Font")));
			this.labelStartTimeIncremental.Image = ((System.Drawing.Image)(resources.GetObject("labelStartTimeIncremental.Image")));
			this.labelStartTimeIncremental.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelStartTimeIncremental.ImageAlign")));
			this.labelStartTimeIncremental.ImageIndex = ((int)(resources.GetObject("labelStartTimeIncremental.ImageIndex")));
			this.labelStartTimeIncremental.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelStartTimeIncremental.ImeMode")));
			this.labelStartTimeIncremental.Location = ((System.Drawing.Point)(resources.GetObject("labelStartTimeIncremental.Location")));
			this.labelStartTimeIncremental.Name = "labelStartTimeIncremental";
			this.labelStartTimeIncremental.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelStartTimeIncremental.RightToLeft")));
			this.labelStartTimeIncremental.Size = ((System.Drawing.Size)(resources.GetObject("labelStartTimeIncremental.Size")));
			this.labelStartTimeIncremental.TabIndex = ((int)(resources.GetObject("labelStartTimeIncremental.TabIndex")));
			this.labelStartTimeIncremental.Text = resources.GetString("labelStartTimeIncremental.Text");
			this.labelStartTimeIncremental.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelStartTimeIncremental.TextAlign")));
			this.labelStartTimeIncremental.Visible = ((bool)(resources.GetObject("labelStartTimeIncremental.Visible")));
			// 
			// checkBoxSatInc
			// 
			this.checkBoxSatInc.AccessibleDescription = ((string)(resources.GetObject("checkBoxSatInc.AccessibleDescription")));
			this.checkBoxSatInc.AccessibleName = ((string)(resources.GetObject("checkBoxSatInc.AccessibleName")));
			this.checkBoxSatInc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxSatInc.Anchor")));
			this.checkBoxSatInc.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxSatInc.Appearance")));
			this.checkBoxSatInc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxSatInc.BackgroundImage")));
			this.checkBoxSatInc.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSatInc.CheckAlign")));
			this.checkBoxSatInc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxSatInc.Dock")));
			this.checkBoxSatInc.Enabled = ((bool)(resources.GetObject("checkBoxSatInc.Enabled")));
			this.checkBoxSatInc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxSatInc.FlatStyle")));
			this.checkBoxSatInc.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxSatInc.Font")));
			this.checkBoxSatInc.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxSatInc.Image")));
			this.checkBoxSatInc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSatInc.ImageAlign")));
			this.checkBoxSatInc.ImageIndex = ((int)(resources.GetObject("checkBoxSatInc.ImageIndex")));
			this.checkBoxSatInc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxSatInc.ImeMode")));
			this.checkBoxSatInc.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxSatInc.Location")));
			this.checkBoxSatInc.Name = "checkBoxSatInc";
			this.checkBoxSatInc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxSatInc.RightToLeft")));
			this.checkBoxSatInc.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxSatInc.Size")));
			this.checkBoxSatInc.TabIndex = ((int)(resources.GetObject("checkBoxSatInc.TabIndex")));
			this.checkBoxSatInc.Text = resources.GetString("checkBoxSatInc.Text");
			this.checkBoxSatInc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSatInc.TextAlign")));
			this.checkBoxSatInc.Visible = ((bool)(resources.GetObject("checkBoxSatInc.Visible")));
			// 
			// checkBoxFriInc
			// 
			this.checkBoxFriInc.AccessibleDescription = ((string)(resources.GetObject("checkBoxFriInc.AccessibleDescription")));
			this.checkBoxFriInc.AccessibleName = ((string)(resources.GetObject("checkBoxFriInc.AccessibleName")));
			this.checkBoxFriInc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxFriInc.Anchor")));
			this.checkBoxFriInc.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxFriInc.Appearance")));
			this.checkBoxFriInc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxFriInc.BackgroundImage")));
			this.checkBoxFriInc.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxFriInc.CheckAlign")));
			this.checkBoxFriInc.Checked = true;
			this.checkBoxFriInc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxFriInc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxFriInc.Dock")));
			this.checkBoxFriInc.Enabled = ((bool)(resources.GetObject("checkBoxFriInc.Enabled")));
			this.checkBoxFriInc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxFriInc.FlatStyle")));
			this.checkBoxFriInc.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxFriInc.Font")));
			this.checkBoxFriInc.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxFriInc.Image")));
			this.checkBoxFriInc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxFriInc.ImageAlign")));
			this.checkBoxFriInc.ImageIndex = ((int)(resources.GetObject("checkBoxFriInc.ImageIndex")));
			this.checkBoxFriInc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxFriInc.ImeMode")));
			this.checkBoxFriInc.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxFriInc.Location")));
			this.checkBoxFriInc.Name = "checkBoxFriInc";
			this.checkBoxFriInc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxFriInc.RightToLeft")));
			this.checkBoxFriInc.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxFriInc.Size")));
			this.checkBoxFriInc.TabIndex = ((int)(resources.GetObject("checkBoxFriInc.TabIndex")));
			this.checkBoxFriInc.Text = resources.GetString("checkBoxFriInc.Text");
			this.checkBoxFriInc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxFriInc.TextAlign")));
			this.checkBoxFriInc.Visible = ((bool)(resources.GetObject("checkBoxFriInc.Visible")));
			// 
			// checkBoxThuInc
			// 
			this.checkBoxThuInc.AccessibleDescription = ((string)(resources.GetObject("checkBoxThuInc.AccessibleDescription")));
			this.checkBoxThuInc.AccessibleName = ((string)(resources.GetObject("checkBoxThuInc.AccessibleName")));
			this.checkBoxThuInc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxThuInc.Anchor")));
			this.checkBoxThuInc.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxThuInc.Appearance")));
			this.checkBoxThuInc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxThuInc.BackgroundImage")));
			this.checkBoxThuInc.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxThuInc.CheckAlign")));
			this.checkBoxThuInc.Checked = true;
			this.checkBoxThuInc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxThuInc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxThuInc.Dock")));
			this.checkBoxThuInc.Enabled = ((bool)(resources.GetObject("checkBoxThuInc.Enabled")));
			this.checkBoxThuInc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxThuInc.FlatStyle")));
			this.checkBoxThuInc.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxThuInc.Font")));
			this.checkBoxThuInc.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxThuInc.Image")));
			this.checkBoxThuInc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxThuInc.ImageAlign")));
			this.checkBoxThuInc.ImageIndex = ((int)(resources.GetObject("checkBoxThuInc.ImageIndex")));
			this.checkBoxThuInc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxThuInc.ImeMode")));
			this.checkBoxThuInc.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxThuInc.Location")));
			this.checkBoxThuInc.Name = "checkBoxThuInc";
			this.checkBoxThuInc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxThuInc.RightToLeft")));
			this.checkBoxThuInc.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxThuInc.Size")));
			this.checkBoxThuInc.TabIndex = ((int)(resources.GetObject("checkBoxThuInc.TabIndex")));
			this.checkBoxThuInc.Text = resources.GetString("checkBoxThuInc.Text");
			this.checkBoxThuInc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxThuInc.TextAlign")));
			this.checkBoxThuInc.Visible = ((bool)(resources.GetObject("checkBoxThuInc.Visible")));
			// 
			// checkBoxWedInc
			// 
			this.checkBoxWedInc.AccessibleDescription = ((string)(resources.GetObject("checkBoxWedInc.AccessibleDescription")));
			this.checkBoxWedInc.AccessibleName = ((string)(resources.GetObject("checkBoxWedInc.AccessibleName")));
			this.checkBoxWedInc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxWedInc.Anchor")));
			this.checkBoxWedInc.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxWedInc.Appearance")));
			this.checkBoxWedInc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxWedInc.BackgroundImage")));
			this.checkBoxWedInc.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxWedInc.CheckAlign")));
			this.checkBoxWedInc.Checked = true;
			this.checkBoxWedInc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxWedInc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxWedInc.Dock")));
			this.checkBoxWedInc.Enabled = ((bool)(resources.GetObject("checkBoxWedInc.Enabled")));
			this.checkBoxWedInc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxWedInc.FlatStyle")));
			this.checkBoxWedInc.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxWedInc.Font")));
			this.checkBoxWedInc.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxWedInc.Image")));
			this.checkBoxWedInc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxWedInc.ImageAlign")));
			this.checkBoxWedInc.ImageIndex = ((int)(resources.GetObject("checkBoxWedInc.ImageIndex")));
			this.checkBoxWedInc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxWedInc.ImeMode")));
			this.checkBoxWedInc.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxWedInc.Location")));
			this.checkBoxWedInc.Name = "checkBoxWedInc";
			this.checkBoxWedInc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxWedInc.RightToLeft")));
			this.checkBoxWedInc.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxWedInc.Size")));
			this.checkBoxWedInc.TabIndex = ((int)(resources.GetObject("checkBoxWedInc.TabIndex")));
			this.checkBoxWedInc.Text = resources.GetString("checkBoxWedInc.Text");
			this.checkBoxWedInc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxWedInc.TextAlign")));
			this.checkBoxWedInc.Visible = ((bool)(resources.GetObject("checkBoxWedInc.Visible")));
			// 
			// checkBoxTueInc
			// 
			this.checkBoxTueInc.AccessibleDescription = ((string)(resources.GetObject("checkBoxTueInc.AccessibleDescription")));
			this.checkBoxTueInc.AccessibleName = ((string)(resources.GetObject("checkBoxTueInc.AccessibleName")));
			this.checkBoxTueInc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxTueInc.Anchor")));
			this.checkBoxTueInc.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxTueInc.Appearance")));
			this.checkBoxTueInc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxTueInc.BackgroundImage")));
			this.checkBoxTueInc.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxTueInc.CheckAlign")));
			this.checkBoxTueInc.Checked = true;
			this.checkBoxTueInc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxTueInc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxTueInc.Dock")));
			this.checkBoxTueInc.Enabled = ((bool)(resources.GetObject("checkBoxTueInc.Enabled")));
			this.checkBoxTueInc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxTueInc.FlatStyle")));
			this.checkBoxTueInc.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxTueInc.Font")));
			this.checkBoxTueInc.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTueInc.Image")));
			this.checkBoxTueInc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxTueInc.ImageAlign")));
			this.checkBoxTueInc.ImageIndex = ((int)(resources.GetObject("checkBoxTueInc.ImageIndex")));
			this.checkBoxTueInc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxTueInc.ImeMode")));
			this.checkBoxTueInc.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxTueInc.Location")));
			this.checkBoxTueInc.Name = "checkBoxTueInc";
			this.checkBoxTueInc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxTueInc.RightToLeft")));
			this.checkBoxTueInc.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxTueInc.Size")));
			this.checkBoxTueInc.TabIndex = ((int)(resources.GetObject("checkBoxTueInc.TabIndex")));
			this.checkBoxTueInc.Text = resources.GetString("checkBoxTueInc.Text");
			this.checkBoxTueInc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxTueInc.TextAlign")));
			this.checkBoxTueInc.Visible = ((bool)(resources.GetObject("checkBoxTueInc.Visible")));
			this.checkBoxTueInc.CheckedChanged += new System.EventHandler(this.checkBoxTueInc_CheckedChanged);
			// 
			// checkBoxMonInc
			// 
			this.checkBoxMonInc.AccessibleDescription = ((string)(resources.GetObject("checkBoxMonInc.AccessibleDescription")));
			this.checkBoxMonInc.AccessibleName = ((string)(resources.GetObject("checkBoxMonInc.AccessibleName")));
			this.checkBoxMonInc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxMonInc.Anchor")));
			this.checkBoxMonInc.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxMonInc.Appearance")));
			this.checkBoxMonInc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxMonInc.BackgroundImage")));
			this.checkBoxMonInc.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxMonInc.CheckAlign")));
			this.checkBoxMonInc.Checked = true;
			this.checkBoxMonInc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMonInc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxMonInc.Dock")));
			this.checkBoxMonInc.Enabled = ((bool)(resources.GetObject("checkBoxMonInc.Enabled")));
			this.checkBoxMonInc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxMonInc.FlatStyle")));
			this.checkBoxMonInc.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxMonInc.Font")));
			this.checkBoxMonInc.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxMonInc.Image")));
			this.checkBoxMonInc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxMonInc.ImageAlign")));
			this.checkBoxMonInc.ImageIndex = ((int)(resources.GetObject("checkBoxMonInc.ImageIndex")));
			this.checkBoxMonInc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxMonInc.ImeMode")));
			this.checkBoxMonInc.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxMonInc.Location")));
			this.checkBoxMonInc.Name = "checkBoxMonInc";
			this.checkBoxMonInc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxMonInc.RightToLeft")));
			this.checkBoxMonInc.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxMonInc.Size")));
			this.checkBoxMonInc.TabIndex = ((int)(resources.GetObject("checkBoxMonInc.TabIndex")));
			this.checkBoxMonInc.Text = resources.GetString("checkBoxMonInc.Text");
			this.checkBoxMonInc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxMonInc.TextAlign")));
			this.checkBoxMonInc.Visible = ((bool)(resources.GetObject("checkBoxMonInc.Visible")));
			// 
			// checkBoxSunInc
			// 
			this.checkBoxSunInc.AccessibleDescription = ((string)(resources.GetObject("checkBoxSunInc.AccessibleDescription")));
			this.checkBoxSunInc.AccessibleName = ((string)(resources.GetObject("checkBoxSunInc.AccessibleName")));
			this.checkBoxSunInc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxSunInc.Anchor")));
			this.checkBoxSunInc.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxSunInc.Appearance")));
			this.checkBoxSunInc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxSunInc.BackgroundImage")));
			this.checkBoxSunInc.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSunInc.CheckAlign")));
			this.checkBoxSunInc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxSunInc.Dock")));
			this.checkBoxSunInc.Enabled = ((bool)(resources.GetObject("checkBoxSunInc.Enabled")));
			this.checkBoxSunInc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxSunInc.FlatStyle")));
			this.checkBoxSunInc.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxSunInc.Font")));
			this.checkBoxSunInc.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxSunInc.Image")));
			this.checkBoxSunInc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSunInc.ImageAlign")));
			this.checkBoxSunInc.ImageIndex = ((int)(resources.GetObject("checkBoxSunInc.ImageIndex")));
			this.checkBoxSunInc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxSunInc.ImeMode")));
			this.checkBoxSunInc.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxSunInc.Location")));
			this.checkBoxSunInc.Name = "checkBoxSunInc";
			this.checkBoxSunInc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxSunInc.RightToLeft")));
			this.checkBoxSunInc.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxSunInc.Size")));
			this.checkBoxSunInc.TabIndex = ((int)(resources.GetObject("checkBoxSunInc.TabIndex")));
			this.checkBoxSunInc.Text = resources.GetString("checkBoxSunInc.Text");
			this.checkBoxSunInc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSunInc.TextAlign")));
			this.checkBoxSunInc.Visible = ((bool)(resources.GetObject("checkBoxSunInc.Visible")));
			// 
			// checkedListBoxDaysOfTheMonth
			// 
			this.checkedListBoxDaysOfTheMonth.AccessibleDescription = ((string)(resources.GetObject("checkedListBoxDaysOfTheMonth.AccessibleDescription")));
			this.checkedListBoxDaysOfTheMonth.AccessibleName = ((string)(resources.GetObject("checkedListBoxDaysOfTheMonth.AccessibleName")));
			this.checkedListBoxDaysOfTheMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkedListBoxDaysOfTheMonth.Anchor")));
			this.checkedListBoxDaysOfTheMonth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkedListBoxDaysOfTheMonth.BackgroundImage")));
			this.checkedListBoxDaysOfTheMonth.CheckOnClick = true;
			this.checkedListBoxDaysOfTheMonth.ColumnWidth = ((int)(resources.GetObject("checkedListBoxDaysOfTheMonth.ColumnWidth")));
			this.checkedListBoxDaysOfTheMonth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkedListBoxDaysOfTheMonth.Dock")));
			this.checkedListBoxDaysOfTheMonth.Enabled = ((bool)(resources.GetObject("checkedListBoxDaysOfTheMonth.Enabled")));
			this.checkedListBoxDaysOfTheMonth.Font = ((System.Drawing.Font)(resources.GetObject("checkedListBoxDaysOfTheMonth.Font")));
			this.checkedListBoxDaysOfTheMonth.HorizontalExtent = ((int)(resources.GetObject("checkedListBoxDaysOfTheMonth.HorizontalExtent")));
			this.checkedListBoxDaysOfTheMonth.HorizontalScrollbar = ((bool)(resources.GetObject("checkedListBoxDaysOfTheMonth.HorizontalScrollbar")));
			this.checkedListBoxDaysOfTheMonth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkedListBoxDaysOfTheMonth.ImeMode")));
			this.checkedListBoxDaysOfTheMonth.IntegralHeight = ((bool)(resources.GetObject("checkedListBoxDaysOfTheMonth.IntegralHeight")));
			this.checkedListBoxDaysOfTheMonth.Location = ((System.Drawing.Point)(resources.GetObject("checkedListBoxDaysOfTheMonth.Location")));
			this.checkedListBoxDaysOfTheMonth.Name = "checkedListBoxDaysOfTheMonth";
			this.checkedListBoxDaysOfTheMonth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkedListBoxDaysOfTheMonth.RightToLeft")));
			this.checkedListBoxDaysOfTheMonth.ScrollAlwaysVisible = ((bool)(resources.GetObject("checkedListBoxDaysOfTheMonth.ScrollAlwaysVisible")));
			this.checkedListBoxDaysOfTheMonth.Size = ((System.Drawing.Size)(resources.GetObject("checkedListBoxDaysOfTheMonth.Size")));
			this.checkedListBoxDaysOfTheMonth.TabIndex = ((int)(resources.GetObject("checkedListBoxDaysOfTheMonth.TabIndex")));
			this.checkedListBoxDaysOfTheMonth.Visible = ((bool)(resources.GetObject("checkedListBoxDaysOfTheMonth.Visible")));
			// 
			// labelDaysOfTheMonth
			// 
			this.labelDaysOfTheMonth.AccessibleDescription = ((string)(resources.GetObject("labelDaysOfTheMonth.AccessibleDescription")));
			this.labelDaysOfTheMonth.AccessibleName = ((string)(resources.GetObject("labelDaysOfTheMonth.AccessibleName")));
			this.labelDaysOfTheMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelDaysOfTheMonth.Anchor")));
			this.labelDaysOfTheMonth.AutoSize = ((bool)(resources.GetObject("labelDaysOfTheMonth.AutoSize")));
			this.labelDaysOfTheMonth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelDaysOfTheMonth.Dock")));
			this.labelDaysOfTheMonth.Enabled = ((bool)(resources.GetObject("labelDaysOfTheMonth.Enabled")));
			this.labelDaysOfTheMonth.Font = ((System.Drawing.Font)(resources.GetObject("labelDaysOfTheMonth.Font")));
			this.labelDaysOfTheMonth.Image = ((System.Drawing.Image)(resources.GetObject("labelDaysOfTheMonth.Image")));
			this.labelDaysOfTheMonth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDaysOfTheMonth.ImageAlign")));
			this.labelDaysOfTheMonth.ImageIndex = ((int)(resources.GetObject("labelDaysOfTheMonth.ImageIndex")));
			this.labelDaysOfTheMonth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelDaysOfTheMonth.ImeMode")));
			this.labelDaysOfTheMonth.Location = ((System.Drawing.Point)(resources.GetObject("labelDaysOfTheMonth.Location")));
			this.labelDaysOfTheMonth.Name = "labelDaysOfTheMonth";
			this.labelDaysOfTheMonth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelDaysOfTheMonth.RightToLeft")));
			this.labelDaysOfTheMonth.Size = ((System.Drawing.Size)(resources.GetObject("labelDaysOfTheMonth.Size")));
			this.labelDaysOfTheMonth.TabIndex = ((int)(resources.GetObject("labelDaysOfTheMonth.TabIndex")));
			this.labelDaysOfTheMonth.Text = resources.GetString("labelDaysOfTheMonth.Text");
			this.labelDaysOfTheMonth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDaysOfTheMonth.TextAlign")));
			this.labelDaysOfTheMonth.Visible = ((bool)(resources.GetObject("labelDaysOfTheMonth.Visible")));
			// 
			// labelStartTimeBase
			// 
			this.labelStartTimeBase.AccessibleDescription = ((string)(resources.GetObject("labelStartTimeBase.AccessibleDescription")));
			this.labelStartTimeBase.AccessibleName = ((string)(resources.GetObject("labelStartTimeBase.AccessibleName")));
			this.labelStartTimeBase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelStartTimeBase.Anchor")));
			this.labelStartTimeBase.AutoSize = ((bool)(resources.GetObject("labelStartTimeBase.AutoSize")));
			this.labelStartTimeBase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelStartTimeBase.Dock")));
			this.labelStartTimeBase.Enabled = ((bool)(resources.GetObject("labelStartTimeBase.Enabled")));
			this.labelStartTimeBase.Font = ((System.Drawing.Font)(resources.GetObject("labelStartTimeBase.Font")));
			this.labelStartTimeBase.Image = ((System.Drawing.Image)(resources.GetObject("labelStartTimeBase.Image")));
			this.labelStartTimeBase.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelStartTimeBase.ImageAlign")));
			this.labelStartTimeBase.ImageIndex = ((int)(resources.GetObject("labelStartTimeBase.ImageIndex")));
			this.labelStartTimeBase.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelStartTimeBase.ImeMode")));
			this.labelStartTimeBase.Location = ((System.Drawing.Point)(resources.GetObject("labelStartTimeBase.Location")));
			this.labelStartTimeBase.Name = "labelStartTimeBase";
			this.labelStartTimeBase.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelStartTimeBase.RightToLeft")));
			this.labelStartTimeBase.Size = ((System.Drawing.Size)(resources.GetObject("labelStartTimeBase.Size")));
			this.labelStartTimeBase.TabIndex = ((int)(resources.GetObject("labelStartTimeBase.TabIndex")));
			this.labelStartTimeBase.Text = resources.GetString("labelStartTimeBase.Text");
			this.labelStartTimeBase.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelStartTimeBase.TextAlign")));
			this.labelStartTimeBase.Visible = ((bool)(resources.GetObject("labelStartTimeBase.Visible")));
			// 
			// dateTimePickerStartTimeBase
			// 
			this.dateTimePickerStartTimeBase.AccessibleDescription = ((string)(resources.GetObject("dateTimePickerStartTimeBase.AccessibleDescription")));
			this.dateTimePickerStartTimeBase.AccessibleName = ((string)(resources.GetObject("dateTimePickerStartTimeBase.AccessibleName")));
			this.dateTimePickerStartTimeBase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dateTimePickerStartTimeBase.Anchor")));
			this.dateTimePickerStartTimeBase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dateTimePickerStartTimeBase.BackgroundImage")));
			this.dateTimePickerStartTimeBase.CalendarFont = ((System.Drawing.Font)(resources.GetObject("dateTimePickerStartTimeBase.CalendarFont")));
			this.dateTimePickerStartTimeBase.CustomFormat = "HH:mm tt";
			this.dateTimePickerStartTimeBase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerStartTimeBase.Dock")));
			this.dateTimePickerStartTimeBase.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dateTimePickerStartTimeBase.DropDownAlign")));
			this.dateTimePickerStartTimeBase.Enabled = ((bool)(resources.GetObject("dateTimePickerStartTimeBase.Enabled")));
			this.dateTimePickerStartTimeBase.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerStartTimeBase.Font")));
			this.dateTimePickerStartTimeBase.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStartTimeBase.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dateTimePickerStartTimeBase.ImeMode")));
			this.dateTimePickerStartTimeBase.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerStartTimeBase.Location")));
			this.dateTimePickerStartTimeBase.Name = "dateTimePickerStartTimeBase";
			this.dateTimePickerStartTimeBase.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dateTimePickerStartTimeBase.RightToLeft")));
			this.dateTimePickerStartTimeBase.ShowUpDown = true;
			this.dateTimePickerStartTimeBase.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerStartTimeBase.Size")));
			this.dateTimePickerStartTimeBase.TabIndex = ((int)(resources.GetObject("dateTimePickerStartTimeBase.TabIndex")));
			this.dateTimePickerStartTimeBase.Value = new System.DateTime(2003, 3, 6, 6, 0, 0, 0);
			this.dateTimePickerStartTimeBase.Visible = ((bool)(resources.GetObject("dateTimePickerStartTimeBase.Visible")));
			// 
			// SchedulePageIncrementalMonthly
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.checkedListBoxDaysOfTheMonth,
																		  this.labelDaysOfTheMonth,
																		  this.labelStartTimeBase,
																		  this.dateTimePickerStartTimeBase,
																		  this.dateTimePickerStartTimeInc,
																		  this.labelStartTimeIncremental,
																		  this.checkBoxSatInc,
																		  this.checkBoxFriInc,
																		  this.checkBoxThuInc,
																		  this.checkBoxWedInc,
																		  this.checkBoxTueInc,
																		  this.checkBoxMonInc,
																		  this.checkBoxSunInc,
																		  this.groupBoxIncrementalBackups,
																		  this.groupBoxBaseBackups});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SchedulePageIncrementalMonthly";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The controls are loaded only when both tasks exist and are monthly base plus weekly
		/// incremental. Any other pair leaves the constructor defaults in place, so the page starts
		/// from a fresh schedule.
		/// </summary>
		public override void InitializePage(PQSCHEDULERLib.Task BaseOrFull, PQSCHEDULERLib.Task Incremental)
		{
			base.InitializePage (BaseOrFull, Incremental);
			if (m_BaseOrFull == null || m_Incremental == null)
				return;
			if (m_BaseOrFull.RepeatInterval != eINTERVAL.IVL_MONTHLY ||
				m_Incremental.RepeatInterval != eINTERVAL.IVL_WEEKLY)
				return;
			// Bit n of RepeatOn checks item n+1, and bit 31 checks item 0. For example, a mask of
			// 0x4001 has bits 0 and 14 set, which checks items 1 and 15 and clears the others.
			uint		uiDaysOfTheMonth = (uint)m_BaseOrFull.RepeatOn;
			int			iDay;
			for (iDay=0; iDay<31; iDay++)
			{
				if (((uiDaysOfTheMonth >> iDay) &  1) != 0)
					checkedListBoxDaysOfTheMonth.SetItemChecked(iDay+1, true);
				else
					checkedListBoxDaysOfTheMonth.SetItemChecked(iDay+1, false);
			}
			if (((uiDaysOfTheMonth >> 31) &  1) != 0)
				checkedListBoxDaysOfTheMonth.SetItemChecked(0, true);
			else
				checkedListBoxDaysOfTheMonth.SetItemChecked(0, false);
			// Stored start times are UTC and are shown as local time. RetrieveData converts them
			// back with ToUniversalTime.
			dateTimePickerStartTimeBase.Value = m_BaseOrFull.StartDateTime.ToLocalTime();
			uint		uiDaysOfTheWeek = (uint)m_Incremental.RepeatOn;
			// Bit 0 is Sunday and bit 6 is Saturday, matching the AddRepeatDay(0) to
			// AddRepeatDay(6) calls in RetrieveData. A mask of 0x3E therefore checks Monday to
			// Friday.
			if ((uiDaysOfTheWeek & 1) != 0)
				checkBoxSunInc.Checked = true;
			else
				checkBoxSunInc.Checked = false;
			if ((uiDaysOfTheWeek & 2) != 0)
				checkBoxMonInc.Checked = true;
			else
				checkBoxMonInc.Checked = false;
			if ((uiDaysOfTheWeek & 4) != 0)
				checkBoxTueInc.Checked = true;
			else
				checkBoxTueInc.Checked = false;
			if ((uiDaysOfTheWeek & 8) != 0)
				checkBoxWedInc.Checked = true;
			else
				checkBoxWedInc.Checked = false;
			if ((uiDaysOfTheWeek & 16) != 0)
				checkBoxThuInc.Checked = true;
			else
				checkBoxThuInc.Checked = false;
			if ((uiDaysOfTheWeek & 32) != 0)
				checkBoxFriInc.Checked = true;
			else
				checkBoxFriInc.Checked = false;
			if ((uiDaysOfTheWeek & 64) != 0)
				checkBoxSatInc.Checked = true;
			else
				checkBoxSatInc.Checked = false;
			dateTimePickerStartTimeInc.Value = m_Incremental.StartDateTime.ToLocalTime();
		}
		
		/// <summary>
		/// Both tasks are rebuilt from scratch and assigned to the out parameters before
		/// validation. Callers still receive tasks when false is returned, and any earlier task
		/// settings not set here are dropped.
		/// </summary>
		public override bool RetrieveData(out PQSCHEDULERLib.Task BaseOrFull, out PQSCHEDULERLib.Task Incremental)
		{
			m_BaseOrFull = new PQSCHEDULERLib.Task();
			// This is the inverse of the mask read in InitializePage: item i adds day i-1.
			// Checking item 5 adds day 4, which InitializePage later reads back as bit 4.
			for (int iDay=1; iDay<32; iDay++)
				if (checkedListBoxDaysOfTheMonth.GetItemChecked(iDay))
					m_BaseOrFull.AddRepeatDay((short)(iDay-1));
			// Item 0 is added as day 31, the top bit that InitializePage maps back to item 0.
			if (checkedListBoxDaysOfTheMonth.GetItemChecked(0))
				m_BaseOrFull.AddRepeatDay(31);
			m_BaseOrFull.StartDateTime = dateTimePickerStartTimeBase.Value.ToUniversalTime();
			m_BaseOrFull.RepeatInterval = eINTERVAL.IVL_MONTHLY;
			BaseOrFull = m_BaseOrFull;
			m_Incremental = new PQSCHEDULERLib.Task();
			if (checkBoxSunInc.Checked)
				m_Incremental.AddRepeatDay(0);
			if (checkBoxMonInc.Checked)
				m_Incremental.AddRepeatDay(1);
			if (checkBoxTueInc.Checked)
				m_Incremental.AddRepeatDay(2);
			if (checkBoxWedInc.Checked)
				m_Incremental.AddRepeatDay(3);
			if (checkBoxThuInc.Checked)
				m_Incremental.AddRepeatDay(4);
			if (checkBoxFriInc.Checked)
				m_Incremental.AddRepeatDay(5);
			if (checkBoxSatInc.Checked)
				m_Incremental.AddRepeatDay(6);
			m_Incremental.StartDateTime = dateTimePickerStartTimeInc.Value.ToUniversalTime();
			m_Incremental.RepeatInterval = eINTERVAL.IVL_WEEKLY;
			Incremental = m_Incremental;
			// The weekday check runs first, so with nothing chosen anywhere the message appears
			// once. Both failures use the same message text.
			if (checkBoxSunInc.Checked == false && checkBoxMonInc.Checked == false &&
				checkBoxTueInc.Checked == false && checkBoxWedInc.Checked == false &&
				checkBoxThuInc.Checked == false && checkBoxFriInc.Checked == false &&
				checkBoxSatInc.Checked == false)
			{
				MessageBox.Show(StringTable.GetString(Str.ERR_SCHEDULE_SELECT_VALID_MONTHLY_INCREMENTAL), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			else if (checkedListBoxDaysOfTheMonth.CheckedItems.Count == 0)
			{
				// CheckedItems counts item 0 too, so a schedule with only that item checked
				// passes.
				MessageBox.Show(StringTable.GetString(Str.ERR_SCHEDULE_SELECT_VALID_MONTHLY_INCREMENTAL), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			return true;
		}

		private void checkBoxTueInc_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
