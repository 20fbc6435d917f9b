using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    /// <summary>
    /// A sub value list class to derive values without having to recreate arrays
    /// </summary>
    public class SubValueList : Derivable, IValueList, IEnumerable<decimal>
    {
        /// <summary>
        /// The master value list
        /// </summary>
        private ValueList _valueList;

        /// <summary>
        /// The forecast that this value list is attached to
        /// </summary>
        public Forecast Forecast { get { return _valueList.Forecast; } }

        /// <summary>
        /// The number of decimal places
        /// </summary>
        public int DecimalPlaces { get { return _valueList.DecimalPlaces; } }

        /// <summary>
        /// The default value for all values
        /// </summary>
        public decimal DefaultValue { get { return _valueList.DefaultValue; } }

        /// <summary>
        /// The start index of the sub value list
        /// </summary>
        public int StartIndex { get; private set; }

        /// <summary>
        /// The end index of the sub value list
        /// </summary>
        public int EndIndex { get; private set; }

        /// <summary>
        /// An indexer into the value list
        /// </summary>
        /// <param name="index">The index relative to the overall value list</param>
        /// <returns>The value at the index relative to the sub value list</returns>
        public decimal this[int index]
        {
            // Indexes are relative to the master list, not to the window, and are not checked
            // against StartIndex or EndIndex, so reads and writes can reach outside the window.
            get { return _valueList[index]; }
            set { _valueList[index] = value; }
        }

        /// <summary>
        /// Constructs a sub value list which is essentially a clone of the value list
        /// </summary>
        /// <param name="valueList">The master value list</param>
        public SubValueList(ValueList valueList)
        {
            // The master list is held by reference, so every change made through this window is a
            // change to the master list itself.
            _valueList = valueList;
            // The bounds are copied once, so later changes to the master list's StartIndex or
            // EndIndex do not move this window.
            StartIndex = valueList.StartIndex;
            EndIndex = valueList.EndIndex;            
        }

        /// <summary>
        /// Constructs a sub value list of the master value list
        /// </summary>
        /// <param name="valueList">The master value list</param>
        /// <param name="startIndex">The start index relative to the master value list</param>
        /// <param name="endIndex">The end index relative to the master value list</param>
        public SubValueList(ValueList valueList, int startIndex, int endIndex)
        {
            // The bounds are stored as given and are not checked against the master list's own
            // StartIndex and EndIndex.
            _valueList = valueList;
            StartIndex = startIndex;
            EndIndex = endIndex;
        }

        /// <summary>
        /// Each operation returns whatever the master list returns for the range, so callers get
        /// the same result object as a direct call on the master list would give.
        /// </summary>
        public Derivable Reset()
        {
            return _valueList.Reset(StartIndex, EndIndex);
        }

        public Derivable RoundValues()
        {
            return _valueList.RoundValues(StartIndex, EndIndex);
        }

        public Derivable Copy(decimal value)
        {
            return _valueList.Copy(value, StartIndex, EndIndex);
        }

        public Derivable Copy(Derivable other)
        {
            return _valueList.Copy(other, StartIndex, EndIndex);
        }

        public Derivable Add(Derivable other)
        {
            return _valueList.Add(other, StartIndex, EndIndex);
        }

        public Derivable Subtract(Derivable other)
        {
            return _valueList.Subtract(other, StartIndex, EndIndex);
        }

        public Derivable Multiply(decimal value)
        {
            return _valueList.Multiply(value, StartIndex, EndIndex);
        }

        public Derivable Multiply(Derivable other)
        {
            return _valueList.Multiply(other, StartIndex, EndIndex);
        }

        public Derivable Divide(decimal value)
        {
            return _valueList.Divide(value, StartIndex, EndIndex);
        }

        public Derivable Divide(Derivable other)
        {
            return _valueList.Divide(other, StartIndex, EndIndex);
        }

        public Derivable MultiplyOnePlus(Derivable other)
        {
            return _valueList.MultiplyOnePlus(other, StartIndex, EndIndex);
        }

        public Derivable MultiplyOneMinus(Derivable other)
        {
            return _valueList.MultiplyOneMinus(other, StartIndex, EndIndex);
        }

        public Derivable DivideOnePlus(Derivable other)
        {
            return _valueList.DivideOnePlus(other, StartIndex, EndIndex);
        }

        /// <summary>
        /// The master list has no ranged Sum, so each period of this window is set to the sum of
        /// the others here, and periods outside it are left alone.
        /// </summary>
        public Derivable Sum(params Derivable[] others)
        {
            for (int i = StartIndex; i <= EndIndex; i++)
                this[i] = others.Where(other => other != null).Sum(other => other[i]);
            return _valueList;
        }

        /// <summary>
        /// The opening value seeds the running product at the start of the window, since the
        /// window's first period has no earlier period of its own to multiply from.
        /// </summary>
        public Derivable MultiplyPrevIndex(Derivable other, decimal opening)
        {
            return _valueList.MultiplyPrevIndex(other, StartIndex, EndIndex, opening);
        }

        public IEnumerator<decimal> GetEnumerator()
        {            
            // The range is inclusive at both ends, so a window of 3 to 5 yields three values; if
            // EndIndex is below StartIndex nothing is yielded.
            for (int i = StartIndex; i <= EndIndex; i++)
            {
                yield return this[i];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
