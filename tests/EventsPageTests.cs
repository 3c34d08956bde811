/*
 * Runs an image job on a connected agent, then checks the events page by reading its private
 * controls through reflection: the row order, the detail shown for a selected row, and how it
 * takes data from another thread. The image goes to a temp folder with a GUID in its name, and the
 * folder is deleted at the end through the location's DisplayFilename. Application.DoEvents lets
 * the page handle queued messages between steps.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PQV2IAUTOLib;
using PQV2IOBJLib;
using V2iProtectorView;
using Xunit;

namespace Tests
{
	public class EventsPageTests
	{
		[Fact]
		public void EventsOfAJobAreListedNewestFirstWithTheirProperties()
		{
			ProtectorAuto agent = new ProtectorAuto();
			agent.Connect("SERVER2");
			Volume volume = (Volume)((object[])agent.Volumes)[0];
			ImageJob job = new ImageJobClass();
			job.DisplayName = "Events test job";
			job.Volumes = new object[] { volume.ID };
			FolderLocation location = new FolderLocationClass();
			// A unique folder per run keeps images from earlier runs apart.
			location.Parse(Path.Combine(Path.GetTempPath(), "events-test-" + Guid.NewGuid().ToString("N"), "image.pqi"));
			job.set_Location(volume.ID, location);
			agent.DoImageJob(job);

			EventsPage page = new EventsPage();
			using (Form form = new Form())
			{
				form.Controls.Add(page);
				form.Show();
				page.Host = agent;
				Application.DoEvents();

				ListView list = (ListView)typeof(EventsPage).GetField("m_listItems", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
				Assert.True(list.Items.Count >= 2);
				// Newest first: the job's finish event, the latest one, is expected at the top.
				Assert.Equal("Information", list.Items[0].Text);
				list.Items[0].Selected = true;
				Application.DoEvents();
				TextBox description = (TextBox)typeof(EventsPage).GetField("m_tbDescription", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
				Assert.Equal("Image job Events test job finished.", description.Text);
				Label source = (Label)typeof(EventsPage).GetField("m_labelSource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
				Assert.Equal("Source: Image job", source.Text);

				// The view hands on jobs from its worker threads; a page not shown yet fills its list on the UI thread.
				EventsPage hidden = new EventsPage();
				hidden.Visible = false;
				form.Controls.Add(hidden);
				hidden.Host = agent;
				list = WizardDriver.Field<ListView>(hidden, "m_listItems");
				int count = list.Items.Count;
				agent.DoImageJob(job);
				// The worker sets ImageJobs off the UI thread. The list count must be unchanged
				// right after Join, and it is expected to grow only once Pump lets the UI thread
				// process messages.
				System.Threading.Thread worker = new System.Threading.Thread(() => hidden.ImageJobs = null);
				worker.Start();
				worker.Join();
				Assert.Equal(count, list.Items.Count);
				Assert.True(ViewTests.Pump(() => list.Items.Count > count));
			}
			// Deletes the per-run folder and its contents. This line is not reached when an assert
			// above fails, so the folder then stays.
			Directory.Delete(Path.GetDirectoryName(location.DisplayFilename), true);
		}
	}
}
