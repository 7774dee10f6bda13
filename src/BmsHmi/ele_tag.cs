/*
 * Builds a fixed-layout byte record, the electronic tag, from static fields. The Create and Creat
 * methods each encode one field into its own fixed-size array, and Creat_ele_tag joins all the
 * arrays in a set order into elect_tag, then hands the list to the CRC routine. All state is
 * static and shared, so the field setters must run before Creat_ele_tag. Any field that was not
 * set keeps its earlier contents or its initial zeros. Text fields are encoded as GB2312 and
 * padded with spaces to their fixed width.
 */
using System;

using System.Collections.Generic;


using System.Text;




namespace BmsHmi

{
    public static class ele_tag

    {

        //定义电子编码

        public static List<Byte> elect_tag = new List<Byte>();



        /// <summary>
        /// Six bytes: four big-endian seconds, one fixed byte and one random byte, filled by
        /// Create_Only_Code.
        /// </summary>
        private static Byte[] Only_code = new Byte[6];          //唯一标识

        public static Int32 projectid;       //工程相关ID

        private static Byte[] template_version = new byte[2];   //软件模板版本号

        private static Byte[] boot_version = new byte[2];       //程序启动版本号

        private static Byte[] hardware_version = new byte[2];   //硬件版本号



        #region "变量"

        private static Byte[] device_name = new Byte[10];   //设备名称

        private static Byte[] company_name = new Byte[100];   //客户名称

        private static Byte[] project_name = new Byte[100];   //项目名称

        private static Byte[] order_ID = new Byte[20];   //订单编号

        private static Byte[] test_result = new Byte[20];  //测试报告

        private static Byte[] device_type = new Byte[2];  //设备类型和数量

        #endregion

        private static byte[] StrToByte(string str, Encoding encoding)

        {

            return encoding.GetBytes(str);

        }







        //----工程相关ID



        /// <summary>

        /// 创建工程ID

        /// </summary>

        public static void Create_projet_ID(string ProID1, string ProID2, string ProID3)

        {



            // Packs three decimal strings: ProID1 is shifted left 13 bits, ProID2 is shifted left
            // 4, and ProID3 is added. For example, "1", "2", "3" gives 8192 + 32 + 3 = 8227. The
            // parts are added, not masked, so ProID3 above 15 or ProID2 above 511 spills into the
            // next part's bits. Non-numeric text makes Convert.ToInt32 throw.
            projectid = (Convert.ToInt32(ProID1) << 13) + (Convert.ToInt32(ProID2) << 4) + Convert.ToInt32(ProID3);



        }



        /// <summary>

        /// 创建唯一标识

        /// </summary>

        public static void Create_Only_Code()

        {



            Random random = new Random();       //随机值

            DateTime timeStampEarliest = new DateTime(2019, 1, 1, 0, 0, 0);

            TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - timeStampEarliest.Ticks);

            // Whole seconds elapsed since the fixed start point; the cast to int drops the
            // fraction.
            int seconds = (int)ts.TotalSeconds;



            // The seconds are stored most significant byte first across Only_code[0] to
            // Only_code[3].
            Only_code[0] = (Byte)(seconds >> 24);          //求时间值



            Only_code[1] = (Byte)(seconds >> 16);          //求时间值



            Only_code[2] = (Byte)(seconds >> 8);



            Only_code[3] = (Byte)(seconds);



            Only_code[4] = 0xF0;                        //自动生成的序号



            // Next(0, 255) excludes its upper bound, so this byte ranges from 0 to 254.
            Only_code[5] = (Byte)(random.Next(0, 255)); //生成随机数

        }



        //----设备名称



        /// <summary>

        /// 创建设备名称

        /// </summary>

        public static void Creat_device_name(string name)

        {

            char pad = ' ';



            // GB2312 uses one byte per ASCII character and two per Chinese character, so the limit
            // of 10 counts bytes, not characters. A name longer than 10 bytes makes the copy loop
            // throw IndexOutOfRangeException.
            Byte[] buffer = StrToByte(name, Encoding.GetEncoding("GB2312"));



            for (int i = 0; i < buffer.Length; i++)

            {

                device_name[i] = buffer[i];

            }



            // Fills the remaining bytes with spaces (0x20) so nothing from an earlier, longer name
            // survives. For example, "AB" writes 2 bytes followed by 8 spaces.
            for (int j = 0; j < 10 - buffer.Length; j++)

            {

                device_name[j + buffer.Length] = (Byte)pad;

            }





        }



        //---客户名称



        /// <summary>

        /// 创建客户名称

        /// </summary>

        public static void Creat_Company_name(string name)

