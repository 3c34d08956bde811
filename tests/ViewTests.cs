/*
 * Loads ProtectorView into a plain form with default settings, hands it a computer, then waits on
 * the test thread while pumping Windows messages, so the view's timers and callbacks still run.
 * Open and Show set arguments and settings before the form shows and the host last; LetScanEnd,
 * Pump and CloseWhenShown do the waiting and the dialog handling. The tests connect to agent
 * computers and check volume and job lists, going offline and reconnecting, the about box,
 * preferences and the basic/advanced switch, refused activation, a tab flag and cancelling a
 * running job. Private controls are read by field name through WizardDriver.Field.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using COMCONFIGLib;
using V2iConsoleControls;
using V2iProtectorView;
using Xunit;

namespace Tests
{
	/// <summary>The single-computer view as the shell loads it.</summary>
	public class ViewTests
	{
		/// <summary>
		/// Loads the view as the shell does: arguments, settings, shown, then the host. Each test
		/// that connects uses a computer no other test changes, since the view's waits on the
		/// agent go on after its window is closed.
		/// </summary>
		internal static ProtectorView Open(Form form, string computer, params string[] args)
		{
			ProtectorView view = new ProtectorView();
			view.CommandLineArgs = args;
			InstanceClass config = Settings();
			// Overrides the default that Settings just copied, so this value wins.
			config.SetValue("AdvancedView", "enabled");
			view.Configuration = config;
			return Show(form, view, computer);
		}

		/// <summary>Shows the view given its arguments and settings, hands it the computer and waits for its first scan.</summary>
		internal static ProtectorView Show(Form form, ProtectorView view, string computer)
		{
			view.Dock = DockStyle.Fill;
			form.Controls.Add(view);
			form.Show();
			view.Hosts = new Host[] { new Host(computer) };
			LetScanEnd(view);
			return view;
		}

		/// <summary>
		/// Waits until the view has connected, or failed to, and the disk scan that its Volumes
		/// tab starts on connecting has ended: a scan still going when the run ends is aborted,
		/// and the tab's error box for it then keeps the run from ending.
		/// </summary>
		internal static void LetScanEnd(ConsoleView view)
		{
			// Either a display name (connected) or a ServerOffline status ends this wait, so an
			// unreachable computer does not stall it.
			Assert.True(Pump(() => view.DisplayName != null || view.Hosts[0].ConnectionStatus == Host.eConnectionStatus.ServerOffline));
			MenuItem rescan = RescanItem(view);
			// Rescan is disabled while a scan runs, so its being enabled again marks the scan's
			// end.
			Assert.True(Pump(() => rescan.Enabled));
		}

		/// <summary>The Volumes tab's Rescan command, disabled while a scan goes on.</summary>
		internal static MenuItem RescanItem(ConsoleView view)
		{
			TabControl tabs = WizardDriver.Field<TabControl>(view, "m_tcPages");
			// The Volumes tab is TabPages[0]; the page object whose m_miRescan field is read is
			// kept in its Tag.
			return WizardDriver.Field<MenuItem>(tabs.TabPages[0].Tag, "m_miRescan");
		}

		/// <summary>The view's settings at their defaults, as the shell gives them.</summary>
		internal static InstanceClass Settings()
		{
			InstanceClass config = new InstanceClass();
			// Copies each item's DefaultValue into a fresh InstanceClass under its Key.
			foreach (RuntimeConfigItem item in new ProtectorRuntimeConfiguration().Items)
				config.SetValue(item.Key, item.DefaultValue);
			return config;
		}

		/// <summary>A started timer that hands each dialog of type T to seen once it shows, then closes it.</summary>
		internal static Timer CloseWhenShown<T>(Action<T> seen) where T : Form
		{
			// A Windows Forms timer ticks only while a message loop runs or DoEvents pumps, so
			// dialogs are caught inside ShowDialog, Application.Run or Pump.
			Timer closer = new Timer();
			closer.Interval = 50;
			closer.Tick += delegate
			{
				// Copies OpenForms first, since closing a form removes it from that collection
				// while the loop walks it.
				foreach (Form open in new ArrayList(Application.OpenForms))
				{
					if (open is T && open.Visible)
					{
						seen((T)open);
						open.Close();
					}
				}
			};
			closer.Start();
			return closer;
		}

		/// <summary>
		/// Polls every 10 ms for up to 20 seconds, running queued messages with DoEvents between
		/// polls, then returns a last evaluation, so a condition that turns true right at the
		/// deadline still passes.
		/// </summary>
		internal static bool Pump(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return condition();
		}

		private static ListView List(Control page)
		{
			return WizardDriver.Field<ListView>(page, "m_listItems");
		}

		[Fact]
		public void ViewConnectsAndListsVolumesAndJobs()
		{
			// Prepares SERVER3's agent before the view opens, so the jobs list below has at least
			// one entry.
			PQV2IAUTOLib.ProtectorAuto agent = WizardTests.Agent("SERVER3");
			WizardTests.ImageOf(agent, WizardTests.VolumeOn(agent, "F:\\"), true);
			using (Form form = new Form())
			{
				ProtectorView view = Open(form, "SERVER3");
				TabControl tabs = WizardDriver.Field<TabControl>(view, "m_tcPages");
				Assert.True(Pump(() => view.DisplayName != null && tabs.Visible));
				Control volumes = tabs.TabPages[0].Controls[0], jobs = tabs.TabPages[1].Controls[0];
				// Lists fill asynchronously; exactly two volumes are expected, the first being the
				// system volume.
				Assert.True(Pump(() => List(volumes).Items.Count == 2 && List(jobs).Items.Count >= 1));
				Assert.Equal("System (C:)", List(volumes).Items[0].Text);
				Assert.Equal(Host.eConnectionStatus.ServerOnline, view.Hosts[0].ConnectionStatus);
				Assert.True(view.TaskGroups.Length > 2);
			}
		}

		[Fact]
		public void UnknownComputerLeavesTheViewOfflineUntilReconnectFindsIt()
		{
			// Eight hex digits of a new GUID give a name that no earlier run has added to
			// computers.txt.
			string computer = "LATER" + Guid.NewGuid().ToString("N").Substring(0, 8);
			// computers.txt sits beside the agent assembly; its text is kept and written back in
			// finally, so the line appended below does not outlive the test.
			string computers = Path.Combine(Path.GetDirectoryName(typeof(PQV2IAUTOLib.ProtectorAutoClass).Assembly.Location), "computers.txt");
			string listed = File.ReadAllText(computers);
			try
			{
				using (Form form = new Form())
				{
					ProtectorView view = Open(form, computer);
					Assert.True(Pump(() => view.Hosts[0].ConnectionStatus == Host.eConnectionStatus.ServerOffline));
					Assert.Null(view.DisplayName);
					Assert.Contains(computer, view.Status.Text);
					Assert.True(view.TaskGroups[0].Visible);
					// The first item of the first task group is Reconnect, enabled while offline.
					TaskItem reconnect = view.TaskGroups[0].Items[0];
					Assert.True(reconnect.Enabled);
					// Makes the computer known before Reconnect is invoked through OnClick.
					File.AppendAllText(computers, "\n" + computer + "  1  C  System  NTFS  40960  16384\n");
					reconnect.OnClick(reconnect, EventArgs.Empty);
					Assert.True(Pump(() => view.DisplayName != null));
					LetScanEnd(view);
					Assert.Equal(Host.eConnectionStatus.ServerOnline, view.Hosts[0].ConnectionStatus);
				}
			}
			finally
			{
				File.WriteAllText(computers, listed);
			}
		}

		[Fact]
		public void AboutBoxFlagOpensTheAboutBoxOnceConnected()
		{
			ArrayList opened = new ArrayList();
			using (Timer closer = CloseWhenShown<AboutForm>(open => opened.Add(WizardDriver.Field<Label>(open, "m_labelProduct").Text)))
			using (Form form = new Form())
			{
				ProtectorView view = Open(form, "SERVER4", "-AboutBox");
				// Count == 1 requires exactly one about box; the product label is compared after
				// the form is gone.
				Assert.True(Pump(() => opened.Count == 1));
			}
			Assert.Equal("Backup Agent", opened[0]);
		}
	

		/// <summary>
		/// Matches the full text, mnemonic ampersand included; a missing item throws with its text
		/// as the message.
		/// </summary>
		private static MenuItem Item(MenuItem[] items, string text)
		{
			foreach (MenuItem item in items)
			{
				if (item.Text == text)
					return item;
			}
			throw new ArgumentException(text);
		}

		[Fact]
		public void PreferencesChooseTheViewAndBasicAdvancedSwitches()
		{
			using (Form form = new Form())
			{
				ProtectorView view = new ProtectorView();
				view.CommandLineArgs = new string[0];
				InstanceClass config = Settings();
				view.Configuration = config;
				MemoryStream preferences = new MemoryStream();
				new System.Xml.Serialization.XmlSerializer(typeof(Preferences)).Serialize(preferences, new Preferences(true, "", "", "", ""));
				// Serialize leaves the stream at its end, so it is rewound before LoadPreferences
				// reads it.
				preferences.Position = 0;
				view.LoadPreferences(preferences);
				Show(form, view, "SERVER4");
				TabControl tabs = WizardDriver.Field<TabControl>(view, "m_tcPages");
				Assert.True(Pump(() => view.DisplayName != null && tabs.Visible));

				int changes = 0;
				// Subscribed after loading and connecting, so only the tab switch and the menu
				// click below are counted.
				view.ViewChanged += delegate { changes++; };
				tabs.SelectedIndex = 1;
				Assert.Equal(1, changes);
				Assert.Equal(StringTableText("TASK_GROUP_JOBS"), view.TaskGroups[2].Caption);

				// Choosing simple view hides the tabs, raises ViewChanged a second time and makes
				// SavePreferences write Advanced as false.
				Item(view.ViewMenuItems, StringTableText("MENU_VIEW_SIMPLEVIEW")).PerformClick();
				Assert.False(tabs.Visible);
				Assert.Equal(2, changes);
				MemoryStream saved = new MemoryStream();
				view.SavePreferences(saved);
				Assert.Contains("<Advanced>false</Advanced>", System.Text.Encoding.UTF8.GetString(saved.ToArray()));
			}
		}

		private static string StringTableText(string key)
		{
			Type table = typeof(ProtectorView).Assembly.GetType("V2iProtectorView.StringTable");
			Type str = typeof(ProtectorView).Assembly.GetType("V2iProtectorView.Str");
			return (string)table.GetMethod("GetString").Invoke(null, new object[] { Enum.Parse(str, key) });
		}

		[Fact]
		public void ActivationIsRefusedAndTheConsoleStaysOpen()
		{
			// Message boxes shown in this block get OK, and their texts are collected in
			// boxes.Texts.
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			using (Form form = new Form())
			{
				ProtectorView view = Open(form, "SERVER4");
				Assert.True(Pump(() => view.DisplayName != null));
				MenuItem activate = Item(view.HelpMenuItems, StringTableText("MENU_ACTIVATE_PRODUCT"));
				Assert.True(activate.Visible);
				activate.PerformClick();
				Assert.True(Pump(() => boxes.Texts.Count == 1));
				Assert.Equal("No licence server can be reached from SERVER4, so the product cannot be activated.", boxes.Texts[0]);
				// The refusal leaves the console open and the Activate item's text unchanged.
				Assert.True(form.Visible);
				Assert.Equal(StringTableText("MENU_ACTIVATE_PRODUCT"), activate.Text);
			}
		}
	

		[Fact]
		public void TabFlagOpensTheAdvancedViewAtItsTab()
		{
			using (Form form = new Form())
			{
				ProtectorView view = new ProtectorView();
				// No AdvancedView override here; the -EventsTab flag alone opens the tabs with the
				// Events page selected.
				view.CommandLineArgs = new string[] { "-EventsTab" };
				view.Configuration = Settings();
				Show(form, view, "SERVER4");
				TabControl tabs = WizardDriver.Field<TabControl>(view, "m_tcPages");
				Assert.True(Pump(() => view.DisplayName != null && tabs.Visible));
				Assert.IsType<EventsPage>(tabs.SelectedTab.Controls[0]);
			}
		}

		[Fact]
		public void CancelTaskCancelsTheRunningJob()
		{
			PQV2IAUTOLib.ProtectorAuto agent = WizardTests.Agent("SERVER1");
			PQV2IOBJLib.ImageJob job = new PQV2IOBJLib.ImageJobClass();
			job.DisplayName = "Long job";
			System.Collections.Generic.List<object> ids = new System.Collections.Generic.List<object>();
			// The job covers every volume SERVER1's agent reports, each given an image location in
			// the temp folder.
			foreach (PQV2IOBJLib.Volume volume in (object[])agent.Volumes)
			{
				ids.Add(volume.ID);
				PQV2IOBJLib.FolderLocation location = new PQV2IOBJLib.FolderLocationClass();
				location.Parse(Path.Combine(WizardTests.TempFolder(), "image.pqi"));
				job.set_Location(volume.ID, location);
			}
			job.Volumes = ids.ToArray();
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
			using (Form form = new Form())
			{
				ProtectorView view = Open(form, "SERVER1");
				Assert.True(Pump(() => view.DisplayName != null));
				CreateImageWizard.DoImageJobDelegate run = new CreateImageWizard.DoImageJobDelegate(agent.DoImageJob);
				// BeginInvoke runs the job off the test thread, so Pump can keep the view's
				// messages flowing while it runs.
				IAsyncResult result = run.BeginInvoke(job, null, null);
				// The second item of the second task group is Cancel, enabled once the view sees
				// the running job.
				TaskItem cancel = view.TaskGroups[1].Items[1];
				Assert.True(Pump(() => cancel.Enabled));
				Assert.True(Pump(() => view.Status.Progress > 0));
				// Progress is shown in the status bar's gauge, and the status text carries no
				// percentage.
				Assert.DoesNotContain("%", view.Status.Text);
				cancel.OnClick(cancel, EventArgs.Empty);
				Assert.True(Pump(() => result.IsCompleted));
				// EndInvoke rethrows the job's failure, here the user-cancel error raised after
				// the Yes answer.
				Exception failure = Assert.ThrowsAny<Exception>(() => run.EndInvoke(result));
				Assert.Equal("The operation was cancelled by the user.", failure.Message);
			}
		}
	}
}
