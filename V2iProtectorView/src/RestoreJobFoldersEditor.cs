/*
 * Takes an image file path, typed or browsed, and turns it into a restore location. Activate
 * prefills the box from the template, and Save checks the text and parses it into ImageLocation,
 * which callers read after Save returns true.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Chooses an image file in a folder as the image to restore.
	/// </summary>
	public class RestoreJobFoldersEditor : RestoreJobLocationsEditor
	{
		private System.Windows.Forms.Label m_labelLocation;
		private System.Windows.Forms.TextBox m_tbFile;
		private System.Windows.Forms.Button m_btnBrowse;

		private System.ComponentModel.Container components = null;

		public RestoreJobFoldersEditor()
		{
			InitializeComponent();

			m_labelLocation.Text = StringTable.GetString(Str.LABEL_RESTOREJOBFOLDERSEDITOR_LOCATION);
			m_btnBrowse.Text = StringTable.GetString(Str.BTN_BROWSE);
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
			this.m_tbFile = new System.Windows.Forms.TextBox();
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
			// m_tbFile
			// 
			this.m_tbFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_tbFile.Location = new System.Drawing.Point(0, 28);
			this.m_tbFile.Name = "m_tbFile";
			this.m_tbFile.Size = new System.Drawing.Size(236, 20);
			this.m_tbFile.TabIndex = 1;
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
			// RestoreJobFoldersEditor
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_labelLocation,
																		  this.m_tbFile,
																		  this.m_btnBrowse});
			this.Name = "RestoreJobFoldersEditor";
			this.Size = new System.Drawing.Size(320, 64);
			this.ResumeLayout(false);
		}
		#endregion

		public override void Activate()
		{
			// The box is prefilled only when it is empty and the template names a file, so a path
			// already entered survives another Activate.
			if (m_tbFile.Text.Length == 0 && m_LocationTemplate != null && m_LocationTemplate.NextFilename.Length > 0)
				m_tbFile.Text = m_LocationTemplate.DisplayFilename;
			// The dialog browses this computer, so when RemoteContext is set the path must be
			// typed instead.
			m_btnBrowse.Enabled = !RemoteContext;
		}

		private void OnBrowse(object sender, System.EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = StringTable.GetString(Str.LABEL_RESTOREJOBFOLDERSEDITOR_BROWSE_TITLE);
				dialog.Filter = StringTable.GetString(Str.IMAGE_FILE_FILTER_DESCRIPTION) + "|" + StringTable.GetString(Str.IMAGE_FILE_FILTER);
				dialog.InitialDirectory = ProtectorUtils.RESTORE_IMAGE_LOCAL_FOLDER;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					m_tbFile.Text = dialog.FileName;
					// The chosen file's folder is stored so the next browse opens there.
					ProtectorUtils.RESTORE_IMAGE_LOCAL_FOLDER = Path.GetDirectoryName(dialog.FileName);
				}
			}
		}

		/// <summary>
		/// True when the file name fits the image file filter, e.g. "*.*i".
		/// </summary>
		private static bool IsImageFile(string file)
		{
			string pattern = StringTable.GetString(Str.IMAGE_FILE_FILTER);
			// Example with the pattern "*.*i": the suffix is "i". For "C:\img\disk.v2i" the dot at
			// 11 lies after the last backslash at 6 and before 14, and the name ends in "i", so it
			// passes. "C:\img.d\disk" fails because its dot comes before the last backslash.
			string suffix = pattern.Substring(pattern.LastIndexOf('*') + 1);
			int dot = file.LastIndexOf('.');
			return dot > Math.Max(file.LastIndexOf('/'), file.LastIndexOf('\\')) && dot < file.Length - suffix.Length
				&& file.EndsWith(suffix, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// A file must be given, and it must be an image file.
		/// </summary>
		public override bool Save()
		{
			string file = m_tbFile.Text.Trim();
			// On failure, ImageLocation keeps its previous value and focus returns to the box. An
			// empty path gets a different message from a non-image path.
			if (file.Length == 0 || !IsImageFile(file))
			{
				MessageBox.Show(StringTable.GetString(file.Length == 0 ? Str.ERR_FOLDER_REQUIRED : Str.ERR_NOT_IMAGE_FILE),
					ParentForm != null ? ParentForm.Text : "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				m_tbFile.Focus();
				return false;
			}
			// The result of the template's Copy, not the template itself, is parsed and kept.
			IFolderLocation location = (IFolderLocation)m_LocationTemplate.Copy();
			location.Parse(file);
			m_Location = location;
			return true;
		}
	}
}
