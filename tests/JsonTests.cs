/*
 * Drives Module7's JSON layer: JsonValue slots that each hold one pointer to a JsonValueImpl,
 * 16-byte RapidJSON-style value handles, member and element iterators, and a vector that converts
 * into a JSON array. Values are built with Native.Number and Native.String and grown by indexing
 * past their end. The tests then compare, empty or destroy them, checking each step by size, by
 * order or by the raw pointer in the value's slot.
 */
using Autodesk.ADPDesktopSDK;
using Xunit;
using static Native;

public unsafe class JsonTests
{
    [Fact]
    public void JsonValuesJob()
    {
        JsonValue a = default, b = default, c = default, e = default, five = Number(5), key = String("key");
        Module7.SetJsonInt(Module7.GetJsonElement(&a, 2), 5);
        Assert.Equal(3, Module7.GetJsonSize(&a));
        Module7.SetJsonUInt(Module7.GetJsonElement(&a, 0), 1u);
        Module7.SetJsonLong(Module7.GetJsonElement(&a, 1), 9007199254740993L);
        Module7.SetJsonULong(&b, 9007199254740992UL);
        // Element 1 holds 2^53 + 1 and b holds 2^53, and the test expects them equal; 2^53 + 1 is
        // the first integer a double cannot hold, and it rounds to 2^53.
        Assert.Equal(0, Module7.CompareJsonValues(Module7.GetJsonElement(&a, 1), &b));
        // Indexing element 2 left three elements, and 5 is already element 2, so the unique insert
        // returns 2 and adds nothing; the key then goes in at 0 with no check, and indexing
        // element 4 grows the value, so the size runs 3, 3, 4, 5.
        Assert.Equal(2, Module7.InsertJsonValue(&a, &five, -1, true));
        Assert.Equal(0, Module7.InsertJsonValue(&a, &key, 0, false));
        Module7.SetJsonBool(Module7.GetJsonElement(&a, 4), true);
        Assert.Equal(5, Module7.GetJsonSize(&a));
        long keyText = Text("key"), keyImpl = (long)&keyText;
        Assert.True(Module7.HasJsonMember(&a, (ADPString*)&keyImpl));
        Assert.True(Module7.ContainsKey(*(JsonValueImpl**)&a, (StdString*)&keyText));
        Assert.False(Module7.IsJsonObject(&a));
        // Removing two elements from index 1 drops 1 and 2^53 + 1, which leaves key, 5 and true,
        // so element 1 is now 5.
        Assert.Equal(2, Module7.RemoveJsonRange(&a, 1, 2));
        Assert.Equal(0, Module7.CompareJsonValues(Module7.GetJsonElement(&a, 1), &five));

        Module7.CopyJsonValue(&c, &a);
        Assert.Equal(0, Module7.CompareJsonValues(&c, &a));
        Module7.FreeJsonValue(Module7.GetJsonElement(&c, 2));
        // Freeing element 2 of the copy makes a compare greater, yet b later still has size 3, so
        // the freed element keeps its place.
        Assert.Equal(1, Module7.CompareJsonValues(&a, &c));
        Module7.MoveJsonValue(&e, &c);
        Module7.TakeJsonValue(&b, &e);
        Assert.Equal(0L, *(long*)&c + *(long*)&e);
        Assert.Equal(3, Module7.GetJsonSize(&b));
        Module7.ResetJsonValue(&e);
        Module7.ClearJsonValue(&b);
        Module7.DestroyJsonImpl(*(JsonValueImpl**)&five, 1);
        Module7.DestroyJsonValue(&a, 0);
        Assert.Equal(0L, *(long*)&a + *(long*)&b);

        StdJsonConverter vector = default;
        StlJsonValueList added;
        JsonValue one = Number(1), two = Number(2), array = default;
        Module7.AppendJsonArrayValue(&vector, &two);
        // The vector's first slot is passed as the position iterator, so one goes in ahead of two,
        // and added is expected to point at element 0.
        Module7.InsertJsonArrayValue(&vector, &added, *(Block8B132*)&vector, &one);
        Assert.Equal((long)Module7.GetJsonArrayAt(&vector, 0), *(long*)&added);
        Module7.ConvertToJson(&vector, &array);
        Module7.ClearJsonArray(&vector);
        Assert.Equal(0L, *(long*)&vector);
        Assert.Equal(2, Module7.GetJsonSize(&array));
        Assert.Equal(0, Module7.CompareJsonValues(Module7.GetJsonElement(&array, 0), &one));
        Assert.Equal(0, Module7.CompareJsonValues(Module7.GetJsonElement(&array, 1), &two));
    }

