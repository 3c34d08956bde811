using System;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Edits a shared network folder as the default image location; the folder is checked by
	/// the agent, not here.
	/// </summary>
	public class NetworkFolderLocationEditor : FolderLocationEditor
	{
		public NetworkFolderLocationEditor()
		{
			RemoteContext = true;
		}

		internal override Str LocationLabel
		{
			get { return Str.LABEL_NETWORKFOLDERLOCATIONEDITOR_LOCATION; }
		}

		protected override FolderID BrowseRoot
		{
			get { return FolderID.NetworkNeighborhood; }
		}
	}
}
