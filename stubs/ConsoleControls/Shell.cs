// Stand-in for the console shell's SDK (V2iConsoleControls): what the shell hands a view (hosts,
// settings, command line) and what a view gives the shell (menus, tasks, status, preferences).
using System;
using System.IO;
using System.Windows.Forms;

namespace V2iConsoleControls
{
	/// <summary>A computer the shell shows a view for.</summary>
	public class Host
	{
		public enum eConnectionStatus
		{
			NotConnected,
			Connecting,
			Connected,
			ConnectionError,
			ServerOnline = Connected,
			ServerOffline = ConnectionError
		}

		public delegate void HostConnectionChangedHandler(object source);

		private eConnectionStatus m_status = eConnectionStatus.NotConnected;

		public Host(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public event HostConnectionChangedHandler ConnectionChanged;

		public eConnectionStatus ConnectionStatus
		{
			get { return m_status; }
			set
			{
				bool changed = m_status != value;
				m_status = value;
				if (changed && ConnectionChanged != null)
					ConnectionChanged(this);
			}
		}
	}

	public enum TaskItemImage
	{
		Help
	}

	/// <summary>A link in the shell's task pane.</summary>
	public class TaskItem
	{
		private string m_caption;
		private bool m_enabled = true, m_visible = true;

		public TaskItem(string caption, string description, EventHandler onClick)
			: this(caption, description, onClick, -1)
		{
		}

		public TaskItem(string caption, string description, EventHandler onClick, int imageIndex)
		{
			m_caption = caption;
			Description = description;
			OnClick = onClick;
			ImageIndex = imageIndex;
		}

		public TaskItem(string caption, string description, EventHandler onClick, TaskItemImage image)
			: this(caption, description, onClick, -1)
		{
		}

		/// <summary>Raised when the caption, enabled or visible state changes.</summary>
		public event EventHandler Changed;

		public string Description { get; private set; }
		public EventHandler OnClick { get; private set; }
		public int ImageIndex { get; private set; }

		public string Caption { get { return m_caption; } set { m_caption = value; Raise(); } }
		public bool Enabled { get { return m_enabled; } set { m_enabled = value; Raise(); } }
		public bool Visible { get { return m_visible; } set { m_visible = value; Raise(); } }

		private void Raise()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>A titled group of links in the shell's task pane.</summary>
	public class TaskGroup
	{
		public TaskGroup(string caption, string description)
		{
			Caption = caption;
			Description = description;
			Items = new TaskItem[0];
			Visible = true;
		}

		public TaskGroup(string caption, string description, int imageIndex, TaskItem[] items)
			: this(caption, description)
		{
			Items = items;
		}

		public string Caption { get; private set; }
		public string Description { get; private set; }
		public TaskItem[] Items { get; set; }
		public bool Visible { get; set; }
	}

	/// <summary>The line the shell's status bar shows for a view; progress -1 shows none.</summary>
	public class ViewStatus
	{
		public ViewStatus(string text, int progress)
		{
			Text = text;
			Progress = progress;
		}

		public string Text { get; private set; }
		public int Progress { get; private set; }
	}

	public class StatusChangeEventArgs : EventArgs
	{
		public StatusChangeEventArgs(ViewStatus status)
		{
			Status = status;
		}

		public ViewStatus Status { get; private set; }
	}

	public delegate void StatusChangeHandler(object sender, StatusChangeEventArgs e);

	public delegate void ViewChangeHandler(object sender, EventArgs e);

	/// <summary>A view the shell loads: it is handed its hosts and settings and gives back its menus and tasks.</summary>
	public class ConsoleView : UserControl
	{
		/// <summary>The shell's command line, less what the shell used itself.</summary>
		public string[] CommandLineArgs { get; set; }

		public virtual COMCONFIGLib.Instance Configuration { set {} }
		public virtual Host[] Hosts { get { return new Host[0]; } set {} }
		public virtual MenuItem[] ToolMenuItems { get { return null; } }
		public virtual MenuItem[] ViewMenuItems { get { return null; } }
		public virtual MenuItem[] HelpMenuItems { get { return null; } }
		public virtual TaskGroup[] TaskGroups { get { return null; } }
		public virtual string DisplayName { get { return null; } }
		public virtual ImageList ImageList { get { return null; } }
		public virtual ViewStatus Status { get { return null; } }
		public virtual event StatusChangeHandler StatusChanged;
		public virtual event ViewChangeHandler ViewChanged;
		public virtual void LoadPreferences(Stream stream) {}
		public virtual void SavePreferences(Stream stream) {}
	}

	/// <summary>A setting a view declares, with its default value.</summary>
	public class RuntimeConfigItem
	{
		public RuntimeConfigItem(string key, string defaultValue, COMCONFIGLib.ComValidatorType validator)
		{
			Key = key;
			DefaultValue = defaultValue;
		}

		public string Key { get; private set; }
		public string DefaultValue { get; private set; }
	}

	/// <summary>Declares the settings of a view; the shell finds it and builds the configuration.</summary>
	public abstract class RuntimeConfigDefiner
	{
		public abstract RuntimeConfigItem[] Items { get; }
	}

	/// <summary>
	/// Stands in for the licence server's activation screen: no licence server can be reached,
	/// so it activates nothing and always answers false.
	/// </summary>
	public class RemoteLicenseUI
	{
		public static bool ActivateRemoteProduct(Delegate automaticActivate, Delegate manualActivate,
			Delegate getInstallationCode, Delegate getPurchaseUrl, Delegate getRegistrationUrl,
			string computerName, string sharedResourceFolder, bool offerActivation, bool showDialog)
		{
			MessageBox.Show("No licence server can be reached from " + computerName + ", so the product cannot be activated.",
				"Activate", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}
	}
}
