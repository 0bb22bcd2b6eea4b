/*
 * Exercises Module7's facet builders and native container helpers against memory laid out by hand,
 * checking results byte by byte or by address. Facets are compared with a 40-byte source holding
 * bytes 1 to 40, or required to be all zero. Container tests fake node chains, vector storage and
 * owner slots on the stack or in blocks from Module7.@new. Frees are detected through
 * Native.WasFreed, which expects the allocator to hand the just-freed block straight back, so each
 * free check sits right after its release call.
 */
using System;
using Autodesk.ADPDesktopSDK;
using Autodesk.ADPDesktopSDK.Facet;
using Xunit;
using static Native;

public unsafe class FacetAndContainerTests
{
    [Fact]
    public void FacetsJob()
    {
        byte* from = stackalloc byte[40];
        for (int i = 0; i < 40; i++)
        {
            from[i] = (byte)(i + 1);
        }
        // Copied compares the first size bytes with from, whose byte i holds i + 1 (byte 0 is 1,
        // byte 39 is 40), so a facet that is zero-filled or copied short fails.
        bool Copied(Base* facet, int size) => new Span<byte>(facet, size).SequenceEqual(new Span<byte>(from, size));
        bool Zeroed(Base* facet, int size) => new Span<byte>(facet, size).IndexOfAnyExcept((byte)0) < 0;

        Assert.True(Copied(Module7.CreateUserFacet((User*)from), 32));
        Assert.True(Copied(Module7.CreateComponentFacet((Component*)from), 32));
        // Each two-argument builder gets null first and from second, and the test expects a
        // zero-filled facet of its type's size, not a copy of from.
        Assert.True(Zeroed(Module7.CreateComponentFacetAlt(null, from), 32));
        Assert.True(Zeroed(Module7.CreateContentFacet(null, from), 40));
        Assert.True(Zeroed(Module7.CreateOperationFacet(null, from), 32));
        Assert.True(Zeroed(Module7.CreateUserFacetAlt(null, from), 32));
        Assert.True(Zeroed(Module7.CreateEntitlementFacet(null, from), 32));
        Assert.True(Zeroed(Module7.CreateProductFacet(null, from), 32));
        Assert.True(Zeroed(Module7.CreateDeviceFacet(null, from), 32));
        Assert.True(Zeroed(Module7.CreateGeoFacet(null, from), 32));
        Assert.True(Zeroed(Module7.CreateHttpFacet(null, from), 32));
        Assert.True(Zeroed(Module7.CreateBrowserFacet(null, from), 32));

        // Core and Content clones compare 40 bytes and the rest 32, the sizes their layouts
        // declare.
        Assert.True(Copied(Module7.CloneFacetCore((Core*)from), 40));
        Assert.True(Copied(Module7.CloneFacetContent((Content*)from), 40));
        Assert.True(Copied(Module7.CloneFacetProduct((Product*)from), 32));
        Assert.True(Copied(Module7.CloneFacetGeo((FacetGeo*)from), 32));
        Assert.True(Copied(Module7.CloneFacetHttp((FacetHttp*)from), 32));
        Assert.True(Copied(Module7.CloneFacetBrowser((Browser*)from), 32));
        Assert.True(Copied(Module7.CloneFacetOperation((Operation*)from), 32));
        Assert.True(Copied(Module7.CloneFacetEntitlement((Entitlement*)from), 32));
        Assert.True(Copied(Module7.CloneFacetDevice((Device*)from), 32));
    }

