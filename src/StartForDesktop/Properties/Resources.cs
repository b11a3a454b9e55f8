namespace StartForDesktop.Properties
{
    using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceman;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceman == null)
                {
                    resourceman = new ResourceManager(Encoding.UTF8.GetString(Convert.FromBase64String("")), typeof(Resources).Assembly);
                }
                return resourceman;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap BitmapOne
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static Bitmap BitmapTwo
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static string StringOne
        {
            get
            {
                return ResourceManager.GetString(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static string StringTwo
        {
            get
            {
                return ResourceManager.GetString(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static Bitmap BitmapThree
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject(Encoding.UTF8.GetString(Convert.FromBase64String("c2M=")), resourceCulture);
            }
        }

        internal static Bitmap BitmapFour
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static Bitmap BitmapFive
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static string StringThree
        {
            get
            {
                return ResourceManager.GetString(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static string StringFour
        {
            get
            {
                return ResourceManager.GetString(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static string StringFive
        {
            get
            {
                return ResourceManager.GetString(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static Bitmap BitmapSix
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static string StringSix
        {
            get
            {
                return ResourceManager.GetString(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static string StringSeven
        {
            get
            {
                return ResourceManager.GetString(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static string StringEight
        {
            get
            {
                return ResourceManager.GetString(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static string StringNine
        {
            get
            {
                return ResourceManager.GetString(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static string StringTen
        {
            get
            {
                return ResourceManager.GetString(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static Bitmap BitmapSeven
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject(Encoding.UTF8.GetString(Convert.FromBase64String("")), resourceCulture);
            }
        }

        internal static Bitmap BitmapEight
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject(Encoding.UTF8.GetString(Convert.FromBase64String("dzg=")), resourceCulture);
            }
        }

        internal static string run
        {
            get
            {
                return ResourceManager.GetString("run", resourceCulture);
            }
        }

        internal static string runline
        {
            get
            {
                return ResourceManager.GetString("runline", resourceCulture);
            }
        }

        internal static Bitmap Flag
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Flag", resourceCulture);
            }
        }

    }
}
