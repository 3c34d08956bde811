using System;
using System.Collections;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// This class contains the four subitems shown for a volume in the list view.
	/// </summary>
	public class VolumeItem : ListViewItem
	{
		public const int COLUMN_NAME	= 0;
		public const int COLUMN_SIZE	= 1;
		public const int COLUMN_USED	= 2;
		public const int COLUMN_LAST	= 3;

		private Volume m_Volume = null;

		public VolumeItem(Volume iVol)
		{
			Volume = iVol;
		}

		public Volume Volume
		{
			get { return m_Volume; }
			set 
			{
				m_Volume = value;
				ShowProperties();
			}
		}

		private void ShowProperties()
		{
			try
			{
				//
				// Remove the old volume info.
				//
				SubItems.Clear();

				//
				// Insert this volume's information.
				//
				SubItems.Insert(0, new ListViewSubItem(this, m_Volume.DisplayName));
				SubItems.Insert(1, new ListViewSubItem(this, StringTable.Format(Str.SIZE_MB, Volume.SizeMB)));
				// Used space is size minus free space, e.g. 100 MB size and 40 MB free shows 60
				// MB.
				SubItems.Insert(2, new ListViewSubItem(this, StringTable.Format(Str.SIZE_MB, Volume.SizeMB - Volume.FreeSpaceMB)));
				string  strLast = "";
				IImage lastImage= ((IVolume)m_Volume).LastImage;
				// A null last image means the volume was never backed up: the last-backup column
				// stays empty and the plain volume icon is shown.
				if(lastImage != null)
				{
					System.DateTime localTime = ((IImage)lastImage).Timestamp;
                    localTime  = localTime.ToLocalTime();
                    strLast = localTime.ToString();
					ImageIndex = VolumesPage.IMAGE_INDEX_VOL_IMAGED;
				}
				else
				{
					ImageIndex = VolumesPage.IMAGE_INDEX_VOL;
				}

				SubItems.Insert(3, new ListViewSubItem(this, strLast));

					// If we are being backed up, then show this item as such.
				if (((IVolume)m_Volume).TrackingJob != null && ((IVolume)m_Volume).TrackingJob != "")
				{
					// Tracking overrides the backup icon, and the invalid check below runs later,
					// so an invalid volume always shows the unavailable icon even while it is being tracked.
					ImageIndex = VolumesPage.IMAGE_INDEX_VOL_TRACKED;
				}

					// If we have an error with this item, show it.
				if (((IVolume)m_Volume).Valid == false)
				{
					ImageIndex = VolumesPage.IMAGE_INDEX_VOL_UNAVAILABLE;
				}

			}
			catch (Exception e1)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_VOLUME_PROPERTIES, e1.Message),StringTable.GetString(Str.TITLE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public override string ToString()
		{
			return this.Text;
		}
	}

	#region VolumeItemComparer Class

	/// <summary>
	/// This comparer class compares two volume items by the selected column.
	/// </summary>
	public class VolumeItemComparer : System.Collections.IComparer
	{
		public int Column = 0;
		public bool Ascending;
		
		public VolumeItemComparer(int nColumn, bool bAscending)
		{
			Column = nColumn;
			Ascending = bAscending;
		}

		#region IComparer Members

		int System.Collections.IComparer.Compare(object x, object y)
		{
			// A null item sorts first; two nulls still return -1, so the order is not symmetric.
			if (x == null) return -1;
			if (y == null) return 1;
			
			int retval = 0;
			VolumeItem itemX = x as VolumeItem;
			VolumeItem itemY = y as VolumeItem;
			if (itemX != null && itemY != null) 
			{
				try
				{
					//
					// Compare the values.
					//
					switch (Column)
					{
						case VolumeItem.COLUMN_NAME:
							// The name column sorts by mount point, not by the display name shown
							// in the cell.
							retval = itemX.Volume.MountPoint.CompareTo(itemY.Volume.MountPoint);
							break;
						case VolumeItem.COLUMN_SIZE:
							// Size is compared as unsigned, so a negative size sorts above every
							// positive one.
							retval = ((uint)itemX.Volume.SizeMB).CompareTo((object)(uint)itemY.Volume.SizeMB);
							break;
						case VolumeItem.COLUMN_USED:
							int intX = itemX.Volume.SizeMB - itemX.Volume.FreeSpaceMB;
							int intY = itemY.Volume.SizeMB - itemY.Volume.FreeSpaceMB;
							retval = intX.CompareTo(intY);
							break;
						default:
							// Only the last-backup column reaches here, and it is compared as text
							// in the local date format, not by time.
							retval = itemX.SubItems[Column].Text.CompareTo(itemY.SubItems[Column].Text);
							break;
					}
					//
					// See if we are suppose to sort Ascending order or Descending order.
					//
					if (Ascending == false)
					{
						retval *= -1;
					}
				}
				catch (Exception)
				{
					// Any failure while reading either volume makes the two items compare as
					// equal, in both sort directions.
					retval = 0;
				}
			}
			return retval;
		}

		#endregion

	}

	#endregion
}
