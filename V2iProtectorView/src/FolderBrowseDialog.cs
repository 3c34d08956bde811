/*
 * Declares the interop types for a shell folder-browse dialog. BrowseInfo is laid out sequentially
 * with an automatic character set, so its fields marshal to the native BROWSEINFO structure in
 * declaration order. BrowseFlags holds bit values that are combined into that structure's flags
 * field, and FolderID lists shell folder identifiers.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace V2iProtectorView
{
	#region BrowseInfo Stuff

	// browse info struct
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		internal struct BrowseInfo
	{
		/// <summary>
		/// Keep the field order unchanged, because sequential layout hands the fields to native
		/// code in exactly this order.
		/// </summary>
		public IntPtr			hwndOwner;
		public IntPtr			pidlRoot;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string			displayname;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string			title;
		/// <summary>
		/// Holds BrowseFlags values joined with OR and cast to int; for example,
		/// RestrictToFilesystem | NewDialogStyle gives 0x0041.
		/// </summary>
		public int				flags;
		[MarshalAs(UnmanagedType.FunctionPtr)]
		public BrowseCallBackProc callback;
		public IntPtr			lparam;
		public int				image;
	}


	// delegate for callback
	internal delegate int BrowseCallBackProc(IntPtr hwnd, int msg, IntPtr lp, IntPtr wp); 
	
	// defining high bit values
	[FlagsAttribute]
	public enum BrowseFlags
	{
		RestrictToFilesystem	= 0x0001,
		RestrictToDomain		= 0x0002,
		ShowStatusText			= 0x0004,
		RestrictToSubfolders	= 0x0008,
		ShowTextBox				= 0x0010,
		ValidateSelection		= 0x0020,
		NewDialogStyle			= 0x0040,
		BrowseIncludeURLs		= 0x0080,
		AddUsageHint			= 0x0100,
		NoNewFolderButton		= 0x0200,
		BrowseForComputer		= 0x1000,
		BrowseForPrinter		= 0x2000,
		BrowseForEverything		= 0x4000,
		ShowShareable			= 0x8000
	};

	#endregion

	#region ENUMS

	// folders
	public enum FolderID
	{
		Desktop					= 0x0,
		Printers				= 0x4,
		MyDocuments				= 0x5,
		Favorites				= 0x6,
		Recent					= 0x8,
		SendTo					= 0x9,
		StartMenu				= 0xb,
		MyComputer				= 0x11,
		NetworkNeighborhood		= 0x12,
		Templates				= 0x15,
		MyPictures				= 0x27,
		NetAndDialUpConnections	= 0x31
	}
	
	#endregion

}
