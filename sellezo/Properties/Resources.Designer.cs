namespace sellezo.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("sellezo.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap _break { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("break"); } }
        internal static System.Drawing.Bitmap exit { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exit"); } }
        internal static System.Drawing.Bitmap lan_connect { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lan_connect"); } }
        internal static System.Drawing.Bitmap lan_disconnect { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lan_disconnect"); } }
        internal static System.Drawing.Bitmap open { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("open"); } }
        internal static System.Drawing.Bitmap resume { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("resume"); } }
        internal static System.Drawing.Bitmap stepover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("stepover"); } }
        internal static System.Drawing.Bitmap terminate { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("terminate"); } }
        internal static System.Drawing.Bitmap usb { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("usb"); } }
        internal static System.Drawing.Bitmap usb_fail { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("usb_fail"); } }
    }
}
