// Stand-in for the CAD host's Autodesk.AutoCAD.Windows.Data API: the ribbon's current selection.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Windows.Data
{
    public interface IDataItem
    {
        ObjectId ObjectId { get; }
    }

    /// <summary>The selected objects, built by the host from their ids.</summary>
    public class Selection : IEnumerable<IDataItem>
    {
        private readonly List<IDataItem> _items;

        public Selection(params ObjectId[] ids)
        {
            _items = ids.Select(id => (IDataItem)new DataItem(id)).ToList();
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public IEnumerator<IDataItem> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private sealed record DataItem(ObjectId ObjectId) : IDataItem;
    }
}
