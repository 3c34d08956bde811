/*
 * Drives a schedule page for one full backup at a single start moment. The constructor sets the
 * image type to full, loads the localized labels and seeds both pickers with the same time,
 * rounded up to a whole minute about five minutes ahead. InitializePage runs the base setup first,
 * then reads the base page's m_BaseOrFull and m_Incremental, and moves a stale start forward.
 * RetrieveData builds a new task from the two pickers and stores its start in universal time. It
 * also clears the incremental task.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace V2iProtectorView 
{
	/// <summary>
	/// Schedule page for a single, non-repeating full backup; the date and time pickers combine
	/// into one start moment.
	/// </summary>
	public class SchedulePageFullOnce : V2iProtectorView.SchedulePage
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// RetrieveData uses only the calendar date of this picker; its time of day is ignored.
		/// </summary>
		public System.Windows.Forms.DateTimePicker dateTimePickerDate;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Label labelTime;
		private System.Windows.Forms.GroupBox groupBoxFullBackups;
		/// <summary>
		/// RetrieveData uses only the hour, minute and second of this picker, and InitializePage
		/// tests this picker's full value to spot a stale start.
		/// </summary>
		public System.Windows.Forms.DateTimePicker dateTimePickerTime;

		public SchedulePageFullOnce()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Add a bit of extra setup code
			//
			Type = PQV2IOBJLib.eIMAGE_TYPE.eFull;

			groupBoxFullBackups.Text = StringTable.GetString(Str.GB_SCHEDULEPAGEFULLONCE_FULLBACKUPS);
			labelDate.Text = StringTable.GetString(Str.LABEL_SCHEDULEPAGEFULLONCE_DATE);
			labelTime.Text = StringTable.GetString(Str.LABEL_SCHEDULEPAGEFULLONCE_TIME);

			DateTime schedTime = DateTime.Now;
			schedTime = schedTime.AddMinutes(5);
			// Rounds up to the next whole minute, e.g. 10:07:42 plus 18 seconds gives 10:08:00; at
			// second 0 it adds a full minute.
			schedTime = schedTime.AddSeconds(60-schedTime.Second);

			// Both pickers get the same value, so the combined date and time start out matching.
			dateTimePickerTime.Value = schedTime;
			dateTimePickerDate.Value = schedTime;						
			// This runs after InitializeComponent, so the culture's short time pattern replaces
			// the designer's "hh:mm tt" format.
			dateTimePickerTime.CustomFormat	= System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
			dateTimePickerDate.CustomFormat	= System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;			

	}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SchedulePageFullOnce));
			this.labelDate = new System.Windows.Forms.Label();
			this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
			this.labelTime = new System.Windows.Forms.Label();
			this.dateTimePickerTime = new System.Windows.Forms.DateTimePicker();
			this.groupBoxFullBackups = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// labelDate
			// 
			this.labelDate.AccessibleDescription = ((string)(resources.GetObject("labelDate.AccessibleDescription")));
			this.labelDate.AccessibleName = ((string)(resources.GetObject("labelDate.AccessibleName")));
			this.labelDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelDate.Anchor")));
			this.labelDate.AutoSize = ((bool)(resources.GetObject("labelDate.AutoSize")));
			this.labelDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelDate.Dock")));
			this.labelDate.Enabled = ((bool)(resources.GetObject("labelDate.Enabled")));
			this.labelDate.Font = ((System.Drawing.Font)(resources.GetObject("labelDate.Font")));
			this.labelDate.Image = ((System.Drawing.Image)(resources.GetObject("labelDate.Image")));
			this.labelDate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDate.ImageAlign")));
			this.labelDate.ImageIndex = ((int)(resources.GetObject("labelDate.ImageIndex")));
			this.labelDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelDate.ImeMode")));
			this.labelDate.Location = ((System.Drawing.Point)(resources.GetObject("labelDate.Location")));
			this.labelDate.Name = "labelDate";
			this.labelDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelDate.RightToLeft")));
			this.labelDate.Size = ((System.Drawing.Size)(resources.GetObject("labelDate.Size")));
			this.labelDate.TabIndex = ((int)(resources.GetObject("labelDate.TabIndex")));
			this.labelDate.Text = resources.GetString("labelDate.Text");
			this.labelDate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDate.TextAlign")));
			this.labelDate.Visible = ((bool)(resources.GetObject("labelDate.Visible")));
			// 
			// dateTimePickerDate
			// 
			this.dateTimePickerDate.AccessibleDescription = ((string)(resources.GetObject("dateTimePickerDate.AccessibleDescription")));
			this.dateTimePickerDate.AccessibleName = ((string)(resources.GetObject("dateTimePickerDate.AccessibleName")));
			this.dateTimePickerDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dateTimePickerDate.Anchor")));
			this.dateTimePickerDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dateTimePickerDate.BackgroundImage")));
			this.dateTimePickerDate.CalendarFont = ((System.Drawing.Font)(resources.GetObject("dateTimePickerDate.CalendarFont")));
			this.dateTimePickerDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerDate.Dock")));
			this.dateTimePickerDate.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dateTimePickerDate.DropDownAlign")));
			this.dateTimePickerDate.Enabled = ((bool)(resources.GetObject("dateTimePickerDate.Enabled")));
			this.dateTimePickerDate.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerDate.Font")));
			this.dateTimePickerDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dateTimePickerDate.ImeMode")));
			this.dateTimePickerDate.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerDate.Location")));
			this.dateTimePickerDate.Name = "dateTimePickerDate";
			this.dateTimePickerDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dateTimePickerDate.RightToLeft")));
			this.dateTimePickerDate.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerDate.Size")));
			this.dateTimePickerDate.TabIndex = ((int)(resources.GetObject("dateTimePickerDate.TabIndex")));
			this.dateTimePickerDate.Visible = ((bool)(resources.GetObject("dateTimePickerDate.Visible")));
			// 
			// labelTime
			// 
			this.labelTime.AccessibleDescription = ((string)(resources.GetObject("labelTime.AccessibleDescription")));
			this.labelTime.AccessibleName = ((string)(resources.GetObject("labelTime.AccessibleName")));
			this.labelTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelTime.Anchor")));
			this.labelTime.AutoSize = ((bool)(resources.GetObject("labelTime.AutoSize")));
			this.labelTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelTime.Dock")));
			this.labelTime.Enabled = ((bool)(resources.GetObject("labelTime.Enabled")));
			this.labelTime.Font = ((System.Drawing.Font)(resources.GetObject("labelTime.Font")));
			this.labelTime.Image = ((System.Drawing.Image)(resources.GetObject("labelTime.Image")));
			this.labelTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTime.ImageAlign")));
			this.labelTime.ImageIndex = ((int)(resources.GetObject("labelTime.ImageIndex")));
			this.labelTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelTime.ImeMode")));
			this.labelTime.Location = ((System.Drawing.Point)(resources.GetObject("labelTime.Location")));
			this.labelTime.Name = "labelTime";
			this.labelTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelTime.RightToLeft")));
			this.labelTime.Size = ((System.Drawing.Size)(resources.GetObject("labelTime.Size")));
			this.labelTime.TabIndex = ((int)(resources.GetObject("labelTime.TabIndex")));
			this.labelTime.Text = resources.GetString("labelTime.Text");
			this.labelTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTime.TextAlign")));
			this.labelTime.Visible = ((bool)(resources.GetObject("labelTime.Visible")));
			// 
			// dateTimePickerTime
			// 
			this.dateTimePickerTime.AccessibleDescription = ((string)(resources.GetObject("dateTimePickerTime.AccessibleDescription")));
			this.dateTimePickerTime.AccessibleName = ((string)(resources.GetObject("dateTimePickerTime.AccessibleName")));
			this.dateTimePickerTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dateTimePickerTime.Anchor")));
			this.dateTimePickerTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dateTimePickerTime.BackgroundImage")));
			this.dateTimePickerTime.CalendarFont = ((System.Drawing.Font)(resources.GetObject("dateTimePickerTime.CalendarFont")));
			this.dateTimePickerTime.CustomFormat = "hh:mm tt";
			this.dateTimePickerTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerTime.Dock")));
			this.dateTimePickerTime.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dateTimePickerTime.DropDownAlign")));
			this.dateTimePickerTime.Enabled = ((bool)(resources.GetObject("dateTimePickerTime.Enabled")));
			this.dateTimePickerTime.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerTime.Font")));
			this.dateTimePickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dateTimePickerTime.ImeMode")));
			this.dateTimePickerTime.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerTime.Location")));
			this.dateTimePickerTime.Name = "dateTimePickerTime";
			this.dateTimePickerTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dateTimePickerTime.RightToLeft")));
			this.dateTimePickerTime.ShowUpDown = true;
			this.dateTimePickerTime.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerTime.Size")));
			this.dateTimePickerTime.TabIndex = ((int)(resources.GetObject("dateTimePickerTime.TabIndex")));
			this.dateTimePickerTime.Value = new System.DateTime(2003, 3, 6, 6, 0, 0, 0);
			this.dateTimePickerTime.Visible = ((bool)(resources.GetObject("dateTimePickerTime.Visible")));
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
			// SchedulePageFullOnce
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.dateTimePickerTime,
																		  this.labelTime,
																		  this.dateTimePickerDate,
																		  this.labelDate,
																		  this.groupBoxFullBackups});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SchedulePageFullOnce";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitializePage(PQSCHEDULERLib.Task BaseOrFull, PQSCHEDULERLib.Task Incremental)
		{
			base.InitializePage(BaseOrFull, Incremental);

			// Only a non-repeating full task with no incremental is loaded; any other schedule
			// keeps the default time.
			if( m_BaseOrFull != null &&
				m_BaseOrFull.RepeatInterval == PQSCHEDULERLib.eINTERVAL.eNone &&
				m_Incremental == null)
			{					
				// The stored start is universal time, as RetrieveData writes it, so it is shown in
				// local time.
				dateTimePickerDate.Value	= m_BaseOrFull.StartDateTime.ToLocalTime();
				dateTimePickerTime.Value	= m_BaseOrFull.StartDateTime.ToLocalTime();				
			}		
			
			// For example, with the time now 10:00:30 and a stored start of 9:50, 9:55 is earlier
			// than now, so the start becomes 10:05:30 and is then rounded to 10:06:00.
			TimeSpan ts	= new TimeSpan(0,5,0);
			// A start more than five minutes in the past is moved to five minutes from now.
			if ( dateTimePickerTime.Value + ts < System.DateTime.Now)
			{
				dateTimePickerTime.Value = System.DateTime.Now+ts;
				// Skipped at second 0 so an exact minute is not pushed one minute later.
				if (dateTimePickerTime.Value.Second !=0)
				{
					dateTimePickerTime.Value = dateTimePickerTime.Value.AddSeconds(60-dateTimePickerTime.Value.Second);
				}
				// The date picker follows the new time so the two stay consistent, even when
				// adding five minutes crosses midnight.
				dateTimePickerDate.Value = dateTimePickerTime.Value;
			}					
		}

		public override bool RetrieveData(out PQSCHEDULERLib.Task BaseOrFull, out PQSCHEDULERLib.Task Incremental)
		{
			// A fresh task replaces the previous m_BaseOrFull, so only the start time and the
			// repeat interval set here are carried.
			m_BaseOrFull	= new PQSCHEDULERLib.TaskClass();			
			DateTime date	= dateTimePickerDate.Value;
			DateTime time	= dateTimePickerTime.Value;
			// Date comes from one picker and time of day from the other; milliseconds are dropped.
			DateTime sched	= new DateTime(date.Year,date.Month,date.Day,time.Hour,time.Minute,time.Second);			
			// The combined value has no kind, so it is treated as local time when converted.
			m_BaseOrFull.StartDateTime		= sched.ToUniversalTime();
			m_BaseOrFull.RepeatInterval		= PQSCHEDULERLib.eINTERVAL.eNone;
			BaseOrFull						= m_BaseOrFull;

			m_Incremental				= null;
			Incremental				= m_Incremental;

			return true;
		}		
	}//end class
}
