using System;

namespace V2iProtectorView
{
	/// <summary>
	/// Arguments of ValidateFailedEventHandler.
	/// </summary>
	public class ValidateFailedEventArgs : EventArgs
	{
	}
}
