/*
 * Builds natively allocated facet objects and handles pointer-sized container and JSON slots
 * through unsafe helpers. Each Create*Facet method allocates a fixed-size block with @new and
 * passes it to a construction routine. If that routine throws, the block goes back to libc free;
 * if @new returns null, the method returns null. Most other helpers treat their argument as an
 * 8-byte slot holding an address: they read it, overwrite it, compare two slots, or add a fixed
 * offset or a scaled index to it. Clear*, Destroy*, Set* and Advance* methods forward the address
 * to other routines of the class. The Cast* methods reinterpret a pointer as another type without
 * changing the address.
 */
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.ADPDesktopSDK.Facet;

internal partial class Module7
{
	/// <summary>
	/// All four externs bind to libc's single-argument free. Under the platform's C calling
	/// convention the trailing size argument is passed but never read, so the sized and unsized
	/// overloads behave the same. SuppressUnmanagedCodeSecurity skips the runtime security stack
	/// walk on each call, where the runtime performs one.
	/// </summary>
	[DllImport("libc.so.6", EntryPoint = "free")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* ptr, ulong size);

	/// <summary>
	/// Unsized overload used by FreeOwnedPointer; it releases the block whose address is passed.
	/// </summary>
	[DllImport("libc.so.6", EntryPoint = "free")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void xle(void* block);

	/// <summary>
	/// Sized overload of xle; the size is ignored by free, as for delete.
	/// </summary>
	[DllImport("libc.so.6", EntryPoint = "free")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void xle(void* block, ulong size);

	/// <summary>
	/// Unsized delete overload with the same free binding as the sized one.
	/// </summary>
	[DllImport("libc.so.6", EntryPoint = "free")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* ptr);


	/// <summary>
	/// Allocates a 32-byte block and passes it with nodePtr to rbt, then returns rbt's result as a
	/// Base pointer. If rbt throws, the finally block frees the block and the exception continues
	/// to the caller.
	/// </summary>
	internal static unsafe Base* CreateUserFacet(User* nodePtr)
	{
		// The 32 here must equal the size given to delete below, or the two stop describing the
		// same block.
		User* facet = (User*)@new(32uL);
		bool constructed = false;
		User* result;
		try
		{
			if (facet != null)
			{
				result = rbt(facet, nodePtr);
				// constructed must be set after rbt returns and before the return statement. If it
				// were set earlier, a throwing rbt would leak the 32-byte block. If it were never
				// set, the finally block would free a block that is being returned.
				constructed = true;
				// A C# pointer cast keeps the address unchanged, so the caller receives rbt's
				// pointer viewed as Base.
				return (Base*)result;
			}

			// Reached only when @new returned null. Setting constructed keeps the finally block
			// from calling delete on a null block.
			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 32uL);
			}
		}

		// Only the null-allocation path gets here, so the return value is null.
		return (Base*)result;
	}


