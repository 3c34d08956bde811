using System;

namespace V2iProtectorView
{
#region IUNKNOWN OBTAINED EVENT ARGS

	// delegate for iunknown obtained
	public delegate void IUnknownObtainedEventHandler(object sender, IUnknownObtainedEventArgs args);

	// event args for iunknown obtained event
	public class IUnknownObtainedEventArgs : EventArgs
	{
		public object comObject;

		/// <summary>
		/// The object is stored as passed. Nothing in this class releases it.
		/// </summary>
		public IUnknownObtainedEventArgs(object comObject)
			: base()
		{
			this.comObject = comObject;
		}
	}

#endregion

}
