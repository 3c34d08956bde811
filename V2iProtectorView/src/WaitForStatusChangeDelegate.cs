using System;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Delegate to pass the update method name to the WaitForStatusChange method to update status progress.
	/// </summary>
	public delegate object WaitForStatusChangeDelegate();
}
