using MyHelper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BmsHmi.Frm
{
    partial class FrmConsole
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.控制台 = new System.Windows.Forms.TabPage();
            this.txt_comm_msg = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.控制台);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(663, 637);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txt_comm_msg);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(655, 607);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "通讯报文";
            this.tabPage1.UseVisualStyleBackColor = true;

            // 
            // 控制台
            // 
            this.控制台.Location = new System.Drawing.Point(4, 26);
            this.控制台.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.控制台.Name = "控制台";
            this.控制台.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.控制台.Size = new System.Drawing.Size(655, 607);
            this.控制台.TabIndex = 1;
            this.控制台.Text = "控制台";
            this.控制台.UseVisualStyleBackColor = true;
            // 
            // txt_comm_msg
            // 
            this.txt_comm_msg.ForeColor = System.Drawing.Color.Lime;
            this.txt_comm_msg.BackColor = System.Drawing.Color.Black;
            this.txt_comm_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_comm_msg.Location = new System.Drawing.Point(3, 4);
            this.txt_comm_msg.Multiline = true;
            this.txt_comm_msg.Name = "txt_comm_msg";
            this.txt_comm_msg.Size = new System.Drawing.Size(649, 599);
            this.txt_comm_msg.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmConsole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 637);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmConsole";
            this.Text = "FrmConsole";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage 控制台;
        private System.Windows.Forms.TextBox txt_comm_msg;
        private System.Windows.Forms.Timer timer1;
    }
}
