/*
 * Loads bitmaps by name from the assembly's embedded resource set. One ResourceManager is created
 * on first use and reused for every lookup. Lookups pass resourceCulture, which stays null until
 * SetResourceCulture is called, and the current UI culture applies in that case.
 */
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
            // Created lazily, so nothing is loaded until the first bitmap is requested.
            resourceManager = new ResourceManager(StringTable.LookupString(-1939322287), typeof(Resources).Assembly);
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
        // GetObject returns null for an unknown name, and the cast assumes the stored object is a
        // Bitmap.
        return (Bitmap)GetResourceManager().GetObject(StringTable.LookupString(-1939322365), resourceCulture);
    }

    internal static Bitmap GetTabImage()
    {
        return (Bitmap)GetResourceManager().GetObject(StringTable.LookupString(-1939322359), resourceCulture);
    }

    internal static Bitmap GetSecondTabImage()
    {
        return (Bitmap)GetResourceManager().GetObject(StringTable.LookupString(-1939322330), resourceCulture);
    }

    internal static Bitmap GetSpareBitmap()
    {
        return (Bitmap)GetResourceManager().GetObject(StringTable.LookupString(-1939322325), resourceCulture);
    }
}
