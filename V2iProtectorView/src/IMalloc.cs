/*
 * Declares the COM IMalloc allocator interface by its well-known IID. PreserveSig makes each
 * method return the native result directly instead of turning a failure into an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace V2iProtectorView
{
	/// <summary>
	/// Memory allocator interface
	/// </summary>
	[ComImport, Guid("00000002-0000-0000-C000-000000000046"),
	InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IMalloc
	{
		[PreserveSig]
		IntPtr Alloc(IntPtr cb);

		[PreserveSig]
		IntPtr Realloc(IntPtr pv, IntPtr cb);

		[PreserveSig]
		void Free(IntPtr pv);

		[PreserveSig]
		IntPtr GetSize(IntPtr pv);

		[PreserveSig]
		int DidAlloc(IntPtr pv);	   

		[PreserveSig]
		void HeapMinimize();
	}
}
