/*
 * Decides whether a ribbon tab should appear for the current selection by opening each selected
 * object read-only and checking its runtime class. It returns true only if every object's DXF
 * name, or its parent class's DXF name, is "AutoTrackGeneralEntity". An empty selection returns
 * false.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace galreRel
{
    public static class Functions
    {
        public static bool ShowMyTab(Object selObj)
        {
            Autodesk.AutoCAD.Windows.Data.Selection MyRibbonSelection = (Autodesk.AutoCAD.Windows.Data.Selection)selObj;
            if (MyRibbonSelection.Count < 1)
            {
                return false;
            }

            bool show = true;

            Database db = HostApplicationServices.WorkingDatabase;

            using (Transaction Tx = db.TransactionManager.StartOpenCloseTransaction())
            {
                foreach (Autodesk.AutoCAD.Windows.Data.IDataItem MyDataItem in MyRibbonSelection)
                {
                    DBObject dbObj = Tx.GetObject(MyDataItem.ObjectId, OpenMode.ForRead);

                    // gets the DXF name as a string
                    string dxfName = dbObj.GetRXClass().DxfName;
                    // Checking the parent's DXF name also accepts classes derived directly from
                    // that entity.
                    string parent = dbObj.GetRXClass().MyParent.DxfName;

                    if (dxfName != "AutoTrackGeneralEntity" && parent != "AutoTrackGeneralEntity")
                    {
                        show = false;
                        // A single non-matching object hides the tab, so the loop stops at the
                        // first one.
                        break;
                    }
                }
                Tx.Commit();
            }

            return show;

        }
    }
}
