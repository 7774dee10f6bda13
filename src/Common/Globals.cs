/*
 * Holds application-wide static state (the HMI link, device tree roots, language setting, main
 * form, log helpers, console text) and offers message-box helpers that translate a message key
 * through the language map before showing it. The first two helpers also add a success or failure
 * suffix and pick an icon from the flag. The last two only translate, and they return the button
 * the user pressed. Each helper reads lang, so it must be assigned before any of them is called.
 */
using MyHelper;
using System;
using System.Windows.Forms;

namespace Common
{
    class Globals
    {
        public static int cur_csv_day;
        public static byte dev_type = 6;//默认起始为bms界面
        public static bool is_req_info = false;//程序启动信息界面请求初始信息帧,需要延迟
        public static HmiComm hmi;
        public static DevNode root_node = null;
        public static TreeNode cfg_tree_node = null;
        public static TreeNode info_tree_node = null;
        public static bool is_waiting_form_close = false;//是否正等待form关闭
        public static LangItem lang;//语言设置
        public static Action hmi_req;
        public static BmsHmi.Component.HForm main_form;//主界面form
        /// <summary>
        /// The log files of the scanned nodes, handed on by FrmAdapt.update_architecture; closed
        /// on quit.
        /// </summary>
        public static CsvHelper[] csv = new CsvHelper[3];
        public static string console_txt = "";//控制台信息

        /// <summary>
        /// Shows an unowned box: the Information icon when is_sucess is true, the Hand icon
        /// otherwise.
        /// </summary>
        public static void message_show(bool is_sucess, string msg)
        {
            // A msg that is not a key in the map is shown exactly as passed, with no suffix, even
            // though the icon still follows is_sucess.
            if (lang.msg_lang_map.ContainsKey(msg))
            {
                // lang.lang picks the column of the translation array, so it must be a valid index
                // into that array.
                msg = lang.msg_lang_map[msg].array[lang.lang];

                if (is_sucess)
                {
                    // Language index 0 gets the Chinese suffix with no space; any other index gets
                    // the English word with a leading space.
                    if (lang.lang == 0)
                    {
                        msg += "成功";
                    }
                    else
                    {
                        msg += " success";
                    }
                }
                else
                {
                    if (lang.lang == 0)
                    {
                        msg += "失败";
                    }
                    else
                    {
                        msg += " fail";
                    }
                }
            }

            if (is_sucess)
            {
                System.Windows.Forms.MessageBox.Show(msg, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(msg, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same steps as the unowned overload, but the box is modal to owner.
        /// </summary>
        public static void message_show(IWin32Window owner, bool is_sucess, string msg)
        {
            if (lang.msg_lang_map.ContainsKey(msg))
            {
                msg = lang.msg_lang_map[msg].array[lang.lang];

                if (is_sucess)
                {
                    if (lang.lang == 0)
                    {
                        msg += "成功";
                    }
                    else
                    {
                        msg += " success";
                    }
                }
                else
                {
                    if (lang.lang == 0)
                    {
                        msg += "失败";
                    }
                    else
                    {
                        msg += " fail";
                    }
                }
            }

            if (is_sucess)
            {
                System.Windows.Forms.MessageBox.Show(owner, msg, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(owner, msg, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The caller chooses the buttons and icon, and no success or failure suffix is added.
        /// </summary>
        public static DialogResult message_show(string msg, MessageBoxButtons btn, MessageBoxIcon icon)
        {
            if (lang.msg_lang_map.ContainsKey(msg))
            {
                msg = lang.msg_lang_map[msg].array[lang.lang];
            }

            return System.Windows.Forms.MessageBox.Show(msg, "", btn, icon);

        }

        /// <summary>
        /// Owned variant of the previous helper; it translates the text the same way and returns
        /// the clicked button.
        /// </summary>
        public static DialogResult message_show(IWin32Window owner, string msg, MessageBoxButtons btn, MessageBoxIcon icon)
        {
            if (lang.msg_lang_map.ContainsKey(msg))
            {
                msg = lang.msg_lang_map[msg].array[lang.lang];
            }

            return System.Windows.Forms.MessageBox.Show(owner, msg, "", btn, icon);
        }


    }
}
