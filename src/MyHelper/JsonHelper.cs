/*
 * Wraps a Newtonsoft JObject, either loaded from a JSON file or started empty, and offers typed
 * reads and writes by one to three nested keys. Changes stay in memory until save writes the whole
 * object back to the path given at construction; get_flush_data returns the same content as
 * compact text instead. The static pre_handle expands COPY_START/COPY_END template blocks in raw
 * JSON text, and variable_handle does plain text substitution. Both static methods work on strings
 * only and never touch an instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace MyHelper
{
    //Json 辅助类
    internal class JsonHelper
    {
        /// <summary>
        /// The whole document; every constructor casts the parsed result to JObject, so the top
        /// level is an object.
        /// </summary>
        private JObject js_obj;
        /// <summary>
        /// Target of save; only the path constructor sets it.
        /// </summary>
        private string file_path;


        /// <summary>
        /// Returns the input unchanged when it is null or contains no COPY_START block.
        /// </summary>
        public static string pre_handle(string json)
        {
            if(json != null)
            {
                // Each match runs from a quoted COPY_START{{n}} marker to the nearest following
                // quoted COPY_END{{m}} marker, plus any commas after it; because the quantifier is
                // lazy, blocks cannot nest.
                MatchCollection m = Regex.Matches(json, "\"COPY_START{{\\d+}}[\\s\\S]*?COPY_END{{\\d+}}\",*");

                for (int i = 0; i < m.Count; i++)
                {
                    MatchCollection p = Regex.Matches(m[i].Value, "{{*}}");
                    MatchCollection n = Regex.Matches(m[i].Value, @"(?<=\{{)\d+(?=\}})");

                    // The first two brace-wrapped numbers in the block are taken as the start and
                    // end indices.
                    int start = Convert.ToInt32(n[0].Value);
                    int end = Convert.ToInt32(n[1].Value);

                    // Strips both markers, so only the element text between them remains as the
                    // template.
                    string temp = m[i].Value.Replace("\"COPY_START{{" + start.ToString() + "}}\",", "").Replace("\"COPY_END{{" + end.ToString() + "}}\",", "").Replace("\"COPY_END{{" + end.ToString() + "}}\"", "");
                    string pattern = @"{{*}}";
                    StringBuilder sb = new StringBuilder();
                    // Emits one copy per index from start to end inclusive, replacing the literal
                    // {{*}} with the index. For example, "COPY_START{{1}}", "a{{*}}",
                    // "COPY_END{{3}}" yields "a1", "a2", "a3", and each copy keeps the comma that
                    // followed it in the template. If start exceeds end, only the end copy is
                    // produced.
                    for (int j = start; j < end; j++)
                        sb.Append(temp.Replace(pattern, j.ToString()));

                    sb.Append(temp.Replace(pattern, end.ToString()));

                    // Replaces every occurrence of the matched block text, so identical blocks
                    // elsewhere are expanded in the same pass.
                    json = json.Replace(m[i].Value, sb.ToString());
                }
            }            

            return json;
        }


        public static string variable_handle(string json, string variable, string value)
        {
            // Replaces every occurrence as plain text, with no awareness of JSON structure.
            return json.Replace(variable, value);
        }


        public JsonHelper(string path, bool is_overide = false)
        {
            try
            {
                string json;

                // An existing file is read unless is_overide is set. Overriding and a missing file
                // both start from an empty object, and the file on disk changes only when save is
                // called.
                if (is_overide == false && FileHelper.is_file_exist(path) == true)
                {
                    json = TextHelper.read(path);

                    // An empty file is also treated as an empty object.
                    if (json == "")
                        json = @"{}";
                }
                else
                {
                    json = @"{}";
                }
                   
                this.file_path = path;
                // Text whose top level is not an object fails this cast. Any failure is rethrown
                // as a plain Exception that carries only the message.
                js_obj = (JObject)JsonConvert.DeserializeObject(json);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Builds an in-memory object without a file_path, for use with get_flush_data rather than
        /// save.
        /// </summary>
        public JsonHelper()
        {
            js_obj = (JObject)JsonConvert.DeserializeObject(@"{}");
        }


        //获取数据
        public string get_value_with_def(string key, string def)
        {
            string ret;

            // Token ToString gives a string's raw text, but nested objects or arrays come back as
            // indented JSON.
            if (js_obj[key] != null)
                ret = js_obj[key].ToString();
            else
                ret = def;

            return ret;
        }


        /// <summary>
        /// Works like get_value_with_def with an empty-string default.
        /// </summary>
        public string get_value(string key)
        {
            string ret = "";
            if (js_obj[key] != null)
                ret = js_obj[key].ToString();

            return ret;
        }


        /// <summary>
        /// Leaves value untouched and returns false when the key is absent. A stored value that
        /// cannot convert to decimal throws.
        /// </summary>
        public bool get_value(string key, ref decimal value)
        {
            bool ret = false;

            if (js_obj[key] != null)
            {
                value = (decimal)js_obj[key];
                ret = true;
            }

            return ret;
        }


        /// <summary>
        /// Two-level lookup; key1 is expected to hold an object so that key2 can be indexed inside
        /// it.
        /// </summary>
        public bool get_str_value(string key1, string key2, ref decimal value)
        {
            bool ret = false;

            if (js_obj[key1] != null && js_obj[key1][key2] != null)
            {
                value = (decimal)js_obj[key1][key2];
                ret = true;
            }

            return ret;
        }


        public bool get_str_value(string key1, string key2, string key3, ref decimal value)
        {
            bool ret = false;

            if (js_obj[key1] != null 
                && js_obj[key1][key2] != null
                && js_obj[key1][key2][key3] != null)
            {
                value = (decimal)js_obj[key1][key2][key3];
                ret = true;
            }

            return ret;
        }



        /// <summary>
        /// Returns 0 when the key is absent, which cannot be told apart from a stored zero.
        /// </summary>
        public double get_dec_value(string key1)
        {
            double ret = 0;

            if (js_obj[key1] != null)
                ret = (double)js_obj[key1];

            return ret;
        }


        //设置数据, 键字符串,数据字符串
        public void set_value(string key, string value)
        {
            // Overwrites the existing token whatever its type, or adds the key if it is new.
            if (js_obj[key] != null)
                js_obj[key] = value;
            else
                js_obj.Add(key, value);
        }


        /// <summary>
        /// Stores the list as a JSON array of strings, replacing any earlier value under the key.
        /// </summary>
        public void set_value(string key, List<string> value)
        {
            JArray arr = new JArray();
            foreach (string item in value)
            {
                arr.Add(item);
            }

            if (js_obj[key] != null)
            {
                js_obj[key] = arr;
            }
            else
            {
                js_obj.Add(key, arr);
            }
        }


        //设置数据, 键字符串,数据字符串
        public void set_value(string key1, string key2, string value)
        {
            // Creates the outer object on demand. An existing key1 must already hold an object for
            // the cast to succeed.
            if (js_obj[key1] != null )
            {
                if( js_obj[key1][key2] != null )
                    js_obj[key1][key2] = value;
                else
                    ((JObject)js_obj[key1]).Add(key2, value);
            }
            else
            {
                js_obj.Add(key1, new JObject());
                ((JObject)js_obj[key1]).Add(key2, value);
            }
        }


        public void set_value(string key1, string key2, decimal value)
        {
            if (js_obj[key1] != null)
            {
                if (js_obj[key1][key2] != null)
                    js_obj[key1][key2] = value;
                else
                    ((JObject)js_obj[key1]).Add(key2, value);
            }
            else
            {
                js_obj.Add(key1, new JObject());
                ((JObject)js_obj[key1]).Add(key2, value);
            }
        }


        /// <summary>
        /// Creates any missing outer and middle objects first, so the final step can index through
        /// key1 and key2.
        /// </summary>
        public void set_value(string key1, string key2, string key3, string value)
        {
            if (js_obj[key1] == null)
            {
                js_obj.Add(key1, new JObject());
            }

            if (js_obj[key1][key2] == null)
            {
                ((JObject)js_obj[key1]).Add(key2, new JObject());
            }

            if (js_obj[key1][key2][key3] == null)
            {
                ((JObject)js_obj[key1][key2]).Add(key3, value);
            }
            else
            {
                js_obj[key1][key2][key3] = value;
            }
        }


        public void set_value(string key1, string key2, string key3, decimal value)
        {
            if (js_obj[key1] == null)
            {
                js_obj.Add(key1, new JObject());
            }

            if (js_obj[key1][key2] == null)
            {
                ((JObject)js_obj[key1]).Add(key2, new JObject());
            }

            if (js_obj[key1][key2][key3] == null)
            {
                ((JObject)js_obj[key1][key2]).Add(key3, value);
            }
            else
            {
                js_obj[key1][key2][key3] = value;
            }
        }


        //设置数据, 键字符串,数据字符串
        public void set_value(string key, decimal value)
        {
            if (js_obj[key] != null)
                js_obj[key] = value;
            else
                js_obj.Add(key, value);
        }

       

        /// <summary>
        /// The key must exist and hold an array. The token is re-parsed from its text, so the
        /// returned list is detached from the document.
        /// </summary>
        public List<string> get_str_list(string key)
        {
            JArray arr = JArray.Parse(js_obj[key].ToString());
            List<string> ret = new List<string>();
            foreach (var item in arr)
            {
                ret.Add(item.ToString());
            }

            return ret;
        }


        /// <summary>
        /// Each element is converted to int, so a non-numeric element throws.
        /// </summary>
        public List<int> get_int_list(string key)
        {
            JArray arr = JArray.Parse(js_obj[key].ToString());
            List<int> ret = new List<int>();
            foreach (var item in arr)
            {
                ret.Add((int)item);
            }

            return ret;
        }



        //保存到文件
        public void save()
        {
            string json;

            //带缩进格式化输出
            json = JsonConvert.SerializeObject(js_obj, Formatting.Indented);

            // Overwrites the whole file with indented JSON. Unlike TextHelper.override_write, it
            // does not create missing directories.
            File.WriteAllText(file_path, json);
        }


        /// <summary>
        /// Returns the same content as save, but in compact one-line form.
        /// </summary>
        public string get_flush_data()
        {
            return JsonConvert.SerializeObject(js_obj);
        }


        //反序列化
        public static T convert_to_class<T>(string json)
        {
            try
            {
                // Errors are rethrown keeping only the message.
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

    }
}
