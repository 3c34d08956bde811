/*
 * Drives the agent options dialog modally. A one-shot WinForms timer fires inside the ShowDialog
 * loop, fills the dialog's private fields through WizardDriver.Field and clicks OK through the
 * Button helper. MessageBoxes answers any box with No and keeps its text, so an empty Texts list
 * means no box appeared. Afterwards the tests check the agent's recorded events and its
 * notification properties.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using PQV2IAUTOLib;
using PQV2IOBJLib;
using V2iProtectorView;
using Xunit;

namespace Tests
{
	/// <summary>The agent options dialog: default image location and e-mail notification.</summary>
	public class AgentOptionsTests
	{
		/// <summary>
		/// Searches only two levels, the dialog's direct children and their children. A button
		/// placed straight on the form or nested deeper is not found, and the helper throws with
		/// the button text as its message.
		/// </summary>
		private static Button Button(Form dialog, string text)
		{
			foreach (Control panel in dialog.Controls)
			{
				foreach (Control control in panel.Controls)
				{
					if (control is Button && control.Text == text)
						return (Button)control;
				}
			}
			throw new ArgumentException(text);
		}

		[Fact]
		public void OptionsSaveTheNotificationAndSendATestMessage()
		{
			ProtectorAuto agent = WizardTests.Agent("SERVER2");
			AgentPP dialog = new AgentPP("SERVER2", agent);
			ArrayList steps = new ArrayList();
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.No))
			using (Timer timer = new Timer())
			{
				// The tick stops the timer first so its handler runs only once. It fires after
				// ShowDialog has started the message loop, so the dialog is up when the fields are
				// filled.
				timer.Interval = 50;
				timer.Tick += delegate
				{
					timer.Stop();
					WizardDriver.Field<CheckBox>(dialog, "m_cbNotifyEmail").Checked = true;
					WizardDriver.Field<TextBox>(dialog, "m_tbEmailAddress").Text = "x";
					// The first OK has an address of "x" and no server. The test expects the
					// dialog to stay visible after it and no box to appear.
					Button(dialog, "OK").PerformClick();
					// Records Visible after the first OK; the final check expects exactly one
					// entry, true.
					steps.Add(dialog.Visible);
					WizardDriver.Field<TextBox>(dialog, "m_tbEmailAddress").Text = "admin@example.org";
					WizardDriver.Field<TextBox>(dialog, "m_tbEmailServer").Text = "mail.example.org";
					Button(dialog, "OK").PerformClick();
				};
				timer.Start();
				dialog.ShowDialog();
				Assert.Empty(boxes.Texts);
			}
			Assert.Equal(new object[] { true }, steps.ToArray());
			Assert.True(WizardTests.HasEvent(agent, "Test notification \"Test Connection\" sent to admin@example.org through mail.example.org."));
			Assert.Equal("admin@example.org", agent.GetNotificationProperty("{69EB42D1-2701-437A-BFA4-EDA0042E2F0F}", 512));
		}

		[Fact]
		public void OptionsClosedWithoutChangesSendNoTestMessage()
		{
			const string email = "{69EB42D1-2701-437A-BFA4-EDA0042E2F0F}";
			ProtectorAuto agent = WizardTests.Agent("SERVER4");
			// Pre-sets the notification properties so that pressing OK without edits changes
			// nothing. The test then expects no test-message event for this address.
			agent.SetNotificationProperty(email, 512, "unchanged@example.org");
			agent.SetNotificationProperty(email, 513, "mail.example.org");
			agent.SetNotificationProperty(email, 258, 1u);
			AgentPP dialog = new AgentPP("SERVER4", agent);
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.No))
			using (Timer timer = new Timer())
			{
				timer.Interval = 50;
				timer.Tick += delegate { timer.Stop(); Button(dialog, "OK").PerformClick(); };
				timer.Start();
				dialog.ShowDialog();
				Assert.Empty(boxes.Texts);
			}
			Assert.False(WizardTests.HasEvent(agent, "Test notification \"Test Connection\" sent to unchanged@example.org through mail.example.org."));
		}
	}
}
