using System.Drawing;
using System.Globalization;
using System.Resources;

namespace BmsHmi.Properties
{
    /// <summary>
    /// Strongly typed access to the images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("BmsHmi.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap brown_light_20_20
        {
            get { return (Bitmap)ResourceManager.GetObject("brown_light_20_20", resourceCulture); }
        }

        internal static Bitmap cloud_sync
        {
            get { return (Bitmap)ResourceManager.GetObject("cloud_sync", resourceCulture); }
        }

        internal static Bitmap connected
        {
            get { return (Bitmap)ResourceManager.GetObject("connected", resourceCulture); }
        }

        internal static Bitmap console
        {
            get { return (Bitmap)ResourceManager.GetObject("console", resourceCulture); }
        }

        internal static Bitmap disconnected
        {
            get { return (Bitmap)ResourceManager.GetObject("disconnected", resourceCulture); }
        }

        internal static Bitmap download
        {
            get { return (Bitmap)ResourceManager.GetObject("download", resourceCulture); }
        }

        internal static Bitmap green_light_20_20
        {
            get { return (Bitmap)ResourceManager.GetObject("green_light_20_20", resourceCulture); }
        }

        internal static Bitmap icons8_administrative_tools_18px
        {
            get { return (Bitmap)ResourceManager.GetObject("icons8_administrative_tools_18px", resourceCulture); }
        }

        internal static Bitmap icons8_combo_chart_18px
        {
            get { return (Bitmap)ResourceManager.GetObject("icons8_combo_chart_18px", resourceCulture); }
        }

        internal static Bitmap icons8_download_18px
        {
            get { return (Bitmap)ResourceManager.GetObject("icons8_download_18px", resourceCulture); }
        }

        internal static Bitmap icons8_download_from_cloud_18px
        {
            get { return (Bitmap)ResourceManager.GetObject("icons8_download_from_cloud_18px", resourceCulture); }
        }

        internal static Bitmap icons8_maintenance_18px
        {
            get { return (Bitmap)ResourceManager.GetObject("icons8_maintenance_18px", resourceCulture); }
        }

        internal static Bitmap icons8_view_details_18px
        {
            get { return (Bitmap)ResourceManager.GetObject("icons8_view_details_18px", resourceCulture); }
        }

        internal static Bitmap logo
        {
            get { return (Bitmap)ResourceManager.GetObject("logo", resourceCulture); }
        }

        internal static Bitmap open_file
        {
            get { return (Bitmap)ResourceManager.GetObject("open_file", resourceCulture); }
        }

        internal static Bitmap red_light_20_20
        {
            get { return (Bitmap)ResourceManager.GetObject("red_light_20_20", resourceCulture); }
        }

        internal static Bitmap search
        {
            get { return (Bitmap)ResourceManager.GetObject("search", resourceCulture); }
        }

        internal static Bitmap yellow_light_20_20
        {
            get { return (Bitmap)ResourceManager.GetObject("yellow_light_20_20", resourceCulture); }
        }
    }
}
