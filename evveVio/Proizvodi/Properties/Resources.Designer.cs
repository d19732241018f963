namespace evveVio.Proizvodi.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [DebuggerNonUserCode, CompilerGenerated, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources
    {
        private static System.Globalization.CultureInfo resourceCulture;
        private static System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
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

        internal static Bitmap oX_strelka_isklucci
        {
            get
            {
                object obj = ResourceManager.GetObject("oX_strelka isklucci", resourceCulture);
                return (Bitmap) obj;
            }
        }

        internal static Bitmap oX_strelka_nadolu
        {
            get
            {
                object obj = ResourceManager.GetObject("oX_strelka nadolu", resourceCulture);
                return (Bitmap) obj;
            }
        }

        internal static Bitmap oX_strelka_nagore
        {
            get
            {
                object obj = ResourceManager.GetObject("oX_strelka nagore", resourceCulture);
                return (Bitmap) obj;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("evveVio.Proizvodi.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
    }
}
