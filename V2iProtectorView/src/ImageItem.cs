/*
 * Builds a list view row for one image of a volume, filling the subitems once in the constructor
 * at the positions named by the COLUMN_ constants, and a comparer that sorts rows by one of those
 * positions in either direction. The comparer reads the image's timestamp for the date column
 * rather than the shown text.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// This class contains the four subitems shown for an image in the list view: volume, date
	/// created, type and location.
	/// </summary>
	public class ImageItem : ListViewItem
	{
		/// <summary>
		/// These are both the insert positions of the subitems and the column numbers the comparer
		/// reads, so they must stay in step.
		/// </summary>
		public const int COLUMN_VOLUME		= 0;
		public const int COLUMN_DATE		= 1;
		public const int COLUMN_TYPE		= 2;
		public const int COLUMN_LOCATION	= 3;

		private Volume m_Volume = null;
		private Image m_Image = null;

		public ImageItem(Volume volume, Image image)
		{
			m_Volume = volume;
			m_Image = image;
			ShowProperties();
		}

		public Volume Volume
		{
			get { return m_Volume; }
		}

		public Image Image
		{
			get { return m_Image; }
		}

		private void ShowProperties()
		{
			try
			{
				// Clearing also removes the first subitem, so the insert at COLUMN_VOLUME supplies
				// the item's Text, which ToString returns.
				SubItems.Clear();

				string type = "";
				// A type other than these three leaves the type text empty and ImageIndex
				// unchanged.
				switch (m_Image.Type)
				{
					case eIMAGE_TYPE.eIMAGE_FULL:
						type = StringTable.GetString(Str.IMAGE_TYPE_FULL);
						ImageIndex = ImagesPage.IMAGE_INDEX_FULL;
						break;
					case eIMAGE_TYPE.eIMAGE_BASE:
						type = StringTable.GetString(Str.IMAGE_TYPE_BASE);
						ImageIndex = ImagesPage.IMAGE_INDEX_BASE;
						break;
					case eIMAGE_TYPE.eIMAGE_INCREMENTAL:
						type = StringTable.GetString(Str.IMAGE_TYPE_INCREMENTAL);
						ImageIndex = ImagesPage.IMAGE_INDEX_INCREMENTAL;
						break;
				}
				string reason = "";
				// A reason other than these three leaves the reason text empty.
				switch (m_Image.Reason)
				{
					case eIMAGE_REASON.eIMAGE_REASON_MANUAL:
						reason = StringTable.GetString(Str.IMAGE_REASON_MANUAL);
						break;
					case eIMAGE_REASON.eIMAGE_REASON_AUTOMATIC:
						reason = StringTable.GetString(Str.IMAGE_REASON_AUTOMATIC);
						break;
					case eIMAGE_REASON.eIMAGE_REASON_TRIGGERED:
						reason = StringTable.GetString(Str.IMAGE_REASON_TRIGGERED);
						break;
				}

				SubItems.Insert(COLUMN_VOLUME, new ListViewSubItem(this, m_Volume.DisplayName));
				SubItems.Insert(COLUMN_DATE, new ListViewSubItem(this, m_Image.Timestamp.ToLocalTime().ToString()));
				// Both texts go through one format string, so an empty type or reason still yields
				// a value for the column.
				SubItems.Insert(COLUMN_TYPE, new ListViewSubItem(this, StringTable.Format(Str.IMAGE_TYPE_DISPLAY_FORMAT, type, reason)));
				SubItems.Insert(COLUMN_LOCATION, new ListViewSubItem(this, m_Image.DisplayFilename));
			}
			catch (Exception e1)
			{
				// The row keeps only the subitems inserted before the failure, possibly none.
				MessageBox.Show(StringTable.Format(Str.ERR_IMAGE_PROPERTIES, e1.Message), StringTable.GetString(Str.TITLE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public override string ToString()
		{
			return this.Text;
		}
	}

	#region ImageItemComparer Class

	/// <summary>
	/// This comparer class compares two image items by the selected column. Dates compare by
	/// time, the other columns by their text.
	/// </summary>
	public class ImageItemComparer : System.Collections.IComparer
	{
		/// <summary>
		/// Public fields, so the column and direction can be changed between sorts.
		/// </summary>
		public int Column = 0;
		public bool Ascending;

		public ImageItemComparer(int nColumn, bool bAscending)
		{
			Column = nColumn;
			Ascending = bAscending;
		}

		#region IComparer Members

		int System.Collections.IComparer.Compare(object x, object y)
		{
			int retval = 0;
			ImageItem itemX = x as ImageItem;
			ImageItem itemY = y as ImageItem;
			// If either object is not an ImageItem, the pair counts as equal.
			if (itemX != null && itemY != null)
			{
				try
				{
					// Comparing DateTime values puts a 9:00 image before a 10:00 one on the same
					// day, while comparing the text would put "10:00" first.
					if (Column == ImageItem.COLUMN_DATE)
						retval = itemX.Image.Timestamp.CompareTo(itemY.Image.Timestamp);
					else
						retval = itemX.SubItems[Column].Text.CompareTo(itemY.SubItems[Column].Text);

					if (Ascending == false)
					{
						// Negating turns the result around: 1 becomes -1.
						retval *= -1;
					}
				}
				catch (Exception)
				{
					// Any exception, such as a column index past the subitems of a row whose fill
					// failed, counts the pair as equal.
					retval = 0;
				}
			}
			return retval;
		}

		#endregion
	}

	#endregion
}
