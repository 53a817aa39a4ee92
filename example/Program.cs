using System;
using System.Runtime.InteropServices;
using DrFone.iCloudProcess;

namespace Example
{
    public class Program : ILoginDelegate, IGetBackupInfoDelegate
    {
        [DllImport("icloud")]
        static extern IntPtr CreateLogInICloud();
        [DllImport("icloud")]
        static extern int GetICloudInfo(IntPtr getBackupInfoDelegate, ReleasResourceFunHandler release, out IntPtr infos);

        static int Print(string line)
        {
            Console.WriteLine(line);
            return 0;
        }

        public int LoginSuccessful() => Print("Logged in");
        public int VerifyFailure(uint errorCode) => Print("Verify failure " + errorCode);
        public int NetworkError(uint httpRespondCode, uint connectErrorCode, string detailString) => Print(detailString);
        public int BeginGetICloudInfo() => Print("Begin");
        public int GetICloudInfoProgress(uint nProgress) => Print("Progress " + nProgress);
        public int GetICloudInfoSuccess() => Print("Success");
        public int GetICloudInfoFailure(uint errorCode) => Print("Failure " + errorCode);

        static void Check(int result)
        {
            if (result != 0)
                Environment.Exit(result);
        }

        static void Main(string[] args)
        {
            var program = new Program();
            var login = (ILogInICloud)Marshal.GetObjectForIUnknown(CreateLogInICloud());
            Check(login.SetLoginDelegate(Marshal.GetComInterfaceForObject(program, typeof(ILoginDelegate))));
            Check(login.LoginICloud(args[0], args[1]));
            Check(GetICloudInfo(Marshal.GetComInterfaceForObject(program, typeof(IGetBackupInfoDelegate)),
                pointer => Marshal.Release(pointer), out IntPtr infosPointer));
            var infos = (ISnapshotInfos)Marshal.GetObjectForIUnknown(infosPointer);
            for (int index = 0; index < infos.GetCount(); index++)
            {
                var itemPointer = IntPtr.Zero;
                Check(infos.GetItem(index, ref itemPointer));
                var item = (ISnapshotInfo)Marshal.GetObjectForIUnknown(itemPointer);
                Print($"{item.GetSnapshotID()} {item.GetDeviceName()} {item.GetSystemVersion()} {item.GetSnapshotSize()} "
                    + $"{item.GetBackupTime()} {(item.IsCompleteBackup() != 0 ? "complete" : "incomplete")}");
            }
        }
    }
}
