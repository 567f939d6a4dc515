namespace zalvebex.My.Resources
{
    // Strongly typed access to the images and sounds of My Project/Resources.resx.
    internal static class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("zalvebex.My_Project.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap toolbar => (System.Drawing.Bitmap)ResourceManager.GetObject("toolbar");
        internal static System.Drawing.Bitmap refresh => (System.Drawing.Bitmap)ResourceManager.GetObject("refresh");
        internal static System.Drawing.Bitmap arrow_right => (System.Drawing.Bitmap)ResourceManager.GetObject("arrow_right");
        internal static System.Drawing.Bitmap arrow_left => (System.Drawing.Bitmap)ResourceManager.GetObject("arrow_left");
        internal static System.Drawing.Bitmap home => (System.Drawing.Bitmap)ResourceManager.GetObject("home");
        internal static System.Drawing.Bitmap options => (System.Drawing.Bitmap)ResourceManager.GetObject("options");
        internal static System.Drawing.Bitmap active => (System.Drawing.Bitmap)ResourceManager.GetObject("active");
        internal static System.Drawing.Bitmap disabled => (System.Drawing.Bitmap)ResourceManager.GetObject("disabled");
        internal static System.Drawing.Bitmap enabled => (System.Drawing.Bitmap)ResourceManager.GetObject("enabled");
        internal static System.Drawing.Bitmap VolumeHot => (System.Drawing.Bitmap)ResourceManager.GetObject("VolumeHot");
        internal static System.IO.UnmanagedMemoryStream Speech_On => ResourceManager.GetStream("Speech_On");
        internal static System.IO.UnmanagedMemoryStream Speech_Off => ResourceManager.GetStream("Speech_Off");
    }
}
