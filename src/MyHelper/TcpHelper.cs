/*
 * Implements CommPort over a TCP socket with Windows keep-alive settings. Connecting is
 * asynchronous with a bounded wait: 500 ms in open and 5 s in reopen. Received bytes come from a
 * single outstanding BeginReceive whose callback appends to rcv_buf under rcv_lock. receive starts
 * that read when none is pending, then hands over and clears the buffer. Sending is
 * fire-and-forget, and sync_send reconnects first when the socket has dropped.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Linq;
using System.Net.Sockets;
using System.IO.Ports;
using System.Threading;

namespace MyHelper
{
    /// <summary>
    /// CommPort over a TCP socket. The param of sync_send is ignored, and clean_rcv_buf drops
    /// the bytes that no receive call has taken yet.
    /// </summary>
    class TcpHelper : CommPort
    {
        List<byte> rcv_buf;
        string ip;
        int port;
        System.Net.Sockets.TcpClient tcp_client;
        System.Net.Sockets.NetworkStream stream;
        System.Net.Sockets.Socket socket = null;

        int reconnect_cnt = 0;

        /// <summary>
        /// Exceptions from open are swallowed, so a failed connect only shows as is_open being
        /// false.
        /// </summary>
        public TcpHelper(string ip, int port)
        {
            try
            {
                this.ip = ip;
                this.port = port;
                open();
            }
            catch (Exception e)
            { }
        }
        /// <summary>
        /// Builds the three 32-bit values of the tcp_keepalive structure for
        /// IOControlCode.KeepAliveValues: enabled, first probe after 3000 ms idle, then a probe
        /// every 500 ms.
        /// </summary>
        private byte[] GetKeepAliveData()
        {
            uint dummy = 0;            
            byte[] keepAlive = new byte[System.Runtime.InteropServices.Marshal.SizeOf(dummy) * 3];

            BitConverter.GetBytes((uint)1).CopyTo(keepAlive, 0);                //SizeOf(onoff)
            BitConverter.GetBytes((uint)3000).CopyTo(keepAlive, Marshal.SizeOf(dummy));  //SizeOf(keepalivetime)
            BitConverter.GetBytes((uint)500).CopyTo(keepAlive, Marshal.SizeOf(dummy) * 2);//SizeOf(keepaliveinterval)
            return keepAlive;
        }
        public bool open()
        {
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.ReceiveTimeout = 100;
                socket.IOControl(IOControlCode.KeepAliveValues, GetKeepAliveData(), null);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, true);
                IAsyncResult result = socket.BeginConnect(ip, port, null, null);
                // Waits at most 500 ms; is_open is read right after the wait, even if the connect
                // finishes later.
                result.AsyncWaitHandle.WaitOne(500, true);
            }
            catch (Exception e)
            {

            }

            is_open = socket.Connected;

            return socket.Connected;
        }

        /// <summary>
        /// Leaves a connected socket alone. Otherwise it closes the old socket and gives a fresh
        /// one up to 5 s to connect. reconnect_cnt is reset on success and then raised by the log
        /// line, which runs on every call.
        /// </summary>
        public override bool reopen()
        {
            if(socket == null || socket.Connected == false)
            {
                close();
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.ReceiveTimeout = 100;
                socket.IOControl(IOControlCode.KeepAliveValues, GetKeepAliveData(), null);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, true);
                IAsyncResult result = socket.BeginConnect(ip, port, null, null);
                result.AsyncWaitHandle.WaitOne(5000, false);
                if(socket.Connected)
                {
                    reconnect_cnt = 0;
                }
                is_open = socket.Connected;
            }

            Console.WriteLine("TCP重连" + reconnect_cnt++ + "此");

            return socket.Connected;
        }


        /// <summary>
        /// Shuts down and closes any socket and sets it to null. Errors are swallowed and the
        /// result is true in every case, so callers learn nothing from it.
        /// </summary>
        public override bool close()
        {
            try
            {
                if (socket != null)
                {
                    // An unconnected socket refuses Shutdown, and it still has to be closed.
                    if (socket.Connected)
                    {
                        socket.Shutdown(SocketShutdown.Both);
                        socket.Disconnect(true);
                    }
                    socket.Close();
                    socket = null;
                }
            }
            catch (Exception e)
            {

            }
            is_open = false;

            return true;
        }

        /// <summary>
        /// Bytes from a BeginReceive that is already pending are still added after this, since its
        /// callback creates a new list.
        /// </summary>
        public override bool clean_rcv_buf()
        {
            lock (rcv_lock)
            {
                rcv_buf = null;
            }
            return true;
        }
        /// <summary>
        /// Set while a BeginReceive is pending; its bytes wait in rcv_buf until a receive call
        /// takes them, so bytes that arrive between two calls are kept.
        /// </summary>
        bool rcv_pending = false;
        readonly object rcv_lock = new object();
        /// <summary>
        /// param is the longest wait in 1 ms steps. The method returns null when nothing arrived in
        /// that time, and what arrived since the last call otherwise.
        /// </summary>
        public override List<byte> receive(object param)
        {
            int cnt = 0;

            if (socket.Connected)
            {
                try
                {
                    //开始接收数据
                    if (rcv_pending == false)
                    {
                        rcv_pending = true;
                        byte[] container = new byte[4096];
                        Socket rcv_socket = socket;
                        // The callback keeps its own socket reference, so a later reopen that
                        // replaces socket does not redirect it. A zero-length read, as when the
                        // peer closes, adds nothing but still clears rcv_pending, so the next call
                        // starts another read.
                        rcv_socket.BeginReceive(container, 0, container.Length, SocketFlags.None, asyncResult =>
                        {

                            try
                            {
                                int length = rcv_socket.EndReceive(asyncResult);
                                if (length > 0)
                                {
                                    lock (rcv_lock)
                                    {
                                        if (rcv_buf == null)
                                            rcv_buf = new List<byte>();
                                        rcv_buf.AddRange(container.Take(length));
                                    }
                                }
                            }
                            catch (Exception e)
                            {

                            }
                            rcv_pending = false;
                        }, null);
                    }
                }
                catch (Exception e)
                {
                    rcv_pending = false;
                }

                // Convert.ToInt32 turns a null param into 0, so callers passing 0 or null take
                // only what is already buffered. Otherwise the loop polls once per millisecond
                // until data arrives or max_cnt tries have passed.
                int max_cnt = Convert.ToInt32(param);
                while (rcv_buf == null && cnt++ < max_cnt)
                {
                    System.Threading.Thread.Sleep(1);
                }

                Console.WriteLine("max cnt:" + max_cnt.ToString() + ",cnt:" + cnt.ToString());
            }

            // Also reached when the socket is not connected; it then returns whatever was left
            // from earlier reads.
            lock (rcv_lock)
            {
                List<byte> buf = rcv_buf;
                rcv_buf = null;
                return buf;
            }
        }

        /// <summary>
        /// Returns true whatever happens; the write completes in the background and its errors are
        /// swallowed.
        /// </summary>
        public bool send(List<byte> buf)
        {
            try
            {
                byte[] container = buf.ToArray();
                socket.BeginSend(container, 0, buf.Count, SocketFlags.None,
                        asyncResult =>
                        {
                            try
                            {
                                socket.EndSend(asyncResult);
                            }
                            catch (Exception e)
                            { }
                        }, null); //BeginSend是异步的
            }
            catch (Exception e)
            { }

            return true;
        }

        /// <summary>
        /// The result is the connection state after the attempt, not proof that the bytes were
        /// delivered.
        /// </summary>
        public override bool sync_send(List<byte> buf, object param)
        {
            if (socket.Connected == false)
            {
                is_open = false;
                if (reopen())
                {
                    send(buf);
                }
            }
            else
            {
                send(buf);
            }
            return socket.Connected;
        }

        public override bool sync_raw_send(uint id, uint add_pos, List<byte> buf)
        {
            return false;
        }

        public override void set_filter(uint rcv_id, uint mask_id)
        {

        }
    }
}
