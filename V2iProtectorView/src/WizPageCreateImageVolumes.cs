/*
 * Shows the protector's valid volumes in a list and marks the ones the image job already holds. It
 * then writes the chosen volume IDs back to the job when the user moves on. Activate clears and
 * refills the list from the protector and the job. OnSelectedItemChanged adds up the size and free
 * space of the selected rows and shows the totals in the allocation chart. Next checks the
 * selection before replacing the job's volume list: at least one volume, a confirmation for
 * unmounted volumes when incrementals are supported, and no volume tracked by another job. The
 * protector and image job come in through the constructor and are shared by these paths.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PQV2IOBJLib;
using PQV2IAUTOLib;
using COMCONFIGLib;
using System.Diagnostics;
using V2iConsoleControls;

namespace V2iProtectorView
{
	public class WizPageCreateImageVolumes : V2iConsoleControls.WizardPage
	{
        public const int IMAGE_INDEX_VOL            = 0;
        public const int IMAGE_INDEX_VOL_IMAGED     = 1;
        public const int IMAGE_INDEX_VOL_UNAVAILABLE = 2;
        public const int IMAGE_INDEX_VOL_TRACKED     = 3;

        private System.Windows.Forms.Label m_labelVolumes;
        private	System.Windows.Forms.ColumnHeader m_colName;
        private	System.Windows.Forms.ColumnHeader m_colLastImage;
        private	System.Windows.Forms.ColumnHeader m_colSize;
        private	System.Windows.Forms.ColumnHeader m_colUsedSpace;
        private System.Windows.Forms.ListView m_listItems;
        private System.Windows.Forms.ImageList m_imageList;
        private VolumeAllocationChart m_volumeChart;

        /// <summary>
        /// Source of the available volumes and of other image jobs looked up by ID in Next.
        /// </summary>
        private PQV2IAUTOLib.ProtectorAuto m_Protector = null;
        /// <summary>
        /// Job being edited: Activate reads its Volumes to preselect rows, and Next overwrites them
        /// with the current selection.
        /// </summary>
        private PQV2IOBJLib.ImageJob m_ImageJob = null;
        private System.ComponentModel.IContainer components = null;

        public WizPageCreateImageVolumes(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.ImageJob ij)
		{
            // InitializeComponent must run first, because it creates the label, columns and chart
            // whose texts are set below; the localized strings replace the resource and designer
            // texts.
            InitializeComponent();
            m_Protector = protector;
            m_ImageJob = ij;
            HeaderTitle = StringTable.GetString(Str.LABEL_CREATEIMAGE_VOLUME_TITLE);
            HeaderDescription = StringTable.GetString(Str.LABEL_CREATEIMAGE_VOLUME_SUBTITLE);

            m_labelVolumes.Text = StringTable.GetString(Str.LABEL_CREATEIMAGE_VOLUME_VOLUMESTOBACKUP);
            m_colName.Text = StringTable.GetString(Str.COL_CREATEIMAGE_VOLUME_NAME);
            m_colLastImage.Text = StringTable.GetString(Str.COL_CREATEIMAGE_VOLUME_LASTIMAGE);
            m_colSize.Text = StringTable.GetString(Str.COL_CREATEIMAGE_VOLUME_SIZE);
            m_colUsedSpace.Text = StringTable.GetString(Str.COL_CREATEIMAGE_VOLUME_USEDSPACE);
            m_volumeChart.TabStop = false;
		}
		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The image list is created with this container, so disposing components also disposes
			// the image list.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCreateImageVolumes));
			this.m_labelVolumes = new System.Windows.Forms.Label();
			this.m_listItems = new System.Windows.Forms.ListView();
			this.m_colName = new System.Windows.Forms.ColumnHeader();
			this.m_colSize = new System.Windows.Forms.ColumnHeader();
			this.m_colUsedSpace = new System.Windows.Forms.ColumnHeader();
			this.m_colLastImage = new System.Windows.Forms.ColumnHeader();
			this.m_imageList = new System.Windows.Forms.ImageList(this.components);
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
			this.m_listItems.Name = "m_listItems";
			this.m_listItems.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_listItems.RightToLeft")));
			this.m_listItems.Size = ((System.Drawing.Size)(resources.GetObject("m_listItems.Size")));
			this.m_listItems.SmallImageList = this.m_imageList;
			this.m_listItems.TabIndex = ((int)(resources.GetObject("m_listItems.TabIndex")));
			this.m_listItems.Text = resources.GetString("m_listItems.Text");
			this.m_listItems.View = System.Windows.Forms.View.Details;
			this.m_listItems.Visible = ((bool)(resources.GetObject("m_listItems.Visible")));
			this.m_listItems.Enter += new System.EventHandler(this.m_listItems_Enter);
			this.m_listItems.SelectedIndexChanged += new System.EventHandler(this.OnSelectedItemChanged);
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
			// m_imageList
			// 
			this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.m_imageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_imageList.ImageSize")));
			this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
			this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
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
			this.m_volumeChart.MountPoint = "Drive d:";
			this.m_volumeChart.Name = "m_volumeChart";
			this.m_volumeChart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_volumeChart.RightToLeft")));
			this.m_volumeChart.Size = ((System.Drawing.Size)(resources.GetObject("m_volumeChart.Size")));
			this.m_volumeChart.TabIndex = ((int)(resources.GetObject("m_volumeChart.TabIndex")));
			this.m_volumeChart.TabStop = false;
			this.m_volumeChart.UsedSpaceColor = System.Drawing.Color.Blue;
			this.m_volumeChart.UsedSpaceShadowColor = System.Drawing.Color.DarkBlue;
			this.m_volumeChart.Visible = ((bool)(resources.GetObject("m_volumeChart.Visible")));
			// 
			// WizPageCreateImageVolumes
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
			this.HeaderDescription = "Select the drives to include in the backup.";
			this.HeaderTitle = "Drives to Backup";
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageCreateImageVolumes";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		/*---[ Loading the dialog ]-------------------------------------------*/

		#region Loading
        /***********************************************************************
         * OnLoad (private)
         * 
         * Description:
         *  Event handler for the form's loading.
         ***********************************************************************/
        private void OnLoad(object sender, System.EventArgs e)
        {
            // init local vars
            m_listItems.Columns.Clear();
            // Columns are cleared and reinserted in a fixed order (name, size, used space, last
            // image), which sets their display order.
            m_listItems.Columns.Insert(0, m_colName);
            m_listItems.Columns.Insert(1, m_colSize);
            m_listItems.Columns.Insert(2, m_colUsedSpace);
            m_listItems.Columns.Insert(3, m_colLastImage);

            // The chart starts empty instead of showing the designer's sample mount point, and
            // stays empty until a row is selected.
            m_volumeChart.MountPoint = "";
            m_volumeChart.VolumeSize = 0;
            m_volumeChart.VolumeFreeSpace = 0;
        }
		#endregion

		#region Event Handlers
        /// <summary>
        /// Save page changes when the user moves to the next page and validate the contents
        /// of the page.
        /// </summary>
        public override bool Next()
        {
            // validate and save
            try
            {
                // Holds the tracking job ID of each selected volume in turn during the second
                // loop.
                string trackedId;

                // first things first: was at least one volume selected?
                if (0 == m_listItems.SelectedItems.Count)
                {
                    // Returning false keeps the wizard on this page; focus goes back to the list
                    // so the user can pick a volume.
                    MessageBox.Show(StringTable.GetString(Str.ERR_VOLUME_REQUIRED), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_listItems.Focus();
                    return false;
                }

                // Only applies when the job supports incrementals. The first unmounted volume
                // found brings up a Yes/No warning: Yes ends the loop, so later unmounted volumes
                // are not asked about; No blocks Next.
                if (m_ImageJob.IncrementalSupport == true)
                {
                    foreach(VolumeItem selectedItem in m_listItems.SelectedItems)
                    {
                        // Make sure volume is mounted if this machine supports incrementals
                        if (selectedItem.Volume.Mounted == false)
                        {
                            if (DialogResult.Yes == MessageBox.Show(StringTable.GetString(Str.WARNING_UNMOUNTED_NO_INCREMENTALS), ParentForm.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                            {
                                break;  // exit the foreach loop
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }

                // Next, make sure no selected volume is being tracked by anotherImageJob
                foreach (VolumeItem selectedItem in m_listItems.SelectedItems)
                {
                    // A volume blocks Next when its tracking ID is non-null, non-empty and differs
                    // from this job's ID. For example, with this job's ID "A", a volume tracked by
                    // "B" blocks, while one tracked by "A" or "" passes.
                    trackedId = selectedItem.Volume.TrackingJob;

                    // NOTE: Allow this check only if the ImageJob supports incrementals, since
                    // we can't determine true change journal state for Vista.

                    if ( m_ImageJob.IncrementalSupport && trackedId != null && trackedId != "" && trackedId != m_ImageJob.ID )
                    {
                        // The tracking job is fetched only so the message can show its display
                        // name.
                        PQV2IOBJLib.ImageJob trackingJob = null;
                        
                        // If the lookup throws, the same message is shown with the unknown-job
                        // name instead; in both cases Next is refused.
                        try
                        {
                            // Do a private GET here, since we shouldn't care
                            // if we can't refesh the jobs.
                            trackingJob = (PQV2IOBJLib.ImageJob)m_Protector.get_ImageJob(trackedId);
                            MessageBox.Show(StringTable.Format(Str.ERR_VOLUME_ALREADY_TRACKED, selectedItem.Volume.DisplayName, trackingJob.DisplayName), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (System.Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                            MessageBox.Show(
                                StringTable.Format(Str.ERR_VOLUME_ALREADY_TRACKED, selectedItem.Volume.DisplayName, StringTable.GetString(Str.IMAGEJOB_NAME_UNKNOWN)),
                                ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        
                        // Returns on the first conflicting volume, so only one conflict is
                        // reported per attempt.
                        return false;
                    }
                }

                //
                // All was well, so update the image job!
                //
                int count = 0;
                // Sized to the selection count and filled in selection order, then assigned as a
                // whole. Selecting two rows therefore leaves the job with exactly those two IDs,
                // and any earlier IDs are dropped.
                object[] newVolumeIds = new object[m_listItems.SelectedItems.Count];
                foreach (VolumeItem selectedItem in m_listItems.SelectedItems)
                {
                    newVolumeIds[count++] = selectedItem.Volume.ID;
                }
                m_ImageJob.Volumes = newVolumeIds;
            }
            catch (System.Exception ex)
            {
                // Any failure during validation or saving shows the update error and keeps the
                // user on this page.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                MessageBox.Show(StringTable.Format(Str.ERR_UPDATING_SETTINGS, ex.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the list each time it runs, so the rows match the protector's current volumes
        /// and the job's current volume IDs.
        /// </summary>
        public override void Activate()
        {
            try
            {
                // clear the list
                m_listItems.Items.Clear();
            
                // get existing volumes
                object [] imageJobVolumeIds = (object [])m_ImageJob.Volumes;
            
                // add available volume items
                object [] availableVolumes = (object [])m_Protector.Volumes;        
                VolumeItem volumeItem;
                foreach (PQV2IOBJLib.Volume volume in availableVolumes)
                {
                    // Invalid volumes get no row at all. A job volume ID that matches only an
                    // invalid volume therefore ends up unselected, and Next would drop it.
                    if (volume.Valid == true)
                    {
                        volumeItem = new VolumeItem(volume);

                        //
                        // If there are volumes that the user already selected,
                        // select those volumes as well.
                        //
                        if (imageJobVolumeIds != null)
                        {
                            // Each ID is cast to string, so a non-string entry throws and ends up
                            // in the catch below. Selected is reassigned on every comparison and
                            // the loop stops at the first match. For example, with IDs {"x","y"}
                            // and volume "y", Selected goes false and then true, and then the loop
                            // breaks.
                            foreach (string imageJobVolumeId in imageJobVolumeIds)
                            {
                                volumeItem.Selected = (imageJobVolumeId.Equals(volume.ID));
                                if (volumeItem.Selected == true)
                                { // Once selected, we can exit the test
                                    break;
                                }
                            }
                        }

                        m_listItems.Items.Add(volumeItem);
                    }
                }

                // select the first item
                if (m_listItems.SelectedItems.Count > 0)
                {
                    // When rows were preselected, the first one is scrolled into view and focused.
                    m_listItems.SelectedItems[0].EnsureVisible();
                    m_listItems.SelectedItems[0].Focused = true;
                }
                else if (m_listItems.Items.Count > 0)
                {
                    // With nothing preselected, the first row is selected so Next has a default
                    // and the chart gets a volume to show.
                    m_listItems.Items[0].Selected = true;
                    m_listItems.Items[0].Focused = true;
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                // An exception leaves the list holding whatever rows were added before it.
                MessageBox.Show(StringTable.Format(Str.ERR_VOLUME_PROPERTIES, ex.Message), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region Misc. Methods
        /// <summary>
        /// Event Handler for when the user Select a volume
        /// Set the volume info into the VolumeChart User Control
        /// </summary>
        private void OnSelectedItemChanged(object sender, System.EventArgs e)
        {
            // When the selection becomes empty the method returns early, so the chart keeps
            // showing the previous totals.
            if (m_listItems.SelectedItems.Count == 0)
            {
                return;
            }

            try
            {
                // A scratch Volume holds the totals; it starts from the first selected row.
                Volume currVolume = new Volume();

                // Get Size, Used Space, and Mount Point(s) for the volume and set the VolumeChart User Control
                currVolume.Size = ((VolumeItem)m_listItems.SelectedItems[0]).Volume.Size;
                currVolume.FreeSpace = ((VolumeItem)m_listItems.SelectedItems[0]).Volume.FreeSpace;
                currVolume.MountPoint = ((VolumeItem)m_listItems.SelectedItems[0]).Volume.MountPoint;
                // File system and its ID come from the first selected row only; the loop below
                // does not combine them.
                currVolume.FileSystem = ((VolumeItem)m_listItems.SelectedItems[0]).Volume.FileSystem;
                currVolume.FileSystemId = ((VolumeItem)m_listItems.SelectedItems[0]).Volume.FileSystemId;

                // Deal with multiple volume selections
                for (int i = 1; i < m_listItems.SelectedItems.Count; i++)
                {
                    // Sizes and free space are summed, and mount points are joined with ", ". For
                    // example, rows with sizes 100 and 50 and free space 40 and 10 give the chart
                    // a size of 150 and free space of 50, with mount points like "C:, D:".
                    currVolume.Size = currVolume.Size + ((VolumeItem)m_listItems.SelectedItems[i]).Volume.Size;
                    currVolume.FreeSpace = currVolume.FreeSpace + ((VolumeItem)m_listItems.SelectedItems[i]).Volume.FreeSpace;
                    currVolume.MountPoint = currVolume.MountPoint + ", " + ((VolumeItem)m_listItems.SelectedItems[i]).Volume.MountPoint;
                }

                // Set Mount Point for Volume Chart
                m_volumeChart.MountPoint = currVolume.MountPoint;

                // Set Volume size in Volume Chart
                m_volumeChart.VolumeSize = currVolume.Size;

                // Set Volume Free Space in Volume Chart
                m_volumeChart.VolumeFreeSpace = currVolume.FreeSpace;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                // Errors appear as a message box and leave the chart's earlier values in place.
                System.Windows.Forms.MessageBox.Show(ex.Message, ParentForm.Text , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// When the list gets focus with rows but no selection, the first row is selected so
        /// keyboard users land on a visible item.
        /// </summary>
        private void m_listItems_Enter(object sender, System.EventArgs e)
        {
            // Apply standard behavior for TAB during 'readonly' states
            if (m_listItems.Items.Count > 0 && m_listItems.SelectedItems.Count == 0)
            {
                m_listItems.Items[0].Selected = true;
            }
        }
	}
}
