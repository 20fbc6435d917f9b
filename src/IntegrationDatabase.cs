/*
 * Provides the base SQL connection test for integration databases, and IntegrationSegment, which
 * ties one selectable segment to its dimension's comma-joined list in ForecastIntegrationSettings.
 * A segment finds its dimension's position in the connector's Dimensions and reads or edits the
 * matching DimensionNSelectedSegments property, whose setter saves the change. Membership is
 * tested on whole entries, so selecting an already listed code adds no duplicate.
 */
namespace Dalrilia.Model
{
    using System;
    using System.Data.SqlClient;
    using System.Linq;

    public class IntegrationDatabase
    {
        #region connection

        /// <summary>
        /// Returns true once the connection opens, and rethrows a failure instead of returning
        /// false. The using block disposes the connection in both cases.
        /// </summary>
        public virtual bool TestConnection(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    return true;
                }
                catch (Exception se)
                {
                    throw se;
                }
            }
        }
        #endregion

    }

    public class IntegrationActualImport
    {

    }

    public class IntegrationItemNode
    {

    }

    public class IntegrationSegment
    {
        private bool _isSelected;

        /// <summary>
        /// Must be set before IsSelected or DimentionIndex is used, since both read through it.
        /// </summary>
        public ForecastIntegrationSettings Settings { get; set; }

        public string SegmentDescription { get; set; }

        public string SegmentCode { get; set; }

        public string DimentionDescription { get; set; }

        public string DimentionCode { get; set; }

        /// <summary>
        /// Position of the trimmed dimension code in the connector's Dimensions. Each read goes
        /// through the IntegrationDB getter, so for MYOB Advanced and Sage 200 it also refreshes
        /// the cached connector.
        /// </summary>
        private int DimentionIndex
        {
            get { return Settings.IntegrationDB.Dimensions.IndexOf(this.DimentionCode.Trim()); }
        }
        public bool IsEnabled { get { return true; } }

        /// <summary>
        /// Reads and writes go straight to the settings' segment lists, unlike Selected.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.IsSegmentSelected();
            }

            set
            {
                this.SetSegmentSelected(value);
            }
        }

        /// <summary>
        /// Plain in-memory flag, independent of Settings and of IsSelected.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this._isSelected;
            }

            set
            {
                this._isSelected = value;
            }
        }

        private bool IsSegmentSelected()
        {
            bool retVal = false;
            // Indices 0 to 4 stand for dimensions 1 to 5; any other index leaves the result false.
            switch (DimentionIndex)
            {
                case 0:
                    // Matches whole comma-separated entries, so code "1" does not match a stored "10".
                    retVal = HasSegment(Settings.Dimension1SelectedSegments, this.SegmentCode.Trim());
                    break;

                case 1:
                    retVal = HasSegment(Settings.Dimension2SelectedSegments, this.SegmentCode.Trim());
                    break;

                case 2:
                    retVal = HasSegment(Settings.Dimension3SelectedSegments, this.SegmentCode.Trim());
                    break;

                case 3:
                    retVal = HasSegment(Settings.Dimension4SelectedSegments, this.SegmentCode.Trim());
                    break;

                case 4:
                    retVal = HasSegment(Settings.Dimension5SelectedSegments, this.SegmentCode.Trim());
                    break;

            }

            return retVal;
        }

        private void SetSegmentSelected(bool value)
        {  
			// Deselecting any segment removes its whole dimension code from SelectedDimensions,
			// even while other segments of that dimension stay listed.
			if (value == false)
            {
                Settings.SelectedDimensions = RemoveSegment(Settings.SelectedDimensions, this.DimentionCode.Trim());
            }
            CheckSiblingSelection(value);
 
            switch (DimentionIndex)
            {
                case 0:
					// Checks for the code as a whole comma-separated entry, so selecting a
					// code that is already present adds no duplicate. Removal also drops only
					// whole entries, so removing "1" from ",10" leaves ",10".
					if (value == HasSegment(Settings.Dimension1SelectedSegments, this.SegmentCode.Trim()))
					{
						break;
					}

					if(value)
					{
						// Every append adds a leading comma, so "" becomes ",A" and then ",A,B".
						Settings.Dimension1SelectedSegments = Settings.Dimension1SelectedSegments + "," + this.SegmentCode.Trim();
					}
					else
					{
						Settings.Dimension1SelectedSegments = RemoveSegment(Settings.Dimension1SelectedSegments, this.SegmentCode.Trim());
					}
					
					break;

                case 1:
                    if (value == HasSegment(Settings.Dimension2SelectedSegments, this.SegmentCode.Trim()))
                    {
                        break;
                    }

                    if (value)
                    {
                        Settings.Dimension2SelectedSegments = Settings.Dimension2SelectedSegments + "," + this.SegmentCode.Trim();
                    }
                    else
                    {
                        Settings.Dimension2SelectedSegments = RemoveSegment(Settings.Dimension2SelectedSegments, this.SegmentCode.Trim());
                    }

                    break;

                case 2:
                    if (value == HasSegment(Settings.Dimension3SelectedSegments, this.SegmentCode.Trim()))
                    {
                        break;
                    }

                    if (value)
                    {
                        Settings.Dimension3SelectedSegments = Settings.Dimension3SelectedSegments + "," + this.SegmentCode.Trim();
                    }
                    else
                    {
                        Settings.Dimension3SelectedSegments = RemoveSegment(Settings.Dimension3SelectedSegments, this.SegmentCode.Trim());
                    }

                    break;

                case 3:
                    if (value == HasSegment(Settings.Dimension4SelectedSegments, this.SegmentCode.Trim()))
                    {
                        break;
                    }

                    if (value)
                    {
                        Settings.Dimension4SelectedSegments = Settings.Dimension4SelectedSegments + "," + this.SegmentCode.Trim();
                    }
                    else
                    {
                        Settings.Dimension4SelectedSegments = RemoveSegment(Settings.Dimension4SelectedSegments, this.SegmentCode.Trim());
                    }

                    break;

                case 4:

                    if (value == HasSegment(Settings.Dimension5SelectedSegments, this.SegmentCode.Trim()))
                    {
                        break;
                    }

                    if (value)
                    {
                        Settings.Dimension5SelectedSegments = Settings.Dimension5SelectedSegments + "," + this.SegmentCode.Trim();
                    }
                    else
                    {
                        Settings.Dimension5SelectedSegments = RemoveSegment(Settings.Dimension5SelectedSegments, this.SegmentCode.Trim());
                    }

                    break;
            }
         }

        private void CheckSiblingSelection(bool value)
        {

        }

        /// <summary>
        /// Compares whole entries exactly, without trimming stored entries, so a stored " A" does
        /// not match the code "A".
        /// </summary>
        private static bool HasSegment(string list, string code)
        {
            return list.Split(',').Contains(code);
        }

        /// <summary>
        /// Drops every entry equal to the code and keeps the rest in order, including the empty
        /// leading entry. For example, ",A,B" without "A" gives ",B", and a list lacking the code
        /// comes back unchanged.
        /// </summary>
        private static string RemoveSegment(string list, string code)
        {
            return string.Join(",", list.Split(',').Where(s => s != code).ToArray());
        }
    }
}
