/*
 * Opens a connection to a remote share through mpr.dll when constructed, throwing Win32Exception
 * with the returned error code on failure, and cancels it in Dispose, so share access belongs
 * inside a using block around the instance.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Runtime.InteropServices;

namespace SysBackUpp
{
    /// <summary>
    /// Connects a network share with the given credentials for as long as it is not disposed
    /// (Windows networking in mpr.dll).
    /// </summary>
    public class NetworkConnection : IDisposable
    {
        private readonly string networkName;

        public NetworkConnection(string networkName, NetworkCredential credentials)
        {
            this.networkName = networkName;
            NetResource netResource = new NetResource { Scope = 2, ResourceType = 1, DisplayType = 3, RemoteName = networkName };
            string userName = string.IsNullOrEmpty(credentials.Domain) ? credentials.UserName : credentials.Domain + @"\" + credentials.UserName;
            int result = WNetAddConnection2(netResource, credentials.Password, userName, 0);
            if (result != 0)
            {
                throw new Win32Exception(result);
            }
        }

        public void Dispose()
        {
            // With force set to true the connection is dropped even if files on the share are
            // still open; the returned code is not checked.
            WNetCancelConnection2(networkName, 0, true);
        }

        [DllImport("mpr.dll")]
        private static extern int WNetAddConnection2(NetResource netResource, string password, string username, int flags);

        [DllImport("mpr.dll")]
        private static extern int WNetCancelConnection2(string name, int flags, bool force);

        /// <summary>
        /// Sequential layout keeps the fields in the order the native NETRESOURCE structure
        /// expects; Usage, LocalName, Comment and Provider stay 0 or null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class NetResource
        {
            public int Scope;
            public int ResourceType;
            public int DisplayType;
            public int Usage;
            public string LocalName;
            public string RemoteName;
            public string Comment;
            public string Provider;
        }
    }
}
