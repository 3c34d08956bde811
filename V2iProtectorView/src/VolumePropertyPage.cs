/*
 * A user control that shows the combined properties of one or more volumes: mount points, file
 * system, a used/free allocation chart, and the last image's date and location. Setting Volumes
 * stores the array and calls ShowProperties. ShowProperties moves itself onto the UI thread, folds
 * every volume into one scratch Volume object, and copies that object into the chart and labels.
 * OnLoad empties the chart when the control first loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	public class VolumePropertyPage : System.Windows.Forms.UserControl
	{
		// Variables **************************************************************************	
		private System.Windows.Forms.GroupBox	m_groupProperties;
		private System.Windows.Forms.Panel		m_panelProperties;
		private System.Windows.Forms.Label		m_labelLastImageDate;
		private System.Windows.Forms.Label		m_labelFileSystem;
		private System.Windows.Forms.Label		m_labelVolume;
		private AutoFitLabel	m_labelLastImageLocation;
		private VolumeAllocationChart m_volumeChart;
		/// <summary>
		/// Stays null until Volumes is set. While it is null, ShowProperties leaves the controls as
		/// they are.
		/// </summary>
		private PQV2IOBJLib.Volume[] m_arrayVolumes = null;
		private System.ComponentModel.Container	components = null;

		// Constructors ***********************************************************************
		public VolumePropertyPage()
		{
			// Widget initialization
			InitializeComponent();

			// literals
			m_groupProperties.Text = StringTable.GetString( Str.GROUP_VOLUMEPROPERTY_PROPERTIES );
			// Each caption starts with an empty value, so the labels read correctly before any
			// volume is shown.
			m_labelVolume.Text = StringTable.Format( Str.LABEL_VOLUMEPROPERTY_VOLUME, "" );
			m_labelFileSystem.Text = StringTable.Format( Str.LABEL_VOLUMEPROPERTY_FILESYSTEM, "" );
			m_labelLastImageDate.Text = StringTable.Format( Str.LABEL_VOLUMEPROPERTY_LASTIMAGEDATE, "" );
			m_labelLastImageLocation.Text = StringTable.Format( Str.LABEL_VOLUMEPROPERTY_LASTIMAGELOCATION, "" );
			// This is set after InitializeComponent, so it overrides the AutoScroll value loaded
			// from resources.
			m_panelProperties.AutoScroll = false;
		}

		// IDisposable ************************************************************************
		protected override void Dispose( bool disposing )
		{
			// Clean up any resources being used.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VolumePropertyPage));
			this.m_groupProperties = new System.Windows.Forms.GroupBox();
			this.m_panelProperties = new System.Windows.Forms.Panel();
			this.m_volumeChart = new V2iProtectorView.VolumeAllocationChart();
			this.m_labelLastImageLocation = new V2iProtectorView.AutoFitLabel();
			this.m_labelLastImageDate = new System.Windows.Forms.Label();
			this.m_labelFileSystem = new System.Windows.Forms.Label();
			this.m_labelVolume = new System.Windows.Forms.Label();
			this.m_groupProperties.SuspendLayout();
			this.m_panelProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupProperties
			// 
			this.m_groupProperties.AccessibleDescription = resources.GetString("m_groupProperties.AccessibleDescription");
			this.m_groupProperties.AccessibleName = resources.GetString("m_groupProperties.AccessibleName");
			this.m_groupProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_groupProperties.Anchor")));
			this.m_groupProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_groupProperties.BackgroundImage")));
			this.m_groupProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
																this.m_panelProperties});
			this.m_groupProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_groupProperties.Dock")));
			this.m_groupProperties.Enabled = ((bool)(resources.GetObject("m_groupProperties.Enabled")));
			this.m_groupProperties.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_groupProperties.Font = ((System.Drawing.Font)(resources.GetObject("m_groupProperties.Font")));
			this.m_groupProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_groupProperties.ImeMode")));
			this.m_groupProperties.Location = ((System.Drawing.Point)(resources.GetObject("m_groupProperties.Location")));
			this.m_groupProperties.Name = "m_groupProperties";
			this.m_groupProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_groupProperties.RightToLeft")));
			this.m_groupProperties.Size = ((System.Drawing.Size)(resources.GetObject("m_groupProperties.Size")));
			this.m_groupProperties.TabIndex = ((int)(resources.GetObject("m_groupProperties.TabIndex")));
			this.m_groupProperties.TabStop = false;
			this.m_groupProperties.Text = resources.GetString("m_groupProperties.Text");
			this.m_groupProperties.Visible = ((bool)(resources.GetObject("m_groupProperties.Visible")));
			// 
			// m_panelProperties
			// 
			this.m_panelProperties.AccessibleDescription = resources.GetString("m_panelProperties.AccessibleDescription");
			this.m_panelProperties.AccessibleName = resources.GetString("m_panelProperties.AccessibleName");
			this.m_panelProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelProperties.Anchor")));
			this.m_panelProperties.AutoScroll = ((bool)(resources.GetObject("m_panelProperties.AutoScroll")));
			this.m_panelProperties.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelProperties.AutoScrollMargin")));
			this.m_panelProperties.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelProperties.AutoScrollMinSize")));
			this.m_panelProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelProperties.BackgroundImage")));
			this.m_panelProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
																this.m_volumeChart,
																this.m_labelLastImageLocation,
																this.m_labelLastImageDate,
																this.m_labelFileSystem,
																this.m_labelVolume});
			this.m_panelProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelProperties.Dock")));
			this.m_panelProperties.Enabled = ((bool)(resources.GetObject("m_panelProperties.Enabled")));
			this.m_panelProperties.Font = ((System.Drawing.Font)(resources.GetObject("m_panelProperties.Font")));
			this.m_panelProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelProperties.ImeMode")));
			this.m_panelProperties.Location = ((System.Drawing.Point)(resources.GetObject("m_panelProperties.Location")));
			this.m_panelProperties.Name = "m_panelProperties";
			this.m_panelProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelProperties.RightToLeft")));
			this.m_panelProperties.Size = ((System.Drawing.Size)(resources.GetObject("m_panelProperties.Size")));
			this.m_panelProperties.TabIndex = ((int)(resources.GetObject("m_panelProperties.TabIndex")));
			this.m_panelProperties.Text = resources.GetString("m_panelProperties.Text");
			this.m_panelProperties.Visible = ((bool)(resources.GetObject("m_panelProperties.Visible")));
			// 
			// m_volumeChart
			// 
			this.m_volumeChart.AccessibleDescription = resources.GetString("m_volumeChart.AccessibleDescription");
			this.m_volumeChart.AccessibleName = resources.GetString("m_volumeChart.AccessibleName");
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
			// m_labelLastImageLocation
			// 
			this.m_labelLastImageLocation.AccessibleDescription = resources.GetString("m_labelLastImageLocation.AccessibleDescription");
			this.m_labelLastImageLocation.AccessibleName = resources.GetString("m_labelLastImageLocation.AccessibleName");
			this.m_labelLastImageLocation.AlignStyle = V2iProtectorView.AutoFitLabel.AlignStyles.Left;
			this.m_labelLastImageLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelLastImageLocation.Anchor")));
			this.m_labelLastImageLocation.AutoSize = ((bool)(resources.GetObject("m_labelLastImageLocation.AutoSize")));
			this.m_labelLastImageLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelLastImageLocation.Dock")));
			this.m_labelLastImageLocation.EllipisStyle = V2iProtectorView.AutoFitLabel.EllipisStyles.Path;
			this.m_labelLastImageLocation.Enabled = ((bool)(resources.GetObject("m_labelLastImageLocation.Enabled")));
			this.m_labelLastImageLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelLastImageLocation.Font = ((System.Drawing.Font)(resources.GetObject("m_labelLastImageLocation.Font")));
			this.m_labelLastImageLocation.Image = ((System.Drawing.Image)(resources.GetObject("m_labelLastImageLocation.Image")));
			this.m_labelLastImageLocation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelLastImageLocation.ImageAlign")));
			this.m_labelLastImageLocation.ImageIndex = ((int)(resources.GetObject("m_labelLastImageLocation.ImageIndex")));
			this.m_labelLastImageLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelLastImageLocation.ImeMode")));
			this.m_labelLastImageLocation.Location = ((System.Drawing.Point)(resources.GetObject("m_labelLastImageLocation.Location")));
			this.m_labelLastImageLocation.Name = "m_labelLastImageLocation";
			this.m_labelLastImageLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelLastImageLocation.RightToLeft")));
			this.m_labelLastImageLocation.Size = ((System.Drawing.Size)(resources.GetObject("m_labelLastImageLocation.Size")));
			this.m_labelLastImageLocation.TabIndex = ((int)(resources.GetObject("m_labelLastImageLocation.TabIndex")));
			this.m_labelLastImageLocation.Text = resources.GetString("m_labelLastImageLocation.Text");
			this.m_labelLastImageLocation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelLastImageLocation.TextAlign")));
			this.m_labelLastImageLocation.Visible = ((bool)(resources.GetObject("m_labelLastImageLocation.Visible")));
			// 
			// m_labelLastImageDate
			// 
			this.m_labelLastImageDate.AccessibleDescription = resources.GetString("m_labelLastImageDate.AccessibleDescription");
			this.m_labelLastImageDate.AccessibleName = resources.GetString("m_labelLastImageDate.AccessibleName");
			this.m_labelLastImageDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelLastImageDate.Anchor")));
			this.m_labelLastImageDate.AutoSize = ((bool)(resources.GetObject("m_labelLastImageDate.AutoSize")));
			this.m_labelLastImageDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelLastImageDate.Dock")));
			this.m_labelLastImageDate.Enabled = ((bool)(resources.GetObject("m_labelLastImageDate.Enabled")));
			this.m_labelLastImageDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelLastImageDate.Font = ((System.Drawing.Font)(resources.GetObject("m_labelLastImageDate.Font")));
			this.m_labelLastImageDate.Image = ((System.Drawing.Image)(resources.GetObject("m_labelLastImageDate.Image")));
			this.m_labelLastImageDate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelLastImageDate.ImageAlign")));
			this.m_labelLastImageDate.ImageIndex = ((int)(resources.GetObject("m_labelLastImageDate.ImageIndex")));
			this.m_labelLastImageDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelLastImageDate.ImeMode")));
			this.m_labelLastImageDate.Location = ((System.Drawing.Point)(resources.GetObject("m_labelLastImageDate.Location")));
			this.m_labelLastImageDate.Name = "m_labelLastImageDate";
			this.m_labelLastImageDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelLastImageDate.RightToLeft")));
			this.m_labelLastImageDate.Size = ((System.Drawing.Size)(resources.GetObject("m_labelLastImageDate.Size")));
			this.m_labelLastImageDate.TabIndex = ((int)(resources.GetObject("m_labelLastImageDate.TabIndex")));
			this.m_labelLastImageDate.Text = resources.GetString("m_labelLastImageDate.Text");
			this.m_labelLastImageDate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelLastImageDate.TextAlign")));
			this.m_labelLastImageDate.Visible = ((bool)(resources.GetObject("m_labelLastImageDate.Visible")));
			// 
			// m_labelFileSystem
			// 
			this.m_labelFileSystem.AccessibleDescription = resources.GetString("m_labelFileSystem.AccessibleDescription");
			this.m_labelFileSystem.AccessibleName = resources.GetString("m_labelFileSystem.AccessibleName");
			this.m_labelFileSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelFileSystem.Anchor")));
			this.m_labelFileSystem.AutoSize = ((bool)(resources.GetObject("m_labelFileSystem.AutoSize")));
			this.m_labelFileSystem.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelFileSystem.Dock")));
			this.m_labelFileSystem.Enabled = ((bool)(resources.GetObject("m_labelFileSystem.Enabled")));
			this.m_labelFileSystem.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelFileSystem.Font = ((System.Drawing.Font)(resources.GetObject("m_labelFileSystem.Font")));
			this.m_labelFileSystem.Image = ((System.Drawing.Image)(resources.GetObject("m_labelFileSystem.Image")));
			this.m_labelFileSystem.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFileSystem.ImageAlign")));
			this.m_labelFileSystem.ImageIndex = ((int)(resources.GetObject("m_labelFileSystem.ImageIndex")));
			this.m_labelFileSystem.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelFileSystem.ImeMode")));
			this.m_labelFileSystem.Location = ((System.Drawing.Point)(resources.GetObject("m_labelFileSystem.Location")));
			this.m_labelFileSystem.Name = "m_labelFileSystem";
			this.m_labelFileSystem.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelFileSystem.RightToLeft")));
			this.m_labelFileSystem.Size = ((System.Drawing.Size)(resources.GetObject("m_labelFileSystem.Size")));
			this.m_labelFileSystem.TabIndex = ((int)(resources.GetObject("m_labelFileSystem.TabIndex")));
			this.m_labelFileSystem.Text = resources.GetString("m_labelFileSystem.Text");
			this.m_labelFileSystem.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelFileSystem.TextAlign")));
			this.m_labelFileSystem.Visible = ((bool)(resources.GetObject("m_labelFileSystem.Visible")));
			// 
			// m_labelVolume
			// 
			this.m_labelVolume.AccessibleDescription = resources.GetString("m_labelVolume.AccessibleDescription");
			this.m_labelVolume.AccessibleName = resources.GetString("m_labelVolume.AccessibleName");
			this.m_labelVolume.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelVolume.Anchor")));
			this.m_labelVolume.AutoSize = ((bool)(resources.GetObject("m_labelVolume.AutoSize")));
			this.m_labelVolume.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelVolume.Dock")));
			this.m_labelVolume.Enabled = ((bool)(resources.GetObject("m_labelVolume.Enabled")));
			this.m_labelVolume.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelVolume.Font = ((System.Drawing.Font)(resources.GetObject("m_labelVolume.Font")));
			this.m_labelVolume.Image = ((System.Drawing.Image)(resources.GetObject("m_labelVolume.Image")));
			this.m_labelVolume.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelVolume.ImageAlign")));
			this.m_labelVolume.ImageIndex = ((int)(resources.GetObject("m_labelVolume.ImageIndex")));
			this.m_labelVolume.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelVolume.ImeMode")));
			this.m_labelVolume.Location = ((System.Drawing.Point)(resources.GetObject("m_labelVolume.Location")));
			this.m_labelVolume.Name = "m_labelVolume";
			this.m_labelVolume.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelVolume.RightToLeft")));
			this.m_labelVolume.Size = ((System.Drawing.Size)(resources.GetObject("m_labelVolume.Size")));
			this.m_labelVolume.TabIndex = ((int)(resources.GetObject("m_labelVolume.TabIndex")));
			this.m_labelVolume.Text = resources.GetString("m_labelVolume.Text");
			this.m_labelVolume.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelVolume.TextAlign")));
			this.m_labelVolume.Visible = ((bool)(resources.GetObject("m_labelVolume.Visible")));
			// 
			// VolumePropertyPage
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
															  this.m_groupProperties});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.DockPadding.Top = 5;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "VolumePropertyPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.m_groupProperties.ResumeLayout(false);
			this.m_panelProperties.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Volume *****************************************************************************
		public PQV2IOBJLib.Volume[] Volumes
		{
			set
			{
				m_arrayVolumes = value;
				ShowProperties();
			}
			get
			{
				return m_arrayVolumes;
			}
		}

		// Methods ****************************************************************************
		private void ShowProperties()
		{
			// BeginInvoke only queues the call, so the setter can return before the labels change.
			// The queued call reads m_arrayVolumes when it runs.
			if( InvokeRequired )
			{
				BeginInvoke( new MethodInvoker( ShowProperties ) );
			}
			else
			{
				try
				{
					// Paired with ResumeLayout(false) in the finally block, so layout is resumed
					// even when an exception is thrown.
					SuspendLayout();

					if( m_arrayVolumes != null )
					{
						PQV2IOBJLib.Volume volumeAll = new PQV2IOBJLib.VolumeClass();

						// An empty array throws here. The catch below reports that as an error.
						volumeAll.Size = m_arrayVolumes[0].Size;
						volumeAll.FreeSpace = m_arrayVolumes[0].FreeSpace;
						volumeAll.MountPoint = m_arrayVolumes[0].MountPoint;
						volumeAll.FileSystem = m_arrayVolumes[0].FileSystem;
						volumeAll.FileSystemId = m_arrayVolumes[0].FileSystemId;

						// Example: C: with size 100 and free 40, plus D: with size 50, free 10 and
						// a different FileSystemId. This gives size 150, free 50, mount point "C:,
						// D:", the "multiple" file system text and id 0.
						for( int i = 1; i < m_arrayVolumes.Length; i++ )
						{
							volumeAll.Size		= volumeAll.Size + m_arrayVolumes[i].Size;
							volumeAll.FreeSpace	= volumeAll.FreeSpace + m_arrayVolumes[i].FreeSpace;
							volumeAll.MountPoint= volumeAll.MountPoint + ", " + m_arrayVolumes[i].MountPoint;
							// Once the id is set to 0, it stays 0 for the rest of the loop unless
							// a later volume also has id 0.
							if( m_arrayVolumes[i].FileSystemId != volumeAll.FileSystemId )
							{
								volumeAll.FileSystem = StringTable.GetString( Str.FILE_SYSTEM_MULTIPLE );
								volumeAll.FileSystemId = 0;
							}
						}

						m_volumeChart.MountPoint = volumeAll.MountPoint;
						m_volumeChart.VolumeSize = volumeAll.Size;
						m_volumeChart.VolumeFreeSpace = volumeAll.FreeSpace;

						m_labelVolume.Text = StringTable.Format( Str.LABEL_VOLUMEPROPERTY_VOLUME, volumeAll.MountPoint );
						m_labelFileSystem.Text = StringTable.Format( Str.LABEL_VOLUMEPROPERTY_FILESYSTEM, volumeAll.FileSystem );

						// The last image is shown only for a single volume. With several volumes,
						// both image labels are blanked.
						if( m_arrayVolumes.Length == 1 )
						{
							PQV2IOBJLib.Image image = m_arrayVolumes[0].LastImage;

							// A null LastImage shows the "never" text. Otherwise the timestamp is
							// converted to local time before it is formatted.
							m_labelLastImageDate.Text = image == null ? StringTable.Format( Str.LABEL_VOLUMEPROPERTY_LASTIMAGEDATE, StringTable.GetString( Str.LAST_IMAGE_NEVER ) ) :
																		StringTable.Format( Str.LABEL_VOLUMEPROPERTY_LASTIMAGEDATE, image.Timestamp.ToLocalTime().ToString() );

							m_labelLastImageLocation.Text = image == null ? StringTable.Format( Str.LABEL_VOLUMEPROPERTY_LASTIMAGELOCATION, "" ) :
																			StringTable.Format( Str.LABEL_VOLUMEPROPERTY_LASTIMAGELOCATION, image.DisplayFilename );
						}
						else
						{
							m_labelLastImageDate.Text = StringTable.Format( Str.LABEL_VOLUMEPROPERTY_LASTIMAGEDATE, "" );
							m_labelLastImageLocation.Text = StringTable.Format( Str.LABEL_VOLUMEPROPERTY_LASTIMAGELOCATION, "" );
						}
					}
				}
				catch( Exception e )
				{
					// Any failure while reading volume properties is shown to the user and not
					// rethrown.
					MessageBox.Show( StringTable.Format( Str.ERR_VOLUME_PROPERTIES, e.Message ), StringTable.GetString( Str.TITLE_ERROR ), MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
				finally
				{
					ResumeLayout( false );
				}
			}
		}

		// Event handlers *********************************************************************
		private void OnLoad(object sender, System.EventArgs e)
		{
			// Clears the placeholder mount point and sizes that InitializeComponent set on the
			// chart.
			m_volumeChart.MountPoint = "";
			m_volumeChart.VolumeSize = 0;
			m_volumeChart.VolumeFreeSpace = 0;
		}
	}
}
