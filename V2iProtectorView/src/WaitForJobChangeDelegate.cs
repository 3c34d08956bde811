using System;

namespace V2iProtectorView
{
	/// <summary>
	/// Delegate used to pass a method name to WaitForJob methods defined in the API.
	/// </summary>
    public delegate void WaitForJobChangeDelegate();
}
