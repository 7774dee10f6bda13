namespace BmsHmi.Component
{
    partial class HBForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tree_dev = new System.Windows.Forms.TreeView();
            this.panel_line = new System.Windows.Forms.Panel();
            this.panel_content = new System.Windows.Forms.Panel();
            this.lv_info = new BmsHmi.Component.LvInfo(this.components);
            this.panel_bar = new System.Windows.Forms.Panel();
            this.panel_top.SuspendLayout();
            this.panel_content.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Location = new System.Drawing.Point(1, 0);
            this.panel_top.Size = new System.Drawing.Size(1006, 38);
            // 
            // btn_quit
            // 
            this.btn_quit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (174)))), ((int) (((byte) (219)))));
            this.btn_quit.FlatAppearance.BorderSize = 0;
            this.btn_quit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (136)))), ((int) (((byte) (202)))), ((int) (((byte) (251)))));
            this.btn_quit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (15)))), ((int) (((byte) (206)))), ((int) (((byte) (255)))));
            this.btn_quit.Location = new System.Drawing.Point(950, 0);
            // 
            // tree_dev
            // 
            this.tree_dev.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tree_dev.Dock = System.Windows.Forms.DockStyle.Left;
            this.tree_dev.FullRowSelect = true;
            this.tree_dev.HideSelection = false;
            this.tree_dev.Indent = 10;
            this.tree_dev.LineColor = System.Drawing.Color.Silver;
            this.tree_dev.Location = new System.Drawing.Point(1, 38);
            this.tree_dev.Margin = new System.Windows.Forms.Padding(6);
            this.tree_dev.Name = "tree_dev";
            this.tree_dev.ShowLines = false;
            this.tree_dev.Size = new System.Drawing.Size(150, 456);
            this.tree_dev.TabIndex = 1;
            this.tree_dev.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tree_dev_DrawNode);
            this.tree_dev.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_dev_AfterSelect);
            // 
            // panel_line
            // 
            this.panel_line.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (174)))), ((int) (((byte) (219)))));
            this.panel_line.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_line.Location = new System.Drawing.Point(151, 38);
            this.panel_line.Name = "panel_line";
            this.panel_line.Size = new System.Drawing.Size(3, 456);
            this.panel_line.TabIndex = 2;
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.lv_info);
            this.panel_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_content.Location = new System.Drawing.Point(154, 38);
            this.panel_content.Name = "panel_content";
            this.panel_content.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.panel_content.Size = new System.Drawing.Size(853, 456);
            this.panel_content.TabIndex = 3;
            // 
            // lv_info
            // 
            this.lv_info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_info.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lv_info.FullRowSelect = true;
            this.lv_info.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lv_info.Location = new System.Drawing.Point(0, 10);
            this.lv_info.MultiSelect = false;
            this.lv_info.Name = "lv_info";
            this.lv_info.row_height = 26;
            this.lv_info.Size = new System.Drawing.Size(853, 436);
            this.lv_info.TabIndex = 0;
            this.lv_info.UseCompatibleStateImageBehavior = false;
            this.lv_info.value_align = System.Windows.Forms.HorizontalAlignment.Left;
            this.lv_info.View = System.Windows.Forms.View.Details;
            // 
            // panel_bar
            // 
            this.panel_bar.Location = new System.Drawing.Point(189, 33);
            this.panel_bar.Name = "panel_bar";
            this.panel_bar.Size = new System.Drawing.Size(120, 5);
            this.panel_bar.TabIndex = 2;
            // 
            // HBForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 496);
            this.Controls.Add(this.panel_bar);
            this.Controls.Add(this.panel_content);
            this.Controls.Add(this.panel_line);
            this.Controls.Add(this.tree_dev);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "HBForm";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 2);
            this.Text = "HBForm";
            this.Controls.SetChildIndex(this.panel_top, 0);
            this.Controls.SetChildIndex(this.tree_dev, 0);
            this.Controls.SetChildIndex(this.panel_line, 0);
            this.Controls.SetChildIndex(this.panel_content, 0);
            this.Controls.SetChildIndex(this.panel_bar, 0);
            this.panel_top.ResumeLayout(false);
            this.panel_content.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView tree_dev;
        private System.Windows.Forms.Panel panel_line;
        private System.Windows.Forms.Panel panel_content;
        private System.Windows.Forms.Panel panel_bar;
        public LvInfo lv_info;

    }
}