        {

            char pad = ' ';



            // Same scheme as Creat_device_name but with a 100-byte width; longer input throws.
            Byte[] buffer = StrToByte(name, Encoding.GetEncoding("GB2312"));



            for (int i = 0; i < buffer.Length; i++)

            {

                company_name[i] = buffer[i];

            }



            for (int j = 0; j < 100 - buffer.Length; j++)

            {

                company_name[j + buffer.Length] = (Byte)pad;

            }



        }



        //---项目名称



        /// <summary>

        /// 创建项目名称

        /// </summary>

        public static void Creat_Project_name(string name)

        {

            char pad = ' ';



            Byte[] buffer = StrToByte(name, Encoding.GetEncoding("GB2312"));



            for (int i = 0; i < buffer.Length; i++)

            {

                project_name[i] = buffer[i];

            }



            for (int j = 0; j < 100 - buffer.Length; j++)

            {

                project_name[j + buffer.Length] = (Byte)pad;

            }



        }





        //---订单编号



        /// <summary>

        /// 创建订单编号

        /// </summary>

        public static void Creat_Order_ID(string name)

        {

            char pad = ' ';



            // Same scheme with a 20-byte width.
            Byte[] buffer = StrToByte(name, Encoding.GetEncoding("GB2312"));



            for (int i = 0; i < buffer.Length; i++)

            {

                order_ID[i] = buffer[i];

            }



            for (int j = 0; j < 20 - buffer.Length; j++)

            {

                order_ID[j + buffer.Length] = (Byte)pad;

            }



        }





        //--创建测试报告



        /// <summary>

        /// 创建测试报告 

        /// </summary>

        public static void Creat_Test_result()

        {

            // All 20 bytes are set to zero, so this part of the tag is always zeros after this
            // call.
            for (int i = 0; i < test_result.Length; i++)

            {

                test_result[i] = 0;

            }

        }





        //--------AFE个数和模块



        /// <summary>

        /// 创建设备类型和数量

        /// </summary>

        public static void Creat_device_type(int type, int afe_num, int model)

        {

            // afe_num goes into the high nibble and model into the low nibble. For example,
            // afe_num 3 and model 2 give 0x32, and type 1 gives a second byte of 0x01. A value
            // above 15 overlaps the other nibble's bits, and the byte cast drops anything above 8
            // bits.
            device_type[0] = (byte)((afe_num << 4) | model);

            device_type[1] = (byte)type;

        }



        //------------创建类名和产品类型------



        /// <summary>

        /// 创建类名和产品类型

        /// </summary>

        public static void Creat_ele_tag()

        {

            // Clearing first stops repeated calls from appending a second copy of the tag.
            elect_tag.Clear();



            // projectid is written big-endian as four bytes.
            elect_tag.Add((Byte)(projectid >> 24));



            elect_tag.Add((Byte)(projectid >> 16));



            elect_tag.Add((Byte)(projectid >> 8));



            elect_tag.Add((Byte)(projectid));



            // Layout so far is 4 bytes of project ID, then 6 bytes of unique code, followed by
            // three 2-byte version fields.
            for (int i = 0; i < Only_code.Length; i++)

            {

                elect_tag.Add(Only_code[i]);

            }





            for (int i = 0; i < template_version.Length; i++)

            {

                elect_tag.Add(template_version[i]);

            }



            for (int i = 0; i < boot_version.Length; i++)

            {

                elect_tag.Add(boot_version[i]);

            }

            for (int i = 0; i < hardware_version.Length; i++)

            {

                elect_tag.Add(hardware_version[i]);

            }





            //------应用程序相关

            for (int i = 0; i < device_name.Length; i++)

            {

                // The text fields follow in a fixed order: device name (10 bytes), customer name
                // (100), project name (100) and order number (20).
                elect_tag.Add(device_name[i]);

            }



            for (int i = 0; i < company_name.Length; i++)

            {

                elect_tag.Add(company_name[i]);

            }



            for (int i = 0; i < project_name.Length; i++)

            {

                elect_tag.Add(project_name[i]);

            }



            for (int i = 0; i < order_ID.Length; i++)

            {

                elect_tag.Add(order_ID[i]);

            }



            for (int i = 0; i < test_result.Length; i++)

            {

                elect_tag.Add(test_result[i]);

            }



            // Before the CRC step the list holds 4 + 6 + 6 + 10 + 100 + 100 + 20 + 20 + 2 = 268
            // bytes.
            for (int i = 0; i < device_type.Length; i++)

            {

                elect_tag.Add(device_type[i]);

            }



            //---------对上面的电子标签进行crc校验

            MyHelper.DataHelper.crc16_calculate(elect_tag, true);

        }







    }



}
