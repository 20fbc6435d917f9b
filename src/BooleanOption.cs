/*
 * Exposes an option's stored decimal as a flag. Only a stored 1 reads as selected; null or any
 * other value reads false. Setting the flag stores 1 or 0.
 */
using Dalrilia.Common;
using System;

namespace Dalrilia.Model
{
	public abstract class BooleanOption : Option
    {
        #region Option

        public virtual Boolean IsSelected
        {
            get
            {
                return StoredValue == 1;
            }
            set
            {
                StoredValue = value ? 1 : 0;
            }
        }

        #endregion

        public BooleanOption(ForecastEntity parent) : base(parent) { }
        public BooleanOption(Node node) : base(node) { }
    }
}
