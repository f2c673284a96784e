using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

/// <summary>Gives access to the bitmap resources</summary>
[DebuggerNonUserCode]
internal sealed class Resources
{
    private static ResourceManager resourceManager;
    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (Object.ReferenceEquals(resourceManager, null))
        {
            ResourceManager manager = new ResourceManager(StringTable.LookupString(-1939322287), typeof(Resources).Assembly);
            resourceManager = manager;
        }

        return resourceManager;
    }

    internal static CultureInfo GetResourceCulture()
    {
        return resourceCulture;
    }

    internal static void SetResourceCulture(CultureInfo culture)
    {
        resourceCulture = culture;
    }

    internal static Bitmap GetLogoBitmap()
    {
        Object image = GetResourceManager().GetObject(StringTable.LookupString(-1939322365), resourceCulture);
        return (Bitmap)image;
    }

    internal static Bitmap GetTabImage()
    {
        Object image = GetResourceManager().GetObject(StringTable.LookupString(-1939322359), resourceCulture);
        return (Bitmap)image;
    }

    internal static Bitmap GetSecondTabImage()
    {
        Object image = GetResourceManager().GetObject(StringTable.LookupString(-1939322330), resourceCulture);
        return (Bitmap)image;
    }

    internal static Bitmap GetSpareBitmap()
    {
        Object image = GetResourceManager().GetObject(StringTable.LookupString(-1939322325), resourceCulture);
        return (Bitmap)image;
    }
}
