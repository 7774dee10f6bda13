/*
 * Describes one device in a tree of devices. Each node holds its addresses, counts, configuration
 * objects and a list of child nodes. The constructor derives type, level, model, preference folder
 * and entity flag from product_num through DevNumber, so product_num must be one that DevNumber
 * knows. The two static fields are shared by all nodes.
 */
using System.Collections.Generic;

namespace MyHelper
{
    public class DevNode
    {
        public bool is_entity;                                  //实体设备|虚拟设备
        public static int architecture_level = 2;               //系统架构级
        public static int bcu_cnt = 1;                          //BCU设备数
        //下级设备信息
        public byte self_addr;                                  //设备地址
        public byte father_addr;                                //父设备地址
        public byte dev_type;                                   //设备类型

        public byte slave_num;                                  //从设备数
        public ushort cell_num;                                 //单体数
        public ushort temp_num;                                 //温度数
        public ushort product_num;                              //产品型号码
        public DevLevel dev_level;                              //设备级别
        public BmsJson cfg;                                     //配置
        public BmsJson info;                                    //实时信息
        public BmsJson history;                                 //历史信息
        public CsvHelper csv;                                   //csv文件
        public string dev_model;                                //设备型号
        public string prefence_path;                            //设备配置文件夹

        public List<DevNode> items = new List<DevNode>();       //子设备节点

        public DevNode(ushort product_num, ushort cell_num, ushort temp_num, byte slave_num)   //生成设备节点时初始化设备信息
        {
            // Only the low four bits of product_num give the type, so 0x1234 yields 0x04.
            dev_type = (byte)(product_num & 0x0f);
            this.cell_num = cell_num;
            this.temp_num = temp_num;
            this.slave_num = slave_num;
            this.product_num = product_num;
            dev_level = DevNumber.get_dev_level(product_num);
            dev_model = DevNumber.get_dev_model(product_num);
            prefence_path = DevNumber.get_dev_preference_folder(product_num);
            is_entity = DevNumber.dev_prop_map[product_num].is_entity;
        }

        /// <summary>
        /// Builds a fresh node from the four constructor values only. Addresses, cfg, info,
        /// history, csv and children are not carried over, and items starts empty.
        /// </summary>
        public DevNode clone_self()
        {
            return new DevNode(product_num, cell_num, temp_num, slave_num);
        }
    }
}
