using System;
using System.Windows.Forms;
using PQV2IAUTOLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// This class contains the five subitems shown for a restore or copy destination in the list
	/// view: volume, disk, file system, size and partition type.
	/// </summary>
	public class DestinationItem : ListViewItem
	{
		private Destination m_Destination = null;

		public DestinationItem(ProtectorAuto protector, Destination destination)
		{
			m_Destination = destination;
			try
			{
				// An allocated destination shows the volume on it; free space shows only its size.
				Volume volume = null;
				if (destination.Allocated)
				{
					foreach (Volume vol in (object[])protector.Volumes)
					{
						foreach (Segment segment in (object[])vol.Segments)
						{
							if (segment.ID == destination.ID)
								volume = vol;
						}
					}
				}

				SubItems.Clear();
				SubItems.Insert(0, new ListViewSubItem(this, destination.DisplayName));
				SubItems.Insert(1, new ListViewSubItem(this, destination.Disk.ToString()));
				SubItems.Insert(2, new ListViewSubItem(this, volume != null ? volume.FileSystem : ""));
				SubItems.Insert(3, new ListViewSubItem(this, volume != null ? StringTable.Format(Str.SIZE_MB, volume.SizeMB) : ""));
				SubItems.Insert(4, new ListViewSubItem(this, StringTable.GetString(!destination.Allocated ? Str.DESTINATION_TYPE_UNALLOCATED
					: destination.Logical ? Str.DESTINATION_TYPE_LOGICAL : Str.DESTINATION_TYPE_PRIMARY)));

				if (volume == null)
					ImageIndex = WizPageRestoreDestination.IMAGE_INDEX_VOL;
				else if (volume.LastImage != null)
					ImageIndex = WizPageRestoreDestination.IMAGE_INDEX_VOL_IMAGED;
				else
					ImageIndex = volume.Valid ? WizPageRestoreDestination.IMAGE_INDEX_VOL : WizPageRestoreDestination.IMAGE_INDEX_VOL_UNAVAILABLE;
			}
			catch (Exception e1)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_DESTINATION_PROPERTIES, e1.Message), StringTable.GetString(Str.TITLE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public Destination Destination
		{
			get { return m_Destination; }
		}

		public override string ToString()
		{
			return this.Text;
		}
	}
}
