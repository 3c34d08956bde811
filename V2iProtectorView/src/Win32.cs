using System;

namespace V2iProtectorView
{
	/// <summary>
	/// Window style bits of static (label) controls.
	/// </summary>
	public class Win32
	{
		public const int SS_LEFT			= 0x0000;
		public const int SS_CENTER			= 0x0001;
		public const int SS_RIGHT			= 0x0002;
		public const int SS_ENDELLIPSIS		= 0x4000;
		public const int SS_PATHELLIPSIS	= 0x8000;
		public const int SS_WORDELLIPSIS	= 0xC000;
	}
}
