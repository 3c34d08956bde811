/*
 * Declares callback signatures; the four string-returning delegates marshal every argument and
 * result as null-terminated UTF-16 (LPWStr) strings, so they can cross a native interop boundary.
 */
using System;
using System.Runtime.InteropServices;

namespace V2iProtectorView
{
    public delegate void ConnectDelegate(string host);
    public delegate void RescanDelegate();

    public delegate void ShowItemsInvoker(object[] items);

    /// <summary>
    /// The return attribute applies to the result, so the native side must hand back a
    /// wide-character string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.LPWStr)]
    public delegate String GetInstallationCodeFunc([MarshalAs(UnmanagedType.LPWStr)] String serialNumber);

    [return: MarshalAs(UnmanagedType.LPWStr)]
    public delegate String GetUrlFunc();

    [return: MarshalAs(UnmanagedType.LPWStr)]
    public delegate String RemoteManualActivateFunc([MarshalAs(UnmanagedType.LPWStr)] String serialNumber, [MarshalAs(UnmanagedType.LPWStr)] String activationCode);

    [return: MarshalAs(UnmanagedType.LPWStr)]
    public delegate String RemoteBackgroundActivateFunc([MarshalAs(UnmanagedType.LPWStr)] String serialNumber);
}
