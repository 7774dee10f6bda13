/*
 * Starts the WinForms app by showing the login dialog modally; only if it returns OK does it
 * create the main form, store it in Globals.main_form and run the message loop on it.
 */
using Common;
using System;
using System.Windows.Forms;

namespace BmsHmi
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            frm_login login = new frm_login();
            if(login.ShowDialog() == DialogResult.OK)
            {
                Globals.main_form = new FrmMain();
                Application.Run(Globals.main_form);
            }

        }
    }
}
