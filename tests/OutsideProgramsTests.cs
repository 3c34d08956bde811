using System;
using System.IO;
using System.Windows.Forms;
using PQV2IAUTOLib;
using PQV2IOBJLib;
using V2iConsoleControls;
using V2iProtectorView;
using Xunit;

namespace Tests
{
	/// <summary>Jobs that end in another program or a Windows entry point, through their stand-ins.</summary>
	public class OutsideProgramsTests
	{
		private static string Log
		{
			get { return Environment.GetEnvironmentVariable("OUTSIDE_PROGRAMS_LOG"); }
		}

		[Fact]
		public void WaitingPromptResumesTheAgent()
		{
			ProtectorAuto agent = WizardTests.Agent("SERVER4");
			Volume volume = WizardTests.VolumeOn(agent, "C:\\");
			ImageJob job = new ImageJobClass();
			job.Volumes = new object[] { volume.ID };
			job.set_Location(volume.ID, new OpticalLocationClass());
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			using (Form form = new Form())
			{
				ViewTests.Open(form, "SERVER4");
				Assert.True(ViewTests.Pump(() => form.Controls[0] is ProtectorView && ((ProtectorView)form.Controls[0]).DisplayName != null));
				CreateImageWizard.DoImageJobDelegate run = new CreateImageWizard.DoImageJobDelegate(agent.DoImageJob);
				IAsyncResult result = run.BeginInvoke(job, null, null);
				Assert.True(ViewTests.Pump(() => result.IsCompleted));
				run.EndInvoke(result);
				Assert.Contains("Insert a blank disc for the image of System (C:), then click OK.", boxes.Texts.ToArray());
			}
			Assert.NotNull(((Volume)agent.get_Volume(volume.ID)).LastImage);
		}

		[Fact]
		public void HelpTaskAndWebPageOpenTheirPrograms()
		{
			File.Delete(Log);
			using (Form form = new Form())
			{
				ProtectorView view = ViewTests.Open(form, "SERVER4");
				Assert.True(ViewTests.Pump(() => view.DisplayName != null));
				TaskGroup[] groups = view.TaskGroups;
				TaskItem help = groups[groups.Length - 1].Items[0];
				help.OnClick(help, EventArgs.Empty);
				Assert.True(ViewTests.Pump(() => File.Exists(Log)));
				foreach (MenuItem item in view.HelpMenuItems)
				{
					if (item.Text == "&Company on the Web")
						item.PerformClick();
				}
				Assert.True(ViewTests.Pump(() => File.ReadAllLines(Log).Length == 2));
			}
			Assert.Matches(@"^hh\.exe .*Help\.chm::04_Create\d*\.htm", File.ReadAllLines(Log)[0]);
			Assert.Equal("web page http://localhost/company ", File.ReadAllLines(Log)[1]);
		}
	}
}
