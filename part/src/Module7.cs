/*
 * Thin unmanaged helpers over native structures. Many methods read the first 8-byte field of the
 * object they are given as a handle or pointer, test it for zero, and then either forward to a
 * helper or act on it directly. A JSON value is a single pointer-sized handle to a 0x58-byte impl
 * block: the Set, Copy and GetJsonElement paths allocate that block and store what qvp returns,
 * while FreeJsonValue, TakeJsonValue, MoveJsonValue and the removal paths release or transfer the
 * block and reset the handle to zero. Mutex, lock, SID and library releases close the handle and
 * zero its slot, so a second call finds zero and does nothing. The static fields cyx, cyv and cyr
 * are shared state: the attribute setters feed CheckPathAttribute, and EnsureInitialized caches
 * its result for IsReady.
 */
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module7
{
    internal static ulong ResolveLibraryPath(StdOutputBuffer* outData, StdString* binaryName, StdString* resourceName, [MarshalAs(UnmanagedType.U1)] bool bResolveBinaryName)
    {
        // Only the output buffer and the two strings are passed on; qmo's return value is returned
        // unchanged.
        return qmo(outData, binaryName, resourceName);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsManagerEmpty(Autodesk.ADPDesktopSDK.LibraryPathManager* a)
    {
        // Reads the first 8-byte field of the manager and treats zero as empty. No other field is
        // examined.
        return *(long*)a == 0;
    }

    internal static void AssignEntryPath(Autodesk.ADPDesktopSDK.ADPLibraryManager.ADPLibraryEntry* a, Autodesk.ADPDesktopSDK.Path* path)
    {
        // The entry pointer is reinterpreted as a string base, so the entry's path must sit at
        // offset 0. GetEntryPath relies on the same layout.
        rlw((StdStringBase*)a, (StdStringBase*)path);
    }

    internal static Autodesk.ADPDesktopSDK.Path* GetEntryPath(Autodesk.ADPDesktopSDK.ADPLibraryManager.ADPLibraryEntry* a)
    {
        // No copy is made. The returned Path aliases the start of the entry, so it is valid only
        // while the entry lives.
        return (Autodesk.ADPDesktopSDK.Path*)a;
    }

    internal static void ReleaseSharedBase(StdSharedBase* a)
    {
        // The same pointer is passed twice under two views, as the block and as its shared
        // counter.
        sch((Block16B88*)a, (StdSharedCounter*)a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSuccessCode(int returnCode)
    {
        // Exactly three codes count as success. Zero is not one of them, so a call that returns 0
        // is reported as failure here.
        return returnCode == 0xC || returnCode == 1 || returnCode == 8;
    }

    internal static int SendLibraryMessage(Autodesk.ADPDesktopSDK.LibraryMessageSender* a, StdString* inMessage, Autodesk.ADPDesktopSDK.JsonValue* inMessageData, Autodesk.ADPDesktopSDK.JsonValue* outResult)
    {
        int result;

        // qoh runs first. Any nonzero result is returned as is, and the message is not sent.
        result = qoh(a);
        if (result == 0)
        {
            // The sender is passed on as its base MessageSender type, and qmt's code becomes the
            // result.
            result = qmt((Autodesk.ADPDesktopSDK.MessageSender*)a, inMessage, inMessageData, outResult);
        }
        return result;
    }

    internal static Autodesk.ADPDesktopSDK.Path* NormalizePath(Autodesk.ADPDesktopSDK.Path* a)
    {
        // Works in place and returns the same pointer, so calls can be chained.
        rlx((StdStringBase*)a);
        return a;
    }

    internal static Autodesk.ADPDesktopSDK.Path* NormalizePath(Autodesk.ADPDesktopSDK.Path* a, StdStringBase* inPath)
    {
        // This overload passes inPath as well; a is still the object that is worked on and then
        // returned.
        rlx((StdStringBase*)a, inPath);
        return a;
    }

    /// <summary>
    /// uint.MaxValue acts as a "no value" input: it leaves cyx alone unless bForceSet is true. For
    /// example, (5, false) sets cyx to 5 and returns 5, while (MaxValue, false) returns the earlier
    /// cyx unchanged.
    /// </summary>
    internal static uint SetAttributeIfChanged(uint inAttribute, [MarshalAs(UnmanagedType.U1)] bool bForceSet)
    {
        if (inAttribute != uint.MaxValue || bForceSet)
        {
            cyx = inAttribute;
        }
        // The return value is the stored attribute after the call, not the argument that was
        // passed in.
        return cyx;
    }

    internal static uint SetAttribute(uint inAttribute)
    {
        // Sets cyx without the MaxValue check, so MaxValue is stored as well.
        cyx = inAttribute;
        return inAttribute;
    }

    internal static uint GetAttribute()
    {
        return cyx;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckPathAttribute(Autodesk.ADPDesktopSDK.Path* a)
    {
        // Uses whatever attribute was last stored through SetAttribute or SetAttributeIfChanged.
        // The result therefore depends on the order of those calls.
        return qrm(a, cyx, 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PathsEqual(Autodesk.ADPDesktopSDK.Path* p1, Autodesk.ADPDesktopSDK.Path* p2)
    {
        // Equality means qpd returned 0. PathsNotEqual is its exact complement.
        return qpd(p1, p2) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PathsNotEqual(Autodesk.ADPDesktopSDK.Path* p1, Autodesk.ADPDesktopSDK.Path* p2)
    {
        return qpd(p1, p2) != 0;
    }

    internal static int EnumerateCallback(Autodesk.ADPDesktopSDK.FindData* fd, void* pUserParam)
    {
        int result;

        // Reads the first field of the find data and passes the user parameter as a Path. A true
        // result from qpk maps to 0 and a false result maps to 1.
        if (!qpk(*(long*)fd, (Autodesk.ADPDesktopSDK.Path*)pUserParam, true))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static void ReleaseDataBlock(Autodesk.ADPDesktopSDK.gp.__l2.Data* a)
    {
        // The data block is released through its tree-node view.
        rpz((StdTreeNode*)a);
    }

    internal static int FindNext(Autodesk.ADPDesktopSDK.Finder* a, Autodesk.ADPDesktopSDK.FindData* findData)
    {
        // A finder whose first field is zero has no live handle. It returns 0 without calling rjp.
        if (*(long*)a != 0)
        {
            return rjp((ActionHandle*)a, findData);
        }
        return 0;
    }

    internal static void ReleaseVectorBase(StdVectorBase* a)
    {
        // The same pointer is passed as both the block and its allocator.
        sca((Block16B95*)a, (StdVectorAllocator*)a);
    }

    internal static void FreeSidHandle(void** sid, Autodesk.ADPDesktopSDK.WinSecurity.SIDType sidType)
    {
        ulong psidToFree;

        // The slot holds the raw SID pointer. A zero value skips both free calls.
        psidToFree = (ulong)(*(long*)sid);
        if (psidToFree != 0)
        {
            // WKEL_TOKEN SIDs are released with LocalFree and every other SID type with FreeSid,
            // so the type must match how the SID was obtained.
            if (sidType == Autodesk.ADPDesktopSDK.WinSecurity.SIDType.WKEL_TOKEN)
            {
                LocalFree(psidToFree);
            }
            else
            {
                FreeSid(psidToFree);
            }
        }
        *(long*)sid = 0;
    }

    internal static long GetProcessId()
    {
        // The unsigned Win32 id is widened to long, so it is never negative.
        return GetCurrentProcessId();
    }

    internal static long GetThreadId()
    {
        return GetCurrentThreadId();
    }

    internal static long GetTickCountMs()
    {
        // GetTickCount64 gives milliseconds since system start. The value stays far below
        // long.MaxValue, so the cast does not change it.
        return (long)GetTickCount64();
    }

    internal static void* GetFunctionAddress(void* pLibrary, sbyte* functionName)
    {
        // A null library returns null without calling GetProcAddress. Callers must still check the
        // result, because an unknown name also yields null.
        if (pLibrary != null)
        {
            return GetProcAddress((HINSTANCE__*)pLibrary, functionName);
        }
        return null;
    }

    internal static void FreeLibraryHandle(void* pLibrary)
    {
        // Null handles are ignored, so passing a library that failed to load is harmless.
        if (pLibrary != null)
        {
            FreeLibrary((HINSTANCE__*)pLibrary);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureInitialized()
    {
        // A negative cyv means no attempt has been made yet. It is set to 0 before qsr runs, so a
        // failed attempt is not retried on later calls.
        if (cyv < 0)
        {
            cyv = 0;
            // Timeout.Infinite is -1, so qsr is given no time limit.
            if (qsr(Timeout.Infinite))
            {
                cyv = 1;
            }
        }
        // After the first attempt cyv is 0 or 1. Later calls only read the cached result.
        return cyv > 0;
    }

    internal static void ReleaseListBase(StdListBase* a)
    {
        // The same pointer is passed as both the list block and its allocator.
        sby((Block16B90*)a, (StdListAllocator*)a);
    }

    internal static void CloseMutex(Autodesk.ADPDesktopSDK.StdMutex* a)
    {
        ulong hObject;

        // The first field holds the OS handle. It is closed only when nonzero.
        hObject = (ulong)(*(long*)a);
        if (hObject != 0)
        {
            CloseHandle(hObject);
        }
        *(long*)a = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LockMutex(Autodesk.ADPDesktopSDK.StdMutex* a)
    {
        // Waits with no time limit. The bool comes straight from qta.
        return qta(a, Timeout.Infinite);
    }

    internal static sbyte ToLowerByte(Autodesk.ADPDesktopSDK.gq.__l2.nf* a, sbyte c)
    {
        // The facet argument is not used. The character goes through the C runtime tolower.
        return (sbyte)tolower(c);
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal static char ToLowerChar(Autodesk.ADPDesktopSDK.gr.__l2.ng* a, [MarshalAs(UnmanagedType.U2)] char c)
    {
        // The same as ToLowerByte, but for a 16-bit char passed to tolower.
        return (char)tolower(c);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsReady()
    {
        // If cyr is set, readiness is reported without touching cyv. Otherwise the cached
        // EnsureInitialized result decides.
        if (!cyr && !EnsureInitialized())
        {
            return false;
        }
        return true;
    }

    internal static int CompareStringImpls(Autodesk.ADPDesktopSDK.ADPStringImpl* a, Autodesk.ADPDesktopSDK.ADPStringImpl* other)
    {
        // Both impls are viewed as StdString, so the order comes from rly's integer result.
        return rly((StdString*)a, (StdString*)other);
    }

    internal static StdString* AsStdString(Autodesk.ADPDesktopSDK.ADPStringImpl* a)
    {
        // This is a reinterpretation with no copy: the impl's string must start at offset 0.
        return (StdString*)a;
    }

    internal static char* GetCString(Autodesk.ADPDesktopSDK.ADPString* a)
    {
        ulong impl;

        // The first field is the impl pointer. A zero impl yields a null char pointer rather than
        // an empty string.
        impl = (ulong)(*(long*)a);
        if (0 != impl)
        {
            return quz(impl);
        }
        return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStringLess(Autodesk.ADPDesktopSDK.ADPString* s1, Autodesk.ADPDesktopSDK.ADPString* other)
    {
        // The ordering is based on qvl's sign. StringsEqual and StringsNotEqual use the same
        // comparison with 0.
        return qvl(s1, other) < 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringsEqual(Autodesk.ADPDesktopSDK.ADPString* s1, Autodesk.ADPDesktopSDK.ADPString* s2)
    {
        return qvl(s1, s2) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringsNotEqual(Autodesk.ADPDesktopSDK.ADPString* s1, Autodesk.ADPDesktopSDK.ADPString* s2)
    {
        return qvl(s1, s2) != 0;
    }

    internal static void ReleaseMapBase(StdMapBase* a)
    {
        // The same pointer is passed as both the map block and its allocator.
        sct((Block16B93*)a, (StdMapAllocator*)a);
    }

    internal static void RegisterStringExitHook()
    {
        // Registers qvu with _atexit_m to run at exit. Each call adds one more registration.
        _atexit_m(&qvu);
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* ConvertToJson(StdJsonConverter* a, Autodesk.ADPDesktopSDK.JsonValue* b)
    {
        return sal(a, b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ContainsKey(Autodesk.ADPDesktopSDK.JsonValueImpl* a, StdString* inStr)
    {
        // The argument order is swapped: the string comes first and the impl second.
        return qxo(inStr, a);
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* ResetJsonValue(Autodesk.ADPDesktopSDK.JsonValue* a)
    {
        *(long*)a = 0;
        return a;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* SetJsonInt(Autodesk.ADPDesktopSDK.JsonValue* a, int value)
    {
        Autodesk.ADPDesktopSDK.JsonValueImpl* memory;
        Autodesk.ADPDesktopSDK.JsonValueImpl* impl;
        bool constructed = false;

        // 0x58 is the impl block size, and it must match the size passed to delete here and in
        // FreeJsonValue.
        memory = (Autodesk.ADPDesktopSDK.JsonValueImpl*)@new(0x58);
        try
        {
            // A null allocation leaves the handle null instead of passing null to qvp.
            if (memory == null)
            {
                impl = null;
            }
            else
            {
                // The int is widened to double before being stored. Every int fits exactly.
                impl = qvp(memory, (double)value);
            }
            // Set only after qvp returns. If qvp throws, the finally block deletes the raw block
            // so it is not leaked.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x58);
            }
        }
        *(long*)a = (long)impl;
        return a;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* AssignJsonInt(Autodesk.ADPDesktopSDK.JsonValue* a, int value)
    {
        Autodesk.ADPDesktopSDK.JsonValueImpl* memory;
        Autodesk.ADPDesktopSDK.JsonValueImpl* impl;
        bool constructed = false;

        memory = (Autodesk.ADPDesktopSDK.JsonValueImpl*)@new(0x58);
        try
        {
            if (memory == null)
            {
                impl = null;
            }
            else
            {
                // This is the same path as SetJsonInt: the int becomes a double, and a's previous
                // handle is overwritten without being freed.
                impl = qvp(memory, (double)value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x58);
            }
        }
        *(long*)a = (long)impl;
        return a;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* SetJsonLong(Autodesk.ADPDesktopSDK.JsonValue* a, long value)
    {
        Autodesk.ADPDesktopSDK.JsonValueImpl* memory;
        Autodesk.ADPDesktopSDK.JsonValueImpl* impl;
        bool constructed = false;

        memory = (Autodesk.ADPDesktopSDK.JsonValueImpl*)@new(0x58);
        try
        {
            if (memory == null)
            {
                impl = null;
            }
            else
            {
                // Longs beyond ±2^53 do not fit a double exactly. For example, 2^53+1 is stored as
                // 2^53.
                impl = qvp(memory, (double)value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x58);
            }
        }
        *(long*)a = (long)impl;
        return a;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* SetJsonDouble(Autodesk.ADPDesktopSDK.JsonValue* a, double value)
    {
        Autodesk.ADPDesktopSDK.JsonValueImpl* memory;
        Autodesk.ADPDesktopSDK.JsonValueImpl* impl;
        bool constructed = false;

        memory = (Autodesk.ADPDesktopSDK.JsonValueImpl*)@new(0x58);
        try
        {
            if (memory == null)
            {
                impl = null;
            }
            else
            {
                // The double is passed through unchanged, with no conversion step.
                impl = qvp(memory, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x58);
            }
        }
        *(long*)a = (long)impl;
        return a;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* SetJsonBool(Autodesk.ADPDesktopSDK.JsonValue* a, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        Autodesk.ADPDesktopSDK.JsonValueImpl* memory;
        Autodesk.ADPDesktopSDK.JsonValueImpl* impl;
        bool constructed = false;

        memory = (Autodesk.ADPDesktopSDK.JsonValueImpl*)@new(0x58);
        try
        {
            if (memory == null)
            {
                impl = null;
            }
            else
            {
                // This call uses qvp's bool overload rather than the numeric one.
                impl = qvp(memory, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x58);
            }
        }
        *(long*)a = (long)impl;
        return a;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* CopyJsonValue(Autodesk.ADPDesktopSDK.JsonValue* a, Autodesk.ADPDesktopSDK.JsonValue* other)
    {
        Autodesk.ADPDesktopSDK.JsonValueImpl* memory;
        Autodesk.ADPDesktopSDK.JsonValueImpl* impl;
        bool constructed = false;

        *(long*)a = 0;
        if (*(long*)other != 0)
        {
            memory = (Autodesk.ADPDesktopSDK.JsonValueImpl*)@new(0x58);
            try
            {
                if (memory == null)
                {
                    impl = null;
                }
                else
                {
                    // The source's raw handle value is passed to qvp together with the new block.
                    impl = qvp(memory, *(long*)other);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 0x58);
                }
            }
            *(long*)a = (long)impl;
        }
        return a;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* MoveJsonValue(Autodesk.ADPDesktopSDK.JsonValue* a, Autodesk.ADPDesktopSDK.JsonValue* other)
    {
        *(long*)a = *(long*)other;
        *(long*)other = 0;
        return a;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* SetJsonUInt(Autodesk.ADPDesktopSDK.JsonValue* a, uint value)
    {
        Autodesk.ADPDesktopSDK.JsonValueImpl* memory;
        Autodesk.ADPDesktopSDK.JsonValueImpl* impl;
        bool constructed = false;

        memory = (Autodesk.ADPDesktopSDK.JsonValueImpl*)@new(0x58);
        try
        {
            if (memory == null)
            {
                impl = null;
            }
            else
            {
                // Every uint converts to double exactly.
                impl = qvp(memory, (double)value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x58);
            }
        }
        *(long*)a = (long)impl;
        return a;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* SetJsonULong(Autodesk.ADPDesktopSDK.JsonValue* a, ulong value)
    {
        Autodesk.ADPDesktopSDK.JsonValueImpl* memory;
        Autodesk.ADPDesktopSDK.JsonValueImpl* impl;
        bool constructed = false;

        memory = (Autodesk.ADPDesktopSDK.JsonValueImpl*)@new(0x58);
        try
        {
            if (memory == null)
            {
                impl = null;
            }
            else
            {
                // ulongs above 2^53 are rounded to the nearest double. For example, ulong.MaxValue
                // becomes 2^64.
                impl = qvp(memory, (double)value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x58);
            }
        }
        *(long*)a = (long)impl;
        return a;
    }

    internal static void SetJsonString(Autodesk.ADPDesktopSDK.JsonValue* a, sbyte* inStr)
    {
        Autodesk.ADPDesktopSDK.JsonValueImpl* memory;
        Autodesk.ADPDesktopSDK.JsonValueImpl* impl;
        bool constructed = false;

        // Unlike the numeric setters, this setter frees the previous value first, so reusing a
        // does not leave the old block behind.
        FreeJsonValue(a);
        memory = (Autodesk.ADPDesktopSDK.JsonValueImpl*)@new(0x58);
        try
        {
            if (memory == null)
            {
                impl = null;
            }
            else
            {
                // This call uses qvp's string overload on the C string.
                impl = qvp(memory, inStr);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x58);
            }
        }
        *(long*)a = (long)impl;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsJsonObject(Autodesk.ADPDesktopSDK.JsonValue* a)
    {
        ulong jsonValueImplPtr;

        jsonValueImplPtr = (ulong)(*(long*)a);
        // A null handle is never an object. qvs is consulted only when an impl exists.
        if (jsonValueImplPtr == 0)
        {
            return false;
        }
        return qvs(jsonValueImplPtr);
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* GetJsonElement(Autodesk.ADPDesktopSDK.JsonValue* a, int index)
    {
        Autodesk.ADPDesktopSDK.JsonValueImpl* memory;
        Autodesk.ADPDesktopSDK.JsonValueImpl* impl;
        bool constructed = false;

        // A null handle is filled lazily with a block from qvp's no-argument form before indexing.
        // Reading an element therefore allocates.
        if (*(long*)a == 0)
        {
            memory = (Autodesk.ADPDesktopSDK.JsonValueImpl*)@new(0x58);
            try
            {
                if (memory == null)
                {
                    impl = null;
                }
                else
                {
                    impl = qvp(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 0x58);
                }
            }
            *(long*)a = (long)impl;
        }
        // The element pointer comes from qvw on the impl and points into the impl's storage.
        return qvw((Autodesk.ADPDesktopSDK.JsonValueImpl*)(*(long*)a), index);
    }

    internal static int GetJsonSize(Autodesk.ADPDesktopSDK.JsonValue* a)
    {
        ulong jsonValueImplPtr;
        int size;

        // A null handle reports size 0, which matches the emptiness test used by HasJsonMember and
        // RemoveJsonRange.
        jsonValueImplPtr = (ulong)(*(long*)a);
        if (jsonValueImplPtr == 0)
        {
            size = 0;
        }
        else
        {
            size = qvy(jsonValueImplPtr);
        }
        return size;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasJsonMember(Autodesk.ADPDesktopSDK.JsonValue* a, Autodesk.ADPDesktopSDK.ADPString* key)
    {
        ulong jsonValueImplPtr;
        bool result;
        ulong jsonValueImplPtr_1;

        // Only a non-null impl is asked for the key. A null handle means no member.
        jsonValueImplPtr_1 = (ulong)(*(long*)a);
        if (jsonValueImplPtr_1 == 0)
        {
            result = false;
        }
        else
        {
            result = qwc(jsonValueImplPtr_1, key);
        }
        jsonValueImplPtr = (ulong)(*(long*)a);
        // The handle is reread after the lookup. If it is null or its impl reports size 0, the
        // value is freed, so an empty container collapses back to a null handle.
        if (jsonValueImplPtr == 0 || qvy(jsonValueImplPtr) == 0)
        {
            FreeJsonValue(a);
        }
        return result;
    }

    internal static int RemoveJsonRange(Autodesk.ADPDesktopSDK.JsonValue* a, int startPos, int count)
    {
        ulong jsonValueImplPtr;
        ulong jsonValueImplPtr_1;
        int result;

        jsonValueImplPtr_1 = (ulong)(*(long*)a);
        if (jsonValueImplPtr_1 != 0)
        {
            // qwf's result is returned. A null handle removes nothing and returns 0.
            result = qwf(jsonValueImplPtr_1, startPos, count);
        }
        else
        {
            result = 0;
        }
        jsonValueImplPtr = (ulong)(*(long*)a);
        // This is the same collapse rule as HasJsonMember: if removal leaves size 0, the block is
        // freed and the handle becomes null.
        if (jsonValueImplPtr == 0 || qvy(jsonValueImplPtr) == 0)
        {
            FreeJsonValue(a);
        }
        return result;
    }

    internal static int InsertJsonValue(Autodesk.ADPDesktopSDK.JsonValue* a, Autodesk.ADPDesktopSDK.JsonValue* value, int pos, [MarshalAs(UnmanagedType.U1)] bool bUnique)
    {
        ulong jsonValueImplPtr;

        jsonValueImplPtr = (ulong)(*(long*)a);
        if (jsonValueImplPtr == 0)
        {
            // With no impl, the requested position is ignored. Element 0 is created through
            // GetJsonElement, which allocates the block, and the value is written there by qwz.
            pos = 0;
            qwz(GetJsonElement(a, 0), value);
        }
        else
        {
            // Otherwise qwe decides the final position, and bUnique is passed along to it. Its
            // result is returned.
            pos = qwe(jsonValueImplPtr, value, pos, bUnique);
        }
        return pos;
    }

    internal static int CompareJsonValues(Autodesk.ADPDesktopSDK.JsonValue* a, Autodesk.ADPDesktopSDK.JsonValue* other)
    {
        ulong jsonValueImpl;
        ulong otherImpl;

        // The same pointer, or two null handles, compare equal. A null handle sorts before a
        // non-null one: (null, x) gives -1 and (x, null) gives 1. qwi compares only when both
        // impls exist.
        if (a == other)
        {
            return 0;
        }
        jsonValueImpl = (ulong)(*(long*)a);
        if (jsonValueImpl == 0)
        {
            return (*(long*)other == 0) ? 0 : -1;
        }
        otherImpl = (ulong)(*(long*)other);
        if (otherImpl == 0)
        {
            return 1;
        }
        return qwi(jsonValueImpl, otherImpl);
    }

    internal static Autodesk.ADPDesktopSDK.JsonValue* TakeJsonValue(Autodesk.ADPDesktopSDK.JsonValue* a, Autodesk.ADPDesktopSDK.JsonValue* other)
    {
        ulong jsonValueImplPtr;

        // a is always released first. When other is null, a ends up empty too.
        FreeJsonValue(a);
        jsonValueImplPtr = (ulong)(*(long*)other);
        if (jsonValueImplPtr != 0)
        {
            *(long*)a = (long)jsonValueImplPtr;
            *(long*)other = 0;
        }
        return a;
    }

    internal static void FreeJsonValue(Autodesk.ADPDesktopSDK.JsonValue* a)
    {
        Autodesk.ADPDesktopSDK.JsonValueImpl* impl;
        ulong jsonValueImplPtr;

        // A zero handle skips the release but still falls through to zeroing, so repeated calls
        // are safe.
        jsonValueImplPtr = (ulong)(*(long*)a);
        if (jsonValueImplPtr != 0)
        {
            impl = (Autodesk.ADPDesktopSDK.JsonValueImpl*)jsonValueImplPtr;
            if (impl != null)
            {
                // qvr runs on the impl before its 0x58-byte block is deleted.
                qvr(impl);
                delete(impl, 0x58);
            }
        }
        *(long*)a = 0;
    }

    internal static void* DestroyJsonImpl(Autodesk.ADPDesktopSDK.JsonValueImpl* a, uint flags)
    {
        qvr(a);
        // Bit 0 of flags decides whether the block is deleted after qvr. With the bit clear, only
        // qvr runs on the impl and its memory is left alone.
        if ((flags & 1) != 0)
        {
            delete(a, 0x58);
        }
        return a;
    }

    internal static void ClearJsonValue(Autodesk.ADPDesktopSDK.JsonValue* a)
    {
        // Simply forwards to FreeJsonValue, so the same null-handle rules apply.
        FreeJsonValue(a);
    }

    internal static void ReleaseRapidJsonDocument(RapidJsonDocument* a)
    {
        // The document is passed through its base view.
        qxn((RapidJsonBase*)a);
    }

    internal static void RegisterShutdownHook()
    {
        // Each of these three hooks registers one exit routine per call. Calling one twice
        // registers its routine twice.
        _atexit_m(&qxy);
    }

    internal static void RegisterCleanupHook()
    {
        _atexit_m(&qya);
    }

    internal static void RegisterFinalizeHook()
    {
        _atexit_m(&qyc);
    }

    internal static Autodesk.ADPDesktopSDK.LibraryMessageSender* GetDefaultMessageSender()
    {
        return qxr();
    }

    internal static Autodesk.ADPDesktopSDK.LibraryMessageSender* GetSecondaryMessageSender()
    {
        return qxs();
    }

    internal static void ReleaseMessageSenders()
    {
        // Passes each result of qxs, qxr and qxt to qon, in that fixed order.
        qon(qxs());
        qon(qxr());
        qon(qxt());
    }

    internal static void DestroyLock(Autodesk.ADPDesktopSDK.AdpLock* a)
    {
        Autodesk.ADPDesktopSDK.StdMutex* mutex;
        ulong hObject;

        // The lock holds a pointer to a separately allocated 0x18-byte mutex. Its OS handle is
        // closed, the mutex is freed, and both slots are zeroed.
        mutex = (Autodesk.ADPDesktopSDK.StdMutex*)(*(long*)a);
        if (mutex != null)
        {
            hObject = (ulong)(*(long*)mutex);
            if (hObject != 0)
            {
                CloseHandle(hObject);
            }
            *(long*)mutex = 0;
            delete(mutex, 0x18);
        }
        *(long*)a = 0;
    }

    internal static void* DestroyMutex(Autodesk.ADPDesktopSDK.StdMutex* a, uint flags)
    {
        ulong hObject;

        hObject = (ulong)(*(long*)a);
        if (hObject != 0)
        {
            CloseHandle(hObject);
        }
        *(long*)a = 0;
        // With bit 0 set, the 0x18-byte mutex block is also deleted. Otherwise only its handle is
        // closed.
        if ((flags & 1) != 0)
        {
            delete(a, 0x18);
        }
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LockAdpLock(Autodesk.ADPDesktopSDK.AdpLock* a)
    {
        Autodesk.ADPDesktopSDK.StdMutex* mutex;

        mutex = (Autodesk.ADPDesktopSDK.StdMutex*)(*(long*)a);
        // A lock without a mutex reports failure instead of waiting.
        if (mutex == null)
        {
            return false;
        }
        return qta(mutex, Timeout.Infinite);
    }

    internal static void UnlockAdpLock(Autodesk.ADPDesktopSDK.AdpLock* a)
    {
        Autodesk.ADPDesktopSDK.StdMutex* mutex;

        mutex = (Autodesk.ADPDesktopSDK.StdMutex*)(*(long*)a);
        // Unlocking a lock without a mutex does nothing.
        if (mutex != null)
        {
            qtb(mutex);
        }
    }

    internal static void* DestroyJsonValue(Autodesk.ADPDesktopSDK.JsonValue* a, uint flags)
    {
        FreeJsonValue(a);
        // Bit 0 also deletes the 8-byte holder, which is the size of the single handle field.
        if ((flags & 1) != 0)
        {
            delete(a, 0x8);
        }
        return a;
    }

    internal static Autodesk.ADPDesktopSDK.Facet.Base* CloneFacetCore(Autodesk.ADPDesktopSDK.Facet.Core* a)
    {
        Autodesk.ADPDesktopSDK.Facet.Core* memory;
        Autodesk.ADPDesktopSDK.Facet.Core* clone;
        bool constructed = false;

        // A Core clone needs a 0x28-byte block. If qfq throws, the finally block deletes it.
        memory = (Autodesk.ADPDesktopSDK.Facet.Core*)@new(0x28);
        try
        {
            if (memory == null)
            {
                clone = null;
            }
            else
            {
                // qfq receives the fresh block and the source. Its result is returned through the
                // common Base pointer.
                clone = qfq(memory, a);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x28);
            }
        }
        return (Autodesk.ADPDesktopSDK.Facet.Base*)clone;
    }

    internal static Autodesk.ADPDesktopSDK.Facet.Base* CloneFacetProduct(Autodesk.ADPDesktopSDK.Facet.Product* a)
    {
        Autodesk.ADPDesktopSDK.Facet.Product* memory;
        Autodesk.ADPDesktopSDK.Facet.Product* clone;
        bool constructed = false;

        // A Product clone uses a 0x20-byte block. A null allocation returns null.
        memory = (Autodesk.ADPDesktopSDK.Facet.Product*)@new(0x20);
        try
        {
            if (memory == null)
            {
                clone = null;
            }
            else
            {
                clone = rai(memory, a);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x20);
            }
        }
        return (Autodesk.ADPDesktopSDK.Facet.Base*)clone;
    }

    internal static Autodesk.ADPDesktopSDK.Facet.Base* CloneFacetGeo(FacetGeo* a)
    {
        FacetGeo* memory;
        FacetGeo* clone;
        bool constructed = false;

        // Same pattern as the other clones, with a 0x20-byte block and ran as the copy step.
        memory = (FacetGeo*)@new(0x20);
        try
        {
            if (memory == null)
            {
                clone = null;
            }
            else
            {
                clone = ran(memory, a);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x20);
            }
        }
        return (Autodesk.ADPDesktopSDK.Facet.Base*)clone;
    }

    internal static Autodesk.ADPDesktopSDK.Facet.Base* CloneFacetContent(Autodesk.ADPDesktopSDK.Facet.Content* a)
    {
        Autodesk.ADPDesktopSDK.Facet.Content* memory;
        Autodesk.ADPDesktopSDK.Facet.Content* clone;
        bool constructed = false;

        // Content, like Core, takes 0x28 bytes. That allocation size must match the one used in
        // the delete below.
        memory = (Autodesk.ADPDesktopSDK.Facet.Content*)@new(0x28);
        try
        {
            if (memory == null)
            {
                clone = null;
            }
            else
            {
                clone = qgb(memory, a);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x28);
            }
        }
        return (Autodesk.ADPDesktopSDK.Facet.Base*)clone;
    }

    internal static Autodesk.ADPDesktopSDK.Facet.Base* CloneFacetHttp(FacetHttp* a)
    {
        FacetHttp* memory;
        FacetHttp* clone;
        bool constructed = false;

        // FacetHttp uses a 0x20-byte block, and rau fills it from the source.
        memory = (FacetHttp*)@new(0x20);
        try
        {
            if (memory == null)
            {
                clone = null;
            }
            else
            {
                clone = rau(memory, a);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x20);
            }
        }
        return (Autodesk.ADPDesktopSDK.Facet.Base*)clone;
    }

    internal static Autodesk.ADPDesktopSDK.Facet.Base* CloneFacetBrowser(Autodesk.ADPDesktopSDK.Facet.Browser* a)
    {
        Autodesk.ADPDesktopSDK.Facet.Browser* memory;
        Autodesk.ADPDesktopSDK.Facet.Browser* clone;
        bool constructed = false;

        // Browser uses a 0x20-byte block, with raz as the copy step.
        memory = (Autodesk.ADPDesktopSDK.Facet.Browser*)@new(0x20);
        try
        {
            if (memory == null)
            {
                clone = null;
            }
            else
            {
                clone = raz(memory, a);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x20);
            }
        }
        return (Autodesk.ADPDesktopSDK.Facet.Base*)clone;
    }

    internal static Autodesk.ADPDesktopSDK.Facet.Base* CloneFacetOperation(Autodesk.ADPDesktopSDK.Facet.Operation* a)
    {
        Autodesk.ADPDesktopSDK.Facet.Operation* memory;
        Autodesk.ADPDesktopSDK.Facet.Operation* clone;
        bool constructed = false;

        // Operation uses a 0x20-byte block, with rbe as the copy step.
        memory = (Autodesk.ADPDesktopSDK.Facet.Operation*)@new(0x20);
        try
        {
            if (memory == null)
            {
                clone = null;
            }
            else
            {
                clone = rbe(memory, a);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x20);
            }
        }
        return (Autodesk.ADPDesktopSDK.Facet.Base*)clone;
    }

    internal static Autodesk.ADPDesktopSDK.Facet.Base* CloneFacetEntitlement(Autodesk.ADPDesktopSDK.Facet.Entitlement* a)
    {
        Autodesk.ADPDesktopSDK.Facet.Entitlement* memory;
        Autodesk.ADPDesktopSDK.Facet.Entitlement* clone;
        bool constructed = false;

        // Entitlement uses a 0x20-byte block, with rbj as the copy step.
        memory = (Autodesk.ADPDesktopSDK.Facet.Entitlement*)@new(0x20);
        try
        {
            if (memory == null)
            {
                clone = null;
            }
            else
            {
                clone = rbj(memory, a);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x20);
            }
        }
        return (Autodesk.ADPDesktopSDK.Facet.Base*)clone;
    }

    internal static Autodesk.ADPDesktopSDK.Facet.Base* CloneFacetDevice(Autodesk.ADPDesktopSDK.Facet.Device* a)
    {
        Autodesk.ADPDesktopSDK.Facet.Device* memory;
        Autodesk.ADPDesktopSDK.Facet.Device* clone;
        bool constructed = false;

        // Device uses a 0x20-byte block, with rbo as the copy step. If rbo throws, the block is
        // deleted.
        memory = (Autodesk.ADPDesktopSDK.Facet.Device*)@new(0x20);
        try
        {
            if (memory == null)
            {
                clone = null;
            }
            else
            {
                clone = rbo(memory, a);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 0x20);
            }
        }
        return (Autodesk.ADPDesktopSDK.Facet.Base*)clone;
    }
}
