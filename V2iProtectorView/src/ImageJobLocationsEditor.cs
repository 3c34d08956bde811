using System;
using System.Collections;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Base of the editors for where a job saves its images (one per kind of location). It lists
	/// one image file name per volume, which the user may rename; Save checks the names and
	/// builds ImageLocations, one per volume in the order of Volumes.
	/// </summary>
	public class ImageJobLocationsEditor : System.Windows.Forms.UserControl
	{
		private const int MAX_FILENAME_LENGTH = 64;

		protected System.Windows.Forms.Panel m_panelLocation;
		private System.Windows.Forms.ListView m_listFiles;
		private System.Windows.Forms.ColumnHeader m_colFile;
		private System.Windows.Forms.ColumnHeader m_colVolume;
		private System.Windows.Forms.Button m_btnRename;

		private Volume[] m_Volumes = new Volume[0];
		private IImageLocation[] m_Locations = null;
		private IImageLocation m_LocationTemplate = null;
		private string[] m_Files = null;
		private bool m_bRemoteContext = false;

		public ImageJobLocationsEditor()
		{
			InitializeComponent();

			m_colFile.Text = StringTable.GetString(Str.COL_IMAGEJOBFOLDERSEDITOR_FILE);
			m_colVolume.Text = StringTable.GetString(Str.COL_IMAGEJOBFOLDERSEDITOR_VOLUME);
			m_btnRename.Text = StringTable.GetString(Str.BTN_IMAGEJOBFOLDERSEDITOR_RENAME);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.m_panelLocation = new System.Windows.Forms.Panel();
			this.m_listFiles = new System.Windows.Forms.ListView();
			this.m_colFile = new System.Windows.Forms.ColumnHeader();
			this.m_colVolume = new System.Windows.Forms.ColumnHeader();
			this.m_btnRename = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_panelLocation
			// 
			this.m_panelLocation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_panelLocation.Location = new System.Drawing.Point(0, 0);
			this.m_panelLocation.Name = "m_panelLocation";
			this.m_panelLocation.Size = new System.Drawing.Size(320, 56);
			this.m_panelLocation.TabIndex = 0;
			// 
			// m_listFiles
			// 
			this.m_listFiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_listFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.m_colFile,
																						  this.m_colVolume});
			this.m_listFiles.FullRowSelect = true;
			this.m_listFiles.HideSelection = false;
			this.m_listFiles.LabelEdit = true;
			this.m_listFiles.Location = new System.Drawing.Point(0, 60);
			this.m_listFiles.MultiSelect = false;
			this.m_listFiles.Name = "m_listFiles";
			this.m_listFiles.Size = new System.Drawing.Size(236, 100);
			this.m_listFiles.TabIndex = 1;
			this.m_listFiles.View = System.Windows.Forms.View.Details;
			this.m_listFiles.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.OnAfterLabelEdit);
			// 
			// m_colFile
			// 
			this.m_colFile.Width = 130;
			// 
			// m_colVolume
			// 
			this.m_colVolume.Width = 100;
			// 
			// m_btnRename
			// 
			this.m_btnRename.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.m_btnRename.Location = new System.Drawing.Point(244, 60);
			this.m_btnRename.Name = "m_btnRename";
			this.m_btnRename.Size = new System.Drawing.Size(75, 24);
			this.m_btnRename.TabIndex = 2;
			this.m_btnRename.Click += new System.EventHandler(this.OnRename);
			// 
			// ImageJobLocationsEditor
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_panelLocation,
																		  this.m_listFiles,
																		  this.m_btnRename});
			this.Name = "ImageJobLocationsEditor";
			this.Size = new System.Drawing.Size(320, 160);
			this.ResumeLayout(false);
		}
		#endregion

		public Volume[] Volumes
		{
			get { return m_Volumes; }
			set { m_Volumes = value; }
		}

		/// <summary>
		/// Set to the job's locations of this kind; after Save, the locations to save to.
		/// </summary>
		public IImageLocation[] ImageLocations
		{
			get { return m_Locations; }
			set { m_Locations = value; m_Files = null; }
		}

		public IImageLocation ImageLocationTemplate
		{
			get { return m_LocationTemplate; }
			set { m_LocationTemplate = value; }
		}

		public bool RemoteContext
		{
			get { return m_bRemoteContext; }
			set { m_bRemoteContext = value; }
		}

		/// <summary>
		/// The location to show in the fields above the file list: the job's first one, else the
		/// template.
		/// </summary>
		protected IImageLocation CurrentLocation
		{
			get { return m_Locations != null && m_Locations.Length > 0 && m_Locations[0] != null ? m_Locations[0] : m_LocationTemplate; }
		}

		/// <summary>
		/// Fills the file list: names typed earlier, else the job's, else one made from the volume.
		/// </summary>
		public virtual void Activate()
		{
			if (m_Files == null || m_Files.Length != m_Volumes.Length)
			{
				m_Files = new string[m_Volumes.Length];
				for (int i = 0; i < m_Volumes.Length; i++)
				{
					if (m_Locations != null && i < m_Locations.Length && m_Locations[i] != null && m_Locations[i].NextFilename.Length > 0)
						m_Files[i] = m_Locations[i].NextFilename;
					else
						m_Files[i] = (m_Volumes[i].Mounted ? m_Volumes[i].MountPoint.Substring(0, 1) + "_Drive" : m_Volumes[i].DisplayName)
							+ StringTable.GetString(Str.IMAGE_FILE_EXTENSION);
				}
			}
			m_listFiles.Items.Clear();
			for (int i = 0; i < m_Volumes.Length; i++)
			{
				ListViewItem item = new ListViewItem(m_Files[i]);
				item.SubItems.Add(m_Volumes[i].DisplayName);
				m_listFiles.Items.Add(item);
			}
		}

		/// <summary>
		/// Keeps what was typed while another kind of location is shown.
		/// </summary>
		public virtual void SaveLocationInfo()
		{
		}

		private void OnRename(object sender, System.EventArgs e)
		{
			if (m_listFiles.SelectedItems.Count > 0)
				m_listFiles.SelectedItems[0].BeginEdit();
		}

		private void OnAfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			if (e.Label != null)
				m_Files[e.Item] = e.Label.Trim();
		}

		/// <summary>
		/// Sets the file name of the volume at the index, as a rename in the list does.
		/// </summary>
		public void SetFilename(int index, string name)
		{
			m_Files[index] = name;
			m_listFiles.Items[index].Text = name;
		}

		/// <summary>
		/// The message for a file name that cannot be used, or null.
		/// </summary>
		private static string CheckFilename(string name)
		{
			if (name.Length > MAX_FILENAME_LENGTH)
				return StringTable.GetString(Str.ERR_FILENAME_TOO_LONG);
			foreach (char c in name)
			{
				if (c > 127 || c < 32 || "/\\:*?\"<>|".IndexOf(c) >= 0)
					return StringTable.GetString(Str.ERR_FILENAME_INVALID_CHARACTERS);
			}
			if (name.Trim('.', ' ').Length == 0)
				return StringTable.GetString(Str.ERR_FILENAME_INVALID);
			return null;
		}

		/// <summary>
		/// Checks the fields above the file list; false keeps the wizard on its page.
		/// </summary>
		protected virtual bool CheckLocation()
		{
			return true;
		}

		/// <summary>
		/// The location for one volume's image file.
		/// </summary>
		protected virtual IImageLocation NewLocation(string file)
		{
			IImageLocation location = (IImageLocation)m_LocationTemplate.Copy();
			IFolderLocation folder = location as IFolderLocation;
			if (folder != null)
				folder.Parse(folder.Path + "/" + file);
			return location;
		}

		protected void ShowError(string message)
		{
			MessageBox.Show(message, ParentForm != null ? ParentForm.Text : "", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public bool Save()
		{
			if (m_Files == null)
				Activate();
			SaveLocationInfo();
			if (!CheckLocation())
				return false;
			Hashtable names = new Hashtable(StringComparer.OrdinalIgnoreCase);
			for (int i = 0; i < m_Files.Length; i++)
			{
				string error = CheckFilename(m_Files[i]);
				if (error == null && names.ContainsKey(m_Files[i]))
					error = StringTable.GetString(Str.ERR_UNIQUE_FILENAMES);
				if (error != null)
				{
					ShowError(error);
					m_listFiles.Focus();
					return false;
				}
				names[m_Files[i]] = m_Files[i];
			}
			IImageLocation[] locations = new IImageLocation[m_Files.Length];
			for (int i = 0; i < m_Files.Length; i++)
				locations[i] = NewLocation(m_Files[i]);
			m_Locations = locations;
			return true;
		}

		public override string ToString()
		{
			return m_LocationTemplate != null ? m_LocationTemplate.DisplayName : base.ToString();
		}
	}
}
