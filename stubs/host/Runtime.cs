// Stand-in for the CAD host's Autodesk.AutoCAD.Runtime API: only what the plug-in calls.
namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>A runtime class: its DXF name and its parent class (null for a root class).</summary>
    public class RXClass
    {
        public RXClass(string dxfName, RXClass? parent)
        {
            DxfName = dxfName;
            MyParent = parent;
        }

        public string DxfName { get; }

        public RXClass? MyParent { get; }
    }
}

// Named only by the plug-in's using lines; a namespace needs a type to be seen from another assembly.
namespace Autodesk.AutoCAD.ApplicationServices
{
    internal static class NamespaceMarker { }
}

namespace Autodesk.AutoCAD.Geometry
{
    internal static class NamespaceMarker { }
}
