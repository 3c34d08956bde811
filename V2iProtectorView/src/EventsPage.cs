/*
 * Lists the agent's event records, reading them again from m_Protector each time; the values
 * handed to the Host, Volumes and ImageJobs setters are ignored and only trigger that reread. Each
 * refill keeps the selection by the record's index in the agent's array, then pushes the current
 * selection into the properties group below the list.
 */
using System;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// The Events tab: the agent's event records, newest first, and the properties of the one
	/// selected.
	/// </summary>
	public class EventsPage : V2iProtectorView.ProtectorPage
	{
		private System.Windows.Forms.Label m_labelInstructions;
		private System.Windows.Forms.ListView m_listItems;
		private System.Windows.Forms.ColumnHeader m_colType;
		private System.Windows.Forms.ColumnHeader m_colDate;
		private System.Windows.Forms.ColumnHeader m_colTime;
		private System.Windows.Forms.GroupBox m_groupProperties;
		private System.Windows.Forms.Label m_labelDate;
		private System.Windows.Forms.Label m_labelType;
		private System.Windows.Forms.Label m_labelSource;
		private System.Windows.Forms.Label m_labelDescription;
		private System.Windows.Forms.TextBox m_tbDescription;

		public EventsPage()
		{
			InitializeComponent();

			Title = StringTable.GetString(Str.LABEL_EVENTS_TITLE);
			m_labelInstructions.Text = StringTable.GetString(Str.LABEL_EVENTS_INSTRUCTIONS);
			m_colType.Text = StringTable.GetString(Str.COL_EVENTS_TYPE);
			m_colDate.Text = StringTable.GetString(Str.COL_EVENTS_DATE);
			m_colTime.Text = StringTable.GetString(Str.COL_EVENTS_TIME);
			m_groupProperties.Text = StringTable.GetString(Str.GROUP_EVENTPROPERTY_PROPERTIES);
			// Passing null gives each label its caption with no value, so the group is not blank
			// before any event is chosen.
			ShowProperties(null);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_labelInstructions = new System.Windows.Forms.Label();
			this.m_listItems = new System.Windows.Forms.ListView();
			this.m_colType = new System.Windows.Forms.ColumnHeader();
			this.m_colDate = new System.Windows.Forms.ColumnHeader();
			this.m_colTime = new System.Windows.Forms.ColumnHeader();
			this.m_groupProperties = new System.Windows.Forms.GroupBox();
			this.m_labelDate = new System.Windows.Forms.Label();
			this.m_labelType = new System.Windows.Forms.Label();
			this.m_labelSource = new System.Windows.Forms.Label();
			this.m_labelDescription = new System.Windows.Forms.Label();
			this.m_tbDescription = new System.Windows.Forms.TextBox();
			this.m_groupProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_labelInstructions
			// 
			this.m_labelInstructions.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_labelInstructions.Name = "m_labelInstructions";
			this.m_labelInstructions.Size = new System.Drawing.Size(560, 40);
			this.m_labelInstructions.TabIndex = 0;
			// 
			// m_listItems
			// 
			this.m_listItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.m_colType,
																						  this.m_colDate,
																						  this.m_colTime});
			this.m_listItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_listItems.FullRowSelect = true;
			this.m_listItems.HideSelection = false;
			this.m_listItems.MultiSelect = false;
			this.m_listItems.Name = "m_listItems";
			this.m_listItems.TabIndex = 1;
			this.m_listItems.View = System.Windows.Forms.View.Details;
			this.m_listItems.SelectedIndexChanged += new System.EventHandler(this.OnSelectedItemChanged);
			this.m_listItems.KeyDown += new System.Windows.Forms.KeyEventHandler(SpecialListViewHandlers.OnKeyDown);
			// 
			// m_colType
			// 
			this.m_colType.Width = 120;
			// 
			// m_colDate
			// 
			this.m_colDate.Width = 120;
			// 
			// m_colTime
			// 
			this.m_colTime.Width = 120;
			// 
			// m_groupProperties
			// 
			this.m_groupProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.m_labelDate,
																							this.m_labelType,
																							this.m_labelSource,
																							this.m_labelDescription,
																							this.m_tbDescription});
			this.m_groupProperties.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_groupProperties.Name = "m_groupProperties";
			this.m_groupProperties.Size = new System.Drawing.Size(560, 150);
			this.m_groupProperties.TabIndex = 2;
			this.m_groupProperties.TabStop = false;
			// 
			// m_labelDate
			// 
			this.m_labelDate.Location = new System.Drawing.Point(8, 20);
			this.m_labelDate.Name = "m_labelDate";
			this.m_labelDate.Size = new System.Drawing.Size(260, 16);
			this.m_labelDate.TabIndex = 0;
			// 
			// m_labelType
			// 
			this.m_labelType.Location = new System.Drawing.Point(276, 20);
			this.m_labelType.Name = "m_labelType";
			this.m_labelType.Size = new System.Drawing.Size(260, 16);
			this.m_labelType.TabIndex = 1;
			// 
			// m_labelSource
			// 
			this.m_labelSource.Location = new System.Drawing.Point(8, 40);
			this.m_labelSource.Name = "m_labelSource";
			this.m_labelSource.Size = new System.Drawing.Size(528, 16);
			this.m_labelSource.TabIndex = 2;
			// 
			// m_labelDescription
			// 
			this.m_labelDescription.Location = new System.Drawing.Point(8, 60);
			this.m_labelDescription.Name = "m_labelDescription";
			this.m_labelDescription.Size = new System.Drawing.Size(528, 16);
			this.m_labelDescription.TabIndex = 3;
			// 
			// m_tbDescription
			// 
			this.m_tbDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_tbDescription.Location = new System.Drawing.Point(8, 80);
			this.m_tbDescription.Multiline = true;
			this.m_tbDescription.Name = "m_tbDescription";
			this.m_tbDescription.ReadOnly = true;
			this.m_tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_tbDescription.Size = new System.Drawing.Size(544, 60);
			this.m_tbDescription.TabIndex = 4;
			// 
			// EventsPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_listItems,
																		  this.m_groupProperties,
																		  this.m_labelInstructions});
			this.Name = "EventsPage";
			this.m_groupProperties.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public override PQV2IAUTOLib.ProtectorAuto Host
		{
			set
			{
				base.Host = value;
				// Called directly here because ShowEvents reposts itself when it is not on the UI
				// thread.
				ShowEvents(null);
			}
		}

		// The setters may be called off the UI thread, so the list is refilled on it with
		// BeginInvoke, as the Images and Jobs pages do.
		public override object[] Volumes
		{
			set { BeginInvoke(new ShowItemsInvoker(ShowEvents), new object[] { value }); }
		}

		public override object[] ImageJobs
		{
			set { BeginInvoke(new ShowItemsInvoker(ShowEvents), new object[] { value }); }
		}

		/// <summary>Lists the agent's events again.</summary>
		private void ShowEvents(object[] unused)
		{
			// Re-queues the call with the same argument and returns, so the list is only changed
			// on the thread that owns it.
			if (InvokeRequired)
			{
				BeginInvoke(new ShowItemsInvoker(ShowEvents), new object[] { unused });
				return;
			}
			try
			{
				// Item names hold the record's array index, so the selection survives the refill
				// by index: with five events, the newest has index 4, is listed first and is named
				// "4".
				string selected = m_listItems.SelectedItems.Count > 0 ? m_listItems.SelectedItems[0].Name : null;
				m_listItems.BeginUpdate();
				m_listItems.Items.Clear();
				if (m_Protector != null)
				{
					object[] events = (object[])m_Protector.Events;
					// Walking from the last index down reverses the array: with three records,
					// indices 2, 1 and 0 appear top to bottom.
					for (int i = events.Length - 1; i >= 0; i--)
					{
						AgentEvent record = (AgentEvent)events[i];
						DateTime local = record.Date.ToLocalTime();
						ListViewItem item = new ListViewItem(new string[] { record.Type, local.ToShortDateString(), local.ToLongTimeString() });
						item.Tag = record;
						item.Name = i.ToString();
						m_listItems.Items.Add(item);
						item.Selected = item.Name == selected;
					}
				}
			}
			catch (Exception ex)
			{
				// Items added before the failure stay in the list.
				MessageBox.Show(StringTable.Format(Str.ERR_EVENT_PROPERTIES, ex.Message), Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			finally
			{
				// Pairs the BeginUpdate so the list redraws even after a failure.
				m_listItems.EndUpdate();
			}
			// Refreshes the group from the selection as it stands after the refill, which blanks
			// it when no item is selected.
			OnSelectedItemChanged(this, EventArgs.Empty);
		}

		private void OnSelectedItemChanged(object sender, EventArgs e)
		{
			ShowProperties(m_listItems.SelectedItems.Count > 0 ? (AgentEvent)m_listItems.SelectedItems[0].Tag : null);
		}

		private void ShowProperties(AgentEvent record)
		{
			// A value is appended after a space only when a record is given; otherwise just the
			// caption shows.
			m_labelDate.Text = StringTable.GetString(Str.LABEL_EVENTPROPERTY_DATE) + (record != null ? " " + record.Date.ToLocalTime().ToString() : "");
			m_labelType.Text = StringTable.GetString(Str.LABEL_EVENTPROPERTY_TYPE) + (record != null ? " " + record.Type : "");
			m_labelSource.Text = StringTable.GetString(Str.LABEL_EVENTPROPERTY_SOURCE) + (record != null ? " " + record.Source : "");
			m_labelDescription.Text = StringTable.GetString(Str.LABEL_EVENTPROPERTY_DESCRIPTION);
			m_tbDescription.Text = record != null ? record.Description : "";
		}
	}
}
