/*
 * Shows one device's signals in a list view and lets the user edit them in place. refresh_listview
 * reads a layout from data_item and builds the rows: either groups of name/value/unit blocks, or a
 * table with headers. It also collects every editable value cell into list_subitem. refresh_value
 * then fills those cells from data_item's current values. A left click on a value cell uses the
 * TagItem in that cell's Tag to open an editor: a text box, drop-down, number box or check dialog.
 * Each edit is sent through refresh_subitem to data_item.update_signal_value. Clicks, scrolling
 * and the mouse wheel hide any open editor.
 */
using MyHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BmsHmi.Component
{
    public class LvInfo : ListViewPro
    {
        /// <summary>
        /// Stored in the Tag of each value cell. It is the only way click handling and
        /// refresh_value find the signal behind a cell. name is the key into comm_map and
        /// value_need_change. dev_idx is -1 for cells built by the table layout.
        /// </summary>
        public class TagItem
        {
            public int dev_idx;
            public string name;
            public CommFormat comm_format;
            public TagItem(int dev_idx ,string name, CommFormat format) {
                this.name = name;
                this.dev_idx = dev_idx;
                this.comm_format = format;
            }
        }
        [Category("自定义属性")]
        [Description("值对齐")]
        private HorizontalAlignment _value_align = HorizontalAlignment.Left;
        /// <summary>
        /// Alignment given to the value column of each block in the label layout; fill_label_format
        /// reads it when the columns are built.
        /// </summary>
        public HorizontalAlignment value_align
        {
            get
            {
                return this._value_align;
            }

            set
            {
                this._value_align = value;
            }
        }

        /// <summary>
        /// Source of the layouts, the comm_map and prop_map lookups, the language index and the
        /// per-device values. It must be set before refresh_listview or refresh_value is called.
        /// </summary>
        public BmsJson data_item = null;
        protected ShowFormat cur_genus = null;
        /// <summary>
        /// Form whose height refresh_listview sets after each rebuild, so it must be non-null
        /// whenever a valid layout index is given.
        /// </summary>
        public Form farther_frm = null;

        /// <summary>
        /// Value cells of the current layout. It is replaced on every rebuild and stays null until
        /// the first one, so refresh_value does nothing before a layout exists.
        /// </summary>
        private List<ListViewItem.ListViewSubItem> list_subitem = null;

        /// <summary>
        /// Background colours that alternate between consecutive table blocks (index i % 2) in the
        /// table layout.
        /// </summary>
        private List<Color> back_color_array = new List<Color>() {
            Color.FromArgb(0xff, 0xe5, 0xf3, 0xff),
				Color.White
        };


        /// <summary>
        /// Device whose values were last shown by refresh_value; the editor handlers write their
        /// changes to this device.
        /// </summary>
        protected int cur_dev_idx = 0;

        /// <summary>
        /// Cell and tag under the last left click. OnMouseClick sets them before any editor opens,
        /// and every commit path reads them.
        /// </summary>
        private TagItem cur_tag = null;
        private ListViewItem.ListViewSubItem cur_subitem = null;

        private IContainer components = null;

        /// <summary>
        /// Both constructors end up with the editor controls added and hidden and a component
        /// container created; only the second also registers with the given container.
        /// </summary>
        public LvInfo()
        {
            InitializeComponent();
            listview_init();
        }

        public LvInfo(IContainer container)
        {
            listview_init();
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// Cells are created with a null owner and are attached when the ListViewItem is built from
        /// the array.
        /// </summary>
        private ListViewItem.ListViewSubItem creat_subitem()
        {
            return new ListViewItem.ListViewSubItem(null, "");
        }
        private ListViewItem.ListViewSubItem creat_subitem(string txt, Color fore_color, Color back_color, FontStyle style)
        {
            return new ListViewItem.ListViewSubItem(null, txt, fore_color, back_color, new Font("微软雅黑", 9.75f, style));
        }
        /// <summary>
        /// Hides any open editor, then rebuilds the view from show_data[genus_idx] if that index is
        /// in range. An out-of-range index or a null show_data leaves the old rows in place. A
        /// layout with labels uses the label layout even if it also has a table. BeginUpdate and
        /// EndUpdate bracket the rebuild so the control repaints once.
        /// </summary>
        public void refresh_listview(int genus_idx)
        {
            int row_num = 0;
            hidden_control();
            if (data_item.format.show_data != null && genus_idx >= 0 &&
                genus_idx < data_item.format.show_data.Count)
            {
                this.BeginUpdate();
                cur_genus = data_item.format.show_data[genus_idx];
                if (cur_genus.label != null)
                {
                    row_num = fill_label_format(cur_genus.column_num, cur_genus.label, cur_genus.width);
                }
                else if (cur_genus.table != null)
                {
                    row_num = fill_table_format(cur_genus.table_header, cur_genus.table, cur_genus.width);
                }
                // The parent height is clamped to 16..22 rows of 32 px: 10 rows gives 512 px, 30
                // rows gives 704 px. A layout with neither label nor table leaves row_num at 0,
                // which gives 16 rows.
                if (row_num < 16) row_num = 16;
                else if (row_num > 22) row_num = 22;
                this.farther_frm.Height = 32 * row_num;
                this.EndUpdate();
            }
        }
        /// <summary>
        /// Builds one row of the label layout as repeated four-cell blocks: a blank lead cell, a
        /// name cell (black, regular), a value cell (blue, bold) and a unit cell. Column counts
        /// other than 2 or 4 get one block. fill_label_format writes into cells 1, 2 and 3 of block
        /// c at 1+4c, 2+4c and 3+4c.
        /// </summary>
        private ListViewItem.ListViewSubItem[] creat_subitem_array(int column_num) {
            ListViewItem.ListViewSubItem[] subItems;
            if (column_num == 2)
            {
                subItems = new ListViewItem.ListViewSubItem[]
                {
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, "", Color.Black, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Regular)),
                    new ListViewItem.ListViewSubItem(null, "", Color.Blue, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Bold)),
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, "", Color.Black, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Regular)),
                    new ListViewItem.ListViewSubItem(null, "", Color.Blue, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Bold)),
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, "", Color.Black, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Regular)),
                    new ListViewItem.ListViewSubItem(null, "", Color.Blue, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Bold)),
                    new ListViewItem.ListViewSubItem(null, "")
                };
            }
            else if (column_num == 4)
            {
                subItems = new ListViewItem.ListViewSubItem[]
                {
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, "", Color.Black, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Regular)),
                    new ListViewItem.ListViewSubItem(null, "", Color.Blue, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Bold)),
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, "", Color.Black, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Regular)),
                    new ListViewItem.ListViewSubItem(null, "", Color.Blue, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Bold)),
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, "", Color.Black, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Regular)),
                    new ListViewItem.ListViewSubItem(null, "", Color.Blue, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Bold)),
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, ""),
                    new ListViewItem.ListViewSubItem(null, "", Color.Black, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Regular)),
                    new ListViewItem.ListViewSubItem(null, "", Color.Blue, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Bold)),
                    new ListViewItem.ListViewSubItem(null, "")

                };
            }
            else
            {
                subItems = new ListViewItem.ListViewSubItem[]
                {
                new ListViewItem.ListViewSubItem(null, ""),
                new ListViewItem.ListViewSubItem(null, "", Color.Black, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Regular)),
                new ListViewItem.ListViewSubItem(null, "", Color.Blue, Color.White, new Font("微软雅黑", 9.75f, FontStyle.Bold)),
                new ListViewItem.ListViewSubItem(null, "")
                };
            }

            return subItems;
        }
        /// <summary>
        /// Lays out label groups with column_num blocks per row and returns the rows used, counting
        /// one header per group. column_num must be positive, because a zero count throws
        /// DivideByZeroException in the width math.
        /// </summary>
        private int fill_label_format(int column_num, List<LabelItem> item, List<int> width)
        {
            this.Items.Clear();
            this.Groups.Clear();
            this.Columns.Clear();
            this.HeaderStyle = ColumnHeaderStyle.None;
            int row_num = 0;
            // Default widths share a fixed total between the blocks. For column_num 2 this gives
            // lead 35, name 155, value 135, unit 50, and a step of 35.
            int col_head = 70 / column_num;
            int col_name = 310 / column_num;
            int col_value = 270 / column_num;
            int col_unit = 50;
            int col_step = col_head;
            // A width list supplies five entries. Indices 0 to 2 are divided by column_num, index
            // 3 is the unit width as given, and index 4 is the lead-column step.
            if (width != null)
            {
                col_head = width[0] / column_num;
                col_name = width[1] / column_num;
                col_value = width[2] / column_num;
                col_unit = width[3];
                col_step = width[4];
            }
            // With four blocks the lead columns stop growing, and the unit width comes from the
            // lead width. By default the lead is 70/4 = 17, so the unit is 17*3/2+10 = 35.
            if (column_num == 4)
            {
                col_step = 0;
                col_unit = col_head * 3 / 2 + 10;
            }
            
            // Block i gets a lead column of col_head + col_step*i. With two default blocks the
            // lead columns are 35 and 70 wide.
            for (int i = 0; i < column_num; i++)
            {
                this.Columns.Add(
                    "", col_head + col_step * i,
                    HorizontalAlignment.Center);
                this.Columns.Add(
                    "", col_name, 
                    HorizontalAlignment.Left);
                this.Columns.Add(
                    "", col_value, 
                    value_align);

                this.Columns.Add("", col_unit, HorizontalAlignment.Left);
            }
            int introw = 0;
            int intcol = 0;
            list_subitem = new List<ListViewItem.ListViewSubItem>();
            for (int m = 0; m < item.Count; m++)
            {
                this.Groups.Add(new ListViewGroup(item[m].group_name[this.data_item.langue], HorizontalAlignment.Center));
                // The row count is the ceiling of entries / column_num; for example, 7 entries in
                // 2 blocks need 4 rows. row_num then adds one more line for the group header.
                ListViewItem[] items = new ListViewItem[(item[m].data.Count + column_num - 1) / column_num];
                row_num += items.Length + 1;
                for (int n = 0; n < item[m].data.Count; n++)
                {
                    intcol = n % column_num;
                    introw = n / column_num;
                    // A new row is created whenever a row's first block is reached, so every slot
                    // in items is filled before it is used.
                    if (intcol == 0)
                    {
                        items[introw] = new ListViewItem(creat_subitem_array(column_num), -1, this.Groups[this.Groups.Count - 1]);
                        items[introw].UseItemStyleForSubItems = false;
                    }

                    // Entries missing from comm_map leave their block blank and untracked, so they
                    // never open an editor or receive values.
                    if(this.data_item.comm_map!= null && this.data_item.comm_map.ContainsKey(item[m].data[n]))
                    {
                        CommFormat cf = this.data_item.comm_map[item[m].data[n]];
                        items[introw].SubItems[1 + 4 * intcol].Text = cf.name[this.data_item.langue];
                        items[introw].SubItems[2 + 4 * intcol].Tag = new TagItem(item[m].dev_idx, item[m].data[n], cf);
                        list_subitem.Add(items[introw].SubItems[2 + 4 * intcol]);
                        items[introw].SubItems[3 + 4 * intcol].Text = cf.unit;
                    }
                }
                this.Items.AddRange(items);
            }
            
            return row_num;
        }
        /// <summary>
        /// Builds the header-style table and returns its row count, with no extra lines for groups.
        /// _colnum comes from the first header row, and a width list is indexed up to that count.
        /// When no widths are given, the default list has 14 entries.
        /// </summary>
        private int fill_table_format(List<List<string>> header , List<TableItem> table, List<int> width)
        {
            int row_num = 0;
            
            int _colnum = header[0].Count;
            if (width == null)
            {
                width = new List<int>() { 10, 140, 88, 38, 88, 38, 88, 38, 88, 40, 55, 25, 90, 5 };
            }
            this.Groups.Clear();
            this.Columns.Clear();
            this.Columns.Add("", width[0]);
            // The header text is taken from the row for the current language; column 0 stays an
            // untitled spacer.
            this.Columns.Add(header[data_item.langue][1], width[1]);
            for (int i = 2; i < _colnum; i++)
                this.Columns.Add(header[data_item.langue][i], width[i], HorizontalAlignment.Center);
            this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.Items.Clear();
            list_subitem = new List<ListViewItem.ListViewSubItem>();
            CommFormat _item;
            Color _color;
            for (int i = 0; i < table.Count; i++)
            {
                _color = back_color_array[i % 2];
                // Each TableItem adds one row per title. The row's value and unit cells are paired
                // at positions 2k+2 and 2k+3.
                for (int j = 0; j < table[i].title[0].Count; j++)
                {
                    row_num++;
                    ListViewItem.ListViewSubItem[] subItem =
                        new ListViewItem.ListViewSubItem[_colnum];
                    subItem[0] = creat_subitem();
                    subItem[1] = creat_subitem(
                        table[i].title[data_item.langue][j], Color.Black, _color, FontStyle.Bold);
                    for (int k = 0; k < table[0].data[j].Count; k++)
                    {
                        // Unlike the label layout, this lookup uses comm_map's indexer, so a name
                        // that is not in comm_map throws KeyNotFoundException.
                        _item = data_item.comm_map[table[i].data[j][k]];
                        subItem[k * 2 + 2] = creat_subitem("",
                                Color.Blue, _item.init_color, FontStyle.Bold);
                        subItem[k * 2 + 2].Tag = new TagItem(-1, table[i].data[j][k], _item);
                        // Cells for "保留" entries get a Tag but are not tracked, so refresh_value
                        // never updates them and their init_color is left as it was.
                        if (table[i].data[j][k] != "保留")
                        {
                            // init_color is set only after the value cell has been created. The
                            // value cell starts with the earlier init_color, while the unit cell
                            // and later repaints by refresh_value use the block colour.
                            _item.init_color = _color;
                            list_subitem.Add(subItem[k * 2 + 2]);
                        }

                        subItem[k * 2 + 3] = creat_subitem(
                                   _item.unit, Color.Black,
                                   _item.init_color, FontStyle.Regular);
                    }
                    this.Items.Add(new ListViewItem(subItem, -1));
                    this.Items[this.Items.Count - 1].UseItemStyleForSubItems = false;
                }
            }
            
            return row_num;
        }
        /// <summary>
        /// Copies show_value and fore_color from show_item[dev_idx] into every tracked cell. A cell
        /// whose name is listed in value_need_change[dev_idx] gets a fixed highlight background;
        /// every other cell goes back to its init_color. is_check is not read here.
        /// </summary>
        public void refresh_value(int dev_idx, bool is_check = false)
        {
            cur_dev_idx = dev_idx;
            if (list_subitem != null)
            {
                for (int i = 0; i < list_subitem.Count; i++)
                {
                    ListViewItem.ListViewSubItem subitem = list_subitem[i];
                    TagItem tag = subitem.Tag as TagItem;
                    ShowItem item = data_item.show_item[dev_idx][tag.comm_format.idx];
                    subitem.Text = item.show_value;
                    if(data_item.value_need_change[dev_idx].ContainsKey(tag.name))
                        subitem.BackColor = Color.FromArgb(0xff, 0xf7, 0xcd, 0xbb);
                    else
                        subitem.BackColor = data_item.comm_map[tag.name].init_color;
                    subitem.ForeColor = item.fore_color;
                }
            }
            
        }
        /// <summary>
        /// Sends the edited raw value to data_item. The cell changes only if update_signal_value
        /// returns a ShowItem, and then it shows the given text with that item's colours. The text
        /// editor sends -1, the drop-down sends the selected index, and the number box sends its
        /// value.
        /// </summary>
        protected void refresh_subitem(ListViewItem.ListViewSubItem subitem, int dev_idx ,TagItem tag, 
            string txt, decimal raw_value)
        {
            ShowItem item = this.data_item.update_signal_value(dev_idx, tag.name, raw_value);
            if (item != null)
            {
                subitem.Text = txt;
                subitem.BackColor = item.back_color;
                subitem.ForeColor = item.fore_color;
            }
        }
        private event EventHandler HScroll;
        private event EventHandler VScroll;
        /// <summary>
        /// These in-place editors are children of the list view and are moved over the clicked cell
        /// whenever they are shown.
        /// </summary>
        private CCWin.SkinControl.SkinTextBox lv_txt = new CCWin.SkinControl.SkinTextBox();
        private CCWin.SkinControl.SkinComboBox lv_cbx = new CCWin.SkinControl.SkinComboBox();
        private CCWin.SkinControl.SkinNumericUpDown lv_num = new CCWin.SkinControl.SkinNumericUpDown();
  
        private void listview_init()
        {
            this.Controls.Add(this.lv_txt);
            this.lv_txt.SkinTxt.KeyDown += new KeyEventHandler(this.lv_txt_KeyDown);
            this.lv_txt.SkinTxt.TextChanged += new EventHandler(this.lv_txt_TextChanged);
            this.Controls.Add(this.lv_cbx);
            this.lv_cbx.DropDownHeight = 400;
            this.lv_cbx.SelectedIndexChanged += new EventHandler(this.lv_cbx_SelectedIndexChanged);
            this.Controls.Add(this.lv_num);
            this.lv_num.KeyDown +=new KeyEventHandler(this.numericUpDown_KeyDown);
            this.lv_num.ValueChanged += new EventHandler(this.lv_num_ValueChanged);
            this.lv_num.TextAlign = HorizontalAlignment.Center;
            hidden_control();
        }
        /// <summary>
        /// Closes the drop-down as well as hiding it, so an open list does not stay on screen
        /// without its box.
        /// </summary>
        public void hidden_control()
        {
            this.lv_cbx.Visible = false;
            this.lv_num.Visible = false;
            this.lv_txt.Visible = false;
            this.lv_cbx.DroppedDown = false;
        }

        /// <summary>
        /// Return commits and hides the box. Escape only hides it, but edits already sent on each
        /// keystroke by lv_txt_TextChanged remain.
        /// </summary>
        private void lv_txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.lv_txt.Visible = false;
                this.refresh_subitem(this.cur_subitem,this.cur_dev_idx, this.cur_tag, this.lv_txt.SkinTxt.Text, -1);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.lv_txt.Visible = false;
            }
        }
        private void lv_txt_TextChanged(object sender, EventArgs e)
        {
            this.refresh_subitem(this.cur_subitem, this.cur_dev_idx, this.cur_tag, lv_txt.SkinTxt.Text, -1);
        }

        /// <summary>
        /// Picking an entry commits at once, sending the index as the raw value.
        /// </summary>
        private void lv_cbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lv_cbx.Visible = false;
            this.refresh_subitem(this.cur_subitem, this.cur_dev_idx, this.cur_tag, this.lv_cbx.Text, this.lv_cbx.SelectedIndex);
        }

        /// <summary>
        /// The text uses DecimalPlaces; for example, with 2 places a value of 3.5 is sent as
        /// "3.50".
        /// </summary>
        private void lv_num_ValueChanged(object sender, EventArgs e)
        {
            if (this.lv_num.Value < this.lv_num.Minimum)
                this.lv_num.Value = this.lv_num.Minimum;
            else if (this.lv_num.Value > this.lv_num.Maximum)
                this.lv_num.Value = this.lv_num.Maximum;
            
            this.refresh_subitem(this.cur_subitem, this.cur_dev_idx, cur_tag,
                this.lv_num.Value.ToString("F" + this.lv_num.DecimalPlaces.ToString()), this.lv_num.Value);
        }

        /// <summary>
        /// Return calls the change handler directly, so the shown value is committed even if it was
        /// never changed.
        /// </summary>
        private void numericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.lv_num_ValueChanged(sender, null);
                this.lv_num.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.lv_num.Visible = false;
            }
        }
        /// <summary>
        /// The TextChanged handler is detached while the box is filled with the cell text, so
        /// opening the editor does not send an update.
        /// </summary>
        private void set_subitem_prop()
        {
            this.lv_txt.SkinTxt.TextChanged -= new System.EventHandler(this.lv_txt_TextChanged);
            this.lv_txt.SkinTxt.Text = this.cur_subitem.Text;
            this.lv_txt.SkinTxt.TextChanged += new System.EventHandler(this.lv_txt_TextChanged);
            // The editor is centred vertically in the cell: a 32 px cell at top 64 with a 24 px
            // box puts the box at 68. It is inset 1 px on each side horizontally.
            this.lv_txt.Top = cur_subitem.Bounds.Top + (cur_subitem.Bounds.Height - this.lv_txt.Height) / 2;
            this.lv_txt.Left = cur_subitem.Bounds.Left + 1;
            this.lv_txt.Width = cur_subitem.Bounds.Width - 2;
            this.lv_txt.Visible = true;
            this.lv_txt.Focus();
        }
        /// <summary>
        /// Reloads the options, fills in the current text with the change handler detached, and
        /// opens the list straight away.
        /// </summary>
        private void set_subitem_prop(List<string> item)
        {
            this.lv_cbx.Items.Clear();
            this.lv_cbx.Items.AddRange(item.ToArray());
            this.lv_cbx.SelectedIndexChanged -= new EventHandler(this.lv_cbx_SelectedIndexChanged);
            this.lv_cbx.Text = this.cur_subitem.Text;
            this.lv_cbx.SelectedIndexChanged += new EventHandler(this.lv_cbx_SelectedIndexChanged);
            this.lv_cbx.Top = cur_subitem.Bounds.Top + (cur_subitem.Bounds.Height - lv_cbx.Height) / 2;
            this.lv_cbx.Left = cur_subitem.Bounds.Left + 1;
            this.lv_cbx.Width = cur_subitem.Bounds.Width - 2;
            this.lv_cbx.DroppedDown = true;
            this.lv_cbx.Visible = true;
        }
        /// <summary>
        /// Passes the raw value of signal idx for the current device to a modal HChkForm through a
        /// list. An update is sent only if the dialog leaves more than one entry: data[1] becomes
        /// the text and data[0] the raw value.
        /// </summary>
        public void set_subitem_prop(string name, int idx, List<string> item)
        {
            List<ulong> data = new List<ulong>();
            data.Add((UInt64)data_item.show_item[this.cur_dev_idx][idx].raw_value);
            using (HChkForm frm = new HChkForm(name, data, item))
                frm.ShowDialog();
            if (data.Count > 1)
            {
                this.refresh_subitem(this.cur_subitem, this.cur_dev_idx, cur_tag, data[1].ToString(), data[0]);
            }
        }
        /// <summary>
        /// Sets up the number box with the format's decimals, using factor as the step and the
        /// given range. Handler changes are made while ValueChanged is detached, so they send
        /// nothing.
        /// </summary>
        public void set_subitem_prop(int dec, decimal inc, decimal min, decimal max)
        {
            decimal temp = min;
            this.lv_num.Increment = inc;
            this.lv_num.DecimalPlaces = dec;
            this.lv_num.ValueChanged -= new System.EventHandler(this.lv_num_ValueChanged);
            this.lv_num.Maximum = max;
            this.lv_num.Minimum = min;
            // The cell text seeds the box only when it is not blank and falls within min..max.
            // Text that is not a number makes Convert.ToDecimal throw FormatException.
            if (this.cur_subitem.Text.Trim() != "")
                temp = Convert.ToDecimal(this.cur_subitem.Text);
            if (temp <= max && temp >= min)
                this.lv_num.Value = temp;
            this.lv_num.ValueChanged += new EventHandler(this.lv_num_ValueChanged);
            this.lv_num.Top = cur_subitem.Bounds.Top + (cur_subitem.Bounds.Height - this.lv_num.Height) / 2;
            this.lv_num.Width = cur_subitem.Bounds.Width - 2;
            this.lv_num.Left = cur_subitem.Bounds.Left + 1;
            this.lv_num.Visible = true;
            // Mono's list view draws its rows in a child window of its own; adding the shown box
            // again puts it above that.
            this.Controls.Remove(this.lv_num);
            this.Controls.Add(this.lv_num);
            this.lv_num.Focus();
        }

        /// <summary>
        /// Opens an editor only for a cell carrying a TagItem in the first selected row. "数字" opens
        /// the number box, "下拉" opens the drop-down with the options from prop_map, and "复选" opens
        /// the check dialog; any other show_type opens nothing.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            this.hidden_control();
            if (e.Button == MouseButtons.Left)
            {
                if (this.SelectedIndices.Count > 0)
                {
                    this.cur_subitem = this.Items[this.SelectedIndices[0]].GetSubItemAt(e.X, e.Y);
                    if (this.cur_subitem != null && this.cur_subitem.Tag is TagItem)
                    {
                        this.cur_tag = this.cur_subitem.Tag as TagItem;
                        CommFormat format = this.cur_tag.comm_format;
                        switch (format.show_type)
                        {
                            case "数字": this.set_subitem_prop(format.dec, format.factor, format.min, format.max); break;
                            case "下拉": this.set_subitem_prop(data_item.prop_map[format.prop].data[this.data_item.langue]); break;
                            case "复选": this.set_subitem_prop(format.name[this.data_item.langue],
                                format.idx, this.data_item.prop_map[format.prop].data[this.data_item.langue]); break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides editors on every press, before the click is handled, so an editor from the
        /// previous cell never stays shown.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {

            base.OnMouseDown(e);
            this.hidden_control();
        }

        #region "滚动条事件定义"
        /// <summary>
        /// Horizontal and vertical scroll messages go through OnHScroll and OnVScroll, which hide
        /// the editors; the wheel and middle-button down hide them directly. base.WndProc always
        /// runs afterwards, so scrolling itself is unchanged.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_HSCROLL)
            {
                this.OnHScroll(this, new EventArgs());
            }
            else if (m.Msg == WM_VSCROLL)
            {
                this.OnVScroll(this, new EventArgs());
            }
            else if (m.Msg == WM_MOUSEWHEEL || m.Msg == WM_MBUTTONDOWN)
            {
                this.hidden_control();
            }
            base.WndProc(ref m);
        }
        protected virtual void OnHScroll(object sender, EventArgs e)
        {
            this.hidden_control();
            if (this.HScroll != null)
            {
                HScroll(this, e);
            }
        }

        protected virtual void OnVScroll(object sender, EventArgs e)
        {
            this.hidden_control();
            if (this.VScroll != null)
            {
                VScroll(this, e);
            }
        }

        /// <summary>
        /// These are the standard Win32 message numbers for middle-button down, horizontal scroll,
        /// vertical scroll and mouse wheel.
        /// </summary>
        private const int WM_MBUTTONDOWN = 0x207;
        private const int WM_HSCROLL = 0x0114;
        private const int WM_VSCROLL = 0x115;
        private const int WM_MOUSEWHEEL = 0x0000020A;
        #endregion

        /// <summary>
        /// Disposes the component container created by InitializeComponent before the base list
        /// view is disposed.
        /// </summary>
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
            components = new System.ComponentModel.Container();
        }
    }
}
