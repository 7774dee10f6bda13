/*
 * Implements CommPort over a serial port opened in the constructor with no handshake, infinite
 * read and write timeouts and a 4096-byte read buffer. A failed open shows an error box through
 * message_show and leaves port null, which every method checks. sync_send clears both buffers
 * before writing, so bytes left from earlier traffic do not reach the next receive. receive never
 * waits and ignores its param.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using static Common.Globals;

namespace MyHelper
{
    class UartHelper : CommPort
    {
        SerialPort port;

        public UartHelper(string port, int buad_rate, Parity parity = Parity.None
            , int data_bits = 8, StopBits stop_bits = StopBits.One)
        {
            try
            {
                this.port = new SerialPort(port, buad_rate, parity, data_bits, stop_bits);
                this.port.Handshake = Handshake.None;
                this.port.ReadTimeout = -1;
                this.port.WriteTimeout = -1;
                this.port.ReadBufferSize = 4096;
                this.port.Open();
                is_open = this.port.IsOpen;
            }
            catch (Exception e)
            {
                this.port = null;
                is_open = false;
                message_show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Discards both unread input and unsent output; does nothing when the port is closed or
        /// missing.
        /// </summary>
        public override bool clean_rcv_buf()
        {
            if (port != null && port.IsOpen)
            {
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
            }
            return true;
        }

        /// <summary>
        /// Returns true also when the port is already open, false when there is no port. On failure
        /// port becomes null.
        /// </summary>
        public override bool reopen()
        {
            bool result = false;
            try
            {
                if (port != null && port.IsOpen == false)
                    port.Open();
                result = is_open = port != null && port.IsOpen;
            }
            catch (Exception e)
            {
                port = null;
                is_open = false;
            }
            return result;
        }

        /// <summary>
        /// Clears both buffers, then disposes and closes the port; a missing or already closed port
        /// is left alone.
        /// </summary>
        public override bool close()
        {
            bool result = false;
            if (port != null && port.IsOpen)
            {
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
                port.Dispose();
                port.Close();
                is_open = false;
                result = false;
            }
            return result;
        }

        public override bool sync_send(List<byte> buffer, object param)
        {
            bool ret = false;
            try
            {
                if (port != null && port.IsOpen)
                {
                    // Clearing input here drops any unread bytes, so the following receive sees
                    // only traffic that arrives after the write. The write blocks with no timeout,
                    // and any exception only makes the result false.
                    port.DiscardInBuffer();
                    port.DiscardOutBuffer();
                    port.Write(buffer.ToArray(), 0, buffer.Count);
                    ret = true;
                }
            }
            catch (Exception ex)
            {
            }
            return ret;
        }

        public override List<byte> receive(object param)
        {
            List<byte> result = null;

            try
            {
                if (port != null && port.IsOpen)
                {

                    // Reads only what BytesToRead reports at this moment. The method returns null
                    // when that is zero, when the port is closed, or when the read throws.
                    int rcv_len = port.BytesToRead;

                    if (rcv_len != 0)
                    {
                        byte[] tmp_rcv_buf = new byte[rcv_len];
                        // Read may return fewer bytes than BytesToRead said.
                        Array.Resize(ref tmp_rcv_buf, port.Read(tmp_rcv_buf, 0, rcv_len));
                        result = new List<byte>();
                        result.AddRange(tmp_rcv_buf);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// Raw sending is not supported on a serial port here and always reports false; set_filter
        /// below does nothing.
        /// </summary>
        public override bool sync_raw_send(uint id, uint add_pos, List<byte> buf)
        {
            return false;
        }

        public override void set_filter(uint rcv_id, uint mask_id)
        {

        }
    }
}