	/// <summary>
	/// Same allocate, construct and free-on-throw sequence as CreateUserFacet, but for a Component
	/// block built by the two-argument rby with nodePtr.
	/// </summary>
	internal static unsafe Base* CreateComponentFacet(Component* nodePtr)
	{
		Component* facet = (Component*)@new(32uL);
		bool constructed = false;
		Component* result;
		try
		{
			if (facet != null)
			{
				result = rby(facet, nodePtr);
				constructed = true;
				return (Base*)result;
			}

			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 32uL);
			}
		}

		return (Base*)result;
	}


	/// <summary>
	/// Passes one address to sbj under two pointer types, so sbj sees the list head both as its
	/// 16-byte block and as a node tag.
	/// </summary>
	internal static unsafe void DestroyListHead(StlListHead* _Al)
	{
		sbj((Block16B92*)_Al, (StlListNodeTag*)_Al);
	}


	/// <summary>
	/// Tears the head down through sbj. Bit 0 of flags alone decides whether the 16-byte head
	/// itself is then freed: flags 1 or 3 free it, flags 0 or 2 do not. When the head is freed, the
	/// returned address must not be dereferenced.
	/// </summary>
	internal static unsafe void* DestroyListHeadAndFree(StlListHead* list, uint flags)
	{
		sbj((Block16B92*)list, (StlListNodeTag*)list);
		if ((flags & 1u) != 0u)
		{
			delete(list, 16uL);
		}
		return list;
	}


	/// <summary>
	/// Builds the Component through the one-argument rby overload, so nothing of param or nodePtr
	/// reaches the construction.
	/// </summary>
	internal static unsafe Base* CreateComponentFacetAlt(int* param, void* nodePtr)
	{
		Component* facet = (Component*)@new(32uL);
		bool constructed = false;
		Component* result;
		try
		{
			if (facet != null)
			{
				result = rby(facet);
				constructed = true;
				return (Base*)result;
			}

			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 32uL);
			}
		}

		return (Base*)result;
	}


	/// <summary>
	/// Content uses a 40-byte block, not the 32 bytes of the other facets. The allocation size and
	/// the size passed to delete must change together.
	/// </summary>
	internal static unsafe Base* CreateContentFacet(int* param, void* nodePtr)
	{
		Content* facet = (Content*)@new(40uL);
		bool constructed = false;
		Content* result;
		try
		{
			if (facet != null)
			{
				result = qgb(facet);
				constructed = true;
				return (Base*)result;
			}

			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 40uL);
			}
		}

		return (Base*)result;
	}


	/// <summary>
	/// Operation facet built by rbe in a 32-byte block; same null and throw handling as the facets
	/// above.
	/// </summary>
	internal static unsafe Base* CreateOperationFacet(int* param, void* nodePtr)
	{
		Operation* facet = (Operation*)@new(32uL);
		bool constructed = false;
		Operation* result;
		try
		{
			if (facet != null)
			{
				result = rbe(facet);
				constructed = true;
				return (Base*)result;
			}

			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 32uL);
			}
		}

		return (Base*)result;
	}


	/// <summary>
	/// User facet built by the one-argument rbt overload, unlike CreateUserFacet, which passes
	/// nodePtr.
	/// </summary>
	internal static unsafe Base* CreateUserFacetAlt(int* param, void* nodePtr)
	{
		User* facet = (User*)@new(32uL);
		bool constructed = false;
		User* result;
		try
		{
			if (facet != null)
			{
				result = rbt(facet);
				constructed = true;
				return (Base*)result;
			}

			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 32uL);
			}
		}

		return (Base*)result;
	}


	/// <summary>
	/// Entitlement facet built by rbj in a 32-byte block.
	/// </summary>
	internal static unsafe Base* CreateEntitlementFacet(int* param, void* nodePtr)
	{
		Entitlement* facet = (Entitlement*)@new(32uL);
		bool constructed = false;
		Entitlement* result;
		try
		{
			if (facet != null)
			{
				result = rbj(facet);
				constructed = true;
				return (Base*)result;
			}

			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 32uL);
			}
		}

		return (Base*)result;
	}


	/// <summary>
	/// Product facet built by rai in a 32-byte block.
	/// </summary>
	internal static unsafe Base* CreateProductFacet(int* param, void* nodePtr)
	{
		Product* facet = (Product*)@new(32uL);
		bool constructed = false;
		Product* result;
		try
		{
			if (facet != null)
			{
				result = rai(facet);
				constructed = true;
				return (Base*)result;
			}

			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 32uL);
			}
		}

		return (Base*)result;
	}


	/// <summary>
	/// Device facet built by rbo in a 32-byte block.
	/// </summary>
	internal static unsafe Base* CreateDeviceFacet(int* param, void* nodePtr)
	{
		Device* facet = (Device*)@new(32uL);
		bool constructed = false;
		Device* result;
		try
		{
			if (facet != null)
			{
				result = rbo(facet);
				constructed = true;
				return (Base*)result;
			}

			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 32uL);
			}
		}

		return (Base*)result;
	}


	/// <summary>
	/// Geo facet built by ran in a 32-byte block.
	/// </summary>
	internal static unsafe Base* CreateGeoFacet(int* param, void* nodePtr)
	{
		FacetGeo* facet = (FacetGeo*)@new(32uL);
		bool constructed = false;
		FacetGeo* result;
		try
		{
			if (facet != null)
			{
				result = ran(facet);
				constructed = true;
				return (Base*)result;
			}

			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 32uL);
			}
		}

		return (Base*)result;
	}


	/// <summary>
	/// HTTP facet built by rau in a 32-byte block.
	/// </summary>
	internal static unsafe Base* CreateHttpFacet(int* param, void* nodePtr)
	{
		FacetHttp* facet = (FacetHttp*)@new(32uL);
		bool constructed = false;
		FacetHttp* result;
		try
		{
			if (facet != null)
			{
				result = rau(facet);
				constructed = true;
				return (Base*)result;
			}

			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 32uL);
			}
		}

		return (Base*)result;
	}


	/// <summary>
	/// Browser facet built by raz in a 32-byte block; it is the last of the factories that share
	/// the free-on-throw pattern.
	/// </summary>
	internal static unsafe Base* CreateBrowserFacet(int* param, void* nodePtr)
	{
		Browser* facet = (Browser*)@new(32uL);
		bool constructed = false;
		Browser* result;
		try
		{
			if (facet != null)
			{
				result = raz(facet);
				constructed = true;
				return (Base*)result;
			}

			result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(facet, 32uL);
			}
		}

		return (Base*)result;
	}


	/// <summary>
	/// Forwards the same address to sbd as both tree block and node tag. ClearDequeHandle and
	/// ClearSetHandle do the same for their own handle types.
	/// </summary>
	internal static unsafe void ClearStringNodeHandle(StringNodeHandle* _Al)
	{
		sbd((Block16B94*)_Al, (StlTreeNodeTag*)_Al);
	}


	internal static unsafe void ClearDequeHandle(StlDequeHandle* _Al)
	{
		sbd((Block16B94*)_Al, (StlTreeNodeTag*)_Al);
	}


	internal static unsafe Autodesk.ADPDesktopSDK.LibraryMessageSender* GetLibraryMessageSender()
	{
		return qxt();
	}

	/// <summary>
	/// Passes the address of rdh to _atexit_m, so rdh is registered as an exit-time routine. Each
	/// call makes its own registration.
	/// </summary>
	internal static unsafe void RegisterExitHandler()
	{
		_atexit_m(&rdh);
	}

	/// <summary>
	/// Unlike the *Value helpers, this returns the stored address itself, without the 32-byte
	/// header offset.
	/// </summary>
	internal static unsafe WaypointAttribute* GetNodeLinkTarget(StlNodeLink* link)
	{
		return (WaypointAttribute*)(*(long*)link);
	}

	internal static unsafe void ReleaseDelegateHandle(DelegateHandle* _Fn)
	{
		rnk(_Fn);
	}

	/// <summary>
	/// Zeroes the stored function address, after which HasDelegateHandleValue reports false for
	/// this slot.
	/// </summary>
	internal static unsafe DelegateHandle.FuntionPtr* ResetDelegateHandle(DelegateHandle.FuntionPtr* function)
	{
		*(long*)function = 0L;
		return function;
	}

	internal static unsafe void ClearSetHandle(Block16B20* _Al)
	{
		sbd((Block16B94*)_Al, (StlTreeNodeTag*)_Al);
	}

	/// <summary>
	/// The *Value helpers read the node pointer stored in the first 8 bytes and add 32, which skips
	/// what the code treats as a 32-byte node header. For a node at 0x1000 the result is 0x1020.
	/// The result is meaningful only when that stored pointer is non-null.
	/// </summary>
	internal static unsafe StlVectorValue* GetVectorIteratorValue(Block8B49* _Right)
	{
		return (StlVectorValue*)(*(long*)_Right + 32L);
	}

	/// <summary>
	/// Compares the stored node addresses, not the values they point at. Two slots that point to
	/// distinct nodes holding equal data are therefore not equal.
	/// </summary>
	internal static unsafe bool IsIteratorPairNotEqual(Block8B28* _Left, Block8B28* _Right)
	{
		if (*(long*)_Left != *(long*)_Right)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Advances the iterator in place through rdw and returns the same pointer, so the call can be
	/// chained.
	/// </summary>
	internal static unsafe Block8B84* IncrementRangeIterator(Block8B84* _Right)
	{
		rdw((Block8B79*)_Right);
		return _Right;
	}

	internal static unsafe StlVectorValue* GetRangeIteratorValue(Block8B84* _Right)
	{
		return (StlVectorValue*)(*(long*)_Right + 32L);
	}

	internal static unsafe StlVectorValue* GetAllocatorNodeValue(Block8B79* _Right)
	{
		return (StlVectorValue*)(*(long*)_Right + 32L);
	}

	/// <summary>
	/// Copies only the first 8 bytes of the source, the node address, into the iterator.
	/// </summary>
	internal static unsafe Block8B49* CopyListIteratorToVector(Block16B18* _Right, Block8B49* _Left)
	{
		*(long*)_Left = *(long*)_Right;
		return _Left;
	}

	internal static unsafe void ClearListIterator(Block16B18* _Al)
	{
		sbj((Block16B92*)_Al, (StlListNodeTag*)_Al);
	}

	/// <summary>
	/// True whenever the first 8 bytes are nonzero; the check does not look at the payload.
	/// </summary>
	internal static unsafe bool HasOptionalFlagValue(StlOptionalFlag* optional)
	{
		return *(long*)optional != 0L;
	}

	/// <summary>
	/// Passes the integer to rfi and returns value so the caller can chain further calls.
	/// </summary>
	internal static unsafe JsonValueHandle* SetJsonInt64(JsonValueHandle* value, long i64)
	{
		ResetJsonValue(value);
		rfi(value, i64);
		return value;
	}

	/// <summary>
	/// Selects the array type by handing rapidjson's kArrayType to the type overload of rfi.
	/// </summary>
	internal static unsafe JsonValueHandle* SetJsonArrayType(JsonValueHandle* value)
	{
		ResetJsonValue(value);
		rfi(value, rapidjson.Type.kArrayType);
		return value;
	}

	internal static unsafe JsonValueHandle* SetJsonObjectType(JsonValueHandle* value)
	{
		ResetJsonValue(value);
		rfi(value, rapidjson.Type.kObjectType);
		return value;
	}

	internal static unsafe void ResetJsonValue(JsonValueHandle* value)
	{
	}

	/// <summary>
	/// Returns the member node address that the iterator currently holds.
	/// </summary>
	internal static unsafe JsonMemberNode* GetJsonMemberStart(JsonMemberIterator* iterator)
	{
		return (JsonMemberNode*)(*(long*)iterator);
	}

	/// <summary>
	/// Member nodes are stepped 32 bytes apart, so an iterator at 0x2000 moves to 0x2020.
	/// </summary>
	internal static unsafe JsonMemberIterator* IncrementJsonMemberIterator(JsonMemberIterator* iterator)
	{
		*(long*)iterator = *(long*)iterator + 32L;
		return iterator;
	}

	internal static unsafe bool IsJsonIteratorNotEqual(Block8B132* _Left, Block8B132* _Right)
	{
		return *(long*)_Left != *(long*)_Right;
	}

	/// <summary>
	/// JSON value slots are 8 bytes apart, the same stride as GetJsonArrayAt. An iterator at 0x3000
	/// moves to 0x3008.
	/// </summary>
	internal static unsafe Block8B132* IncrementJsonIterator(Block8B132* _Left)
	{
		*(long*)_Left = *(long*)_Left + 8L;
		return _Left;
	}

	/// <summary>
	/// Same read as GetJsonIteratorCurrent: both return the held address without an offset.
	/// </summary>
	internal static unsafe Autodesk.ADPDesktopSDK.JsonValue* GetJsonIteratorValue(Block8B132* _Ptr_container)
	{
		return (Autodesk.ADPDesktopSDK.JsonValue*)(*(long*)_Ptr_container);
	}

	internal static unsafe Autodesk.ADPDesktopSDK.JsonValue* GetJsonIteratorCurrent(Block8B132* _Ptr)
	{
		return (Autodesk.ADPDesktopSDK.JsonValue*)(*(long*)_Ptr);
	}

	/// <summary>
	/// Map handles compare by stored node address only.
	/// </summary>
	internal static unsafe bool IsMapHandleNotEqual(Block8B29* _Left, Block8B29* _Right)
	{
		if (*(long*)_Left != *(long*)_Right)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Advances in place through rfv, which sees the handle as a node iterator.
	/// </summary>
	internal static unsafe Block8B29* AdvanceMapHandle(Block8B29* _Unchecked)
	{
		rfv((Block8B80*)_Unchecked);
		return _Unchecked;
	}

	/// <summary>
	/// Applies the same 32-byte header offset as the other *Value readers; the stored node address
	/// must be non-null.
	/// </summary>
	internal static unsafe StlMapValue* GetMapHandleValue(Block8B29* _Right)
	{
		return (StlMapValue*)(*(long*)_Right + 32L);
	}

	internal static unsafe StlMapValue* GetMapNodeIteratorValue(Block8B80* _Right)
	{
		return (StlMapValue*)(*(long*)_Right + 32L);
	}

	/// <summary>
	/// The four Destroy* helpers each forward their handle to a single routine and return nothing.
	/// </summary>
	internal static unsafe void DestroyBucketHandle(StlBucketHandle* _Al)
	{
		rpg(_Al);
	}

	internal static unsafe void DestroyBucketList(StlBucketList* _Al)
	{
		rph(_Al);
	}

	internal static unsafe void DestroyTreeHandle(StlTreeHandle* _Al)
	{
		rpk(_Al);
	}

	internal static unsafe void DestroyTreeList(StlTreeList* _Al)
	{
		rpl(_Al);
	}

	internal static unsafe bool IsMapIteratorEqual(Block8B27* _Left, Block8B27* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	/// <summary>
	/// Copies the node address from the first 8 bytes of the 16-byte map node handle into the
	/// iterator.
	/// </summary>
	internal static unsafe Block8B27* CopyMapNodeToIterator(Block16B24* _Right, Block8B27* _Left)
	{
		*(long*)_Left = *(long*)_Right;
		return _Left;
	}

	/// <summary>
	/// Forwards one address to sby as both node block and allocator view.
	/// </summary>
	internal static unsafe void ClearMapNodeHandle(Block16B24* _Al)
	{
		sby((Block16B90*)_Al, (StdListAllocator*)_Al);
	}

	/// <summary>
	/// Advances in place through rpq and returns the iterator for chaining.
	/// </summary>
	internal static unsafe Block8B87* AdvanceSetIterator(Block8B87* _Right)
	{
		rpq((Block8B82*)_Right);
		return _Right;
	}

	internal static unsafe StlSetValue* GetSetIteratorValue(Block8B87* _Right)
	{
		return (StlSetValue*)(*(long*)_Right + 32L);
	}

	/// <summary>
	/// Forwards one address to sca as both set block and allocator view.
	/// </summary>
	internal static unsafe void ClearSetHead(Block16B21* _Al)
	{
		sca((Block16B95*)_Al, (StdVectorAllocator*)_Al);
	}

	/// <summary>
	/// Returns the held Path address without an offset.
	/// </summary>
	internal static unsafe Autodesk.ADPDesktopSDK.Path* GetPathHolderValue(StdTreeNode* holder)
	{
		return (Autodesk.ADPDesktopSDK.Path*)(*(long*)holder);
	}

	/// <summary>
	/// Stores through scc; the Raw variant below stores through scd instead.
	/// </summary>
	internal static unsafe void SetPathHolderValue(StdTreeNode* _Left, Autodesk.ADPDesktopSDK.Path* _Val)
	{
		scc(_Left, _Val);
	}

	internal static unsafe void SetPathHolderValueRaw(StdTreeNode* _Left, Autodesk.ADPDesktopSDK.Path* _Val)
	{
		scd(_Left, _Val);
	}

	internal static unsafe void ClearPathHolder(StdTreeNode* holder)
	{
		rpz(holder);
	}

	/// <summary>
	/// Entry nodes also put their payload 32 bytes past the stored node address.
	/// </summary>
	internal static unsafe Autodesk.ADPDesktopSDK.ADPLibraryManager.ADPLibraryEntry* GetEntryListValue(Block8B75* _Right)
	{
		return (Autodesk.ADPDesktopSDK.ADPLibraryManager.ADPLibraryEntry*)(*(long*)_Right + 32L);
	}

	/// <summary>
	/// Forwards one address to sch as both entry block and counter view.
	/// </summary>
	internal static unsafe void ClearEntryHandle(Block16B22* _Al)
	{
		sch((Block16B88*)_Al, (StdSharedCounter*)_Al);
	}

	internal static unsafe Autodesk.ADPDesktopSDK.ADPString* GetStringHandleValue(Block8B76* _Right)
	{
		return (Autodesk.ADPDesktopSDK.ADPString*)(*(long*)_Right + 32L);
	}

	/// <summary>
	/// Elements are 32 bytes apart: with storage at 0x4000, _Pos 3 gives 0x4060. Nothing here
	/// checks bounds, so _Pos must stay within the stored count.
	/// </summary>
	internal static unsafe StdString* GetVectorStorageAt(StlVectorStorage* _Left, ulong _Pos)
	{
		return (StdString*)((long)(_Pos * 32ul) + *(long*)_Left);
	}

	internal static unsafe StdString* GetVectorStorageHead(StlVectorStorage* _Ptr)
	{
		return (StdString*)(*(long*)_Ptr);
	}

	internal static unsafe void SetVectorStorageHead(StlVectorStorage* _Left, StdString* _Val)
	{
		scj(_Left, _Val);
	}

	internal static unsafe void ClearVectorStorage(StlVectorStorage* _Al)
	{
		rql(_Al);
	}

	/// <summary>
	/// Byte stride of 1: base 0x5000 with _Pos 10 gives 0x500A. The caller keeps _Pos in range.
	/// </summary>
	internal static unsafe byte* GetByteBufferAt(StdOutputBuffer* buffer, ulong _Pos)
	{
		return (byte*)(*(long*)buffer + (long)_Pos);
	}

	internal static unsafe byte* GetByteBufferBegin(StdOutputBuffer* _Ptr)
	{
		return (byte*)(*(long*)_Ptr);
	}

	internal static unsafe void ClearByteBuffer(StdOutputBuffer* _Al)
	{
		rqn(_Al);
	}

	/// <summary>
	/// Copies only the first 8 bytes of the view into the map handle.
	/// </summary>
	internal static unsafe Block8B29* CopyStringViewToMap(Block16B19* _Child, Block8B29* _Al)
	{
		*(long*)_Al = *(long*)_Child;
		return _Al;
	}

	internal static unsafe void ClearStringView(Block16B19* _Al)
	{
		sct((Block16B93*)_Al, (StdMapAllocator*)_Al);
	}

	/// <summary>
	/// Value slots are 8 bytes apart: base 0x6000 with _Pos 2 gives 0x6010. GetJsonArrayAtRaw
	/// computes the same address.
	/// </summary>
	internal static unsafe Autodesk.ADPDesktopSDK.JsonValue* GetJsonArrayAt(StdJsonConverter* array, ulong _Pos)
	{
		return (Autodesk.ADPDesktopSDK.JsonValue*)((long)(_Pos * 8ul) + *(long*)array);
	}

	internal static unsafe Autodesk.ADPDesktopSDK.JsonValue* GetJsonArrayAtRaw(StdJsonConverter* array, ulong _Pos)
	{
		return (Autodesk.ADPDesktopSDK.JsonValue*)((long)(_Pos * 8ul) + *(long*)array);
	}

	internal static unsafe Autodesk.ADPDesktopSDK.JsonValue* GetJsonArrayBegin(StdJsonConverter* _Ptr)
	{
		return (Autodesk.ADPDesktopSDK.JsonValue*)(*(long*)_Ptr);
	}

	/// <summary>
	/// Copies the array's begin address, so the iterator starts at element 0.
	/// </summary>
	internal static unsafe Block8B132* CopyJsonArrayToIterator(StdJsonConverter* _First, Block8B132* _Dest)
	{
		*(long*)_Dest = *(long*)_First;
		return _Dest;
	}

	internal static unsafe StlJsonValueList* CopyJsonArrayToValueList(StdJsonConverter* _First, StlJsonValueList* _Dest)
	{
		*(long*)_Dest = *(long*)_First;
		return _Dest;
	}

	/// <summary>
	/// _Where is passed by value; scy writes the resulting position through _Dest, which is then
	/// returned.
	/// </summary>
	internal static unsafe StlJsonValueList* InsertJsonArrayValue(StdJsonConverter* _First, StlJsonValueList* _Dest, Block8B132 _Where, Autodesk.ADPDesktopSDK.JsonValue* _Val)
	{
		scy(_First, _Dest, _Where, _Val);
		return _Dest;
	}

	/// <summary>
	/// Appends through scz; ClearJsonArray below clears through rqx.
	/// </summary>
	internal static unsafe void AppendJsonArrayValue(StdJsonConverter* array, Autodesk.ADPDesktopSDK.JsonValue* _Val)
	{
		scz(array, _Val);
	}

	internal static unsafe void ClearJsonArray(StdJsonConverter* _Al)
	{
		rqx(_Al);
	}

	/// <summary>
	/// Nonzero first 8 bytes mean a stored action; ResetActionHandleFunction zeroes that slot.
	/// </summary>
	internal static unsafe bool HasActionHandleValue(ActionHandle* handle)
	{
		return *(long*)handle != 0L;
	}

	internal static unsafe void ClearActionHandle(ActionHandle* _Al)
	{
		rrb(_Al);
	}

	internal static unsafe ActionHandle.FuntionPtr* ResetActionHandleFunction(ActionHandle.FuntionPtr* function)
	{
		*(long*)function = 0L;
		return function;
	}

	/// <summary>
	/// Byte stride of 1 from the stored begin address; the caller must keep _Pos in range.
	/// </summary>
	internal static unsafe sbyte* GetCharPointerAt(StlCharPointer* pointer, ulong _Pos)
	{
		return (sbyte*)(*(long*)pointer + (long)_Pos);
	}

	internal static unsafe sbyte* GetCharPointerBegin(StlCharPointer* _Ptr)
	{
		return (sbyte*)(*(long*)_Ptr);
	}

	internal static unsafe void SetCharPointer(StlCharPointer* pointer, sbyte* _Val)
	{
		sdg(pointer, _Val);
	}

	internal static unsafe void ClearCharPointer(StlCharPointer* _Al)
	{
		rrd(_Al);
	}

	/// <summary>
	/// Wide characters are 2 bytes: base 0x7000 with _Pos 5 gives 0x700A.
	/// </summary>
	internal static unsafe char* GetWideCharPointerAt(StlWideCharPointer* pointer, ulong _Pos)
	{
		return (char*)((long)(_Pos * 2ul) + *(long*)pointer);
	}

	internal static unsafe char* GetWideCharPointerBegin(StlWideCharPointer* _Ptr)
	{
		return (char*)(*(long*)_Ptr);
	}

	internal static unsafe void ClearWideCharPointer(StlWideCharPointer* _Al)
	{
		rre(_Al);
	}

	/// <summary>
	/// True when a buffer address is held; GetOwnedPointer returns that address as a char pointer.
	/// </summary>
	internal static unsafe bool HasOwnedPointerValue(StlOwnedPointer* _Left)
	{
		return *(long*)_Left != 0L;
	}

	internal static unsafe char* GetOwnedPointer(StlOwnedPointer* pointer)
	{
		return (char*)(*(long*)pointer);
	}

	/// <summary>
	/// Frees the buffer through libc free only when the held address is nonzero. The slot is left
	/// holding that address afterwards, so HasOwnedPointerValue still reports true for it.
	/// </summary>
	internal static unsafe void FreeOwnedPointer(StlOwnedPointer* _P)
	{
		ulong buf = (ulong)(*(long*)_P);
		if (buf != 0ul)
		{
			xle((void*)buf);
		}
	}

	/// <summary>
	/// Zeroes the held address and returns the handle; ResetIteratorCounter does the same for
	/// counters.
	/// </summary>
	internal static unsafe StlCStringHandle* ResetCStringHandle(StlCStringHandle* _Al)
	{
		*(long*)_Al = 0L;
		return _Al;
	}

	internal static unsafe StlIteratorCounter* ResetIteratorCounter(StlIteratorCounter* _Al)
	{
		*(long*)_Al = 0L;
		return _Al;
	}

	internal static unsafe void ClearSpanHandle(StlSpanHandle* _Al)
	{
		rro(_Al);
	}

	/// <summary>
	/// Returns the held string address without an offset.
	/// </summary>
	internal static unsafe Autodesk.ADPDesktopSDK.ADPString* GetAdpStringViewValue(StlAdpStringView* view)
	{
		return (Autodesk.ADPDesktopSDK.ADPString*)(*(long*)view);
	}

	/// <summary>
	/// Copies the held address into returnValue so both refer to the same string.
	/// </summary>
	internal static unsafe StlAdpStringHandle* CopyAdpStringViewToHandle(StlAdpStringView* view, StlAdpStringHandle* returnValue)
	{
		*(long*)returnValue = *(long*)view;
		return returnValue;
	}

	internal static unsafe void ClearAdpStringView(StlAdpStringView* _Al)
	{
		rrs(_Al);
	}

	/// <summary>
	/// Hands both handles to rrw as 16-byte blocks and returns target for chained assignment.
	/// </summary>
	internal static unsafe StlAssignable* AssignStlAssignable(StlAssignable* target, StlAssignable* _Right)
	{
		rrw((Block16B23*)target, (Block16B23*)_Right);
		return target;
	}

	internal static unsafe void ClearSpanBase(Block16B23* _Al)
	{
		sdz((Block16B89*)_Al, (StlSpanTag*)_Al);
	}

	/// <summary>
	/// Passes 0 as the second argument to rrx; ClearVectorItemHandle passes 0 to rsc in the same
	/// way.
	/// </summary>
	internal static unsafe void ClearVectorHandle(StdStringBase* vector)
	{
		rrx(vector, 0ul);
	}

	internal static unsafe StdStringBase* AssignVectorHandle(StdStringBase* target, StdStringBase* _Right)
	{
		return rlt(target, _Right);
	}

	/// <summary>
	/// On self-assignment the method returns before anything runs. Otherwise vhi first runs on
	/// target, and vha then takes the contents of _Right. Letting the equal case through would run
	/// vha against storage that vhi had already handled.
	/// </summary>
	internal static unsafe StdStringBase* AssignVectorHandleIfDifferent(StdStringBase* target, StdStringBase* _Right)
	{
		if (target == _Right)
		{
			return target;
		}
		vhi(target);
		vha(target, _Right);
		return target;
	}

	internal static unsafe void ClearVectorItemHandle(StdString* item)
	{
		rsc(item, 0ul);
	}

	internal static unsafe StdString* AssignVectorItemHandle(StdString* target, StdString* _Right)
	{
		return rmk(target, _Right);
	}

	/// <summary>
	/// Same rule as AssignVectorHandleIfDifferent: if the pointers are equal, the method
	/// returns before vkk releases storage that vjy would then read.
	/// </summary>
	internal static unsafe StdString* AssignVectorItemHandleIfDifferent(StdString* target, StdString* _Right)
	{
		if (target == _Right)
		{
			return target;
		}
		vkk(target);
		vjy(target, _Right);
		return target;
	}

	/// <summary>
	/// Stores the address of the node block itself; _Al is not read.
	/// </summary>
	internal static unsafe Block8B49* ConstructVectorIterator(Block8B49* _Left, Block48B55* _Right, Block16B92* _Al)
	{
		*(long*)_Left = (long)_Right;
		return _Left;
	}

	internal static unsafe Block8B84* ConstructRangeIterator(Block8B84* _Left, Block48B55* _Right, Block16B92* _Al)
	{
		*(long*)_Left = (long)_Right;
		return _Left;
	}

	/// <summary>
	/// Bit 0 of flags decides whether the 16-byte value block is freed after the reset. The
	/// returned address is invalid once it is freed.
	/// </summary>
	internal static unsafe void* DestroyJsonValueHandle(JsonValueHandle* value, uint flags)
	{
		ResetJsonValue(value);
		if ((flags & 1u) != 0u)
		{
			delete(value, 16uL);
		}
		return value;
	}

	/// <summary>
	/// Each Construct* helper writes the given node or element address into the first 8 bytes of
	/// the slot and returns the slot.
	/// </summary>
	internal static unsafe Block8B27* ConstructMapIterator(Block8B27* _Left, Block64B53* _Right, Block16B90* _Al)
	{
		*(long*)_Left = (long)_Right;
		return _Left;
	}

	internal static unsafe Block8B87* ConstructSetIterator(Block8B87* _Left, Block96B58* _Right, Block16B95* _Al)
	{
		*(long*)_Left = (long)_Right;
		return _Left;
	}

	internal static unsafe Block8B29* ConstructMapHandle(Block8B29* _Left, Block72B56* _Right, Block16B93* _Al)
	{
		*(long*)_Left = (long)_Right;
		return _Left;
	}

	/// <summary>
	/// Stores the element address directly, so the list cursor starts at _Right.
	/// </summary>
	internal static unsafe StlJsonValueList* ConstructJsonValueList(StlJsonValueList* _Left, Autodesk.ADPDesktopSDK.JsonValue* _Right, std._Container_base0* _Al)
	{
		*(long*)_Left = (long)_Right;
		return _Left;
	}

	internal static unsafe StlAdpStringHandle* ConstructAdpStringHandle(StlAdpStringHandle* _Left, Autodesk.ADPDesktopSDK.ADPString* _Right, std._Container_base0* _Al)
	{
		*(long*)_Left = (long)_Right;
		return _Left;
	}

	internal static unsafe StlWideStringHandle* ConstructWideStringHandle(StlWideStringHandle* _Left, char* _Right, std._Container_base0* _Al)
	{
		*(long*)_Left = (long)_Right;
		return _Left;
	}

	internal static unsafe StlNarrowStringHandle* ConstructNarrowStringHandle(StlNarrowStringHandle* _Left, sbyte* _Right, std._Container_base0* _Al)
	{
		*(long*)_Left = (long)_Right;
		return _Left;
	}

	internal static unsafe Block8B28* ConstructIteratorPair(Block8B28* _Left, Block48B55* _Right, Block16B92* _Al)
	{
		*(long*)_Left = (long)_Right;
		return _Left;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe StlMapValue* IdentityMapValue(StlMapValue* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// JSON range nodes also put their value 32 bytes past the node address.
	/// </summary>
	internal static unsafe StlJsonRangeValue* GetJsonRangeValue(Block8B50* _Right)
	{
		return (StlJsonRangeValue*)(*(long*)_Right + 32L);
	}

	/// <summary>
	/// Compares the held addresses only.
	/// </summary>
	internal static unsafe bool IsJsonRangeHandleNotEqual(Block8B30* _Left, Block8B30* _Right)
	{
		if (*(long*)_Left != *(long*)_Right)
		{
			return true;
		}
		return false;
	}

	internal static unsafe bool HasDelegateHandleValue(DelegateHandle* handle)
	{
		return *(long*)handle != 0L;
	}

	/// <summary>
	/// Both casts keep the address; they expose the set handle as a tree block or as a tree node
	/// tag.
	/// </summary>
	internal static unsafe Block16B94* CastSetHandleToTreeBase(Block16B20* _This)
	{
		return (Block16B94*)_This;
	}

	internal static unsafe StlTreeNodeTag* CastSetHandleToTreeTag(Block16B20* _This)
	{
		return (StlTreeNodeTag*)_This;
	}

	/// <summary>
	/// Copies the first 8 bytes of the set handle into the range slot.
	/// </summary>
	internal static unsafe Block8B50* CopySetHandleToJsonRange(Block16B20* handle, Block8B50* returnValue)
	{
		*(long*)returnValue = *(long*)handle;
		return returnValue;
	}

	/// <summary>
	/// Equality counterpart of IsIteratorPairNotEqual; the two results are exact opposites for the
	/// same inputs.
	/// </summary>
	internal static unsafe bool IsIteratorPairEqual(Block8B28* _Left, Block8B28* _Right)
	{
		if (*(long*)_Left == *(long*)_Right)
		{
			return true;
		}
		return false;
	}

	internal static unsafe StlVectorValue* GetIteratorPairValue(Block8B28* _Right)
	{
		return (StlVectorValue*)(*(long*)_Right + 32L);
	}

	/// <summary>
	/// Stores the node address into _Ret; _Plist is not read.
	/// </summary>
	internal static unsafe Block8B79* ConstructAllocatorNode(Block8B79* _Ret, Block48B55* _Pnode, Block16B92* _Plist)
	{
		*(long*)_Ret = (long)_Pnode;
		return _Ret;
	}

	/// <summary>
	/// The three casts return the same address under list-base and node-tag types.
	/// </summary>
	internal static unsafe Block16B92* CastListIteratorToListBase(Block16B18* _Obj)
	{
		return (Block16B92*)_Obj;
	}

	internal static unsafe Block16B92* CastListIteratorToListBaseAlt(Block16B18* _Obj)
	{
		return (Block16B92*)_Obj;
	}

	internal static unsafe StlListNodeTag* CastListIteratorToNodeTag(Block16B18* _This)
	{
		return (StlListNodeTag*)_This;
	}

	/// <summary>
	/// Returns the held wrapper address without an offset.
	/// </summary>
	internal static unsafe Autodesk.ADPDesktopSDK.LibraryMessageSenderADPSDKWrapper* GetLibraryWrapperValue(LibraryWrapperHandle* handle)
	{
		return (Autodesk.ADPDesktopSDK.LibraryMessageSenderADPSDKWrapper*)(*(long*)handle);
	}

	internal static unsafe void ReleaseNoOp(void* ptr)
	{
	}

	/// <summary>
	/// Points the iterator at the given member node.
	/// </summary>
	internal static unsafe JsonMemberIterator* SetJsonMemberIteratorFromNode(JsonMemberIterator* iterator, JsonMemberNode* p)
	{
		*(long*)iterator = (long)p;
		return iterator;
	}

	/// <summary>
	/// Copies a cursor's held node address into the iterator.
	/// </summary>
	internal static unsafe JsonMemberIterator* SetJsonMemberIteratorFromCursor(JsonMemberIterator* iterator, JsonMemberCursor* it)
	{
		*(long*)iterator = *(long*)it;
		return iterator;
	}

	internal static unsafe JsonMemberNode* GetJsonMemberCursorValue(JsonMemberCursor* _It)
	{
		return (JsonMemberNode*)(*(long*)_It);
	}

	/// <summary>
	/// Cursors step 32 bytes per member, the same as IncrementJsonMemberIterator: 0x2020 becomes
	/// 0x2040.
	/// </summary>
	internal static unsafe JsonMemberCursor* IncrementJsonMemberCursor(JsonMemberCursor* cursor)
	{
		*(long*)cursor = *(long*)cursor + 32L;
		return cursor;
	}

	/// <summary>
	/// _Off counts 8-byte slots and may be negative: 0x6010 with _Off -2 gives 0x6000.
	/// </summary>
	internal static unsafe StlJsonValueList* OffsetJsonValueList(StlJsonValueList* _Left, long _Off)
	{
		*(long*)_Left = *(long*)_Left + _Off * 8L;
		return _Left;
	}

	/// <summary>
	/// Equality counterpart of IsJsonIteratorNotEqual.
	/// </summary>
	internal static unsafe bool IsJsonIteratorEqual(Block8B132* _Left, Block8B132* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	/// <summary>
	/// Starts the iterator at _Parg; _Pvector is not read.
	/// </summary>
	internal static unsafe Block8B132* ConstructJsonIterator(Block8B132* _Left, Autodesk.ADPDesktopSDK.JsonValue* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)_Left = (long)_Parg;
		return _Left;
	}

	/// <summary>
	/// Equality counterpart of IsMapHandleNotEqual.
	/// </summary>
	internal static unsafe bool IsMapHandleEqual(Block8B29* _Left, Block8B29* _Right)
	{
		if (*(long*)_Left == *(long*)_Right)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same 32-byte offset as GetMapHandleValue.
	/// </summary>
	internal static unsafe StlMapValue* GetMapHandleValueAlt(Block8B29* _Right)
	{
		return (StlMapValue*)(*(long*)_Right + 32L);
	}

	/// <summary>
	/// Stores the map node address into _Ret.
	/// </summary>
	internal static unsafe Block8B80* ConstructMapNodeIterator(Block8B80* _Ret, Block72B56* _Pnode, Block16B93* _Plist)
	{
		*(long*)_Ret = (long)_Pnode;
		return _Ret;
	}

	internal static unsafe Block8B77* ConstructVectorNodePointer(Block8B77* _Ret, Block64B53* _Pnode, Block16B90* _Plist)
	{
		*(long*)_Ret = (long)_Pnode;
		return _Ret;
	}

	/// <summary>
	/// These casts keep the address and expose the map node handle under the base and allocator
	/// types.
	/// </summary>
	internal static unsafe Block16B90* CastMapNodeHandleToBase(Block16B24* _Obj)
	{
		return (Block16B90*)_Obj;
	}

	internal static unsafe Block16B90* CastMapNodeHandleToBaseAlt(Block16B24* _Obj)
	{
		return (Block16B90*)_Obj;
	}

	internal static unsafe StdListAllocator* CastMapNodeHandleToTag(Block16B24* _This)
	{
		return (StdListAllocator*)_This;
	}

	/// <summary>
	/// Set nodes also put their value 32 bytes past the stored node address.
	/// </summary>
	internal static unsafe StlSetValue* GetSetNodeHandleValue(Block8B82* _Right)
	{
		return (StlSetValue*)(*(long*)_Right + 32L);
	}

	/// <summary>
	/// Stores the set node address into _Ret.
	/// </summary>
	internal static unsafe Block8B82* ConstructSetNodeHandle(Block8B82* _Ret, Block96B58* _Pnode, Block16B95* _Plist)
	{
		*(long*)_Ret = (long)_Pnode;
		return _Ret;
	}

	/// <summary>
	/// These casts keep the address and expose the set head under the base and allocator types.
	/// </summary>
	internal static unsafe Block16B95* CastSetHeadToBase(Block16B21* _Obj)
	{
		return (Block16B95*)_Obj;
	}

	internal static unsafe Block16B95* CastSetHeadToBaseAlt(Block16B21* _Obj)
	{
		return (Block16B95*)_Obj;
	}

	internal static unsafe StdVectorAllocator* CastSetHeadToTag(Block16B21* _This)
	{
		return (StdVectorAllocator*)_This;
	}

	/// <summary>
	/// Keeps the address and exposes the path holder as an allocator base.
	/// </summary>
	internal static unsafe StlAllocatorBase* CastPathHolderToAllocator(StdTreeNode* _Obj)
	{
		return (StlAllocatorBase*)_Obj;
	}

	/// <summary>
	/// Returns _Obj; _Al is not read.
	/// </summary>
	internal static unsafe StlAllocatorBase* ReturnAllocatorBase(StlAllocatorBase* _Obj, StlAllocatorBase* _Al)
	{
		return _Obj;
	}

	/// <summary>
	/// Forwards the iterator to rve as an entry-list slot and returns it for chaining.
	/// </summary>
	internal static unsafe Block8B25* ClearEntryIterator(Block8B25* iterator)
	{
		rve((Block8B75*)iterator);
		return iterator;
	}

	/// <summary>
	/// Same 32-byte payload offset as GetEntryListValue.
	/// </summary>
	internal static unsafe Autodesk.ADPDesktopSDK.ADPLibraryManager.ADPLibraryEntry* GetEntryIteratorValue(Block8B25* _Right)
	{
		return (Autodesk.ADPDesktopSDK.ADPLibraryManager.ADPLibraryEntry*)(*(long*)_Right + 32L);
	}

	/// <summary>
	/// Stores the entry node address into _Ret.
	/// </summary>
	internal static unsafe Block8B75* ConstructEntryList(Block8B75* _Ret, Block80B51* _Pnode, Block16B88* _Plist)
	{
		*(long*)_Ret = (long)_Pnode;
		return _Ret;
	}

	/// <summary>
	/// These casts keep the address and expose the entry handle under the base and counter types.
	/// </summary>
	internal static unsafe Block16B88* CastEntryHandleToBase(Block16B22* _Obj)
	{
		return (Block16B88*)_Obj;
	}

	internal static unsafe Block16B88* CastEntryHandleToBaseAlt(Block16B22* _Obj)
	{
		return (Block16B88*)_Obj;
	}

	internal static unsafe StdSharedCounter* CastEntryHandleToTag(Block16B22* _This)
	{
		return (StdSharedCounter*)_This;
	}

	/// <summary>
	/// Copies the first 8 bytes of the entry handle into the iterator.
	/// </summary>
	internal static unsafe Block8B25* CopyEntryHandleToIterator(Block16B22* _Src, Block8B25* _Dest)
	{
		*(long*)_Dest = *(long*)_Src;
		return _Dest;
	}

	/// <summary>
	/// Stores the string node address into _Ret.
	/// </summary>
	internal static unsafe Block8B76* ConstructStringHandle(Block8B76* _Ret, Block40B52* _Pnode, Block16B89* _Plist)
	{
		*(long*)_Ret = (long)_Pnode;
		return _Ret;
	}

	/// <summary>
	/// Keeps the address and reinterprets the byte buffer as a string iterator.
	/// </summary>
	internal static unsafe StlStringIterator* CastByteBufferToStringIterator(StdOutputBuffer* _Obj)
	{
		return (StlStringIterator*)_Obj;
	}

	internal static unsafe void ReleaseStringBufferNoOp(Block16B93* param, Block72B56* _Ptr)
	{
	}

	/// <summary>
	/// These casts keep the address and expose the string view under the buffer-node and base
	/// types.
	/// </summary>
	internal static unsafe Block16B93* CastStringViewToBufferNode(Block16B19* _Obj)
	{
		return (Block16B93*)_Obj;
	}

	internal static unsafe Block16B93* CastStringViewToBufferNodeAlt(Block16B19* _Obj)
	{
		return (Block16B93*)_Obj;
	}

	internal static unsafe StdMapAllocator* CastStringViewToBufferBase(Block16B19* _This)
	{
		return (StdMapAllocator*)_This;
	}

	internal static unsafe StdMapAllocator* CastStringViewToBufferBaseAlt(Block16B19* _This)
	{
		return (StdMapAllocator*)_This;
	}

	/// <summary>
	/// Returns _Right; _Al is not read.
	/// </summary>
	internal static unsafe StdMapAllocator* ReturnStringBufferBase(StdMapAllocator* _Right, StdMapAllocator* _Al)
	{
		return _Right;
	}

	/// <summary>
	/// Both casts keep the address and expose the JSON array as its array base.
	/// </summary>
	internal static unsafe StlJsonArrayBase* CastJsonArrayToArrayBase(StdJsonConverter* _Obj)
	{
		return (StlJsonArrayBase*)_Obj;
	}

	internal static unsafe StlJsonArrayBase* CastJsonArrayToArrayBaseAlt(StdJsonConverter* _Obj)
	{
		return (StlJsonArrayBase*)_Obj;
	}

	internal static unsafe void ClearJsonArrayRangeNoOp(StdJsonConverter* param, Autodesk.ADPDesktopSDK.JsonValue* _Ptr, Autodesk.ADPDesktopSDK.JsonValue* _Contptr)
	{
	}

	/// <summary>
	/// Returns _Right; _Al is not read.
	/// </summary>
	internal static unsafe StlJsonArrayBase* ReturnJsonArrayBase(StlJsonArrayBase* _Right, StlJsonArrayBase* _Al)
	{
		return _Right;
	}

	/// <summary>
	/// Keeps the address; only the pointer type changes.
	/// </summary>
	internal static unsafe StlCharView* CastCharPointerToCharView(StlCharPointer* _Obj)
	{
		return (StlCharView*)_Obj;
	}

	internal static unsafe StlRangeTag* CastRangeBaseToRangeTag(StlRangeBase* _Obj)
	{
		return (StlRangeTag*)_Obj;
	}

	/// <summary>
	/// Stores the character address into the handle; _Pstring is not read.
	/// </summary>
	internal static unsafe StlCStringHandle* ConstructCStringHandle(StlCStringHandle* handle, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		*(long*)handle = (long)_Parg;
		return handle;
	}

	/// <summary>
	/// Counters compare by their stored 8-byte value.
	/// </summary>
	internal static unsafe bool IsIteratorCounterNotEqual(StlIteratorCounter* _Left, StlIteratorCounter* _Right)
	{
		if (*(long*)_Left != *(long*)_Right)
		{
			return true;
		}
		return false;
	}

	internal static unsafe bool IsIteratorCounterEqual(StlIteratorCounter* _Left, StlIteratorCounter* _Right)
	{
		if (*(long*)_Left == *(long*)_Right)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Moves the stored value back by 2, so 0x8004 becomes 0x8002. IncrementIteratorCounter moves
	/// it forward by the same 2.
	/// </summary>
	internal static unsafe StlIteratorCounter* DecrementIteratorCounter(StlIteratorCounter* _Left)
	{
		*(long*)_Left = *(long*)_Left + -2L;
		return _Left;
	}

	internal static unsafe StlIteratorCounter* IncrementIteratorCounter(StlIteratorCounter* _Left)
	{
		*(long*)_Left = *(long*)_Left + 2L;
		return _Left;
	}
}
