using PQSCHEDULERLib;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// Method that is called when a replication target volume failes a VALIDATE job due to data differences,
	/// indicating that the data on the disk has unexpected state.
	/// </summary>
	public delegate void ValidateFailedEventHandler(object sender, ValidateFailedEventArgs args);
}
