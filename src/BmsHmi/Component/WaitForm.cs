using System;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace BmsHmi.Component
{
    /// <summary>
    /// Small "please wait" window shown while a request runs. close() may be called from any
    /// thread, also before the window is up. The user may close a closable one, which sets
    /// Globals.is_waiting_form_close so the waiting work can give up.
    /// </summary>
    public class WaitForm : Form
    {
        private volatile bool is_closed = false;

        public WaitForm(string text, bool can_close = false)
        {
            string msg = Globals.lang == null ? text : Globals.lang.msg_lang_convert(text);
            Controls.Add(new Label
            {
                Text = msg + " ...",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("微软雅黑", 11F),
            });
            Text = msg;
            FormBorderStyle = can_close ? FormBorderStyle.FixedToolWindow : FormBorderStyle.None;
            ControlBox = can_close;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 80);
            BackColor = Color.White;
            ShowInTaskbar = false;
            TopMost = true;
            if (can_close)
            {
                Globals.is_waiting_form_close = false;
            }
            Shown += (s, e) => { if (is_closed) Close(); };
            FormClosing += (s, e) =>
            {
                if (!is_closed && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = !can_close;
                    Globals.is_waiting_form_close = can_close;
                }
            };
        }

        /// <summary>
        /// While a modal dialog is active Mono refuses to close any other window, so one that was
        /// not shown as a dialog is disposed instead.
        /// </summary>
        public void close()
        {
            is_closed = true;
            Action shut = () => { if (Modal) Close(); else Dispose(); };
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(shut);
            }
            else if (IsHandleCreated)
            {
                shut();
            }
        }
    }
}
