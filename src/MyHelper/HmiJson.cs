/*
 * Models the login settings read as JSON: the language, the last used communication type and a
 * list of named communication configurations. Each configuration keeps its name, baudrate, port
 * and channel as strings.
 */
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace MyHelper
{
    //Hmi Json格式配置
    public class CommConfig
    {
        public string name { get; set; }
        public string baudrate { get; set; }
        public string port { get; set; }
        public string channel { get; set; }
    }

    public class LoginJson
    {
        public string langue { get; set; }
        public string last_comm_type { get; set; }
        public List<CommConfig> comm_config { get; set; }         //通讯配置
        public Dictionary<string, CommConfig> comm_config_map;

        /// <summary>
        /// Rebuilds comm_config_map keyed by name; Dictionary.Add throws on a repeated or null
        /// name. When comm_config is null it returns false and leaves the map as it was.
        /// </summary>
        public bool comm_config_map_init()
        {
            bool result = false;
            if (comm_config != null)
            {
                comm_config_map = new Dictionary<string, CommConfig>();
                foreach (CommConfig cfg in comm_config)
                {
                    comm_config_map.Add(cfg.name, cfg);
                }
                result = true;
            }
            return result;
        }
    }

}
