using System;
using System.Windows.Forms;

namespace V2iProtectorView
{
	/// <summary>
	/// Lets the user pick a folder, starting at InitFolderPath. On this platform it shows the
	/// Windows Forms folder dialog, so BrowseFlags and RootFolder only describe the request.
	/// </summary>
	public class ShellFolderBrowser
	{
		private string m_sTitle = "";
		private string m_sInitFolderPath = "";
		private string m_sSelectedPath = "";
		private BrowseFlags m_BrowseFlags;
		private FolderID m_RootFolder;

		public string Title
		{
			set { m_sTitle = value; }
		}

		public BrowseFlags BrowseFlags
		{
			set { m_BrowseFlags = value; }
		}

		public FolderID RootFolder
		{
			set { m_RootFolder = value; }
		}

		public string InitFolderPath
		{
			set { m_sInitFolderPath = value; }
		}

		public string SelectedPath
		{
			get { return m_sSelectedPath; }
		}

		/// <summary>
		/// True when the user chose a folder with OK.
		/// </summary>
		public bool ShowDialog()
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.Description = m_sTitle;
				dialog.ShowNewFolderButton = (m_BrowseFlags & BrowseFlags.NoNewFolderButton) == 0;
				if (m_sInitFolderPath != null)
					dialog.SelectedPath = m_sInitFolderPath;
				if (dialog.ShowDialog() != DialogResult.OK)
					return false;
				m_sSelectedPath = dialog.SelectedPath;
				return true;
			}
		}
	}
}
