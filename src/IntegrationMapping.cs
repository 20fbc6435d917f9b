/*
 * Loads and saves the mapping of general ledger accounts to forecast sections for one forecast
 * node. IntegrationMapping's constructor reads a DataSet whose first table gives the mapping's Id
 * and forecast node and whose second table gives one GLAccountSectionMapping per account, carrying
 * its code, ID, name, level, parent, postable flag and section NodeType. SaveMapping replaces the
 * stored rows wholesale: it deletes every row for the mapping's Id, then inserts each entry of
 * AccountMapping, matching values to table columns by name. IsLoading is held true during
 * construction so loading does not trigger the save in the ForecastNodeId setter.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Dalrilia.Model
{

    #region Mapping Profile
    public class GLAccountSectionMapping : IDbTable_GLAccountSectionMapping
    {
        /// <summary>
        /// Starts at -1 cast to NodeType so a row whose section was never assigned can be told
        /// apart from any real section.
        /// </summary>
        NodeType _ForecastSectionType = (NodeType)(-1);
        int? _IntegrationMappingId;
        string _GLAccountCode;
        string _GLAccountID;
        string _GLAccountName;
        string _ParentCode;
        string _Level;
        string _Postable;
        /// <summary>
        /// The setters in this class store only when the value differs and write nothing to the
        /// database; persistence happens only through IntegrationMapping.SaveMapping.
        /// </summary>
        public int? IntegrationMappingId
        {
            get
            {
                return _IntegrationMappingId;
            }
            set
            {
                if (_IntegrationMappingId == value)
                {
                    return;
                }
                _IntegrationMappingId = value;

            }
        }
        public string GLAccountCode
        {
            get
            {
                return _GLAccountCode;
            }
            set
            {
                if (_GLAccountCode == value)
                {
                    return;
                }
                _GLAccountCode = value;

            }
        }
        public string GLAccountID
        {
            get
            {
                return _GLAccountID;
            }
            set
            {
                if (_GLAccountID == value)
                {
                    return;
                }
                _GLAccountID = value;

            }
        }
        public string GLAccountName
        {
            get
            {
                return _GLAccountName;
            }
            set
            {
                if (_GLAccountName == value)
                {
                    return;
                }
                _GLAccountName = value;

            }
        }
        public NodeType ForecastSectionType
        {
            get
            {
                return _ForecastSectionType;
            }
            set
            {
                if (_ForecastSectionType == value)
                {
                    return;
                }
                _ForecastSectionType = value;

            }
        }

        public int? Id { get; set; }
        public int? NodeId { get; set; }
        /// <summary>
        /// IsLoading is kept for the table interface; none of this class's setters read it.
        /// </summary>
        public bool IsLoading { get; set; }

        public string ParentCode
        {
            get
            {
                return _ParentCode;
            }
            set
            {
                if (_ParentCode == value)
                {
                    return;
                }
                _ParentCode = value;

            }
        }

        public string Level
        {
            get
            {
                return _Level;
            }
            set
            {
                if (_Level == value)
                {
                    return;
                }
                _Level = value;

            }
        }

        public string Postable
        {
            get
            {
                return _Postable;
            }
            set
            {
                if (_Postable == value)
                {
                    return;
                }
                _Postable = value;

            }
        }

        public string ToDebugString()
        {
            return "";
        }
    }
    #endregion
    public class IntegrationMapping : IDbTable_IntegrationMapping
    {
        /// <summary>
        /// IsLoading brackets the load so property assignments made while reading the DataSet are
        /// treated as loading, not as user edits to save.
        /// </summary>
        public IntegrationMapping(int ForecastNodeID)
        {
            IsLoading = true;
            var dtMapping = DalriliaDb.GetIntegrationMapping(ForecastNodeID);
            ConvertdatasettoMapping(dtMapping);
            IsLoading = false;

        }

        /// <summary>
        /// Reads the header from row 0 of table 0, with column 0 as Id and column 1 as forecast
        /// node id, then one GLAccountSectionMapping per row of table 1 read by column name; with
        /// no tables nothing is set, and with only one table AccountMapping is left unassigned.
        /// </summary>
        private void ConvertdatasettoMapping(System.Data.DataSet ds)
        {
            if (ds.Tables.Count > 0)
            {
                Id = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                // Writes the backing field directly, bypassing the ForecastNodeId setter and its
                // save.
                _ForecastNodeId = int.Parse(ds.Tables[0].Rows[0][1].ToString());
                if (ds.Tables.Count > 1)
                {
                    AccountMapping = new List<GLAccountSectionMapping>();
                    foreach (System.Data.DataRow dR in ds.Tables[1].Rows)
                    {
                        GLAccountSectionMapping gl = new GLAccountSectionMapping();
                        gl.IntegrationMappingId = int.Parse(dR["IntegrationMappingId"].ToString());
                        gl.GLAccountCode = dR["GLAccountCode"].ToString();
                        gl.GLAccountName = dR["GLAccountName"].ToString();
                        gl.GLAccountID = dR["GLAccountID"].ToString();
                        // Level, ParentCode and Postable are trimmed, so a stored " 2 " loads as
                        // "2", while code, name and ID keep their stored spacing.
                        gl.Level =dR["Level"].ToString().Trim();
                        gl.ParentCode = dR["ParentCode"].ToString().Trim();
                        gl.Postable = dR["Postable"].ToString().Trim();
                        // The stored integer is cast back to NodeType; SaveMapping writes it as
                        // (int), so the value survives a save and reload unchanged.
                        gl.ForecastSectionType = (NodeType)int.Parse(dR["ForecastSectionType"].ToString());
                        AccountMapping.Add(gl);
                    }
                }
            }
        }

        /// <summary>
        /// Removes every GLAccountSectionMapping row belonging to the given mapping, whatever its
        /// account or section.
        /// </summary>
        public void DeleteAllMapping(int mappingID)
        {
            DalriliaDb.ExecuteNonQuery("Delete from GLAccountSectionMapping where IntegrationMappingId = " + mappingID.ToString());
        }

        /// <summary>
        /// Full replace: rows dropped from AccountMapping disappear because everything for this Id
        /// is deleted before the loop reinserts the list; Id must hold a value, since its text is
        /// parsed back to an int.
        /// </summary>
        public void SaveMapping()
        {
            DeleteAllMapping(int.Parse(this.Id.ToString()));
            foreach (var gl in this.AccountMapping)
            {
                // Column names come from the table interface and values are matched to them by
                // name, so values[i] always lines up with dbCols[i]; a column the switch does not
                // name stays null in the insert.
                string[] dbCols = DalriliaDb.GetColumns(typeof(IDbTable_GLAccountSectionMapping), true).ToArray();
                object[] values = new object[dbCols.Length];
                for (int i = 0; i < dbCols.Length; i++)
                {
                    switch (dbCols[i])
                    {
                        case "IntegrationMappingId":
                            // Each row is inserted under its own IntegrationMappingId, not
                            // this.Id, so an entry must carry this mapping's id or a later
                            // SaveMapping's delete will not remove it.
                            values[i] = gl.IntegrationMappingId;
                            break;
                        case "GLAccountCode":
                            values[i] = gl.GLAccountCode;
                            break;
                        case "GLAccountName":
                            values[i] = gl.GLAccountName;
                            break;
                        case "ParentCode":
                            values[i] = gl.ParentCode;
                            break;
                        case "Level":
                            values[i] = gl.Level;
                            break;
                        case "Postable":
                            values[i] = gl.Postable;
                            break;
                        case "ForecastSectionType":
                            values[i] = (int)gl.ForecastSectionType;
                            break;
                        case "GLAccountID":
                            values[i] = gl.GLAccountID;
                            break;
                    }
                }

                DalriliaDb.Insert(typeof(IDbTable_GLAccountSectionMapping), dbCols, values);
            }
        }

        int? _ForecastNodeId;

        public int? ForecastNodeId
        {
            get
            {
                return _ForecastNodeId;
            }
            set
            {
                if (_ForecastNodeId == value)
                {
                    return;
                }
                _ForecastNodeId = value;

                // Outside loading, a change is saved at once through the property expression; an
                // equal value returns earlier and saves nothing.
                if (!IsLoading) DalriliaDb.Save(() => this.ForecastNodeId);
            }
        }

        public int? Id { get; set; }
        public int? NodeId { get; set; }
        public bool IsLoading { get; set; }

        public string ToDebugString()
        {
            return "";
        }
        /// <summary>
        /// Entries written back by SaveMapping; set by the constructor only when the DataSet has a
        /// second table.
        /// </summary>
        public List<GLAccountSectionMapping> AccountMapping { get; set; }
    }
}
