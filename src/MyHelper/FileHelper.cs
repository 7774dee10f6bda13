/*
 * Wraps file and folder checks, copying, deleting, and opening files for writing. Most methods
 * turn any failure into a plain Exception that carries only the original message. creat_file and
 * creat_txt instead show the message in a warning box through Common.Globals.message_show and
 * return null. copy_file and delete_file check the file through is_file_exist first.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MyHelper
{
    public static class FileHelper
    {
        /// <summary>
        /// The program's folder. The domain's base folder is the exe's folder for the program and
        /// the output folder for a test host, which lives elsewhere.
        /// </summary>
        public static string get_cur_path()
        {
            // Trailing slashes are removed so callers can append a separator and a name; for
            // example, "C:\app\" becomes "C:\app".
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        public static bool is_file_exist(string path)
        {
            try
            {
                string dir = Path.GetDirectoryName(path);
                // A bare file name has an empty folder part: the current folder.
                if ((string.IsNullOrEmpty(dir) || Directory.Exists(dir)) && File.Exists(path))
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                // The new Exception keeps the message but drops the original exception type and
                // stack trace.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// With is_creat true, a missing folder is created along with any missing parents, and the
        /// result is always true. With is_creat false, the call only reports whether the folder
        /// exists.
        /// </summary>
        public static bool is_folder_exist(string path, bool is_creat)
        {
            try
            {
                bool exist = Directory.Exists(path);
                if (is_creat)
                {
                    if(!exist)
                        Directory.CreateDirectory(path);

                    return true;
                }
                else
                {
                    return exist;
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public static bool copy_file(string src_path, string dest_path)
        {
            bool ret = true;

            try
            {
                // A missing source returns false without copying, and an existing destination is
                // overwritten.
                if (is_file_exist(src_path))
                    File.Copy(src_path, dest_path, true);
                else
                    ret = false;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            return ret;
        }

        public static void delete_file(string path)
        {
            try
            {
                // A missing file is left as a no-op rather than an error.
                if (is_file_exist(path))
                    File.Delete(path);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public static void delete_folder(string path)
        {
            try
            {
                // This is a non-recursive delete, so a folder that still has content throws, and
                // that exception is rethrown.
                if (Directory.Exists(path))
                    Directory.Delete(path);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public static FileStream creat_file(string full_path, bool is_append, Encoding coder)
        {
            FileStream file = null;

            try
            {
                // A path with no dot anywhere is treated as not naming a file and yields null
                // without touching the disk. A dot in a folder name is enough to pass this test.
                if (!full_path.Contains("."))
                {
                    return file;
                }

                FileInfo info = new FileInfo(full_path);
                if (!info.Directory.Exists)
                {
                    info.Directory.Create();
                }
                if (!info.Exists)
                {
                    // The handle from Create is closed at once so the FileStream below can open
                    // the file. For a new file, is_append is forced off.
                    info.Create().Close();
                    is_append = false;
                }

                FileMode mode = FileMode.Create;
                if (is_append)
                {
                    mode = FileMode.Append;
                }
                file = new FileStream(full_path,mode);
            }
            catch (Exception ex)
            {
                // Failures show a warning and return null, so callers must test for null and
                // dispose the stream they receive.
                Common.Globals.message_show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return file;
        }

        public static StreamWriter creat_txt(string full_path, bool is_append, Encoding coder)
        {
            StreamWriter file = null;

            try
            {
                if (!full_path.Contains("."))
                    return file;

                FileInfo info = new FileInfo(full_path);
                if (!info.Directory.Exists)
                {
                    info.Directory.Create();
                }
                if (!info.Exists)
                {
                    info.Create().Close();
                }
                // Appends or truncates according to is_append, and writes with the given encoding.
                file = new StreamWriter(full_path, is_append, coder);
            }
            catch (Exception ex)
            {
                Common.Globals.message_show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return file;
        }
    }
}
