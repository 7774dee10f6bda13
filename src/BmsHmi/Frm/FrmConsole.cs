using MyHelper;
using System;

namespace BmsHmi.Frm
{
    public partial class FrmConsole : System.Windows.Forms.Form
    {
        public FrmConsole()
        {
            InitializeComponent();
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick moves what Globals.console_txt gathered into the message box, so each
            // message appears once.
            txt_comm_msg.AppendText(System.Threading.Interlocked.Exchange(ref Common.Globals.console_txt, ""));
        }
    }
}
