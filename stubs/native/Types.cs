// Stands in for the module's native half: the layouts of the native types that Module7 points at.
// Only their sizes matter here; what each slot holds is described in ../shared/native-half.md.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B18 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B19 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B20 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B21 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B22 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B23 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B24 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B88 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B89 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B90 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B92 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B93 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B94 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Block16B95 { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct Block40B52 { }
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct Block48B55 { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct Block64B53 { }
[StructLayout(LayoutKind.Sequential, Size = 72)] internal struct Block72B56 { }
[StructLayout(LayoutKind.Sequential, Size = 80)] internal struct Block80B51 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B132 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B25 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B27 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B28 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B29 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B30 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B49 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B50 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B75 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B76 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B77 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B79 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B80 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B82 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B84 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Block8B87 { }
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct Block96B58 { }
/// <summary>
/// In the Windows headers HINSTANCE__ is a struct holding one int, 4 bytes; here it is given 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HINSTANCE__ { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct JsonMemberCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct JsonMemberIterator { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct JsonMemberNode { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct JsonValueHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LibraryWrapperHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RapidJsonBase { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RapidJsonDocument { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StdJsonConverter { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdListAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdListBase { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdMapAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdMapBase { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StdOutputBuffer { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdSharedBase { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdSharedCounter { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct StdString { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct StdStringBase { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdTreeNode { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdVectorAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdVectorBase { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlAdpStringHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlAdpStringView { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlAllocatorBase { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlAssignable { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlBucketHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlBucketList { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlCStringHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlCharPointer { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlCharView { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlDequeHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlIteratorCounter { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlJsonArrayBase { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlJsonRangeValue { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlJsonValueList { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlListHead { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlListNodeTag { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlMapValue { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlNarrowStringHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlNodeLink { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlOptionalFlag { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlOwnedPointer { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlRangeBase { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlRangeTag { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlSetValue { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlSpanHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlSpanTag { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlStringIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlTreeHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlTreeList { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlTreeNodeTag { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StlVectorStorage { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlVectorValue { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlWideCharPointer { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StlWideStringHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringNodeHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct WaypointAttribute { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct FacetGeo { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct FacetHttp { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DelegateHandle
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FuntionPtr { }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ActionHandle
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FuntionPtr { }
}

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Container_base0 { }
}

namespace rapidjson
{
    /// <summary>
    /// Only three of RapidJSON's seven Type members are declared here. Their values match
    /// RapidJSON's, which also has kNullType 0, kFalseType 1, kTrueType 2 and kStringType 5.
    /// </summary>
    internal enum Type
    {
        kObjectType = 3,
        kArrayType = 4,
        kNumberType = 6
    }
}

namespace Autodesk.ADPDesktopSDK
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ADPString { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ADPStringImpl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AdpLock { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FindData { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Finder { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct JsonValue { }
    [StructLayout(LayoutKind.Sequential, Size = 0x58)] internal struct JsonValueImpl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LibraryMessageSender { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LibraryMessageSenderADPSDKWrapper { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LibraryPathManager { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MessageSender { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Path { }
    [StructLayout(LayoutKind.Sequential, Size = 0x18)] internal struct StdMutex { }
}

namespace Autodesk.ADPDesktopSDK.ADPLibraryManager
{
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ADPLibraryEntry { }
}

namespace Autodesk.ADPDesktopSDK.WinSecurity
{
    internal enum SIDType
    {
        WKEL_TOKEN
    }
}

namespace Autodesk.ADPDesktopSDK.gp.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Data { }
}

namespace Autodesk.ADPDesktopSDK.gq.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nf { }
}

namespace Autodesk.ADPDesktopSDK.gr.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ng { }
}

namespace Autodesk.ADPDesktopSDK.Facet
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Base { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct Core { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct Content { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Product { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Browser { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Operation { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Entitlement { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Device { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct User { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Component { }
}
