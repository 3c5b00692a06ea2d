using System.Drawing;
using System.Globalization;
using System.Resources;

namespace CRAP.Properties
{
    /// <summary>
    /// The images of Properties/Resources.resx. Each get returns a new Bitmap, which the caller
    /// may dispose.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                resourceMan ??= new ResourceManager("CRAP.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap invalid_image => (Bitmap)ResourceManager.GetObject("invalid_image", Culture);
        internal static Bitmap favoritecategory_dark => (Bitmap)ResourceManager.GetObject("favoritecategory_dark", Culture);
        internal static Bitmap favoritecategory_light => (Bitmap)ResourceManager.GetObject("favoritecategory_light", Culture);
        internal static Bitmap button_default => (Bitmap)ResourceManager.GetObject("button_default", Culture);
        internal static Bitmap layout_link => (Bitmap)ResourceManager.GetObject("layout_link", Culture);
        internal static Bitmap layout_explore => (Bitmap)ResourceManager.GetObject("layout_explore", Culture);
        internal static Bitmap win11_tweaksmenu => (Bitmap)ResourceManager.GetObject("win11_tweaksmenu", Culture);
        internal static Bitmap win11_windowcorners => (Bitmap)ResourceManager.GetObject("win11_windowcorners", Culture);
    }
}
