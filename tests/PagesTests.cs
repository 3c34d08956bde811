/*
 * Calls the private command handlers of the job, history and volume tabs directly through
 * reflection, with the page as sender. Each page is first shown on a form with the agent attached,
 * and the test waits until its list has rows. MessageBoxes answers Yes to any confirmation, so
 * removing, clearing and forgetting go ahead, and the recorded texts show which prompts appeared.
 * Results are then checked on the agent itself.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using PQV2IAUTOLib;
using PQV2IOBJLib;
using V2iProtectorView;
using Xunit;

namespace Tests
{
	/// <summary>The tabs' commands on the selected item, against the agent stand-in.</summary>
	public class PagesTests
	{
		/// <summary>
		/// Calls a non-public instance handler by name with (page, EventArgs.Empty), the arguments
		/// a menu click passes. A misspelled name makes GetMethod return null.
		/// </summary>
		private static void Command(ProtectorPage page, string handler)
		{
			page.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { page, EventArgs.Empty });
		}

		/// <summary>Shows the page with the agent's volumes, as the view hands them on, and waits for its list.</summary>
		private static ListView Show(Form form, ProtectorPage page, ProtectorAuto agent)
		{
			// Host is set before Volumes, and Pump waits until at least one row exists.
			form.Controls.Add(page);
			form.Show();
			page.Host = agent;
			page.Volumes = (object[])agent.Volumes;
			ListView list = WizardDriver.Field<ListView>(page, "m_listItems");
			Assert.True(ViewTests.Pump(() => list.Items.Count > 0));
			return list;
		}

		[Fact]
		public void JobCanBeDisabledRunAndRemoved()
		{
			ProtectorAuto agent = WizardTests.Agent("SERVER1");
			Volume volume = WizardTests.VolumeOn(agent, "F:\\");
			ImageJob job = WizardTests.ImageOf(agent, volume, true);
			// Counted before the run, so the test can expect exactly one more image afterwards.
			int images = ((object[])((Volume)agent.get_Volume(volume.ID)).Images).Length;
			ImageJobsPage page = new ImageJobsPage();
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
			using (Form form = new Form())
			{
				form.Controls.Add(page);
				form.Show();
				page.Host = agent;
				page.ImageJobs = (object[])agent.ImageJobs;
				ListView list = WizardDriver.Field<ListView>(page, "m_listItems");
				Assert.True(ViewTests.Pump(() => list.Items.Count > 0));
				// Only the job's row is selected, so the commands act on that job alone.
				foreach (ListViewItem item in list.Items)
					item.Selected = ((ImageJobItem)item).ImageJob.ID == job.ID;
				ListView drives = WizardDriver.Field<ListView>(WizardDriver.Field<ImageJobPropertyPage>(page, "m_PropertyPage"), "m_listDrives");
				// Lets pending layout and selection messages run before the row bounds are
				// measured.
				Application.DoEvents();
				// The job's volume row shows in its properties, under the header and above the scroll bar.
				Assert.True(drives.Items[0].Bounds.Bottom <= drives.ClientSize.Height - SystemInformation.HorizontalScrollBarHeight, drives.Items[0].Bounds + " in " + drives.ClientSize);

				// The order is disable, run, then remove. The run is expected to add one image
				// even though the job was just disabled.
				Command(page, "OnDisableImageJob");
				Assert.False(((ImageJob)agent.get_ImageJob(job.ID)).Enabled);
				Command(page, "OnDoImageJob");
				Assert.True(ViewTests.Pump(() => ((object[])((Volume)agent.get_Volume(volume.ID)).Images).Length == images + 1));
				Command(page, "OnRemoveImageJob");
				Assert.Contains("Are you sure that you want to remove the job Job of Files (F:)", (string)Assert.Single(boxes.Texts));
			}
			// After removal, the old ID is expected to throw COMException, and the volume is
			// expected to have no tracking job left.
			Assert.Throws<System.Runtime.InteropServices.COMException>(() => agent.get_ImageJob(job.ID));
			Assert.Null(((Volume)agent.get_Volume(volume.ID)).TrackingJob);
		}
	

		[Fact]
		public void HistoryListsImagesAndCanBeCleared()
		{
			ProtectorAuto agent = WizardTests.Agent("SERVER2");
			Volume volume = WizardTests.VolumeOn(agent, "C:\\");
			WizardTests.ImageOf(agent, volume, false);
			ImagesPage page = new ImagesPage();
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
			using (Form form = new Form())
			{
				ListView list = Show(form, page, agent);
				// One confirmation, answered Yes; afterwards every volume's image list is expected
				// to be empty.
				Command(page, "OnCleanHistory");
				Assert.Single(boxes.Texts);
			}
			foreach (Volume each in (object[])agent.Volumes)
				Assert.Empty((object[])each.Images);
		}

		[Fact]
		public void VolumesAreRescannedAndAPresentVolumeIsNotForgotten()
		{
			ProtectorAuto agent = WizardTests.Agent("SERVER2");
			Volume volume = WizardTests.VolumeOn(agent, "C:\\");
			VolumesPage page = new VolumesPage();
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
			using (Form form = new Form())
			{
				ListView list = Show(form, page, agent);
				MenuItem rescan = WizardDriver.Field<MenuItem>(page, "m_miRescan");
				// Rescan is expected to be disabled while a rescan runs. The test waits for it to
				// be enabled, starts a rescan, sees it disabled, then waits for it to come back.
				Assert.True(ViewTests.Pump(() => rescan.Enabled));
				Command(page, "OnRescanDisks");
				Assert.False(rescan.Enabled);
				Assert.True(ViewTests.Pump(() => rescan.Enabled));
				foreach (ListViewItem item in list.Items)
					item.Selected = ((VolumeItem)item).Volume.ID == volume.ID;
				// Forgetting a present volume shows two boxes, and the second gives the reason for
				// the refusal. The volume keeps its display name on the agent.
				Command(page, "OnForget");
				Assert.Equal(2, boxes.Texts.Count);
				Assert.Contains("is present and cannot be forgotten", (string)boxes.Texts[1]);
			}
			Assert.Equal(volume.DisplayName, ((Volume)agent.get_Volume(volume.ID)).DisplayName);
		}
	}
}
