/*
 * Starts a program and blocks until it exits, and builds a text listing of Windows Installer
 * products through msi.dll. get_installed_app walks product codes by index and appends each
 * product's name, publisher and version as separate lines. is_app_exist searches that listing for
 * a substring.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace MyHelper
{
    class ExeHelper
    {
        [DllImport("msi.dll", SetLastError = true)]
        private static extern int MsiEnumProducts(int iProductIndex, StringBuilder lpProductBuf);

        [DllImport("msi.dll", SetLastError = true)]
        private static extern int MsiGetProductInfo(string szProduct, string szProperty, StringBuilder lpValueBuf, ref int pcchValueBuf);

        public static void install_app(string file, string param = null)
        {
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo(file);
            if (!string.IsNullOrEmpty(param))
            {
                process.StartInfo.Arguments = param;
            }

            // With shell execution off, file must name an executable itself, not a document opened
            // through its associated program.
            process.StartInfo.UseShellExecute = false;
            process.Start();
            process.WaitForExit();
            process.Dispose();
        }

        public static string get_installed_app()
        {
            StringBuilder inst_app = new StringBuilder();

            int iProductIndex = 0;
            StringBuilder productCode = new StringBuilder(39);
            // MsiEnumProducts returns 0 while a product exists at the index, so the first nonzero
            // result ends the loop.
            for (; MsiEnumProducts(iProductIndex++, productCode) == 0; productCode = new StringBuilder(39))
            {
                foreach (string infoType in new string[] { "ProductName", "Publisher", "VersionString" })//在这里可以自由组合属性名称
                {
                    int capacity = 512;
                    StringBuilder sbValue = new StringBuilder(capacity);
                    // capacity goes in as the buffer size and comes back as the value's length,
                    // which then trims the buffer. A property that cannot be read adds no line, so
                    // a product may give fewer than three lines.
                    if (MsiGetProductInfo(productCode.ToString(), infoType, sbValue, ref capacity) == 0)
                    {
                        sbValue.Length = capacity;
                        inst_app.AppendLine(sbValue.ToString());
                    }
                }
            }

            return inst_app.ToString();
        }

        public static bool is_app_exist(string name)
        {
            string inst_app = get_installed_app();

            // A case-sensitive match against the whole listing, so a publisher or version that
            // contains name also counts.
            return inst_app.Contains(name);
        }
    }
}
