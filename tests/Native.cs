using System.Runtime.InteropServices;
using Autodesk.ADPDesktopSDK;

// Module7's globals (the start attempt, the stored attribute, the senders) are shared by its tests.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Lays out the module's native records the way its native half does.</summary>
internal static unsafe class Native
{
    /// <summary>A malloc'd UTF-16 text, as the first slot of a string, path or entry holds it.</summary>
    public static long Text(string s) => (long)Marshal.StringToHGlobalUni(s);

    public static string Read(void* s) => new string(*(char**)s);

    public static sbyte* Utf8(string s) => (sbyte*)Marshal.StringToCoTaskMemUTF8(s);

    public static JsonValue Number(double value)
    {
        JsonValue v = default;
        Module7.SetJsonDouble(&v, value);
        return v;
    }

    public static JsonValue String(string value)
    {
        JsonValue v = default;
        Module7.SetJsonString(&v, Utf8(value));
        return v;
    }

    /// <summary>True when malloc hands back block at once: the module freed it.</summary>
    public static bool WasFreed(void* block, ulong size) => Module7.@new(size) == block;
}
