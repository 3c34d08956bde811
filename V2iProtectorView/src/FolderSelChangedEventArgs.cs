using System;
using System.Windows.Forms;

namespace V2iProtectorView
{
#region FOLDER sel changed EVENT ARGS

	// delegate for folder sel changed
	public delegate void FolderSelChangedEventHandler(object sender, FolderSelChangedEventArgs e);

	// event args for folder sel changed event
	public class FolderSelChangedEventArgs : EventArgs
	{
		public IntPtr Item;
		public IntPtr Folder;
		public string Path;

		/// <summary>
		/// The fields are public and set as given. The pointers are stored only, not copied or
		/// freed here.
		/// </summary>
		public FolderSelChangedEventArgs(IntPtr item, IntPtr folder, string path)
			: base()
		{
			this.Item = item;
			this.Folder = folder;
			this.Path = path;
		}
	}

#endregion

}
