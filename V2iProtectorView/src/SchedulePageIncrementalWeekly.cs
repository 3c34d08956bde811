/*
 * Edits a pair of weekly scheduler tasks on one page: a base or full backup on chosen weekdays at
 * one time, and incremental backups on chosen weekdays repeating every whole number of hours from
 * a first to a last time. InitializePage copies the tasks' weekday bit masks, UTC times and hour
 * interval into the controls. RetrieveData builds new TaskClass objects from the controls, keeps
 * them in m_BaseOrFull and m_Incremental and hands them back. While the user edits, three
 * ValueChanged handlers keep the two incremental pickers on the same minute and tie an interval of
 * 0 to equal start and until times. They also have updateTotalIncDisplay recompute the count shown
 * in labelTotalIncsValue. Controls and handlers exist only after InitializeComponent, so it runs
 * first in the constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PQV2IOBJLib;
using PQSCHEDULERLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for SchedulePageIncrementalWeekly.
	/// </summary>
	public class SchedulePageIncrementalWeekly : SchedulePage
	{
		#region Data members
		private System.Windows.Forms.GroupBox groupBoxBaseBackups;
		private System.Windows.Forms.GroupBox groupBoxIncrementalBackups;
		/// <summary>
		/// The last incremental time of each day. updateTotalIncDisplay reads only its hour, and
		/// the two picker handlers keep its minute equal to dateTimePickerStartTimeInc's minute.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dateTimePickerUntil;
		private System.Windows.Forms.Label labelLastBackupTime;
		/// <summary>
		/// Hours between incrementals, limited by the designer to 0 through 23 and read-only, so
		/// only the arrows change it. An interval of 0 goes with equal start and until times, and
		/// updateTotalIncDisplay lowers the interval to the start-to-until hour span when it is
		/// larger.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownHoursInterval;
		private System.Windows.Forms.Label labelInterval;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartTimeInc;
		private System.Windows.Forms.Label labelFirstBackupTime;
		private System.Windows.Forms.CheckBox checkBoxSatInc;
		private System.Windows.Forms.CheckBox checkBoxFriInc;
		private System.Windows.Forms.CheckBox checkBoxThuInc;
		private System.Windows.Forms.CheckBox checkBoxWedInc;
		private System.Windows.Forms.CheckBox checkBoxTueInc;
		private System.Windows.Forms.CheckBox checkBoxMonInc;
		private System.Windows.Forms.CheckBox checkBoxSunInc;
		private System.Windows.Forms.CheckBox checkBoxThuBase;
		private System.Windows.Forms.CheckBox checkBoxSunBase;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartTimeBase;
		private System.Windows.Forms.CheckBox checkBoxTueBase;
		private System.Windows.Forms.CheckBox checkBoxSatBase;
		private System.Windows.Forms.CheckBox checkBoxMonBase;
		private System.Windows.Forms.CheckBox checkBoxWedBase;
		private System.Windows.Forms.Label labelStartTimeBase;
		private System.Windows.Forms.Label labelTotalIncs;
		/// <summary>
		/// Shows the count written by updateTotalIncDisplay; its designer text is replaced as soon
		/// as the constructor sets the incremental pickers.
		/// </summary>
		private System.Windows.Forms.Label labelTotalIncsValue;
		private System.Windows.Forms.CheckBox checkBoxFriBase;
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// Builds the controls, applies localized text, then sets today's default times. The
		/// incremental picker assignments run the picker handlers, so by the end the count label
		/// already reflects a 09:00 to 17:00 window.
		/// </summary>
		public SchedulePageIncrementalWeekly()
		{
			// Must come first: every line below reads controls created here, and the later Value
			// assignments rely on the ValueChanged handlers it attaches.
			InitializeComponent();		
			// This marks the page as producing an incremental schedule.
			Type = eIMAGE_TYPE.PIT_TYPE_INCREMENTAL;

			// These StringTable texts replace the Text values that InitializeComponent loaded from
			// the resource file.
			groupBoxBaseBackups.Text				= StringTable.GetString( Str.GB_SCHEDPAGEINCREMWEEKLY_BASEBACKUPS );
			labelStartTimeBase.Text					= StringTable.GetString( Str.LABEL_SCHEDULEPAGEINCREMENTALWEEKLY_STARTTIMEBASE );
			checkBoxSatBase.Text					= StringTable.GetString( Str.DAYOFWEEK_SAT );
			checkBoxFriBase.Text					= StringTable.GetString( Str.DAYOFWEEK_FRI );
			checkBoxThuBase.Text					= StringTable.GetString( Str.DAYOFWEEK_THU );
			checkBoxWedBase.Text					= StringTable.GetString( Str.DAYOFWEEK_WED );
			checkBoxTueBase.Text					= StringTable.GetString( Str.DAYOFWEEK_TUE );
			checkBoxMonBase.Text					= StringTable.GetString( Str.DAYOFWEEK_MON );
			checkBoxSunBase.Text					= StringTable.GetString( Str.DAYOFWEEK_SUN );
			groupBoxIncrementalBackups.Text			= StringTable.GetString( Str.GB_SCHEDPAGEINCREMWEEKLY_INCREMBACKUPS );
			checkBoxSatInc.Text						= StringTable.GetString( Str.DAYOFWEEK_SAT );
			checkBoxFriInc.Text						= StringTable.GetString( Str.DAYOFWEEK_FRI );
			checkBoxThuInc.Text						= StringTable.GetString( Str.DAYOFWEEK_THU );
			checkBoxWedInc.Text						= StringTable.GetString( Str.DAYOFWEEK_WED );
			checkBoxTueInc.Text						= StringTable.GetString( Str.DAYOFWEEK_TUE );
			checkBoxMonInc.Text						= StringTable.GetString( Str.DAYOFWEEK_MON );
			checkBoxSunInc.Text						= StringTable.GetString( Str.DAYOFWEEK_SUN );
			labelLastBackupTime.Text				= StringTable.GetString( Str.LABEL_SCHEDULEPAGEINCREMENTALWEEKLY_LASTBACKUPTIME );
			labelFirstBackupTime.Text				= StringTable.GetString( Str.LABEL_SCHEDPAGEINCREMWEEKLY_FIRSTBACKUPTIME );
			labelTotalIncs.Text						= StringTable.GetString( Str.LABEL_SCHEDPAGEINCREMWEEKLY_TOTAL_INCS );
			labelInterval.Text						= StringTable.GetString( Str.LABEL_SCHEDULEPAGEINCREMENTALWEEKLY_INTERVAL );

			// The base picker has no ValueChanged handler, so this only sets its value. The date
			// part is today, and RetrieveData later stores that full date and time.
			dateTimePickerStartTimeBase.Value		= new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 06, 00, 00 );
			// These assignments raise the ValueChanged handlers, which were hooked up in
			// InitializeComponent. That fills labelTotalIncsValue before the page is shown.
			dateTimePickerStartTimeInc.Value		= new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 09, 00, 10 );
			// Tracing the defaults: start 09:00:10 and until 17:00:10 differ, so the designer
			// interval of 1 stays. updateTotalIncDisplay finds hours 9 and 17, a span of 8 that 1
			// divides evenly, and shows 8 / 1 + 1 = 9.
			dateTimePickerUntil.Value				= new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 17, 00, 10 );
			
			// set time format based on locale
			dateTimePickerStartTimeBase.CustomFormat = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
			// The designer's fixed "hh:mm tt" is replaced with the culture's short time pattern.
			// This takes effect because Format is Custom.
			dateTimePickerStartTimeInc.CustomFormat  = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
			dateTimePickerUntil.CustomFormat         = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true for an explicit Dispose call and false from the finalizer, where
			// other managed objects must not be touched; base.Dispose runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SchedulePageIncrementalWeekly));
			this.groupBoxBaseBackups = new System.Windows.Forms.GroupBox();
			this.groupBoxIncrementalBackups = new System.Windows.Forms.GroupBox();
			this.labelTotalIncsValue = new System.Windows.Forms.Label();
			this.labelTotalIncs = new System.Windows.Forms.Label();
			this.dateTimePickerUntil = new System.Windows.Forms.DateTimePicker();
			this.labelLastBackupTime = new System.Windows.Forms.Label();
			this.numericUpDownHoursInterval = new System.Windows.Forms.NumericUpDown();
			this.labelInterval = new System.Windows.Forms.Label();
			this.dateTimePickerStartTimeInc = new System.Windows.Forms.DateTimePicker();
			this.labelFirstBackupTime = new System.Windows.Forms.Label();
			this.checkBoxSatInc = new System.Windows.Forms.CheckBox();
			this.checkBoxFriInc = new System.Windows.Forms.CheckBox();
			this.checkBoxThuInc = new System.Windows.Forms.CheckBox();
			this.checkBoxWedInc = new System.Windows.Forms.CheckBox();
			this.checkBoxTueInc = new System.Windows.Forms.CheckBox();
			this.checkBoxMonInc = new System.Windows.Forms.CheckBox();
			this.checkBoxSunInc = new System.Windows.Forms.CheckBox();
			this.checkBoxThuBase = new System.Windows.Forms.CheckBox();
			this.checkBoxSunBase = new System.Windows.Forms.CheckBox();
			this.dateTimePickerStartTimeBase = new System.Windows.Forms.DateTimePicker();
			this.checkBoxTueBase = new System.Windows.Forms.CheckBox();
			this.checkBoxSatBase = new System.Windows.Forms.CheckBox();
			this.checkBoxMonBase = new System.Windows.Forms.CheckBox();
			this.checkBoxWedBase = new System.Windows.Forms.CheckBox();
			this.labelStartTimeBase = new System.Windows.Forms.Label();
			this.checkBoxFriBase = new System.Windows.Forms.CheckBox();
			this.groupBoxIncrementalBackups.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoursInterval)).BeginInit();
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
			this.groupBoxIncrementalBackups.Controls.AddRange(new System.Windows.Forms.Control[] {
																									 this.labelTotalIncsValue,
																									 this.labelTotalIncs});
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
			// labelTotalIncsValue
			// 
			this.labelTotalIncsValue.AccessibleDescription = ((string)(resources.GetObject("labelTotalIncsValue.AccessibleDescription")));
			this.labelTotalIncsValue.AccessibleName = ((string)(resources.GetObject("labelTotalIncsValue.AccessibleName")));
			this.labelTotalIncsValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelTotalIncsValue.Anchor")));
			this.labelTotalIncsValue.AutoSize = ((bool)(resources.GetObject("labelTotalIncsValue.AutoSize")));
			this.labelTotalIncsValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelTotalIncsValue.Dock")));
			this.labelTotalIncsValue.Enabled = ((bool)(resources.GetObject("labelTotalIncsValue.Enabled")));
			this.labelTotalIncsValue.Font = ((System.Drawing.Font)(resources.GetObject("labelTotalIncsValue.Font")));
			this.labelTotalIncsValue.Image = ((System.Drawing.Image)(resources.GetObject("labelTotalIncsValue.Image")));
			this.labelTotalIncsValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTotalIncsValue.ImageAlign")));
			this.labelTotalIncsValue.ImageIndex = ((int)(resources.GetObject("labelTotalIncsValue.ImageIndex")));
			this.labelTotalIncsValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelTotalIncsValue.ImeMode")));
			this.labelTotalIncsValue.Location = ((System.Drawing.Point)(resources.GetObject("labelTotalIncsValue.Location")));
			this.labelTotalIncsValue.Name = "labelTotalIncsValue";
			this.labelTotalIncsValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelTotalIncsValue.RightToLeft")));
			this.labelTotalIncsValue.Size = ((System.Drawing.Size)(resources.GetObject("labelTotalIncsValue.Size")));
			this.labelTotalIncsValue.TabIndex = ((int)(resources.GetObject("labelTotalIncsValue.TabIndex")));
			this.labelTotalIncsValue.Text = resources.GetString("labelTotalIncsValue.Text");
			this.labelTotalIncsValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTotalIncsValue.TextAlign")));
			this.labelTotalIncsValue.Visible = ((bool)(resources.GetObject("labelTotalIncsValue.Visible")));
			// 
			// labelTotalIncs
			// 
			this.labelTotalIncs.AccessibleDescription = ((string)(resources.GetObject("labelTotalIncs.AccessibleDescription")));
			this.labelTotalIncs.AccessibleName = ((string)(resources.GetObject("labelTotalIncs.AccessibleName")));
			this.labelTotalIncs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelTotalIncs.Anchor")));
			this.labelTotalIncs.AutoSize = ((bool)(resources.GetObject("labelTotalIncs.AutoSize")));
			this.labelTotalIncs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelTotalIncs.Dock")));
			this.labelTotalIncs.Enabled = ((bool)(resources.GetObject("labelTotalIncs.Enabled")));
			this.labelTotalIncs.Font = ((System.Drawing.Font)(resources.GetObject("labelTotalIncs.Font")));
			this.labelTotalIncs.Image = ((System.Drawing.Image)(resources.GetObject("labelTotalIncs.Image")));
			this.labelTotalIncs.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTotalIncs.ImageAlign")));
			this.labelTotalIncs.ImageIndex = ((int)(resources.GetObject("labelTotalIncs.ImageIndex")));
			this.labelTotalIncs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelTotalIncs.ImeMode")));
			this.labelTotalIncs.Location = ((System.Drawing.Point)(resources.GetObject("labelTotalIncs.Location")));
			this.labelTotalIncs.Name = "labelTotalIncs";
			this.labelTotalIncs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelTotalIncs.RightToLeft")));
			this.labelTotalIncs.Size = ((System.Drawing.Size)(resources.GetObject("labelTotalIncs.Size")));
			this.labelTotalIncs.TabIndex = ((int)(resources.GetObject("labelTotalIncs.TabIndex")));
			this.labelTotalIncs.Text = resources.GetString("labelTotalIncs.Text");
			this.labelTotalIncs.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTotalIncs.TextAlign")));
			this.labelTotalIncs.Visible = ((bool)(resources.GetObject("labelTotalIncs.Visible")));
			// 
			// dateTimePickerUntil
			// 
			this.dateTimePickerUntil.AccessibleDescription = ((string)(resources.GetObject("dateTimePickerUntil.AccessibleDescription")));
			this.dateTimePickerUntil.AccessibleName = ((string)(resources.GetObject("dateTimePickerUntil.AccessibleName")));
			this.dateTimePickerUntil.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dateTimePickerUntil.Anchor")));
			this.dateTimePickerUntil.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dateTimePickerUntil.BackgroundImage")));
			this.dateTimePickerUntil.CalendarFont = ((System.Drawing.Font)(resources.GetObject("dateTimePickerUntil.CalendarFont")));
			this.dateTimePickerUntil.CustomFormat = "hh:mm tt";
			this.dateTimePickerUntil.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerUntil.Dock")));
			this.dateTimePickerUntil.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dateTimePickerUntil.DropDownAlign")));
			this.dateTimePickerUntil.Enabled = ((bool)(resources.GetObject("dateTimePickerUntil.Enabled")));
			this.dateTimePickerUntil.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerUntil.Font")));
			this.dateTimePickerUntil.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerUntil.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dateTimePickerUntil.ImeMode")));
			this.dateTimePickerUntil.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerUntil.Location")));
			this.dateTimePickerUntil.Name = "dateTimePickerUntil";
			this.dateTimePickerUntil.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dateTimePickerUntil.RightToLeft")));
			this.dateTimePickerUntil.ShowUpDown = true;
			this.dateTimePickerUntil.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerUntil.Size")));
			this.dateTimePickerUntil.TabIndex = ((int)(resources.GetObject("dateTimePickerUntil.TabIndex")));
			this.dateTimePickerUntil.Value = new System.DateTime(2003, 3, 6, 17, 0, 0, 0);
			this.dateTimePickerUntil.Visible = ((bool)(resources.GetObject("dateTimePickerUntil.Visible")));
			this.dateTimePickerUntil.ValueChanged += new System.EventHandler(this.dateTimePickerUntil_ValueChanged);
			// 
			// labelLastBackupTime
			// 
			this.labelLastBackupTime.AccessibleDescription = ((string)(resources.GetObject("labelLastBackupTime.AccessibleDescription")));
			this.labelLastBackupTime.AccessibleName = ((string)(resources.GetObject("labelLastBackupTime.AccessibleName")));
			this.labelLastBackupTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelLastBackupTime.Anchor")));
			this.labelLastBackupTime.AutoSize = ((bool)(resources.GetObject("labelLastBackupTime.AutoSize")));
			this.labelLastBackupTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelLastBackupTime.Dock")));
			this.labelLastBackupTime.Enabled = ((bool)(resources.GetObject("labelLastBackupTime.Enabled")));
			this.labelLastBackupTime.Font = ((System.Drawing.Font)(resources.GetObject("labelLastBackupTime.Font")));
			this.labelLastBackupTime.Image = ((System.Drawing.Image)(resources.GetObject("labelLastBackupTime.Image")));
			this.labelLastBackupTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelLastBackupTime.ImageAlign")));
			this.labelLastBackupTime.ImageIndex = ((int)(resources.GetObject("labelLastBackupTime.ImageIndex")));
			this.labelLastBackupTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelLastBackupTime.ImeMode")));
			this.labelLastBackupTime.Location = ((System.Drawing.Point)(resources.GetObject("labelLastBackupTime.Location")));
			this.labelLastBackupTime.Name = "labelLastBackupTime";
			this.labelLastBackupTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelLastBackupTime.RightToLeft")));
			this.labelLastBackupTime.Size = ((System.Drawing.Size)(resources.GetObject("labelLastBackupTime.Size")));
			this.labelLastBackupTime.TabIndex = ((int)(resources.GetObject("labelLastBackupTime.TabIndex")));
			this.labelLastBackupTime.Text = resources.GetString("labelLastBackupTime.Text");
			this.labelLastBackupTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelLastBackupTime.TextAlign")));
			this.labelLastBackupTime.Visible = ((bool)(resources.GetObject("labelLastBackupTime.Visible")));
			// 
			// numericUpDownHoursInterval
			// 
			this.numericUpDownHoursInterval.AccessibleDescription = ((string)(resources.GetObject("numericUpDownHoursInterval.AccessibleDescription")));
			this.numericUpDownHoursInterval.AccessibleName = ((string)(resources.GetObject("numericUpDownHoursInterval.AccessibleName")));
			this.numericUpDownHoursInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownHoursInterval.Anchor")));
			this.numericUpDownHoursInterval.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownHoursInterval.Dock")));
			this.numericUpDownHoursInterval.Enabled = ((bool)(resources.GetObject("numericUpDownHoursInterval.Enabled")));
			this.numericUpDownHoursInterval.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownHoursInterval.Font")));
			this.numericUpDownHoursInterval.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownHoursInterval.ImeMode")));
			this.numericUpDownHoursInterval.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownHoursInterval.Location")));
			this.numericUpDownHoursInterval.Maximum = new System.Decimal(new int[] {
																					   23,
																					   0,
																					   0,
																					   0});
			this.numericUpDownHoursInterval.Name = "numericUpDownHoursInterval";
			this.numericUpDownHoursInterval.ReadOnly = true;
			this.numericUpDownHoursInterval.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownHoursInterval.RightToLeft")));
			this.numericUpDownHoursInterval.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownHoursInterval.Size")));
			this.numericUpDownHoursInterval.TabIndex = ((int)(resources.GetObject("numericUpDownHoursInterval.TabIndex")));
			this.numericUpDownHoursInterval.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownHoursInterval.TextAlign")));
			this.numericUpDownHoursInterval.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownHoursInterval.ThousandsSeparator")));
			this.numericUpDownHoursInterval.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownHoursInterval.UpDownAlign")));
			this.numericUpDownHoursInterval.Value = new System.Decimal(new int[] {
																					 1,
																					 0,
																					 0,
																					 0});
			this.numericUpDownHoursInterval.Visible = ((bool)(resources.GetObject("numericUpDownHoursInterval.Visible")));
			this.numericUpDownHoursInterval.ValueChanged += new System.EventHandler(this.numericUpDownHoursInterval_ValueChanged);
			// 
			// labelInterval
			// 
			this.labelInterval.AccessibleDescription = ((string)(resources.GetObject("labelInterval.AccessibleDescription")));
			this.labelInterval.AccessibleName = ((string)(resources.GetObject("labelInterval.AccessibleName")));
			this.labelInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelInterval.Anchor")));
			this.labelInterval.AutoSize = ((bool)(resources.GetObject("labelInterval.AutoSize")));
			this.labelInterval.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelInterval.Dock")));
			this.labelInterval.Enabled = ((bool)(resources.GetObject("labelInterval.Enabled")));
			this.labelInterval.Font = ((System.Drawing.Font)(resources.GetObject("labelInterval.Font")));
			this.labelInterval.Image = ((System.Drawing.Image)(resources.GetObject("labelInterval.Image")));
			this.labelInterval.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelInterval.ImageAlign")));
			this.labelInterval.ImageIndex = ((int)(resources.GetObject("labelInterval.ImageIndex")));
			this.labelInterval.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelInterval.ImeMode")));
			this.labelInterval.Location = ((System.Drawing.Point)(resources.GetObject("labelInterval.Location")));
			this.labelInterval.Name = "labelInterval";
			this.labelInterval.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelInterval.RightToLeft")));
			this.labelInterval.Size = ((System.Drawing.Size)(resources.GetObject("labelInterval.Size")));
			this.labelInterval.TabIndex = ((int)(resources.GetObject("labelInterval.TabIndex")));
			this.labelInterval.Text = resources.GetString("labelInterval.Text");
			this.labelInterval.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelInterval.TextAlign")));
			this.labelInterval.Visible = ((bool)(resources.GetObject("labelInterval.Visible")));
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
			this.dateTimePickerStartTimeInc.ValueChanged += new System.EventHandler(this.dateTimePickerStartTimeInc_ValueChanged);
			// 
			// labelFirstBackupTime
			// 
			this.labelFirstBackupTime.AccessibleDescription = ((string)(resources.GetObject("labelFirstBackupTime.AccessibleDescription")));
			this.labelFirstBackupTime.AccessibleName = ((string)(resources.GetObject("labelFirstBackupTime.AccessibleName")));
			this.labelFirstBackupTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelFirstBackupTime.Anchor")));
			this.labelFirstBackupTime.AutoSize = ((bool)(resources.GetObject("labelFirstBackupTime.AutoSize")));
			this.labelFirstBackupTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelFirstBackupTime.Dock")));
			this.labelFirstBackupTime.Enabled = ((bool)(resources.GetObject("labelFirstBackupTime.Enabled")));
			this.labelFirstBackupTime.Font = ((System.Drawing.Font)(resources.GetObject("labelFirstBackupTime.Font")));
			this.labelFirstBackupTime.Image = ((System.Drawing.Image)(resources.GetObject("labelFirstBackupTime.Image")));
			this.labelFirstBackupTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelFirstBackupTime.ImageAlign")));
			this.labelFirstBackupTime.ImageIndex = ((int)(resources.GetObject("labelFirstBackupTime.ImageIndex")));
			this.labelFirstBackupTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelFirstBackupTime.ImeMode")));
			this.labelFirstBackupTime.Location = ((System.Drawing.Point)(resources.GetObject("labelFirstBackupTime.Location")));
			this.labelFirstBackupTime.Name = "labelFirstBackupTime";
			this.labelFirstBackupTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelFirstBackupTime.RightToLeft")));
			this.labelFirstBackupTime.Size = ((System.Drawing.Size)(resources.GetObject("labelFirstBackupTime.Size")));
			this.labelFirstBackupTime.TabIndex = ((int)(resources.GetObject("labelFirstBackupTime.TabIndex")));
			this.labelFirstBackupTime.Text = resources.GetString("labelFirstBackupTime.Text");
			this.labelFirstBackupTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelFirstBackupTime.TextAlign")));
			this.labelFirstBackupTime.Visible = ((bool)(resources.GetObject("labelFirstBackupTime.Visible")));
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
			// checkBoxThuBase
			// 
			this.checkBoxThuBase.AccessibleDescription = ((string)(resources.GetObject("checkBoxThuBase.AccessibleDescription")));
			this.checkBoxThuBase.AccessibleName = ((string)(resources.GetObject("checkBoxThuBase.AccessibleName")));
			this.checkBoxThuBase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxThuBase.Anchor")));
			this.checkBoxThuBase.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxThuBase.Appearance")));
			this.checkBoxThuBase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxThuBase.BackgroundImage")));
			this.checkBoxThuBase.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxThuBase.CheckAlign")));
			this.checkBoxThuBase.Checked = true;
			this.checkBoxThuBase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxThuBase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxThuBase.Dock")));
			this.checkBoxThuBase.Enabled = ((bool)(resources.GetObject("checkBoxThuBase.Enabled")));
			this.checkBoxThuBase.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxThuBase.FlatStyle")));
			this.checkBoxThuBase.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxThuBase.Font")));
			this.checkBoxThuBase.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxThuBase.Image")));
			this.checkBoxThuBase.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxThuBase.ImageAlign")));
			this.checkBoxThuBase.ImageIndex = ((int)(resources.GetObject("checkBoxThuBase.ImageIndex")));
			this.checkBoxThuBase.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxThuBase.ImeMode")));
			this.checkBoxThuBase.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxThuBase.Location")));
			this.checkBoxThuBase.Name = "checkBoxThuBase";
			this.checkBoxThuBase.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxThuBase.RightToLeft")));
			this.checkBoxThuBase.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxThuBase.Size")));
			this.checkBoxThuBase.TabIndex = ((int)(resources.GetObject("checkBoxThuBase.TabIndex")));
			this.checkBoxThuBase.Text = resources.GetString("checkBoxThuBase.Text");
			this.checkBoxThuBase.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxThuBase.TextAlign")));
			this.checkBoxThuBase.Visible = ((bool)(resources.GetObject("checkBoxThuBase.Visible")));
			// 
			// checkBoxSunBase
			// 
			this.checkBoxSunBase.AccessibleDescription = ((string)(resources.GetObject("checkBoxSunBase.AccessibleDescription")));
			this.checkBoxSunBase.AccessibleName = ((string)(resources.GetObject("checkBoxSunBase.AccessibleName")));
			this.checkBoxSunBase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxSunBase.Anchor")));
			this.checkBoxSunBase.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxSunBase.Appearance")));
			this.checkBoxSunBase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxSunBase.BackgroundImage")));
			this.checkBoxSunBase.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSunBase.CheckAlign")));
			this.checkBoxSunBase.Checked = true;
			this.checkBoxSunBase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSunBase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxSunBase.Dock")));
			this.checkBoxSunBase.Enabled = ((bool)(resources.GetObject("checkBoxSunBase.Enabled")));
			this.checkBoxSunBase.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxSunBase.FlatStyle")));
			this.checkBoxSunBase.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxSunBase.Font")));
			this.checkBoxSunBase.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxSunBase.Image")));
			this.checkBoxSunBase.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSunBase.ImageAlign")));
			this.checkBoxSunBase.ImageIndex = ((int)(resources.GetObject("checkBoxSunBase.ImageIndex")));
			this.checkBoxSunBase.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxSunBase.ImeMode")));
			this.checkBoxSunBase.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxSunBase.Location")));
			this.checkBoxSunBase.Name = "checkBoxSunBase";
			this.checkBoxSunBase.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxSunBase.RightToLeft")));
			this.checkBoxSunBase.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxSunBase.Size")));
			this.checkBoxSunBase.TabIndex = ((int)(resources.GetObject("checkBoxSunBase.TabIndex")));
			this.checkBoxSunBase.Text = resources.GetString("checkBoxSunBase.Text");
			this.checkBoxSunBase.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSunBase.TextAlign")));
			this.checkBoxSunBase.Visible = ((bool)(resources.GetObject("checkBoxSunBase.Visible")));
			// 
			// dateTimePickerStartTimeBase
			// 
			this.dateTimePickerStartTimeBase.AccessibleDescription = ((string)(resources.GetObject("dateTimePickerStartTimeBase.AccessibleDescription")));
			this.dateTimePickerStartTimeBase.AccessibleName = ((string)(resources.GetObject("dateTimePickerStartTimeBase.AccessibleName")));
			this.dateTimePickerStartTimeBase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dateTimePickerStartTimeBase.Anchor")));
			this.dateTimePickerStartTimeBase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dateTimePickerStartTimeBase.BackgroundImage")));
			this.dateTimePickerStartTimeBase.CalendarFont = ((System.Drawing.Font)(resources.GetObject("dateTimePickerStartTimeBase.CalendarFont")));
			this.dateTimePickerStartTimeBase.CustomFormat = "hh:mm tt";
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
			// checkBoxTueBase
			// 
			this.checkBoxTueBase.AccessibleDescription = ((string)(resources.GetObject("checkBoxTueBase.AccessibleDescription")));
			this.checkBoxTueBase.AccessibleName = ((string)(resources.GetObject("checkBoxTueBase.AccessibleName")));
			this.checkBoxTueBase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxTueBase.Anchor")));
			this.checkBoxTueBase.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxTueBase.Appearance")));
			this.checkBoxTueBase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxTueBase.BackgroundImage")));
			this.checkBoxTueBase.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxTueBase.CheckAlign")));
			this.checkBoxTueBase.Checked = true;
			this.checkBoxTueBase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxTueBase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxTueBase.Dock")));
			this.checkBoxTueBase.Enabled = ((bool)(resources.GetObject("checkBoxTueBase.Enabled")));
			this.checkBoxTueBase.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxTueBase.FlatStyle")));
			this.checkBoxTueBase.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxTueBase.Font")));
			this.checkBoxTueBase.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTueBase.Image")));
			this.checkBoxTueBase.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxTueBase.ImageAlign")));
			this.checkBoxTueBase.ImageIndex = ((int)(resources.GetObject("checkBoxTueBase.ImageIndex")));
			this.checkBoxTueBase.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxTueBase.ImeMode")));
			this.checkBoxTueBase.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxTueBase.Location")));
			this.checkBoxTueBase.Name = "checkBoxTueBase";
			this.checkBoxTueBase.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxTueBase.RightToLeft")));
			this.checkBoxTueBase.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxTueBase.Size")));
			this.checkBoxTueBase.TabIndex = ((int)(resources.GetObject("checkBoxTueBase.TabIndex")));
			this.checkBoxTueBase.Text = resources.GetString("checkBoxTueBase.Text");
			this.checkBoxTueBase.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxTueBase.TextAlign")));
			this.checkBoxTueBase.Visible = ((bool)(resources.GetObject("checkBoxTueBase.Visible")));
			// 
			// checkBoxSatBase
			// 
			this.checkBoxSatBase.AccessibleDescription = ((string)(resources.GetObject("checkBoxSatBase.AccessibleDescription")));
			this.checkBoxSatBase.AccessibleName = ((string)(resources.GetObject("checkBoxSatBase.AccessibleName")));
			this.checkBoxSatBase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxSatBase.Anchor")));
			this.checkBoxSatBase.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxSatBase.Appearance")));
			this.checkBoxSatBase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxSatBase.BackgroundImage")));
			this.checkBoxSatBase.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSatBase.CheckAlign")));
			this.checkBoxSatBase.Checked = true;
			this.checkBoxSatBase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSatBase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxSatBase.Dock")));
			this.checkBoxSatBase.Enabled = ((bool)(resources.GetObject("checkBoxSatBase.Enabled")));
			this.checkBoxSatBase.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxSatBase.FlatStyle")));
			this.checkBoxSatBase.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxSatBase.Font")));
			this.checkBoxSatBase.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxSatBase.Image")));
			this.checkBoxSatBase.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSatBase.ImageAlign")));
			this.checkBoxSatBase.ImageIndex = ((int)(resources.GetObject("checkBoxSatBase.ImageIndex")));
			this.checkBoxSatBase.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxSatBase.ImeMode")));
			this.checkBoxSatBase.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxSatBase.Location")));
			this.checkBoxSatBase.Name = "checkBoxSatBase";
			this.checkBoxSatBase.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxSatBase.RightToLeft")));
			this.checkBoxSatBase.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxSatBase.Size")));
			this.checkBoxSatBase.TabIndex = ((int)(resources.GetObject("checkBoxSatBase.TabIndex")));
			this.checkBoxSatBase.Text = resources.GetString("checkBoxSatBase.Text");
			this.checkBoxSatBase.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxSatBase.TextAlign")));
			this.checkBoxSatBase.Visible = ((bool)(resources.GetObject("checkBoxSatBase.Visible")));
			// 
			// checkBoxMonBase
			// 
			this.checkBoxMonBase.AccessibleDescription = ((string)(resources.GetObject("checkBoxMonBase.AccessibleDescription")));
			this.checkBoxMonBase.AccessibleName = ((string)(resources.GetObject("checkBoxMonBase.AccessibleName")));
			this.checkBoxMonBase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxMonBase.Anchor")));
			this.checkBoxMonBase.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxMonBase.Appearance")));
			this.checkBoxMonBase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxMonBase.BackgroundImage")));
			this.checkBoxMonBase.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxMonBase.CheckAlign")));
			this.checkBoxMonBase.Checked = true;
			this.checkBoxMonBase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMonBase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxMonBase.Dock")));
			this.checkBoxMonBase.Enabled = ((bool)(resources.GetObject("checkBoxMonBase.Enabled")));
			this.checkBoxMonBase.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxMonBase.FlatStyle")));
			this.checkBoxMonBase.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxMonBase.Font")));
			this.checkBoxMonBase.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxMonBase.Image")));
			this.checkBoxMonBase.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxMonBase.ImageAlign")));
			this.checkBoxMonBase.ImageIndex = ((int)(resources.GetObject("checkBoxMonBase.ImageIndex")));
			this.checkBoxMonBase.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxMonBase.ImeMode")));
			this.checkBoxMonBase.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxMonBase.Location")));
			this.checkBoxMonBase.Name = "checkBoxMonBase";
			this.checkBoxMonBase.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxMonBase.RightToLeft")));
			this.checkBoxMonBase.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxMonBase.Size")));
			this.checkBoxMonBase.TabIndex = ((int)(resources.GetObject("checkBoxMonBase.TabIndex")));
			this.checkBoxMonBase.Text = resources.GetString("checkBoxMonBase.Text");
			this.checkBoxMonBase.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxMonBase.TextAlign")));
			this.checkBoxMonBase.Visible = ((bool)(resources.GetObject("checkBoxMonBase.Visible")));
			// 
			// checkBoxWedBase
			// 
			this.checkBoxWedBase.AccessibleDescription = ((string)(resources.GetObject("checkBoxWedBase.AccessibleDescription")));
			this.checkBoxWedBase.AccessibleName = ((string)(resources.GetObject("checkBoxWedBase.AccessibleName")));
			this.checkBoxWedBase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxWedBase.Anchor")));
			this.checkBoxWedBase.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxWedBase.Appearance")));
			this.checkBoxWedBase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxWedBase.BackgroundImage")));
			this.checkBoxWedBase.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxWedBase.CheckAlign")));
			this.checkBoxWedBase.Checked = true;
			this.checkBoxWedBase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxWedBase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxWedBase.Dock")));
			this.checkBoxWedBase.Enabled = ((bool)(resources.GetObject("checkBoxWedBase.Enabled")));
			this.checkBoxWedBase.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxWedBase.FlatStyle")));
			this.checkBoxWedBase.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxWedBase.Font")));
			this.checkBoxWedBase.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxWedBase.Image")));
			this.checkBoxWedBase.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxWedBase.ImageAlign")));
			this.checkBoxWedBase.ImageIndex = ((int)(resources.GetObject("checkBoxWedBase.ImageIndex")));
			this.checkBoxWedBase.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxWedBase.ImeMode")));
			this.checkBoxWedBase.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxWedBase.Location")));
			this.checkBoxWedBase.Name = "checkBoxWedBase";
			this.checkBoxWedBase.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxWedBase.RightToLeft")));
			this.checkBoxWedBase.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxWedBase.Size")));
			this.checkBoxWedBase.TabIndex = ((int)(resources.GetObject("checkBoxWedBase.TabIndex")));
			this.checkBoxWedBase.Text = resources.GetString("checkBoxWedBase.Text");
			this.checkBoxWedBase.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxWedBase.TextAlign")));
			this.checkBoxWedBase.Visible = ((bool)(resources.GetObject("checkBoxWedBase.Visible")));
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
			// checkBoxFriBase
			// 
			this.checkBoxFriBase.AccessibleDescription = ((string)(resources.GetObject("checkBoxFriBase.AccessibleDescription")));
			this.checkBoxFriBase.AccessibleName = ((string)(resources.GetObject("checkBoxFriBase.AccessibleName")));
			this.checkBoxFriBase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxFriBase.Anchor")));
			this.checkBoxFriBase.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxFriBase.Appearance")));
			this.checkBoxFriBase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxFriBase.BackgroundImage")));
			this.checkBoxFriBase.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxFriBase.CheckAlign")));
			this.checkBoxFriBase.Checked = true;
			this.checkBoxFriBase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxFriBase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxFriBase.Dock")));
			this.checkBoxFriBase.Enabled = ((bool)(resources.GetObject("checkBoxFriBase.Enabled")));
			this.checkBoxFriBase.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxFriBase.FlatStyle")));
			this.checkBoxFriBase.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxFriBase.Font")));
			this.checkBoxFriBase.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxFriBase.Image")));
			this.checkBoxFriBase.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxFriBase.ImageAlign")));
			this.checkBoxFriBase.ImageIndex = ((int)(resources.GetObject("checkBoxFriBase.ImageIndex")));
			this.checkBoxFriBase.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxFriBase.ImeMode")));
			this.checkBoxFriBase.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxFriBase.Location")));
			this.checkBoxFriBase.Name = "checkBoxFriBase";
			this.checkBoxFriBase.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxFriBase.RightToLeft")));
			this.checkBoxFriBase.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxFriBase.Size")));
			this.checkBoxFriBase.TabIndex = ((int)(resources.GetObject("checkBoxFriBase.TabIndex")));
			this.checkBoxFriBase.Text = resources.GetString("checkBoxFriBase.Text");
			this.checkBoxFriBase.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxFriBase.TextAlign")));
			this.checkBoxFriBase.Visible = ((bool)(resources.GetObject("checkBoxFriBase.Visible")));
			// 
			// SchedulePageIncrementalWeekly
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.checkBoxThuBase,
																		  this.checkBoxSunBase,
																		  this.dateTimePickerStartTimeBase,
																		  this.checkBoxTueBase,
																		  this.checkBoxSatBase,
																		  this.checkBoxMonBase,
																		  this.checkBoxWedBase,
																		  this.labelStartTimeBase,
																		  this.checkBoxFriBase,
																		  this.dateTimePickerUntil,
																		  this.labelLastBackupTime,
																		  this.numericUpDownHoursInterval,
																		  this.labelInterval,
																		  this.dateTimePickerStartTimeInc,
																		  this.labelFirstBackupTime,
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
			this.Name = "SchedulePageIncrementalWeekly";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.groupBoxIncrementalBackups.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoursInterval)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Public member functions

		/// <summary>
		/// Initializes the page based on the supplied tasks.
		/// </summary>
		/// <param name="BaseOrFull">The task to use to initialize the settings 
		/// for the Base or Full Backup part of the schedule page</param>
		/// <param name="Incremental">The task to use to initialize the settings for 
		/// the Incremental Backup part of the schedule page</param>
		public override void InitializePage(PQSCHEDULERLib.Task BaseOrFull, PQSCHEDULERLib.Task Incremental) {
			// The checks below read m_BaseOrFull and m_Incremental rather than the parameters, so
			// they depend on what this base call leaves in those fields.
			base.InitializePage(BaseOrFull, Incremental);

			// If either task is missing or not weekly, the page keeps its designer and constructor
			// defaults.
			if( m_BaseOrFull == null || m_Incremental == null ) {
				return;
			}

			// make sure the appropriate repeat interval is selected
			if( m_BaseOrFull.RepeatInterval != eINTERVAL.INTERVAL_WEEKLY ||
				m_Incremental.RepeatInterval != eINTERVAL.INTERVAL_WEEKLY ) {
				return;
			}

			#region set checkboxes for base/full backup task
			// Only the low seven bits are read, and higher bits are ignored. For example, 0x41
			// checks Sunday and Saturday and clears the other five base boxes.
			long RepeatOn = m_BaseOrFull.RepeatOn;
			// Bit n of RepeatOn is day n, with 0x01 as Sunday through 0x40 as Saturday. This
			// matches the 0..6 day numbers passed to AddRepeatDay in RetrieveData.
			if( ( RepeatOn & 0x01 ) > 0 ) checkBoxSunBase.Checked			= true;
			else checkBoxSunBase.Checked											= false;
			if( ( RepeatOn & 0x02 ) > 0 ) checkBoxMonBase.Checked			= true;
			else checkBoxMonBase.Checked											= false;
			if( ( RepeatOn & 0x04 ) > 0 ) checkBoxTueBase.Checked			= true;
			else checkBoxTueBase.Checked											= false;
			if( ( RepeatOn & 0x08 ) > 0 ) checkBoxWedBase.Checked			= true;
			else checkBoxWedBase.Checked											= false;
			if( ( RepeatOn & 0x10 ) > 0 ) checkBoxThuBase.Checked			= true;
			else checkBoxThuBase.Checked											= false;
			if( ( RepeatOn & 0x20 ) > 0 ) checkBoxFriBase.Checked			= true;
			else checkBoxFriBase.Checked											= false;
			if( ( RepeatOn & 0x40 ) > 0 ) checkBoxSatBase.Checked			= true;
			else checkBoxSatBase.Checked											= false;
			// Times are stored in UTC and shown in local time. RetrieveData converts them back
			// with ToUniversalTime.
			dateTimePickerStartTimeBase.Value = m_BaseOrFull.StartDateTime.ToLocalTime();
			#endregion

			#region set checkboxes for incremental backup task
			// The same seven bits are decoded for the incremental task into the Inc boxes.
			RepeatOn = m_Incremental.RepeatOn;
			if( ( RepeatOn & 0x01 ) > 0 ) checkBoxSunInc.Checked			= true;
			else checkBoxSunInc.Checked												= false;
			if( ( RepeatOn & 0x02 ) > 0 ) checkBoxMonInc.Checked			= true;
			else checkBoxMonInc.Checked												= false;
			if( ( RepeatOn & 0x04 ) > 0 ) checkBoxTueInc.Checked			= true;
			else checkBoxTueInc.Checked												= false;
			if( ( RepeatOn & 0x08 ) > 0 ) checkBoxWedInc.Checked			= true;
			else checkBoxWedInc.Checked												= false;
			if( ( RepeatOn & 0x10 ) > 0 ) checkBoxThuInc.Checked			= true;
			else checkBoxThuInc.Checked												= false;
			if( ( RepeatOn & 0x20 ) > 0 ) checkBoxFriInc.Checked			= true;
			else checkBoxFriInc.Checked												= false;
			if( ( RepeatOn & 0x40 ) > 0 ) checkBoxSatInc.Checked			= true;
			else checkBoxSatInc.Checked												= false;
			// Setting the start first runs its handler, which moves the until minute to the start
			// minute. The until assignment then moves the start minute back to the until minute.
			// With a nonzero interval and differing stored minutes, the until minute wins: stored
			// 09:15 and 17:45 end up as 09:45 and 17:45.
			dateTimePickerStartTimeInc.Value = m_Incremental.StartDateTime.ToLocalTime();
			dateTimePickerUntil.Value = m_Incremental.RepeatHourEndTime.ToLocalTime();
			// A ref argument must be definitely assigned before the call, hence the 0;
			// GetRepeatHourInterval supplies the stored value.
			short RepeatHourInterval = 0;
			m_Incremental.GetRepeatHourInterval( ref RepeatHourInterval );
			// This is assigned after both pickers because their ValueChanged handlers can
			// overwrite the interval. A stored value outside 0..23 makes NumericUpDown throw
			// ArgumentOutOfRangeException.
			numericUpDownHoursInterval.Value = RepeatHourInterval;
			#endregion
		}

		/// <summary>
		/// This builds fresh tasks from the controls on every call. Both out parameters are
		/// assigned before validation, so they are set even when the method returns false.
		/// </summary>
		public override bool RetrieveData( out PQSCHEDULERLib.Task BaseOrFull, out PQSCHEDULERLib.Task Incremental ) {
			// create a new object so that the task objects we read in will be captured
			m_BaseOrFull = new TaskClass();
			#region retrieve settings from page controls and store in Base/Full task
			// Each checked box adds one day number, from 0 for Sunday to 6 for Saturday; unchecked
			// boxes add nothing to the freshly created task.
			if(	checkBoxSunBase.Checked		== true )	m_BaseOrFull.AddRepeatDay( (short)0 );
			if(	checkBoxMonBase.Checked		== true )	m_BaseOrFull.AddRepeatDay( (short)1 );
			if(	checkBoxTueBase.Checked		== true )	m_BaseOrFull.AddRepeatDay( (short)2 );
			if(	checkBoxWedBase.Checked		== true )	m_BaseOrFull.AddRepeatDay( (short)3 );
			if(	checkBoxThuBase.Checked		== true )	m_BaseOrFull.AddRepeatDay( (short)4 );
			if(	checkBoxFriBase.Checked		== true )	m_BaseOrFull.AddRepeatDay( (short)5 );
			if(	checkBoxSatBase.Checked		== true )	m_BaseOrFull.AddRepeatDay( (short)6 );
			// The picker's whole value goes in, date included. The stored start therefore carries
			// today's date after the constructor, or the loaded date after InitializePage, not
			// only the time of day.
			m_BaseOrFull.StartDateTime =	dateTimePickerStartTimeBase.Value.ToUniversalTime();
			m_BaseOrFull.RepeatInterval =	eINTERVAL.INTERVAL_WEEKLY;
			BaseOrFull = m_BaseOrFull;
			#endregion

			// created a new object so that the task objects we read in will be captured
			m_Incremental = new TaskClass();
			#region retrieve settings from page controls and store in Incremental task
			if(	checkBoxSunInc.Checked		== true )	m_Incremental.AddRepeatDay( (short)0 );
			if(	checkBoxMonInc.Checked		== true )	m_Incremental.AddRepeatDay( (short)1 );
			if(	checkBoxTueInc.Checked		== true )	m_Incremental.AddRepeatDay( (short)2 );
			if(	checkBoxWedInc.Checked		== true )	m_Incremental.AddRepeatDay( (short)3 );
			if(	checkBoxThuInc.Checked		== true )	m_Incremental.AddRepeatDay( (short)4 );
			if(	checkBoxFriInc.Checked		== true )	m_Incremental.AddRepeatDay( (short)5 );
			if(	checkBoxSatInc.Checked		== true )	m_Incremental.AddRepeatDay( (short)6 );
			m_Incremental.StartDateTime =			dateTimePickerStartTimeInc.Value.ToUniversalTime();
			m_Incremental.RepeatInterval =			eINTERVAL.INTERVAL_WEEKLY;
			// The cast drops any fraction, and the control holds whole hours from 0 to 23.
			m_Incremental.SetRepeatHourInterval(	(short)numericUpDownHoursInterval.Value );
			// Converted to UTC like the start time, which InitializePage undoes with ToLocalTime
			// when the task is loaded again.
			m_Incremental.RepeatHourEndTime =       dateTimePickerUntil.Value.ToUniversalTime();
			Incremental = m_Incremental;

			// When no full-backup day is chosen, the user is told and the method returns false.
			// ParentForm.Text requires the page to be hosted on a form.
			if(	! checkBoxSunBase.Checked  && 
				! checkBoxMonBase.Checked  && 
				! checkBoxTueBase.Checked  && 
				! checkBoxWedBase.Checked  && 
				! checkBoxThuBase.Checked  && 
				! checkBoxFriBase.Checked  && 
				! checkBoxSatBase.Checked ) {
				MessageBox.Show( StringTable.GetString( Str.ERR_SCHEDULE_SELECT_VALID_DOW_INCREM ), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
				// The base check runs first, so when both day sets are empty only one message
				// appears. The tasks already built remain in the out parameters and in the fields.
				return false;
			}

			// The same check applies to the incremental days, using the same message.
			if(	! checkBoxSunInc.Checked  && 
				! checkBoxMonInc.Checked  && 
				! checkBoxTueInc.Checked  && 
				! checkBoxWedInc.Checked  && 
				! checkBoxThuInc.Checked  && 
				! checkBoxFriInc.Checked  && 
				! checkBoxSatInc.Checked ) {
				MessageBox.Show( StringTable.GetString( Str.ERR_SCHEDULE_SELECT_VALID_DOW_INCREM ), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
				return false;
			}
			#endregion

			// Only the two day sets are validated; times and the interval are passed through as
			// the controls hold them.
			return true;
		}
		#endregion
		#region Private member functions
		/// <summary>
		/// The two picker handlers assign each other's picker, so a change bounces between them.
		/// The chain ends once the minutes already match, because the assignment then leaves the
		/// value unchanged and raises no further ValueChanged.
		/// </summary>
		private void dateTimePickerStartTimeInc_ValueChanged(object sender, System.EventArgs e) {
			// This copies the start minute onto the until time while keeping its hour. For
			// example, until 17:00 with a new start of 09:30 adds 30 minutes, giving 17:30. The
			// assignment raises dateTimePickerUntil_ValueChanged, which finds the minutes already
			// equal.
			dateTimePickerUntil.Value = dateTimePickerUntil.Value.AddMinutes( dateTimePickerStartTimeInc.Value.Minute - dateTimePickerUntil.Value.Minute );
			// This compares the full DateTime values, including date and seconds, not just the
			// hour and minute shown.
			if( dateTimePickerStartTimeInc.Value == dateTimePickerUntil.Value ) // no incremental backups
				numericUpDownHoursInterval.Value = 0;
			// if the Backup Interval is set to 0, then we will set the
			// dateTimePickerUntil to the dateTimePickerStartTimeInc
			if( numericUpDownHoursInterval.Value == 0 ) 
				dateTimePickerUntil.Value = dateTimePickerStartTimeInc.Value;

			// Runs after the interval may have been zeroed and the until time pulled onto the
			// start time, so the count reflects both changes.
			updateTotalIncDisplay();
		}

		/// <summary>
		/// Mirror of the start handler, run when the last incremental time changes.
		/// </summary>
		private void dateTimePickerUntil_ValueChanged(object sender, System.EventArgs e) {
			// The start time takes the until minute and keeps its hour. For example, start 09:00
			// with until moved to 17:30 becomes 09:30.
			dateTimePickerStartTimeInc.Value = dateTimePickerStartTimeInc.Value.AddMinutes( dateTimePickerUntil.Value.Minute - dateTimePickerStartTimeInc.Value.Minute );
			// An equal start and until time means no incremental backups, so the interval drops to
			// 0. Any other pair needs an interval of at least 1, so 0 is raised to 1.
			if( dateTimePickerStartTimeInc.Value == dateTimePickerUntil.Value ) // no incremental backups
				numericUpDownHoursInterval.Value = 0;
			else if( numericUpDownHoursInterval.Value == 0 )
				numericUpDownHoursInterval.Value = 1;
			updateTotalIncDisplay();
		}

        /// <summary>
        /// A changed interval only triggers a recount and moves neither picker.
        /// updateTotalIncDisplay may push the value back into range, which raises this handler
        /// again.
        /// </summary>
        private void numericUpDownHoursInterval_ValueChanged(object sender, System.EventArgs e) {
			updateTotalIncDisplay();
        }

		/// <summary>
		/// Counts from the hour fields only, ignoring minutes, seconds and dates, and may also
		/// rewrite numericUpDownHoursInterval. Each such write raises
		/// numericUpDownHoursInterval_ValueChanged and re-enters this method; the inner run sets
		/// the label, then the outer run sets it again.
		/// </summary>
		private void updateTotalIncDisplay() {
			// Hours in the incremental window, from 1 to 24. Equal hours count as a full 24-hour
			// day rather than 0, and with an interval of 0 that case shows a count of 1.
			int diff = 0;
			// calculate total time between start time and until time
			if( dateTimePickerStartTimeInc.Value.Hour == dateTimePickerUntil.Value.Hour ) {
				// if start hour and until hour are at the same time, then we use 24 hour time
				diff = 24;
			}
			else {
				// if the number is 0, then we change it to 1 because we need a positive whole number for the calculations.
				// but, if the start time and until time are identical, we know that the user has chosen not to do an Incremental.
				if( numericUpDownHoursInterval.Value == 0 ) 
					numericUpDownHoursInterval.Value = 1;
				// calculation if the until time is before the start time
				if( dateTimePickerStartTimeInc.Value.Hour > dateTimePickerUntil.Value.Hour ) {
					// The until hour is earlier than the start hour, so the window wraps past
					// midnight. For example, start 22 and until 2 gives 24 - (22 - 2) = 4 hours.
					diff = 24 - (dateTimePickerStartTimeInc.Value.Hour - dateTimePickerUntil.Value.Hour );
				}
				// calculation if the start is before the until time
				else {
					// Example with start 9 and until 17: the span is 8. An interval of 4 divides
					// it evenly and shows 8 / 4 + 1 = 3. An interval of 3 leaves a remainder and
					// shows (int)(2.67 + 2) = 4. An interval of 23 is first lowered to 8 and shows
					// 2.
					diff = dateTimePickerUntil.Value.Hour - dateTimePickerStartTimeInc.Value.Hour;
				}
			}
			// validate that the incremental backup interval is less than the difference between starttimeinc and until
			if( diff < numericUpDownHoursInterval.Value ) numericUpDownHoursInterval.Value = diff;
			// now we calculate the number of incremenatal backups
			if( numericUpDownHoursInterval.Value > 0 ) {
				// The interval is a decimal, so diff / interval is decimal division and the (int)
				// cast truncates it. With 24 hours and an interval of 5, 24 % 5 = 4 and 4.8 > 2,
				// so the result is (int)(4.8 + 1) = 5.
				if(	diff == 24 ) {
					// if the difference is a 24 hour, we return that number as a straight mathematical calculation
					if( numericUpDownHoursInterval.Value == 1 ) {
						// if the interval is every hour, its just a straight calc
						labelTotalIncsValue.Text = ((int)(diff/numericUpDownHoursInterval.Value)).ToString();
					}
					else if( (diff % numericUpDownHoursInterval.Value > 0) && (diff/numericUpDownHoursInterval.Value > 2) ) {
						// if the number doesn't divide equally and the quotient is greater than 2
						labelTotalIncsValue.Text = ((int)(diff/numericUpDownHoursInterval.Value + 1 )).ToString();
					}
					else {
						// normal calc
						labelTotalIncsValue.Text = ((int)(diff/numericUpDownHoursInterval.Value)).ToString();
					}
				}
				else if( (diff % numericUpDownHoursInterval.Value) > 0 ) {
					// if the difference doesn't divide by the incremental backup interval, then we add 2
					labelTotalIncsValue.Text = ((int)(diff/numericUpDownHoursInterval.Value + 2)).ToString();
				}
				else {
					// if the difference divides evenly by the incremental backup interval, then we add 1
					labelTotalIncsValue.Text = ((int)(diff/numericUpDownHoursInterval.Value + 1)).ToString();
				}
			}
			else {
				// only one backup = base/full
				labelTotalIncsValue.Text = 1.ToString();
			}
			// This forces the label to repaint with the new count.
			labelTotalIncsValue.Invalidate();
		}
		#endregion
	}
}
