// Stands in for the module's native half: the C and Windows runtime calls, the module globals, the
// desktop service's message senders with their start and exit hooks, and the mutex waits.
// The desktop service itself is not rebuilt: the senders are a plain stand-in for it.
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module7
{
    /// <summary>
    /// The stored path attribute.
    /// </summary>
    internal static uint cyx;

    /// <summary>
    /// The start attempt: negative until it is tried (see EnsureInitialized).
    /// </summary>
    internal static int cyv = -1;

    /// <summary>
    /// Set when the start is skipped (see IsReady).
    /// </summary>
    internal static bool cyr;

    private static Autodesk.ADPDesktopSDK.LibraryMessageSender* defaultSender;
    private static Autodesk.ADPDesktopSDK.LibraryMessageSender* secondarySender;
    private static Autodesk.ADPDesktopSDK.LibraryMessageSender* librarySender;

    [DllImport("libc.so.6", EntryPoint = "malloc")]
    internal static extern void* @new(ulong size);

    [DllImport("libc.so.6")]
    internal static extern int tolower(int c);

    [DllImport("libc.so.6", EntryPoint = "free")]
    internal static extern void LocalFree(ulong block);

    [DllImport("libc.so.6", EntryPoint = "free")]
    internal static extern void FreeSid(ulong sid);

    [DllImport("libc.so.6", EntryPoint = "dlsym")]
    internal static extern void* GetProcAddress(HINSTANCE__* library, sbyte* name);

    [DllImport("libc.so.6", EntryPoint = "dlclose")]
    internal static extern int FreeLibrary(HINSTANCE__* library);

    [DllImport("libc.so.6", EntryPoint = "getpid")]
    internal static extern int GetCurrentProcessId();

    [DllImport("libc.so.6", EntryPoint = "gettid")]
    internal static extern int GetCurrentThreadId();

    internal static ulong GetTickCount64()
    {
        return (ulong)Environment.TickCount64;
    }

    /// <summary>
    /// Runs function when the process exits, once for each registration.
    /// </summary>
    internal static void _atexit_m(delegate*<void> function)
    {
        nint address = (nint)function;

        AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>)address)();
    }

    /// <summary>
    /// A handle is a GCHandle to the object it stands for: the object is disposed and the handle freed.
    /// </summary>
    internal static int CloseHandle(ulong hObject)
    {
        GCHandle handle = GCHandle.FromIntPtr((nint)hObject);

        ((IDisposable)handle.Target!).Dispose();
        handle.Free();
        return 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool qta(Autodesk.ADPDesktopSDK.StdMutex* mutex, int timeout)
    {
        return ((Mutex)GCHandle.FromIntPtr((nint)(*(long*)mutex)).Target!).WaitOne(timeout);
    }

    internal static void qtb(Autodesk.ADPDesktopSDK.StdMutex* mutex)
    {
        ((Mutex)GCHandle.FromIntPtr((nint)(*(long*)mutex)).Target!).ReleaseMutex();
    }

    /// <summary>
    /// The sender records are made, open, on first use.
    /// </summary>
    internal static Autodesk.ADPDesktopSDK.LibraryMessageSender* qxr()
    {
        if (defaultSender == null)
        {
            defaultSender = (Autodesk.ADPDesktopSDK.LibraryMessageSender*)NativeMemory.AllocZeroed(8);
        }
        return defaultSender;
    }

    internal static Autodesk.ADPDesktopSDK.LibraryMessageSender* qxs()
    {
        if (secondarySender == null)
        {
            secondarySender = (Autodesk.ADPDesktopSDK.LibraryMessageSender*)NativeMemory.AllocZeroed(8);
        }
        return secondarySender;
    }

    internal static Autodesk.ADPDesktopSDK.LibraryMessageSender* qxt()
    {
        if (librarySender == null)
        {
            librarySender = (Autodesk.ADPDesktopSDK.LibraryMessageSender*)NativeMemory.AllocZeroed(8);
        }
        return librarySender;
    }

    /// <summary>
    /// The sender's state code: 0 while it is open.
    /// </summary>
    internal static int qoh(Autodesk.ADPDesktopSDK.LibraryMessageSender* sender)
    {
        return *(int*)sender;
    }

    /// <summary>
    /// Closes the sender: from now on it reports the closed code, 2, which is not a success code.
    /// </summary>
    internal static void qon(Autodesk.ADPDesktopSDK.LibraryMessageSender* sender)
    {
        *(int*)sender = 2;
    }

    /// <summary>
    /// The desktop service's answer: a named message gets its data back as the result and success
    /// code 1; a message with no name gets 2 and the result is left alone.
    /// </summary>
    internal static int qmt(Autodesk.ADPDesktopSDK.MessageSender* sender, StdString* message, Autodesk.ADPDesktopSDK.JsonValue* data, Autodesk.ADPDesktopSDK.JsonValue* result)
    {
        if (*(long*)message == 0 || *(char*)(*(long*)message) == '\0')
        {
            return 2;
        }
        qwz(result, data);
        return 1;
    }

    /// <summary>
    /// Starts the stand-in service: the default sender is opened.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool qsr(int timeout)
    {
        *(int*)qxr() = 0;
        return qoh(qxr()) == 0;
    }

    internal static void qxy()
    {
        qon(qxr());
    }

    internal static void qya()
    {
        qon(qxs());
    }

    internal static void qyc()
    {
        qon(qxt());
    }

    /// <summary>
    /// Sets the start back to "not yet attempted", so that a later start tries again.
    /// </summary>
    internal static void rdh()
    {
        cyv = -1;
    }
}
