/*
 * Maps packed integer product numbers to per-device properties, and holds the JSON-backed shapes
 * used for UI translation and data display. DevNumber's static constructor fills dev_prop_map
 * once, and its getters look a product number up there. get_dev_level throws on an unknown number,
 * while the other getters fall back to an empty string or zero. LangItem parses a language JSON
 * into name-keyed maps, then either converts a single message string or walks a control tree
 * replacing the texts of controls, list view columns and context menu items. The remaining classes
 * are plain data holders for deserialized format files and for values shown on screen.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Drawing;
using MyHelper;
using MetroFramework;

namespace MyHelper
{
    //  HARDWARE NAME |<<  TYPE  >>|<< VERSION >>| DETAIL |... NAME |<<  TYPE  >>|<< VERSION >>| DETAIL |... NAME |<<  TYPE  >>|<< VERSION >>| DETAIL |
    //  BSU           | 1000 0000 |   0000 0001 |  000 x |     BSU | 1000 0000 |   0000 0001 |  000 x |     BSU |  1000 0000 | 0000 0001 |  000 x
    //  TOOL          | 1111 1110 |    1111 111 | xxx xxx|     TOOL| 1111 1110 |    1111 111 | xxx xxx|     TOOL|  1111 1110 |  1111 111 | xxx xxx
    internal static class DevNumber
    {
        /// <summary>
        /// Bit widths of the fields packed into a product number, from the low bits up: type in
        /// bits 0-3, appl in bits 4-7, ver in bits 8-12, then detail from bit 13 upward.
        /// </summary>
        private const int NUMBER_TYPE_LEN = 4;
        private const int NUMBER_APPL_LEN = 4;
        private const int NUMBER_VER_LEN = 5;
        private const int NUMBER_DETAIL_LEN = 3;

        /// <summary>
        /// Type codes fill the low four-bit field, so a valid code lies between 0 and 15.
        /// </summary>
        public const int NUMBER_TYPE_BSU = 0;
        public const int NUMBER_TYPE_BCU = 1;
        public const int NUMBER_TYPE_BMU = 2;
        public const int NUMBER_TYPE_TOOL = 3;
        public const int NUMBER_TYPE_BATTERY = 4;  // virtual BMU has this type.
        public const int NUMBER_TYPE_P_TOOL = 5;  // PC software self defined.
        public const int NUMBER_TYPE_BIU = 6;
        public const int NUMBER_TYPE_PTU = 7;
        public const int NUMBER_TYPE_DTU = 8;
        public const int NUMBER_TYPE_SERVER = 13;
        public const int NUMBER_TYPE_UPPER = 14;

        /// <summary>
        /// Appl codes, shifted into bits 4-7 of a product number.
        /// </summary>
        private const int NUMBER_APPL_E = 0;
        private const int NUMBER_APPL_V = 1;
        private const int NUMBER_APPL_M = 2;
        private const int NUMBER_APPL_S = 3;
        private const int NUMBER_APPL_C = 4;  // M+S
        private const int NUMBER_APPL_P = 5;

        /// <summary>
        /// Version codes, shifted into bits 8-12; for example, NUMBER_VER_B = 1 contributes 1
        /// &lt;&lt; 8 = 256.
        /// </summary>
        private const int NUMBER_VER_A = 0;
        private const int NUMBER_VER_B = 1;
        private const int NUMBER_VER_C = 2;
        private const int NUMBER_VER_D = 3;
        private const int NUMBER_VER_E = 4;
        private const int NUMBER_VER_F = 5;

        /// <summary>
        /// Detail codes, shifted to bit 13 and up, are read together with the type, so the same
        /// value means different things for different types. For example, 0 is BSU_1, BCU_1B,
        /// BMU_16 or PTU_SLAVE. As a worked case, 25088 = 0x6200 decodes as type 0, appl 0, ver 2
        /// and detail 3 (PTU_MASTER).
        /// </summary>
        private const int NUMBER_BIU_10S = 0;
        private const int NUMBER_BIU_16S = 1;
        private const int NUMBER_BIU_32S = 2;
        private const int NUMBER_BIU_48S = 3;
        private const int NUMBER_BIU_64S = 4;

        private const int NUMBER_BMU_CMS16S = 5;

        private const int NUMBER_BSU_1 = 0;
        private const int NUMBER_BSU_VIRTUAL = 1;
        private const int NUMBER_BSU_CR = 2;
        private const int NUMBER_PTU_MASTER = 3;

        private const int NUMBER_BCU_1B = 0;
        private const int NUMBER_BCU_2B = 1;
        private const int NUMBER_BCU_CR = 2;
        private const int NUMBER_BCU_CR_SD = 3;

        private const int NUMBER_BMU_16 = 0;
        private const int NUMBER_BMU_32 = 1;
        private const int NUMBER_BMU_48 = 2;
        private const int NUMBER_BMU_64 = 3;
        private const int NUMBER_BMU_22 = 4;

        private const int NUMBER_PTU_SLAVE = 0;

        private const int TOOL_GENERAL = 0;
        private const int TOOL_PTU = 1;
        private const int TOOL_STB = 2;

        /// <summary>
        /// Keyed by packed product number; assigned by the static constructor and read by every
        /// getter below.
        /// </summary>
        public static Dictionary<int, DevProp> dev_prop_map;

        /// <summary>
        /// Assemble product number.
        /// </summary>
        /// <returns>Product number.</returns>
        /// <param name="type">Type.</param>
        /// <param name="appl">Appl.</param>
        /// <param name="ver">Ver.</param>
        /// <param name="detail">Detail.</param>
        private static uint assemble_product_number(uint type, uint appl, uint ver, uint detail)
        {
            // Fields are ORed in without masking, so an appl above 15 or a ver above 31 spills
            // into the next field. Example: type 1, appl 0, ver 1, detail 1 gives 1 | 0 | 256 |
            // 8192 = 8449, which is the BCE2B key in the table.
            uint p_num = type | (appl << NUMBER_TYPE_LEN) | (ver << (NUMBER_TYPE_LEN + NUMBER_APPL_LEN)) | (detail << (NUMBER_TYPE_LEN + NUMBER_APPL_LEN + NUMBER_VER_LEN));

            return p_num;
        }

        /// <summary>
        /// Get device level.
        /// </summary>
        /// <returns>Device level.</returns>
        /// <param name="product_number">Product number.</param>
        public static DevLevel get_dev_level(int product_number)
        {
            DevLevel tmp_level;

            // Only this getter treats an unknown product number as an error and throws a general
            // Exception; the others return a default value.
            if (dev_prop_map.Keys.Contains(product_number))
            {
                tmp_level = dev_prop_map[product_number].level;
            }
            else
            {
                throw new Exception("Product number error");
            }

            return tmp_level;
        }

        /// <summary>
        /// Get device model text.
        /// </summary>
        /// <returns>Device model text.</returns>
        /// <param name="product_number">Product number.</param>
        public static string get_dev_model(int product_number)
        {
            // An unknown product number yields an empty string rather than an error.
            string tmp_str = "";

            if (dev_prop_map.Keys.Contains(product_number))
            {
                tmp_str = dev_prop_map[product_number].dev_model;
            }

            return tmp_str;
        }

        public static string get_dev_preference_folder(int product_number)
        {
            // The result comes from the table's folder entry; several BMU models in the table
            // share the same folder.
            string tmp_str = "";

            if (dev_prop_map.Keys.Contains(product_number))
            {
                tmp_str = dev_prop_map[product_number].preferece_path;
            }

            return tmp_str;
        }

        public static uint get_firmware_dev_type_addr(int product_number)
        {
            // Returns zero for an unknown product number, so callers cannot tell a missing entry
            // from a stored zero.
            uint tmp_addr = 0;

            if (dev_prop_map.Keys.Contains(product_number))
            {
                tmp_addr = dev_prop_map[product_number].dev_type_firmware_addr;
            }

            return tmp_addr;
        }

        public static uint get_firmware_start_addr(int product_number)
        {
            uint tmp_addr = 0;

            if (dev_prop_map.Keys.Contains(product_number))
            {
                // Clearing the low 12 bits rounds the address down to a 4 KB boundary; for
                // example, 0x08003152 becomes 0x08003000 and 0x0802018A becomes 0x08020000.
                tmp_addr = (dev_prop_map[product_number].dev_type_firmware_addr & 0xFFFFF000);
            }

            return tmp_addr;
        }

        /// <summary>
        /// Runs once, before the first access to any DevNumber member. The collection initializer
        /// calls Add for each entry, so a repeated key would throw during type initialization, and
        /// every later use of DevNumber would then fail with TypeInitializationException.
        /// </summary>
        static DevNumber()
        {
            // Enum<<NAME>><<TYPE>><<VERSION>><<DETAIL>> = ((((NAME | (TYPE << NUMBER_TYPE_LEN)) | (VERSION << (NUMBER_TYPE_LEN + NUMBER_APPL_LEN)))
            //                                                                                   | (DETAIL << (NUMBER_TYPE_LEN + NUMBER_APPL_LEN + NUMBER_VER_LEN))));
            Dictionary<int, DevProp> dict = new Dictionary<int, DevProp>
            {
                {256, new DevProp(DevLevel.kDevLevel_BSU, true, "BSE1B", "BSU\\BSE1B", 0x0802018Au, 0xE0000000u, 0x1FFFFF83u) },
                {257, new DevProp(DevLevel.kDevLevel_BCU, true, "BCE1B", "BCU\\BCE1B", 0x0802018Au, 0xE0000008u, 0x1FFFFF83u) },
                {8449, new DevProp(DevLevel.kDevLevel_BCU, true, "BCE2B", "BCU\\BCE2B", 0x08003152u, 0xE0000008u, 0x1FFFFF83u) },
                {258, new DevProp(DevLevel.kDevLevel_BMU, true, "BME16B", "BMU\\BME16B", 0x08003152u, 0xE0000010u, 0x1FFFFF83u) },
                {33026, new DevProp(DevLevel.kDevLevel_BMU, true, "BME22B", "BMU\\BME16B", 0x08003152u, 0xE0000010u, 0x1FFFFF83u) },
                {8450, new DevProp(DevLevel.kDevLevel_BMU, true, "BME32B", "BMU\\BME16B", 0x08003152u, 0xE0000010u, 0x1FFFFF83u) },
                {16642, new DevProp(DevLevel.kDevLevel_BMU, true, "BME48B", "BMU\\BME16B", 0x08003152u, 0xE0000010u, 0x1FFFFF83u) },
                {24834, new DevProp(DevLevel.kDevLevel_BMU, true, "BME64B", "BMU\\BME16B", 0x08003152u, 0xE0000010u, 0x1FFFFF83u) },
                {16640, new DevProp(DevLevel.kDevLevel_BSU, true, "BSU_CR", "BSU\\BSU_CR", 0x0802018Au, 0xE0000000u, 0x1FFFFF83u)},
                {16641, new DevProp(DevLevel.kDevLevel_BCU, true, "BCE1B", "BCU\\BCU_CR", 0x0802018Au, 0xE0000008u, 0x1FFFFF83u) },
                {33030, new DevProp(DevLevel.kDevLevel_BCU,true, "BIE64B",  "BIU\\BIxxA" ,0x08003152u, 0xE0000030u, 0x1FFFFF83u) },  //目录
                {24833, new DevProp(DevLevel.kDevLevel_BCU, true, "BCE1B", "BCU\\BCU_CR_SD", 0x0802018Au, 0xE0000008u, 0x1FFFFF83u) },
                {519, new DevProp(DevLevel.kDevLevel_BCU,true, "PT48100x",  "PTU\\PT48100C" ,0x08003152u, 0xE0000038u, 0x1FFFFF83u) },  //目录
                {41218, new DevProp(DevLevel.kDevLevel_BMU, true, "CMS16A", "BMU\\CMS", 0x08003152u, 0xE0000010u, 0x1FFFFF83u) },
                {25088, new DevProp(DevLevel.kDevLevel_BSU, false, "PTU_MASTER", "BSU\\PTU_MASTER", 0x08003152u, 0xE0000000u, 0x1FFFFFFBu) },
                {513, new DevProp(DevLevel.kDevLevel_BCU, true, "BCE1C", "BCU\\BCE1C", 0x0802018Au, 0xE0000008u, 0x1FFFFF83u) },
                {3, new DevProp(DevLevel.kDevLevel_BSU, false, "PTU_MASTER", "BSU\\PTU_MASTER", 0x0802018Au, 0xE0000018u, 0x1FFFFFFBu) },
                {8195, new DevProp(DevLevel.kDevLevel_BSU, false, "PTU_MASTER", "BSU\\PTU_MASTER", 0x0802018Au, 0xE0000018u, 0x1FFFFFFBu) },
                {16387, new DevProp(DevLevel.kDevLevel_BSU, false, "PTU_MASTER", "BSU\\PTU_MASTER", 0x08003152u, 0xE0000018u, 0x1FFFFFFBu) },
                {4, new DevProp(DevLevel.kDevLevel_BSU, false, "PTU_MASTER", "BSU\\PTU_MASTER", 0x0802018Au, 0xE0000020u, 0x1FFFFFFBu) },
                {5, new DevProp(DevLevel.kDevLevel_BSU, false, "PTU_MASTER", "BSU\\PTU_MASTER", 0x0802018Au, 0xE0000028u, 0x1FFFFFFBu) },
            };

            // The table is built fully in a local first, so dev_prop_map is assigned only once it
            // is complete.
            dev_prop_map = dict;
        }
    }

    /// <summary>
    /// Language format.
    /// </summary>
    public class FrmLang
    {
        /// <summary>
        /// name is the source text used as the lookup key, and array holds one translation per
        /// language index, chosen by LangItem.lang.
        /// </summary>
        public string name { get; set; }
        public List<string> array { get; set; }
    }

    public class MsgLang
    {
        /// <summary>
        /// Same layout as FrmLang, but kept in a separate list so message strings and form texts
        /// are looked up apart.
        /// </summary>
        public string name { get; set; }
        public List<string> array { get; set; }
    }

    public class LangJson
    {
        /// <summary>
        /// Root shape of a language JSON file; either list may be absent, and LangItem then leaves
        /// the matching map null.
        /// </summary>
        public List<FrmLang> frm_language { get; set; }
        public List<MsgLang> msg_language { get; set; }
    }

    internal class LangItem
    {
        public LangJson format;
        public List<string> dev_type_list;
        /// <summary>
        /// Index into each entry's array; frm_lang_convert only acts when this is 1.
        /// </summary>
        public int lang = 0;
        /// <summary>
        /// Both maps stay null unless the parsed JSON contains the matching list.
        /// </summary>
        public Dictionary<string, FrmLang> frm_lang_map;
        public Dictionary<string, MsgLang> msg_lang_map;
        

        public LangItem(int lang, string json)
        {
            this.lang = lang;
            // If parsing yields null, format stays null and both maps stay null too.
            format = JsonHelper.convert_to_class<LangJson>(json);

            if (format != null)
            {
                if (format.frm_language != null)
                {
                    frm_lang_map = new Dictionary<string, FrmLang>();
                    foreach (var item in format.frm_language)
                    {
                        // Dictionary.Add throws on a repeated name, so each source text may appear
                        // only once per list.
                        frm_lang_map.Add(item.name, item);
                    }
                }

                if (format.msg_language != null)
                {
                    msg_lang_map = new Dictionary<string, MsgLang>();
                    foreach (var item in format.msg_language)
                    {
                        msg_lang_map.Add(item.name, item);
                    }
                }


            }
        }

        public string msg_lang_convert(string msg)
        {
            // Requires that msg_lang_map was built, meaning the JSON held a msg_language list.
            // With lang 1 a known message returns the second entry of its array; an unknown
            // message is returned unchanged.
            if (msg_lang_map.ContainsKey(msg))
            {
                return msg_lang_map[msg].array[lang];
            }
            else
            {
                return msg;
            }
        }

        public void frm_lang_convert(Control control)
        {
            if (format != null)
            {
                // Only language index 1 is applied; any other value leaves every text as it is.
                if (lang == 1)
                {
                    // A control with no children is not translated when passed in directly; leaf
                    // controls are translated only by their parent's loop below.
                    if (control.Controls.Count > 0)
                    {
                        // For a ListViewPro, the column header texts are translated instead of the
                        // control's own Text.
                        if (control is BmsHmi.Component.ListViewPro lvp)
                        {
                            foreach (ColumnHeader lv_ch in lvp.Columns)
                            {
                                if (frm_lang_map.ContainsKey(lv_ch.Text))
                                {
                                    lv_ch.Text = frm_lang_map[lv_ch.Text].array[lang];
                                }
                            }
                        }
                        else
                        {
                            if (frm_lang_map.ContainsKey(control.Text))
                            {
                                control.Text = frm_lang_map[control.Text].array[lang];
                            }
                        }

                        // Only the top-level items of the context menu are checked; nested
                        // drop-down items are not visited.
                        if (control.ContextMenuStrip != null)
                        {
                            foreach (ToolStripItem tsmi in control.ContextMenuStrip.Items)
                            {
                                if (frm_lang_map.ContainsKey(tsmi.Text))
                                {
                                    tsmi.Text = frm_lang_map[tsmi.Text].array[lang];
                                }
                            }
                        }

                        // Each direct child is translated here, and the recursive call below then
                        // handles that child's own children.
                        foreach (Control ct in control.Controls)
                        {
                            if (ct is BmsHmi.Component.ListViewPro lvic)
                            {
                                foreach (ColumnHeader lv_ch in lvic.Columns)
                                  {
                                    if (frm_lang_map.ContainsKey(lv_ch.Text))
                                    {
                                        lv_ch.Text = frm_lang_map[lv_ch.Text].array[lang];
                                    }
                                }
                            }
                            else
                            {
                                if (frm_lang_map.ContainsKey(ct.Text))
                                {
                                    ct.Text = frm_lang_map[ct.Text].array[lang];
                                }
                            }
                            if (ct.ContextMenuStrip != null)
                            {
                                foreach (ToolStripItem tsmi in ct.ContextMenuStrip.Items)
                                {
                                    if (frm_lang_map.ContainsKey(tsmi.Text))
                                    {
                                        tsmi.Text = frm_lang_map[tsmi.Text].array[lang];
                                    }
                                }
                            }

                            // Recursion depth follows the nesting of the controls. A child that
                            // has children of its own is looked up a second time, as the control,
                            // inside this call; that lookup is keyed on its already translated
                            // text.
                            frm_lang_convert(ct);

                        }
                    }
                }
            }
        }
    }

    public class LabelItem
    {
        /// <summary>
        /// dev_idx together with parallel lists of label texts and group names, as read from a
        /// format file.
        /// </summary>
        public int dev_idx { get; set; }
        public List<string> data { get; set; }
        public List<string> group_name { get; set; }
    }

    public class TableItem
    {
        /// <summary>
        /// Each table is a list of rows, with each row a list of cell strings, for both the title
        /// and the body.
        /// </summary>
        public List<List<string>> title { get; set; }
        public List<List<string>> data { get; set; }
    }

    public class ShowFormat
    {
        /// <summary>
        /// Describes one display group: its names, column count and widths, header rows, and the
        /// labels and tables placed in it.
        /// </summary>
        public List<string> genus_name { get; set; }
        public int column_num { get; set; }
        public List<int> width { get; set; }
        public List<List<string>> table_header { get; set; }
        public List<LabelItem> label { get; set; }
        public List<TableItem> table { get; set; }
    }

    public class PropFormat
    {
        public string name { get; set; }
        public List<string> color { get; set; }
        public List<List<string>> data { get; set; }
        /// <summary>
        /// cnt is a plain field rather than a property, unlike the JSON-shaped members above it.
        /// </summary>
        public int cnt;
    }

    public class CommFormat
    {
        /// <summary>
        /// dec and init_color are plain fields, while the rest are properties. The remaining
        /// members describe one data item: its byte and bit placement, range limits, default,
        /// scaling values, display type, index and address.
        /// </summary>
        public int dec;
        public Color init_color;
        public int len { get; set; }
        public int bit_len { get; set; }
        public int bit_pos { get; set; }
        public int bit_start { get; set; }
        public List<string> name { get; set; }
        public string unit { get; set; }
        public decimal max { get; set; }
        public decimal min { get; set; }
        public decimal def { get; set; }
        public int offset { get; set; }
        public Decimal factor { get; set; }
        public string show_type { get; set; }
        public int idx { get; set; }
        public int addr { get; set; }
        public string prop { get; set; }
    }

    public class DataFormat  // main format
    {
        /// <summary>
        /// Root shape of a device format file, tying together the property, display and
        /// communication descriptions for one device type.
        /// </summary>
        public string version { get; set; }
        public string dev_type { get; set; }
        public string file_name { get; set; }
        public List<string> save_data { get; set; }
        public List<string> exclude_data { get; set; }
        public List<PropFormat> prop_data { get; set; }
        public List<ShowFormat> show_data { get; set; }
        public List<CommFormat> comm_data { get; set; }
    }

    public class ShowItem
    {
        /// <summary>
        /// Starts with a zero raw value and an empty display string; both colors stay at the
        /// default Color value, which is Color.Empty.
        /// </summary>
        public ShowItem()
        {
            raw_value = 0;
            show_value = "";
        }

        public decimal raw_value;
        public string show_value;

        public Color fore_color;
        public Color back_color;
    }
}
