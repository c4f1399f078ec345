using System.Reflection;
using System.Resources;
using System.Globalization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace QualeNor.Properties
{
    [CompilerGenerated]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("QualeNor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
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

        internal static Bitmap close
        {
            get
            {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap mic
        {
            get
            {
                object obj = ResourceManager.GetObject("mic", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap record
        {
            get
            {
                object obj = ResourceManager.GetObject("record", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap snap
        {
            get
            {
                object obj = ResourceManager.GetObject("snap", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap talking
        {
            get
            {
                object obj = ResourceManager.GetObject("talking", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap video_back
        {
            get
            {
                object obj = ResourceManager.GetObject("video_back", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap video_info
        {
            get
            {
                object obj = ResourceManager.GetObject("video_info", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap voice
        {
            get
            {
                object obj = ResourceManager.GetObject("voice", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap voice0
        {
            get
            {
                object obj = ResourceManager.GetObject("voice0", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal Resources()
        {
        }
    }
}
