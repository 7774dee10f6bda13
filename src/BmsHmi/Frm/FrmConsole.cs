using MyHelper;
using System;

namespace BmsHmi.Frm
{
    public partial class FrmConsole : System.Windows.Forms.Form
    {
        public FrmConsole()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick appends the current Globals.console_txt to the message box.
            txt_comm_msg.AppendText(Common.Globals.console_txt);
        }
    }
}
