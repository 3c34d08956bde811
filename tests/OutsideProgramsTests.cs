/*
 * Checks jobs and commands that hand off to other programs. Log reads a file path from
 * OUTSIDE_PROGRAMS_LOG, and the help test expects that file to gain one line for each program
 * opened. The wizard test drives CreateImageWizard page by page through WizardDriver.Run, picks
 * the optical media location, and looks for the disc prompt among the boxes the driver answered.
 */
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
		/// <summary>
		/// Null when the variable is unset, and File.Delete then throws at the start of the help
		/// test.
		/// </summary>
		private static string Log
		{
			get { return Environment.GetEnvironmentVariable("OUTSIDE_PROGRAMS_LOG"); }
		}

		/// <summary>
		/// A job to optical media from the create image wizard of this machine's view: the
		/// view and the wizard's progress page both follow the agent, and the view asks.
		/// </summary>
		[Fact]
		public void WaitingPromptResumesTheAgent()
		{
			using (Form form = new Form())
			{
				ProtectorView view = ViewTests.Open(form, Environment.MachineName);
				ProtectorAuto agent = WizardDriver.Field<ProtectorAuto>(view, "m_Protector");
				Volume volume = WizardTests.VolumeOn(agent, "C:\\");
				ImageJob job = new ImageJobClass();
				job.Volumes = new object[] { volume.ID };
				// Each step lambda returns a bool. The final step checks the agent for the job's
				// finished event.
				WizardDriver wizard = WizardDriver.Run(new CreateImageWizard(agent, job), DialogResult.OK,
					w => w.Next(typeof(WizPageCreateImageVolumes)),
					w => w.Next(typeof(WizPageCreateImageLocation)),
					w => Optical(w.Field<Panel>("m_panelBackupTo")) && w.Next(typeof(WizPageCreateImageOptions)),
					w => w.Next(typeof(WizPageCreateImageScripts)),
					w => w.Next(typeof(WizPageCreateImageFinish)),
					w => w.Next(typeof(WizPageCreateImageProgress)),
					w => WizardTests.HasEvent(agent, "Image job " + job.DisplayName + " finished."));
				Assert.Contains("Insert a blank disc for the image of System (C:), then click OK.", wizard.Boxes.Texts.ToArray());
				Assert.NotNull(((Volume)agent.get_Volume(volume.ID)).LastImage);
			}
		}

		/// <summary>
		/// Clicks each radio button whose Tag is the optical media editor. The loop casts every
		/// control in the panel to RadioButton, so any other kind of control there throws. It
		/// returns true so it can chain with &amp;&amp; inside a wizard step.
		/// </summary>
		private static bool Optical(Panel locations)
		{
			foreach (RadioButton choice in locations.Controls)
			{
				if (choice.Tag is ImageJobOpticalMediaEditor)
					choice.PerformClick();
			}
			return true;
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
				// The help task clicked here is the first item of the last task group.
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
			// The first line is expected to be a help viewer command opening a page of the Create
			// topic; \d* allows a numbered page name. The second line is expected to be the web
			// page command.
			Assert.Matches(@"^hh\.exe .*Help\.chm::04_Create\d*\.htm", File.ReadAllLines(Log)[0]);
			Assert.Equal("web page http://localhost/company ", File.ReadAllLines(Log)[1]);
		}
	}
}
