/*
 * Checks Module7's service calls: library messages sent through its senders, the success-code
 * test, the one-time start with exit-hook registration, locks over a mutex slot, and the process,
 * clock, library-symbol and SID helpers. The start tests set the shared globals cyv and cyr
 * directly and then restore them. This relies on the assembly-wide switch in Native.cs that stops
 * tests from running in parallel.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Autodesk.ADPDesktopSDK;
using Autodesk.ADPDesktopSDK.WinSecurity;
using Xunit;
using static Native;

public unsafe class ServiceTests
{
    [Fact]
    public void LibraryMessagesJob()
    {
        long name = Text("ping"), none = 0;
        JsonValue data = Number(3), result = default;
        LibraryMessageSender* sender = Module7.GetLibraryMessageSender();
        Assert.True(Module7.IsSuccessCode(Module7.SendLibraryMessage(sender, (StdString*)&name, &data, &result)));
        Assert.Equal(0, Module7.CompareJsonValues(&result, &data));
        // A name whose text slot is null is expected to give a code that is not a success.
        Assert.False(Module7.IsSuccessCode(Module7.SendLibraryMessage(sender, (StdString*)&none, &data, &result)));
        Assert.NotEqual((long)Module7.GetDefaultMessageSender(), (long)Module7.GetSecondaryMessageSender());

        // A released sender's code comes back and outResult is left alone.
        Module7.ReleaseMessageSenders();
        JsonValue untouched = default;
        int code = Module7.SendLibraryMessage(Module7.GetSecondaryMessageSender(), (StdString*)&name, &data, &untouched);
        Assert.NotEqual(0, code);
        Assert.False(Module7.IsSuccessCode(code));
        Assert.Equal(0L, *(long*)&untouched);
    }

    [Fact]
    public void OnlyThreeCodesAreSuccess()
    {
        // 1, 8 and 0xC must pass and 0 and 2 must fail; no other codes are tried.
        Assert.True(Module7.IsSuccessCode(1) && Module7.IsSuccessCode(8) && Module7.IsSuccessCode(0xC));
        Assert.False(Module7.IsSuccessCode(0));
        Assert.False(Module7.IsSuccessCode(2));
    }

    [Fact]
    public void StartAndExitJob()
    {
        // cyv is set to -1 and cyr to false so EnsureInitialized runs the start; after it and the
        // hook registrations, cyv is expected to be 1.
        Module7.cyv = -1;
        Module7.cyr = false;
        Assert.True(Module7.EnsureInitialized());
        Assert.True(Module7.IsReady());
        Module7.RegisterStringExitHook();
        Module7.RegisterShutdownHook();
        Module7.RegisterCleanupHook();
        Module7.RegisterFinalizeHook();
        Module7.RegisterExitHandler();
        Assert.Equal(1, Module7.cyv);
    }

    [Fact]
    public void StartIsTriedOnceAndCyrSkipsIt()
    {
        // A failed attempt (0) is not tried again, so the module stays not ready...
        Module7.cyv = 0;
        Module7.cyr = false;
        Assert.False(Module7.EnsureInitialized());
        Assert.False(Module7.IsReady());
        Assert.Equal(0, Module7.cyv);
        // ...unless cyr skips the start.
        Module7.cyr = true;
        Assert.True(Module7.IsReady());
        Assert.Equal(0, Module7.cyv);
        // Restoring cyr to false and cyv to -1 leaves the globals as StartAndExitJob sets them.
        Module7.cyr = false;
        Module7.cyv = -1;
    }

    private static StdMutex* NewMutex()
    {
        var mutex = (StdMutex*)Module7.@new(0x18);
        *(long*)mutex = GCHandle.ToIntPtr(GCHandle.Alloc(new Mutex()));
        return mutex;
    }

    [Fact]
    public void LocksJob()
    {
        StdMutex* mutex = NewMutex();
        long lockSlot = (long)mutex;
        var adpLock = (AdpLock*)&lockSlot;
        Assert.True(Module7.LockAdpLock(adpLock));
        Module7.UnlockAdpLock(adpLock);
        // LockMutex takes the same mutex the lock slot points at, so UnlockAdpLock releases it
        // through the wrapper.
        Assert.True(Module7.LockMutex(mutex));
        Module7.UnlockAdpLock(adpLock);
        Module7.DestroyLock(adpLock);
        Assert.Equal(0L, lockSlot);

        // Once DestroyLock has zeroed the slot, locking is expected to fail, and unlocking is
        // still called on the empty lock.
        Assert.False(Module7.LockAdpLock(adpLock));
        Module7.UnlockAdpLock(adpLock);

        StdMutex* closed = NewMutex();
        Module7.CloseMutex(closed);
        Assert.Equal(0L, *(long*)closed);
        Module7.CloseMutex(closed);
        StdMutex* kept = NewMutex();
        Module7.DestroyMutex(kept, 0);
        Assert.False(WasFreed(kept, 0x18));
        Module7.DestroyMutex(kept, 1);
        Assert.True(WasFreed(kept, 0x18));
    }

    [Fact]
    public void ProcessAndLibraryCallsJob()
    {
        Assert.Equal(Environment.ProcessId, Module7.GetProcessId());
        long otherThread = 0;
        var thread = new Thread(() => otherThread = Module7.GetThreadId());
        thread.Start();
        thread.Join();
        Assert.NotEqual(otherThread, Module7.GetThreadId());
        // GetTickCountMs is evaluated before both bounds, so it must be no later than the upper
        // bound and at most 1000 ms before it.
        Assert.InRange(Module7.GetTickCountMs(), Environment.TickCount64 - 1000, Environment.TickCount64);

        // libc.so.6 is the Linux C library, so this test expects a Linux host.
        nint library = NativeLibrary.Load("libc.so.6");
        Assert.Equal(NativeLibrary.GetExport(library, "getpid"), (nint)Module7.GetFunctionAddress((void*)library, Utf8("getpid")));
        Assert.True(Module7.GetFunctionAddress((void*)library, Utf8("no_such_function")) == null);
        Assert.True(Module7.GetFunctionAddress(null, Utf8("getpid")) == null);
        Module7.FreeLibraryHandle((void*)library);
        Module7.FreeLibraryHandle(null);

        void* sid = Module7.@new(16);
        // FreeSidHandle is expected to null the caller's pointer, so the second call gets null;
        // type 1 frees the same way.
        Module7.FreeSidHandle(&sid, SIDType.WKEL_TOKEN);
        Assert.True(sid == null);
        Module7.FreeSidHandle(&sid, SIDType.WKEL_TOKEN);
        sid = Module7.@new(16);
        Module7.FreeSidHandle(&sid, (SIDType)1);
        Assert.True(sid == null);
    }
}
