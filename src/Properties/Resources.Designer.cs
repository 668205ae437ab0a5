namespace TALBETO.Properties {
    using System;

    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (the panel pictures).
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TALBETO.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap P112_1x1 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P112_1x1", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P112_1x2 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P112_1x2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P112_1x3 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P112_1x3", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P112_2x2 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P112_2x2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P112_2x3 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P112_2x3", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P112_2x4 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P112_2x4", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P112_3x3 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P112_3x3", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P112_3x4 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P112_3x4", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P812_1x1 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P812_1x1", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P812_1x2 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P812_1x2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P812_1x3 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P812_1x3", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P812_2x2 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P812_2x2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P812_2x3 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P812_2x3", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P812_2x4 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P812_2x4", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P812_3x3 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P812_3x3", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap P812_3x4 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("P812_3x4", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap _8821 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("8821", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap _9821F {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("9821F", resourceCulture);
            }
        }
    }
}
