using System.IO;
using System.Text;

namespace MyHelper
{
    /// <summary>
    /// One CSV log file. The head line is written only when the file is new, so a file reopened
    /// on the same day goes on where it ended.
    /// </summary>
    public class CsvHelper
    {
        private StreamWriter writer;

        public CsvHelper(string path, string head)
        {
            bool is_new = !FileHelper.is_file_exist(path);
            writer = FileHelper.creat_txt(path, true, Encoding.UTF8);
            if (writer != null)
            {
                writer.AutoFlush = true;
                if (is_new)
                {
                    writer.WriteLine(head);
                }
            }
        }

        public void write_line(string line)
        {
            if (writer != null)
            {
                writer.WriteLine(line);
            }
        }

        public void close_csv()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }
        }
    }
}
