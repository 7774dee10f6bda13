using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BmsHmi.Component
{
    /// <summary>
    /// Borderless base window of the program: a title panel across the top with a quit button
    /// that closes the form. Derived designers place and colour both.
    /// </summary>
    public class HForm : Form
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        protected Panel panel_top;
        protected Button btn_quit;

        public HForm()
        {
            panel_top = new Panel();
            btn_quit = new Button();
            panel_top.SuspendLayout();
            SuspendLayout();
            btn_quit.FlatStyle = FlatStyle.Flat;
            btn_quit.ForeColor = Color.White;
            btn_quit.Text = "×";
            btn_quit.Size = new Size(56, 33);
            btn_quit.Dock = DockStyle.Right;
            btn_quit.Click += (s, e) => Close();
            panel_top.BackColor = Color.FromArgb(29, 79, 125);
            panel_top.Dock = DockStyle.Top;
            panel_top.Controls.Add(btn_quit);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("微软雅黑", 10F);
            Controls.Add(panel_top);
            panel_top.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Drags the borderless window, as the login picture does.
        /// </summary>
        protected void drag_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && WindowState != FormWindowState.Maximized)
            {
                ReleaseCapture();
                SendMessage(this.Handle, 0xA1, 2, 0);
            }
        }
    }
}
