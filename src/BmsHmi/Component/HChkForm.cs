/*
 * Lets the user edit a bit mask as a grid of labelled checkboxes, with box i mirroring bit i of
 * the caller's value[0]. The constructor sizes the grid and the form from the item count and the
 * longest label, then centers the three buttons along the bottom. Select all and Clean only toggle
 * the boxes. Confirm rebuilds the mask, writes it back into the caller's list only if it changed,
 * and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using MyHelper;

namespace BmsHmi.Component
{
    public partial class HChkForm : HForm
    {
        /// <summary>
        /// Holds the caller's own list by reference. Element 0 carries the mask in and out, and a
        /// count is appended only when the mask changes.
        /// </summary>
        List<ulong> data_value;
        List<SkinCheckBox> check_box_array;

        #region 初始化
        public HChkForm()
        {
            InitializeComponent();
        }

        public HChkForm(string name, List<UInt64> value, List<string> chk_item)
        {
            InitializeComponent();

            int row_num, form_width;
            int column = 4; 	        // 一行4个checkbox
            // The longest label length in characters, at least 4. Each column is max_len*16+30 px
            // wide.
            int max_len = 4;		// 最小为4字节
            data_value = value;     // 将默认值保存
            check_box_array = new List<SkinCheckBox>();

            // Grows column until column² reaches the item count, then steps back by one. With 300
            // items, column ends at 18 and drops to 17. With 16 or fewer items, it ends at 3.
            while (chk_item.Count > column * column)                // 300个时，行列数为17 * 17 = 289，向上取整 == 18
                column++;
            column--;
            // Rounds the row count up: 300 / 17 = 17 remainder 11, which gives 18 rows.
            row_num = chk_item.Count / column;
            if (chk_item.Count % column != 0)
                row_num++;
            for (int i = 0; i < chk_item.Count; i++)                // 计算每行的最大字符串长度
            {
                if (chk_item[i].Length > max_len)
                    max_len = chk_item[i].Length;
            }

            // Each column is max_len*16+30 px wide, plus 50 px on each side. Short labels with 3
            // columns give 94*3+100 = 382, which the minimum raises to 478.
            form_width = (max_len * 16 + 30) * column + 50 + 50;             // 总共x列
            if (form_width < 478)
                form_width = 478;

            // Allows 30 px of height per row, plus 140 px for the title bar, the margins and the
            // button row.
            base.Size = new System.Drawing.Size(form_width, row_num * 30 + 140);
            for (int i = 0; i < chk_item.Count; i++)
            {
                int row = i / column;
                int idx = i % column;
                SkinCheckBox cb = new SkinCheckBox();
                cb.AutoSize = true;
                cb.Text = chk_item[i];
                cb.LightEffect = false;
                cb.DefaultCheckButtonWidth = 14;
                // Box i starts checked when bit i of the incoming mask is set.
                cb.Checked = DataHelper.get_bit(value[0], i);
                // Box i goes in row i / column and column i % column. The grid starts at (50, 50),
                // and rows are 28 px apart.
                cb.Location = new Point((max_len * 16 + 30) * idx + 50, 50 + row * 28);
                cb.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point,
                134);
                this.Controls.Add(cb);
                check_box_array.Add(cb);
            }
            // 410 is the span from the left edge of the first button to the right edge of the
            // third (300 + 110), so subtracting it centers the group.
            this.btn_select_all.Location = new Point((this.Size.Width - 410) / 2, this.Size.Height - 40);
            this.btn_clean.Location = new Point((this.Size.Width - 410) / 2 + 150, this.Size.Height - 40);
            this.btn_confirm.Location = new Point((this.Size.Width - 410) / 2 + 300, this.Size.Height - 40);
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_select_all_Click(object sender, EventArgs e)
        {
            // Only the boxes change here. Nothing is stored until Confirm.
            foreach (SkinCheckBox cb in check_box_array)
                cb.Checked = true;
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_clean_Click(object sender, EventArgs e)
        {
            foreach (SkinCheckBox cb in check_box_array)
                cb.Checked = false;
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_confirm_Click(object sender, EventArgs e)
        {
            int count = 0;
            ulong value = 0;
            for (int i = 0; i < check_box_array.Count; i++)
            {
                if (check_box_array[i].Checked)
                {
                    // Checkbox i maps to bit i, matching how the boxes were filled from value[0].
                    DataHelper.set_bit(ref value, i);
                    count++;
                }
            }

            // 保存本次数值
            if (data_value[0] != value)
            {
                // The caller's list now holds the new mask plus the count of checked boxes. An
                // unchanged mask leaves the list as it was.
                data_value[0] = value;
                data_value.Add((UInt64)count);
            }

            // Closes the form whether or not the mask changed.
            Close();
        }
        #endregion
    }
}
