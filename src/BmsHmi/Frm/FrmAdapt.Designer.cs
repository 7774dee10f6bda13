namespace BmsHmi.Frm
{
    partial class FrmAdapt
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_update_architecture = new System.Windows.Forms.Button();
            this.btn_adapt_cross = new System.Windows.Forms.Button();
            this.btn_adapt_addr = new System.Windows.Forms.Button();
            this.lv_dev = new BmsHmi.Component.ListViewPro(this.components);
            this.col_id = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.col_addr = new System.Windows.Forms.ColumnHeader();
            this.col_volt_cnt = new System.Windows.Forms.ColumnHeader();
            this.col_temp_cnt = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // btn_update_architecture
            // 
            this.btn_update_architecture.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_update_architecture.Location = new System.Drawing.Point(47, 330);
            this.btn_update_architecture.Name = "btn_update_architecture";
            this.btn_update_architecture.Size = new System.Drawing.Size(89, 29);
            this.btn_update_architecture.TabIndex = 49;
            this.btn_update_architecture.Text = "刷新系统架构";
            this.btn_update_architecture.UseVisualStyleBackColor = true;
            this.btn_update_architecture.Click += new System.EventHandler(this.btn_update_architecture_Click);
            // 
            // btn_adapt_cross
            // 
            this.btn_adapt_cross.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_adapt_cross.Location = new System.Drawing.Point(167, 330);
            this.btn_adapt_cross.Name = "btn_adapt_cross";
            this.btn_adapt_cross.Size = new System.Drawing.Size(89, 29);
            this.btn_adapt_cross.TabIndex = 49;
            this.btn_adapt_cross.Text = "自适应跨接";
            this.btn_adapt_cross.UseVisualStyleBackColor = true;
            this.btn_adapt_cross.Click += new System.EventHandler(this.btn_adapt_cross_Click);
            // 
            // btn_adapt_addr
            // 
            this.btn_adapt_addr.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_adapt_addr.Location = new System.Drawing.Point(282, 330);
            this.btn_adapt_addr.Name = "btn_adapt_addr";
            this.btn_adapt_addr.Size = new System.Drawing.Size(89, 29);
            this.btn_adapt_addr.TabIndex = 50;
            this.btn_adapt_addr.Text = "自适应地址";
            this.btn_adapt_addr.UseVisualStyleBackColor = true;
            this.btn_adapt_addr.Click += new System.EventHandler(this.btn_adapt_addr_Click);
            // 
            // lv_dev
            // 
            this.lv_dev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lv_dev.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_id,
            this.col_name,
            this.col_addr,
            this.col_volt_cnt,
            this.col_temp_cnt});
            this.lv_dev.Dock = System.Windows.Forms.DockStyle.Top;
            this.lv_dev.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lv_dev.FullRowSelect = true;
            this.lv_dev.Location = new System.Drawing.Point(0, 0);
            this.lv_dev.MultiSelect = false;
            this.lv_dev.Name = "lv_dev";
            this.lv_dev.row_height = 26;
            this.lv_dev.Size = new System.Drawing.Size(431, 321);
            this.lv_dev.TabIndex = 48;
            this.lv_dev.UseCompatibleStateImageBehavior = false;
            this.lv_dev.View = System.Windows.Forms.View.Details;
            this.lv_dev.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_dev_ColumnClick);
            // 
            // col_id
            // 
            this.col_id.Text = "序号";
            // 
            // col_name
            // 
            this.col_name.Text = "名称";
            this.col_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_name.Width = 94;
            // 
            // col_addr
            // 
            this.col_addr.Text = "地址";
            this.col_addr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_addr.Width = 82;
            // 
            // col_volt_cnt
            // 
            this.col_volt_cnt.Text = "电池数";
            this.col_volt_cnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_volt_cnt.Width = 75;
            // 
            // col_temp_cnt
            // 
            this.col_temp_cnt.Text = "温感数";
            this.col_temp_cnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_temp_cnt.Width = 73;
            // 
            // FrmAdapt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(431, 369);
            this.Controls.Add(this.btn_adapt_addr);
            this.Controls.Add(this.btn_adapt_cross);
            this.Controls.Add(this.btn_update_architecture);
            this.Controls.Add(this.lv_dev);
            this.Name = "FrmAdapt";
            this.Load += new System.EventHandler(this.FrmAdapt_Load);
            this.ResumeLayout(false);

        }

        private BmsHmi.Component.ListViewPro lv_dev;
        private System.Windows.Forms.ColumnHeader col_id;
        private System.Windows.Forms.ColumnHeader col_name;
        private System.Windows.Forms.ColumnHeader col_addr;
        private System.Windows.Forms.ColumnHeader col_volt_cnt;
        private System.Windows.Forms.ColumnHeader col_temp_cnt;
        private System.Windows.Forms.Button btn_update_architecture;
        private System.Windows.Forms.Button btn_adapt_cross;
        private System.Windows.Forms.Button btn_adapt_addr;
    }
}
