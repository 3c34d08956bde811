/*
 * Lists the valid volumes from the protector's Volumes collection as CopyVolumeItem rows and lets
 * the user pick one as the source of a copy, with a chart showing the picked volume's size and
 * free space. Activate rebuilds the list each time it runs. It preselects the row whose volume ID
 * equals the copy job's SourceVolumeID, or else the first row. Next writes the selected volume's
 * ID back into that same CopyJob. The CopyJob passed to the constructor is what carries the choice
 * between Next and a later Activate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Data;
using System.Windows.Forms;
using V2iConsoleControls;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
    /// <summary>
    /// Wizard page for selecting the source drive to copy.
    /// </summary>
    public class WizPageCopyVolumeSource : WizardPage
    {
        #region Data
        /// <summary>
        /// Indexes into m_imageList; CopyVolumeItem sets a row's ImageIndex from these depending on
        /// Volume.Valid.
        /// </summary>
        public const int IMAGE_INDEX_VOL			= 0;
        public const int IMAGE_INDEX_VOL_IMAGED			= 1;
        public const int IMAGE_INDEX_VOL_UNAVAILABLE	= 2;
        
        /// <summary>
        /// Source of the volume list that Activate enumerates.
        /// </summary>
        private ProtectorAuto	m_Protector = null;
        /// <summary>
        /// Receives SourceVolumeID in Next, and that value drives the preselection in Activate.
        /// </summary>
        private CopyJob			m_CopyJob = null;

        private System.Windows.Forms.ColumnHeader m_colName;
        private System.Windows.Forms.ColumnHeader m_colSize;
        private System.Windows.Forms.ColumnHeader m_colUsedSpace;
        private System.Windows.Forms.ListView m_listItems;
        private System.Windows.Forms.ImageList m_imageList;
        private System.Windows.Forms.Label m_labelVolumes;
        private V2iProtectorView.VolumeAllocationChart m_volumeChart;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// InitializeComponent has to run first because it creates the controls whose texts are
        /// then replaced with StringTable strings.
        /// </summary>
        public WizPageCopyVolumeSource(ProtectorAuto protector, CopyJob cj)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            m_Protector	= protector;
            m_CopyJob	= cj;

            HeaderTitle = V2iProtectorView.StringTable.GetString(
                                    V2iProtectorView.Str.LABEL_COPYVOLUME_SOURCE_TITLE);
            HeaderDescription = V2iProtectorView.StringTable.GetString(
                                    V2iProtectorView.Str.LABEL_COPYVOLUME_SOURCE_SUBTITLE);

            m_colName.Text = V2iProtectorView.StringTable.GetString(
                V2iProtectorView.Str.COL_COPYVOLUME_SOURCE_NAME);
            m_colSize.Text = V2iProtectorView.StringTable.GetString(
                V2iProtectorView.Str.COL_COPYVOLUME_SOURCE_SIZE);
            m_colUsedSpace.Text = V2iProtectorView.StringTable.GetString(
                V2iProtectorView.Str.COL_COPYVOLUME_SOURCE_USEDSPACE);

            m_labelVolumes.Text = V2iProtectorView.StringTable.GetString(
                V2iProtectorView.Str.LABEL_COPYVOLUME_SOURCE_SOURCEVOLUME);

            m_volumeChart.TabStop = false;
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
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageCopyVolumeSource));
            this.m_listItems = new System.Windows.Forms.ListView();
            this.m_colName = new System.Windows.Forms.ColumnHeader();
            this.m_colSize = new System.Windows.Forms.ColumnHeader();
            this.m_colUsedSpace = new System.Windows.Forms.ColumnHeader();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.m_labelVolumes = new System.Windows.Forms.Label();
            this.m_volumeChart = new V2iProtectorView.VolumeAllocationChart();
            this.SuspendLayout();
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
            this.m_colUsedSpace});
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
            // m_imageList
            // 
            this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_imageList.ImageSize")));
            this.m_imageList.ImageStream =  ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_labelVolumes
            // 
            this.m_labelVolumes.AccessibleDescription = ((string)(resources.GetObject("m_labelVolumes.AccessibleDescription")));
            this.m_labelVolumes.AccessibleName = ((string)(resources.GetObject("m_labelVolumes.AccessibleName")));
            this.m_labelVolumes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelVolumes.Anchor")));
            this.m_labelVolumes.AutoSize = ((bool)(resources.GetObject("m_labelVolumes.AutoSize")));
            this.m_labelVolumes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelVolumes.Dock")));
            this.m_labelVolumes.Enabled = ((bool)(resources.GetObject("m_labelVolumes.Enabled")));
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
            this.m_volumeChart.Visible = ((bool)(resources.GetObject("m_volumeChart.Visible")));
            // 
            // WizPageCopyVolumeSource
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
            this.m_labelVolumes,
            this.m_listItems});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.HeaderDescription = "You can select the drive to copy.";
            this.HeaderTitle = "Source Drive";
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "WizPageCopyVolumeSource";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);

        }
        #endregion

        #region Overrides
        void OnLoad( object sender, System.EventArgs e)
        {
            // Reinserting the headers at 0, 1 and 2 keeps the column order in line with the
            // sub-item positions that CopyVolumeItem builds (name, size, used).
            m_listItems.Columns.Clear();
            m_listItems.Columns.Insert(0, this.m_colName);
            m_listItems.Columns.Insert(1, this.m_colSize);
            m_listItems.Columns.Insert(2, this.m_colUsedSpace);

            // The chart starts empty; m_listItems_SelectedIndexChanged fills it once a row is
            // selected.
            m_volumeChart.MountPoint     = "";
            m_volumeChart.VolumeSize     = 0;
            m_volumeChart.VolumeFreeSpace= 0;
        }
        /// <summary>
        /// Returns true only after SourceVolumeID has been set. It returns false, after showing a
        /// message, when no row is selected or when reading the selection or writing the job
        /// throws.
        /// </summary>
        public override bool Next()
        {
            try 
            {
                if( m_listItems.SelectedItems.Count == 0 )
                {
                    MessageBox.Show( 
                        V2iProtectorView.StringTable.GetString(V2iProtectorView.Str.ERR_VOLUME_REQUIRED),
                        this.ParentForm.Text, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Information );

                    // Puts focus back on the list so the user can make a choice straight away.
                    m_listItems.Focus();
                    return false;
                }
                // MultiSelect is false, so index 0 is the only selected row; the cast holds
                // because Activate only adds CopyVolumeItem rows.
                CopyVolumeItem item = (CopyVolumeItem)m_listItems.SelectedItems[0];
                m_CopyJob.SourceVolumeID = item.Volume.ID;
            }
            catch( System.Exception error )
            {
                MessageBox.Show(
                    V2iProtectorView.StringTable.Format( 
                        V2iProtectorView.Str.ERR_UPDATING_SETTINGS, error.Message ),
                    this.ParentForm.Text, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information );
                return false;
            }
            return true;
        }
        public override void Activate()
        {
            try
            {
                // Clearing first keeps repeated activations from adding duplicate rows.
                m_listItems.Items.Clear();

                // Volumes is cast to object[] and each element is taken as a Volume; volumes whose
                // Valid is false get no row.
                foreach( Volume vol in (object[])m_Protector.Volumes ) 
                {
                    if( vol.Valid ) {
                        CopyVolumeItem item = new CopyVolumeItem( vol );

                        // Reselects the volume chosen on an earlier pass through Next, matched by
                        // ID.
                        if( vol.ID == m_CopyJob.SourceVolumeID ) 
                            item.Selected = true;

                        m_listItems.Items.Add( item );
                    }
                }
                // A restored selection is scrolled into view and focused. Otherwise the first row
                // is selected. With no rows nothing is selected, and Next then refuses to
                // continue.
                if(m_listItems.SelectedItems.Count > 0)
                {
                    m_listItems.SelectedItems[0].EnsureVisible();
                    m_listItems.SelectedItems[0].Focused = true;
                }
                else if( m_listItems.Items.Count > 0 )
                {
                    m_listItems.Items[0].Selected = true;
                    m_listItems.Items[0].Focused = true;
                }
            }
            catch( System.Exception error )
            {
                // A failure partway through leaves the rows added so far in the list.
                MessageBox.Show(
                    V2iProtectorView.StringTable.Format( 
                        V2iProtectorView.Str.ERR_VOLUME_PROPERTIES, error.Message ),
                    this.ParentForm.Text, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information );
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Copies the selected volume's mount point, size and free space into the chart. When the
        /// selection becomes empty the chart keeps its previous values.
        /// </summary>
        private void m_listItems_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(m_listItems.SelectedItems.Count > 0)
            {
                CopyVolumeItem item = (CopyVolumeItem)m_listItems.SelectedItems[0];
                m_volumeChart.MountPoint = item.Volume.MountPoint;
                m_volumeChart.VolumeSize = item.Volume.Size;
                m_volumeChart.VolumeFreeSpace = item.Volume.FreeSpace;
            }
        }
        /// <summary>
        /// Selecting the first row here also raises SelectedIndexChanged, so the chart is filled
        /// when the list gains focus with nothing selected.
        /// </summary>
        private void m_listItems_Enter(object sender, System.EventArgs e)
        {
            if(m_listItems.Items.Count > 0 && m_listItems.SelectedItems.Count == 0)
                m_listItems.Items[0].Selected = true;
        }
        #endregion

    }

    /// <summary>
    /// One list row wrapping a Volume; its cells are built once, in the constructor.
    /// </summary>
    class CopyVolumeItem : System.Windows.Forms.ListViewItem
    {
        #region Constants
        /// <summary>
        /// Sub-item positions written by ShowProperties, matching the column order set in OnLoad.
        /// </summary>
        public const int COLUMN_NAME= 0;
        public const int COLUMN_SIZE= 1;
        public const int COLUMN_USED= 2;
        #endregion
    
        #region Data
        Volume m_Volume = null;
        #endregion
    
        #region Constructors
        public CopyVolumeItem(Volume vol)
        {
            m_Volume = vol;
            ShowProperties();
        }
        #endregion

        #region Properties
        public Volume Volume { get { return m_Volume; } }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Builds the name, size and used-space cells and picks the icon. Errors are reported in a
        /// message box with an empty caption.
        /// </summary>
        private void ShowProperties()
        {
            try
            {
                // Clearing first makes the inserted sub-items land at positions 0 to 2, so the
                // name becomes the row's own text.
                this.SubItems.Clear();
                this.SubItems.Insert(
                    0, new ListViewSubItem(this, m_Volume.DisplayName) );

                this.SubItems.Insert(
                    1, new ListViewSubItem(this, 
                            V2iProtectorView.StringTable.Format(
                                V2iProtectorView.Str.SIZE_MB, Volume.SizeMB ) ) );

                // Used space is size minus free space; for example, SizeMB 10240 with FreeSpaceMB
                // 4096 shows 6144.
                this.SubItems.Insert(
                    2, new ListViewSubItem(this, 
                            V2iProtectorView.StringTable.Format(
                                V2iProtectorView.Str.SIZE_MB, 
                                Volume.SizeMB - Volume.FreeSpaceMB) ) );

                // Invalid volumes get the unavailable icon and valid ones the plain volume icon.
                if( !m_Volume.Valid ) {
                    this.ImageIndex = WizPageCopyVolumeSource.IMAGE_INDEX_VOL_UNAVAILABLE;
                } else {
                    this.ImageIndex = WizPageCopyVolumeSource.IMAGE_INDEX_VOL;
                }
            }
            catch( Exception error )
            {
                MessageBox.Show(
                    V2iProtectorView.StringTable.Format( 
                        V2iProtectorView.Str.ERR_VOLUME_PROPERTIES, error.Message ),
                    "", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information );
            }
        }
        #endregion
    }
}
