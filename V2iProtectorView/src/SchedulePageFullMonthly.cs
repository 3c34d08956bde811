/*
 * Edits a monthly full-backup schedule in which each task is stored as a RepeatOn day bitmask plus
 * a start time. The constructor fills the day checklist from a comma-separated string table entry
 * and presets the time picker. InitializePage decodes an existing monthly task into the controls,
 * and RetrieveData encodes the controls into a new Task. Checklist item 0 maps to bit 31, and
 * items 1 to 31 map to bits 0 to 30.
 */
#define fVERBOSE
#define fVERBOSEPROGRESS

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using PQSCHEDULERLib;
using PQV2IOBJLib;

namespace V2iProtectorView {
	public class SchedulePageFullMonthly : SchedulePage {
		private System.Windows.Forms.GroupBox groupBoxFullBackup;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
		private System.Windows.Forms.Label labelStartTime;
		private System.Windows.Forms.Label labelDaysOfTheMonth;
		private System.Windows.Forms.CheckedListBox checkedListBoxDaysOfTheMonth;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SchedulePageFullMonthly() {
			InitializeComponent();
			Type = eIMAGE_TYPE.FULL;

			groupBoxFullBackup.Text = StringTable.GetString(Str.GB_SCHEDULEPAGEFULLMONTHLY_FULLBACKUP);
			labelStartTime.Text = StringTable.GetString(Str.LABEL_SCHEDULEPAGEFULLMONTHLY_STARTTIME);
			labelDaysOfTheMonth.Text = StringTable.GetString(Str.LABEL_SCHEDULEPAGEFULLMONTHLY_DAYSOFTHEMONTH);

			string strDaysOfMonth = StringTable.GetString(Str.SCHEDULE_DAYS_OF_MONTH_LIST);
			checkedListBoxDaysOfTheMonth.Items.AddRange(strDaysOfMonth.Split(','));
			// This moves the default start at least five minutes ahead and rounds up to the next
			// minute. For example, 10:02:30 becomes 10:07:30 and then 10:08:00; a time already at
			// :00 seconds still moves a full minute.
			DateTime now = DateTime.Now.AddMinutes(5);
			now = now.AddSeconds(60-now.Second);
			dateTimePickerStartTime.Value = now;
			// Replaces the designer's fixed "hh:mm tt" with the current culture's short time
			// pattern.
			dateTimePickerStartTime.CustomFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SchedulePageFullMonthly));
			this.groupBoxFullBackup = new System.Windows.Forms.GroupBox();
			this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
			this.labelStartTime = new System.Windows.Forms.Label();
			this.labelDaysOfTheMonth = new System.Windows.Forms.Label();
			this.checkedListBoxDaysOfTheMonth = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			// 
			// groupBoxFullBackup
			// 
			this.groupBoxFullBackup.AccessibleDescription = ((string)(resources.GetObject("groupBoxFullBackup.AccessibleDescription")));
			this.groupBoxFullBackup.AccessibleName = ((string)(resources.GetObject("groupBoxFullBackup.AccessibleName")));
			this.groupBoxFullBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxFullBackup.Anchor")));
			this.groupBoxFullBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxFullBackup.BackgroundImage")));
			this.groupBoxFullBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxFullBackup.Dock")));
			this.groupBoxFullBackup.Enabled = ((Boolean)(resources.GetObject("groupBoxFullBackup.Enabled")));
			this.groupBoxFullBackup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxFullBackup.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxFullBackup.Font")));
			this.groupBoxFullBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxFullBackup.ImeMode")));
			this.groupBoxFullBackup.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxFullBackup.Location")));
			this.groupBoxFullBackup.Name = "groupBoxFullBackup";
			this.groupBoxFullBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxFullBackup.RightToLeft")));
			this.groupBoxFullBackup.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxFullBackup.Size")));
			this.groupBoxFullBackup.TabIndex = ((Int32)(resources.GetObject("groupBoxFullBackup.TabIndex")));
			this.groupBoxFullBackup.TabStop = false;
			this.groupBoxFullBackup.Text = resources.GetString("groupBoxFullBackup.Text");
			this.groupBoxFullBackup.Visible = ((Boolean)(resources.GetObject("groupBoxFullBackup.Visible")));
			// 
			// dateTimePickerStartTime
			// 
			this.dateTimePickerStartTime.AccessibleDescription = ((string)(resources.GetObject("dateTimePickerStartTime.AccessibleDescription")));
			this.dateTimePickerStartTime.AccessibleName = ((string)(resources.GetObject("dateTimePickerStartTime.AccessibleName")));
			this.dateTimePickerStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dateTimePickerStartTime.Anchor")));
			this.dateTimePickerStartTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dateTimePickerStartTime.BackgroundImage")));
			this.dateTimePickerStartTime.CalendarFont = ((System.Drawing.Font)(resources.GetObject("dateTimePickerStartTime.CalendarFont")));
			this.dateTimePickerStartTime.Cursor = System.Windows.Forms.Cursors.Default;
			this.dateTimePickerStartTime.CustomFormat = "hh:mm tt";
			this.dateTimePickerStartTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerStartTime.Dock")));
			this.dateTimePickerStartTime.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dateTimePickerStartTime.DropDownAlign")));
			this.dateTimePickerStartTime.Enabled = ((Boolean)(resources.GetObject("dateTimePickerStartTime.Enabled")));
			this.dateTimePickerStartTime.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerStartTime.Font")));
			this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStartTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dateTimePickerStartTime.ImeMode")));
			this.dateTimePickerStartTime.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerStartTime.Location")));
			this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
			this.dateTimePickerStartTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dateTimePickerStartTime.RightToLeft")));
			this.dateTimePickerStartTime.ShowUpDown = true;
			this.dateTimePickerStartTime.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerStartTime.Size")));
			this.dateTimePickerStartTime.TabIndex = ((Int32)(resources.GetObject("dateTimePickerStartTime.TabIndex")));
			this.dateTimePickerStartTime.Value = new System.DateTime(2003, 3, 6, 6, 0, 0, 0);
			this.dateTimePickerStartTime.Visible = ((Boolean)(resources.GetObject("dateTimePickerStartTime.Visible")));
			// 
			// labelStartTime
			// 
			this.labelStartTime.AccessibleDescription = ((string)(resources.GetObject("labelStartTime.AccessibleDescription")));
			this.labelStartTime.AccessibleName = ((string)(resources.GetObject("labelStartTime.AccessibleName")));
			this.labelStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelStartTime.Anchor")));
			this.labelStartTime.AutoSize = ((Boolean)(resources.GetObject("labelStartTime.AutoSize")));
			this.labelStartTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelStartTime.Dock")));
			this.labelStartTime.Enabled = ((Boolean)(resources.GetObject("labelStartTime.Enabled")));
			this.labelStartTime.Font = ((System.Drawing.Font)(resources.GetObject("labelStartTime.Font")));
			this.labelStartTime.Image = ((System.Drawing.Image)(resources.GetObject("labelStartTime.Image")));
			this.labelStartTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelStartTime.ImageAlign")));
			this.labelStartTime.ImageIndex = ((Int32)(resources.GetObject("labelStartTime.ImageIndex")));
			this.labelStartTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelStartTime.ImeMode")));
			this.labelStartTime.Location = ((System.Drawing.Point)(resources.GetObject("labelStartTime.Location")));
			this.labelStartTime.Name = "labelStartTime";
			this.labelStartTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelStartTime.RightToLeft")));
			this.labelStartTime.Size = ((System.Drawing.Size)(resources.GetObject("labelStartTime.Size")));
			this.labelStartTime.TabIndex = ((Int32)(resources.GetObject("labelStartTime.TabIndex")));
			this.labelStartTime.Text = resources.GetString("labelStartTime.Text");
			this.labelStartTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelStartTime.TextAlign")));
			this.labelStartTime.Visible = ((Boolean)(resources.GetObject("labelStartTime.Visible")));
			// 
			// labelDaysOfTheMonth
			// 
			this.labelDaysOfTheMonth.AccessibleDescription = ((string)(resources.GetObject("labelDaysOfTheMonth.AccessibleDescription")));
			this.labelDaysOfTheMonth.AccessibleName = ((string)(resources.GetObject("labelDaysOfTheMonth.AccessibleName")));
			this.labelDaysOfTheMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelDaysOfTheMonth.Anchor")));
			this.labelDaysOfTheMonth.AutoSize = ((Boolean)(resources.GetObject("labelDaysOfTheMonth.AutoSize")));
			this.labelDaysOfTheMonth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelDaysOfTheMonth.Dock")));
			this.labelDaysOfTheMonth.Enabled = ((Boolean)(resources.GetObject("labelDaysOfTheMonth.Enabled")));
			this.labelDaysOfTheMonth.Font = ((System.Drawing.Font)(resources.GetObject("labelDaysOfTheMonth.Font")));
			this.labelDaysOfTheMonth.Image = ((System.Drawing.Image)(resources.GetObject("labelDaysOfTheMonth.Image")));
			this.labelDaysOfTheMonth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDaysOfTheMonth.ImageAlign")));
			this.labelDaysOfTheMonth.ImageIndex = ((Int32)(resources.GetObject("labelDaysOfTheMonth.ImageIndex")));
			this.labelDaysOfTheMonth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelDaysOfTheMonth.ImeMode")));
			this.labelDaysOfTheMonth.Location = ((System.Drawing.Point)(resources.GetObject("labelDaysOfTheMonth.Location")));
			this.labelDaysOfTheMonth.Name = "labelDaysOfTheMonth";
			this.labelDaysOfTheMonth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelDaysOfTheMonth.RightToLeft")));
			this.labelDaysOfTheMonth.Size = ((System.Drawing.Size)(resources.GetObject("labelDaysOfTheMonth.Size")));
			this.labelDaysOfTheMonth.TabIndex = ((Int32)(resources.GetObject("labelDaysOfTheMonth.TabIndex")));
			this.labelDaysOfTheMonth.Text = resources.GetString("labelDaysOfTheMonth.Text");
			this.labelDaysOfTheMonth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDaysOfTheMonth.TextAlign")));
			this.labelDaysOfTheMonth.Visible = ((Boolean)(resources.GetObject("labelDaysOfTheMonth.Visible")));
			// 
			// checkedListBoxDaysOfTheMonth
			// 
			this.checkedListBoxDaysOfTheMonth.AccessibleDescription = ((string)(resources.GetObject("checkedListBoxDaysOfTheMonth.AccessibleDescription")));
			this.checkedListBoxDaysOfTheMonth.AccessibleName = ((string)(resources.GetObject("checkedListBoxDaysOfTheMonth.AccessibleName")));
			this.checkedListBoxDaysOfTheMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkedListBoxDaysOfTheMonth.Anchor")));
			this.checkedListBoxDaysOfTheMonth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkedListBoxDaysOfTheMonth.BackgroundImage")));
			this.checkedListBoxDaysOfTheMonth.CheckOnClick = true;
			this.checkedListBoxDaysOfTheMonth.ColumnWidth = ((Int32)(resources.GetObject("checkedListBoxDaysOfTheMonth.ColumnWidth")));
			this.checkedListBoxDaysOfTheMonth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkedListBoxDaysOfTheMonth.Dock")));
			this.checkedListBoxDaysOfTheMonth.Enabled = ((Boolean)(resources.GetObject("checkedListBoxDaysOfTheMonth.Enabled")));
			this.checkedListBoxDaysOfTheMonth.Font = ((System.Drawing.Font)(resources.GetObject("checkedListBoxDaysOfTheMonth.Font")));
			this.checkedListBoxDaysOfTheMonth.HorizontalExtent = ((Int32)(resources.GetObject("checkedListBoxDaysOfTheMonth.HorizontalExtent")));
			this.checkedListBoxDaysOfTheMonth.HorizontalScrollbar = ((Boolean)(resources.GetObject("checkedListBoxDaysOfTheMonth.HorizontalScrollbar")));
			this.checkedListBoxDaysOfTheMonth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkedListBoxDaysOfTheMonth.ImeMode")));
			this.checkedListBoxDaysOfTheMonth.IntegralHeight = ((Boolean)(resources.GetObject("checkedListBoxDaysOfTheMonth.IntegralHeight")));
			this.checkedListBoxDaysOfTheMonth.Location = ((System.Drawing.Point)(resources.GetObject("checkedListBoxDaysOfTheMonth.Location")));
			this.checkedListBoxDaysOfTheMonth.Name = "checkedListBoxDaysOfTheMonth";
			this.checkedListBoxDaysOfTheMonth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkedListBoxDaysOfTheMonth.RightToLeft")));
			this.checkedListBoxDaysOfTheMonth.ScrollAlwaysVisible = ((Boolean)(resources.GetObject("checkedListBoxDaysOfTheMonth.ScrollAlwaysVisible")));
			this.checkedListBoxDaysOfTheMonth.Size = ((System.Drawing.Size)(resources.GetObject("checkedListBoxDaysOfTheMonth.Size")));
			this.checkedListBoxDaysOfTheMonth.TabIndex = ((Int32)(resources.GetObject("checkedListBoxDaysOfTheMonth.TabIndex")));
			this.checkedListBoxDaysOfTheMonth.Visible = ((Boolean)(resources.GetObject("checkedListBoxDaysOfTheMonth.Visible")));
			// 
			// SchedulePageFullMonthly
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((Boolean)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.dateTimePickerStartTime,
																		  this.labelStartTime,
																		  this.labelDaysOfTheMonth,
																		  this.checkedListBoxDaysOfTheMonth,
																		  this.groupBoxFullBackup});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((Boolean)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SchedulePageFullMonthly";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((Int32)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((Boolean)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);
		}
		#endregion

		public override void InitializePage(Task BaseOrFull, Task Incremental) {
			base.InitializePage(BaseOrFull, Incremental);
			// Only a monthly task with no incremental task is loaded; in any other case the
			// controls keep their constructor defaults.
			if (m_BaseOrFull == null) {
				return;
			}
			if (m_BaseOrFull.RepeatInterval != eINTERVAL.MONTHLY) {
				return;
			}
			if (m_Incremental != null) {
				return;
			}
			// Bit i sets item i+1, and bit 31 sets item 0. For example, 0x80000001 checks items 0
			// and 1. The list needs at least 32 items.
			uint uiRepeatOn = (uint) m_BaseOrFull.RepeatOn;
			for (int i = 0; i < 31; i++) {
				if ((uiRepeatOn >> i & 1) != 0) {
					checkedListBoxDaysOfTheMonth.SetItemChecked(i+1, true);
				} else {
					checkedListBoxDaysOfTheMonth.SetItemChecked(i+1, false);
				}
			}
			if ((uiRepeatOn >> 31 & 1) != 0) {
				checkedListBoxDaysOfTheMonth.SetItemChecked(0, true);
			} else {
				checkedListBoxDaysOfTheMonth.SetItemChecked(0, false);
			}
			// The start time is held in UTC and shown in local time, which mirrors the conversion
			// in RetrieveData.
			dateTimePickerStartTime.Value = m_BaseOrFull.StartDateTime.ToLocalTime();
		}

		public override bool RetrieveData(out Task BaseOrFull, out Task Incremental) {
			// A fresh Task replaces any task passed in, and the incremental task is always cleared
			// to null.
			m_BaseOrFull = new Task();
			for (int i = 1; i < 32; i++) {
				if (checkedListBoxDaysOfTheMonth.GetItemChecked(i)) {
					m_BaseOrFull.AddRepeatDay((short)(i - 1));
				}
			}
			if (checkedListBoxDaysOfTheMonth.GetItemChecked(0)) {
				m_BaseOrFull.AddRepeatDay((short)31);
			}
			m_BaseOrFull.StartDateTime = dateTimePickerStartTime.Value.ToUniversalTime();
			m_BaseOrFull.RepeatInterval = eINTERVAL.MONTHLY;
			BaseOrFull = m_BaseOrFull;
			m_Incremental = null;
			Incremental = m_Incremental;
			// Both out parameters are set even when this returns false, which happens when no day
			// is checked.
			if (checkedListBoxDaysOfTheMonth.CheckedItems.Count > 0) {
				return true;
			}
			MessageBox.Show(StringTable.GetString(Str.ERR_SCHEDULE_SELECT_VALID_DAYS_OF_MONTH), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}
	}
}
