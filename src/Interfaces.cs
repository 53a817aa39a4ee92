using System;
using System.Runtime.InteropServices;

namespace DrFone.iCloudProcess
{
    [Guid("589330EA-03F8-4AA2-9876-7B3C398488B2")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]//IUnknown
    public interface ILogInICloud
    {
        /// <summary>
        /// PreserveSig returns the native HRESULT as this int instead of throwing, so every caller
        /// must check it.
        /// </summary>
        [PreserveSig]
        int SetLoginDelegate(IntPtr loginDelegate);
        [PreserveSig]
        int LoginICloud([MarshalAs(UnmanagedType.BStr)] string userID, [MarshalAs(UnmanagedType.BStr)] string password);     
    }

    [Guid("B8D4B782-0535-4DC7-91F6-DFE4E6C65BB1")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILoginDelegate
    {
        [PreserveSig]
        int LoginSuccessful();
        [PreserveSig]
        int VerifyFailure(uint errorCode);
        [PreserveSig]
        int NetworkError(uint httpRespondCode, uint connectErrorCode, string detailString);
    }

    [Guid("3C1B6879-3DE8-43AE-A65C-0DD1DC9625A0")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGetBackupInfoDelegate
    {
        [PreserveSig]
        int BeginGetICloudInfo();
        [PreserveSig]
        int GetICloudInfoSuccess();
        [PreserveSig]
        int GetICloudInfoProgress(uint nProgress);
        [PreserveSig]
        int GetICloudInfoFailure(uint errorCode);
        [PreserveSig]
        int NetworkError(uint httpRespondCode, uint connectErrorCode, string detailString);

    }


    [Guid("B5F88769-0BBA-4E5C-84F3-4E04883F3DD5")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISnapshotInfo
    {
        [PreserveSig]
        int GetSnapshotID();
        /// <summary>
        /// These methods return their value directly, so any native failure code cannot reach the
        /// caller.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceName();
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSystemVersion();
        /// <summary>
        /// The size arrives as an unsigned 64-bit value and can exceed long.MaxValue.
        /// </summary>
        [PreserveSig]
        UInt64 GetSnapshotSize();
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBackupTime();
        /// <summary>
        /// This returns an int, not a bool.
        /// </summary>
        [PreserveSig]
        int IsCompleteBackup();
    }

    [Guid("E1297AA7-873E-4FD9-AA6C-16CEF399BA6C")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISnapshotInfos
    {
        [PreserveSig]
        int GetCount();
        [PreserveSig]
        int GetItem(int nIndex, ref IntPtr ppItem);
    }

    /// <summary>
    /// StdCall must match the native declaration, or the stack is corrupted when this callback
    /// returns.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ReleasResourceFunHandler(IntPtr pFunc);
}
