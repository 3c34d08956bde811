/*
 * Checks the shell window built from command-line arguments and a preferences file path. The first
 * test waits for the hosted view to connect, then checks the four top-level menus, the Tools items
 * and the task panel, and after the window is disposed reads the saved preferences. The second
 * test runs the window in its own message loop with -ConsoleHide and -CopyWizard, closes the copy
 * wizard from a timer, and checks that the console never became visible and that the loop ended
 * with the wizard.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ConsoleShell;
using V2iConsoleControls;
using V2iProtectorView;
using Xunit;

namespace Tests
{
	/// <summary>The shell stand-in's window with the view, as the start command opens it.</summary>
	public class ShellTests
	{
		[Fact]
		public void ShellShowsTheConnectedViewWithItsMenusAndTasks()
		{
			string preferences = Path.Combine(WizardTests.TempFolder(), "preferences.xml");
			using (ShellWindow window = new ShellWindow(new string[] { "localhost", "-DrivesTab" }, preferences))
			{
				window.Show();
				Assert.True(ViewTests.Pump(() => window.View.DisplayName != null && window.Text.StartsWith("Backup Agent")));
				ViewTests.LetScanEnd(window.View);
				// The ternary builds the array only when there are exactly four top-level items,
				// so any other count gives an empty array and a readable mismatch instead of an
				// index exception.
				Assert.Equal(new string[] { "&File", "&View", "&Tools", "&Help" }, Array.ConvertAll(window.Menu.MenuItems.Count == 4 ? new MenuItem[] { window.Menu.MenuItems[0], window.Menu.MenuItems[1], window.Menu.MenuItems[2], window.Menu.MenuItems[3] } : new MenuItem[0], m => m.Text));
				Assert.True(window.Menu.MenuItems[2].MenuItems.Count > 0);
				Panel tasks = WizardDriver.Field<Panel>(window, "m_tasks");
				Assert.True(ViewTests.Pump(() => tasks.Controls.Count > 5));
				window.Close();
			}
			// The file is read after the using block, so this checks what the window wrote as it
			// closed; the tab flag opens the advanced view.
			Assert.Contains("<Advanced>true</Advanced>", File.ReadAllText(preferences));
		}

		[Fact]
		public void ConsoleHideShowsOnlyTheWizardAndEndsWithIt()
		{
			string preferences = Path.Combine(WizardTests.TempFolder(), "preferences.xml");
			bool consoleShown = false;
			string wizard = null;
			MenuItem rescan = null;
			ShellWindow window = new ShellWindow(new string[] { "SERVER3", "-ConsoleHide", "-CopyWizard" }, preferences);
			// consoleShown is combined with |=, so a single tick that sees the shell visible keeps
			// it true.
			using (Timer closer = ViewTests.CloseWhenShown<CopyVolumeWizard>(open => { consoleShown |= window.Visible; wizard = open.Text; rescan = ViewTests.RescanItem(window.View); }))
			using (window)
			{
				// The same timer closes the window after 20 seconds, so a loop that never ends on
				// its own still returns, and the next assert fails.
				DateTime end = DateTime.Now.AddSeconds(20);
				closer.Tick += delegate { if (DateTime.Now > end) window.Close(); };
				Application.Run(window);
				Assert.True(DateTime.Now < end);
				// Waits for the Volumes scan to end before disposal, for the reason LetScanEnd
				// gives.
				Assert.True(ViewTests.Pump(() => rescan.Enabled));
			}
			Assert.False(consoleShown);
			Assert.NotNull(wizard);
		}
	}
}
