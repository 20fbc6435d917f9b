using Dalrilia.DataAccessLayer;
using System;
using System.Linq.Expressions;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    /// <summary>
    /// Base for entities with a GUID and tracked creation, update, use and activity state; every
    /// setter saves only when the value changes.
    /// </summary>
    public abstract class UniqueForecastEntity : ForecastEntity
    {
        /// <summary>
        /// Timestamps default to the time the object was built, not a database time.
        /// </summary>
        private DateTime _created = DateTime.Now;
        private Guid _guid;
        private bool _isInUse;
        private DateTime _lastUpdated = DateTime.Now;
        private DateTime _lastUsed = DateTime.Now;
        private bool _isActive = true;

        /// <summary>
        /// Gets or sets a globally unique ID, or GUID, which specifies nodes as unique and shareable.
        /// </summary>
        /// <value>
        /// A globally unique ID, or GUID, which specifies nodes as unique and shareable.
        /// </value>
        public Guid Guid
        {
            get
            {
                // A GUID is made on first read when none has been set, but it is not saved until
                // it is set through the setter.
                if (_guid == Guid.Empty) _guid = Guid.NewGuid();
                return _guid;
            }
            set
            {
                if (_guid == value) return;
                _guid = value;
                DalriliaDb.Save(() => Guid);
            }
        }

        /// <summary>
        /// Gets or sets the creation date and time of a node.
        /// </summary>
        /// <value>
        /// The creation date and time of a node.
        /// </value>
        public DateTime Created
        {
            get { return _created; }
            set
            {
                if (_created == value) return;
                _created = value;
                DalriliaDb.Save(() => Created);
            }
        }

        /// <summary>
        /// Gets or sets the last updated date and time of a node.
        /// </summary>
        /// <value>
        /// The last updated date and time of a node.
        /// </value>
        public DateTime LastUpdated
        {
            get
            {
                // Reloads from the database on every read so that changes saved elsewhere are
                // seen; this makes each read a database call.
                DalriliaDb.Load(this, new[] { "LastUpdated" });
                return _lastUpdated;
            }
            set
            {
                if (_lastUpdated == value) return;
                _lastUpdated = value;
                DalriliaDb.Save(() => LastUpdated);
            }
        }

        /// <summary>
        /// Gets or sets the last used date and time of a node.
        /// </summary>
        /// <value>
        /// The last used date and time of a node.
        /// </value>
        public DateTime LastUsed
        {
            get { return _lastUsed; }
            set
            {
                if (_lastUsed == value) return;
                _lastUsed = value;
                DalriliaDb.Save(() => LastUsed);
            }
        }

        /// <summary>
        /// Use to indicate whether this node is in use for the Forecast.
        /// </summary>
        /// <value>
        /// Boolean value as to whether this node is in use for the Forecast.
        /// </value>
        public bool IsInUse
        {
            get { return _isInUse; }
            set
            {
                if (_isInUse == value) return;
                _isInUse = value;
                DalriliaDb.Save(() => IsInUse);
            }
        }

        /// <summary>
        /// New entities start active.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (_isActive == value) return;
                _isActive = value;
                DalriliaDb.Save(() => IsActive);
            }
        }

        public UniqueForecastEntity(ForecastEntity parent) : base(parent) { }

        public UniqueForecastEntity(Node node) : base(node) { }
    }
}
