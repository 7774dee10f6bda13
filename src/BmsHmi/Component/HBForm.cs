/*
 * Shows a device tree on the left and a value list on the right, with up to six column buttons in
 * the top panel. Selecting a tree node binds its BmsJson to lv_info, rebuilds the button captions
 * when the product number changes, and then refreshes the list for the current column and its
 * values. The buttons share cur_btn, cur_column_idx and the panel_bar underline, which always sits
 * under the active button. The node constructor must create the buttons before it selects a node,
 * because selecting a node raises AfterSelect, and AfterSelect indexes btn_list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyHelper;

namespace BmsHmi.Component
{
    public partial class HBForm : HForm
    {
        protected int farther_width;

        /// <summary>
        /// Product number of the device the buttons were last built for. It starts at 0, so the
        /// first selected node with a non-zero product number triggers a rebuild.
        /// </summary>
        ushort cur_select_dev_product_num;
        // 按钮
        int cur_column_idx = 0;
        /// <summary>
        /// Button drawn in the dark selected color. btn_column_click restores it to the normal
        /// color before marking the new button.
        /// </summary>
        Button cur_btn = null;
        /// <summary>
        /// Button width and the x of the first button: button i sits at comm_width * i +
        /// start_x_location, so i = 2 gives 410.
        /// </summary>
        int comm_width = 110;
        int start_x_location = 190;
        List<Button> btn_list = new List<Button>();

        #region 初始化
        public HBForm()
        { 
            InitializeComponent();
        }
        
        public HBForm(TreeNode node)
        {
            InitializeComponent();
            // 按钮初始化
            lv_btn_init();

            // Gives lv_info a reference back to this form.
            lv_info.farther_frm = this;
            // 添加节点

            tree_dev.Nodes.Add((TreeNode)node.Clone());
            // Selecting the first node raises AfterSelect, which needs the buttons from
            // lv_btn_init and the lv_info link set above.
            tree_dev.SelectedNode = tree_dev.Nodes[0];
            tree_dev.Nodes[0].ExpandAll();
        }

      
        #region 按钮相关方法
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_column_click(object sender, EventArgs e)
        {
            // Only the column buttons carry an int Tag (their index), so any other sender is
            // ignored.
            if (((Button)sender).Tag is Int32)
            {
                int idx = Convert.ToInt32(((Button)sender).Tag);
                // Clicking the active column does nothing. lv_btn_refresh sets the index to 255
                // first so that this check cannot skip button 0.
                if (idx == cur_column_idx)
                    return;
                
                if (cur_btn != null)
                    cur_btn.BackColor = Color.FromArgb(0, 174, 219);
                cur_btn = (Button)sender;
                cur_btn.BackColor = Color.FromArgb(16, 102, 148);
                cur_column_idx = idx;
                // Puts the underline one pixel right of the button's left edge: column 1 gives 110
                // + 190 + 1 = 301.
                panel_bar.Location = new Point(comm_width * cur_column_idx + start_x_location + 1, 34);

                // listview列表需要重新刷新
                lv_info.refresh_listview(cur_column_idx);
                lv_info.refresh_value(0);
            }
        }

        /// <summary>
        /// 按钮刷新
        /// </summary>
        private void lv_btn_refresh(BmsJson item)
        {
            int i = 0;
            panel_bar.Location = new Point(0 * comm_width + start_x_location + 1, 34);

            if (item.format.show_data != null)
            {
                // Shows one button for each show_data entry, with its group name for the current
                // language as the caption.
                for (; i < item.format.show_data.Count; i++)
                {
                    btn_list[i].Text = item.format.show_data[i].genus_name[Common.Globals.lang.lang];
                    btn_list[i].Enabled = btn_list[i].Visible = true;
                }
            }

            // Continues from where the loop above stopped and hides the rest of the six buttons.
            for (; i < 6; i++)
            {
                btn_list[i].Enabled = btn_list[i].Visible = false;
            }
            // 255 matches no button index, so the simulated click on button 0 always reselects the
            // first column and refreshes the list.
            cur_column_idx = 255; btn_column_click(btn_list[0], null);
        }

        /// <summary>
        /// 初始化按钮
        /// </summary>
        private void lv_btn_init()
        {
            // 初始化6个按钮，不全是6个，在之后切换的时候再进行处理
            for (int i = 0; i < 6; i++)
            {
                Button btn = new Button();
                btn.Size = new Size(comm_width, 30);
                btn.Location = new Point(comm_width * i + start_x_location, 8);
                btn.Font = new Font("微软雅黑", 10, FontStyle.Bold);
                btn.ForeColor = Color.White;
                btn.BackColor = Color.FromArgb(0, 174, 219);
                btn.Tag = i;

                btn.FlatAppearance.BorderColor = Color.FromArgb(0, 174, 219);
                btn.FlatAppearance.BorderSize = 0;
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.MouseDownBackColor = Color.FromArgb(16, 102, 148);
                btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(20, 207, 255);

                btn.Click += new EventHandler(btn_column_click);
                btn.Visible = btn.Enabled = false;          // 按钮先全部"不可用，知道读取数据"
                btn_list.Add(btn);
                panel_top.Controls.Add(btn);

                if (i == 0)
                {
                    cur_btn = btn;
                    cur_btn.BackColor = Color.FromArgb(16, 102, 148);
                }
            }
            panel_bar.Location = new Point( 0 * comm_width + start_x_location + 1, 34);
            panel_bar.Width = comm_width;
            panel_bar.Height = 5;
        }
        #endregion

        #endregion

        /// <summary>
        /// 界面刷新
        /// </summary>
        public void update_data(bool is_clear_change)
        {
            lv_info.refresh_value(0);
        }

        public void clear_change_buf()
        {
            lv_info.data_item.clear_changed_cfg(0);
        }

        #region 树形节点的操作
        private void tree_dev_AfterSelect(object sender, TreeViewEventArgs e)
        {
            BmsJson item = e.Node.Tag as BmsJson;
            lv_info.data_item = item;
            // Rebuilds the buttons only when the product number changes, so moving between nodes
            // of the same product keeps the current column.
            if (cur_select_dev_product_num != item.product_num)
            {
                lv_btn_refresh(item);
                cur_select_dev_product_num = item.product_num;
            }
            // Runs even after a rebuild, which has already refreshed column 0 through
            // btn_column_click.
            lv_info.refresh_listview(cur_column_idx);       // 列表刷新
            lv_info.refresh_value(0);                    // 值刷新
        }

        private void tree_dev_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Leaves every node to the default system drawing.
            e.DrawDefault = true;
        }
        #endregion
    }
}
