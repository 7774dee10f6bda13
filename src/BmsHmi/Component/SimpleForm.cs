/*
 * Shows one BmsJson item in an LvInfo list view and refreshes its values once a second with a
 * Windows Forms timer. The constructor fills the rows once, and each tick then updates the values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using MyHelper;
using Newtonsoft.Json;

namespace BmsHmi.Component
{
    class SimpleForm : HForm
    {
        private LvInfo lv_info;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public SimpleForm(BmsJson item)
        {
            // This must run first, because it creates lv_info, which the following lines
            // configure.
            InitializeComponent();
            timer.Interval = 1000;
            timer.Tick += Timer_Tick;
            timer.Start();
            // Disposing the timer with the form stops ticks after the form closes.
            Disposed += (s, e) => timer.Dispose();
            lv_info.data_item = item;
            lv_info.farther_frm = this;
            lv_info.refresh_listview(0);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Windows.Forms.Timer ticks on the UI thread, so the list view is updated here without
            // Invoke.
            lv_info.refresh_value(0, false);
        }

        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lv_info = new BmsHmi.Component.LvInfo(this.components);
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Size = new System.Drawing.Size(852, 38);
            // 
            // btn_quit
            // 
            this.btn_quit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.btn_quit.FlatAppearance.BorderSize = 0;
            this.btn_quit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(202)))), ((int)(((byte)(251)))));
            this.btn_quit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(206)))), ((int)(((byte)(255)))));
            this.btn_quit.Location = new System.Drawing.Point(796, 0);
            // 
            // lv_info
            // 
            this.lv_info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_info.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lv_info.FullRowSelect = true;
            this.lv_info.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lv_info.Location = new System.Drawing.Point(1, 39);
            this.lv_info.MultiSelect = false;
            this.lv_info.Name = "lv_info";
            this.lv_info.row_height = 26;
            this.lv_info.Size = new System.Drawing.Size(852, 335);
            this.lv_info.TabIndex = 1;
            this.lv_info.UseCompatibleStateImageBehavior = false;
            this.lv_info.value_align = System.Windows.Forms.HorizontalAlignment.Left;
            this.lv_info.View = System.Windows.Forms.View.Details;
            // 
            // SimpleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.ClientSize = new System.Drawing.Size(854, 375);
            this.Controls.Add(this.lv_info);
            this.Name = "SimpleForm";
            this.Controls.SetChildIndex(this.panel_top, 0);
            this.Controls.SetChildIndex(this.lv_info, 0);
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
