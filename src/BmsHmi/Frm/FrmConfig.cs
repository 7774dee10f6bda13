/*
 * Backs a window that shows one device's configuration in lv_info and offers read, write, import,
 * export, sync and restore-default actions from a right-click menu built when the form loads.
 * Read, write and the two restore actions do not run on click: the click adds a worker method to
 * Globals.hmi_req, and that worker makes its LgcConfig call, does its UI work through Invoke and
 * BeginInvoke, then removes itself so it runs once per request. Import, export and sync run
 * directly in their click handlers. Loading the form queues a read, and Dispose removes all four
 * workers from Globals.hmi_req.
 */
using Common;
using BmsHmi.Component;
using MyHelper;
using System;
using System.Windows.Forms;

namespace BmsHmi.Frm
{
    /// <summary>
    /// Takes the tree node for the device whose configuration it shows and passes it to the HBForm
    /// base.
    /// </summary>
    public class FrmConfig : Component.HBForm
    {
        /// <summary>
        /// Menu items created in InitializeComponent; none is shown until FrmConfig_Load puts them
        /// into lv_info's context menu.
        /// </summary>
        ToolStripMenuItem btn_sync_param;
        ToolStripMenuItem btn_read_param;
        ToolStripMenuItem btn_write_param;
        ToolStripMenuItem btn_export_param;
        ToolStripMenuItem btn_import_param;
        ToolStripMenuItem btn_import_all_param;
        ToolStripMenuItem btn_recovery_param;
        ToolStripMenuItem btn_recovery_all_param;

        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmConfig(TreeNode node) : base(node)
        {
            InitializeComponent();
        }
        private void FrmConfig_Load(object sender, EventArgs e)
        {
            var menu = new ContextMenuStrip();
            // This list sets the order of the menu entries, which is not the order the fields are
            // declared in.
            menu.Items.AddRange(new ToolStripItem[] {
                btn_read_param,
                btn_write_param,
                btn_import_param,
                btn_import_all_param,
                btn_export_param,
                btn_sync_param,
                btn_recovery_param,
                btn_recovery_all_param,
            });

            this.lv_info.ContextMenuStrip = menu;
            Globals.lang.frm_lang_convert(this);

            // Queues a read through hmi_req, so the list fills only when that request runs, not
            // during Load.
            read_cfg_param_Click(null, null);
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        void read_cfg_param()
        {
            var wait = new WaitForm("读取配置");
            System.Threading.Thread.Sleep(10);
            this.Invoke(new Action(() => { wait.Show(); }));

            // The result is kept so the message shown after the wait form closes reports whether
            // the read worked.
            var res = MyHelper.LgcConfig.lgc_read_cfg_handler();
            // Pending edits are cleared whether or not the read succeeded, so a failed read still
            // drops unsaved changes.
            MyHelper.LgcConfig.clear_changed_cfg();
            this.Invoke(new Action(() => { update_data(true); }));

            // BeginInvoke posts the close and the message without waiting, so the unsubscribe
            // below runs straight away.
            this.BeginInvoke(new Action(() =>
            {
                wait.close();
                Globals.message_show(res, "读取配置");
            }));
            // Without this removal the read would run again every time hmi_req is raised.
            Globals.hmi_req -= read_cfg_param;
        }
        public void read_cfg_param_Click(object sender, EventArgs e)
        {
            // Each += adds another copy to the invocation list and each run removes only one, so
            // two clicks before the request runs queue two reads.
            Globals.hmi_req += read_cfg_param;
        }
        /// <summary>
        /// 写入配置
        /// </summary>
        void write_cfg_param()
        {
            var wait = new WaitForm("写入配置");
            this.Invoke(new Action(() => { wait.Show(); }));

            bool res = MyHelper.LgcConfig.lgc_write_cfg_handler();
            // Changes are cleared and the view refreshed only on success, so after a failed write
            // has_changed_cfg stays true and the user can try the write again.
            if (res)
            {
                MyHelper.LgcConfig.clear_changed_cfg();
                this.Invoke(new Action(() => { update_data(false); }));
            }

            this.BeginInvoke(new Action(() =>
            {
                wait.close();
                Globals.message_show(res, "写入配置");
            }));
            Globals.hmi_req -= write_cfg_param;
        }
        private void write_param_Click(object sender, EventArgs e)
        {
            // A write is queued only when something was edited; otherwise the user is told there
            // is nothing to write.
            if (!MyHelper.LgcConfig.has_changed_cfg())
            {
                Globals.message_show(this, "没有需要修改配置", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Globals.hmi_req += write_cfg_param;
            }
        }

        private void btn_import_param_Click(object sender, EventArgs e)
        {
            var op = new OpenFileDialog();
            op.Multiselect = false;
            op.Title = "";
            op.Filter = "json文件|*.json";

            if (op.ShowDialog() == DialogResult.OK)
            {
                // Loads the file only into the item shown in lv_info; the import-all handler
                // passes no item.
                if (LgcConfig.lgc_load_cfg(new JsonHelper(op.FileName), lv_info.data_item))
                {
                    update_data(true);
                    Globals.message_show(this, "导入配置完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Globals.message_show(this, "配置校验失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void import_all_param_Click(object sender, EventArgs e)
        {
            var op = new OpenFileDialog();
            op.Multiselect = false;
            op.Title = "";
            op.Filter = "json文件|*.json";

            if (op.ShowDialog() == DialogResult.OK)
            {
                if (LgcConfig.lgc_load_all_cfg_handler(new JsonHelper(op.FileName)))
                {
                    update_data(true);
                    Globals.message_show(this, "导入配置完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Globals.message_show(this, "配置校验失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void lv_info_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used; any others are ignored.
            var path = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            Console.WriteLine(path);

            // The check is case-sensitive, so a file ending in ".JSON" goes to the else branch.
            var res = path.EndsWith(".json");
            if (res)
            {
                if (LgcConfig.lgc_load_all_cfg_handler(new JsonHelper(path)))
                {
                    update_data(true);
                    Globals.message_show(this, "导入配置完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Globals.message_show(this, "配置校验失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // res is false here, so this reports a failed import.
                this.BeginInvoke(new Action(() => { Globals.message_show(res, "导入配置"); }));
            }
        }
        private void lv_info_DragEnter(object sender, DragEventArgs e)
        {
            Console.WriteLine("enter");
            // Setting Link accepts the file drop; with None the DragDrop event is not raised.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }
        private void lv_info_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

            }
        }
        private void export_param_Click(object sender, EventArgs e)
        {
            var op = new SaveFileDialog();
            op.Filter = "json文件|*.json";

            if (op.ShowDialog() == DialogResult.OK)
            {
                // Fills a new JsonHelper with every configuration, and the save call then writes
                // it to the chosen file.
                JsonHelper js = new JsonHelper(op.FileName, true);
                LgcConfig.lgc_export_all_cfg_handler(js);
                js.save();
                Globals.message_show(this, "导出配置完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btn_sync_param_Click(object sender, EventArgs e)
        {
            // Walks three levels of the device tree, visiting each bmu before its bcu and each bcu
            // before its bms.
            foreach (var bms in Globals.root_node.items)
            {
                foreach (var bcu in bms.items)
                {
                    foreach (var bmu in bcu.items)
                    {
                        // Only nodes whose dev_model equals the shown item's dev_type receive its
                        // changed values, so differently typed devices are left alone.
                        if (lv_info.data_item.format.dev_type == bmu.dev_model)
                        {
                            bmu.cfg.clone_changed_cfg(0, lv_info.data_item);
                        }
                    }

                    if (lv_info.data_item.format.dev_type == bcu.dev_model)
                    {
                        bcu.cfg.clone_changed_cfg(0, lv_info.data_item);
                    }
                }

                if (lv_info.data_item.format.dev_type == bms.dev_model)
                {
                    bms.cfg.clone_changed_cfg(0, lv_info.data_item);
                }
            }
            Globals.message_show(this, "同步配置完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        
        /// <summary>
        /// 恢复默认
        /// </summary>
        void recovery_param()
        {
            var wait = new WaitForm("恢复默认配置");
            this.Invoke(new Action(() => { wait.Show(); }));

            // Restores defaults only for the device type of the item shown in lv_info.
            bool res = LgcConfig.lgc_recover_cfg_handler(lv_info.data_item.format.dev_type);
            this.BeginInvoke(new Action(() =>
            {
                wait.close();
                Globals.message_show(res, "恢复默认配置");
            }));
            Globals.hmi_req -= recovery_param;

        }
        private void btn_recovery_param_Click(object sender, EventArgs e)
        {
            // Nothing is queued unless the user answers Yes.
            if (Globals.message_show(this, "确认恢复默认配置？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Globals.hmi_req += recovery_param;
            }
        }

        /// <summary>
        /// 恢复所有默认
        /// </summary>
        void recovery_all_param()
        {
            var wait = new WaitForm("恢复所有默认配置");
            this.Invoke(new Action(() => { wait.Show(); }));

            // Unlike recovery_param, this passes no device type.
            bool res = LgcConfig.lgc_recover_all_cfg_handler();
            this.BeginInvoke(new Action(() =>
            {
                wait.close();
                Globals.message_show(res, "恢复所有默认配置");
            }));
            Globals.hmi_req -= recovery_all_param;

        }
        private void btn_recovery_all_param_Click(object sender, EventArgs e)
        {
            // Nothing is queued unless the user answers Yes.
            if (Globals.message_show(this, "确认恢复所有默认配置？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Globals.hmi_req += recovery_all_param;
            }
        }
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
            // A request queued for this window and not yet run would reach a disposed form.
            Globals.hmi_req -= read_cfg_param;
            Globals.hmi_req -= write_cfg_param;
            Globals.hmi_req -= recovery_param;
            Globals.hmi_req -= recovery_all_param;
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_sync_param = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_read_param = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_write_param = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_export_param = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_import_param = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_import_all_param = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_recovery_param = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_recovery_all_param = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_info
            // 
            this.lv_info.AllowDrop = true;
            this.lv_info.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lv_info_ItemDrag);
            this.lv_info.DragDrop += new System.Windows.Forms.DragEventHandler(this.lv_info_DragDrop);
            this.lv_info.DragEnter += new System.Windows.Forms.DragEventHandler(this.lv_info_DragEnter);
            // 
            // panel_top
            // 
            this.panel_top.Location = new System.Drawing.Point(1, 1);
            // 
            // btn_quit
            // 
            this.btn_quit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.btn_quit.FlatAppearance.BorderSize = 0;
            this.btn_quit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(202)))), ((int)(((byte)(251)))));
            this.btn_quit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(206)))), ((int)(((byte)(255)))));
            // 
            // btn_write_param
            // 
            this.btn_write_param.Name = "btn_write_param";
            this.btn_write_param.Size = new System.Drawing.Size(180, 22);
            this.btn_write_param.Text = "写入配置";
            this.btn_write_param.Click += new System.EventHandler(this.write_param_Click);
            // 
            // btn_read_param
            // 
            this.btn_read_param.Name = "btn_read_param";
            this.btn_read_param.Size = new System.Drawing.Size(180, 22);
            this.btn_read_param.Text = "读取配置";
            this.btn_read_param.Click += new System.EventHandler(this.read_cfg_param_Click);
            // 
            // btn_import_all_param
            // 
            this.btn_import_all_param.Name = "btn_import_all_param";
            this.btn_import_all_param.Size = new System.Drawing.Size(180, 22);
            this.btn_import_all_param.Text = "导入所有配置";
            this.btn_import_all_param.Click += new System.EventHandler(this.import_all_param_Click);
            // 
            // btn_export_param
            // 
            this.btn_export_param.Name = "btn_export_param";
            this.btn_export_param.Size = new System.Drawing.Size(180, 22);
            this.btn_export_param.Text = "导出配置";
            this.btn_export_param.Click += new System.EventHandler(this.export_param_Click);
            // 
            // btn_recovery_param
            // 
            this.btn_recovery_param.Name = "btn_recovery_param";
            this.btn_recovery_param.Size = new System.Drawing.Size(148, 22);
            this.btn_recovery_param.Text = "恢复默认配置";
            this.btn_recovery_param.Click += new System.EventHandler(this.btn_recovery_param_Click);
            // 
            // btn_recovery_all_param
            // 
            this.btn_recovery_all_param.Name = "btn_recovery_all_param";
            this.btn_recovery_all_param.Size = new System.Drawing.Size(148, 22);
            this.btn_recovery_all_param.Text = "恢复所有默认配置";
            this.btn_recovery_all_param.Click += new System.EventHandler(this.btn_recovery_all_param_Click);
            // 
            // btn_sync_param
            // 
            this.btn_sync_param.Name = "btn_sync_param";
            this.btn_sync_param.Size = new System.Drawing.Size(148, 22);
            this.btn_sync_param.Text = "同步配置";
            this.btn_sync_param.Click += new System.EventHandler(this.btn_sync_param_Click);
            // 
            // btn_import_param
            // 
            this.btn_import_param.Name = "btn_import_param";
            this.btn_import_param.Size = new System.Drawing.Size(148, 22);
            this.btn_import_param.Text = "导入配置";
            this.btn_import_param.Click += new System.EventHandler(this.btn_import_param_Click);
            // 
            // FrmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Name = "FrmCfg";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "FrmCfg";
            this.Load += new System.EventHandler(this.FrmConfig_Load);
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
