/*
 * A TextBox that can paint a solid border in a fixed light blue over its own window. DrawBorder
 * does the work when a caller passes in a non-client paint, erase-background or paint message
 * along with the size to outline. Besides that, the control only creates a components container in
 * InitializeComponent and disposes it in Dispose.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace BmsHmi.Component
{
    public class TextBoxPro : TextBox
    {
        #region 属性和字段
        /// <summary>
        /// Colour used for every border DrawBorder paints; nothing in this class changes it after
        /// construction.
        /// </summary>
        Color borderColor = Color.FromArgb(23, 169, 254);

        private static int WM_NCPAINT = 0x0085;
        private static int WM_ERASEBKGND = 0x0014;
        private static int WM_PAINT = 0x000F;
        #endregion

        #region 容器和组件
        private IContainer components = null;
        #endregion
        #region 构造函数
        public TextBoxPro() : base() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the control to the container lets that container dispose it later; a null
        /// container throws here before InitializeComponent runs.
        /// </summary>
        public TextBoxPro(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}
        
		#endregion
        #region win32引用

        /// <summary>
        /// 获取对指定窗口的父窗口对应的菜单栏区域进行裁剪后的滚动区域的绘图句柄DC
        /// </summary>
        /// <param name="hwnd">句柄</param>
        /// <param name="hrgnclip">区域</param>
        /// <param name="fdwOptions">分支</param>
        /// <returns>句柄DC</returns>
        [DllImport("user32.dll")]
        extern static IntPtr GetDCEx(IntPtr hwnd, IntPtr hrgnclip, uint fdwOptions);
        /// <summary>
        /// 释放设备上下文环境DC
        /// </summary>
        /// <param name="hwnd">句柄</param>
        /// <param name="hDC">句柄DC</param>
        /// <returns>无</returns>
        [DllImport("user32.dll")]
        extern static int ReleaseDC(IntPtr hwnd, IntPtr hDC);
        #endregion

        #region 绘图
        public void DrawBorder(ref Message message, int width, int height)
        {
            // Any other message is ignored, leaving the message result unchanged.
            if (message.Msg == WM_NCPAINT || message.Msg == WM_ERASEBKGND || message.Msg == WM_PAINT)
            {
                IntPtr hdc = GetDCEx(message.HWnd, (IntPtr)1, 0x21);

                // If no device context can be obtained, nothing is drawn and the message is left
                // as it was.
                if (hdc != IntPtr.Zero)
                {
                    Graphics g = Graphics.FromHdc(hdc);//画图面板
                    // The outline starts at the top-left of the device context; for example, width
                    // 120 and height 24 frame a 120 by 24 box.
                    Rectangle rect = new Rectangle(0, 0, width, height);
                    ControlPaint.DrawBorder(g, rect, borderColor, ButtonBorderStyle.Solid);//绘制新的边框
                    // A result of 1 is set only on the path where the border was actually drawn.
                    message.Result = (IntPtr)1;
                    // The Graphics is disposed before ReleaseDC so the DC is not handed back while
                    // still wrapped.
                    g.Dispose();
                    ReleaseDC(message.HWnd, hdc);
                }
            }
        }

        #endregion

        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
