/*
 * A wizard page where the user picks the volume to roll back. Activate refills the list with the
 * protector's volumes, keeping only valid ones that have a tracking job, and preselects the one
 * that matches the job's current VolumeID. Selecting a row updates the allocation chart. Next
 * writes the chosen volume's ID back into the RollbackJob passed to the constructor, so the choice
 * survives leaving and re-entering the page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for WizPageRollbackVolume.
	/// </summary>
	public class WizPageRollbackVolume : V2iConsoleControls.WizardPage
	{
		private System.Windows.Forms.Label m_labelVolumes;
		private System.Windows.Forms.ColumnHeader m_colName;
		private System.Windows.Forms.ColumnHeader m_colLastImage;
		private System.Windows.Forms.ColumnHeader m_colSize;
		private System.Windows.Forms.ColumnHeader m_colUsedSpace;
		private System.Windows.Forms.ListView m_listItems;
		private ProtectorAuto m_Protector = null;
		/// <summary>
		/// The job object is passed in from outside; Activate reads its VolumeID and Next writes
		/// it.
		/// </summary>
		private RollbackJob m_RollbackJob = null;
		private VolumeAllocationChart m_volumeChart;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public WizPageRollbackVolume(ProtectorAuto protector, RollbackJob job)
		{
			InitializeComponent();
			m_Protector = protector;
			m_RollbackJob = job;

			// set strings
			m_labelVolumes.Text = StringTable.GetString(Str.LABEL_ROLLBACK_VOLUME_VOLUMES);
			m_colName.Text = StringTable.GetString(Str.COL_ROLLBACK_VOLUME_NAME);
			m_colSize.Text = StringTable.GetString(Str.COL_ROLLBACK_VOLUME_SIZE);
			m_colUsedSpace.Text = StringTable.GetString(Str.COL_ROLLBACK_VOLUME_USEDSPACE);
			m_colLastImage.Text = StringTable.GetString(Str.COL_ROLLBACK_VOLUME_LASTIMAGE);
			// These lines overwrite the literal header strings assigned in InitializeComponent,
			// because the constructor runs after that method.
			HeaderTitle = StringTable.GetString(Str.LABEL_ROLLBACK_VOLUME_TITLE);
			HeaderDescription = StringTable.GetString(Str.LABEL_ROLLBACK_VOLUME_SUBTITLE);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageRollbackVolume));
			this.m_labelVolumes = new System.Windows.Forms.Label();
			this.m_listItems = new System.Windows.Forms.ListView();
			this.m_colName = new System.Windows.Forms.ColumnHeader();
			this.m_colSize = new System.Windows.Forms.ColumnHeader();
			this.m_colUsedSpace = new System.Windows.Forms.ColumnHeader();
			this.m_colLastImage = new System.Windows.Forms.ColumnHeader();
			this.m_volumeChart = new V2iProtectorView.VolumeAllocationChart();
			this.SuspendLayout();
			// 
			// m_labelVolumes
			// 
			this.m_labelVolumes.AccessibleDescription = ((string)(resources.GetObject("m_labelVolumes.AccessibleDescription")));
			this.m_labelVolumes.AccessibleName = ((string)(resources.GetObject("m_labelVolumes.AccessibleName")));
			this.m_labelVolumes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelVolumes.Anchor")));
			this.m_labelVolumes.AutoSize = ((bool)(resources.GetObject("m_labelVolumes.AutoSize")));
			this.m_labelVolumes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelVolumes.Dock")));
			this.m_labelVolumes.Enabled = ((bool)(resources.GetObject("m_labelVolumes.Enabled")));
			this.m_labelVolumes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelVolumes.Font = ((System.Drawing.Font)(resources.GetObject("m_labelVolumes.Font")));
			this.m_labelVolumes.Image = ((System.Drawing.Image)(resources.GetObject("m_labelVolumes.Image")));
			this.m_labelVolumes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelVolumes.ImageAlign")));
			this.m_labelVolumes.ImageIndex = ((int)(resources.GetObject("m_labelVolumes.ImageIndex")));
			this.m_labelVolumes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelVolumes.ImeMode")));
			this.m_labelVolumes.Location = ((System.Drawing.Point)(resources.GetObject("m_labelVolumes.Location")));
			this.m_labelVolumes.Name = "m_labelVolumes";
			this.m_labelVolumes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelVolumes.RightToLeft")));
			this.m_labelVolumes.Size = ((System.Drawing.Size)(resources.GetObject("m_labelVolumes.Size")));
			this.m_labelVolumes.TabIndex = ((int)(resources.GetObject("m_labelVolumes.TabIndex")));
			this.m_labelVolumes.Text = resources.GetString("m_labelVolumes.Text");
			this.m_labelVolumes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelVolumes.TextAlign")));
			this.m_labelVolumes.Visible = ((bool)(resources.GetObject("m_labelVolumes.Visible")));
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
																						   this.m_colSize,
																						   this.m_colUsedSpace,
																						   this.m_colLastImage});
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
			this.m_listItems.TabIndex = ((int)(resources.GetObject("m_listItems.TabIndex")));
			this.m_listItems.Text = resources.GetString("m_listItems.Text");
			this.m_listItems.View = System.Windows.Forms.View.Details;
			this.m_listItems.Visible = ((bool)(resources.GetObject("m_listItems.Visible")));
			this.m_listItems.Enter += new System.EventHandler(this.m_listItems_Enter);
			this.m_listItems.SelectedIndexChanged += new System.EventHandler(this.m_listItems_SelectedIndexChanged);
			// 
			// m_colName
			// 
			this.m_colName.Text = resources.GetString("m_colName.Text");
			this.m_colName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colName.TextAlign")));
			this.m_colName.Width = ((int)(resources.GetObject("m_colName.Width")));
			// 
			// m_colSize
			// 
			this.m_colSize.Text = resources.GetString("m_colSize.Text");
			this.m_colSize.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colSize.TextAlign")));
			this.m_colSize.Width = ((int)(resources.GetObject("m_colSize.Width")));
			// 
			// m_colUsedSpace
			// 
			this.m_colUsedSpace.Text = resources.GetString("m_colUsedSpace.Text");
			this.m_colUsedSpace.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colUsedSpace.TextAlign")));
			this.m_colUsedSpace.Width = ((int)(resources.GetObject("m_colUsedSpace.Width")));
			// 
			// m_colLastImage
			// 
			this.m_colLastImage.Text = resources.GetString("m_colLastImage.Text");
			this.m_colLastImage.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colLastImage.TextAlign")));
			this.m_colLastImage.Width = ((int)(resources.GetObject("m_colLastImage.Width")));
			// 
			// m_volumeChart
			// 
			this.m_volumeChart.AccessibleDescription = ((string)(resources.GetObject("m_volumeChart.AccessibleDescription")));
			this.m_volumeChart.AccessibleName = ((string)(resources.GetObject("m_volumeChart.AccessibleName")));
			this.m_volumeChart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_volumeChart.Anchor")));
			this.m_volumeChart.AutoScroll = ((bool)(resources.GetObject("m_volumeChart.AutoScroll")));
			this.m_volumeChart.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_volumeChart.AutoScrollMargin")));
			this.m_volumeChart.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_volumeChart.AutoScrollMinSize")));
			this.m_volumeChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_volumeChart.BackgroundImage")));
			this.m_volumeChart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_volumeChart.Dock")));
			this.m_volumeChart.Enabled = ((bool)(resources.GetObject("m_volumeChart.Enabled")));
			this.m_volumeChart.Font = ((System.Drawing.Font)(resources.GetObject("m_volumeChart.Font")));
			this.m_volumeChart.FreeSpaceColor = System.Drawing.Color.Fuchsia;
			this.m_volumeChart.FreeSpaceShadowColor = System.Drawing.Color.Purple;
			this.m_volumeChart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_volumeChart.ImeMode")));
			this.m_volumeChart.Location = ((System.Drawing.Point)(resources.GetObject("m_volumeChart.Location")));
			this.m_volumeChart.MountPoint = "Drive New Volume (D:)";
			this.m_volumeChart.Name = "m_volumeChart";
			this.m_volumeChart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_volumeChart.RightToLeft")));
			this.m_volumeChart.Size = ((System.Drawing.Size)(resources.GetObject("m_volumeChart.Size")));
			this.m_volumeChart.TabIndex = ((int)(resources.GetObject("m_volumeChart.TabIndex")));
			this.m_volumeChart.TabStop = false;
			this.m_volumeChart.UsedSpaceColor = System.Drawing.Color.Blue;
			this.m_volumeChart.UsedSpaceShadowColor = System.Drawing.Color.DarkBlue;
			this.m_volumeChart.VolumeFreeSpace = ((ulong)(0));
			this.m_volumeChart.VolumeSize = ((ulong)(0));
			this.m_volumeChart.Visible = ((bool)(resources.GetObject("m_volumeChart.Visible")));
			// 
			// WizPageRollbackVolume
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_volumeChart,
																		  this.m_listItems,
																		  this.m_labelVolumes});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.HeaderDescription = "You can select the drive to rollback.  Only the drives listed below can be rolled b" +
				"ack.";
			this.HeaderTitle = "Drive to Rollback";
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageRollbackVolume";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rebuilds the four columns in a fixed order and blanks the chart, replacing the
		/// designer's sample mount point, so the chart stays empty until a row is selected.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			// make sure that columns are properly inserted
			m_listItems.Columns.Clear();
			m_listItems.Columns.Insert(0, m_colName);
			m_listItems.Columns.Insert(1, m_colSize);
			m_listItems.Columns.Insert(2, m_colUsedSpace);
			m_listItems.Columns.Insert(3, m_colLastImage);

			// set default drive diagram values
			m_volumeChart.MountPoint = "";
			m_volumeChart.VolumeSize = 0;
			m_volumeChart.VolumeFreeSpace = 0;
		}

		public override bool Next()
		{
			try
			{
				// get selected volume, if its null display message
				if (m_listItems.SelectedItems.Count == 0)
				{
					MessageBox.Show(StringTable.GetString(Str.ERR_VOLUME_REQUIRED), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					m_listItems.Focus();
					return false;
				}

				// MultiSelect is off, so at most one item is selected. The cast assumes every row
				// was added as a VolumeItem, which is how Activate adds them.
				VolumeItem volumeItem = (VolumeItem) m_listItems.SelectedItems[0];
				m_RollbackJob.VolumeID = volumeItem.Volume.ID;
			}
			catch (System.Exception exc)
			{
				// Any failure, such as a bad cast or a failing COM call, returns false and keeps
				// the wizard on this page.
				MessageBox.Show(StringTable.Format(Str.ERR_UPDATING_SETTINGS, exc.Message), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			return true;
		}

		public override void Activate()
		{
			try
			{
				// clear out old volume items
				m_listItems.Items.Clear();

				// get volume
				Array volumes = (Array) m_Protector.Volumes;
				
				// enumerate drives
				foreach(Volume vol in volumes)
				{
					// only add volumes that have tracking
					if (vol.Valid && vol.TrackingJob != null && vol.TrackingJob != "")
					{
						VolumeItem volItem = new VolumeItem(vol);
						// Preselects the volume already stored in the job, so returning to this
						// page keeps the earlier choice.
						if (vol.ID == m_RollbackJob.VolumeID)
							volItem.Selected = true;
						m_listItems.Items.Add(volItem);
					}
				}

				// scroll selected item into view
				if (m_listItems.SelectedItems.Count > 0)
					m_listItems.SelectedItems[0].EnsureVisible();
			}
			catch (System.Exception exc)
			{
				// Items added before the exception stay in the list, and the page remains shown.
				MessageBox.Show(StringTable.Format(Str.ERR_VOLUME_PROPERTIES, exc.Message), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		/// <summary>
		/// Does nothing when the selection becomes empty, so the chart keeps showing the last
		/// chosen volume.
		/// </summary>
		private void m_listItems_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// get selected volume item
			if(m_listItems.SelectedItems.Count != 0)
			{
				VolumeItem volumeItem = (VolumeItem) m_listItems.SelectedItems[0];
				Volume volume = volumeItem.Volume;
				m_volumeChart.MountPoint = volume.MountPoint;
				m_volumeChart.VolumeSize = volume.Size;
				m_volumeChart.VolumeFreeSpace = volume.FreeSpace;
			}
		}

		/// <summary>
		/// When the list gains focus with nothing selected, selects the first row; this fires
		/// SelectedIndexChanged, which fills the chart.
		/// </summary>
		private void m_listItems_Enter(object sender, System.EventArgs e)
		{
			if (m_listItems.Items.Count > 0 && m_listItems.SelectedItems.Count == 0)
				m_listItems.Items[0].Selected = true;
		}

	}
}