    [Fact]
    public void EmptyValuesRules()
    {
        JsonValue a = default, b = default, one = Number(1);
        Assert.Equal(0, Module7.CompareJsonValues(&a, &b));
        Assert.Equal(-1, Module7.CompareJsonValues(&a, &one));
        Assert.Equal(1, Module7.CompareJsonValues(&one, &a));
        Assert.Equal(0, Module7.GetJsonSize(&a));
        Assert.False(Module7.IsJsonObject(&a));

        // On an empty value the item becomes element 0, whatever pos and bUnique ask.
        Assert.Equal(0, Module7.InsertJsonValue(&a, &one, 7, true));
        Assert.Equal(1, Module7.GetJsonSize(&a));
        Assert.Equal(0, Module7.CompareJsonValues(Module7.GetJsonElement(&a, 0), &one));
    }

    [Fact]
    public void ValueLeftAtSizeZeroGoesBackToTheNullSlot()
    {
        JsonValue a = default, one = Number(1);
        long keyText = Text("key"), keyImpl = (long)&keyText;
        Module7.InsertJsonValue(&a, &one, 0, false);
        // The count 5 is more than the one element; the call is expected to report 1 and put a
        // back to its null slot.
        Assert.Equal(1, Module7.RemoveJsonRange(&a, 0, 5));
        Assert.Equal(0L, *(long*)&a);

        // Indexing -1 is expected to leave a non-null value, which the test then expects
        // HasJsonMember to return to the null slot.
        Module7.GetJsonElement(&a, -1);
        Assert.NotEqual(0L, *(long*)&a);
        Assert.False(Module7.HasJsonMember(&a, (ADPString*)&keyImpl));
        Assert.Equal(0L, *(long*)&a);

        // A value of size 1 stays.
        Assert.False(Module7.HasJsonMember(&one, (ADPString*)&keyImpl));
        Assert.Equal(0, Module7.RemoveJsonRange(&one, 0, 1));
        Assert.NotEqual(0L, *(long*)&one);
    }

    [Fact]
    public void RapidJsonHandlesAndIteratorsJob()
    {
        JsonValueHandle handle = default;
        Module7.SetJsonInt64(&handle, 42);
        Assert.Equal(42L, *(long*)&handle);
        Module7.SetJsonArrayType(&handle);
        // The type tag is read as a 4-byte rapidjson.Type at byte 8; setting the array type is
        // also expected to clear the first slot.
        Assert.Equal((0L, rapidjson.Type.kArrayType), (*(long*)&handle, *(rapidjson.Type*)((byte*)&handle + 8)));
        Module7.SetJsonObjectType(&handle);
        Assert.Equal(rapidjson.Type.kObjectType, *(rapidjson.Type*)((byte*)&handle + 8));
        var heapHandle = (JsonValueHandle*)Module7.@new(16);
        Module7.DestroyJsonValueHandle(heapHandle, 1);
        Assert.True(WasFreed(heapHandle, 16));
        long document = (long)Module7.@new(64);
        Module7.ReleaseRapidJsonDocument((RapidJsonDocument*)&document);
        Assert.Equal(0L, document);

        byte* nodes = stackalloc byte[96];
        JsonMemberIterator member;
        JsonMemberCursor cursor = default;
        Module7.SetJsonMemberIteratorFromNode(&member, (JsonMemberNode*)nodes);
        // Member nodes are 32 bytes, so one iterator step from nodes reaches nodes + 32 and two
        // cursor steps reach nodes + 64.
        Assert.Equal((long)(nodes + 32), (long)Module7.GetJsonMemberStart(Module7.IncrementJsonMemberIterator(&member)));
        *(long*)&cursor = (long)nodes;
        Module7.IncrementJsonMemberCursor(Module7.IncrementJsonMemberCursor(&cursor));
        Module7.SetJsonMemberIteratorFromCursor(&member, &cursor);
        Assert.Equal((long)(nodes + 64), (long)Module7.GetJsonMemberCursorValue(&cursor));
        Assert.Equal((long)(nodes + 64), (long)Module7.GetJsonMemberStart(&member));

        Block8B132 it, end;
        StlJsonValueList list;
        Module7.ConstructJsonIterator(&it, (JsonValue*)nodes, null);
        Module7.ConstructJsonIterator(&end, (JsonValue*)(nodes + 16), null);
        // Element iterators step by one 8-byte JsonValue slot: the first step reaches nodes + 8,
        // short of end at nodes + 16, and the second step meets it.
        Assert.True(Module7.IsJsonIteratorNotEqual(Module7.IncrementJsonIterator(&it), &end));
        Assert.True(Module7.IsJsonIteratorEqual(Module7.IncrementJsonIterator(&it), &end));
        Assert.Equal((long)Module7.GetJsonIteratorCurrent(&it), (long)Module7.GetJsonIteratorValue(&end));
        Module7.ConstructJsonValueList(&list, (JsonValue*)(nodes + 16), null);
        // Offsetting a list at nodes + 16 by -2 slots of 8 bytes is expected to give an iterator
        // whose first slot is nodes.
        Assert.Equal((long)nodes, *(long*)Module7.OffsetJsonValueList(&list, -2));
    }
}
