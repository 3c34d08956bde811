/*
 * Runs the deploy dialog against machine folders under a fresh temp root, which the constructor
 * sets through PUSH_REMOTE_ROOT and Dispose clears. RemoteCmdClass.Connect finds a machine by
 * matching a folder name there, ignoring case. Deploy fills the credentials from a one-shot timer
 * and presses OK. It returns the MessageBoxes object after disposing it, so the recorded texts
 * stay readable. The tests then read what was left in the machine folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using V2iProtectorView;
using Xunit;

namespace Tests
{
	/// <summary>Deploying the agent through DeployAgent and Push to the stand-in machine folders.</summary>
	public class DeployTests : IDisposable
	{
		private readonly string m_root = WizardTests.TempFolder();

		public DeployTests()
		{
			Environment.SetEnvironmentVariable("PUSH_REMOTE_ROOT", m_root);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("PUSH_REMOTE_ROOT", null);
		}

		/// <summary>Opens the dialog as the views do, fills the credentials and presses OK.</summary>
		private static MessageBoxes Deploy(string machine)
		{
			MessageBoxes boxes = new MessageBoxes(DialogResult.OK);
			DeployAgent dialog = new DeployAgent(machine);
			using (Timer timer = new Timer())
			{
				timer.Interval = 50;
				timer.Tick += delegate
				{
					timer.Stop();
					WizardDriver.Field<TextBox>(dialog, "m_txtUserName").Text = "admin";
					WizardDriver.Field<TextBox>(dialog, "m_txtPassword").Text = "secret";
					WizardDriver.Field<TextBox>(dialog, "m_txtDomain").Text = "office";
					WizardDriver.Field<Button>(dialog, "m_btnOK").PerformClick();
				};
				timer.Start();
				dialog.ShowDialog();
			}
			// Disposed only after ShowDialog returns, so the timer answers boxes during the whole
			// deploy and stops before the caller reads Texts.
			boxes.Dispose();
			return boxes;
		}

		[Fact]
		public void DeployInstallsTheAgentOnTheMachine()
		{
			// The folder is named TARGET while the dialog gets "target". Connect's
			// case-insensitive match still finds it, and the expected message shows the name in
			// upper case.
			string machine = Directory.CreateDirectory(Path.Combine(m_root, "TARGET")).FullName;
			MessageBoxes boxes = Deploy("target");

			Assert.Equal(new object[] { "The agent was successfully deployed to TARGET and the target system will now restart." }, boxes.Texts.ToArray());
			Assert.Contains("agent installed with: /qn PQPUSH=Y REBOOT=R", File.ReadAllText(Path.Combine(machine, "agent-installed.txt")));
			Assert.True(File.Exists(Path.Combine(machine, "REBOOT_REQUESTED")));
		}

		[Fact]
		public void DeployToAnUnknownMachineReportsThePushErrors()
		{
			// No folder for this machine exists, so Connect throws its "Cannot connect to"
			// message. The test expects that text inside the single error box, with the name
			// upper-cased.
			MessageBoxes boxes = Deploy("missing");

			string message = (string)Assert.Single(boxes.Texts);
			Assert.StartsWith("An error occurred while trying to deploy the agent to MISSING:", message);
			Assert.Contains("MISSING, Error: Cannot connect to MISSING", message);
		}
	}
}
