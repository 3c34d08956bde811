/*
 * Loads the group view with one reachable and one unreachable host, then waits for both rows and
 * checks their status text. It sorts by the first column through the private click handler and
 * opens the options for a selected row through the private configure handler. CloseWhenShown hands
 * each AgentPP it sees to a callback that records the window title, so opened counts the options
 * windows that appeared.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using COMCONFIGLib;
using V2iConsoleControls;
using V2iProtectorView;
using Xunit;

namespace Tests
{
	/// <summary>The group view as the shell loads it, for several computers.</summary>
	public class GroupViewTests
	{
		[Fact]
		public void GroupViewListsSortsAndConfiguresTheSelectedAgent()
		{
			ArrayList opened = new ArrayList();
			using (Timer closer = ViewTests.CloseWhenShown<AgentPP>(open => opened.Add(open.Text)))
			using (Form form = new Form())
			{
				ProtectorGroupView view = new ProtectorGroupView();
				InstanceClass config = ViewTests.Settings();
				config.SetValue("AllowConfig", "enabled");
				view.Configuration = config;
				view.Dock = DockStyle.Fill;
				form.Controls.Add(view);
				form.Show();
				view.Hosts = new Host[] { new Host("SERVER1"), new Host("NOWHERE") };
				ListView list = WizardDriver.Field<ListView>(view, "m_listItems");
				// Rows appear only after the hosts answer, so Pump waits until both are listed.
				Assert.True(ViewTests.Pump(() => list.Items.Count == 2));
				Assert.Equal("Ready", list.Items[0].SubItems[1].Text);
				Assert.StartsWith("Error: The agent on NOWHERE cannot be reached", list.Items[1].SubItems[1].Text);

				MethodInfo sort = typeof(ProtectorGroupView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
				// The first click on column 0 puts NOWHERE first, which is ascending by name,
				// since 'N' < 'S'. A second click on the same column reverses the order.
				sort.Invoke(view, new object[] { list, new ColumnClickEventArgs(0) });
				Assert.Equal("NOWHERE", list.Items[0].Text);
				sort.Invoke(view, new object[] { list, new ColumnClickEventArgs(0) });
				Assert.Equal("SERVER1", list.Items[0].Text);

				list.Items[0].Selected = true;
				MethodInfo configure = typeof(ProtectorGroupView).GetMethod("OnConfigureAgent", BindingFlags.NonPublic | BindingFlags.Instance);
				configure.Invoke(view, new object[] { view, EventArgs.Empty });
				Assert.True(ViewTests.Pump(() => opened.Count == 1));

				// The agent that does not answer has no options to show: no error, no empty window.
				list.Items[1].Selected = true;
				// OK answers any box. An empty Texts list means the unreachable agent showed no
				// error, and the single recorded title below means no second window opened.
				using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
				{
					configure.Invoke(view, new object[] { view, EventArgs.Empty });
					Assert.Empty(boxes.Texts);
				}
			}
			Assert.Equal("Options for SERVER1", Assert.Single(opened));
		}
	}
}
