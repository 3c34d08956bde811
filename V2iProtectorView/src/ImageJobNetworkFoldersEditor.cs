using System;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Saves a job's images to a shared network folder; the agent checks the folder and asks
	/// for credentials.
	/// </summary>
	public class ImageJobNetworkFoldersEditor : ImageJobFoldersEditor
	{
		public ImageJobNetworkFoldersEditor()
		{
			RemoteContext = true;
		}

		protected override FolderID BrowseRoot
		{
			get { return FolderID.NetworkNeighborhood; }
		}

		protected override IImageLocation NewLocation(string file)
		{
			NetworkLocation location = (NetworkLocation)base.NewLocation(file);
			NetworkLocation current = CurrentLocation as NetworkLocation;
			if (current != null)
				location.NetworkUser = current.NetworkUser;
			return location;
		}
	}
}
