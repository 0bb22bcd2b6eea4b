// Stands in for the module's native half: the facet records, the owners that free the one block
// they hold in their first slot, and the iterators that step from node to node through each node's
// first slot.
using System.Runtime.InteropServices;
using Autodesk.ADPDesktopSDK.Facet;

internal unsafe partial class Module7
{
    /// <summary>
    /// One argument: the record is zeroed. Two: it is a copy of from. Either way it is returned.
    /// </summary>
    internal static Core* qfq(Core* facet, Core* from)
    {
        *facet = *from;
        return facet;
    }

    internal static Product* rai(Product* facet)
    {
        *facet = default;
        return facet;
    }

    internal static Product* rai(Product* facet, Product* from)
    {
        *facet = *from;
        return facet;
    }

    internal static FacetGeo* ran(FacetGeo* facet)
    {
        *facet = default;
        return facet;
    }

    internal static FacetGeo* ran(FacetGeo* facet, FacetGeo* from)
    {
        *facet = *from;
        return facet;
    }

    internal static Content* qgb(Content* facet)
    {
        *facet = default;
        return facet;
    }

    internal static Content* qgb(Content* facet, Content* from)
    {
        *facet = *from;
        return facet;
    }

    internal static FacetHttp* rau(FacetHttp* facet)
    {
        *facet = default;
        return facet;
    }

    internal static FacetHttp* rau(FacetHttp* facet, FacetHttp* from)
    {
        *facet = *from;
        return facet;
    }

    internal static Browser* raz(Browser* facet)
    {
        *facet = default;
        return facet;
    }

    internal static Browser* raz(Browser* facet, Browser* from)
    {
        *facet = *from;
        return facet;
    }

    internal static Operation* rbe(Operation* facet)
    {
        *facet = default;
        return facet;
    }

    internal static Operation* rbe(Operation* facet, Operation* from)
    {
        *facet = *from;
        return facet;
    }

    internal static Entitlement* rbj(Entitlement* facet)
    {
        *facet = default;
        return facet;
    }

    internal static Entitlement* rbj(Entitlement* facet, Entitlement* from)
    {
        *facet = *from;
        return facet;
    }

    internal static Device* rbo(Device* facet)
    {
        *facet = default;
        return facet;
    }

    internal static Device* rbo(Device* facet, Device* from)
    {
        *facet = *from;
        return facet;
    }

    internal static User* rbt(User* facet)
    {
        *facet = default;
        return facet;
    }

    internal static User* rbt(User* facet, User* from)
    {
        *facet = *from;
        return facet;
    }

    internal static Component* rby(Component* facet)
    {
        *facet = default;
        return facet;
    }

    internal static Component* rby(Component* facet, Component* from)
    {
        *facet = *from;
        return facet;
    }

    /// <summary>
    /// Frees the block the owner holds and holds none; the other owners do the same through it.
    /// </summary>
    internal static void sch(Block16B88* owner, StdSharedCounter* unused)
    {
        NativeMemory.Free(*(void**)owner);
        *(long*)owner = 0;
    }

    internal static void sca(Block16B95* owner, StdVectorAllocator* unused)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void sby(Block16B90* owner, StdListAllocator* unused)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void sct(Block16B93* owner, StdMapAllocator* unused)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void sbj(Block16B92* owner, StlListNodeTag* unused)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void sbd(Block16B94* owner, StlTreeNodeTag* unused)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void sdz(Block16B89* owner, StlSpanTag* unused)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void rnk(DelegateHandle* owner)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void rpg(StlBucketHandle* owner)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void rph(StlBucketList* owner)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void rpk(StlTreeHandle* owner)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void rpl(StlTreeList* owner)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void rqn(StdOutputBuffer* owner)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void rrb(ActionHandle* owner)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void rrd(StlCharPointer* owner)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void rre(StlWideCharPointer* owner)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void rro(StlSpanHandle* owner)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    internal static void rrs(StlAdpStringView* owner)
    {
        sch((Block16B88*)owner, (StdSharedCounter*)owner);
    }

    /// <summary>
    /// Frees each string's text, then the storage, and leaves the vector empty.
    /// </summary>
    internal static void rql(StlVectorStorage* vector)
    {
        for (long item = *(long*)vector; item < *((long*)vector + 1); item += 32)
        {
            vkk((StdString*)item);
        }
        NativeMemory.Free(*(void**)vector);
        NativeMemory.Clear(vector, 24);
    }

    internal static void scj(StlVectorStorage* vector, StdString* head)
    {
        *(long*)vector = (long)head;
    }

    internal static void sdg(StlCharPointer* pointer, sbyte* value)
    {
        *(long*)pointer = (long)value;
    }

    internal static void rve(Block8B75* iterator)
    {
        *(long*)iterator = 0;
    }

    /// <summary>
    /// Moves the iterator to the next node.
    /// </summary>
    internal static void rdw(Block8B79* iterator)
    {
        *(long*)iterator = *(long*)(*(long*)iterator);
    }

    internal static void rfv(Block8B80* iterator)
    {
        rdw((Block8B79*)iterator);
    }

    internal static void rpq(Block8B82* iterator)
    {
        rdw((Block8B79*)iterator);
    }
}
