using System;
using System.Windows.Forms;

namespace BmsHmi.Frm
{
    /// <summary>
    /// 详细信息: the info tree of every node, each showing what the poll thread last decoded.
    /// </summary>
    public class FrmInfo : Component.HBForm
    {
        private Timer timer = new Timer();

        public FrmInfo(TreeNode node) : base(node)
        {
            Text = "详细信息";
            timer.Interval = 1000;
            timer.Tick += (s, e) => update_data(false);
            timer.Start();
            Load += (s, e) => Common.Globals.lang.frm_lang_convert(this);
            FormClosed += (s, e) => timer.Stop();
        }
    }
}
