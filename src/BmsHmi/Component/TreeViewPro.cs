/*
 * A TreeView that swallows left-button double-click messages, so the base control never sees them.
 * Every other message passes through unchanged. The components container is created in
 * InitializeComponent and disposed with the control.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Components;



namespace BmsHmi.Component
{
    public class TreeViewPro : TreeView
    {
        #region 属性和字段
        private const int WM_LBUTTONDBLCLK = 0x203;
        private const int WM_RBUTTONDOWN = 0x204;
        #endregion
        #region 容器和组件
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region 构造函数

        public TreeViewPro() : base() 
        {
            InitializeComponent();
        }
        //有参构造
        public TreeViewPro(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}
        #endregion
        #region WndProc
        protected override void WndProc(ref Message m)
        {
            // A double click is answered with a zero result and not passed to base.WndProc, so the
            // TreeView's built-in double-click handling never runs.
            if(m.Msg == WM_LBUTTONDBLCLK)
            {
                m.Result = IntPtr.Zero;
            }
            else base.WndProc(ref m);
        }
        #endregion

        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
