/*
 * Runs a background loop that polls SysMana.DataTrans for incoming messages. It splits each
 * message into a sender id and a payload, sorts the payload by its first two characters, and
 * raises NewMessage with the matching MsgType. ListenMessage starts both this loop and a heartbeat
 * timer that calls SysMana.DataTrans.CheckHBTime every two seconds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace MilaVo
{
    public class SocketMsgAnalyst
    {
        
        /// <summary>
        /// Setting this to false ends the receive loop, which checks it once per pass.
        /// </summary>
        public bool isReceive = false;
        public List<string> UserLst = new List<string>();
        public System.Threading.Timer timerHB = null;
        /// <summary>
        /// Handlers are called on the receive thread, not the UI thread, so WinForms subscribers
        /// have to marshal before touching controls.
        /// </summary>
        public NewMessageHandler NewMessage;

        private void OnNewMessage(string msg, string userId, MsgType type)
        {
            if ((NewMessage != null))
            {
                NewMessage(msg, userId, type);
            }
        }

        public void ListenMessage()
        {
            //单起线程接收socket消息
            Thread thread = new Thread(new ThreadStart(GetTheadMsg));
            // A background thread does not keep the process running after the forms close.
            thread.IsBackground = true;
            // This is set before Start so the loop's first test already sees true.
            isReceive = true;
            thread.Start();

            //开启线程检测对方是否在线
            InitTimerHB();
        }

        private void GetTheadMsg()
        {
            while (isReceive)
            {
                String[] strRecvMessages = SysMana.DataTrans.ReceMessage("000000");
                // An empty batch pauses 500 ms before polling again; a non-empty batch is
                // processed right away.
                if (strRecvMessages.Length == 0) Thread.Sleep(500);

                for (int i = 0; i < strRecvMessages.Length; i++)
                {
                    string strRecvMsg = strRecvMessages[i];

                    // Splits at the first '|': "abc|PT12,34" gives user "abc" and value "PT12,34".
                    // Each message must contain '|', since IndexOf otherwise returns -1 and
                    // Substring(0, -1) throws on this thread.
                    string strUserId = strRecvMsg.Substring(0, strRecvMsg.IndexOf('|'));
                    string strValue = strRecvMsg.Substring(strRecvMsg.IndexOf('|') + 1);

                    if (strValue.Length > 0)//大于一个字符
                    {
                        AnalystMessage(strValue, strUserId);
                    }    
                }
                
            }
        }

        private void AnalystMessage(string strRecvMsg, string strUserId)
        {
            string strKey = "";
            // Payloads of two characters or fewer always go out as 消息, even "PT" or "D2" on their
            // own.
            if (strRecvMsg.Length > 2)
            {
                strKey = strRecvMsg.ToString().Substring(0, 2);
                //用户列表信息
                if (0 == strKey.CompareTo("D2"))
                {
                    // User-list payloads keep their D2 prefix; only PT payloads are stripped, so
                    // "PT12,34" reaches handlers as "12,34".
                    OnNewMessage(strRecvMsg, strUserId, MsgType.用户列表);
                }
                else if (strKey == "PT")
                {
                    strRecvMsg = strRecvMsg.Substring(2, strRecvMsg.Length - 2);
                    OnNewMessage(strRecvMsg, strUserId, MsgType.点坐标); 
                } 
                else
                {
                    OnNewMessage(strRecvMsg, strUserId, MsgType.消息);
                }
            }
            else
            {
                OnNewMessage(strRecvMsg, strUserId, MsgType.消息);  
            }
    
        }

        private void InitTimerHB()
        {
            TimerCallback tcbHB = new TimerCallback(CheckHBTime);
            // A due time of 0 runs the first check at once, then every 2000 ms on a thread-pool
            // thread. The field keeps the timer referenced.
            timerHB = new System.Threading.Timer(tcbHB, null, 0, 2000);// 2秒检测一次心跳确认对方是否在线
        }

        public void CheckHBTime(Object statu)
        { 
            SysMana.DataTrans.CheckHBTime();       
        }
  
    }
}
