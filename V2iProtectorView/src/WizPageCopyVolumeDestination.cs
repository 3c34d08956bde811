/*
 * A wizard page that lists the protector's copy destinations, restores any destinations already
 * recorded on the copy job, and on Next checks the selection before writing the chosen destination
 * IDs back to the copy job. The constructor stores the protector and copy job, which both Activate
 * and Next use. Activate rebuilds the list each time the page is shown. Next runs its checks in
 * order, stopping at the first failure: same disk, adjacent rows, a usable lone destination, and
 * no overlap with the source volume's segments. Only then does it call ValidateCopyDestination and
 * assign the IDs. Every list row is a DestinationItem, because Next casts selected items to that
 * type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using V2iConsoleControls;

//Protector View namespace
namespace V2iProtectorView
{
	public class WizPageCopyVolumeDestination : WizardPage 
	{
		// Images in image list
		public const int IMAGE_INDEX_VOL = 0;
		public const int IMAGE_INDEX_VOL_IMAGED = 1;
		public const int IMAGE_INDEX_VOL_UNAVAILABLE = 2;

		private System.Windows.Forms.ListView m_listItems;
		private System.Windows.Forms.ColumnHeader m_colDestinationDisk;
		private System.Windows.Forms.ColumnHeader m_colDestinationVolume;
		private System.Windows.Forms.ColumnHeader m_colDestinationFileSystem;
		private System.Windows.Forms.ColumnHeader m_colDestinationSize;
		private System.Windows.Forms.ColumnHeader m_colDestinationType;
		private System.Windows.Forms.ImageList m_imageList;
        private Label m_labelNote;
        private Label m_labelVolumes;
		/// <summary>
		/// Shared by Activate and Next: the protector supplies destinations and volumes, and
		/// validates the final choice.
		/// </summary>
		private PQV2IAUTOLib.ProtectorAuto m_Protector = null;
		/// <summary>
		/// Activate reads its Destinations to preselect rows, and Next overwrites them once all
		/// checks pass.
		/// </summary>
		private PQV2IOBJLib.CopyJob m_CopyJob = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		public WizPageCopyVolumeDestination(PQV2IAUTOLib.ProtectorAuto protector, PQV2IOBJLib.CopyJob cj)
		{
			InitializeComponent();

            //Keep references of the protector and copy job objects that were passed in
			m_Protector = protector;
			m_CopyJob = cj;

			// This runs after InitializeComponent, so these string table values replace the header
			// literals and the resource texts the designer code assigned.
			HeaderTitle = StringTable.GetString(Str.LABEL_COPYVOLUME_DESTINATION_TITLE);
			HeaderDescription = StringTable.GetString(Str.LABEL_COPYVOLUME_DESTINATION_SUBTITLE);
			
			m_colDestinationVolume.Text = StringTable.GetString(Str.COL_COPYVOLUME_DESTINATION_COL_DEST);
			m_colDestinationDisk.Text = StringTable.GetString(Str.COL_COPYVOLUME_DESTINATION_COL_DISK);
			m_colDestinationFileSystem.Text = StringTable.GetString(Str.COL_COPYVOLUME_DESTINATION_COL_FILESYSTEM);
			m_colDestinationSize.Text = StringTable.GetString(Str.COL_COPYVOLUME_DESTINATION_COL_SIZE);
			m_colDestinationType.Text = StringTable.GetString(Str.COL_COPYVOLUME_DESTINATION_COL_TYPE);

			m_labelNote.Text = StringTable.GetString(Str.LABEL_COPYVOLUME_DESTINATION_NOTE);
			m_labelVolumes.Text = StringTable.GetString(Str.LABEL_COPYVOLUME_DESTINATION_DESTVOLUME);
		}

		/// <summary>
		/// The components container owns the image list, because the image list was created with
		/// it, so disposing the container releases the list's images.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	    #region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( WizPageCopyVolumeDestination ) );
            this.m_listItems = new System.Windows.Forms.ListView();
            this.m_colDestinationVolume = new ColumnHeader();
            this.m_colDestinationDisk = new ColumnHeader();
            this.m_colDestinationFileSystem = new ColumnHeader();
            this.m_colDestinationSize = new ColumnHeader();
            this.m_colDestinationType = new ColumnHeader();
            this.m_imageList = new System.Windows.Forms.ImageList( this.components );
            this.m_labelNote = new System.Windows.Forms.Label();
            this.m_labelVolumes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_listItems
            // 
            this.m_listItems.AccessibleDescription = resources.GetString( "m_listItems.AccessibleDescription" );
            this.m_listItems.AccessibleName = resources.GetString( "m_listItems.AccessibleName" );
            this.m_listItems.Alignment = ( (System.Windows.Forms.ListViewAlignment)( resources.GetObject( "m_listItems.Alignment" ) ) );
            this.m_listItems.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "m_listItems.Anchor" ) ) );
            this.m_listItems.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "m_listItems.BackgroundImage" ) ) );
            this.m_listItems.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.m_colDestinationVolume,
            this.m_colDestinationDisk,
            this.m_colDestinationFileSystem,
            this.m_colDestinationSize,
            this.m_colDestinationType} );
            this.m_listItems.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "m_listItems.Dock" ) ) );
            this.m_listItems.Enabled = ( (bool)( resources.GetObject( "m_listItems.Enabled" ) ) );
            this.m_listItems.Font = ( (System.Drawing.Font)( resources.GetObject( "m_listItems.Font" ) ) );
            this.m_listItems.FullRowSelect = true;
            this.m_listItems.HideSelection = false;
            this.m_listItems.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "m_listItems.ImeMode" ) ) );
            this.m_listItems.LabelWrap = ( (bool)( resources.GetObject( "m_listItems.LabelWrap" ) ) );
            this.m_listItems.Location = ( (System.Drawing.Point)( resources.GetObject( "m_listItems.Location" ) ) );
            this.m_listItems.Name = "m_listItems";
            this.m_listItems.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "m_listItems.RightToLeft" ) ) );
            this.m_listItems.Size = ( (System.Drawing.Size)( resources.GetObject( "m_listItems.Size" ) ) );
            this.m_listItems.SmallImageList = this.m_imageList;
            this.m_listItems.TabIndex = ( (int)( resources.GetObject( "m_listItems.TabIndex" ) ) );
            this.m_listItems.Text = resources.GetString( "m_listItems.Text" );
            this.m_listItems.View = System.Windows.Forms.View.Details;
            this.m_listItems.Visible = ( (bool)( resources.GetObject( "m_listItems.Visible" ) ) );
            this.m_listItems.Enter += new System.EventHandler( this.m_listItems_Enter );
            // 
            // m_colDestinationVolume
            // 
            this.m_colDestinationVolume.Text = resources.GetString( "m_colDestinationVolume.Text" );
            this.m_colDestinationVolume.TextAlign = ( (System.Windows.Forms.HorizontalAlignment)( resources.GetObject( "m_colDestinationVolume.TextAlign" ) ) );
            this.m_colDestinationVolume.Width = ( (int)( resources.GetObject( "m_colDestinationVolume.Width" ) ) );
            // 
            // m_colDestinationDisk
            // 
            this.m_colDestinationDisk.Text = resources.GetString( "m_colDestinationDisk.Text" );
            this.m_colDestinationDisk.TextAlign = ( (System.Windows.Forms.HorizontalAlignment)( resources.GetObject( "m_colDestinationDisk.TextAlign" ) ) );
            this.m_colDestinationDisk.Width = ( (int)( resources.GetObject( "m_colDestinationDisk.Width" ) ) );
            // 
            // m_colDestinationFileSystem
            // 
            this.m_colDestinationFileSystem.Text = resources.GetString( "m_colDestinationFileSystem.Text" );
            this.m_colDestinationFileSystem.TextAlign = ( (System.Windows.Forms.HorizontalAlignment)( resources.GetObject( "m_colDestinationFileSystem.TextAlign" ) ) );
            this.m_colDestinationFileSystem.Width = ( (int)( resources.GetObject( "m_colDestinationFileSystem.Width" ) ) );
            // 
            // m_colDestinationSize
            // 
            this.m_colDestinationSize.Text = resources.GetString( "m_colDestinationSize.Text" );
            this.m_colDestinationSize.TextAlign = ( (System.Windows.Forms.HorizontalAlignment)( resources.GetObject( "m_colDestinationSize.TextAlign" ) ) );
            this.m_colDestinationSize.Width = ( (int)( resources.GetObject( "m_colDestinationSize.Width" ) ) );
            // 
            // m_colDestinationType
            // 
            this.m_colDestinationType.Text = resources.GetString( "m_colDestinationType.Text" );
            this.m_colDestinationType.TextAlign = ( (System.Windows.Forms.HorizontalAlignment)( resources.GetObject( "m_colDestinationType.TextAlign" ) ) );
            this.m_colDestinationType.Width = ( (int)( resources.GetObject( "m_colDestinationType.Width" ) ) );
            // 
            // m_imageList
            // 
            this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imageList.ImageSize = ( (System.Drawing.Size)( resources.GetObject( "m_imageList.ImageSize" ) ) );
            this.m_imageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "m_imageList.ImageStream" ) ) );
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_labelNote
            // 
            this.m_labelNote.AccessibleDescription = resources.GetString( "m_labelNote.AccessibleDescription" );
            this.m_labelNote.AccessibleName = resources.GetString( "m_labelNote.AccessibleName" );
            this.m_labelNote.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "m_labelNote.Anchor" ) ) );
            this.m_labelNote.AutoSize = ( (bool)( resources.GetObject( "m_labelNote.AutoSize" ) ) );
            this.m_labelNote.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "m_labelNote.Dock" ) ) );
            this.m_labelNote.Enabled = ( (bool)( resources.GetObject( "m_labelNote.Enabled" ) ) );
            this.m_labelNote.Font = ( (System.Drawing.Font)( resources.GetObject( "m_labelNote.Font" ) ) );
            this.m_labelNote.Image = ( (System.Drawing.Image)( resources.GetObject( "m_labelNote.Image" ) ) );
            this.m_labelNote.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelNote.ImageAlign" ) ) );
            this.m_labelNote.ImageIndex = ( (int)( resources.GetObject( "m_labelNote.ImageIndex" ) ) );
            this.m_labelNote.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "m_labelNote.ImeMode" ) ) );
            this.m_labelNote.Location = ( (System.Drawing.Point)( resources.GetObject( "m_labelNote.Location" ) ) );
            this.m_labelNote.Name = "m_labelNote";
            this.m_labelNote.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "m_labelNote.RightToLeft" ) ) );
            this.m_labelNote.Size = ( (System.Drawing.Size)( resources.GetObject( "m_labelNote.Size" ) ) );
            this.m_labelNote.TabIndex = ( (int)( resources.GetObject( "m_labelNote.TabIndex" ) ) );
            this.m_labelNote.Text = resources.GetString( "m_labelNote.Text" );
            this.m_labelNote.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelNote.TextAlign" ) ) );
            this.m_labelNote.Visible = ( (bool)( resources.GetObject( "m_labelNote.Visible" ) ) );
            // 
            // m_labelVolumes
            // 
            this.m_labelVolumes.AccessibleDescription = resources.GetString( "m_labelVolumes.AccessibleDescription" );
            this.m_labelVolumes.AccessibleName = resources.GetString( "m_labelVolumes.AccessibleName" );
            this.m_labelVolumes.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "m_labelVolumes.Anchor" ) ) );
            this.m_labelVolumes.AutoSize = ( (bool)( resources.GetObject( "m_labelVolumes.AutoSize" ) ) );
            this.m_labelVolumes.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "m_labelVolumes.Dock" ) ) );
            this.m_labelVolumes.Enabled = ( (bool)( resources.GetObject( "m_labelVolumes.Enabled" ) ) );
            this.m_labelVolumes.Font = ( (System.Drawing.Font)( resources.GetObject( "m_labelVolumes.Font" ) ) );
            this.m_labelVolumes.Image = ( (System.Drawing.Image)( resources.GetObject( "m_labelVolumes.Image" ) ) );
            this.m_labelVolumes.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelVolumes.ImageAlign" ) ) );
            this.m_labelVolumes.ImageIndex = ( (int)( resources.GetObject( "m_labelVolumes.ImageIndex" ) ) );
            this.m_labelVolumes.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "m_labelVolumes.ImeMode" ) ) );
            this.m_labelVolumes.Location = ( (System.Drawing.Point)( resources.GetObject( "m_labelVolumes.Location" ) ) );
            this.m_labelVolumes.Name = "m_labelVolumes";
            this.m_labelVolumes.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "m_labelVolumes.RightToLeft" ) ) );
            this.m_labelVolumes.Size = ( (System.Drawing.Size)( resources.GetObject( "m_labelVolumes.Size" ) ) );
            this.m_labelVolumes.TabIndex = ( (int)( resources.GetObject( "m_labelVolumes.TabIndex" ) ) );
            this.m_labelVolumes.Text = resources.GetString( "m_labelVolumes.Text" );
            this.m_labelVolumes.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "m_labelVolumes.TextAlign" ) ) );
            this.m_labelVolumes.Visible = ( (bool)( resources.GetObject( "m_labelVolumes.Visible" ) ) );
            // 
            // WizPageCopyVolumeDestination
            // 
            this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
            this.AccessibleName = resources.GetString( "$this.AccessibleName" );
            this.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "$this.Anchor" ) ) );
            this.AutoScroll = ( (bool)( resources.GetObject( "$this.AutoScroll" ) ) );
            this.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMargin" ) ) );
            this.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
            this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
            this.Controls.Add( this.m_labelVolumes );
            this.Controls.Add( this.m_labelNote );
            this.Controls.Add( this.m_listItems );
            this.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "$this.Dock" ) ) );
            this.Enabled = ( (bool)( resources.GetObject( "$this.Enabled" ) ) );
            this.Font = ( (System.Drawing.Font)( resources.GetObject( "$this.Font" ) ) );
            this.HeaderDescription = "You can select the destination for the copy.";
            this.HeaderTitle = "Select Destination";
            this.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "$this.ImeMode" ) ) );
            this.Location = ( (System.Drawing.Point)( resources.GetObject( "$this.Location" ) ) );
            this.Name = "WizPageCopyVolumeDestination";
            this.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "$this.RightToLeft" ) ) );
            this.Size = ( (System.Drawing.Size)( resources.GetObject( "$this.Size" ) ) );
            this.TabIndex = ( (int)( resources.GetObject( "$this.TabIndex" ) ) );
            this.Visible = ( (bool)( resources.GetObject( "$this.Visible" ) ) );
            this.Load += new System.EventHandler( this.OnLoad );
            this.ResumeLayout( false );

		}
		#endregion

		/// <summary>
		/// Rebuilds the five columns in the same order AddRange used: volume, disk, file system,
		/// size, type.
		/// </summary>
		private void OnLoad( object sender, EventArgs e )
		{
			m_listItems.Columns.Clear();
			m_listItems.Columns.Insert( 0, m_colDestinationVolume );
			m_listItems.Columns.Insert( 1, m_colDestinationDisk );
			m_listItems.Columns.Insert( 2, m_colDestinationFileSystem );
			m_listItems.Columns.Insert( 3, m_colDestinationSize );
			m_listItems.Columns.Insert( 4, m_colDestinationType );
		}

		/// <summary>
		/// Activate this event, called by the parent wizard.
		/// Populates the list with the available destinations.
		/// </summary>
		override public void Activate()
		{
			try {
				// Clearing first keeps rows from piling up when the wizard returns to this page
				// and Activate runs again.
				m_listItems.Items.Clear();
				
				// This may be null when the copy job has no destinations yet, which the check
				// below handles. Each element is compared as a string.
				object[] volumeDestinationIDs = (object[])m_CopyJob.Destinations;

                object[] destinations = (object[])m_Protector.Destinations;
                foreach( PQV2IOBJLib.Destination destination in destinations )
                {
                    DestinationItem item = new DestinationItem( m_Protector, destination );
                    m_listItems.Items.Add( item );

                    if( volumeDestinationIDs != null )
                    {
                        foreach( string voldestID in volumeDestinationIDs )
                        {
                            // A row is selected when its ID matches any recorded ID, so going back
                            // to this page restores the earlier choice.
                            if( destination.ID == voldestID ) 
                            {
                                item.Selected = ( destination.ID == voldestID);
                            }
                        }
                    }
                }

				// Select first free available Destination.
				if( m_listItems.SelectedItems.Count > 0 )
				{
					// With restored selections, the first selected row is scrolled into view. With
					// none, for example three rows and nothing recorded, row 0 is selected
					// instead.
					m_listItems.SelectedItems[0].EnsureVisible();
					m_listItems.SelectedItems[0].Focused = true;					
				}
				else if( m_listItems.Items.Count > 0 )
				{
					m_listItems.Items[0].Selected = true;
					m_listItems.Items[0].Focused = true;					
				}

                // if there is only one destination, don't show the "hold ctrl to select multiple volumes note"
                if( m_listItems.Items.Count > 1 )
                {
                    // The note is shown only when more than one row exists.
                    m_labelNote.Show();
                }
                else
                {
                    m_labelNote.Hide();
                }
			}
			catch( Exception ex ) {
				// Any failure while reading destinations lands here, and the list keeps whatever
				// rows were added before the failure.
				MessageBox.Show( StringTable.Format( Str.ERR_DESTINATION_PROPERTIES, ex.Message ), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );	
			}
		}
		
		/// <summary>
		/// Next button event, called by the parent wizard.
		/// Verifies a destination has been selected and if so
		/// updates the copy job object.
		/// </summary>
		override public bool Next()
		{
			// The page refuses to advance with nothing selected: it returns false and returns
			// focus to the list.
			if( m_listItems.SelectedItems.Count == 0 )
			{
				MessageBox.Show( StringTable.GetString( Str.ERR_DESTINATION_REQUIRED ), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );							
				m_listItems.Focus();
				return false;
			}			

			try {
                // The first selected row serves as the reference disk that every other selection
                // must match.
                DestinationItem di = m_listItems.SelectedItems[0] as DestinationItem;

                // make sure all destinations are on the same disk.
                foreach( DestinationItem destItem in m_listItems.SelectedItems )
                {
                    if( destItem.Destination.Disk != di.Destination.Disk )
                    {
                        MessageBox.Show( StringTable.GetString( Str.ERR_DESTINATIONS_DIFF_DISK ), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );							
                        m_listItems.Focus();
                        return false;
                    }
                }

                // make sure the selected destinations are all contiguous
                int nLastIndex = -1;
                // SelectedItems is enumerated in ascending row order, so each index must be one
                // more than the last. For example, rows 2,3,4 pass, but for rows 2 and 4 the check
                // fails at 4 because 4 is not 3.
                foreach( DestinationItem destItem in m_listItems.SelectedItems )
                {
                    if( nLastIndex != -1 && destItem.Index != ( nLastIndex + 1 ) )
                    {
                        MessageBox.Show( StringTable.GetString( Str.ERR_DESTINATIONS_NOT_CONTIGUOUS ), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );							
                        m_listItems.Focus();
                        return false;
                    }

                    nLastIndex = destItem.Index;
                }

                // The partition check applies only to a single selection; multi-row selections
                // skip it.
                if( m_listItems.SelectedItems.Count == 1 )
                {
                    DestinationItem destItem = (DestinationItem)m_listItems.SelectedItems[0];

                    // unallocated space on which no partition can be created
                    // cannot be selected as a destination
                    if( !destItem.Destination.Allocated && !destItem.Destination.CanCreatePrimary && !destItem.Destination.CanCreateLogical )
                    {
                        MessageBox.Show( StringTable.GetString( Str.ERR_DESTINATIONS_CREATE_PARTITION ), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );							
                        m_listItems.Focus();
                        return false;
                    }
                }

                // make sure the destination isn't one of the sources of the copy.
                foreach( DestinationItem destItem in m_listItems.SelectedItems )
                {
                    // The source volume is looked up again for each selected row. A destination
                    // whose ID equals any of the volume's segment IDs is rejected.
                    PQV2IOBJLib.Volume vol = (PQV2IOBJLib.Volume )m_Protector.get_Volume( m_CopyJob.SourceVolumeID );
                    object[] segmentDestinationIDs = (object[])vol.Segments;
                    foreach( PQV2IOBJLib.Segment segment in segmentDestinationIDs )
                    {
                        if( segment.ID == destItem.Destination.ID )
                        {
				            MessageBox.Show( StringTable.GetString( Str.ERR_CANT_COPY_TO_ITSELF ), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );							
                            m_listItems.Focus();
                            return false;
                        }
                    }
                }

				// Update destination properties
				int index = 0;
				// IDs are stored in selection order, that is, ascending row order.
				object[] destinationIDs = new object[m_listItems.SelectedItems.Count];

				foreach( DestinationItem destItem in m_listItems.SelectedItems )
				{
					destinationIDs[index++] = destItem.Destination.ID;
				}
	
				// Validation runs before the assignment. If it throws, the copy job keeps its
				// previous destinations, and the catch returns false.
				m_Protector.ValidateCopyDestination( m_CopyJob.SourceVolumeID, destinationIDs );
				m_CopyJob.Destinations = destinationIDs;
			}
			catch( Exception ex ) {
				MessageBox.Show( StringTable.Format( Str.ERR_UPDATING_SETTINGS, ex.Message ), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );							
				return false;		
			}
		
			return true;
		}

		private void m_listItems_Enter(object sender, System.EventArgs e)
		{
			// Entering the list with nothing selected selects the first row, so keyboard users
			// always start with a selection.
			if( m_listItems.Items.Count > 0 && m_listItems.SelectedItems.Count == 0 )
				m_listItems.Items[0].Selected = true;
		}	
	}
}
