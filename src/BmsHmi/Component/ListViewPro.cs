/*
 * A details-view ListView that is set up when it is built for single, full-row selection, with no
 * gridlines or border, and drawn with double buffering. Row height comes from a small image list
 * whose images are 10 by _row_height pixels, because rows grow to fit the image height. With the
 * default of 26, each row is 26 pixels tall. Both constructors run listview_init before they
 * create the components container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace BmsHmi.Component
{
    public class ListViewPro : System.Windows.Forms.ListView
    {
        [DescriptionAttribute("行距")]
        [CategoryAttribute("自定义属性")]
        protected int _row_height = 26;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ListViewPro()
        {
            listview_init();
            InitializeComponent();
        }
        public ListViewPro(System.ComponentModel.IContainer container)
        {
            listview_init();
            // Registering with the container means that disposing the container also disposes this
            // control.
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// The image list is sized only once, in listview_init, so setting this value later just
        /// stores the number.
        /// </summary>
        public int row_height
        {
            get { return this._row_height; }
            set { this._row_height = value; }
        }
        private void listview_init()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true); //开启双缓冲
            UpdateStyles();
            Scrollable = true;
            GridLines = false;           //不显示⽹格线
            View = System.Windows.Forms.View.Details;   //设置为详细信息显示⽅式
            MultiSelect = false;         // 不允许多⾏选择
            FullRowSelect = true;        // 设置为可以选择整⾏
            BorderStyle = BorderStyle.None;      // 不显示边框


            //设置⾏间距
            SmallImageList = new System.Windows.Forms.ImageList() { ImageSize = new Size(10, _row_height) };
            //设置字体
            this.Font = new System.Drawing.Font("微软雅黑", 10f);
        }
        /// <summary>
        /// 清理所有正在使⽤的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
