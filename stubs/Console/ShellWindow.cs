// Stand-in for the console shell: one window with a menu, a task pane, the view and a status
// bar. It hands the view its command line, settings, preferences and hosts, and shows what the
// view gives back (menus, tasks, title, status), again each time the view says they changed.
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using COMCONFIGLib;
using V2iConsoleControls;
using V2iProtectorView;

namespace ConsoleShell
{
	public class ShellWindow : Form
	{
		private readonly ConsoleView m_view;
		private readonly Panel m_tasks = new Panel();
		private readonly StatusBar m_status = new StatusBar();
		private readonly string m_preferences;
		private readonly Font m_captionFont;

		/// <param name="args">[computer] [-Group computer...] [-Config Key=value]... [view flags]</param>
		public ShellWindow(string[] args, string preferencesFile)
		{
			ArrayList computers = new ArrayList(), viewArgs = new ArrayList();
			InstanceClass config = new InstanceClass();
			foreach (RuntimeConfigItem item in new ProtectorRuntimeConfiguration().Items)
				config.SetValue(item.Key, item.DefaultValue);
			bool group = false;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "-Group")
					group = true;
				else if (args[i] == "-Config" && i + 1 < args.Length)
				{
					string[] setting = args[++i].Split('=');
					config.SetValue(setting[0], setting.Length > 1 ? setting[1] : "");
				}
				else if (string.Compare(args[i], "-Filename", true) == 0 && i + 1 < args.Length)
				{
					viewArgs.Add(args[i]);
					viewArgs.Add(args[++i]);
				}
				else if (args[i].StartsWith("-"))
					viewArgs.Add(args[i]);
				else
					computers.Add(args[i]);
			}
			if (computers.Count == 0)
				computers.Add(Environment.MachineName);

			m_view = group ? (ConsoleView)new ProtectorGroupView() : new ProtectorView();
			m_view.CommandLineArgs = (string[])viewArgs.ToArray(typeof(string));
			m_view.Configuration = config;
			m_preferences = preferencesFile;
			if (File.Exists(m_preferences))
			{
				using (Stream stream = File.OpenRead(m_preferences))
					m_view.LoadPreferences(stream);
			}

			Text = "Backup Console";
			ClientSize = new Size(800, 560);
			m_tasks.Dock = DockStyle.Left;
			m_tasks.Width = 220;
			m_tasks.AutoScroll = true;
			m_tasks.BackColor = SystemColors.Window;
			m_captionFont = new Font(Font, FontStyle.Bold);
			m_status.ShowPanels = false;
			m_view.Dock = DockStyle.Fill;
			Controls.AddRange(new Control[] { m_view, m_tasks, m_status });
			m_view.StatusChanged += delegate { OnUiThread(ShowStatus); };
			m_view.ViewChanged += delegate { OnUiThread(ShowView); };

			Host[] hosts = new Host[computers.Count];
			for (int i = 0; i < hosts.Length; i++)
				hosts[i] = new Host((string)computers[i]);
			Shown += delegate
			{
				m_view.Hosts = hosts;
				ShowView();
				ShowStatus();
			};
			// A view that hides the console (-ConsoleHide) ends the program once no window shows.
			VisibleChanged += delegate
			{
				if (!Visible && !m_closed)
					Application.Idle += CloseWhenNothingShows;
			};
		}

		private bool m_closed;

		private void CloseWhenNothingShows(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.Visible)
					return;
			}
			// A closed dialog leaves the open forms before its own message loop ends. Closing
			// the console from inside that loop would end only the dialog's loop and leave the
			// console's running with no window, so the close waits for the console's own loop
			// (Mono's Application.RunLoop, once on the stack).
			int loops = 0;
			foreach (StackFrame frame in new StackTrace().GetFrames())
			{
				if (frame.GetMethod().DeclaringType == typeof(Application) && frame.GetMethod().Name == "RunLoop")
					loops++;
			}
			if (loops > 1)
				return;
			Application.Idle -= CloseWhenNothingShows;
			if (!m_closed)
				Close();
		}

		public ConsoleView View
		{
			get { return m_view; }
		}

		/// <summary>The view raises its events on worker threads, also while the console closes.</summary>
		private void OnUiThread(MethodInvoker action)
		{
			try
			{
				if (IsHandleCreated && !IsDisposed)
					BeginInvoke(action);
			}
			catch (InvalidOperationException)
			{
				// The window went between the check and the call: there is nothing left to show
				// in, and the view must not take it for a lost agent.
			}
		}

		private static MenuItem TopMenu(string text, MenuItem[] items)
		{
			MenuItem menu = new MenuItem(text);
			if (items != null)
			{
				foreach (MenuItem item in items)
					menu.MenuItems.Add(item);
			}
			return menu;
		}

		/// <summary>Shows the view's title, menus and task groups as they are now.</summary>
		private void ShowView()
		{
			string name = m_view.DisplayName;
			Text = name != null ? name + " - Backup Console" : "Backup Console";

			MenuItem exit = new MenuItem("E&xit", delegate { Close(); });
			Menu = new MainMenu(new MenuItem[] {
				TopMenu("&File", new MenuItem[] { exit }),
				TopMenu("&View", m_view.ViewMenuItems),
				TopMenu("&Tools", m_view.ToolMenuItems),
				TopMenu("&Help", m_view.HelpMenuItems) });

			m_tasks.SuspendLayout();
			while (m_tasks.Controls.Count > 0)
				m_tasks.Controls[0].Dispose();
			int y = 8;
			// The groups the view returns show, but for those it made not Visible.
			TaskGroup[] groups = m_view.TaskGroups;
			foreach (TaskGroup group in groups == null ? new TaskGroup[0] : groups)
			{
				if (!group.Visible)
					continue;
				Label caption = new Label();
				caption.Text = group.Caption;
				caption.Font = m_captionFont;
				caption.SetBounds(8, y, 200, 18);
				m_tasks.Controls.Add(caption);
				y += 22;
				foreach (TaskItem item in group.Items)
				{
					item.Changed -= OnTaskChanged;
					item.Changed += OnTaskChanged;
					if (!item.Visible)
						continue;
					LinkLabel link = new LinkLabel();
					link.Text = item.Caption;
					link.Enabled = item.Enabled && item.OnClick != null;
					link.Tag = item;
					link.SetBounds(16, y, 196, 18);
					link.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e)
					{
						TaskItem clicked = (TaskItem)((Control)sender).Tag;
						clicked.OnClick(clicked, EventArgs.Empty);
					};
					m_tasks.Controls.Add(link);
					y += 20;
				}
				y += 10;
			}
			m_tasks.ResumeLayout();
		}

		private void OnTaskChanged(object sender, EventArgs e)
		{
			OnUiThread(ShowView);
		}

		private void ShowStatus()
		{
			ViewStatus status = m_view.Status;
			if (status == null)
				m_status.Text = "";
			else if (status.Progress > 0)
				m_status.Text = status.Text + "  (" + status.Progress + "%)";
			else
				m_status.Text = status.Text;
		}

		protected override void OnClosed(EventArgs e)
		{
			m_closed = true;
			Application.Idle -= CloseWhenNothingShows;
			// A view that saves nothing (the group view) leaves what another view saved.
			MemoryStream saved = new MemoryStream();
			m_view.SavePreferences(saved);
			if (saved.Length > 0)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(m_preferences));
				File.WriteAllBytes(m_preferences, saved.ToArray());
			}
			base.OnClosed(e);
		}
	}
}
