/*
 * Reads and writes whole text files, creating a missing parent directory before any write. Errors
 * are rethrown as a plain Exception that carries only the original message.
 */
using System;
using System.IO;

namespace MyHelper
{
    //文本文件操作辅助类
    internal class TextHelper
    {
        //覆盖写入
        public static void override_write(string path, string txt)
        {
            try
            {
                //判断路径是否存在
                string subPath = Path.GetDirectoryName(path);

                // A path with no directory part, such as a bare file name, skips directory
                // creation and resolves against the working directory.
                if (!string.IsNullOrEmpty(subPath) && !Directory.Exists(subPath))
                {
                    Directory.CreateDirectory(subPath);
                }

                // Replaces any existing content.
                File.WriteAllText(path, txt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        //追加方式写入
        public static void append_write(string path, string txt)
        {
            try
            {
                string subPath = Path.GetDirectoryName(path);

                if (!string.IsNullOrEmpty(subPath) && !Directory.Exists(subPath))
                {
                    Directory.CreateDirectory(subPath);
                }

                // Creates the file if it is absent; otherwise adds to its end.
                File.AppendAllText(path, txt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        public static string read(string path)
        {
            try
            {
                //判断路径是否存在
                string subPath = Path.GetDirectoryName(path);

                // Returns null rather than throwing when the directory or file is missing.
                // JsonHelper checks that the file exists before calling this and turns an empty
                // result into an empty object.
                if ((!string.IsNullOrEmpty(subPath) && !Directory.Exists(subPath)) || !File.Exists(path))
                    return null;

                return File.ReadAllText(path);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

    }
}
