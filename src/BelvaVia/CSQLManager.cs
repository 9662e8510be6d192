/*
 * Produces SQL text. GetSQL routes a module and statement index to that module's own GetSQL and
 * can fill the statement's positional placeholders. Other builders make INSERT statements, SET
 * lists and COUNT queries from a parameter DataSet that MakeParm fills with FieldName, DataType,
 * Value and Operator rows, or wrap a query for projection, DISTINCT/TOP, paging or ORDER BY. Two
 * switches map object types to codes and back. CConstants.miDBType must not be -1 before GetSQL or
 * GetSetStatement runs. GetSetStatement and MakeSQL mark string and date values with
 * *_NCS_SINGLE_QUOTES_*, which GetSQL's parameter list turns into real quotes after doubling any
 * quotes in the value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Diagnostics;
using System.Globalization;
using CalreDor;
using TelveZa;
using System.Text.RegularExpressions;
using Wrench_Shared;

namespace BelvaVia
{
    /// <summary>
    /// Holds no fields. The only shared setting read here is CConstants.miDBType; apart from that,
    /// each method works on its arguments and its own locals.
    /// </summary>
    public static class CSQLManager
    {
        /// <summary>
        /// If the SQL Statement is having any parameters, then the values of the parameter can be passed in ParamValues. The ParamValues should be in the sequential order as how they appear in SQL Statement
        /// </summary>
        /// <param name="eModule"></param>
        /// <param name="iIndex"></param>
        /// <param name="ParamValues"></param>
        /// <returns></returns>
        public static string GetSQL(CEnumerator.Modules eModule, int iIndex, List<String> ParamValues = null)
        {
            // Looks up the module's statement text and, when a value list is given, escapes each
            // value and formats it into the {0}, {1}... placeholders in order. A call that passes
            // only a module and an index binds to the two-argument overload below, because C#
            // prefers an overload that needs no default argument. So this one runs only when a
            // list, or an explicit null, is passed. With an explicit null the template comes back
            // untouched, quotes around placeholders included.
            string sRetVal = string.Empty;
            List<String> sParamValues = null;
            try
            {
                // A value of -1 stops the call before any module is asked for SQL, with a
                // NucleusException built from UTILITIES message 239. The try below has only a
                // finally, so this exception reaches the caller as is.
                if (CConstants.miDBType == -1)
                {
                    throw new NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.UTILITIES, 239, null, 1));
                }

                // Each module class answers its own GetSQL(iIndex), and what an unknown index
                // yields is up to that class. A module with no case here leaves sRetVal empty, and
                // formatting an empty template gives an empty string, so an unrouted module shows
                // up as empty SQL rather than as an error. This table must be kept in step with
                // the one in the two-argument overload.
                switch (eModule)
                {
                    case CEnumerator.Modules.ACCESS_CONTROL:
                        sRetVal = CAccessControl.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.Master:
                        sRetVal = CMaster.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.DOCUMENT:
                        sRetVal = CDocument.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.Workflow:
                        sRetVal = CWorkflow.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.WORK_BREAKDOWN_STRUCTURE:
                        sRetVal = CWorkBreakdownStructure.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.TRANSMITTAL:
                        sRetVal = CTransmittal.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.PROJECTS:
                        sRetVal = CProjects.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.PART:
                        sRetVal = CPart.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.PRODUCT_STRUCTURE:
                        sRetVal = CProductStructure.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.ChangeManagement:
                        sRetVal = CChangeManagement.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.MINUTES_OF_MEETING:
                        sRetVal = CMinutesOfMeeting.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.MAIL:
                        sRetVal = CMail.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.SECURITY:
                        sRetVal = CSecurity.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.GENEALOGY:
                        sRetVal = CGenealogy.GetSQL(iIndex);
                        break;
                    case CEnumerator.Modules.NUMBERGENERATOR:
                        sRetVal = CNumberGenerator.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.CUSTOM_PROPERTIES:
                        sRetVal = CCustomProperties.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.TIMESHEET:
                        sRetVal = CTimeSheet.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.UTILITIES:
                        sRetVal = CUtilities.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.SUBMITTAL:
                        sRetVal = CSubmittal.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.SEARCH:
                        sRetVal = CSearch.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.PACKAGES:
                        sRetVal = CPackage.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.MEETINGS:
                        sRetVal = CMeeting.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.CHECKLIST:
                        sRetVal = CChecklist.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.PERSONALFOLDER:
                        sRetVal = CPersonalFolder.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.Cost:
                        sRetVal = CCost.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.SHORTMESSAGE:
                        sRetVal = CShortMessage.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.NOTIFICATION:
                        sRetVal = CNotifications.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.DefectsManagement:
                        sRetVal = CDefectManagement.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.RISK_MANAGEMENT:
                        sRetVal = CRiskManagement.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.VendorManagement:
                        sRetVal = CVendorManagement.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.BillOfQuantity:
                        sRetVal = CBillOfQuantity.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.Tender:
                        sRetVal = CTender.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.JOINT_MEASUREMENT_SHEET:
                        sRetVal = CJointMeasurementSheet.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.RADAR:
                        sRetVal = CRadar.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.REQUEST_FOR_INFO:
                        sRetVal = CRequestForInformation.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.UICUSTOMIZATION:
                        sRetVal = CUICustomization.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.Delegation:
                        sRetVal = CDelegation.GetSQL(iIndex);
                        break;
                }

                // Placeholders are filled only when a list was passed. An empty list still runs
                // the quote rewrite and string.Format, and string.Format succeeds then only if the
                // template has no placeholders.
                if (ParamValues != null)
                {
                    sParamValues = new List<string>();
                    for (int i = 0; i < ParamValues.Count; i++)
                    {
                        // The order matters. Genuine single quotes are doubled first, and only
                        // then does the marker written by GetSetStatement and MakeSQL become a
                        // real quote, so those delimiters are not doubled. Example:
                        // Name=N*_NCS_SINGLE_QUOTES_*O'Brien*_NCS_SINGLE_QUOTES_* becomes
                        // Name=N'O''Brien'. Swapping the two Replace calls would turn the
                        // delimiters into '' as well. Each list element must be non-null, since
                        // Replace is called on it; the value is trimmed last.
                        sParamValues.Add(ParamValues[i].Replace("'", "''").Replace("*_NCS_SINGLE_QUOTES_*", "'").Trim());
                    }

                    // Makes quoted placeholders Unicode literals before formatting. WHERE Name =
                    // '{0}' becomes WHERE Name = N'{0}', and with the value O'Brien the result is
                    // WHERE Name = N'O''Brien'. Placeholders written without quotes are left
                    // alone, so numeric values go in bare.
                    sRetVal = sRetVal.Replace("'{", "N'{");
                    // string.Format places values by index. A placeholder whose index has no value
                    // throws FormatException, extra values are ignored, and any literal brace in
                    // the template must be doubled to survive.
                    sRetVal = string.Format(sRetVal, sParamValues.ToArray());
                }

            }
            finally
            {
                // Only clears the local list. With no catch, exceptions from the lookup or from
                // formatting propagate unchanged.
                sParamValues = null;
            }

            return sRetVal;
            
        }

        // To Get the SQL query without Parameters
        /// <summary>
        /// Returns the SQL Statement for the Passed Module and Statement Index
        /// </summary>
        /// <param name="eModule"></param>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        public static string GetSQL(CEnumerator.Modules eModule, int iIndex)
        {
            // Returns the module's statement with the quotes stripped from around its placeholders
            // instead of filling them, so the caller formats it later and supplies any quoting
            // itself. Any call that passes only a module and an index lands here rather than in
            // the overload with the optional list.
            string sRetVal = string.Empty;

            try
            {
                if (CConstants.miDBType == -1)
                {
                    // The same guard as the overload above: -1 stops the call with UTILITIES
                    // message 239.
                    throw new NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.UTILITIES, 239, null, 1));
                }

                // The same routing table as the overload above; a few cases sit in a different
                // order, which has no effect. A module added to one switch but not the other
                // returns empty SQL from the overload that lacks it.
                switch (eModule)
                {
                    case CEnumerator.Modules.ACCESS_CONTROL:
                        sRetVal = CAccessControl.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.Master:
                        sRetVal = CMaster.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.DOCUMENT:
                        sRetVal = CDocument.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.Workflow:
                        sRetVal = CWorkflow.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.WORK_BREAKDOWN_STRUCTURE:
                        sRetVal = CWorkBreakdownStructure.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.TRANSMITTAL:
                        sRetVal = CTransmittal.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.PROJECTS:
                        sRetVal = CProjects.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.PART:
                        sRetVal = CPart.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.PRODUCT_STRUCTURE:
                        sRetVal = CProductStructure.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.ChangeManagement:
                        sRetVal = CChangeManagement.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.MINUTES_OF_MEETING:
                        sRetVal = CMinutesOfMeeting.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.MAIL:
                        sRetVal = CMail.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.SECURITY:
                        sRetVal = CSecurity.GetSQL(iIndex);
                        break;
                    
                    case CEnumerator.Modules.GENEALOGY:
                        sRetVal = CGenealogy.GetSQL(iIndex);
                        break;
                    case CEnumerator.Modules.NUMBERGENERATOR:
                        sRetVal = CNumberGenerator.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.CUSTOM_PROPERTIES:
                        sRetVal = CCustomProperties.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.TIMESHEET:
                        sRetVal = CTimeSheet.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.UTILITIES:
                        sRetVal = CUtilities.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.SUBMITTAL:
                        sRetVal = CSubmittal.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.SEARCH:
                        sRetVal = CSearch.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.PACKAGES:
                        sRetVal = CPackage.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.MEETINGS:
                        sRetVal = CMeeting.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.CHECKLIST:
                        sRetVal = CChecklist.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.PERSONALFOLDER:
                        sRetVal = CPersonalFolder.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.Cost:
                        sRetVal = CCost.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.SHORTMESSAGE:
                        sRetVal = CShortMessage.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.NOTIFICATION:
                        sRetVal = CNotifications.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.RISK_MANAGEMENT:
                        sRetVal = CRiskManagement.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.DefectsManagement:
                        sRetVal = CDefectManagement.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.VendorManagement:
                        sRetVal = CVendorManagement.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.BillOfQuantity:
                        sRetVal = CBillOfQuantity.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.Tender:
                        sRetVal = CTender.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.JOINT_MEASUREMENT_SHEET:
                        sRetVal = CJointMeasurementSheet.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.RADAR:
                        sRetVal = CRadar.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.REQUEST_FOR_INFO:
                        sRetVal = CRequestForInformation.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.UICUSTOMIZATION:
                        sRetVal = CUICustomization.GetSQL(iIndex);
                        break;

                    case CEnumerator.Modules.Delegation:
                        sRetVal = CDelegation.GetSQL(iIndex);
                        break;
                }

                // Removes the quotes that the overload above would have turned into N'...', so
                // Code = '{0}' becomes Code = {0}. Both Replace calls act on every '{ and }' in
                // the text, not only on placeholders, so a quoted literal such as '{x}' inside the
                // statement loses its quotes too.
                sRetVal = sRetVal.Replace("'{", "{").Replace("}'", "}");

            }
            finally
            {
            }

            return sRetVal;
        }

        /// <summary>
        /// Dynamically builds INSERT query with the given details and returns the complete sQuery
        /// </summary>
        /// <param name="sTableName"></param>
        /// <param name="oDsParm">
        /// 4 Columns - FieldName, DataType, Value, Operator
        /// </param>
        /// <returns></returns>
        public static string GetSQL(string sTableName, DataSet oDsParm)
        {
            // Builds one INSERT statement from the rows of the first table. Each row adds its
            // FieldName to the column list and a literal to the VALUES list, formatted according
            // to its DataType. MakeParm stores DataType as enum numbers in text form, and they are
            // read back here with Convert.ToInt32. The fourth column is needed to reach the column
            // count but is never read.
            string sSQL = string.Empty;
            string sValues = string.Empty;
            string sFieldNames = string.Empty;
            StringBuilder sbSQLBuilder = null;
            int iFieldCount = 0;
            
            try
            {
                // A blank or whitespace-only table name throws DBMANAGER message 12. A null name
                // throws from Trim itself before that check.
                if (sTableName.Trim().Length == 0)
                    throw new NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.DBMANAGER, 12, null, 1));

                sSQL = "INSERT INTO " + sTableName + " (";
                // The first table must have exactly four columns, including FieldName, DataType
                // and Value; the fourth is not checked by name. Anything else, including a null
                // DataSet, falls to the DBMANAGER message 11 exception at the bottom.
                if (oDsParm != null && oDsParm.Tables.Count > 0 && oDsParm.Tables[0].Columns.Count == 4 && oDsParm.Tables[0].Columns.Contains("FieldName") && oDsParm.Tables[0].Columns.Contains("DataType") && oDsParm.Tables[0].Columns.Contains("Value"))
                {
                    // Rows are emitted in table order, so the column list and the VALUES list stay
                    // paired by position.
                    for (iFieldCount = 0; iFieldCount < oDsParm.Tables[0].Rows.Count; iFieldCount++)
                    {
                        // A blank field name in any row stops the whole build with DBMANAGER
                        // message 13; no partial statement is returned.
                        if (oDsParm.Tables[0].Rows[iFieldCount]["FieldName"].ToString().Trim().Length == 0)
                            throw new NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.DBMANAGER, 13, null, 1));

                        // A row whose DataType is DBNull is skipped entirely. It adds neither a
                        // column nor a value, so both lists still line up.
                        if (oDsParm.Tables[0].Columns.Contains("DataType") && oDsParm.Tables[0].Rows[iFieldCount]["DataType"] != System.DBNull.Value)
                        {
                            // Strings: an empty value, or the word null in any casing, becomes SQL
                            // NULL. Otherwise the value's single quotes are doubled and it is
                            // written as an N'' Unicode literal, so Bob's becomes N'Bob''s'.
                            if (Convert.ToInt32(oDsParm.Tables[0].Rows[iFieldCount]["DataType"]) == (int)CEnumerator.DBManager.DataTypes.dbSTRING)
                            {
                                // An empty column list marks the first field written, which gets
                                // no leading separator. Every later field and value is prefixed
                                // with a comma so the two lists stay in step.
                                if (sFieldNames.Trim().Length == 0)
                                {
                                    sFieldNames = oDsParm.Tables[0].Rows[iFieldCount]["FieldName"].ToString();
                                    sValues = ((oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString().Length == 0 || string.Compare(oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString(), "Null", true) == 0) ? "NULL" : "N'" + oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString().Replace("'", "''") + "' ");
                                }
                                else
                                {
                                    sFieldNames += " , " + oDsParm.Tables[0].Rows[iFieldCount]["FieldName"].ToString();
                                    sValues += " ," + ((oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString().Length == 0 || string.Compare(oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString(), "Null", true) == 0) ? "NULL" : " N'" + oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString().Replace("'", "''") + "' ");
                                }
                            }
                            else if (Convert.ToInt32(oDsParm.Tables[0].Rows[iFieldCount]["DataType"]) == (int)CEnumerator.DBManager.DataTypes.dbDATETIME)
                            {
                                // dateTemp is shared by both branches below. TryParse always
                                // overwrites it, so no value carries over from an earlier row.
                                DateTime dateTemp;

                                if (sFieldNames.Trim().Length == 0)
                                {
                                    sFieldNames = oDsParm.Tables[0].Rows[iFieldCount]["FieldName"].ToString();
                                    if (oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString().Length == 0 || string.Compare(oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString(), "Null", true) == 0)
                                    {
                                        sValues = "NULL";
                                    }
                                    else
                                    {
                                        // Text that does not parse under the current culture sets
                                        // dateTemp to DateTime.MinValue, and that value is
                                        // formatted and written in place of the input.
                                        DateTime.TryParse(oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString(), out dateTemp);
                                        // The en-US culture fixes the month as a three-letter
                                        // English abbreviation and keeps / as the separator,
                                        // whatever the server's culture. A value at 14:07:09 on
                                        // the fifth of March renders as yyyy/Mar/05 14:07:09 with
                                        // its year. MakeParm stores dates with a numeric month,
                                        // and they are re-parsed here before formatting.
                                        sValues = "'" + dateTemp.ToString("yyyy/MMM/dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")) + "' ";
                                    }
                                }
                                else
                                {
                                    sFieldNames += " , " + oDsParm.Tables[0].Rows[iFieldCount]["FieldName"].ToString();
                                    if (oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString().Length == 0 || string.Compare(oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString(), "Null", true) == 0)
                                    {
                                        sValues += " ," + "NULL";
                                    }
                                    else
                                    {
                                        DateTime.TryParse(oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString(), out dateTemp);
                                        sValues += " ," + "'" + dateTemp.ToString("yyyy/MMM/dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")) + "' ";
                                    }
                                }
                            }
                            else
                            {
                                // Any other type (numbers, booleans and so on) is written bare,
                                // exactly as its Value text reads, so 42 goes in as 42. Empty
                                // values and the null word still become NULL.
                                if (sFieldNames.Trim().Length == 0)
                                {
                                    sFieldNames = oDsParm.Tables[0].Rows[iFieldCount]["FieldName"].ToString();
                                    sValues = ((oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString().Length == 0 || string.Compare(oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString(), "Null", true) == 0) ? "NULL" : oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString());
                                }
                                else
                                {
                                    sFieldNames += " , " + oDsParm.Tables[0].Rows[iFieldCount]["FieldName"].ToString();
                                    sValues += " , " + ((oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString().Length == 0 || string.Compare(oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString(), "Null", true) == 0) ? "NULL" : oDsParm.Tables[0].Rows[iFieldCount]["Value"].ToString());
                                }
                            }

                        }

                    }

                    // Assembles the statement. Rows (Name, string, Bob's) and (Qty, int, 42) on
                    // table T give INSERT INTO T (Name , Qty) VALUES ( N'Bob''s'  , 42 ); with
                    // uneven spacing that SQL ignores. With no usable rows both lists are empty
                    // and the result is INSERT INTO T () VALUES (  ); .
                    sbSQLBuilder = new StringBuilder();
                    sbSQLBuilder.Append(sSQL);
                    sbSQLBuilder.Append(sFieldNames);
                    sbSQLBuilder.Append(") VALUES ( ");
                    sbSQLBuilder.Append(sValues);
                    sbSQLBuilder.Append(" ); ");
                    sSQL = sbSQLBuilder.ToString();

                }
                else
                {
                    throw new NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.DBMANAGER, 11, null, 1));
                }

            }
            finally
            {
                // Only drops the local builder. There is no catch, so errors from the guards or
                // from Convert.ToInt32 reach the caller unchanged.
                sbSQLBuilder = null;
            }

            return sSQL;
        }
        
        /// <summary>
        /// Filter with the Filter Fields Should be executed in Below
        /// </summary>
        /// <param name="sQuery> Your Source Query</param>
        /// <param name="sFilterFileds>Required Fields</param>
        /// <returns></returns>
        public static string FilterFields(string sQuery, string sFilterFileds)
        {
            // Projects chosen columns out of an existing query by wrapping it as the derived table
            // A. For example, SELECT * FROM T with Id, Name gives SELECT Id, Name FROM (SELECT *
            // FROM T ) A. The field list is inserted verbatim, so its names must exist in the
            // inner query's output. If either argument is null or blank, the query comes back
            // unchanged, null included.
            string sRetVal = string.Empty;

            try
            {
                if (sFilterFileds != null && sFilterFileds.Trim().Length > 0
                    && sQuery != null && sQuery.Trim().Length > 0)
                {
                    sRetVal = "SELECT " + sFilterFileds + " FROM (" + sQuery.Trim() + " ) A";

                }
                else
                {
                    sRetVal = sQuery;
                }
            }
            finally
            {
            }

            return sRetVal;
        }

        /// <summary>
        /// Makes the Query to be Distinct Query and returns the query with The number of required records
        /// </summary>
        /// <param name="sQuery"></param>
        /// <param name="iRecordCount"></param>
        /// <returns></returns>
        public static string MakeDistinct(string sQuery, int iRecordCount, String sInToTable = "")
        {
            // Wraps the query as the derived table DIST_RECORDS and selects distinct rows. TOP n
            // is added only for a positive count: a count of 5 gives SELECT  DISTINCT TOP 5 * ...,
            // while 0 or less drops the limit. sInToTable is placed verbatim between * and FROM;
            // the default empty string adds nothing there. A null query throws from Trim.
            string sRetVal = string.Empty;
            string sTopClause = string.Empty;

            try
            {
                if (iRecordCount > 0)
                    sTopClause = "TOP " + iRecordCount.ToString();

                sRetVal = "SELECT  DISTINCT " + sTopClause + " * " + sInToTable + " FROM (" + sQuery.Trim() + " ) DIST_RECORDS";
            }
            finally
            {
            }

            return sRetVal;
        }

        /// <summary>
        /// Makes the pagination within the given sql. 
        /// Partial support.
        /// Not compatible with all pagignation queries like JOIN
        /// But with ROWNUM incorporated subquery can be used
        /// Please do not use * sign in Select Statement
        /// </summary>
        /// <param name="sQuery"></param>
        /// <param name="iRecordCount"></param>
        /// <returns></returns>
        public static string MakePageWise(string sQuery, int iRecordCount, int iPageNumber)
        {
            // Behaves in two ways, depending on whether the query text contains ROW_NUMBER()
            // exactly as written; the check is case-sensitive. With it, the inner query must
            // expose a column named ROWNUM, which the outer WHERE filters on. Without it, the
            // result is the same DISTINCT/TOP wrapper that MakeDistinct builds and iPageNumber is
            // not used, so up to iRecordCount distinct rows come back.
            string sRetVal = string.Empty;
            string sTopClause = string.Empty;

            try
            {
                //If Query having "ROW_NUMBER()", Then It is fragile by nature otherwise wound up through fetch row actually by pagination.
                if (sQuery.Contains("ROW_NUMBER()"))
                {
                    // The page bounds are left as arithmetic for the database to evaluate. Page 3
                    // of 20 gives BETWEEN ((3-1)*20)+1 AND 20*(3), that is rows 41 to 60. Pages
                    // count from 1: page 0 yields -19 to 0, which matches no row when ROWNUM comes
                    // from ROW_NUMBER(), since that starts at 1.
                    sRetVal = "SELECT * FROM (" + sQuery.Trim() + " ) PAGE_WISE_RECORDS WHERE PAGE_WISE_RECORDS.ROWNUM BETWEEN " + " (("  + iPageNumber + "-1)*" + iRecordCount + ")+1"  + " AND " + iRecordCount + "*(" + iPageNumber + ")";
                }
                else
                {
                    // A non-positive count leaves out TOP and returns every distinct row.
                    if (iRecordCount > 0)
                        sTopClause = "TOP " + iRecordCount.ToString();

                    sRetVal = "SELECT  DISTINCT " + sTopClause + " * FROM (" + sQuery.Trim() + " ) DIST_RECORDS";
                }
            }
            finally
            {
            }

            return sRetVal;
        }

        /// <summary>
        /// Returns the ORDER Query to be Distinct Query and returns the query with ORDERED Statement
        /// </summary>
        /// <param name="sQuery"></param>
        /// <param name="sOrderByFields"></param>
        /// <returns></returns>
        public static string MakeOrder(string sQuery, string sOrderByFields, CEnumerator.DBManager.OrderBy eOrderBy = CEnumerator.DBManager.OrderBy.ASC)
        {
            // Appends ORDER BY with the field list verbatim, so the query must not already end in
            // an ORDER BY. ASC adds no keyword and relies on SQL's ascending default. For DESC the
            // keyword follows the whole list, and SQL applies it to the last expression only: A, B
            // with DESC sorts by A ascending and then by B descending.
            string sRetVal = string.Empty;

            try
            {
                if (eOrderBy == CEnumerator.DBManager.OrderBy.ASC)
                {
                    sRetVal = sQuery.Trim() + " ORDER BY " + sOrderByFields;
                }
                else
                {
                    sRetVal = sQuery.Trim() + " ORDER BY " + sOrderByFields + " DESC ";
                }
            }
            finally
            {

            }

            return sRetVal;
        }

        /// <summary>
        /// To Make the Parameter for the Dynamic WHERE Clause
        /// </summary>
        /// <param name="oDsParam"></param>
        /// <param name="sFieldName"></param>
        /// <param name="eDataType"></param>
        /// <param name="sValue"></param>
        public static void MakeParm(ref DataSet rDsParam, string sFieldName, CEnumerator.DBManager.DataTypes eDataType, string sValue, CEnumerator.DBManager.DBOperators edBOperator = CEnumerator.DBManager.DBOperators.Equal)
        {
            // Appends one FieldName/DataType/Value/Operator row to the parameter set, creating the
            // set when needed. Callers repeat it for each field and then hand the set to the
            // INSERT overload of GetSQL or to GetSetStatement. The DataSet is passed by ref so
            // that a freshly created set reaches the caller.
            DataRow oDrData = null;

            try
            {
                // Anything other than a single table with exactly these four columns is replaced
                // by a new empty set rather than adjusted. Rows already held in a set of the wrong
                // shape are therefore dropped from the caller's reference.
                if (rDsParam == null || rDsParam.Tables.Count != 1 || rDsParam.Tables[0].Columns.Count != 4
                    || !rDsParam.Tables[0].Columns.Contains("FieldName") || !rDsParam.Tables[0].Columns.Contains("DataType") 
                    || !rDsParam.Tables[0].Columns.Contains("Value") ||!rDsParam.Tables[0].Columns.Contains("Operator"))
                {
                    rDsParam = new DataSet();
                    rDsParam.Tables.Add();
                    rDsParam.Tables[0].Columns.Add("FieldName", typeof(string));
                    // DataType is a string column, so the enum number assigned below is stored as
                    // its decimal text. Readers get it back with Convert.ToInt32.
                    rDsParam.Tables[0].Columns.Add("DataType", typeof(string));
                    rDsParam.Tables[0].Columns.Add("Value", typeof(string));
                    rDsParam.Tables[0].Columns.Add("Operator", typeof(int));

                }

                //DO Time Conversion
                if (eDataType == CEnumerator.DBManager.DataTypes.dbDATETIME && sValue != null && sValue.Trim().Length > 0)
                    sValue = Convert.ToDateTime(sValue).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
                else if (eDataType == CEnumerator.DBManager.DataTypes.dbSTRING && sValue != null)
                    sValue = sValue.Trim();

                oDrData = rDsParam.Tables[0].NewRow();

                oDrData["FieldName"] = sFieldName;
                oDrData["DataType"] = (int)eDataType;
                oDrData["Value"] = sValue;
                oDrData["Operator"] = (int)edBOperator;
                rDsParam.Tables[0].Rows.Add(oDrData);

                // AcceptChanges commits every row in the set, so their RowState reads Unchanged
                // rather than Added. The SQL builders here read all rows regardless of state.
                rDsParam.AcceptChanges();
            }
            finally
            {
                oDrData = null;
            }
        }

        /// <summary>
        /// Validates the raw string and returns with new string after validating it.
        /// The new string could be used in positional string format
        /// Basically it is where custom query can be made to avoid custom queries
        /// Do not use any transaction operator here. If yes returns with same input string otherwise input string will be corrupted
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static void ValidateMakeParm(ref string sValue)
        {
            // Prefixes statement keywords in free text with * and writes the result back through
            // the ref parameter. A keyword is touched only when its companion word is also
            // present, matched without regard to case and with the spaces shown. The pairs are
            // SELECT with FROM, INSERT with INTO, UPDATE with SET, DELETE with FROM, and DROP with
            // TABLE, COLUMN, INDEX or CONSTRAINT. Text without such a pair comes back unchanged. A
            // null value throws from ToUpper.
            string sTarget = "*";
            // The star has to be escaped in the pattern because * is a regex quantifier. The plain
            // sTarget is used in the Contains checks and in the replacements, where it is literal.
            string sTargetRegex = @"\*";

            if (sValue.ToUpper().Contains("SELECT "))
            {
                // Every match is rewritten, not only the first, and the pattern has no word
                // boundaries. A keyword inside a longer word is marked too, and its casing becomes
                // upper, so selected_by turns into *SELECTed_by.
                if (sValue.ToUpper().Contains(" FROM "))
                {
                    // Stripping existing *SELECT markers first keeps the call repeatable. Running
                    // it twice on select a from b still gives *SELECT a from b, not **SELECT.
                    if (sValue.ToUpper().Contains(sTarget + "SELECT"))
                    {
                        sValue = Regex.Replace(sValue, sTargetRegex + "SELECT", "SELECT", RegexOptions.IgnoreCase);
                    }

                    //Regex Actual Replacement
                    sValue = Regex.Replace(sValue, "SELECT", sTarget + "SELECT", RegexOptions.IgnoreCase);
                }
            }

            // INSERT follows the same pattern, gated on INTO. The SELECT pass has already run, so
            // text holding both statements gets both sets of markers.
            if (sValue.ToUpper().Contains("INSERT "))
            {
                if (sValue.ToUpper().Contains(" INTO "))
                {
                    if (sValue.ToUpper().Contains(sTarget + "INSERT"))
                    {
                        sValue = Regex.Replace(sValue, sTargetRegex + "INSERT", "INSERT", RegexOptions.IgnoreCase);
                    }

                    //Regex Actual Replacement
                    sValue = Regex.Replace(sValue, "INSERT", sTarget + "INSERT", RegexOptions.IgnoreCase);
                }
            }

            // UPDATE is gated on SET with spaces on both sides, so UPDATE T SET x=1 is marked. A
            // bare UPDATE with no following space fails even the first check.
            if (sValue.ToUpper().Contains("UPDATE "))
            {
                if (sValue.ToUpper().Contains(" SET "))
                {
                    if (sValue.ToUpper().Contains(sTarget + "UPDATE"))
                    {
                        sValue = Regex.Replace(sValue, sTargetRegex + "UPDATE", "UPDATE", RegexOptions.IgnoreCase);
                    }

                    //Regex Actual Replacement
                    sValue = Regex.Replace(sValue, "UPDATE", sTarget + "UPDATE", RegexOptions.IgnoreCase);
                }
            }

            // DELETE shares the FROM companion with SELECT, so DELETE FROM T is marked, while a
            // DELETE with no FROM anywhere in the text is left as it is.
            if (sValue.ToUpper().Contains("DELETE "))
            {
                if (sValue.ToUpper().Contains(" FROM "))
                {
                    if (sValue.ToUpper().Contains(sTarget + "DELETE"))
                    {
                        sValue = Regex.Replace(sValue, sTargetRegex + "DELETE", "DELETE", RegexOptions.IgnoreCase);
                    }

                    //Regex Actual Replacement
                    sValue = Regex.Replace(sValue, "DELETE", sTarget + "DELETE", RegexOptions.IgnoreCase);
                }
            }

            // DROP is marked only when one of the four listed object words appears with spaces
            // around it. DROP VIEW V, for example, stays unmarked unless one of those words occurs
            // elsewhere in the text.
            if (sValue.ToUpper().Contains("DROP "))
            {
                if (sValue.ToUpper().Contains(" TABLE ")
                    || sValue.ToUpper().Contains(" COLUMN ")
                    || sValue.ToUpper().Contains(" INDEX ")
                    || sValue.ToUpper().Contains(" CONSTRAINT "))
                {
                    if (sValue.ToUpper().Contains(sTarget + "DROP"))
                    {
                        sValue = Regex.Replace(sValue, sTargetRegex + "DROP", "DROP", RegexOptions.IgnoreCase);
                    }

                    //Regex Actual Replacement
                    sValue = Regex.Replace(sValue, "DROP", sTarget + "DROP", RegexOptions.IgnoreCase);
                }
            }
        }

        /// <summary>
        /// To populate the DataRow into the Parameter for the Dynamic WHERE Clause
        /// </summary>
        /// <param name="oDsParam"></param>
        /// <param name="sFieldName"></param>
        /// <param name="eDataType"></param>
        /// <param name="sValue"></param>
        public static void MakeParm(ref DataSet rDsParam, DataRow oDrData)
        {
            // Turns a whole DataRow into parameter rows, one per column, all with the Equal
            // operator. Each row is named after its column and tagged with a DataType guessed from
            // the runtime type name of the cell value. Each call goes through the field-level
            // MakeParm, so the set is created or replaced by the same rules. A DateTime cell is
            // turned into text and parsed back there.
            CEnumerator.DBManager.DataTypes eDataType = CEnumerator.DBManager.DataTypes.dbSTRING;
            List<string> sMessage = null;

            try
            {

                // A null or column-less row throws UTILITIES message 2, but the catch below
                // rewraps it, so callers see UTILITIES message 1 carrying that text.
                if (oDrData == null || oDrData.ItemArray.Length == 0)
                {
                    throw new CalreDor.NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.UTILITIES, 2, null, 1));
                }

                // eDataType is declared outside the loop and changes only on a match. A cell whose
                // type name matches none of the checks, such as DBNull or Guid, inherits the
                // previous column's type, and the first column falls back to dbSTRING. The order
                // matters too: Int is tested first, so Int16, Int64 and UInt32 all map to dbINT.
                for (int iColumn = 0; iColumn < oDrData.ItemArray.Length; iColumn++)
                {
                    String sTypeName = oDrData.ItemArray[iColumn].GetType().ToString().Replace("System.", "");
                    if (sTypeName.Contains("Int"))
                        eDataType = CEnumerator.DBManager.DataTypes.dbINT;
                    else if (sTypeName.Contains("String"))
                        eDataType = CEnumerator.DBManager.DataTypes.dbSTRING;
                    else if (sTypeName.Contains("Single"))
                        eDataType = CEnumerator.DBManager.DataTypes.dbFLOAT;
                    else if (sTypeName.Contains("Double"))
                        eDataType = CEnumerator.DBManager.DataTypes.dbDOUBLE;
                    else if (sTypeName.Contains("DateTime"))
                        eDataType = CEnumerator.DBManager.DataTypes.dbDATETIME;
                    else if (sTypeName.Contains("Bool"))
                        eDataType = CEnumerator.DBManager.DataTypes.dbBOOL;
                    else if (sTypeName.Contains("Decimal"))
                        eDataType = CEnumerator.DBManager.DataTypes.dbDECIMAL;

                    // The column name comes from the row's owning table, so the row must belong to
                    // a table. The value is passed as ToString() text, which is empty for DBNull.
                    CSQLManager.MakeParm(ref rDsParam, oDrData.Table.Columns[iColumn].ColumnName, eDataType, oDrData.ItemArray[iColumn].ToString(), CEnumerator.DBManager.DBOperators.Equal);
                }
            }
            catch (Exception oEx)
            {
                // Any failure, including the guard above and date parsing in the field-level
                // MakeParm, is rethrown as UTILITIES message 1, with the caught message as its
                // only detail.
                sMessage = new List<string>();
                sMessage.Add(oEx.Message);

                throw new NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.UTILITIES, 1, sMessage, 1));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds set statement for passed input
        /// </summary>
        /// <param name="oDsInput"> 4 Columns - FieldName,DataType,Value, Operator</param>
        /// <returns></returns>
        public static string GetSetStatement(TimeZoneInfo clientTimeZone, DataSet oDsInput)
        {
            // Builds the comma-separated Field=value list for a SET clause from the first table of
            // a MakeParm-style set. String and date literals are wrapped in *_NCS_SINGLE_QUOTES_*
            // rather than quotes, and string values are not escaped here. Real quotes, with
            // escaping, appear only after the result passes through GetSQL's parameter list. Only
            // MSSQL produces output; for any other configured type the result is an empty string.
            List<string> sMessage = null;
            string sStatement = string.Empty;
            try
            {
                DateTime dt;
                int result = 0;
                decimal dResult;
                dResult = 0;
                // Building a StackTrace captures the whole current call stack on every call. Its
                // text is searched only for namespace names, to set moduleId.
                System.Diagnostics.StackTrace t = new System.Diagnostics.StackTrace();
                // moduleId stays -1 unless a check below matches, and the first match wins. Only
                // the value 1 changes behaviour: it skips the time zone conversion for dates. The
                // values 2 and 3 act the same as -1.
                int moduleId = -1; //-1 unKnown

                if (t.ToString().Contains("System.Web.Http.Controllers"))
                {
                    moduleId = 1;
                }
                else if (t.ToString().Contains("Atom.Legacy.ASMXCode")) //ASMX Web Service
                {
                    moduleId = 2;
                }
                else if (t.ToString().Contains("System.Web.Services")) //System.Web.Services
                {
                    moduleId = 3;
                }

                // A missing set, or an empty first table, throws UTILITIES message 2, which the
                // catch rewraps as message 1.
                if (!(oDsInput != null && oDsInput.Tables.Count > 0 && oDsInput.Tables[0].Rows.Count > 0))
                {
                    throw new NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.UTILITIES, 2, null, 1));
                }

                // An unset database type throws UTILITIES message 240, which the catch also
                // rewraps.
                if (CConstants.miDBType == -1)
                {
                    throw new NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.UTILITIES, 240, null, 1));
                }

                if (CConstants.miDBType == (int)CEnumerator.DBType.MSSQL)
                {
                    for (int iParams = 0; iParams < oDsInput.Tables[0].Rows.Count; iParams++)
                    {
                        // Rows with a blank FieldName are skipped silently, unlike in the INSERT
                        // builder, which throws on them.
                        if (oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString().Trim().Length > 0)
                        {
                            // DataType is read with Convert.ToInt32, so a DBNull there throws
                            // InvalidCastException, which the catch rewraps. String values that
                            // are DBNull or contain only spaces become NULL.
                            if (Convert.ToInt32(oDsInput.Tables[0].Rows[iParams]["DataType"]) == (int)CEnumerator.DBManager.DataTypes.dbSTRING)
                            {
                                // An empty sStatement marks the first assignment; later ones are
                                // prefixed with a comma and a space. Name with O'Brien, then Qty
                                // with 42, gives
                                // Name=N*_NCS_SINGLE_QUOTES_*O'Brien*_NCS_SINGLE_QUOTES_*, Qty=42.
                                // GetSQL's parameter list turns that into Name=N'O''Brien',
                                // Qty=42.
                                if (sStatement != null && sStatement.Trim().Length == 0)
                                {
                                    if (oDsInput.Tables[0].Rows[iParams]["Value"] == System.DBNull.Value || oDsInput.Tables[0].Rows[iParams]["Value"].ToString().Trim().Length == 0)
                                        sStatement = oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    else
                                        sStatement = oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "N*_NCS_SINGLE_QUOTES_*" + oDsInput.Tables[0].Rows[iParams]["Value"].ToString() + "*_NCS_SINGLE_QUOTES_*";

                                }
                                else
                                {
                                    if (oDsInput.Tables[0].Rows[iParams]["Value"] == System.DBNull.Value || oDsInput.Tables[0].Rows[iParams]["Value"].ToString().Trim().Length == 0)
                                        sStatement = sStatement + ", " + oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    else
                                        sStatement = sStatement + ", " + oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "N*_NCS_SINGLE_QUOTES_*" + oDsInput.Tables[0].Rows[iParams]["Value"].ToString() + "*_NCS_SINGLE_QUOTES_*";
                                }

                            }
                            else if (Convert.ToInt32(oDsInput.Tables[0].Rows[iParams]["DataType"]) == (int)CEnumerator.DBManager.DataTypes.dbDATETIME)
                            {
                                // Dates become NULL when the value is DBNull or blank, or when it
                                // parses to DateTime.MinValue, so MinValue works as a no-date
                                // sentinel.
                                if (sStatement != null && sStatement.Trim().Length == 0)
                                {
                                    if (oDsInput.Tables[0].Rows[iParams]["Value"] == System.DBNull.Value || oDsInput.Tables[0].Rows[iParams]["Value"].ToString().Trim().Length == 0)
                                        sStatement = oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    else if (DateTime.TryParse(oDsInput.Tables[0].Rows[iParams]["Value"].ToString(), out dt) && dt == DateTime.MinValue)
                                    {
                                        sStatement = oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    }
                                    else
                                    {
                                        // Outside moduleId 1, the value is read as time in
                                        // clientTimeZone and shifted into the server's local zone
                                        // before formatting. With a client at UTC+05:30 and a
                                        // server at UTC, 10:00 becomes 04:30. If the zones differ,
                                        // unreadable text throws from Convert.ToDateTime and is
                                        // rewrapped. If the zones match, the text comes back
                                        // unchanged, TryParse fails, and DateTime.MinValue is
                                        // formatted and written instead of NULL.
                                        if (moduleId != 1)
                                        {
                                            DateTime.TryParse(ConvertTimeZone(oDsInput.Tables[0].Rows[iParams]["Value"].ToString(), clientTimeZone, TimeZoneInfo.Local), out dt);
                                        }
                                        else
                                        {
                                            DateTime.TryParse(oDsInput.Tables[0].Rows[iParams]["Value"].ToString(), out dt);
                                        }
                                        // Uses the same en-US month-abbreviation format as the
                                        // INSERT builder, but with the marker in place of quotes
                                        // and with no N prefix.
                                        sStatement = oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "*_NCS_SINGLE_QUOTES_*" + dt.ToString("yyyy/MMM/dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")) + "*_NCS_SINGLE_QUOTES_*";
                                    }
                                }
                                else
                                {
                                    // Every later date assignment follows the same rules, with a
                                    // comma and a space before it.
                                    if (oDsInput.Tables[0].Rows[iParams]["Value"] == System.DBNull.Value || oDsInput.Tables[0].Rows[iParams]["Value"].ToString().Trim().Length == 0)
                                        sStatement = sStatement + ", " + oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    else if (DateTime.TryParse(oDsInput.Tables[0].Rows[iParams]["Value"].ToString(), out dt) && dt == DateTime.MinValue)
                                    {
                                        sStatement = sStatement + ", " + oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    }
                                    else
                                    {
                                        if (moduleId != 1)
                                        {
                                            DateTime.TryParse(ConvertTimeZone(oDsInput.Tables[0].Rows[iParams]["Value"].ToString(), clientTimeZone, TimeZoneInfo.Local), out dt);
                                        }
                                        else
                                        {
                                            DateTime.TryParse(oDsInput.Tables[0].Rows[iParams]["Value"].ToString(), out dt);
                                        }
                                        sStatement = sStatement + ", " + oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "*_NCS_SINGLE_QUOTES_*" + dt.ToString("yyyy/MMM/dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")) + "*_NCS_SINGLE_QUOTES_*";
                                    }
                                }
                            }
                            else
                            {
                                // Other types become NULL when the value is DBNull or blank, and
                                // also when its text parses to int.MinValue (-2147483648) or to
                                // decimal.MinValue, which act as no-value sentinels. Everything
                                // else is written bare. int.TryParse fails on text outside the int
                                // range, so such a value still reaches the decimal check.
                                if (sStatement.Trim().Length == 0)
                                {
                                    if (oDsInput.Tables[0].Rows[iParams]["Value"] == System.DBNull.Value || oDsInput.Tables[0].Rows[iParams]["Value"].ToString().Trim().Length == 0)
                                        sStatement = oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    else if (int.TryParse(oDsInput.Tables[0].Rows[iParams]["Value"].ToString(), out result) && result == int.MinValue)
                                        sStatement = oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    else if (decimal.TryParse(oDsInput.Tables[0].Rows[iParams]["Value"].ToString(), out dResult) && dResult == decimal.MinValue)
                                        sStatement = oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    else
                                        sStatement = oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + oDsInput.Tables[0].Rows[iParams]["Value"].ToString();
                                }
                                else
                                {
                                    if (oDsInput.Tables[0].Rows[iParams]["Value"] == System.DBNull.Value || oDsInput.Tables[0].Rows[iParams]["Value"].ToString().Trim().Length == 0)
                                        sStatement = sStatement + ", " + oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    else if (int.TryParse(oDsInput.Tables[0].Rows[iParams]["Value"].ToString(), out result) && result == int.MinValue)
                                        sStatement = sStatement + ", " + oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    else if (decimal.TryParse(oDsInput.Tables[0].Rows[iParams]["Value"].ToString(), out dResult) && dResult == decimal.MinValue)
                                        sStatement = sStatement + ", " + oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + "NULL";
                                    else
                                        sStatement = sStatement + ", " + oDsInput.Tables[0].Rows[iParams]["FieldName"].ToString() + "=" + oDsInput.Tables[0].Rows[iParams]["Value"].ToString();
                                }
                            }
                        }
                    }
                }
                
            }
            catch (Exception oEx)
            {
                // Every failure in the method, including the guards above, is rethrown as
                // UTILITIES message 1, with the caught exception's message as its only detail.
                sMessage = new List<string>();
                sMessage.Add(oEx.Message);

                throw new NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.UTILITIES, 1, sMessage, 1));
            }
            finally
            {
                sMessage = null;
            }

            return sStatement;
        }

        public static string ConvertTimeZone(string sDateTme, TimeZoneInfo tSourceTimeZone, TimeZoneInfo tDestinationTimeZone)
        {
            // Converts a date-time string from one zone to another and returns it as text in the
            // current culture's default format, which GetSetStatement parses back with the same
            // culture. The zones are compared by their ToString display text. When they match, the
            // input string comes back untouched, even if it is not a date. A null zone throws from
            // ToString.
            string sOutput = sDateTme;
            try
            {
                if (!(tSourceTimeZone.ToString().Trim().Equals(tDestinationTimeZone.ToString().Trim())))
                {
                    // Convert.ToDateTime parses with the current culture and throws on unreadable
                    // text. A string without offset information parses with Unspecified kind,
                    // which ConvertTime treats as source-zone time. A time that falls inside the
                    // source zone's daylight-saving gap makes ConvertTime throw ArgumentException.
                    DateTime d = Convert.ToDateTime(sDateTme);
                    sOutput = TimeZoneInfo.ConvertTime(d, tSourceTimeZone, tDestinationTimeZone).ToString();
                }
            }
            finally
            {

            }
            return sOutput;
        }

        /// <summary>
        /// Command to Get the object type by module
        /// BOM -> Object Type
        /// DEFAULT - MODULE -> USER - SECURITY
        /// </summary>
        /// <param name="eObjectType"></param>
        /// <returns></returns>
        public static string GetObjectTypeCode(CEnumerator.Objects eObjectType, CEnumerator.Modules eModule)
        {
            // Maps an object type to a code string. Many types have a fixed code, while DOCUMENT,
            // TASK, PART, CHANGE_PROPOSAL, CHANGE_NOTE, PROJECT and ProductStructure also depend
            // on the module. Types with no case, and those whose case sets nothing, return an
            // empty string. Not every result maps back through GetObjectTypeId: the SECURITY
            // numbers, the 1 for PROJECTS, CR, CN, Change Proposal and TSKRULE all give -1 there.
            string sRetVal = string.Empty;

            try
            {
                switch (eObjectType)
                {
                    case CEnumerator.Objects.None:
                        sRetVal = "NON";
                        break;

                    case CEnumerator.Objects.DOCUMENT:
                        // Minutes-of-meeting and work-package callers get the full word, SECURITY
                        // gets the matching Objects_MOM enum number as text, and every other
                        // module gets DOC. TASK and PART below follow the same pattern with their
                        // own module lists.
                        if (eModule == CEnumerator.Modules.MINUTES_OF_MEETING || eModule == CEnumerator.Modules.WORK_PACKAGE)
                        {
                            sRetVal = "DOCUMENT";
                        }
                        else if (eModule == CEnumerator.Modules.SECURITY)
                        {
                            sRetVal = ((int)CEnumerator.Objects_MOM.DOCUMENT).ToString();
                        }
                        else
                        {
                            sRetVal = "DOC";
                        }
                        break;

                    case CEnumerator.Objects.TASK:
                        if (eModule == CEnumerator.Modules.MINUTES_OF_MEETING)
                        {
                            sRetVal = "TASK";
                        }
                        else if (eModule == CEnumerator.Modules.SECURITY)
                        {
                            sRetVal = ((int)CEnumerator.Objects_MOM.TASK).ToString();
                        }
                        else
                        {
                            sRetVal = "TSK";
                        }
                        break;

                    case CEnumerator.Objects.PART:
                        if (eModule == CEnumerator.Modules.WORK_PACKAGE)
                        {
                            sRetVal = "Part";
                        }
                        else if (eModule == CEnumerator.Modules.SECURITY)
                        {
                            sRetVal = ((int)CEnumerator.Objects_MOM.Part).ToString();
                        }
                        else
                        {
                            sRetVal = "PRT";
                        }
                        break;

                    // CHANGE_PROPOSAL has no SECURITY case, so a security caller gets DCR here.
                    case CEnumerator.Objects.CHANGE_PROPOSAL:
                        if (eModule == CEnumerator.Modules.MINUTES_OF_MEETING)
                            sRetVal = "CR";
                        else if (eModule == CEnumerator.Modules.WORK_PACKAGE)
                            sRetVal = "Change Proposal";
                        else
                            sRetVal = "DCR";

                        break;

                    case CEnumerator.Objects.CHANGE_NOTE:
                        if (eModule == CEnumerator.Modules.MINUTES_OF_MEETING)
                            sRetVal = "CN";
                        else
                            sRetVal = "DCN";

                        break;

                    // Only the PROJECTS module gets the digit 1, which GetObjectTypeId does not
                    // recognise. Minutes-of-meeting callers get PROJECT, and every other module
                    // gets PJT.
                    case CEnumerator.Objects.PROJECT:
                        if (eModule == CEnumerator.Modules.MINUTES_OF_MEETING)
                        {
                            sRetVal = "PROJECT";
                        }
                        else if (eModule == CEnumerator.Modules.PROJECTS)
                        {
                            sRetVal = "1";
                        }
                        else
                        {
                            sRetVal = "PJT";
                        }
                        break;

                    case CEnumerator.Objects.WBS:
                        sRetVal = "WBS";
                        break;

                    case CEnumerator.Objects.MASTERS:
                        sRetVal = "MST";
                        break;

                    // Only SECURITY gets a number here. Every other module, minutes of meeting
                    // included, gets BOM.
                    case CEnumerator.Objects.ProductStructure:
                        if (eModule == CEnumerator.Modules.SECURITY)
                        {
                            sRetVal = ((int)CEnumerator.Objects_MOM.ProductStructure).ToString();
                        }
                        else
                        {
                            sRetVal = "BOM";
                        }
                        break;

                    case CEnumerator.Objects.MinutesOfMeeting:
                        sRetVal = "MOM";
                        break;

                    // USER and UserRoleUpdate leave the result empty. So do Inspection,
                    // SITE_ISSUE, DEFECT, RModule, RModuleReference, RModuleImplementation and
                    // RReqirement below.
                    case CEnumerator.Objects.USER:
                    case CEnumerator.Objects.UserRoleUpdate:
                        break;

                    case CEnumerator.Objects.Workflow:
                        sRetVal = "WFL";
                        break;

                    case CEnumerator.Objects.Transmittal:
                        sRetVal = "TRN";
                        break;

                    case CEnumerator.Objects.TimeSheet:
                        sRetVal = "TST";
                        break;

                    case CEnumerator.Objects.Inspection:
                        break;

                    case CEnumerator.Objects.Reports:
                        sRetVal = "RPT";
                        break;

                    case CEnumerator.Objects.CertificationBreakDownStructure:
                        sRetVal = "CBS";
                        break;

                    case CEnumerator.Objects.Ideation:
                        sRetVal = "WBG";
                        break;

                    case CEnumerator.Objects.SITE_ISSUE:
                        break;

                    case CEnumerator.Objects.RULE_FOR_TASK:
                        sRetVal = "TSKRULE";
                        break;

                    // TRIGGERS shares the MOM code with MinutesOfMeeting, so GetObjectTypeId maps
                    // it back as MinutesOfMeeting and the two cannot be told apart from the code
                    // alone.
                    case CEnumerator.Objects.TRIGGERS:
                        sRetVal = "MOM";
                        break;

                    // Cost is coded DBD, and GetObjectTypeId accepts both DBD and DashBoard for
                    // Cost.
                    case CEnumerator.Objects.Cost:
                        sRetVal = "DBD";
                        break;

                    case CEnumerator.Objects.DEFECT:
                        break;

                    case CEnumerator.Objects.RModule:
                        break;

                    case CEnumerator.Objects.RModuleReference:
                        break;

                    case CEnumerator.Objects.RModuleImplementation:
                        break;
                    case CEnumerator.Objects.RReqirement:
                        break;
                    case CEnumerator.Objects.FactoryOrder:
                        sRetVal = "FO1";
                        break;

                    case CEnumerator.Objects.PersonalFolder:
                        sRetVal = "PLF";
                        break;

                    case CEnumerator.Objects.Enquiry:
                        sRetVal = "ENQ";
                        break;

                    case CEnumerator.Objects.TRANSACTION_QUEUE:
                        sRetVal = "TRQ";
                        break;
                }
            }
            finally
            {
            }

            return sRetVal;
        }

        /// <summary>
        /// Get the Object Type of the Object
        /// </summary>
        /// <param name="sObjTypeCode"></param>
        /// <returns></returns>
        public static int GetObjectTypeId(string sObjTypeCode)
        {
            // Reverses GetObjectTypeCode for the codes and long names listed below. A C# string
            // switch compares exactly, so the casing must match: DOC, DOCUMENT and Document map to
            // DOCUMENT, but document returns -1. Unknown text and null also return -1, since a
            // null string matches no case label.
            int iRetVal = -1;

            try
            {
                switch (sObjTypeCode)
                {
                    case "DOC":
                    case "DOCUMENT":
                    case "Document":
                        iRetVal = (int)CEnumerator.Objects.DOCUMENT;
                        break;

                    case "TSK":
                    case "TASK":
                    case "Task":
                        iRetVal = (int)CEnumerator.Objects.TASK;
                        break;

                    case "PRT":
                    case "Part":
                        iRetVal = (int)CEnumerator.Objects.PART;
                        break;

                    case "DCR":
                    case "Change Request":
                    case "ChangeRequest":
                        iRetVal = (int)CEnumerator.Objects.CHANGE_PROPOSAL;
                        break;

                    case "DCN":
                    case "Change Note":
                    case "ChangeNote":
                        iRetVal = (int)CEnumerator.Objects.CHANGE_NOTE;
                        break;

                    case "PJT":
                    case "PROJECT":
                    case "Project":
                        iRetVal = (int)CEnumerator.Objects.PROJECT;
                        break;

                    case "WBS":
                    case "WorkBreakdownStructure":
                        iRetVal = (int)CEnumerator.Objects.WBS;
                        break;

                    case "MST":
                    case "Masters":
                        iRetVal = (int)CEnumerator.Objects.MASTERS;
                        break;

                    case "BOM":
                    case "ProductStructure":
                        iRetVal = (int)CEnumerator.Objects.ProductStructure;
                        break;

                    case "MOM":
                    case "MinutesOfMeeting":
                        iRetVal = (int)CEnumerator.Objects.MinutesOfMeeting;
                        break;

                    case "WFL":
                    case "Workflow":
                        iRetVal = (int)CEnumerator.Objects.Workflow;
                        break;

                    case "TRN":
                    case "Transmittal":
                        iRetVal = (int)CEnumerator.Objects.Transmittal;
                        break;

                    case "TST":
                    case "TimeSheet":
                        iRetVal = (int)CEnumerator.Objects.TimeSheet;
                        break;

                    case "NON":
                        iRetVal = (int)CEnumerator.Objects.None;
                        break;

                    case "RPT":
                    case "Reports":
                        iRetVal = (int)CEnumerator.Objects.Reports;
                        break;

                    case "CBS":
                    case "CertificationBreakdownStructure":
                        iRetVal = (int)CEnumerator.Objects.CertificationBreakDownStructure;
                        break;

                    case "WBG":
                    case "Ideation":
                        iRetVal = (int)CEnumerator.Objects.Ideation;
                        break;

                    // GetObjectTypeCode never produces MAT, Submittal, Package, FileManager or the
                    // issue, snag, safety, quality and risk names below.
                    case "MAT":
                        iRetVal = (int)CEnumerator.Objects.Materials;
                        break;

                    case "DBD":
                    case "DashBoard":
                        iRetVal = (int)CEnumerator.Objects.Cost;
                        break;

                    case "FO1":
                    case "FactoryOrder":
                        iRetVal = (int)CEnumerator.Objects.FactoryOrder;
                        break;

                    case "PLF":
                    case "PersonalFolder":
                        iRetVal = (int)CEnumerator.Objects.PersonalFolder;
                        break;

                    case "ENQ":
                        iRetVal = (int)CEnumerator.Objects.Enquiry;
                        break;

                    case "Submittal":
                        iRetVal = (int)CEnumerator.Objects.Submittal;
                        break;

                    case "Package":
                        iRetVal = (int)CEnumerator.Objects.Packages;
                        break;

                    // MTG is a second short code for MinutesOfMeeting, alongside MOM;
                    // GetObjectTypeCode emits only MOM.
                    case "MTG":
                        iRetVal= (int)CEnumerator.Objects.MinutesOfMeeting;
                        break;


                    case "FileManager":
                    case "File Manager":
                        iRetVal = (int)CEnumerator.Objects.UserFolder;
                        break;

                    case "IssueList":
                        iRetVal = (int)CEnumerator.Objects.SafetyIssue;
                        break;
                    
                    case "SnagList":
                    case "SnagGroup":
                        iRetVal = (int)CEnumerator.Objects.SnagGroup;
                        break;
                    
                    case "NCRSafety":
                    case "IssueGroup":
                        iRetVal = (int)CEnumerator.Objects.SafetyInspectionGroup;
                        break;
                    
                    case "NCRQuality":
                    case "NCRQualityGroup":
                        iRetVal = (int)CEnumerator.Objects.QualityNoteGroup;
                        break;

                    case "Risk":
                    case "RiskRegister":
                        iRetVal = (int)CEnumerator.Objects.RISK;
                        break;

                    case "TRQ":
                        iRetVal = (int)CEnumerator.Objects.TRANSACTION_QUEUE;
                        break;
                }
            }
            finally
            {
            }

            return iRetVal;
        }

        [Obsolete]
        public static int GetSecurityObjectType(CEnumerator.Objects eObjectType)
        {
            // Translates an object type into the matching Objects_SEC value. The default label
            // sits first, which does not change how C# matches: any type not listed below returns
            // -1. The method carries the Obsolete attribute, so every call site is flagged with a
            // warning.
            int iRetVal = -1;

            try
            {
                switch (eObjectType)
                {
                    default:
                        break;

                    case CEnumerator.Objects.DOCUMENT:
                        iRetVal = (int)CEnumerator.Objects_SEC.DOCUMENT;
                        break;

                    case CEnumerator.Objects.PROJECT:
                        iRetVal = (int)CEnumerator.Objects_SEC.PROJECT;
                        break;

                    case CEnumerator.Objects.WBS:
                        iRetVal = (int)CEnumerator.Objects_SEC.WORK_BREAKDOWN_STRUCTURE;
                        break;

                    case CEnumerator.Objects.MASTERS:
                        iRetVal = (int)CEnumerator.Objects_SEC.MASTERS;
                        break;

                    case CEnumerator.Objects.TASK:
                        iRetVal = (int)CEnumerator.Objects_SEC.TASK;
                        break;

                    case CEnumerator.Objects.PART:
                        iRetVal = (int)CEnumerator.Objects_SEC.PART;
                        break;

                    case CEnumerator.Objects.CHANGE_PROPOSAL:
                        iRetVal = (int)CEnumerator.Objects_SEC.CHANGE_REQUEST;
                        break;

                    case CEnumerator.Objects.CHANGE_NOTE:
                        iRetVal = (int)CEnumerator.Objects_SEC.CHANGE_NOTE;
                        break;

                    case CEnumerator.Objects.Workflow:
                        iRetVal = (int)CEnumerator.Objects_SEC.Workflow;
                        break;

                    case CEnumerator.Objects.Reports:
                        iRetVal = (int)CEnumerator.Objects_SEC.Reports;
                        break;

                    case CEnumerator.Objects.MinutesOfMeeting:
                        iRetVal = (int)CEnumerator.Objects_SEC.MINUTES_OF_MEETING;
                        break;

                    case CEnumerator.Objects.Transmittal:
                        iRetVal = (int)CEnumerator.Objects_SEC.TRANSMITTAL;
                        break;

                    case CEnumerator.Objects.TimeSheet:
                        iRetVal = (int)CEnumerator.Objects_SEC.TimeSheet;
                        break;

                    case CEnumerator.Objects.CertificationBreakDownStructure:
                        iRetVal = (int)CEnumerator.Objects_SEC.CERTIFICATION_BREAK_DOWN_STRUCTURE;
                        break;

                    case CEnumerator.Objects.ProductStructure:
                        iRetVal = (int)CEnumerator.Objects_SEC.PRODUCT_STRUCTURE;
                        break;

                    case CEnumerator.Objects.Ideation:
                        iRetVal = (int)CEnumerator.Objects_SEC.IDEATION;
                        break;

                    case CEnumerator.Objects.Cost:
                        iRetVal = (int)CEnumerator.Objects_SEC.Cost;
                        break;

                    case CEnumerator.Objects.FactoryOrder:
                        iRetVal = (int)CEnumerator.Objects_SEC.FactoryOrder;
                        break;

                    case CEnumerator.Objects.PersonalFolder:
                        iRetVal = (int)CEnumerator.Objects_SEC.PersonalFolder;
                        break;
                }
            }
            finally
            {
            }

            return iRetVal;
        }
        

        /// <summary>
        /// To Make the Query for querying the table with count filter
        /// </summary>
        /// <param name="sTableName"></param>
        /// <param name="oDsFilterDefinition"></param>
        /// <returns></returns>
        public static string MakeSQL(string sTableName, DataSet oDsFilterDefinition)
        {
            // Builds SELECT COUNT(1) FROM table WHERE ..., with one condition per row of the
            // filter table, joined by AND. The filter table must have exactly three columns,
            // FieldName, DataType and Value, so a four-column set from MakeParm is refused with
            // DBMANAGER message 11. A blank table name throws message 12 first.
            string sSQL = string.Empty;
            StringBuilder sbBuilder = null;
            int iRowCount = 0;

            try
            {
                if (sTableName.Trim().Length == 0)
                    throw new NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.DBMANAGER, 12, null, 1));

                sSQL = "SELECT COUNT(1) FROM " + sTableName + " WHERE ";
                if (oDsFilterDefinition != null && oDsFilterDefinition.Tables.Count > 0 && oDsFilterDefinition.Tables[0].Columns.Count == 3 && oDsFilterDefinition.Tables[0].Columns.Contains("FieldName") && oDsFilterDefinition.Tables[0].Columns.Contains("DataType") && oDsFilterDefinition.Tables[0].Columns.Contains("Value"))
                {
                    // With zero rows the builder stays empty and the statement ends in a bare
                    // WHERE.
                    iRowCount = oDsFilterDefinition.Tables[0].Rows.Count;
                    
                    sbBuilder = new StringBuilder();
                    for (int iRow = 0; iRow < iRowCount; iRow++)
                    {
                        // AND is added only once the builder already holds a condition, so it
                        // falls only between conditions.
                        if(sbBuilder.Length > 0) sbBuilder.Append(" AND ");
                        sbBuilder.Append(oDsFilterDefinition.Tables[0].Rows[iRow]["FieldName"].ToString());
                        // Value text reading null in any casing becomes IS NULL rather than =
                        // NULL, which matches no row in SQL. An empty Value gets no such
                        // treatment.
                        if (string.Compare(oDsFilterDefinition.Tables[0].Rows[iRow]["Value"].ToString(), "NULL", true) == 0)
                        {
                            sbBuilder.Append(" IS NULL ");
                        }
                        else
                        {
                            sbBuilder.Append(" = ");
                            // Strings and dates are wrapped in the marker and get no N prefix;
                            // quotes in the value are doubled later, when the result passes
                            // through GetSQL's parameter list. Dates are written as their Value
                            // text, without reformatting, and other types go in bare. (Code,
                            // string, A1) and (Deleted, int, 0) on T give SELECT COUNT(1) FROM T
                            // WHERE Code = *_NCS_SINGLE_QUOTES_*A1*_NCS_SINGLE_QUOTES_* AND
                            // Deleted = 0.
                            if (Convert.ToInt32(oDsFilterDefinition.Tables[0].Rows[iRow]["DataType"]) == (int)CEnumerator.DBManager.DataTypes.dbSTRING
                                || Convert.ToInt32(oDsFilterDefinition.Tables[0].Rows[iRow]["DataType"]) == (int)CEnumerator.DBManager.DataTypes.dbDATETIME)
                                sbBuilder.Append("*_NCS_SINGLE_QUOTES_*");
                            sbBuilder.Append(oDsFilterDefinition.Tables[0].Rows[iRow]["Value"].ToString());
                            if (Convert.ToInt32(oDsFilterDefinition.Tables[0].Rows[iRow]["DataType"]) == (int)CEnumerator.DBManager.DataTypes.dbSTRING
                                || Convert.ToInt32(oDsFilterDefinition.Tables[0].Rows[iRow]["DataType"]) == (int)CEnumerator.DBManager.DataTypes.dbDATETIME)
                                sbBuilder.Append("*_NCS_SINGLE_QUOTES_*");
                        }

                    }

                    sSQL = sSQL + sbBuilder.ToString();
                }
                else
                {
                    throw new NucleusException(CMsgManager.GetMessage(CEnumerator.Modules.DBMANAGER, 11, null, 1));
                }

            }
            finally
            {
                sbBuilder = null;
            }

            // The method has no catch, so exceptions from the guards, and InvalidCastException
            // from a DBNull DataType, reach the caller unwrapped.
            return sSQL;
        }
    }
}
