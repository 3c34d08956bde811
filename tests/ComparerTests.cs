/*
 * Checks that the job and image list comparers order rows by the underlying time and not by the
 * displayed text. Each test pins the thread culture to en-US so the date strings are predictable,
 * and restores it in finally. Each first asserts that a plain string comparison of the two cells
 * gives the reverse order, so a comparer that fell back to the text would fail. Job and image
 * values without public setters are set by reflection through their non-public setters.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using PQSCHEDULERLib;
using PQV2IOBJLib;
using V2iProtectorView;
using Xunit;

namespace Tests
{
	/// <summary>The list sorting rules that differ from plain text order.</summary>
	public class ComparerTests
	{
		/// <summary>
		/// Builds a list item for a job that runs once at the given local time, stored as UTC.
		/// Enabled has no public setter, so GetSetMethod(true) reaches the non-public one.
		/// </summary>
		private static ImageJobItem JobRunningOnce(DateTime when, bool enabled)
		{
			Task task = new TaskClass();
			task.RepeatInterval = eINTERVAL.ONCE;
			task.StartDateTime = when.ToUniversalTime();
			ImageJob job = new ImageJobClass();
			job.DisplayName = "Job " + when.Day;
			job.Task = task;
			typeof(ImageJobClass).GetProperty("Enabled").GetSetMethod(true).Invoke(job, new object[] { enabled });
			return new ImageJobItem(job);
		}

		[Fact]
		public void JobsSortByNextRunTimeWithUnscheduledJobsLast()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			try
			{
				// Using next year keeps every start time in the future, so each enabled job still
				// has a next run.
				int year = DateTime.Now.Year + 1;
				ImageJobItem ninth = JobRunningOnce(new DateTime(year, 1, 9, 10, 0, 0), true);
				ImageJobItem tenth = JobRunningOnce(new DateTime(year, 1, 10, 10, 0, 0), true);
				// This job has the earliest date but is disabled. The comparer is expected to put
				// it after both enabled jobs.
				ImageJobItem disabled = JobRunningOnce(new DateTime(year, 1, 1, 10, 0, 0), false);
				IComparer ascending = new ImageJobItemComparer(ImageJobItem.COLUMN_NEXT, true);

				// With month-first en-US dates, "1/10" sorts before "1/9" as text because the
				// third characters compare as '1' < '9'. This is the opposite of the time order.
				Assert.True(string.Compare(tenth.SubItems[1].Text, ninth.SubItems[1].Text) < 0);
				Assert.True(ascending.Compare(ninth, tenth) < 0);
				Assert.True(ascending.Compare(tenth, disabled) < 0);
				// Descending reverses the result for the same pair.
				Assert.True(((IComparer)new ImageJobItemComparer(ImageJobItem.COLUMN_NEXT, false)).Compare(ninth, tenth) > 0);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void ImagesSortByTheTimeTheyWereTaken()
		{
			PQV2IAUTOLib.ProtectorAuto agent = WizardTests.Agent("SERVER2");
			Volume volume = WizardTests.VolumeOn(agent, "C:\\");
			WizardTests.ImageOf(agent, volume, false);
			WizardTests.ImageOf(agent, volume, false);
			object[] images = (object[])((Volume)agent.get_Volume(volume.ID)).Images;
			Image older = (Image)images[images.Length - 2], newer = (Image)images[images.Length - 1];
			// Last year's dates keep both timestamps in the past. The 9th and the 10th give the
			// same text inversion as in the job test.
			int year = DateTime.Now.Year - 1;
			typeof(ImageClass).GetProperty("Timestamp").GetSetMethod(true).Invoke(older, new object[] { new DateTime(year, 1, 9, 12, 0, 0, DateTimeKind.Utc) });
			typeof(ImageClass).GetProperty("Timestamp").GetSetMethod(true).Invoke(newer, new object[] { new DateTime(year, 1, 10, 12, 0, 0, DateTimeKind.Utc) });
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			try
			{
				ImageItem first = new ImageItem(volume, older), second = new ImageItem(volume, newer);
				IComparer byDate = new ImageItemComparer(ImageItem.COLUMN_DATE, true);

				Assert.True(string.Compare(second.SubItems[ImageItem.COLUMN_DATE].Text, first.SubItems[ImageItem.COLUMN_DATE].Text) < 0);
				Assert.True(byDate.Compare(first, second) < 0);
				Assert.True(((IComparer)new ImageItemComparer(ImageItem.COLUMN_DATE, false)).Compare(first, second) > 0);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
