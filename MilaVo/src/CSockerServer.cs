/*
 * Declares P/Invoke entry points into the native SockServer.dll for opening and closing a server,
 * connecting, sending and receiving messages and files, and querying a file's state.
 * CharSet.Unicode makes every string cross as UTF-16, and each call hands back the native int
 * result as it is.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace MilaVo
{
    public static class CSockerServer
    {
        [DllImport("SockServer.dll", EntryPoint = "OpenServer", CharSet = CharSet.Unicode)]
        public static extern int OpenServer(string path, string strip, int port);

        [DllImport("SockServer.dll", EntryPoint = "ConnectServer", CharSet = CharSet.Unicode)]
        public static extern int ConnectServer(string struser, string strPass, string strip, int port, int time);

        /// <summary>
        /// msg_len is a C# long, so it crosses as a 64-bit integer.
        /// </summary>
        [DllImport("SockServer.dll", EntryPoint = "SendMsg", CharSet = CharSet.Unicode)]
        public static extern int SendMsg(string user_id, string msg, long msg_len);

        [DllImport("SockServer.dll", EntryPoint = "ListenMsg", CharSet = CharSet.Unicode)]
        public static extern int ListenMsg(ref int msg_len);

        [DllImport("SockServer.dll", EntryPoint = "SendFile", CharSet = CharSet.Unicode)]
        public static extern int SendFile(string user_id, string file_path, string file_name);

        [DllImport("SockServer.dll", EntryPoint = "RecvFile", CharSet = CharSet.Unicode)]
        public static extern int RecvFile(string user_id, string file_path, string file_name);

        [DllImport("SockServer.dll", EntryPoint = "QueryFileState", CharSet = CharSet.Unicode)]
        public static extern int QueryFileState(string tszFileName);

        /// <summary>
        /// RecvMsg writes into both StringBuilders, so each needs enough Capacity before the call;
        /// len is passed by reference so the native side can read and change it.
        /// </summary>
        [DllImport("SockServer.dll", EntryPoint = "RecvMsg", CharSet = CharSet.Unicode)]
        public static extern int RecvMsg(StringBuilder strU, StringBuilder msg_buf, ref int len);

        [DllImport("SockServer.dll", EntryPoint = "ReleaeConnect", CharSet = CharSet.Unicode)]
        public static extern int ReleaeConnect();

        [DllImport("SockServer.dll", EntryPoint = "CloseServer", CharSet = CharSet.Unicode)]
        public static extern int CloseServer();
    }
}
