/*
 * Keeps a folder path in a text box with a Browse button: the text is loaded from m_Location when
 * the control loads, each edit reports a property change, and Save checks the text and stores a
 * new location parsed from it. The static CheckFolder is shared with the job folder editor.
 * Subclasses change the caption and the browse root through the two virtual properties.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Edits a folder on the agent's computer as the default image location.
	/// </summary>
	public class FolderLocationEditor : LocationEditor
	{
		protected System.Windows.Forms.Label m_labelLocation;
		protected System.Windows.Forms.TextBox m_tbFolder;
		protected System.Windows.Forms.Button m_btnBrowse;

		private System.ComponentModel.Container components = null;

		public FolderLocationEditor()
		{
			InitializeComponent();

			// LocationLabel is virtual and read in the constructor, so a subclass's override is
			// used here before that subclass's own constructor body runs.
			m_labelLocation.Text = StringTable.GetString(LocationLabel);
			m_btnBrowse.Text = StringTable.GetString(Str.BTN_BROWSE);
		}

		internal virtual Str LocationLabel
		{
			get { return Str.LABEL_FOLDERLOCATIONEDITOR_LOCATION; }
		}

		protected virtual FolderID BrowseRoot
		{
			get { return FolderID.MyComputer; }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.m_labelLocation = new System.Windows.Forms.Label();
			this.m_tbFolder = new System.Windows.Forms.TextBox();
			this.m_btnBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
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
			this.m_tbFolder.TextChanged += new System.EventHandler(this.OnFolderChanged);
			// 
			// m_btnBrowse
			// 
			this.m_btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.m_btnBrowse.Location = new System.Drawing.Point(244, 26);
			this.m_btnBrowse.Name = "m_btnBrowse";
			this.m_btnBrowse.Size = new System.Drawing.Size(75, 24);
			this.m_btnBrowse.TabIndex = 2;
			this.m_btnBrowse.Click += new System.EventHandler(this.OnBrowse);
			// 
			// FolderLocationEditor
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_labelLocation,
																		  this.m_tbFolder,
																		  this.m_btnBrowse});
			this.Name = "FolderLocationEditor";
			this.Size = new System.Drawing.Size(320, 64);
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);
		}
		#endregion

		private void OnLoad(object sender, System.EventArgs e)
		{
			// A location of any other kind leaves the box empty.
			IFolderLocation folder = m_Location as IFolderLocation;
			if (folder != null)
				m_tbFolder.Text = folder.Path;
			m_btnBrowse.Enabled = !RemoteContext;
		}

		private void OnFolderChanged(object sender, System.EventArgs e)
		{
			OnPropertiesChanged();
		}

		private void OnBrowse(object sender, System.EventArgs e)
		{
			// The ampersands are removed because in the label they mark an access key and would
			// show as text in the dialog; a null result leaves the box unchanged.
			string folder = ProtectorUtils.ShellBrowseForFolder(ParentForm, m_labelLocation.Text.Replace("&", ""),
				BrowseFlags.RestrictToFilesystem, BrowseRoot, false, m_tbFolder.Text);
			if (folder != null)
				m_tbFolder.Text = folder;
		}

		/// <summary>
		/// A folder must be given in the box; on this computer it must exist. Otherwise it says
		/// so and returns false.
		/// </summary>
		internal static bool CheckFolder(TextBox box, bool remoteContext)
		{
			string folder = box.Text.Trim();
			// Existence is checked only outside a remote context: there, any text that is not
			// empty after trimming passes without a lookup.
			if (folder.Length == 0 || (!remoteContext && !Directory.Exists(folder)))
			{
				Form parent = box.FindForm();
				MessageBox.Show(StringTable.GetString(folder.Length == 0 ? Str.ERR_FOLDER_REQUIRED : Str.ERR_NO_PATH),
					parent != null ? parent.Text : "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				box.Focus();
				return false;
			}
			return true;
		}

		public override bool Save()
		{
			if (!CheckFolder(m_tbFolder, RemoteContext))
				return false;
			// Parsing into a copy means m_Location is replaced only after Parse returns.
			IFolderLocation location = (IFolderLocation)m_Location.Copy();
			// Trailing slashes of either kind are trimmed and exactly one '/' added: "C:\Images\\"
			// becomes "C:\Images/".
			location.Parse(m_tbFolder.Text.Trim().TrimEnd('/', '\\') + "/");
			m_Location = location;
			return true;
		}
	}
}
