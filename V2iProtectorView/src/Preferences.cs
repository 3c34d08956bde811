using System;

namespace V2iProtectorView
{
	/// <summary>
	/// The view's preferences as the shell stores them (XML): basic or advanced view, and the
	/// folders last used to save and restore images.
	/// </summary>
	public class Preferences
	{
		public bool Advanced;
		public string SaveImageLocalFolder;
		public string SaveImageNetworkFolder;
		public string RestoreImageLocalFolder;
		public string RestoreImageNetworkFolder;

		public Preferences()
		{
		}

		public Preferences(bool advanced, string saveImageLocalFolder, string saveImageNetworkFolder,
			string restoreImageLocalFolder, string restoreImageNetworkFolder)
		{
			Advanced = advanced;
			SaveImageLocalFolder = saveImageLocalFolder;
			SaveImageNetworkFolder = saveImageNetworkFolder;
			RestoreImageLocalFolder = restoreImageLocalFolder;
			RestoreImageNetworkFolder = restoreImageNetworkFolder;
		}
	}
}
