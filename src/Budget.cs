/*
 * Abstract base for the budget entities of a forecast. Each persisted property keeps a backing
 * field and writes that property through DalriliaDb.Save only when its value changes, so assigning
 * the same value causes no database write. StartIndex and EndIndex are zero here and their setters
 * discard the value; budget types that use a period range override them.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using Dalrilia.Update;
using System;

namespace Dalrilia.Model
{
    public abstract class Budget : ForecastEntity, IDbTable_Budget
	{
        private bool _isEnabled = true;
        /// <summary>
        /// Only WhatIfBudget instances report as what-if capable.
        /// </summary>
        public override bool IsWhatIfable { get => this is WhatIfBudget; }
        public NodeType BudgetType => NodeType;
        public virtual bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                // Returning on an equal value keeps a repeated assignment from triggering a save.
                if (_isEnabled == value) return;
                _isEnabled = value;
                DalriliaDb.Save(() => IsEnabled);
            }
        }

        private int _versionNumber = 0;
        public int VersionNumber
        {
            get => _versionNumber;
            set
            {
                if (_versionNumber == value) return;
                _versionNumber = value;
                DalriliaDb.Save(() => VersionNumber);
            }
        }
        
        /// <summary>
        /// Created and LastUpdated hold the local time at which the object was built until a setter
        /// replaces them.
        /// </summary>
        private DateTime _created = DateTime.Now;
        public DateTime Created
        {
            get => _created;
            set
            {
                if (_created == value) return;
                _created = value;
                DalriliaDb.Save(() => Created);
            }
        }

        private DateTime _lastUpdated = DateTime.Now;
        public DateTime LastUpdated
        {
            get => _lastUpdated;
            set
            {
                if (_lastUpdated == value) return;
                _lastUpdated = value;
                DalriliaDb.Save(() => LastUpdated);
            }
        }

        /// <summary>
        /// The empty setters discard any assignment in budget types that do not override these
        /// indices.
        /// </summary>
        public virtual int StartIndex { get => 0; set { } }

        public virtual int EndIndex { get => 0; set { } }

        public Budget(ForecastEntity parent) : base(parent)
        {
        }
        public Budget(Node node) : base(node)
        {
        }
    }
}
