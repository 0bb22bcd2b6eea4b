// Does the CAD host's part: builds a small drawing, makes it the working database and asks the
// plug-in's ribbon rule whether its contextual tab shows for a few selections.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows.Data;

var entityClass = new RXClass("AcDbEntity", null);
var trackClass = new RXClass("AutoTrackGeneralEntity", entityClass);
var childClass = new RXClass("AutoTrackChild", trackClass);
var grandchildClass = new RXClass("AutoTrackGrandchild", childClass);
var lineClass = new RXClass("LINE", entityClass);

var db = new Database();
ObjectId track = db.Add(new DBObject(trackClass));
ObjectId child = db.Add(new DBObject(childClass));
ObjectId grandchild = db.Add(new DBObject(grandchildClass));
ObjectId line = db.Add(new DBObject(lineClass));
HostApplicationServices.WorkingDatabase = db;

void Show(string name, Selection selection)
{
    Console.WriteLine($"{name}: {(galreRel.Functions.ShowMyTab(selection) ? "shown" : "hidden")}");
}

Show("empty selection", new Selection());
Show("entity and its child", new Selection(track, child));
Show("grandchild", new Selection(grandchild));
Show("entity and a line", new Selection(track, line));

// The module: a JSON array built through Module7, its size and a comparison of its elements.
unsafe
{
    Autodesk.ADPDesktopSDK.JsonValue array = default;
    Autodesk.ADPDesktopSDK.JsonValue seven = default;

    Module7.SetJsonInt(Module7.GetJsonElement(&array, 0), 7);
    fixed (byte* text = "seven\0"u8)
    {
        Module7.SetJsonString(Module7.GetJsonElement(&array, 1), (sbyte*)text);
        Module7.SetJsonString(&seven, (sbyte*)text);
    }
    Console.WriteLine($"JSON array [7, \"seven\"] has size {Module7.GetJsonSize(&array)}");
    Console.WriteLine($"inserting \"seven\" again with bUnique finds it at index {Module7.InsertJsonValue(&array, &seven, -1, true)}; size {Module7.GetJsonSize(&array)}");
    Console.WriteLine($"7 compared with \"seven\": {Module7.CompareJsonValues(Module7.GetJsonElement(&array, 0), &seven)}");
    Module7.FreeJsonValue(&seven);
    Module7.FreeJsonValue(&array);
}
