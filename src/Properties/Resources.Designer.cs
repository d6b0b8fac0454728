namespace appTIIE.Properties
{
    /// <summary>
    /// The program's images and sounds (Resources.resx). The art is missing: each is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("appTIIE.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap BoxSideLeft_03x40
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BoxSideLeft_03x40"); }
        }

        internal static global::System.Drawing.Bitmap ButtonBackground
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ButtonBackground"); }
        }

        internal static global::System.Drawing.Bitmap Flag_Brazil_30x30px
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Flag_Brazil_30x30px"); }
        }

        internal static global::System.Drawing.Bitmap Flag_Spain_30x30px
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Flag_Spain_30x30px"); }
        }

        internal static global::System.Drawing.Bitmap Flag_USA_30x30px
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Flag_USA_30x30px"); }
        }

        internal static global::System.Drawing.Bitmap Help02Transparent
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Help02Transparent"); }
        }

        internal static global::System.Drawing.Bitmap icPassword2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icPassword2"); }
        }

        internal static global::System.Drawing.Bitmap TIIE_RX
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TIIE_RX"); }
        }

        internal static global::System.Drawing.Bitmap TIIE_TX
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TIIE_TX"); }
        }

        internal static global::System.Drawing.Bitmap TotalScreenDVR
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TotalScreenDVR"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream Windows_Error
        {
            get { return ResourceManager.GetStream("Windows_Error"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream Windows_Exclamation
        {
            get { return ResourceManager.GetStream("Windows_Exclamation"); }
        }
    }
}
