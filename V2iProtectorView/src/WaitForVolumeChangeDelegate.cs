using System;

using PQSCHEDULERLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Delegate to allow a callback method to be registered in the API, to support dynamic updating 
	/// of job status.
	/// </summary>
    public delegate void WaitForVolumeChangeDelegate();
}
