using System;
using PQSCHEDULERLib;
using PQV2IOBJLib;

namespace V2iProtectorView  
{
	/// <summary>
	/// Delegate used to pass a method name to the check for Job Completed status.
	/// </summary>
    public delegate object WaitForJobCompletedChangeDelegate();
}