    [Fact]
    public void ContainerHelpersJob()
    {
        // Owners free the block they hold and hold none.
        long owner = (long)Module7.@new(8);
        Module7.ReleaseSharedBase((StdSharedBase*)&owner);
        Module7.ReleaseVectorBase((StdVectorBase*)&owner);
        owner = (long)Module7.@new(8);
        Module7.ReleaseListBase((StdListBase*)&owner);
        Module7.ReleaseMapBase((StdMapBase*)&owner);
        Module7.DestroyListHead((StlListHead*)&owner);
        Module7.ClearStringNodeHandle((StringNodeHandle*)&owner);
        Module7.ClearDequeHandle((StlDequeHandle*)&owner);
        Module7.ReleaseDelegateHandle((DelegateHandle*)&owner);
        Module7.DestroyBucketHandle((StlBucketHandle*)&owner);
        Module7.DestroyTreeList((StlTreeList*)&owner);
        Module7.ClearActionHandle((ActionHandle*)&owner);
        Module7.ClearSpanHandle((StlSpanHandle*)&owner);
        Module7.ClearAdpStringView((StlAdpStringView*)&owner);
        Assert.Equal(0L, owner);

        // Three linked nodes: each node's first slot is the next node.
        long* nodes = stackalloc long[12];
        // Each node spans four longs (32 bytes), so the nodes start at nodes, nodes + 4 and nodes
        // + 8, and nodes + 12 is one past the third.
        nodes[0] = (long)(nodes + 4);
        nodes[4] = (long)(nodes + 8);
        Block8B84 range;
        Block8B28 left, right;
        Block8B87 set;
        Block8B29 map;
        Module7.ConstructRangeIterator(&range, (Block48B55*)nodes, null);
        // IncrementRangeIterator returns the iterator it was given, so the calls nest; two steps
        // from the first node are expected to reach nodes + 12.
        Module7.IncrementRangeIterator(Module7.IncrementRangeIterator(&range));
        Assert.Equal((long)(nodes + 12), (long)Module7.GetRangeIteratorValue(&range));
        Module7.ConstructSetIterator(&set, (Block96B58*)nodes, null);
        // One advance of a set iterator built on the first node is expected to give nodes + 8, the
        // third node.
        Assert.Equal((long)(nodes + 8), (long)Module7.GetSetIteratorValue(Module7.AdvanceSetIterator(&set)));
        Module7.ConstructMapHandle(&map, (Block72B56*)(nodes + 4), null);
        Assert.Equal((long)(nodes + 12), (long)Module7.GetMapHandleValue(Module7.AdvanceMapHandle(&map)));
        Module7.ConstructIteratorPair(&left, (Block48B55*)nodes, null);
        Module7.ConstructIteratorPair(&right, (Block48B55*)nodes, null);
        Assert.True(Module7.IsIteratorPairEqual(&left, &right) && !Module7.IsIteratorPairNotEqual(&left, &right));
        // Clearing left through its Block8B25 view is expected to make it differ from right, which
        // still sits on the first node.
        Module7.ClearEntryIterator((Block8B25*)&left);
        Assert.True(Module7.IsIteratorPairNotEqual(&left, &right));

        // A storage of two strings, indexed 32 bytes a string.
        StlVectorStorage storage;
        long* strings = (long*)Module7.@new(64);
        strings[0] = Text("first");
        Module7.SetVectorStorageHead(&storage, (StdString*)strings);
        ((long*)&storage)[1] = (long)(strings + 4);
        *(long*)Module7.GetVectorStorageAt(&storage, 1) = 0;
        Assert.Equal("first", Read(Module7.GetVectorStorageHead(&storage)));
        Module7.ClearVectorStorage(&storage);
        Assert.Equal(0L, *(long*)&storage);

        StlOwnedPointer owned;
        *(long*)&owned = (long)Module7.@new(24);
        Assert.True(Module7.HasOwnedPointerValue(&owned));
        Module7.FreeOwnedPointer(&owned);
        // FreeOwnedPointer is expected to free the 24-byte block but leave its address readable
        // through GetOwnedPointer.
        Assert.True(WasFreed(Module7.GetOwnedPointer(&owned), 24));

        Block16B20 handle;
        Assert.Equal((long)&handle, (long)Module7.CastSetHandleToTreeBase(&handle));
        Assert.Equal((long)&handle, (long)Module7.CastSetHandleToTreeTag(&handle));
    }

    [Fact]
    public void BitZeroOfFlagsFrees()
    {
        var list = (StlListHead*)Module7.@new(16);
        *(long*)list = 0;
        // Flags 2 is binary 10, so bit 0 is clear and the block is expected to stay allocated;
        // flags 1 sets bit 0 and frees it.
        Module7.DestroyListHeadAndFree(list, 2);
        Assert.False(WasFreed(list, 16));
        Module7.DestroyListHeadAndFree(list, 1);
        Assert.True(WasFreed(list, 16));

        JsonValue value = Number(1);
        var impl = *(JsonValueImpl**)&value;
        Module7.DestroyJsonImpl(impl, 0);
        Assert.False(WasFreed(impl, 0x58));
        Module7.DestroyJsonImpl(impl, 1);
        Assert.True(WasFreed(impl, 0x58));

        var slot = (JsonValue*)Module7.@new(8);
        *slot = Number(2);
        // Flags 0 is expected to empty the value without freeing its slot; the second call then
        // runs on that emptied value with bit 0 set, and it frees the 8-byte slot.
        Module7.DestroyJsonValue(slot, 0);
        Assert.Equal(0L, *(long*)slot);
        Module7.DestroyJsonValue(slot, 1);
        Assert.True(WasFreed(slot, 8));

        var handle = (JsonValueHandle*)Module7.@new(16);
        Module7.DestroyJsonValueHandle(handle, 0);
        Assert.False(WasFreed(handle, 16));
    }
}
