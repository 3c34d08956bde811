using System;
using System.Collections;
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
			InstanceClass config = new InstanceClass();
			foreach (RuntimeConfigItem item in new ProtectorRuntimeConfiguration().Items)
				config.SetValue(item.Key, item.DefaultValue);
			config.SetValue("AdvancedView", "enabled");
			view.Configuration = config;
			view.Dock = DockStyle.Fill;
			form.Controls.Add(view);
			form.Show();
			view.Hosts = new Host[] { new Host(computer) };
			return view;
		}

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
			PQV2IAUTOLib.ProtectorAuto agent = WizardTests.Agent("SERVER3");
			WizardTests.ImageOf(agent, WizardTests.VolumeOn(agent, "F:\\"), true);
			using (Form form = new Form())
			{
				ProtectorView view = Open(form, "SERVER3");
				TabControl tabs = WizardDriver.Field<TabControl>(view, "m_tcPages");
				Assert.True(Pump(() => view.DisplayName != null && tabs.Visible));
				Control volumes = tabs.TabPages[0].Controls[0], jobs = tabs.TabPages[1].Controls[0];
				Assert.True(Pump(() => List(volumes).Items.Count == 2 && List(jobs).Items.Count >= 1));
				Assert.Equal("System (C:)", List(volumes).Items[0].Text);
				Assert.Equal(Host.eConnectionStatus.ServerOnline, view.Hosts[0].ConnectionStatus);
				Assert.True(view.TaskGroups.Length > 2);
			}
		}

		[Fact]
		public void UnknownComputerLeavesTheViewOffline()
		{
			using (Form form = new Form())
			{
				ProtectorView view = Open(form, "NOWHERE");
				Assert.True(Pump(() => view.Hosts[0].ConnectionStatus == Host.eConnectionStatus.ServerOffline));
				Assert.Null(view.DisplayName);
				Assert.Contains("NOWHERE", view.Status.Text);
				TaskItem reconnect = view.TaskGroups[0].Items[0];
				Assert.True(reconnect.Enabled);
			}
		}

		[Fact]
		public void AboutBoxFlagOpensTheAboutBoxOnceConnected()
		{
			ArrayList opened = new ArrayList();
			using (Timer closer = new Timer())
			using (Form form = new Form())
			{
				closer.Interval = 50;
				closer.Tick += delegate
				{
					foreach (Form open in new ArrayList(Application.OpenForms))
					{
						if (open is AboutForm && open.Visible)
						{
							opened.Add(WizardDriver.Field<Label>(open, "m_labelProduct").Text);
							open.Close();
						}
					}
				};
				closer.Start();
				ProtectorView view = Open(form, "SERVER4", "-AboutBox");
				Assert.True(Pump(() => opened.Count == 1));
			}
			Assert.Equal("Backup Agent", opened[0]);
		}
	}
}
