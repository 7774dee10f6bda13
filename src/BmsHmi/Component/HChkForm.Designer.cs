namespace BmsHmi.Component
{
    partial class HChkForm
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
            this.btn_clean = new System.Windows.Forms.Button();
            this.btn_select_all = new System.Windows.Forms.Button();
            this.btn_confirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Size = new System.Drawing.Size(476, 33);
            // 
            // btn_clean
            // 
            this.btn_clean.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btn_clean.Location = new System.Drawing.Point(182, 208);
            this.btn_clean.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_clean.Name = "btn_clean";
            this.btn_clean.Size = new System.Drawing.Size(110, 30);
            this.btn_clean.TabIndex = 1;
            this.btn_clean.Text = "清空";
            this.btn_clean.UseVisualStyleBackColor = true;
            this.btn_clean.Click += new System.EventHandler(this.btn_clean_Click);
            // 
            // btn_select_all
            // 
            this.btn_select_all.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btn_select_all.Location = new System.Drawing.Point(32, 208);
            this.btn_select_all.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_select_all.Name = "btn_select_all";
            this.btn_select_all.Size = new System.Drawing.Size(110, 30);
            this.btn_select_all.TabIndex = 1;
            this.btn_select_all.Text = "全选";
            this.btn_select_all.UseVisualStyleBackColor = true;
            this.btn_select_all.Click += new System.EventHandler(this.btn_select_all_Click);
            // 
            // btn_confirm
            // 
            this.btn_confirm.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btn_confirm.Location = new System.Drawing.Point(332, 208);
            this.btn_confirm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new System.Drawing.Size(110, 30);
            this.btn_confirm.TabIndex = 1;
            this.btn_confirm.Text = "确定";
            this.btn_confirm.UseVisualStyleBackColor = true;
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // HChkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 253);
            this.Controls.Add(this.btn_select_all);
            this.Controls.Add(this.btn_confirm);
            this.Controls.Add(this.btn_clean);
            this.Name = "HChkForm";
            this.Text = "HChkForm";
            this.Controls.SetChildIndex(this.panel_top, 0);
            this.Controls.SetChildIndex(this.btn_clean, 0);
            this.Controls.SetChildIndex(this.btn_confirm, 0);
            this.Controls.SetChildIndex(this.btn_select_all, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_clean;
        private System.Windows.Forms.Button btn_select_all;
        private System.Windows.Forms.Button btn_confirm;
    }
}
