/*
 * Builds a list view row showing a volume's display name and the image job's display filename for
 * that volume, filled once at construction; if reading either value throws, the row shows the
 * exception message in the location column.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace V2iProtectorView
{
	/// <summary>
	/// Summary description for VolumeLocationItem.
	/// </summary>
	internal class VolumeLocationItem : ListViewItem
	{
		#region "window constants"

		/// <summary>
		/// Insert positions for the two subitems: volume first, then location.
		/// </summary>
		public const int COLUMN_VOLUME = 0;
		public const int COLUMN_LOCATION = 1;


		#endregion

		#region "member variables"

		private PQV2IOBJLib.Volume m_Volume;
		private PQV2IOBJLib.ImageJob m_ImageJob;

		#endregion

		#region "construction/destruction"

		public VolumeLocationItem(PQV2IOBJLib.Volume vol, PQV2IOBJLib.ImageJob job)
		{
			BackColor = SystemColors.Control;
			m_Volume = vol;
			m_ImageJob = job;
			// Runs after both fields are assigned because it reads them.
			ShowProperties();
		}

		#endregion

		#region "private methods"

		/// <summary>
		/// Fills out the list view item based on the volume id
		/// </summary>
		private void ShowProperties()
		{
			try
			{
				ListViewItem.ListViewSubItem subitem0 = new ListViewItem.ListViewSubItem(this, m_Volume != null ? m_Volume.DisplayName : "");
				base.SubItems.Insert(COLUMN_VOLUME, subitem0);
				// The job looks up the filename by the volume's ID; a null volume leaves both
				// columns empty.
				ListViewItem.ListViewSubItem subitem1 = new ListViewItem.ListViewSubItem(this, m_Volume != null ? m_ImageJob.get_DisplayFilename(m_Volume.ID) : "");
				base.SubItems.Insert(COLUMN_LOCATION,subitem1);

			}
			catch(Exception ex)
			{
				ListViewItem.ListViewSubItem subitem0 = new ListViewItem.ListViewSubItem(this, "");
				base.SubItems.Insert(COLUMN_VOLUME, subitem0);
				ListViewItem.ListViewSubItem subitem1 = new ListViewItem.ListViewSubItem(this, ex.Message);
				base.SubItems.Insert(COLUMN_LOCATION,subitem1);
			}
		}

		#endregion

	}
}
