namespace zalvebex.My.Resources
{
    // Strongly typed access to the images and sounds of My Project/Resxuetu.resx.
    internal static class Resxuetu
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("zalvebex.My_Project.Resxuetu", typeof(Resxuetu).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap active => (System.Drawing.Bitmap)ResourceManager.GetObject("active");
        internal static System.Drawing.Bitmap disabled => (System.Drawing.Bitmap)ResourceManager.GetObject("disabled");
        internal static System.Drawing.Bitmap enabled => (System.Drawing.Bitmap)ResourceManager.GetObject("enabled");
        internal static System.Drawing.Bitmap VolumeHot => (System.Drawing.Bitmap)ResourceManager.GetObject("VolumeHot");
        internal static System.IO.UnmanagedMemoryStream Speech_On => ResourceManager.GetStream("Speech_On");
        internal static System.IO.UnmanagedMemoryStream Speech_Off => ResourceManager.GetStream("Speech_Off");
    }
}
