using System;

namespace V2iProtectorView
{
	/// <summary>
	/// Chooses an image file in a shared network folder as the image to restore; the agent asks
	/// for the credentials it needs.
	/// </summary>
	public class RestoreJobNetworkFoldersEditor : RestoreJobFoldersEditor
	{
	}
}
