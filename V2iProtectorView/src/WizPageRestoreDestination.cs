/*
 * Lets the user pick where a restore job's image goes. Activate fills a detail list with every
 * destination the protector reports and preselects those whose IDs the restore job already holds.
 * Next checks the selection: it must be non-empty, on one disk and in consecutive rows, and a lone
 * choice must be allocated or able to take a new partition. It then asks the protector to validate
 * the IDs and writes them back to the job. Returning false keeps the wizard on this page, and
 * exceptions are shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for WizPageRestoreDestination.
	/// </summary>
	public class WizPageRestoreDestination: V2iConsoleControls.WizardPage
	{
		#region Image Index
		public const int IMAGE_INDEX_VOL = 0;
		public const int IMAGE_INDEX_VOL_IMAGED = 1;
		public const int IMAGE_INDEX_VOL_UNAVAILABLE = 2;
		#endregion

		private System.Windows.Forms.Label m_labelDestination;
		private System.Windows.Forms.ListView m_listItems;
		private System.Windows.Forms.ColumnHeader m_colDestinationDisk;
		private System.Windows.Forms.ColumnHeader m_colDestinationVolume;
		private System.Windows.Forms.ColumnHeader m_colDestinationFileSystem;
		private System.Windows.Forms.ColumnHeader m_colDestinationSize;
		private System.Windows.Forms.ColumnHeader m_colDestinationType;
		private System.Windows.Forms.ImageList m_imageList;
		private System.Windows.Forms.Label m_labelNote;

		/// <summary>
		/// Source of all candidate destinations and of destination validation; passed in and kept
		/// for the page's lifetime.
		/// </summary>
		private PQV2IAUTOLib.ProtectorAuto m_Protector = null;
		/// <summary>
		/// The job being edited: Activate reads its Destinations array of IDs to preselect rows,
		/// and Next replaces it.
		/// </summary>
		private PQV2IOBJLib.RestoreJob	  m_RestoreJob = null;
		private System.ComponentModel.IContainer components = null;

		public WizPageRestoreDestination( PQV2IAUTOLib.ProtectorAuto protector,
			PQV2IOBJLib.RestoreJob rj )
		{
			InitializeComponent();

			m_Protector = protector;
			m_RestoreJob = rj;

			// Localized strings replace the designer texts set in InitializeComponent, so this
			// must run after it.
			HeaderTitle = StringTable.GetString( Str.LABEL_RESTORE_DESTINATION_TITLE );
			HeaderDescription = StringTable.GetString( Str.LABEL_RESTORE_DESTINATION_SUBTITLE );
			m_labelDestination.Text = StringTable.GetString( Str.LABEL_RESTORE_DESTINATION_SELECT );
			m_labelNote.Text = StringTable.GetString( Str.LABEL_RESTORE_DESTINATION_NOTE );

			m_colDestinationVolume.Text = StringTable.GetString( Str.COL_RESTORE_DESTINATION_VOLUME );
			m_colDestinationDisk.Text = StringTable.GetString( Str.COL_RESTORE_DESTINATION_DISK );
			m_colDestinationFileSystem.Text = StringTable.GetString( Str.COL_RESTORE_DESTINATION_FILESYSTEM );
			m_colDestinationSize.Text = StringTable.GetString( Str.COL_RESTORE_DESTINATION_SIZE );
			m_colDestinationType.Text = StringTable.GetString( Str.COL_RESTORE_DESTINATION_TYPE );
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizPageRestoreDestination));
			this.m_labelDestination = new System.Windows.Forms.Label();
			this.m_listItems = new System.Windows.Forms.ListView();
			this.m_colDestinationVolume = new System.Windows.Forms.ColumnHeader();
			this.m_colDestinationDisk = new System.Windows.Forms.ColumnHeader();
			this.m_colDestinationFileSystem = new System.Windows.Forms.ColumnHeader();
			this.m_colDestinationSize = new System.Windows.Forms.ColumnHeader();
			this.m_colDestinationType = new System.Windows.Forms.ColumnHeader();
			this.m_imageList = new System.Windows.Forms.ImageList(this.components);
			this.m_labelNote = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_labelDestination
			// 
			this.m_labelDestination.AccessibleDescription = ((string)(resources.GetObject("m_labelDestination.AccessibleDescription")));
			this.m_labelDestination.AccessibleName = ((string)(resources.GetObject("m_labelDestination.AccessibleName")));
			this.m_labelDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelDestination.Anchor")));
			this.m_labelDestination.AutoSize = ((bool)(resources.GetObject("m_labelDestination.AutoSize")));
			this.m_labelDestination.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelDestination.Dock")));
			this.m_labelDestination.Enabled = ((bool)(resources.GetObject("m_labelDestination.Enabled")));
			this.m_labelDestination.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_labelDestination.Font = ((System.Drawing.Font)(resources.GetObject("m_labelDestination.Font")));
			this.m_labelDestination.Image = ((System.Drawing.Image)(resources.GetObject("m_labelDestination.Image")));
			this.m_labelDestination.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelDestination.ImageAlign")));
			this.m_labelDestination.ImageIndex = ((int)(resources.GetObject("m_labelDestination.ImageIndex")));
			this.m_labelDestination.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelDestination.ImeMode")));
			this.m_labelDestination.Location = ((System.Drawing.Point)(resources.GetObject("m_labelDestination.Location")));
			this.m_labelDestination.Name = "m_labelDestination";
			this.m_labelDestination.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelDestination.RightToLeft")));
			this.m_labelDestination.Size = ((System.Drawing.Size)(resources.GetObject("m_labelDestination.Size")));
			this.m_labelDestination.TabIndex = ((int)(resources.GetObject("m_labelDestination.TabIndex")));
			this.m_labelDestination.Text = resources.GetString("m_labelDestination.Text");
			this.m_labelDestination.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelDestination.TextAlign")));
			this.m_labelDestination.Visible = ((bool)(resources.GetObject("m_labelDestination.Visible")));
			// 
			// m_listItems
			// 
			this.m_listItems.AccessibleDescription = ((string)(resources.GetObject("m_listItems.AccessibleDescription")));
			this.m_listItems.AccessibleName = ((string)(resources.GetObject("m_listItems.AccessibleName")));
			this.m_listItems.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_listItems.Alignment")));
			this.m_listItems.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_listItems.Anchor")));
			this.m_listItems.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_listItems.BackgroundImage")));
			this.m_listItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.m_colDestinationVolume,
																						  this.m_colDestinationDisk,
																						  this.m_colDestinationFileSystem,
																						  this.m_colDestinationSize,
																						  this.m_colDestinationType});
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
			// 
			// m_colDestinationVolume
			// 
			this.m_colDestinationVolume.Text = resources.GetString("m_colDestinationVolume.Text");
			this.m_colDestinationVolume.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colDestinationVolume.TextAlign")));
			this.m_colDestinationVolume.Width = ((int)(resources.GetObject("m_colDestinationVolume.Width")));
			// 
			// m_colDestinationDisk
			// 
			this.m_colDestinationDisk.Text = resources.GetString("m_colDestinationDisk.Text");
			this.m_colDestinationDisk.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colDestinationDisk.TextAlign")));
			this.m_colDestinationDisk.Width = ((int)(resources.GetObject("m_colDestinationDisk.Width")));
			// 
			// m_colDestinationFileSystem
			// 
			this.m_colDestinationFileSystem.Text = resources.GetString("m_colDestinationFileSystem.Text");
			this.m_colDestinationFileSystem.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colDestinationFileSystem.TextAlign")));
			this.m_colDestinationFileSystem.Width = ((int)(resources.GetObject("m_colDestinationFileSystem.Width")));
			// 
			// m_colDestinationSize
			// 
			this.m_colDestinationSize.Text = resources.GetString("m_colDestinationSize.Text");
			this.m_colDestinationSize.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colDestinationSize.TextAlign")));
			this.m_colDestinationSize.Width = ((int)(resources.GetObject("m_colDestinationSize.Width")));
			// 
			// m_colDestinationType
			// 
			this.m_colDestinationType.Text = resources.GetString("m_colDestinationType.Text");
			this.m_colDestinationType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_colDestinationType.TextAlign")));
			this.m_colDestinationType.Width = ((int)(resources.GetObject("m_colDestinationType.Width")));
			// 
			// m_imageList
			// 
			this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.m_imageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_imageList.ImageSize")));
			this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
			this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_labelNote
			// 
			this.m_labelNote.AccessibleDescription = ((string)(resources.GetObject("m_labelNote.AccessibleDescription")));
			this.m_labelNote.AccessibleName = ((string)(resources.GetObject("m_labelNote.AccessibleName")));
			this.m_labelNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelNote.Anchor")));
			this.m_labelNote.AutoSize = ((bool)(resources.GetObject("m_labelNote.AutoSize")));
			this.m_labelNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelNote.Dock")));
			this.m_labelNote.Enabled = ((bool)(resources.GetObject("m_labelNote.Enabled")));
			this.m_labelNote.Font = ((System.Drawing.Font)(resources.GetObject("m_labelNote.Font")));
			this.m_labelNote.Image = ((System.Drawing.Image)(resources.GetObject("m_labelNote.Image")));
			this.m_labelNote.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelNote.ImageAlign")));
			this.m_labelNote.ImageIndex = ((int)(resources.GetObject("m_labelNote.ImageIndex")));
			this.m_labelNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelNote.ImeMode")));
			this.m_labelNote.Location = ((System.Drawing.Point)(resources.GetObject("m_labelNote.Location")));
			this.m_labelNote.Name = "m_labelNote";
			this.m_labelNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelNote.RightToLeft")));
			this.m_labelNote.Size = ((System.Drawing.Size)(resources.GetObject("m_labelNote.Size")));
			this.m_labelNote.TabIndex = ((int)(resources.GetObject("m_labelNote.TabIndex")));
			this.m_labelNote.Text = resources.GetString("m_labelNote.Text");
			this.m_labelNote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelNote.TextAlign")));
			this.m_labelNote.Visible = ((bool)(resources.GetObject("m_labelNote.Visible")));
			// 
			// WizPageRestoreDestination
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_labelNote,
																		  this.m_labelDestination,
																		  this.m_listItems});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.HeaderDescription = "You can choose where you want to restore the backup image.";
			this.HeaderTitle = "Restore Destination";
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizPageRestoreDestination";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnLoad(object sender, System.EventArgs e)
		{
			// Rebuilds the columns in the fixed order volume, disk, file system, size, type when
			// the page loads.
			m_listItems.Columns.Clear();
			m_listItems.Columns.Insert( 0, m_colDestinationVolume );
			m_listItems.Columns.Insert( 1, m_colDestinationDisk );
			m_listItems.Columns.Insert( 2, m_colDestinationFileSystem );
			m_listItems.Columns.Insert( 3, m_colDestinationSize );
			m_listItems.Columns.Insert( 4, m_colDestinationType );
		}

		/// <summary>
		/// Fill the list with the available destinations and select
		/// those already chosen in the RestoreJob.
		/// </summary>
		public override void Activate()
		{
			try
			{
				// Clearing first means each activation rebuilds the rows, so returning to the page
				// shows fresh destinations.
				m_listItems.Items.Clear();

				// The job's list may be null before any choice is stored, and the null check below
				// then skips preselection.
				object []objRestoreDestination = (object [])(((PQV2IOBJLib.IRestoreJob)m_RestoreJob).Destinations );
				object []objDestinations = (object [])(((PQV2IAUTOLib.IProtectorAuto)m_Protector).Destinations );
				
				//add all the destinations
				foreach( PQV2IOBJLib.Destination dest in objDestinations  )
				{
					ListViewItem item = new DestinationItem( m_Protector, dest );
					m_listItems.Items.Add(item);

					//select the already selected restore location
					if( objRestoreDestination != null)
					{
						// Each job ID is compared with this destination, and a match selects the
						// row, so several stored IDs select several rows.
						foreach( string strRestoreDestination in objRestoreDestination )
						{
							if( dest.ID == strRestoreDestination )
							{
								item.Selected = (dest.ID == strRestoreDestination );
							}
						}
					}
				}


				if (m_listItems.Items.Count > 0)
				{
					// Brings the first preselected row into view; with no preselection the first
					// row is chosen as a default.
					if (m_listItems.SelectedItems.Count > 0)
					{
						m_listItems.SelectedItems[0].EnsureVisible();
						m_listItems.SelectedItems[0].Focused = true;
					}
					else
					{
						m_listItems.Items[0].Selected = true;
						m_listItems.Items[0].Focused = true;
					}
				}

				// The note appears only when there are at least two destinations to choose among.
				if (m_listItems.Items.Count > 1)
				{
					m_labelNote.Show();
				}
				else
				{
					m_labelNote.Hide();
				}
			}
			catch( System.Exception e )
			{
				MessageBox.Show( StringTable.Format(Str.ERR_DESTINATION_PROPERTIES, e.Message),
					ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
		}

		/// <summary>
		/// Save selections
		/// </summary>
		/// <returns></returns>
		public override bool Next()
		{
			//verify something selected
			if( m_listItems.SelectedItems.Count == 0 )
			{
				MessageBox.Show( StringTable.GetString(Str.ERR_DESTINATION_REQUIRED), ParentForm.Text, MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				m_listItems.Focus();
				return false;
			}

			//be sure the volumes are in the same disk
			try
			{
				// Every selected row's Disk is compared against the first one, and any mismatch
				// rejects the selection.
				DestinationItem initialDest = m_listItems.SelectedItems[0] as DestinationItem;
				foreach( DestinationItem item in m_listItems.SelectedItems )
				{
					if( item.Destination.Disk != initialDest.Destination.Disk )
					{
						//messages
						MessageBox.Show( StringTable.GetString(Str.ERR_DESTINATIONS_DIFF_DISK), 
							ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
						m_listItems.Focus();
						return false;
					}
				}

				//be sure they are contiguous
				int index = -1;
				// Each row's Index must be one more than the previous row's; rows 2, 3, 4 pass,
				// while rows 2 and 4 fail when 4 is reached.
				foreach( DestinationItem item in m_listItems.SelectedItems )
				{
					if( ( index != -1 ) &&
						( item.Index != index + 1 ) )
					{
						MessageBox.Show( StringTable.GetString(Str.ERR_DESTINATIONS_NOT_CONTIGUOUS),  
							ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
						m_listItems.Focus();
						return false;
					}
					index = item.Index;
				}

				//if one is selected, be sure it allocated or can create partitions
				if( m_listItems.SelectedItems.Count == 1 )
				{
					// If only one row is chosen, it must already be allocated or allow a primary
					// or logical partition to be created.
					DestinationItem dest = (DestinationItem ) m_listItems.SelectedItems[0];
					if( ( dest.Destination.Allocated == false ) &&
						( dest.Destination.CanCreatePrimary == false ) &&
						( dest.Destination.CanCreateLogical == false ) )
					{
						MessageBox.Show( StringTable.GetString(Str.ERR_DESTINATIONS_CREATE_PARTITION),  
							ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
						m_listItems.Focus();
						return false;
					}
				}

				//add to restore job
				int	nIndex = 0;
				// IDs go into an object array, in selection order, which is the form both the
				// validation call and the job's Destinations take here.
				object[ ] strIDs = new object[ m_listItems.SelectedItems.Count];
				foreach( DestinationItem item in m_listItems.SelectedItems )
				{
					strIDs[ nIndex++] = item.Destination.ID;
				}

				// Validation runs before the job is changed; if it throws, the catch returns false
				// and the job keeps its previous destinations.
				m_Protector.ValidateRestoreDestination( m_RestoreJob, strIDs );
				m_RestoreJob.Destinations = strIDs;
			}
			catch( System.Exception e )
			{
				MessageBox.Show( StringTable.Format( Str.ERR_UPDATING_SETTINGS, e.Message), ParentForm.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}

			//done
			return true;
		}

		/// <summary>
		/// Entering the list when it has rows but no selection selects the first row, so keyboard
		/// entry starts with a chosen item.
		/// </summary>
		private void m_listItems_Enter(object sender, System.EventArgs e)
		{
			if( ( m_listItems.Items.Count > 0 ) &&
				( m_listItems.SelectedItems.Count == 0 ) )
			{
				m_listItems.Items[0].Selected = true;
			}
		}
	}
}
