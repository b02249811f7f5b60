/*
 * Accepts one laser connection on a fixed TCP port and turns each received text line into an event
 * raise. Connect binds the listener once, starts an asynchronous accept and waits on a reset event
 * that AcceptCallback sets after it stores the socket and starts a background reader. The reader
 * passes each line to Dispatch, which uses reflection to find the event named by the first word,
 * converts the remaining values to that delegate's parameter types and invokes the subscribers.
 * isConn is shared between Connect, the reader thread and Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace DradaVan
{
    public partial class DradaVan : IDisposable
    {
        #region /*-----TCPServer----*/
        /// <summary>
        /// 在端口8889上等待激光器连接，最多等待timeout毫秒，返回是否已连接。
        /// 端口已被占用时抛出SocketException。
        /// </summary>
        public bool Connect(int timeout)
        {
            if (myListener == null)
            {
                TcpListener listener = new TcpListener(IPAddress.Any, port);
                listener.Start();
                // Assigned only after Start succeeds, so a failed bind leaves myListener null and
                // a later Connect tries to bind again.
                myListener = listener;
            }
            timeoutObject ??= new ManualResetEvent(false);
            // Reset on each call so an earlier Set cannot satisfy this wait.
            timeoutObject.Reset();
            myListener.BeginAcceptSocket(AcceptCallback, null);
            // The wait result is not used; the return value comes from isConn, which
            // AcceptCallback sets before signalling.
            timeoutObject.WaitOne(timeout);
            return isConn;
        }

        // 客户端连入：保存套接字和IP，启动接收线程
        private void AcceptCallback(IAsyncResult ar)
        {
            try
            {
                // Throws once Dispose has stopped the listener, which ends the pending accept.
                clientSocket = myListener.EndAcceptSocket(ar);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                return; // 监听已停止
            }
            remoteTcpServerIP = ((IPEndPoint)clientSocket.RemoteEndPoint).Address.ToString();
            isConn = true;
            // Background thread, so an open connection does not keep the process alive.
            thread_Client = new Thread(ReceiveReports) { IsBackground = true };
            thread_Client.Start();
            timeoutObject.Set();
        }

        // 逐行读取激光器的报文，直到客户端关闭
        private void ReceiveReports()
        {
            try
            {
                using StreamReader reader = new StreamReader(new NetworkStream(clientSocket, true));
                string line;
                while ((line = reader.ReadLine()) != null)
                    Dispatch(line);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // 连接已断开
            }
            // Cleared on end of stream or a read failure, so a later Connect reports the new
            // state.
            isConn = false;
        }

        /// <summary>
        /// 一行报文：回调名，后跟按委托参数顺序、以空格分隔的值；最后一个值可含空格。
        /// 找不到回调、值的个数不对或值无法转换的行被跳过。
        /// </summary>
        private void Dispatch(string line)
        {
            // Event lookup is by exact, case-sensitive name, and only public events are found.
            EventInfo info = typeof(DradaVan).GetEvent(line.Split(' ', 2)[0]);
            if (info == null)
                return;
            // Reads the event's delegate from the private field of the same name. It is null when
            // nobody has subscribed, and the line is dropped.
            Delegate handler = (Delegate)typeof(DradaVan).GetField(info.Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
            ParameterInfo[] parameters = info.EventHandlerType.GetMethod("Invoke").GetParameters();
            // Splitting into at most n+1 parts keeps spaces in the last value.
            string[] parts = line.Split(' ', parameters.Length + 1);
            // With no parameters the line is not split, so "CallBack_MCU_VersionChange now" stays
            // one part that differs from the name and is rejected. "CallBack_OMT" alone gives one
            // part instead of two.
            if (handler == null || parts.Length != parameters.Length + 1 || parts[0] != info.Name)
                return;
            object[] args;
            try
            {
                args = parameters.Select((p, i) => ConvertValue(parts[i + 1], p.ParameterType)).ToArray();
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                return;
            }
            // Subscribers run on the reader thread in the order they subscribed.
            handler.DynamicInvoke(args);
        }

        // 按不变区域性把报文中的值转换为委托参数的类型
        private static object ConvertValue(string value, Type type)
        {
            // Unknown model strings give Other rather than skipping the line.
            if (type == typeof(LaserType)) // 激光器上报型号字符串，按型号表精确查找
                return list_TypeStr_SC.Contains(value) ? LaserType.SC : list_TypeStr_MC.Contains(value) ? LaserType.MC : LaserType.Other;
            // IsDefined with a string matches names exactly, so "1" or "english" throws
            // FormatException, and Dispatch skips the line.
            if (type.IsEnum)
                return Enum.IsDefined(type, value) ? Enum.Parse(type, value) : throw new FormatException(value);
            // Checked before the array case because a queue is not an array. Each comma-separated
            // item is parsed as hex, and "0G" throws FormatException.
            if (type == typeof(Queue<byte[]>))
                return new Queue<byte[]>(value.Split(',').Select(Convert.FromHexString));
            if (type.IsArray)
            {
                string[] items = value.Split(',');
                Array array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                    array.SetValue(ConvertValue(items[i], type.GetElementType()), i);
                return array;
            }
            // Invariant culture makes "25.5" parse the same on any machine. "256" for a byte
            // throws OverflowException.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 停止监听（释放端口），关闭客户端套接字。
        /// </summary>
        public void Dispose()
        {
            // Stopping frees the port so another instance can bind it, and ends any pending
            // accept.
            myListener?.Stop();
            clientSocket?.Close();
            isConn = false;
            timeoutObject?.Dispose();
        }
        #endregion
    }
}
