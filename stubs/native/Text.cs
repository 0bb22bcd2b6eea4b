// Stands in for the module's native half: the strings and paths. A string, a path, a string impl and
// a library entry hold in their first slot a malloc'd NUL-terminated UTF-16 text, or 0 for the empty
// string. A finder holds its folder's text and the index of the next entry; a find data holds the
// current entry's file name; a path holder holds one malloc'd path.
using System;
using System.IO;
using System.Runtime.InteropServices;

internal unsafe partial class Module7
{
    private static char* sharedEmptyText;

    /// <summary>
    /// The impl's text, or a shared empty text for an impl that holds none.
    /// </summary>
    internal static char* quz(ulong impl)
    {
        if (*(long*)impl != 0)
        {
            return *(char**)impl;
        }
        if (sharedEmptyText == null)
        {
            sharedEmptyText = (char*)Marshal.StringToHGlobalUni(string.Empty);
        }
        return sharedEmptyText;
    }

    internal static void qvu()
    {
        NativeMemory.Free(sharedEmptyText);
        sharedEmptyText = null;
    }

    internal static int qvl(Autodesk.ADPDesktopSDK.ADPString* s1, Autodesk.ADPDesktopSDK.ADPString* s2)
    {
        return rly((StdString*)(*(long*)s1), (StdString*)(*(long*)s2));
    }

    /// <summary>
    /// Ordinal comparison of the two texts; a null string is the empty text.
    /// </summary>
    internal static int rly(StdString* a, StdString* b)
    {
        return Math.Sign(string.CompareOrdinal(new string(a == null ? null : *(char**)a), new string(b == null ? null : *(char**)b)));
    }

    /// <summary>
    /// Copies the source's text into the target, whose old text is not freed.
    /// </summary>
    internal static void vha(StdStringBase* target, StdStringBase* source)
    {
        *(long*)target = *(long*)source == 0 ? 0 : (long)Marshal.StringToHGlobalUni(new string(*(char**)source));
    }

    internal static void vjy(StdString* target, StdString* source)
    {
        vha((StdStringBase*)target, (StdStringBase*)source);
    }

    internal static void vhi(StdStringBase* s)
    {
        NativeMemory.Free(*(void**)s);
        *(long*)s = 0;
    }

    internal static void vkk(StdString* s)
    {
        vhi((StdStringBase*)s);
    }

    internal static void rrx(StdStringBase* s, ulong unused)
    {
        vhi(s);
    }

    internal static void rsc(StdString* s, ulong unused)
    {
        vhi((StdStringBase*)s);
    }

    /// <summary>
    /// The target gets a copy of the source's text and its old text is freed afterwards, so a string
    /// assigned to itself keeps its text.
    /// </summary>
    internal static void rlw(StdStringBase* target, StdStringBase* source)
    {
        void* old = *(void**)target;

        vha(target, source);
        NativeMemory.Free(old);
    }

    internal static StdStringBase* rlt(StdStringBase* target, StdStringBase* source)
    {
        rlw(target, source);
        return target;
    }

    internal static StdString* rmk(StdString* target, StdString* source)
    {
        rlw((StdStringBase*)target, (StdStringBase*)source);
        return target;
    }

    internal static void rrw(Block16B23* target, Block16B23* source)
    {
        rlw((StdStringBase*)target, (StdStringBase*)source);
    }

    /// <summary>
    /// Replaces the path's text with its full path; the empty path stays empty.
    /// </summary>
    internal static void rlx(StdStringBase* p)
    {
        void* old = *(void**)p;

        if (old != null)
        {
            *(long*)p = (long)Marshal.StringToHGlobalUni(Path.GetFullPath(new string((char*)old)));
            NativeMemory.Free(old);
        }
    }

    internal static void rlx(StdStringBase* p, StdStringBase* inPath)
    {
        vha(p, inPath);
        rlx(p);
    }

    internal static int qpd(Autodesk.ADPDesktopSDK.Path* p1, Autodesk.ADPDesktopSDK.Path* p2)
    {
        return rly((StdString*)p1, (StdString*)p2);
    }

    /// <summary>
    /// True when the file or folder exists and its attributes hold every bit of attribute.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool qrm(Autodesk.ADPDesktopSDK.Path* p, uint attribute, int unused)
    {
        string path = new string(*(char**)p);

        return Path.Exists(path) && ((uint)File.GetAttributes(path) & attribute) == attribute;
    }

    /// <summary>
    /// True when the text at name is the path's file name, ignoring case when asked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool qpk(long name, Autodesk.ADPDesktopSDK.Path* p, [MarshalAs(UnmanagedType.U1)] bool ignoreCase)
    {
        return string.Equals(new string((char*)name), Path.GetFileName(new string(*(char**)p)), ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
    }

    /// <summary>
    /// Moves the finder to its folder's next entry, in ordinal order of the names, and puts that
    /// entry's file name into fd; 0 when none is left.
    /// </summary>
    internal static int rjp(ActionHandle* finder, Autodesk.ADPDesktopSDK.FindData* fd)
    {
        string[] names = Array.ConvertAll(new DirectoryInfo(new string(*(char**)finder)).GetFileSystemInfos(), entry => entry.Name);
        long* index = (long*)finder + 1;

        Array.Sort(names, StringComparer.Ordinal);
        if (*index >= names.Length)
        {
            return 0;
        }
        NativeMemory.Free(*(void**)fd);
        *(long*)fd = (long)Marshal.StringToHGlobalUni(names[*index]);
        *index = *index + 1;
        return 1;
    }

    /// <summary>
    /// Writes the resource's path in the binary's folder to outData as NUL-terminated UTF-16 bytes and
    /// returns its length in characters.
    /// </summary>
    internal static ulong qmo(StdOutputBuffer* outData, StdString* binaryName, StdString* resourceName)
    {
        string path = Path.Combine(Path.GetDirectoryName(new string(*(char**)binaryName)) ?? string.Empty, new string(*(char**)resourceName));
        long text = (long)Marshal.StringToHGlobalUni(path);

        *(long*)outData = text;
        *((long*)outData + 1) = text + (path.Length + 1) * 2;
        *((long*)outData + 2) = text + (path.Length + 1) * 2;
        return (ulong)path.Length;
    }

    /// <summary>
    /// Frees the held path's text and the path, and holds none.
    /// </summary>
    internal static void rpz(StdTreeNode* holder)
    {
        Autodesk.ADPDesktopSDK.Path* p = *(Autodesk.ADPDesktopSDK.Path**)holder;

        if (p != null)
        {
            vhi((StdStringBase*)p);
            NativeMemory.Free(p);
        }
        *(long*)holder = 0;
    }

    internal static void scc(StdTreeNode* holder, Autodesk.ADPDesktopSDK.Path* p)
    {
        rpz(holder);
        scd(holder, p);
    }

    internal static void scd(StdTreeNode* holder, Autodesk.ADPDesktopSDK.Path* p)
    {
        *(long*)holder = (long)p;
    }
}
