// Stands in for the module's native half: the JSON value impls, the value vectors and the rapidjson
// value handles. An impl holds its kind at 0 (0 null, 1 bool, 2 number, 3 text, 4 array), at 8 the
// bool, the double, the malloc'd UTF-8 text or the malloc'd array of 8-byte JsonValue slots, and at
// 16 the array's element count. The module builds no JSON objects, so none are held here.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module7
{
    internal static Autodesk.ADPDesktopSDK.JsonValueImpl* qvp(Autodesk.ADPDesktopSDK.JsonValueImpl* impl)
    {
        NativeMemory.Clear(impl, 0x58);
        return impl;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValueImpl* qvp(Autodesk.ADPDesktopSDK.JsonValueImpl* impl, double value)
    {
        qvp(impl);
        *(int*)impl = 2;
        *(double*)((byte*)impl + 8) = value;
        return impl;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValueImpl* qvp(Autodesk.ADPDesktopSDK.JsonValueImpl* impl, bool value)
    {
        qvp(impl);
        *(int*)impl = 1;
        *((byte*)impl + 8) = value ? (byte)1 : (byte)0;
        return impl;
    }

    internal static Autodesk.ADPDesktopSDK.JsonValueImpl* qvp(Autodesk.ADPDesktopSDK.JsonValueImpl* impl, sbyte* text)
    {
        ReadOnlySpan<byte> bytes = MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)text);
        byte* copy = (byte*)@new((ulong)bytes.Length + 1);

        bytes.CopyTo(new Span<byte>(copy, bytes.Length));
        copy[bytes.Length] = 0;
        qvp(impl);
        *(int*)impl = 3;
        *(long*)((byte*)impl + 8) = (long)copy;
        return impl;
    }

    /// <summary>
    /// A deep copy of the impl at address other: text is copied, array elements through CopyJsonValue.
    /// </summary>
    internal static Autodesk.ADPDesktopSDK.JsonValueImpl* qvp(Autodesk.ADPDesktopSDK.JsonValueImpl* impl, long other)
    {
        Autodesk.ADPDesktopSDK.JsonValue* items;
        Autodesk.ADPDesktopSDK.JsonValue* otherItems;
        long count;

        if (*(int*)other == 3)
        {
            return qvp(impl, *(sbyte**)(other + 8));
        }
        *(Autodesk.ADPDesktopSDK.JsonValueImpl*)impl = *(Autodesk.ADPDesktopSDK.JsonValueImpl*)other;
        if (*(int*)other == 4)
        {
            count = *(long*)(other + 16);
            otherItems = *(Autodesk.ADPDesktopSDK.JsonValue**)(other + 8);
            items = (Autodesk.ADPDesktopSDK.JsonValue*)@new((ulong)count * 8);
            for (long i = 0; i < count; i++)
            {
                CopyJsonValue(&items[i], &otherItems[i]);
            }
            *(long*)((byte*)impl + 8) = (long)items;
        }
        return impl;
    }

    /// <summary>
    /// Releases what the impl owns, not the impl itself.
    /// </summary>
    internal static void qvr(Autodesk.ADPDesktopSDK.JsonValueImpl* impl)
    {
        Autodesk.ADPDesktopSDK.JsonValue* items = *(Autodesk.ADPDesktopSDK.JsonValue**)((byte*)impl + 8);

        if (*(int*)impl == 4)
        {
            for (long i = 0; i < *(long*)((byte*)impl + 16); i++)
            {
                FreeJsonValue(&items[i]);
            }
        }
        if (*(int*)impl >= 3)
        {
            NativeMemory.Free(items);
        }
        qvp(impl);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool qvs(ulong impl)
    {
        // True only for a JSON object, and the module builds none.
        return false;
    }

    /// <summary>
    /// The element count of an array, 0 for null and 1 for any other value.
    /// </summary>
    internal static int qvy(ulong impl)
    {
        if (*(int*)impl == 4)
        {
            return (int)*(long*)(impl + 16);
        }
        return *(int*)impl == 0 ? 0 : 1;
    }

    /// <summary>
    /// A non-array becomes an empty array, which grows with empty slots to hold index.
    /// </summary>
    internal static Autodesk.ADPDesktopSDK.JsonValue* qvw(Autodesk.ADPDesktopSDK.JsonValueImpl* impl, int index)
    {
        long count;
        byte* items;

        if (*(int*)impl != 4)
        {
            qvr(impl);
            *(int*)impl = 4;
        }
        count = *(long*)((byte*)impl + 16);
        items = *(byte**)((byte*)impl + 8);
        if (index >= count)
        {
            items = (byte*)NativeMemory.Realloc(items, (nuint)(index + 1) * 8);
            NativeMemory.Clear(items + count * 8, (nuint)(index + 1 - count) * 8);
            *(long*)((byte*)impl + 8) = (long)items;
            *(long*)((byte*)impl + 16) = index + 1;
        }
        return (Autodesk.ADPDesktopSDK.JsonValue*)(items + (long)index * 8);
    }

    internal static void qwz(Autodesk.ADPDesktopSDK.JsonValue* target, Autodesk.ADPDesktopSDK.JsonValue* value)
    {
        FreeJsonValue(target);
        CopyJsonValue(target, value);
    }

    /// <summary>
    /// Inserts a copy of value at pos (at the end when pos is negative or past it) and returns its
    /// index; with bUnique, an equal element already there is not added again and its index is returned.
    /// </summary>
    internal static int qwe(ulong impl, Autodesk.ADPDesktopSDK.JsonValue* value, int pos, [MarshalAs(UnmanagedType.U1)] bool bUnique)
    {
        int count = *(int*)impl == 4 ? qvy(impl) : 0;
        Autodesk.ADPDesktopSDK.JsonValue* items = *(Autodesk.ADPDesktopSDK.JsonValue**)(impl + 8);

        for (int i = 0; bUnique && i < count; i++)
        {
            if (CompareJsonValues(&items[i], value) == 0)
            {
                return i;
            }
        }
        if (pos < 0 || pos > count)
        {
            pos = count;
        }
        items = qvw((Autodesk.ADPDesktopSDK.JsonValueImpl*)impl, count) - count;
        Buffer.MemoryCopy(&items[pos], &items[pos + 1], (count - pos) * 8, (count - pos) * 8);
        CopyJsonValue(&items[pos], value);
        return pos;
    }

    /// <summary>
    /// Removes up to count elements from startPos and returns how many went.
    /// </summary>
    internal static int qwf(ulong impl, int startPos, int count)
    {
        int size = *(int*)impl == 4 ? qvy(impl) : 0;
        Autodesk.ADPDesktopSDK.JsonValue* items = *(Autodesk.ADPDesktopSDK.JsonValue**)(impl + 8);

        if (startPos < 0 || startPos >= size)
        {
            return 0;
        }
        count = Math.Clamp(count, 0, size - startPos);
        for (int i = startPos; i < startPos + count; i++)
        {
            FreeJsonValue(&items[i]);
        }
        Buffer.MemoryCopy(&items[startPos + count], &items[startPos], (size - startPos - count) * 8, (size - startPos - count) * 8);
        *(long*)(impl + 16) = size - count;
        return count;
    }

    /// <summary>
    /// Orders by kind, then false before true, numbers by value, text by its UTF-8 bytes and arrays
    /// element by element, then by length.
    /// </summary>
    internal static int qwi(ulong a, ulong b)
    {
        int result = (*(int*)a).CompareTo(*(int*)b);

        if (result != 0)
        {
            return Math.Sign(result);
        }
        switch (*(int*)a)
        {
            case 1:
                result = (*(byte*)(a + 8)).CompareTo(*(byte*)(b + 8));
                break;
            case 2:
                result = (*(double*)(a + 8)).CompareTo(*(double*)(b + 8));
                break;
            case 3:
                result = MemoryMarshal.CreateReadOnlySpanFromNullTerminated(*(byte**)(a + 8)).SequenceCompareTo(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(*(byte**)(b + 8)));
                break;
            case 4:
                for (int i = 0; result == 0 && i < qvy(a) && i < qvy(b); i++)
                {
                    result = CompareJsonValues(*(Autodesk.ADPDesktopSDK.JsonValue**)(a + 8) + i, *(Autodesk.ADPDesktopSDK.JsonValue**)(b + 8) + i);
                }
                if (result == 0)
                {
                    result = qvy(a).CompareTo(qvy(b));
                }
                break;
        }
        return Math.Sign(result);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool qwc(ulong impl, Autodesk.ADPDesktopSDK.ADPString* key)
    {
        return qxo((StdString*)(*(long*)key), (Autodesk.ADPDesktopSDK.JsonValueImpl*)impl);
    }

    /// <summary>
    /// True when the value is an array holding a text element equal to the key's text (a null key is
    /// the empty text).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool qxo(StdString* key, Autodesk.ADPDesktopSDK.JsonValueImpl* impl)
    {
        string text = new string(key == null ? null : *(char**)key);
        long* items = *(long**)((byte*)impl + 8);

        for (int i = 0; *(int*)impl == 4 && i < qvy((ulong)impl); i++)
        {
            if (items[i] != 0 && *(int*)items[i] == 3 && Marshal.PtrToStringUTF8((nint)(*(long*)(items[i] + 8))) == text)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Writes into target a new array impl that holds copies of the vector's elements.
    /// </summary>
    internal static Autodesk.ADPDesktopSDK.JsonValue* sal(StdJsonConverter* vector, Autodesk.ADPDesktopSDK.JsonValue* target)
    {
        long* array = stackalloc long[11];

        array[0] = 4;
        array[1] = *(long*)vector;
        array[2] = (*(long*)((byte*)vector + 8) - *(long*)vector) / 8;
        *(long*)target = (long)qvp((Autodesk.ADPDesktopSDK.JsonValueImpl*)@new(0x58), (long)array);
        return target;
    }

    internal static void scz(StdJsonConverter* vector, Autodesk.ADPDesktopSDK.JsonValue* value)
    {
        StlJsonValueList added;
        Block8B132 end;

        *(long*)&end = *(long*)((byte*)vector + 8);
        scy(vector, &added, end, value);
    }

    /// <summary>
    /// Inserts a copy of value before where, growing the storage when it is full, and writes the new
    /// element's address to dest.
    /// </summary>
    internal static void scy(StdJsonConverter* vector, StlJsonValueList* dest, Block8B132 where, Autodesk.ADPDesktopSDK.JsonValue* value)
    {
        long begin = *(long*)vector;
        long count = (*(long*)((byte*)vector + 8) - begin) / 8;
        long capacity = (*(long*)((byte*)vector + 16) - begin) / 8;
        long index = (*(long*)&where - begin) / 8;

        if (count == capacity)
        {
            capacity = capacity == 0 ? 4 : capacity * 2;
            begin = (long)NativeMemory.Realloc((void*)begin, (nuint)capacity * 8);
            *(long*)vector = begin;
            *(long*)((byte*)vector + 16) = begin + capacity * 8;
        }
        Buffer.MemoryCopy((void*)(begin + index * 8), (void*)(begin + index * 8 + 8), (count - index) * 8, (count - index) * 8);
        CopyJsonValue((Autodesk.ADPDesktopSDK.JsonValue*)(begin + index * 8), value);
        *(long*)((byte*)vector + 8) = begin + (count + 1) * 8;
        *(long*)dest = begin + index * 8;
    }

    internal static void rqx(StdJsonConverter* vector)
    {
        for (long item = *(long*)vector; item < *(long*)((byte*)vector + 8); item += 8)
        {
            FreeJsonValue((Autodesk.ADPDesktopSDK.JsonValue*)item);
        }
        NativeMemory.Free((void*)(*(long*)vector));
        NativeMemory.Clear(vector, 24);
    }

    internal static void rfi(JsonValueHandle* handle, long value)
    {
        *(long*)handle = value;
        *(rapidjson.Type*)((byte*)handle + 8) = rapidjson.Type.kNumberType;
    }

    internal static void rfi(JsonValueHandle* handle, rapidjson.Type type)
    {
        *(long*)handle = 0;
        *(rapidjson.Type*)((byte*)handle + 8) = type;
    }

    internal static void qxn(RapidJsonBase* document)
    {
        sch((Block16B88*)document, (StdSharedCounter*)document);
    }
}
