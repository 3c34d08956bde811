using System;
using System.Collections;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// This class contains the two subitems shown for an image job in the list view: its name
	/// and its next run time, or "(Disabled)" for a disabled job.
	/// </summary>
	public class ImageJobItem : ListViewItem
	{
		public const int COLUMN_NAME	= 0;
		public const int COLUMN_NEXT	= 1;

		private ImageJob m_ImageJob = null;

		public ImageJobItem(ImageJob job)
		{
			ImageJob = job;
		}

		public ImageJob ImageJob
		{
			get { return m_ImageJob; }
			set
			{
				m_ImageJob = value;
				ShowProperties();
			}
		}

		private void ShowProperties()
		{
			try
			{
				SubItems.Clear();
				SubItems.Insert(COLUMN_NAME, new ListViewSubItem(this, m_ImageJob.DisplayName));
				string next = m_ImageJob.Enabled
					? ProtectorUtils.GetNextRunTimeString(m_ImageJob.Task as PQSCHEDULERLib.Task)
					: StringTable.GetString(Str.IMAGEJOB_DISABLED);
				SubItems.Insert(COLUMN_NEXT, new ListViewSubItem(this, next));
				ImageIndex = m_ImageJob.IncrementalSupport ? ImageJobsPage.IMAGE_INDEX_INCREMENTAL : ImageJobsPage.IMAGE_INDEX_FULL;
			}
			catch (Exception e1)
			{
				MessageBox.Show(StringTable.Format(Str.ERR_IMAGEJOB_PROPERTIES, e1.Message), StringTable.GetString(Str.TITLE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The next run in UTC; DateTime.MaxValue when the job has no run to come or is disabled.
		/// </summary>
		public DateTime NextRunTime
		{
			get
			{
				PQSCHEDULERLib.Task task = m_ImageJob.Task as PQSCHEDULERLib.Task;
				if (!m_ImageJob.Enabled || !ProtectorUtils.IsNextRunTimeValid(task))
					return DateTime.MaxValue;
				return task.NextRunTime;
			}
		}

		public override string ToString()
		{
			return this.Text;
		}
	}

	#region ImageJobItemComparer Class

	/// <summary>
	/// This comparer class compares two image job items by the selected column. The next run
	/// column compares by time, jobs without a next run last.
	/// </summary>
	public class ImageJobItemComparer : System.Collections.IComparer
	{
		public int Column = 0;
		public bool Ascending;

		public ImageJobItemComparer(int nColumn, bool bAscending)
		{
			Column = nColumn;
			Ascending = bAscending;
		}

		#region IComparer Members

		int System.Collections.IComparer.Compare(object x, object y)
		{
			int retval = 0;
			ImageJobItem itemX = x as ImageJobItem;
			ImageJobItem itemY = y as ImageJobItem;
			if (itemX != null && itemY != null)
			{
				try
				{
					if (Column == ImageJobItem.COLUMN_NEXT)
						retval = itemX.NextRunTime.CompareTo(itemY.NextRunTime);
					else
						retval = itemX.SubItems[Column].Text.CompareTo(itemY.SubItems[Column].Text);

					if (Ascending == false)
					{
						retval *= -1;
					}
				}
				catch (Exception)
				{
					retval = 0;
				}
			}
			return retval;
		}

		#endregion
	}

	#endregion
}
