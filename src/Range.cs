/*
 * Represents a closed interval from Minimum to Maximum, with both ends inclusive, compared through
 * IComparable<T>. It also carries the name, integration account type and node type that accounts
 * falling in the range are imported with.
 */
using System;
using System.Collections.Generic;
using MYOB.AccountRight.SDK.Contracts.Version2.GeneralLedger;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class Range<T> where T : IComparable<T>
    {
        public string IntegrationAccountType { get; set; } // value of the account type in the integration specified in the database integration
        public string StringIntegrationAccountType { get; set; }
        public IEnumerable<string> AccountTypes { get; set; }
        public IEnumerable< AccountType> AccountRightAccountTypes { get; set; }
       
        public NodeType NodeType { get; set; } // The node type that the node should be imported into
        public string Name { get; set; }
        public T Minimum { get; set; }
        public T Maximum { get; set; }
        /// <summary>
        /// The constructor does not check the order of the bounds; IsValid reports whether Minimum
        /// is at most Maximum.
        /// </summary>
        public Range(T min, T max, string name, string integrationAccountType, NodeType nodeType)
        {
            this.Minimum = min;
            this.Maximum = max;
            this.Name = name;
            this.IntegrationAccountType = integrationAccountType;
            this.NodeType = nodeType;
        }
        public override string ToString()
        {
            return string.Format("[{0} - {1}]", Minimum, Maximum);
        }
        public bool IsValid()
        {
            return Minimum.CompareTo(Maximum) <= 0;
        }
        /// <summary>
        /// Both ends count as inside. For example, the range [1 - 5] contains 1 and 5 but not 6.
        /// </summary>
        public bool ContainsValue(T value)
        {
            return (Minimum.CompareTo(value) <= 0) && (value.CompareTo(Maximum) <= 0);
        }
        /// <summary>
        /// Returns true when this range lies within the argument; for example, [2 - 3] is inside [1
        /// - 5]. ContainsRange tests the reverse direction. Both return false when either range has
        /// Minimum above Maximum.
        /// </summary>
        public bool IsInsideRange(Range<T> Range)
        {
            return this.IsValid() && Range.IsValid() && Range.ContainsValue(this.Minimum) && Range.ContainsValue(this.Maximum);
        }
        public bool ContainsRange(Range<T> Range)
        {
            return this.IsValid() && Range.IsValid() && this.ContainsValue(Range.Minimum) && this.ContainsValue(Range.Maximum);
        }
    }
}
