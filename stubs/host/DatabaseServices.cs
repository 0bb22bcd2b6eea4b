// Stand-in for the CAD host's Autodesk.AutoCAD.DatabaseServices API: a database that holds objects
// and opens them again by id, with only the members the plug-in calls.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public readonly record struct ObjectId(long Handle);

    public enum OpenMode
    {
        ForRead
    }

    public class DBObject
    {
        private readonly RXClass _rxClass;

        public DBObject(RXClass rxClass)
        {
            _rxClass = rxClass;
        }

        public RXClass GetRXClass()
        {
            return _rxClass;
        }
    }

    public class Database
    {
        private readonly List<DBObject> _objects = new();

        public Database()
        {
            TransactionManager = new TransactionManager(this);
        }

        public TransactionManager TransactionManager { get; }

        /// <summary>Adds an object to the database and returns the id it is opened by.</summary>
        public ObjectId Add(DBObject obj)
        {
            _objects.Add(obj);
            return new ObjectId(_objects.Count);
        }

        internal DBObject Get(ObjectId id)
        {
            if (id.Handle < 1 || id.Handle > _objects.Count)
            {
                throw new ArgumentException($"The database holds no object with id {id.Handle}.", nameof(id));
            }
            return _objects[(int)id.Handle - 1];
        }
    }

    public class TransactionManager
    {
        private readonly Database _database;

        internal TransactionManager(Database database)
        {
            _database = database;
        }

        public Transaction StartOpenCloseTransaction()
        {
            return new Transaction(_database);
        }
    }

    public class Transaction : IDisposable
    {
        private readonly Database _database;

        internal Transaction(Database database)
        {
            _database = database;
        }

        /// <summary>
        /// The open mode is ignored here; in AutoCAD it decides whether the opened object may be
        /// changed.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            return _database.Get(id);
        }

        /// <summary>
        /// Commit and Dispose do nothing here; in AutoCAD, Commit keeps the changes and disposing
        /// an uncommitted transaction undoes them.
        /// </summary>
        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }

    public static class HostApplicationServices
    {
        public static Database WorkingDatabase { get; set; } = new Database();
    }
}
