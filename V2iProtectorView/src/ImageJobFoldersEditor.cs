/*
 * Puts a folder box and a Browse button in the base editor's location panel. Activate fills the
 * box from the job's first location or the template, CheckLocation reuses
 * FolderLocationEditor.CheckFolder, and NewLocation joins the folder with each volume's file name
 * in a copy of the template.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Saves a job's images to a folder on the agent's computer, one file per volume.
	/// </summary>
	public class ImageJobFoldersEditor : ImageJobLocationsEditor
	{
		private System.Windows.Forms.Label m_labelLocation;
		protected System.Windows.Forms.TextBox m_tbFolder;
		private System.Windows.Forms.Button m_btnBrowse;

		public ImageJobFoldersEditor()
		{
			InitializeComponent();

			m_labelLocation.Text = StringTable.GetString(Str.LABEL_IMAGEJOBFOLDERSEDITOR_LOCATION);
			m_btnBrowse.Text = StringTable.GetString(Str.BTN_BROWSE);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.m_labelLocation = new System.Windows.Forms.Label();
			this.m_tbFolder = new System.Windows.Forms.TextBox();
			this.m_btnBrowse = new System.Windows.Forms.Button();
			// 
			// m_labelLocation
			// 
			this.m_labelLocation.Location = new System.Drawing.Point(0, 8);
			this.m_labelLocation.Name = "m_labelLocation";
			this.m_labelLocation.Size = new System.Drawing.Size(300, 16);
			this.m_labelLocation.TabIndex = 0;
			// 
			// m_tbFolder
			// 
			this.m_tbFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_tbFolder.Location = new System.Drawing.Point(0, 28);
			this.m_tbFolder.Name = "m_tbFolder";
			this.m_tbFolder.Size = new System.Drawing.Size(236, 20);
			this.m_tbFolder.TabIndex = 1;
			// 
			// m_btnBrowse
			// 
			this.m_btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.m_btnBrowse.Location = new System.Drawing.Point(244, 26);
			this.m_btnBrowse.Name = "m_btnBrowse";
			this.m_btnBrowse.Size = new System.Drawing.Size(75, 24);
			this.m_btnBrowse.TabIndex = 2;
			this.m_btnBrowse.Click += new System.EventHandler(this.OnBrowse);
			this.m_panelLocation.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.m_labelLocation,
																						  this.m_tbFolder,
																						  this.m_btnBrowse});
		}
		#endregion

		protected virtual FolderID BrowseRoot
		{
			get { return FolderID.MyComputer; }
		}

		public override void Activate()
		{
			base.Activate();
			IFolderLocation folder = CurrentLocation as IFolderLocation;
			// The box is filled only while it is empty, so text typed before the page was shown
			// again is kept.
			if (m_tbFolder.Text.Length == 0 && folder != null)
				m_tbFolder.Text = folder.Path;
			// Browsing is turned off in a remote context.
			m_btnBrowse.Enabled = !RemoteContext;
		}

		private void OnBrowse(object sender, System.EventArgs e)
		{
			string folder = ProtectorUtils.ShellBrowseForFolder(ParentForm, m_labelLocation.Text.Replace("&", ""),
				BrowseFlags.RestrictToFilesystem, BrowseRoot, false, m_tbFolder.Text);
			if (folder != null)
				m_tbFolder.Text = folder;
		}

		/// <summary>
		/// A folder must be given; on this computer it must exist.
		/// </summary>
		protected override bool CheckLocation()
		{
			return FolderLocationEditor.CheckFolder(m_tbFolder, RemoteContext);
		}

		protected override IImageLocation NewLocation(string file)
		{
			IFolderLocation location = (IFolderLocation)ImageLocationTemplate.Copy();
			// Trailing slashes are trimmed and one '/' joins folder and file: "D:\Backups\\" with
			// file "a" gives "D:\Backups/a".
			location.Parse(m_tbFolder.Text.Trim().TrimEnd('/', '\\') + "/" + file);
			return location;
		}
	}
}
