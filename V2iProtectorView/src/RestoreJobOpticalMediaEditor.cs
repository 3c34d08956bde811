using System;

namespace V2iProtectorView
{
	/// <summary>
	/// Restores from optical media in the agent's drive: there is nothing to edit.
	/// </summary>
	public class RestoreJobOpticalMediaEditor : RestoreJobLocationsEditor
	{
	}
}
