/*
 * Supplies the SQL Server command text for the checklist feature: checklist definitions and items,
 * rules and their criteria, assignments to documents and tasks, triggers with their details, users
 * and attachments, and the workflow routing data those triggers hang on. A single static method
 * maps an integer index to one template string: selects sit at 1–89, updates at 1001–1020, deletes
 * at 2001–2044 and one insert at 3001. Templates keep numbered {n} markers for the caller to fill
 * with ids, comma lists, column names or whole clause fragments, while enum values and one
 * object-type code are baked in as number or text literals when the string is built. Nothing here
 * opens a connection or runs a command. Many delete templates find their rows by joining through
 * headers or item trees that other templates remove, so the order in which callers run them
 * decides what gets deleted.
 */
using Wrench_Shared;

namespace BelvaVia
{
    /// <summary>
    /// Holds no state of its own, so each call rebuilds the requested text from literals plus the
    /// current enum values; two calls with the same index give the same string unless
    /// CSQLManager.GetObjectTypeCode returns something different between them.
    /// </summary>
    internal static class CChecklist
    {
        /// <summary>
        /// Returns the template for iIndex, or string.Empty when no case matches. The returned text
        /// still carries its {n} markers: quoted markers such as '{2}' take raw text between SQL
        /// quotes, bare markers take numbers, comma lists, column names or clause fragments, and a
        /// trailing fragment marker must be empty or begin with AND or OR to keep the WHERE clause
        /// valid.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // Starts empty so that an index with no matching case falls through the switch and is
            // returned as string.Empty.
            string sSQL = string.Empty;
            // There is no catch block, so an exception thrown while building a template, for
            // example from CSQLManager.GetObjectTypeCode in cases 39 and 40, reaches the caller
            // unchanged.
            try
            {
                // Indexes group by statement kind: 1 to 89 read data, 1001 to 1020 update rows,
                // 2001 to 2044 delete rows and 3001 inserts; the same marker number can mean a
                // different thing in each case, so each case states its own marker meanings.
                switch (iIndex)
                {
                    #region Selection Query
                    // Reads the NEXT_* counter columns with no WHERE clause, so every row of
                    // COUNTERS_CHECKLIST comes back and the caller picks the row it works with.
                    case 1:
                        sSQL = "SELECT COUNTERS_CHECKLIST_ID,NEXT_CHECKLIST_ITEM_ID,NEXT_RULE_ID,NEXT_RULE_DETAIL_ID,NEXT_RULE_DETAIL_FILTER_ID," +
                            "NEXT_CHECKLIST_ASSIGN_ID,NEXT_CHECKLIST_ACTIVATION_ID,NEXT_OPERATION_LOG_ID,NEXT_RULE_DETAIL_FILTER_ID,NEXT_CHECKLIST_TRIGGER_ID " +
                            "FROM COUNTERS_CHECKLIST";
                        break;

                    // Finds the highest SL_NO among items of checklist {0} under parent {1}.
                    // ISNULL maps a null PARENT_ITEM_ID to 0, so passing 0 for {1} targets
                    // top-level items; MAX over no rows still returns one row whose MAX_SL_NO is
                    // NULL.
                    case 2: //CounterQueries
                        sSQL = "SELECT MAX(SL_NO) MAX_SL_NO FROM CHECKLIST_ITEM_DETAILS WHERE CHECKLIST_ID = {0} AND ISNULL(PARENT_ITEM_ID,0) = {1}";
                        break;

                    // Same as case 2 but across the whole checklist regardless of parent, giving
                    // the largest SL_NO in checklist {0}, or NULL when it has no items.
                    case 3: //CounterQueries
                        sSQL = "SELECT MAX(SL_NO) MAX_SL_NO FROM CHECKLIST_ITEM_DETAILS WHERE CHECKLIST_ID = {0}";
                        break;

                    // Walks the item tree downward from item {0} with a recursive CTE and returns
                    // the largest SL_NO in that subtree, the starting item included. Example: item
                    // 10 with SL 2 has children 11 (SL 3) and 12 (SL 4), and 12 has child 13 (SL
                    // 5); the CTE yields 2, 3, 4, 5 and the result is 5. A parent loop in the data
                    // would stop the query at SQL Server's default recursion limit of 100.
                    case 4: //CounterQueries
                        sSQL = "WITH CHILD_TREE (CHECKLIST_ITEM_ID,PARENT_ITEM_ID,SL_NO)AS" +
                                "\r\n                                (" +
                                "\r\n                                    SELECT CHECKLIST_ITEM_ID,PARENT_ITEM_ID,SL_NO FROM CHECKLIST_ITEM_DETAILS WHERE CHECKLIST_ITEM_ID = {0}" +
                                "\r\n                                    UNION ALL " +
                                "\r\n                                    SELECT CID.CHECKLIST_ITEM_ID,CID.PARENT_ITEM_ID,CID.SL_NO FROM CHECKLIST_ITEM_DETAILS CID " +
                                "\r\n                                    INNER JOIN CHILD_TREE CIDT ON CIDT.CHECKLIST_ITEM_ID = CID.PARENT_ITEM_ID" +
                                "\r\n                                )" +
                                "\r\n                                SELECT MAX(SL_NO) AS MAX_SL_NO FROM CHILD_TREE";
                        break;

                    case 5: 
                        sSQL = "";
                        break;

                    // Always returns exactly one row with EXIST 1 or 0, so the caller can read a
                    // single value; the item level code {1} sits between quotes and is compared as
                    // text within checklist {0}.
                    case 6://to check if the item exists
                        sSQL = "IF EXISTS (SELECT TOP 1  1 EXIST  FROM CHECKLIST_ITEM_DETAILS WHERE CHECKLIST_ID = {0} AND ITEM_LEVEL_CODE ='{1}') " +
                            "\r\n                                  SELECT 1 AS EXIST ELSE SELECT 0 AS EXIST";
                        break;

                    // Same check as case 6 but skips item {1}, so an item being edited is not
                    // reported as clashing with its own unchanged level code. Example: item 7
                    // keeps code 'A'; passing {1} = 7 returns 0 unless another item of the
                    // checklist also uses 'A'.
                    case 7://to check if the item edited exists
                        sSQL = "IF EXISTS (SELECT TOP 1 1 EXIST FROM CHECKLIST_ITEM_DETAILS WHERE CHECKLIST_ID = {0} AND CHECKLIST_ITEM_ID <> {1}  AND ITEM_LEVEL_CODE = '{2}') " +
                            "\r\n                                 SELECT 1 AS EXIST ELSE SELECT 0 AS EXIST";
                        break;

                    // Lists items in SL_NO order; the label falls back to the check point master
                    // description when the item has none. WHERE 1=1 lets {0} be empty to list
                    // every item, or carry AND clauses over the CID and CPM aliases.
                    case 8://GetItemDetails
                        sSQL = "SELECT\t\tISNULL(CID.ITEM_DESCRIPTION,CPM.CHECK_POINT_DESCRIPTION) ITEM_DESCRIPTION, CID.ITEM_TYPE, CID.CHECKLIST_ID" +
                                "\r\n                                            , CID.CHECKLIST_ITEM_ID, CID.PARENT_ITEM_ID, CID.CHECK_POINT_ID, CID.ITEM_LEVEL, CID.SL_NO" +
                                "\r\n                                FROM\t\tCHECKLIST_ITEM_DETAILS CID " +
                                "\r\n                                LEFT JOIN\tCHECK_POINT_MASTER CPM " +
                                "\r\n\t\t\t                                ON CID.CHECK_POINT_ID = CPM.CHECK_POINT_ID WHERE 1=1 {0} ORDER BY CID.SL_NO";
                        break;

                    // Returns header, footer and recurring type of checklist {0} together with
                    // item columns; the inner join returns no row at all when no item row
                    // satisfies its ON condition.
                    case 9: //GetMasterData
                        sSQL = "SELECT\t\tCM.CHECKLIST_ID,CID.CHECKLIST_ITEM_ID" +
                                "\r\n                                            ,CM.CHECKLIST_HEADER,CM.CHECKLIST_FOOTER " +
                                "\r\n\t\t\t                                ,CID.ITEM_DESCRIPTION,CID.ITEM_TYPE,CM.RECURRING_TYPE" +
                                "\r\n                                FROM\t\tCHECKLIST_MASTER CM " +
                                "\r\n                                INNER JOIN\tCHECKLIST_ITEM_DETAILS CID ON CM.CHECKLIST_ID = CID.CHECKLIST_ITEM_ID" +
                                "\r\n                                WHERE\t\tCM.CHECKLIST_ID = {0}";
                        break;

                    // Lists every item of checklist {0} with level code, SL_NO and remarks,
                    // without ordering; the label again falls back from the item's own description
                    // to the check point master text.
                    case 10: //ItemDetail-Selection
                        sSQL = "SELECT\t\tISNULL(CID.ITEM_DESCRIPTION, CPM.CHECK_POINT_DESCRIPTION) ITEM_DESCRIPTION,CID.ITEM_TYPE" +
                            "\r\n\t\t\t                                , CID.CHECKLIST_ID, CID.CHECKLIST_ITEM_ID, CID.PARENT_ITEM_ID" +
                            "\r\n\t\t\t                                , CID.CHECK_POINT_ID,CID.ITEM_LEVEL,CID.ITEM_LEVEL_CODE,CID.SL_NO,CID.ITEM_REMARKS\t\t" +
                            "\r\n                                FROM\t\tCHECKLIST_ITEM_DETAILS CID " +
                            "\r\n                                LEFT JOIN\tCHECK_POINT_MASTER CPM " +
                            "\r\n\t\t\t                                ON CID.CHECK_POINT_ID = CPM.CHECK_POINT_ID" +
                            "\r\n                                WHERE\t\tCID.CHECKLIST_ID = {0}";
                        break;

                    // Same columns as case 10 but selects items by id; {0} must be a non-empty
                    // comma list, since IN () is a syntax error in SQL Server.
                    case 11:
                        sSQL = "SELECT\t\tISNULL(CID.ITEM_DESCRIPTION, CPM.CHECK_POINT_DESCRIPTION) ITEM_DESCRIPTION,CID.ITEM_TYPE" +
                            "\r\n\t\t\t                                , CID.CHECKLIST_ID, CID.CHECKLIST_ITEM_ID, CID.PARENT_ITEM_ID" +
                            "\r\n\t\t\t                                , CID.CHECK_POINT_ID,CID.ITEM_LEVEL,CID.ITEM_LEVEL_CODE,CID.SL_NO,CID.ITEM_REMARKS\t\t\t" +
                            "\r\n                                FROM\t\tCHECKLIST_ITEM_DETAILS CID " +
                            "\r\n                                LEFT JOIN\tCHECK_POINT_MASTER CPM " +
                            "\r\n\t\t\t                                ON CID.CHECK_POINT_ID = CPM.CHECK_POINT_ID" +
                            "\r\n\t\t\t                    WHERE\t\tCID.CHECKLIST_ITEM_ID IN ({0})";
                        break;

                    // Lists every user group link of checklist {0}'s items; INHERITED_FROM_ITEM_ID
                    // tells links copied down from an ancestor (see 3001) from links set on the
                    // item itself.
                    case 12: //GetUserGroup
                        sSQL = "SELECT\t\tCUGL.CHECKLIST_ITEM_ID,CUGL.GROUP_CODE,CUGL.INHERITED_FROM_ITEM_ID " +
                            "\r\n\t\t\t                    FROM\t\tCHECKLIST_USER_GROUP_LINK CUGL" +
                            "\r\n                                INNER JOIN  CHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CUGL.CHECKLIST_ITEM_ID" +
                            "\r\n\t\t\t                    WHERE\t\tCID.CHECKLIST_ID = {0}";
                        break;

                    // Same link columns as case 12 but for an explicit, non-empty comma list of
                    // item ids in {0}.
                    case 13: //GetUserGroup
                        sSQL = "SELECT\t\tCUGL.CHECKLIST_ITEM_ID" +
                            "\r\n\t\t\t\t\t\t                    ,CUGL.GROUP_CODE,CUGL.INHERITED_FROM_ITEM_ID " +
                            "\r\n\t\t\t                    FROM\t\tCHECKLIST_USER_GROUP_LINK CUGL" +
                            "\r\n\t\t\t                    WHERE\t\tCUGL.CHECKLIST_ITEM_ID IN ({0})";
                        break;

                    case 14:
                        sSQL = "";
                        break;

                    // Lists rule headers of checklist {0}; {1} may add AND clauses over CRH.
                    // IS_FILTER_EXIST is 1 when at least one CHECKLIST_RULE_FILTER row names the
                    // rule and 0 otherwise, computed per row through the EXISTS subquery.
                    case 15://Rule Selection From RuleMaster
                        sSQL =  "SELECT\t    CRH.RULE_ID,RULE_NAME,RULE_TYPE,CHECKLIST_ID,RULE_TEXT" +
                                "\r\n                                            ,RECURRING_TYPE,OBJECT_TYPE, VALIDATE_EVENT ," +
                                "\r\n                                            CASE WHEN EXISTS (SELECT TOP 1 RULE_ID FROM CHECKLIST_RULE_FILTER CRF WHERE  CRF.RULE_ID=CRH.RULE_ID) THEN 1 ELSE 0 END IS_FILTER_EXIST" +
                                "\r\n                                FROM CHECKLIST_RULE_HEADER CRH" +
                                "\r\n                                WHERE CHECKLIST_ID = {0} {1}";
                        break;

                    //RuleCriteria
                    case 16:
                        // When CP.FIELD_TYPE is 3, LOV_TYPE becomes 1 and the shown value is the
                        // list entry whose LOV_INT_VALUE, cast to text, equals the stored
                        // PROPERTY_VALUE; a stored '4' matches LOV_INT_VALUE 4. Otherwise the raw
                        // PROPERTY_VALUE is shown. In the custom half the display value falls back
                        // to PROPERTY_VALUE when no CUSTOM_LOV_MSTR row matches.
                        sSQL =  "SELECT\t\tCRD.RULE_DETAIL_ID,CRH.CHECKLIST_ID,CRD.RULE_ID,CRD.CONDITION1,CRD.CONDITION2" +
                                "\r\n\t\t\t                                                ,CRD.PROPERTY_ID,CRD.OPERATOR,CRD.PROPERTY_VALUE,CRD.PROPERTY_KEY_VALUE" +
                                "\r\n\t\t\t                                                ,CRD.CONDITION3,CRD.PROPERTY_TYPE,CRD.SL_NO ,CP.{2} DESCRIPTION,CP.FIELD_TYPE" +
                                "\r\n\t\t\t                                                ,OP.DATA_TYPE, OP.FIELD_NAME, CRH.RULE_TYPE, CRH.OBJECT_TYPE,CASE WHEN CP.FIELD_TYPE = 3 THEN 1 ELSE NULL END LOV_TYPE" +
                                "\r\n\t\t\t                                                ,CASE WHEN CP.FIELD_TYPE = 3 THEN CPLV.LOV_VALUE ELSE CRD.PROPERTY_VALUE END DESCRIPTION_DISPLAY" +
                                "\r\n                                                FROM\t    CHECKLIST_RULE_HEADER CRH \t" +
                                "\r\n                                                INNER JOIN\tCHECKLIST_RULE_DETAILS CRD ON CRH.RULE_ID = CRD.RULE_ID" +
                                "\r\n                                                LEFT JOIN\tCHECKLIST_PROPERTIES CP ON CP.PROPERTY_ID = CRD.PROPERTY_ID" +
                                "\r\n                                                LEFT JOIN\tOBJECT_PROPERTIES OP ON OP.PROPERTY_ID = CRD.PROPERTY_ID" +
                                "\r\n                                                LEFT JOIN\tCHECKLIST_PROPERTY_LOV CPLV ON CPLV.CHECKLIST_PROPERTY_ID = CP.CHECKLIST_PROPERTY_ID  AND cast(CPLV.LOV_INT_VALUE as nvarchar)= CRD.PROPERTY_VALUE  " +
                                "\r\n                                                WHERE\t\tCRD.PROPERTY_TYPE =" + (int)Wrench_Shared.CEnumerator.PropertyTypes.OBJECT + " AND CRH.CHECKLIST_ID = {0} {1} " +
                                "\r\n" +
                                "\r\n                                                UNION ALL" +
                                "\r\n" +
                                "\r\n                                                 SELECT\t\tCRD.RULE_DETAIL_ID,CRH.CHECKLIST_ID,CRD.RULE_ID,CRD.CONDITION1,CRD.CONDITION2" +
                                "\r\n\t\t\t                                                ,CRD.PROPERTY_ID,CRD.OPERATOR,CRD.PROPERTY_VALUE,CRD.PROPERTY_KEY_VALUE" +
                                "\r\n\t\t\t                                                ,CRD.CONDITION3,CRD.PROPERTY_TYPE,CRD.SL_NO ,CCM.CHAR_NAME DESCRIPTION,NULL FIELD_TYPE" +
                                "\r\n\t\t\t                                                ,CCM.DATA_TYPE,COL.FIELD_NAME, CRH.RULE_TYPE, CRH.OBJECT_TYPE,CCM.LOV_TYPE " +
                                "\r\n\t\t\t                                                , ISNULL(CLM.LOV_DISPLAY,CRD.PROPERTY_VALUE)DESCRIPTION_DISPLAY" +
                                "\r\n                                                FROM\t\tCHECKLIST_RULE_DETAILS CRD " +
                                "\r\n                                                INNER JOIN\tCHECKLIST_RULE_HEADER CRH ON CRD.RULE_ID = CRH.RULE_ID   " +
                                "\r\n                                                INNER JOIN\tCUSTOM_CHAR_MSTR CCM ON CCM.CHAR_ID = CRD.PROPERTY_ID" +
                                "\r\n\t\t                                        INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=CRH.OBJECT_TYPE AND " +
                                "\r\n\t\t\t\t\t\t\t\t\t                                        CCM.CHAR_ID=COL.CHAR_ID" +
                                "\r\n                                                LEFT JOIN\tCUSTOM_LOV_MSTR CLM ON CLM.CHAR_ID = CCM.CHAR_ID AND CAST(CLM.LOV_ID AS NVARCHAR) = CRD.PROPERTY_VALUE AND CRD.PROPERTY_TYPE =  2" +
                                "\r\n                                                WHERE\t\tCRD.PROPERTY_TYPE =" + (int)Wrench_Shared.CEnumerator.PropertyTypes.CUSTOMFIELD + " AND CRH.CHECKLIST_ID = {0} {1}" +
                                "\r\n                                                ORDER BY RULE_ID,SL_NO";
                        break;

                    //RuleCriteria-ForRuleEngine
                    case 17:
                        // Returns the raw criteria rows of rule {0} with no joins and no ordering;
                        // the caller sorts by SL_NO if it needs the stored order.
                        sSQL = "SELECT\t\tRULE_DETAIL_ID,CHECKLIST_ID,RULE_ID,CONDITION1,CONDITION2" +
                                "\r\n\t\t\t                                ,PROPERTY_ID,OPERATOR,PROPERTY_VALUE,PROPERTY_KEY_VALUE,CONDITION3" +
                                "\r\n\t\t\t                                ,PROPERTY_TYPE,SL_NO " +
                                "\r\n                                FROM\t\tCHECKLIST_RULE_DETAILS" +
                                "\r\n                                WHERE\t\tRULE_ID = {0}";
                        break;

                    case 18: //GetRuleType
                        // Looks up the owning checklist and the rule type of rule {0}; no row
                        // comes back when the rule id does not exist.
                        sSQL = "SELECT\t\tCRH.CHECKLIST_ID, CRH.RULE_TYPE " +
                                "\r\n                                FROM\t\tCHECKLIST_RULE_HEADER CRH" +
                                "\r\n                                WHERE\t\tCRH.RULE_ID = {0}";
                        break;

                    //RuleFilterMapping
                    case 19:
                        // Lists the items each rule of checklist {0} is filtered to, with item
                        // label, type and parent; {1} may add AND clauses over CRH, CRDF, CID or
                        // CPM. Inner joins drop filter rows whose item no longer exists.
                        sSQL = "SELECT\t\tCRH.CHECKLIST_ID,CRH.RULE_ID" +
                                "\r\n\t\t\t\t                            ,CRDF.CHECKLIST_ITEM_ID,CRDF.INHERITED_FROM_ITEM_ID " +
                                "\r\n                                            ,ISNULL(CID.ITEM_DESCRIPTION,CPM.CHECK_POINT_DESCRIPTION) ITEM_DESCRIPTION,CID.ITEM_TYPE,CID.PARENT_ITEM_ID" +
                                "\r\n                                FROM\t\tCHECKLIST_RULE_HEADER CRH" +
                                "\r\n                                INNER JOIN\tCHECKLIST_RULE_FILTER CRDF ON CRH.RULE_ID = CRDF.RULE_ID" +
                                "\r\n\t\t\t\t\t\t\t\tINNER JOIN\tCHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID=CRDF.CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t\t\t\t\t\tLEFT JOIN\tCHECK_POINT_MASTER CPM ON CPM.CHECK_POINT_ID = CID.CHECK_POINT_ID" +
                                "\r\n                                WHERE\t\tCRH.CHECKLIST_ID = {0} {1}";
                        break;

                    case 20:
                        // Single-row 1 or 0 check for a sibling under parent {0}, other than item
                        // {1}, whose description equals the quoted text {2}; siblings are matched
                        // by PARENT_ITEM_ID only, not by checklist.
                        sSQL = "IF EXISTS (SELECT TOP 1 1 EXIST FROM CHECKLIST_ITEM_DETAILS WHERE PARENT_ITEM_ID = {0} AND CHECKLIST_ITEM_ID <> {1}  AND ITEM_DESCRIPTION = '{2}') " +
                            "\r\n                                  SELECT 1 AS EXIST ELSE SELECT 0 AS EXIST";
                        break;

                    // Returns property metadata for conditions supplied in full by {0}, which
                    // follows WHERE directly and so cannot be empty. FIELD_NAME is CP.QUERY when
                    // set, else TABLE_ALIAS + '.' + field, so alias T and field F give T.F; a null
                    // DATA_TYPE is reported as -1 and {1} names the description column.
                    case 21://Property
                        sSQL = "SELECT     ISNULL(CP.QUERY, CP.TABLE_ALIAS +'.'+OP.FIELD_NAME) FIELD_NAME,CP.PROPERTY_ID,ISNULL( OP.DATA_TYPE,-1) DATA_TYPE,CP.TABLE_ALIAS,CP.{1} DESCRIPTION," +
                                    "\r\n                                            OP.FIELD_NAME PROPERTY_NAME,OP.KEY_FIELD_NAME,CASE WHEN CP.FIELD_TYPE = 3 THEN 1 ELSE 0 END LOV_TYPE" +
                                    "\r\n                                FROM        CHECKLIST_PROPERTIES CP " +
                                    "\r\n                                INNER JOIN  OBJECT_PROPERTIES OP ON OP.PROPERTY_ID=CP.PROPERTY_ID " +
                                    "\r\n                                WHERE  {0}     ";
                        break;

                    //RuleList
                    case 22:
                        // The -- after the CHECKLIST_PROPERTIES join comments out only the rest of
                        // that SQL line, because the next piece starts with a line break; dropping
                        // that line break would silently comment out the following joins too.
                        sSQL = "SELECT\t\tCRD.RULE_ID OBJECT_ID,CRD.SL_NO,CRD.PROPERTY_ID,OP.FIELD_NAME PROPERTY_NAME, ISNULL(CP.{2},OP.{1}) " +
                            "\r\n\t\t\t                                PROPERTY_DESCRIPTION," +
                            "\r\n\t\t\t                                CP.TABLE_ALIAS,ISNULL(CP.QUERY, CP.TABLE_ALIAS+'.'+OP.FIELD_NAME) FIELD_NAME,ISNULL( OP.DATA_TYPE,-1) DATA_TYPE," +
                            "\r\n\t\t\t                                CRD.PROPERTY_VALUE,CRD.OPERATOR,CRD.CONDITION1,CRD.CONDITION2,CRD.CONDITION3, 1 PROPERTY_TYPE,CP.FIELD_TYPE ," +
                            "\r\n\t\t\t                                CRD.RULE_DETAIL_ID CRITERIA_ID ,CONVERT(NVARCHAR(10), CP.PROPERTY_ID) CK_PROPERTY_ID, CASE WHEN CP.FIELD_TYPE = 3 THEN 1 ELSE NULL END LOV_TYPE," +
                            "\r\n\t\t\t                                CASE WHEN CP.FIELD_TYPE = 3 THEN CPLV.LOV_VALUE ELSE CRD.PROPERTY_VALUE END PROPERTY_VALUE_DESC," +
                            "\r\n\t\t\t                                CRD.PROPERTY_KEY_VALUE,OP.KEY_FIELD_NAME" +
                            "\r\n                                FROM\t\tCHECKLIST_RULE_DETAILS CRD " +
                            "\r\n                                INNER JOIN\tCHECKLIST_RULE_HEADER PF ON CRD.RULE_ID = PF.RULE_ID   " +
                            "\r\n                                INNER JOIN\tCHECKLIST_PROPERTIES CP ON CP.PROPERTY_ID = CRD.PROPERTY_ID  --AND CP.OBJECT_TYPE = CRD.OBJECT_TYPE" +
                            "\r\n                                INNER JOIN\tOBJECT_PROPERTIES OP ON OP.PROPERTY_ID = CP.PROPERTY_ID" +
                            "\r\n                                LEFT JOIN\tCHECKLIST_PROPERTY_LOV CPLV ON CPLV.CHECKLIST_PROPERTY_ID = CP.CHECKLIST_PROPERTY_ID  AND cast(CPLV.LOV_INT_VALUE as nvarchar)= CRD.PROPERTY_VALUE  " +
                            "\r\n                                WHERE\t\tCRD.RULE_ID = {0} AND CRD.PROPERTY_TYPE =" + (int)Wrench_Shared.CEnumerator.PropertyTypes.OBJECT +
                            "\r\n                                UNION" +
                            "\r\n                                SELECT\t\tCRD.RULE_ID OBJECT_ID,CRD.SL_NO,CRD.PROPERTY_ID,COL.FIELD_NAME PROPERTY_NAME, CCM.CHAR_NAME" +
                            "\r\n\t\t\t                                PROPERTY_DESCRIPTION," +
                            "\r\n\t\t\t                                CASE WHEN CCM.LOV_TYPE = 0 THEN 'CUSTOM_OBJECT_CHAR_DETAILS' ELSE 'CUSTOM_OBJECT_CHAR_DETAILS' END TABLE_ALIAS," +
                            "\r\n\t\t\t                                CASE WHEN CCM.LOV_TYPE = 0 THEN 'CUSTOM_OBJECT_CHAR_DETAILS'+'.'+COL.FIELD_NAME ELSE  'CUSTOM_OBJECT_CHAR_DETAILS'+'.'+COL.FIELD_NAME END  FIELD_NAME,ISNULL(CCM.DATA_TYPE,-1) DATA_TYPE," +
                            "\r\n\t\t\t                                CRD.PROPERTY_VALUE,CRD.OPERATOR,CRD.CONDITION1,CRD.CONDITION2,CRD.CONDITION3, 2 PROPERTY_TYPE,NULL FIELD_TYPE," +
                            "\r\n\t\t\t                                CRD.RULE_DETAIL_ID,COL.FIELD_NAME CK_PROPERTY_ID,CCM.LOV_TYPE," +
                            "\r\n\t\t\t                                ISNULL(CLM.LOV_DISPLAY,CRD.PROPERTY_VALUE)PROPERTY_VALUE_DESC," +
                            "\r\n\t\t\t                                CRD.PROPERTY_KEY_VALUE, '' KEY_FIELD_NAME" +
                            "\r\n                                FROM\t\tCHECKLIST_RULE_DETAILS CRD " +
                            "\r\n                                INNER JOIN\tCHECKLIST_RULE_HEADER PF ON CRD.RULE_ID = PF.RULE_ID   " +
                            "\r\n                                INNER JOIN\tCUSTOM_CHAR_MSTR CCM ON CCM.CHAR_ID = CRD.PROPERTY_ID" +
                            "\r\n\t\t                        INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=PF.OBJECT_TYPE AND " +
                            "\r\n\t\t\t\t\t\t\t\t\t                        CCM.CHAR_ID=COL.CHAR_ID" +
                            "\r\n                                LEFT JOIN\tCUSTOM_LOV_MSTR CLM ON CLM.CHAR_ID = CCM.CHAR_ID AND CAST(CLM.LOV_ID AS NVARCHAR) = CRD.PROPERTY_VALUE " +
                            "\r\n                                WHERE\t\tCRD.RULE_ID = {0} AND CRD.PROPERTY_TYPE =" + (int)Wrench_Shared.CEnumerator.PropertyTypes.CUSTOMFIELD;
                        break;

                    case 23:
                        // Finds one document id matching criteria in {0}, appended after WHERE 1 =
                        // 1. The joins expose the aliases such criteria can use, including
                        // CUSTOM_OBJECT_CHAR_DETAILS, which matches the alias in case 22's custom
                        // FIELD_NAME values, and DIR.NO_OF_REV, the count of non-null revision
                        // numbers plus 1, so two DOC_INFO_REV rows give 3. TOP 1 without ORDER BY
                        // returns any one matching id.
                        sSQL = "SELECT\t\tTOP 1 DOC_INFO.IDOC_ID " +
                                "\r\n                                FROM\t\tDOC_INFO " +
                                "\r\n                                LEFT JOIN\tGENEALOGY G ON DOC_INFO.GENO_KEY = G.GENO_KEY " +
                                "\r\n                                LEFT JOIN\tWF_TEAM_MST WTM ON WTM.WF_TEAM_ID = DOC_INFO.DOC_WF_TEAM_ID" +
                                "\r\n                                LEFT JOIN\tWF_TEAM_STAGE_DET WTSD ON WTSD.WF_TEAM_ID = WTM.WF_TEAM_ID" +
                                "\r\n                                LEFT JOIN\tORIGIN ON ORIGIN.ORIGIN_CODE = DOC_INFO.DOC_ORIGIN AND ORIGIN.ORIGIN = DOC_INFO.DOC_ORIGIN_TYPE" +
                                "\r\n                                LEFT JOIN\tORDER_AREA ON ORDER_AREA.ORD_AREA_ID = DOC_INFO.AREACODE_ID" +
                                "\r\n                                LEFT JOIN\tORDER_SYSTEM ON ORDER_SYSTEM.ORD_SYS_ID = DOC_INFO.SYSTEM_ID" +
                                "\r\n                                LEFT JOIN   ORDER_MASTER OM ON OM.ORDER_ID= DOC_INFO.ORDER_ID" +
                                "\r\n                                LEFT JOIN\tPART_GROUP_MSTR PGM ON PGM.GROUP_CODE = ORDER_SYSTEM.SYSTEM_CODE" +
                                "\r\n                                LEFT JOIN\tCUSTOM_DOC_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = DOC_INFO.IDOC_ID " +
                                "\r\n                                OUTER APPLY (SELECT COUNT(INT_REV_NO)+1 NO_OF_REV FROM DOC_INFO_REV WHERE IDOC_ID=DOC_INFO.IDOC_ID)DIR" +
                                "\r\n                                WHERE\t\t1 = 1 {0}";
                        break;

                    case 24:
                        // Task counterpart of case 23: one task id matching {0}, with the task
                        // custom table again aliased CUSTOM_OBJECT_CHAR_DETAILS and WDR.NO_OF_REV
                        // counting TASK_REVNO values in WBS_DETAILS_REV plus 1.
                        sSQL = "SELECT\t\tTOP 1 WD.TASK_ID" +
                                "\r\n                                FROM\t\tWBS_DETAILS WD" +
                                "\r\n                                LEFT JOIN\tGENEALOGY G2 ON G2.GENO_KEY = WD.GENO_KEY" +
                                "\r\n                                LEFT JOIN\tWBS_HEADER WH ON WD.WBS_ID = WH.WBS_ID" +
                                "\r\n                                LEFT JOIN\tORDER_MASTER OM ON OM.ORDER_ID = WH.ORDER_ID" +
                                "\r\n                                LEFT JOIN\tORIGIN ON ORIGIN.ORIGIN = WD.DOC_ORGIN_CODE AND WD.ORGIN_NAME_CODE = ORIGIN.ORIGIN_CODE" +
                                "\r\n                                LEFT JOIN\tWF_TEAM_MST WTM ON WTM.WF_TEAM_ID = WD.WF_TEAM_ID" +
                                "\r\n                                LEFT JOIN\tWF_TEAM_STAGE_DET WTSD ON WTSD.WF_TEAM_ID = WTM.WF_TEAM_ID" +
                                "\r\n                                LEFT JOIN\tORDER_AREA OAC ON OAC.ORD_AREA_ID = WD.AREACODE_ID" +
                                "\r\n                                LEFT JOIN\tORDER_SYSTEM OS ON OS.ORD_SYS_ID = WD.SYSTEM_ID" +
                                "\r\n                                LEFT JOIN\tPART_GROUP_MSTR PGM ON PGM.GROUP_CODE = OS.SYSTEM_CODE" +
                                "\r\n                                LEFT JOIN\tCUSTOM_TASK_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = WD.TASK_ID " +
                                "\r\n                                OUTER APPLY (SELECT COUNT(TASK_REVNO)+1 NO_OF_REV FROM WBS_DETAILS_REV WHERE TASK_ID=WD.TASK_ID)WDR" +
                                "\r\n                                WHERE\t\t1 = 1 {0}";
                        break;

                    case 25: //To get the valid checklist items to add Manually
                        // Returns item {1} only when it belongs to the checklist of assignment {0}
                        // and its ITEM_TYPE is 1 or 2; an empty result means the item is not
                        // accepted for that assignment.
                        sSQL = "SELECT\t\tCID.CHECKLIST_ITEM_ID  " +
                                "\r\n                                FROM\t\tCHECKLIST_ITEM_DETAILS CID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH ON CID.CHECKLIST_ID = CAH.CHECKLIST_ID" +
                                "\r\n                                WHERE\t\tCAH.CHECKLIST_ASSIGN_ID = {0} " +
                                "\r\n                                            AND CID.CHECKLIST_ITEM_ID = {1}" +
                                "\r\n\t\t\t                                AND CID.ITEM_TYPE IN (1,2)";
                        break;

                    case 26: //To get the duplicate checklist items to add Manually
                        // Returns a row when assignment {0} already holds an added item under
                        // parent {1} whose description equals the quoted text {2}; TOP 1 stops at
                        // the first match.
                        sSQL = "SELECT\t\tTOP 1  CAD.CHECKLIST_ITEM_ID" +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_DTL CAD" +
                                "\r\n                                WHERE\t\tCAD.CHECKLIST_ASSIGN_ID = {0} " +
                                "\r\n\t\t\t                                AND CAD.PARENT_ITEM_ID = {1} " +
                                "\r\n\t\t\t                                AND CAD.MANUAL_ITEM_DESCRIPTION = '{2}'";
                        break;

                    case 27: //To get the duplicate edit items to add Manually
                        // Same duplicate check as case 26 but ignores item {2}, so renaming an
                        // added item to its current text does not count as a clash.
                        sSQL = "SELECT\t\tTOP 1  CAD.CHECKLIST_ITEM_ID" +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_DTL CAD" +
                                "\r\n                                WHERE\t\tCAD.CHECKLIST_ASSIGN_ID = {0} " +
                                "\r\n\t\t\t                                AND CAD.PARENT_ITEM_ID = {1} " +
                                "\r\n\t\t\t                                AND CAD.CHECKLIST_ITEM_ID <> {2} " +
                                "\r\n\t\t\t                                AND CAD.MANUAL_ITEM_DESCRIPTION = '{3}'";
                        break;

                    case 28:
                        // Reads the object, object type, active flag and checklist of assignment
                        // {0}.
                        sSQL = "SELECT\t\tOBJECT_ID,OBJECT_TYPE,IS_ACTIVE,CHECKLIST_ID " +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR " +
                                "\r\n                                WHERE\t\tCHECKLIST_ASSIGN_ID = {0}";
                        break;

                    case 29:
                        // Lists the triggers of checklist {0} that have reached the CLOSED status,
                        // found through its assignments; any returned row means the checklist has
                        // closed triggers.
                        sSQL = "SELECT\t\tCTH.CHECKLIST_TRIGGER_ID " +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH " +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID = CAH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                WHERE\t\tCAH.CHECKLIST_ID = {0} AND CTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.CLOSED;
                        break;

                    //To check the rule object is already involved in the definition of the checklist
                    case 30:
                        // Finds validate-type rules of checklists linked to document {0}; the
                        // document is matched through its GENO_KEY and the link must carry the
                        // DOCUMENT object type. WITH(NOLOCK) reads DOC_INFO without shared locks,
                        // so uncommitted rows can be seen.
                        sSQL =  "SELECT\t\tCRH.RULE_ID, CRH.RULE_TYPE, CRH.CHECKLIST_ID, CRH.RULE_TEXT, CRH.RECURRING_TYPE, CRH.OBJECT_TYPE " +
                                "\r\n                                FROM\t\tCHECKLIST_LINKS CL " +
                                "\r\n                                INNER JOIN\tCHECKLIST_RULE_HEADER CRH ON CL.CHECKLIST_ID = CRH.CHECKLIST_ID" +
                                "\r\n                                INNER JOIN\tDOC_INFO DI WITH(NOLOCK) ON DI.GENO_KEY = CL.GENO_KEY AND CL.OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.DOCUMENT + " " +
                                "\r\n                                            AND CRH.RULE_TYPE = " + (int)Wrench_Shared.CEnumerator.RuleTypes.VALIDATE +
                                "\r\n                                WHERE\t\tDI.IDOC_ID = {0}";
                        break;

                    case 31:
                        // Task version of case 30: validate-type rules of checklists linked
                        // through the GENO_KEY of task {0} with the TASK object type.
                        sSQL =  "SELECT\t\tCRH.RULE_ID, CRH.RULE_TYPE, CRH.CHECKLIST_ID, CRH.RULE_TEXT, CRH.RECURRING_TYPE, CRH.OBJECT_TYPE " +
                                "\r\n                                FROM\t\tCHECKLIST_LINKS CL " +
                                "\r\n                                INNER JOIN\tCHECKLIST_RULE_HEADER CRH ON CL.CHECKLIST_ID = CRH.CHECKLIST_ID" +
                                "\r\n                                INNER JOIN\tWBS_DETAILS WD WITH(NOLOCK) ON WD.GENO_KEY = CL.GENO_KEY AND CL.OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.TASK + " " +
                                "\r\n                                            AND CRH.RULE_TYPE = " + (int)Wrench_Shared.CEnumerator.RuleTypes.VALIDATE +
                                "\r\n                                WHERE\t\tWD.TASK_ID = {0}";
                        break;

                    case 32:
                        // Lists every validate-type rule for object type {0}, whether or not a
                        // checklist is linked to a given object.
                        sSQL =  "SELECT\t\tCRH.RULE_ID, CRH.RULE_TYPE, CRH.CHECKLIST_ID, CRH.RULE_TEXT, CRH.RECURRING_TYPE, CRH.OBJECT_TYPE " +
                                "\r\n                                FROM\t\tCHECKLIST_RULE_HEADER CRH" +
                                "\r\n                                WHERE\t\tCRH.RULE_TYPE = " + (int)Wrench_Shared.CEnumerator.RuleTypes.VALIDATE +
                                "\r\n                                            AND CRH.OBJECT_TYPE = {0}";
                        break;

                    case 33:
                        // Lists assignments of object {0} of type {1} that have assign type {2},
                        // active or not.
                        sSQL = "SELECT\t\tCAH.CHECKLIST_ASSIGN_ID,CAH.CHECKLIST_ID,CAH.OBJECT_TYPE,CAH.OBJECT_ID" +
                                "\r\n\t\t\t                                , CAH.ASSIGN_TYPE,CAH.IS_ACTIVE,CAH.RECURRING_TYPE,CAH.ASSIGNED_ON " +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH" +
                                "\r\n                                WHERE\t\tCAH.OBJECT_ID = {0}" +
                                "\r\n\t\t\t                                AND CAH.OBJECT_TYPE = {1}" +
                                "\r\n                                            AND CAH.ASSIGN_TYPE = {2}";
                        break;

                    case 34:
                        // Lists active assignments for a non-empty comma list of objects {0} of
                        // type {1}, with the checklist header and footer; {2} may add AND clauses
                        // over CAH or CM.
                        sSQL =  "SELECT\t\tCAH.CHECKLIST_ASSIGN_ID,CAH.CHECKLIST_ID,CAH.OBJECT_TYPE,CAH.OBJECT_ID" +
                                "\r\n\t\t\t                                , CAH.ASSIGN_TYPE,CAH.IS_ACTIVE,CAH.RECURRING_TYPE,CAH.ASSIGNED_ON " +
                                "\r\n\t\t\t                                , CHECKLIST_HEADER,CHECKLIST_FOOTER" +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH " +
                                "\r\n                                INNER JOIN\tCHECKLIST_MASTER CM ON CAH.CHECKLIST_ID = CM.CHECKLIST_ID" +
                                "\r\n                                WHERE\t\tCAH.IS_ACTIVE = 1 AND  CAH.OBJECT_ID IN ( {0} ) AND CAH.OBJECT_TYPE = {1} {2}";
                        break;

                    case 35:
                        // Combines the defined items of active assignments (IS_MANUAL 0) with
                        // items added by hand to an assignment (IS_MANUAL 1, ITEM_TYPE 0 and null
                        // level, code and SL_NO). All three markers repeat in both halves, so {2}
                        // may only use CAH, the one alias both halves share.
                        sSQL =  "SELECT\t\tCID.CHECKLIST_ITEM_ID,CID.PARENT_ITEM_ID,CID.CHECKLIST_ID,CID.ITEM_TYPE" +
                                "\r\n\t\t\t                                , COALESCE( CID.ITEM_DESCRIPTION,CPM.CHECK_POINT_DESCRIPTION) ITEM_DESCRIPTION" +
                                "\r\n\t\t\t                                , CID.CHECK_POINT_ID,CID.ITEM_LEVEL,CID.ITEM_LEVEL_CODE,CID.ITEM_LEVEL_CODE_INT,CID.SL_NO" +
                                "\r\n\t\t\t                                , 0 AS IS_MANUAL,CAH.CHECKLIST_ASSIGN_ID, CAH.ASSIGN_TYPE\t" +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH " +
                                "\r\n                                INNER JOIN\tCHECKLIST_ITEM_DETAILS CID ON CAH.CHECKLIST_ID = CID.CHECKLIST_ID" +
                                "\r\n                                LEFT JOIN\tCHECK_POINT_MASTER CPM ON CPM.CHECK_POINT_ID = CID.CHECK_POINT_ID" +
                                "\r\n                                WHERE\t\tCAH.IS_ACTIVE = 1 AND  CAH.OBJECT_ID IN ( {0} ) AND CAH.OBJECT_TYPE = {1} {2}" +
                                "\r\n                                UNION ALL" +
                                "\r\n                                SELECT\t\tCAD.CHECKLIST_ITEM_ID,CAD.PARENT_ITEM_ID,CAH.CHECKLIST_ID,0 ITEM_TYPE" +
                                "\r\n\t\t\t                                , CAD.MANUAL_ITEM_DESCRIPTION ITEM_DESCRIPTION" +
                                "\r\n\t\t\t                                , NULL CHECK_POINT_ID,NULL ITEM_LEVEL,NULL ITEM_LEVEL_CODE,NULL ITEM_LEVEL_CODE_INT,NULL SL_NO\t" +
                                "\r\n\t\t\t                                , 1 AS IS_MANUAL,CAH.CHECKLIST_ASSIGN_ID, CAH.ASSIGN_TYPE" +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH " +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_DTL CAD ON CAH.CHECKLIST_ASSIGN_ID = CAD.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                WHERE\t\tCAH.IS_ACTIVE = 1 AND  CAH.OBJECT_ID IN ( {0} ) AND CAH.OBJECT_TYPE = {1} {2}";
                        break;

                    case 36:
                        // Lists operation-type rules for active assignments of object {0} of type
                        // {1}; a rule joins only when both its checklist and its object type equal
                        // the assignment's, and rows are ordered by checklist id.
                        sSQL = "SELECT\t\tCAH.CHECKLIST_ASSIGN_ID,CAH.CHECKLIST_ID,CRH.RULE_ID,CRH.RULE_TEXT" +
                                "\r\n\t\t\t                                ,CRH.OBJECT_TYPE,CAH.RECURRING_TYPE, CAH.INHERITED_OBJECT_TYPE, CAH.INHERITED_OBJECT_ID" +
                                "\r\n                                            ,CRH.VALIDATE_EVENT" +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH" +
                                "\r\n                                INNER JOIN\tCHECKLIST_RULE_HEADER CRH ON CRH.CHECKLIST_ID = CAH.CHECKLIST_ID AND CRH.OBJECT_TYPE = CAH.OBJECT_TYPE" +
                                "\r\n                                WHERE\t\tCAH.OBJECT_ID = {0} AND CAH.OBJECT_TYPE = {1} " +
                                "\r\n\t\t\t                                AND CAH.IS_ACTIVE = 1 AND RULE_TYPE = " + (int)Wrench_Shared.CEnumerator.RuleTypes.OPERATION + " ORDER BY CAH.CHECKLIST_ID";
                        break;

                    case 37:
                        // Returns active assignments of object {0} of type {1} that have a DRAFTED
                        // trigger for validate event {2}, with the trigger's header columns.
                        sSQL =  "SELECT\t\tCAH.CHECKLIST_ASSIGN_ID,CAH.CHECKLIST_ID,CAH.OBJECT_TYPE,CAH.OBJECT_ID,CAH.ASSIGN_TYPE" +
                                "\r\n\t\t\t                                ,CAH.IS_ACTIVE,CAH.RECURRING_TYPE,CAH.INHERITED_OBJECT_TYPE,CAH.INHERITED_OBJECT_ID,CAH.ASSIGNED_ON " +
                                "\r\n\t\t\t                                ,CTH.CHECKLIST_TRIGGER_ID,CTH.CHECKLIST_STATUS,CTH.CHECKLIST_REMARKS,CTH.OBJECT_REV_NO" +
                                "\r\n\t\t\t                                ,CTH.RECURRING_ENTRY,CTH.TRIGGER_OBJECT_TYPE,CTH.TRIGGER_OBJECT_ID" +
                                "\r\n                                            ,CTH.TRIGGERED_USER_ID,CTH.TRIGGERED_ON, CTH.VALIDATE_EVENT" +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH" +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CAH.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                WHERE\t\tCAH.OBJECT_ID = {0} AND CAH.OBJECT_TYPE = {1} AND CTH.VALIDATE_EVENT = {2}" +
                                "\r\n\t\t\t                                AND CAH.IS_ACTIVE = 1 AND CTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED;
                        break;

                    case 38:
                        // Lists the detail rows of DRAFTED triggers on active assignments of
                        // object {0} of type {1} for validate event {2}.
                        sSQL =  "SELECT\t\tCAH.CHECKLIST_ASSIGN_ID,CAH.CHECKLIST_ID,CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t                                ,CHECKLIST_ITEM_ID,PARENT_ITEM_ID,CAH.IS_ACTIVE,MANUAL_ITEM_DESCRIPTION" +
                                "\r\n\t\t\t                                ,RULE_ID,ITEM_STATUS,ITEM_REMARKS" +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH" +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CAH.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_DTL CTD ON CTD.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                WHERE\t\tCAH.OBJECT_ID = {0} AND CAH.OBJECT_TYPE = {1} AND CTH.VALIDATE_EVENT = {2}" +
                                "\r\n\t\t\t                                AND CAH.IS_ACTIVE = 1 AND CTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED;
                        break;

                    case 39: //Get Latest Routing ID From Doc_Info
                        // Returns document {0} with the routing id of every workflow stage still
                        // at AWAITING status. The run must carry the document object-type code
                        // that CSQLManager.GetObjectTypeCode gives for the workflow module, quoted
                        // as text. WTSD is joined on the stage too, so {1} clauses on WTSD test
                        // that stage; several awaiting stages give several rows.
                        sSQL =  "SELECT\t\tDOC_INFO.IDOC_ID ,WRSS.ROUTING_ID" +
                                "\r\n                                FROM\t\tDOC_INFO " +
                                "\r\n                                INNER JOIN\tWF_RUN WR ON WR.OBJECT_ID = DOC_INFO.IDOC_ID AND WR.OBJECT_TYPE = '" + BelvaVia.CSQLManager.GetObjectTypeCode(CEnumerator.Objects.DOCUMENT , CEnumerator.Modules.WORKFLOW) + "'" +
                                "\r\n                                INNER JOIN  WF_RUN_STAGE_STATUS WRSS ON WRSS.RUN_ID = WR.RUN_ID" +
                                "\r\n                                LEFT JOIN\tGENEALOGY G ON DOC_INFO.GENO_KEY = G.GENO_KEY " +
                                "\r\n                                LEFT JOIN\tWF_TEAM_MST WTM ON WTM.WF_TEAM_ID = WR.WF_TEAM_ID" +
                                "\r\n                                LEFT JOIN\tWF_TEAM_STAGE_DET WTSD ON WTSD.WF_TEAM_ID = WTM.WF_TEAM_ID AND WTSD.STAGE_ID = WRSS.STAGE_ID" +
                                "\r\n                                LEFT JOIN\tORIGIN ON ORIGIN.ORIGIN_CODE = DOC_INFO.DOC_ORIGIN AND ORIGIN.ORIGIN = DOC_INFO.DOC_ORIGIN_TYPE" +
                                "\r\n                                LEFT JOIN\tORDER_AREA ON ORDER_AREA.ORD_AREA_ID = DOC_INFO.AREACODE_ID" +
                                "\r\n                                LEFT JOIN\tORDER_SYSTEM ON ORDER_SYSTEM.ORD_SYS_ID = DOC_INFO.SYSTEM_ID" +
                                "\r\n                                LEFT JOIN\tPART_GROUP_MSTR PGM ON PGM.GROUP_CODE = ORDER_SYSTEM.SYSTEM_CODE" +
                                "\r\n                                LEFT JOIN\tCUSTOM_DOC_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = DOC_INFO.IDOC_ID " +
                                "\r\n                                OUTER APPLY (SELECT COUNT(INT_REV_NO)+1 NO_OF_REV FROM DOC_INFO_REV WHERE IDOC_ID=DOC_INFO.IDOC_ID)DIR" +
                                "\r\n                                WHERE\t\tWRSS.STATUS =  " + (int)Wrench_Shared.CWorkflowEnumerator.WFRoutingStatus.AWAITING + " " +
                                "\r\n                                            AND DOC_INFO.IDOC_ID = {0} {1}";
                        break;

                    case 40:
                        // Task counterpart of case 39: task {0} with the routing ids of its
                        // AWAITING stages, the run matched by the task object-type code, and {1}
                        // adding further AND clauses.
                        sSQL =  "SELECT\t\tWD.TASK_ID,WRSS.ROUTING_ID" +
                                "\r\n                                FROM\t\tWBS_DETAILS WD" +
                                "\r\n                                INNER JOIN\tWF_RUN WR ON WR.OBJECT_ID = WD.TASK_ID AND WR.OBJECT_TYPE = '" + BelvaVia.CSQLManager.GetObjectTypeCode(CEnumerator.Objects.TASK, CEnumerator.Modules.WORKFLOW) + "'" +
                                "\r\n                                INNER JOIN  WF_RUN_STAGE_STATUS WRSS ON WRSS.RUN_ID = WR.RUN_ID" +
                                "\r\n                                LEFT JOIN\tGENEALOGY G2 ON G2.GENO_KEY = WD.GENO_KEY" +
                                "\r\n                                LEFT JOIN\tWBS_HEADER WH ON WD.WBS_ID = WH.WBS_ID" +
                                "\r\n                                LEFT JOIN\tORDER_MASTER OM ON OM.ORDER_ID = WH.ORDER_ID" +
                                "\r\n                                LEFT JOIN\tORIGIN ON ORIGIN.ORIGIN = WD.DOC_ORGIN_CODE AND WD.ORGIN_NAME_CODE = ORIGIN.ORIGIN_CODE" +
                                "\r\n                                LEFT JOIN\tWF_TEAM_MST WTM ON WTM.WF_TEAM_ID = WR.WF_TEAM_ID" +
                                "\r\n                                LEFT JOIN\tWF_TEAM_STAGE_DET WTSD ON WTSD.WF_TEAM_ID = WTM.WF_TEAM_ID AND WTSD.STAGE_ID = WRSS.STAGE_ID" +
                                "\r\n                                LEFT JOIN\tORDER_AREA OAC ON OAC.ORD_AREA_ID = WD.AREACODE_ID" +
                                "\r\n                                LEFT JOIN\tORDER_SYSTEM OS ON OS.ORD_SYS_ID = WD.SYSTEM_ID" +
                                "\r\n                                LEFT JOIN\tPART_GROUP_MSTR PGM ON PGM.GROUP_CODE = OS.SYSTEM_CODE" +
                                "\r\n                                LEFT JOIN\tCUSTOM_TASK_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = WD.TASK_ID" +
                                "\r\n                                OUTER APPLY (SELECT COUNT(TASK_REVNO)+1 NO_OF_REV FROM WBS_DETAILS_REV WHERE TASK_ID=WD.TASK_ID)WDR" +
                                "\r\n                                WHERE\t\tWRSS.STATUS = " + (int)Wrench_Shared.CWorkflowEnumerator.WFRoutingStatus.AWAITING +
                                "\r\n                                            AND WD.TASK_ID = {0} {1}";
                        break;

                    // Lists the items filtered to rule {0} with their parents; the NULL
                    // description is cast to NVARCHAR(1500) so the rows carry the same three typed
                    // columns as case 42's result.
                    case 41://To get Check Point Items
                            //To get Block check point Items
                            sSQL = "SELECT\t\tCRF.CHECKLIST_ITEM_ID,CID.PARENT_ITEM_ID,CAST( NULL AS NVARCHAR(1500))  MANUAL_ITEM_DESCRIPTION" +
                                "\r\n                                FROM\t\tCHECKLIST_RULE_FILTER CRF" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CRF.CHECKLIST_ITEM_ID " +
                                "\r\n                                WHERE\t\tCRF.RULE_ID = {0}  ";
                        break;

                    case 42://To get manuel check point Items
                        // Lists the hand-added items of assignment {0} with their descriptions,
                        // then every defined item of checklist {1} with a NULL description; {1}
                        // should be the checklist of that assignment for the list to be
                        // consistent.
                        sSQL =  "SELECT\t\tCAD.CHECKLIST_ITEM_ID,CAD.PARENT_ITEM_ID,CAD.MANUAL_ITEM_DESCRIPTION " +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_DTL CAD" +
                                "\r\n                                WHERE\t\tCAD.CHECKLIST_ASSIGN_ID = {0}" +
                                "\r\n                                UNION ALL" +
                                "\r\n                                SELECT\t\tCID.CHECKLIST_ITEM_ID,CID.PARENT_ITEM_ID, NULL MANUAL_ITEM_DESCRIPTION " +
                                "\r\n                                FROM\t\tCHECKLIST_ITEM_DETAILS CID" +
                                "\r\n                                WHERE\t\tCID.CHECKLIST_ID = {1}";
                        break;

                    case 43: //To get TRIGGERED_USER_ID
                        // Returns routing {0} with the user who took primary action on it. The
                        // stage and history filters sit in the LEFT JOIN's ON clause, so a routing
                        // with no matching history row still returns one row, with USER_ID 0
                        // through ISNULL; APPROVAL_OF_STAGE must be 1 or the
                        // WfApprovalStages.REVIEW value.
                        sSQL =  "SELECT\t\tWRSS.ROUTING_ID TRIGGER_OBJECT_ID, ISNULL(UM.USER_ID, 0 ) USER_ID" +
                                "\r\n                                FROM\t\tWF_RUN_STAGE_STATUS WRSS " +
                                "\r\n                                LEFT JOIN\tWF_RUN_ROUTING_HISTORY WRRH ON WRSS.ROUTING_ID = WRRH.ROUTING_ID " +
                                "\r\n\t\t\t                                AND WRSS.APPROVAL_OF_STAGE IN (1," + (int)Wrench_Shared.CWorkflowEnumerator.WfApprovalStages.REVIEW + ") " +
                                "\r\n                                            AND WRRH.ROUTE_SUB_TYPE = " + (int)Wrench_Shared.CWorkflowEnumerator.WFRoutingHistorySubType.PRIMARY + " " +
                                "\r\n                                            AND WRRH.STATUS = " + (int)Wrench_Shared.CWorkflowEnumerator.WFRoutingHistory.TAKENACTION +
                                "\r\n                                LEFT JOIN\tUSER_MSTR UM ON UM.LOGIN_NAME = WRRH.SENT_TO" +
                                "\r\n                                WHERE\t\tWRSS.ROUTING_ID = {0}";
                        break;

                    case 44: //GetChecklistTrigger
                        // Lists triggers of assignment {0} for validate event {1}, with the object
                        // that raised each trigger.
                        sSQL =  "SELECT\t\tCTH.CHECKLIST_TRIGGER_ID,CTH.CHECKLIST_ASSIGN_ID" +
                                "\r\n\t\t\t                                , CTH.TRIGGER_OBJECT_TYPE,CTH.TRIGGER_OBJECT_ID" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH " +
                                "\r\n                                WHERE\t\tCTH.CHECKLIST_ASSIGN_ID = {0} AND CTH.VALIDATE_EVENT = {1}";
                        break;

                    case 45: //To get remarks and CheckpointId if any of the triggering modules approved the Checklist
                        // Locates the latest other routing in the same run and stage {1} as
                        // routing {0}, taking TOP 1 by ACTIVATED_ON descending, then returns the
                        // items and remarks of INBOX triggers raised by it. When no such routing
                        // exists the subquery yields NULL and no row returns.
                        // ISNULL(CTH.TRIGGERED_USER_ID,{2}) = {2} accepts triggers of user {2} and
                        // those with no user.
                        sSQL =  "SELECT\t\tCTH.CHECKLIST_REMARKS,CTD.CHECKLIST_ITEM_ID,CTD.ITEM_STATUS,CTD.ITEM_REMARKS,CTD.CHECKLIST_TRIGGER_ID,CTD.CHECK_RESULT" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH" +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_DTL CTD ON CTH.CHECKLIST_TRIGGER_ID = CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                WHERE\t\tTRIGGER_OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.INBOX + " " +
                                "\r\n\t\t\t                                AND TRIGGER_OBJECT_ID = " +
                                "\r\n\t\t\t                                (" +
                                "\r\n\t\t\t\t                                SELECT      TOP 1 ROUTING_ID " +
                                "\r\n\t\t\t\t                                FROM\t\tWF_RUN_STAGE_STATUS " +
                                "\r\n\t\t\t\t                                WHERE\t\tROUTING_ID <> {0} " +
                                "\r\n\t\t\t\t\t\t\t                                AND RUN_ID = (SELECT TOP 1 RUN_ID FROM WF_RUN_STAGE_STATUS WHERE ROUTING_ID = {0})" +
                                "\r\n\t\t\t\t\t\t\t                                AND STAGE_ID = {1} ORDER BY ACTIVATED_ON DESC" +
                                "\r\n\t\t\t                                )" +
                                "\r\n                                            AND ISNULL(CTH.TRIGGERED_USER_ID,{2}) = {2}";
                        break;

                    case 46: //GetChecklistTriggerDetail
                        // Reads the full header of trigger {0}.
                        sSQL =  "SELECT\t\tCHECKLIST_TRIGGER_ID,CHECKLIST_ASSIGN_ID,CHECKLIST_STATUS,CHECKLIST_REMARKS" +
                                "\r\n\t\t\t                                ,OBJECT_REV_NO,TRIGGERED_USER_ID,TRIGGERED_ON,CLOSED_USER_ID,CLOSED_ON" +
                                "\r\n\t\t\t                                ,RECURRING_ENTRY,TRIGGER_OBJECT_TYPE,TRIGGER_OBJECT_ID,LAST_EDITED_USER_ID" +
                                "\r\n\t\t\t                                ,LAST_EDITED_ON,VALIDATE_EVENT " +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR " +
                                "\r\n                                WHERE\t\tCHECKLIST_TRIGGER_ID = {0}";
                        break;

                    //To Get CheckList For Inbox User
                    case 47:
                        sSQL =  "SELECT\t\tDISTINCT CTH.CHECKLIST_TRIGGER_ID, CTH.CHECKLIST_ASSIGN_ID, CTH.CHECKLIST_STATUS, CTH.CHECKLIST_REMARKS" +
                                "\r\n\t\t\t                                , CTH.OBJECT_REV_NO, CTH.TRIGGERED_USER_ID, CTH.TRIGGERED_ON, CTH.CLOSED_USER_ID, CTH.CLOSED_ON" +
                                "\r\n\t\t\t                                , CTH.RECURRING_ENTRY, CTH.TRIGGER_OBJECT_TYPE, CTH.TRIGGER_OBJECT_ID, CTH.LAST_EDITED_USER_ID" +
                                "\r\n\t\t\t                                , CTH.LAST_EDITED_ON, CTH.VALIDATE_EVENT, CID.ITEM_DESCRIPTION,CM.CHECKLIST_HEADER,CM.CHECKLIST_FOOTER " +
                                "\r\n                                            , CM.CHECKLIST_ID, WRRH.SENT_TO_STAGE_ID STAGE_ID, WR.WF_TEAM_ID, CAH.OBJECT_ID" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH " +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH ON  CTH.CHECKLIST_ASSIGN_ID= CAH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                INNER JOIN  CHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CAH.CHECKLIST_ID" +
                                "\r\n                                INNER JOIN  CHECKLIST_MASTER CM ON CM.CHECKLIST_ID = CID.CHECKLIST_ID" +
                                "\r\n                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                LEFT JOIN\tWF_RUN_ROUTING_HISTORY WRRH ON WRRH.ROUTING_ID = CTH.TRIGGER_OBJECT_ID AND CTH.TRIGGER_OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.INBOX + "  AND ROUTE_SUB_TYPE = 2 \t\t\t\t\t\t\t\t" +
                                "\r\n                                LEFT JOIN   WF_RUN WR ON WR.RUN_ID = WRRH.RUN_ID" +
                                "\r\n                                 WHERE\t\tCAH.OBJECT_ID IN ( {0} )  AND CAH.OBJECT_TYPE = {1} AND CTU.TRIGGERED_USER_ID = {2} AND ISNULL(CTU.USER_TRIGGER_STATUS,0) = " + (int)Wrench_Shared.CEnumerator.ChecklistTriggerUserStatus.OPEN +
                                "\r\n                                            AND CTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED + " {3}";
                        break;

                    // Returns the drafted trigger items user {3} may see for objects {0} of type
                    // {1}, from three UNION ALL halves: items with no group link on themselves or
                    // on their hand-added parent; items linked to a group login {4} is in; and
                    // hand-added items whose parent is linked to such a group and whose parent row
                    // exists in the same trigger. {2} is appended to all three halves, so it may
                    // use only aliases they all share.
                    case 48:
                        // HAS_ATTACHMENT is 1 when the OUTER APPLY finds at least one attachment
                        // for the trigger and item, and 0 through ISNULL otherwise. In this first
                        // half a missing CAD row leaves CAD.PARENT_ITEM_ID null, the second NOT
                        // EXISTS finds nothing and the item passes; the parent test accepts a null
                        // parent or a row for it anywhere in CHECKLIST_TRIGGER_DTL.
                        sSQL =  "SELECT\t\tDISTINCT CTD.CHECKLIST_TRIGGER_ID, CTD.CHECKLIST_ITEM_ID, CTD.PARENT_ITEM_ID, CTD.IS_ACTIVE" +
                                "\r\n\t\t\t\t\t\t\t\t\t\t\t, COALESCE(CTD.MANUAL_ITEM_DESCRIPTION, CID.ITEM_DESCRIPTION, CPM.CHECK_POINT_DESCRIPTION) ITEM_DESCRIPTION" +
                                "\r\n\t\t\t                                , CTD.RULE_ID, CTD.ITEM_STATUS, CTD.ITEM_REMARKS, ISNULL(CID.ITEM_TYPE,0) ITEM_TYPE, CID.SL_NO, ISNULL(CPM.CHECK_POINT_REMARKS, CID.ITEM_REMARKS) REFERENCE" +
                                "\r\n                                            , CAH.CHECKLIST_ID, CID.ITEM_LEVEL, ISNULL(CAD.IS_MANUAL,0) IS_MANUAL,ISNULL(A.HAS_ATTACHMENT,0) AS HAS_ATTACHMENT,CTD.CHECK_RESULT,CHECK_RESULT_DESC,CHECK_RESULT_ID" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_DTL CTD\t" +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_TRIGGER_ID = CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH ON  CTH.CHECKLIST_ASSIGN_ID= CAH.CHECKLIST_ASSIGN_ID " +
                                "\r\n                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t\t\t\t\tLEFT JOIN\tCHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t\t\t\t\t\tLEFT JOIN\tCHECK_POINT_MASTER CPM ON CPM.CHECK_POINT_ID = CID.CHECK_POINT_ID" +
                                "\r\n                                LEFT JOIN   CHECKLIST_ASSIGNMENT_DTL CAD ON CAD.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n                                LEFT JOIN\tCHECKLIST_CHECK_RESULT_MASTER CRM ON CRM.CHECK_RESULT = CTD.CHECK_RESULT" +
                                "\r\n                                OUTER APPLY " +
                                "\r\n\t\t\t                    (SELECT  TOP(1) 1 AS HAS_ATTACHMENT FROM CHECKLIST_TRIGGER_ATTACHMENTS WHERE  CHECKLIST_TRIGGER_ID=CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t\t\t                    AND CTD.CHECKLIST_ITEM_ID=CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t                    )A  " +
                                "\r\n                                WHERE\t\tNOT EXISTS (SELECT 1 FROM CHECKLIST_USER_GROUP_LINK CUGL WHERE CUGL.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID)" +
                                "\r\n                                            AND NOT EXISTS (SELECT 1 FROM CHECKLIST_USER_GROUP_LINK CUGL WHERE CUGL.CHECKLIST_ITEM_ID = CAD.PARENT_ITEM_ID)" +
                                "\r\n                                            AND CTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED +
                                "\r\n\t\t\t                                AND CAH.OBJECT_ID IN ( {0} ) AND CAH.OBJECT_TYPE = {1} AND CTU.TRIGGERED_USER_ID = {3} " +
                                "\r\n                                            AND ISNULL(CTU.USER_TRIGGER_STATUS,0) = " + (int)Wrench_Shared.CEnumerator.ChecklistTriggerUserStatus.OPEN + " " +
                                "\r\n                                            AND (CTD.PARENT_ITEM_ID IS NULL OR EXISTS(SELECT 1 FROM CHECKLIST_TRIGGER_DTL CTD1 WHERE CTD1.CHECKLIST_ITEM_ID = CTD.PARENT_ITEM_ID)) {2}" +
                                "\r\n                                UNION ALL" +
                                "\r\n                                SELECT\t\tDISTINCT CTD.CHECKLIST_TRIGGER_ID, CTD.CHECKLIST_ITEM_ID, CTD.PARENT_ITEM_ID, CTD.IS_ACTIVE" +
                                "\r\n\t\t\t\t\t\t\t\t\t\t\t, COALESCE(CTD.MANUAL_ITEM_DESCRIPTION, CID.ITEM_DESCRIPTION, CPM.CHECK_POINT_DESCRIPTION) ITEM_DESCRIPTION" +
                                "\r\n\t\t\t                                , CTD.RULE_ID, CTD.ITEM_STATUS, CTD.ITEM_REMARKS, ISNULL(CID.ITEM_TYPE,0) ITEM_TYPE, CID.SL_NO, ISNULL(CPM.CHECK_POINT_REMARKS, CID.ITEM_REMARKS) REFERENCE  " +
                                "\r\n                                            , CAH.CHECKLIST_ID, CID.ITEM_LEVEL, 0 IS_MANUAL,ISNULL(A.HAS_ATTACHMENT,0) AS HAS_ATTACHMENT,CTD.CHECK_RESULT,CHECK_RESULT_DESC,CHECK_RESULT_ID" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_DTL CTD\t" +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_TRIGGER_ID = CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH ON  CTH.CHECKLIST_ASSIGN_ID = CAH.CHECKLIST_ASSIGN_ID " +
                                "\r\n\t\t\t\t\t\t\t\tLEFT JOIN\tCHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t\t\t\t\t\tLEFT JOIN\tCHECK_POINT_MASTER CPM ON CPM.CHECK_POINT_ID = CID.CHECK_POINT_ID" +
                                "\r\n                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                INNER JOIN  CHECKLIST_USER_GROUP_LINK CUGL ON CUGL.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n                                INNER JOIN\tUSERS_IN_GROUP UIG ON UIG.GROUP_CODE = CUGL.GROUP_CODE AND UIG.LOGIN_NAME = '{4}'" +
                                "\r\n                                LEFT JOIN\tCHECKLIST_CHECK_RESULT_MASTER CRM ON CRM.CHECK_RESULT = CTD.CHECK_RESULT" +
                                "\r\n                                OUTER APPLY " +
                                "\r\n\t\t\t                    (SELECT  TOP(1) 1 AS HAS_ATTACHMENT FROM CHECKLIST_TRIGGER_ATTACHMENTS WHERE  CHECKLIST_TRIGGER_ID=CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t\t\t                    AND CTD.CHECKLIST_ITEM_ID=CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t                    )A  " +
                                "\r\n                                WHERE\t\tCTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED +
                                "\r\n                                            AND CAH.OBJECT_ID IN ( {0} ) AND CAH.OBJECT_TYPE = {1} AND CTU.TRIGGERED_USER_ID = {3} " +
                                "\r\n                                            AND ISNULL(CTU.USER_TRIGGER_STATUS,0) = " + (int)Wrench_Shared.CEnumerator.ChecklistTriggerUserStatus.OPEN + " {2}" +
                                "\r\n                                UNION ALL" +
                                "\r\n                                SELECT\t\tDISTINCT CTD.CHECKLIST_TRIGGER_ID, CTD.CHECKLIST_ITEM_ID, CTD.PARENT_ITEM_ID, CTD.IS_ACTIVE" +
                                "\r\n\t\t\t                                , CTD.MANUAL_ITEM_DESCRIPTION ITEM_DESCRIPTION" +
                                "\r\n\t\t\t                                , CTD.RULE_ID, CTD.ITEM_STATUS, CTD.ITEM_REMARKS, 0 ITEM_TYPE, NULL SL_NO, NULL REFERENCE  " +
                                "\r\n                                            , CAH.CHECKLIST_ID, NULL ITEM_LEVEL, 0 IS_MANUAL,ISNULL(A.HAS_ATTACHMENT,0) AS HAS_ATTACHMENT,CTD.CHECK_RESULT,CHECK_RESULT_DESC,CHECK_RESULT_ID" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_DTL CTD\t" +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_TRIGGER_ID = CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH ON  CTH.CHECKLIST_ASSIGN_ID = CAH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                INNER JOIN  CHECKLIST_ASSIGNMENT_DTL CAD ON CAD.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n                                INNER JOIN  CHECKLIST_USER_GROUP_LINK CUGL ON CUGL.CHECKLIST_ITEM_ID = CAD.PARENT_ITEM_ID" +
                                "\r\n                                LEFT JOIN\tCHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n                                LEFT JOIN\tCHECKLIST_CHECK_RESULT_MASTER CRM ON CRM.CHECK_RESULT = CTD.CHECK_RESULT" +
                                "\r\n                                INNER JOIN\tUSERS_IN_GROUP UIG ON UIG.GROUP_CODE = CUGL.GROUP_CODE AND UIG.LOGIN_NAME = '{4}'" +
                                "\r\n                                OUTER APPLY " +
                                "\r\n\t\t\t                    (SELECT  TOP(1) 1 AS HAS_ATTACHMENT FROM CHECKLIST_TRIGGER_ATTACHMENTS WHERE  CHECKLIST_TRIGGER_ID=CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t\t\t                    AND CTD.CHECKLIST_ITEM_ID=CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t                    )A " +
                                "\r\n                                WHERE\t\tCTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED +
                                "\r\n                                            AND CAH.OBJECT_ID IN ( {0} ) AND CAH.OBJECT_TYPE = {1} AND CTU.TRIGGERED_USER_ID = {3}" +
                                "\r\n                                            AND ISNULL(CTU.USER_TRIGGER_STATUS,0) = " + (int)Wrench_Shared.CEnumerator.ChecklistTriggerUserStatus.OPEN + " " +
                                "\r\n                                            AND EXISTS (SELECT 1 FROM CHECKLIST_TRIGGER_DTL CTD1 WHERE CTD1.CHECKLIST_ITEM_ID = CAD.PARENT_ITEM_ID " +
                                "\r\n\t\t\t                                AND CTD1.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID) {2}";
                        break;

                    // Counts, for trigger {0} and user {1}, the items still at the NA status with
                    // blank remarks that this user is responsible for, using the same three
                    // visibility rules as case 48 with login {2}; the first two halves count only
                    // ITEM_TYPE 0 items, a missing item row counting as 0. A count of 0 means no
                    // such item is left.
                    case 49: //To check whether the user can close the checklist
                        // ISNULL(ITEM_REMARKS,'') = '' treats null and empty remarks alike, so an
                        // item at NA with any remark text is not counted. The outer COUNT(1) sums
                        // rows from all three halves, so an item matched by more than one half, or
                        // through several group links, counts more than once.
                        sSQL = "SELECT\t\tCOUNT(1) CNT " +
                                "\r\n                                FROM\t\t(" +
                                "\r\n\t\t\t\t                                SELECT\t\t1 EXTS " +
                                "\r\n\t\t\t\t                                FROM\t\tCHECKLIST_TRIGGER_DTL CTD\t" +
                                "\r\n\t\t\t\t                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_TRIGGER_ID = CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t                                LEFT JOIN   CHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n                                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                                LEFT JOIN   CHECKLIST_ASSIGNMENT_DTL CAD ON CAD.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t\t                                WHERE\t\tNOT EXISTS (SELECT 1 FROM CHECKLIST_USER_GROUP_LINK CUGL WHERE CUGL.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID)" +
                                "\r\n                                                            AND NOT EXISTS (SELECT 1 FROM CHECKLIST_USER_GROUP_LINK CUGL WHERE CUGL.CHECKLIST_ITEM_ID = CAD.PARENT_ITEM_ID)" +
                                "\r\n\t\t\t\t\t\t\t                                AND CTH.CHECKLIST_TRIGGER_ID = {0} AND CTD.ITEM_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistItemStatus.NA + " " +
                                "\r\n                                                            AND ISNULL(CID.ITEM_TYPE,0) = 0 " +
                                "\r\n                                                            AND ISNULL(CTD.ITEM_REMARKS,'') = '' AND CTU.TRIGGERED_USER_ID = {1}" +
                                "\r\n\t\t\t\t                                UNION ALL" +
                                "\r\n\t\t\t\t                                SELECT\t\t1 EXTS  " +
                                "\r\n\t\t\t\t                                FROM\t\tCHECKLIST_TRIGGER_DTL CTD\t" +
                                "\r\n\t\t\t\t                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_TRIGGER_ID = CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t                                INNER JOIN  CHECKLIST_USER_GROUP_LINK CUGL ON CUGL.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n                                                LEFT JOIN   CHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n                                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t                                INNER JOIN\tUSERS_IN_GROUP UIG ON UIG.GROUP_CODE = CUGL.GROUP_CODE AND UIG.LOGIN_NAME = '{2}'" +
                                "\r\n\t\t\t\t                                WHERE\t\tCTH.CHECKLIST_TRIGGER_ID = {0} AND CTD.ITEM_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistItemStatus.NA + " " +
                                "\r\n                                                            AND ISNULL(CID.ITEM_TYPE,0) = 0 " +
                                "\r\n                                                            AND ISNULL(CTD.ITEM_REMARKS,'') = '' AND CTU.TRIGGERED_USER_ID = {1} " +
                                "\r\n                                                UNION ALL" +
                                "\r\n\t\t\t\t                                SELECT\t\t1 EXTS  " +
                                "\r\n\t\t\t\t                                FROM\t\tCHECKLIST_TRIGGER_DTL CTD\t" +
                                "\r\n\t\t\t\t                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_TRIGGER_ID = CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t                                INNER JOIN  CHECKLIST_ASSIGNMENT_DTL CAD ON CAD.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t\t                                INNER JOIN  CHECKLIST_USER_GROUP_LINK CUGL ON CUGL.CHECKLIST_ITEM_ID = CAD.PARENT_ITEM_ID" +
                                "\r\n                                                LEFT JOIN   CHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n                                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID\t\t\t\t" +
                                "\r\n\t\t\t\t                                INNER JOIN\tUSERS_IN_GROUP UIG ON UIG.GROUP_CODE = CUGL.GROUP_CODE AND UIG.LOGIN_NAME = '{2}'" +
                                "\r\n\t\t\t\t                                WHERE\t\tCTH.CHECKLIST_TRIGGER_ID = {0} AND CTD.ITEM_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistItemStatus.NA + "  " +
                                "\r\n                                                            AND EXISTS (SELECT 1 FROM CHECKLIST_TRIGGER_DTL CTD1 WHERE CTD1.CHECKLIST_ITEM_ID = CAD.PARENT_ITEM_ID )" +
                                "\r\n                                                            AND ISNULL(CTD.ITEM_REMARKS,'') = '' AND CTU.TRIGGERED_USER_ID = {1}" +
                                "\r\n\t\t\t                                )D";
                        break;

                    case 50: //GetCheckListTriggerForFinalClosure
                        // Finds DRAFTED triggers raised by object {0} of type {1} for validate
                        // event {3} that belong to user {2} or to no user.
                        sSQL = "SELECT\t\tCTH.CHECKLIST_TRIGGER_ID, CTH.CHECKLIST_ASSIGN_ID, CTH.CHECKLIST_STATUS, CTH.CLOSED_USER_ID, CTH.CLOSED_ON" +
                                "\r\n\t\t\t                                , CTH.VALIDATE_EVENT " +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH " +
                                "\r\n                                WHERE\t\tCTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED + " AND CTH.TRIGGER_OBJECT_ID = {0} AND CTH.TRIGGER_OBJECT_TYPE = {1} " +
                                "\r\n\t\t\t                                AND ISNULL (CTH.TRIGGERED_USER_ID,{2}) = {2} AND CTH.VALIDATE_EVENT = {3}";
                        break;

                    case 51://GetCheckListAssignmentForTrigger
                        // Reads trigger {0} joined to its assignment header, so one call returns
                        // both header sets.
                        sSQL =  "SELECT\t\tCAH.CHECKLIST_ASSIGN_ID, CAH.CHECKLIST_ID, CAH.OBJECT_TYPE, CAH.OBJECT_ID, CAH.ASSIGN_TYPE, CAH.IS_ACTIVE" +
                                "\r\n\t\t\t                                , CAH.RECURRING_TYPE, CAH.INHERITED_OBJECT_TYPE, CAH.INHERITED_OBJECT_ID, CAH.ASSIGNED_ON " +
                                "\r\n\t\t\t                                , CTH.CHECKLIST_TRIGGER_ID, CTH.CHECKLIST_STATUS, CTH.CHECKLIST_REMARKS, CTH.OBJECT_REV_NO" +
                                "\r\n\t\t\t                                , CTH.TRIGGERED_USER_ID, CTH.TRIGGERED_ON, CTH.CLOSED_USER_ID, CTH.CLOSED_ON, CTH.RECURRING_ENTRY" +
                                "\r\n\t\t\t                                , CTH.TRIGGER_OBJECT_TYPE, CTH.TRIGGER_OBJECT_ID, CTH.LAST_EDITED_USER_ID, CTH.LAST_EDITED_ON" +
                                "\r\n\t\t\t                                , CTH.VALIDATE_EVENT" +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH " +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CAH.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                WHERE\t\tCTH.CHECKLIST_TRIGGER_ID = {0}";
                        break;

                    // Lists closed triggers of object {0} of type {1} for history display; {2}
                    // adds AND clauses. For inbox triggers the stage, team and closing time come
                    // from the live WF_RUN_STAGE_STATUS row when present, else from the first
                    // WF_RUN_ROUTING_HISTORY_REV row found by the OUTER APPLY, and CLOSED_ON falls
                    // back to the trigger's own value.
                    case 52:
                        // USER_REV_NO_VALUE takes the revision value recorded when the trigger
                        // ran: for a document, DOC_INFO when its INT_REV_NO still equals
                        // OBJECT_REV_NO, else the DOC_INFO_REV row of that number; tasks use
                        // WBS_DETAILS and WBS_DETAILS_REV the same way, and other object types get
                        // NULL. Example: a trigger on revision 2 of a document now at revision 3
                        // reads DOC_INFO_REV.
                        sSQL =  "SELECT\t\tDISTINCT ISNULL(WRSS.STAGE_ID,WRRHV.SENT_TO_STAGE_ID) STAGE_ID, ISNULL(WRSS.CLOSED_ON,CTH.CLOSED_ON) CLOSED_ON, CAH.OBJECT_ID, CAH.OBJECT_TYPE,CTH.OBJECT_REV_NO" +
                                "\r\n\t\t\t                                , CTH.CHECKLIST_ASSIGN_ID, CTH.CHECKLIST_TRIGGER_ID, CAH.CHECKLIST_ID" +
                                "\r\n\t\t\t                                , CID.ITEM_DESCRIPTION, CTH.CHECKLIST_STATUS, CTH.CLOSED_USER_ID " +
                                "\r\n\t\t\t                                , DBO.fnGetUserName1(CTH.CLOSED_USER_ID) CLOSED_USER_NAME" +
                                "\r\n                                            , ISNULL(WTSD.STAGE_NAME,WTSD1.STAGE_NAME) STAGE_NAME,CTH.IS_ATTENDED,CTH.TRIGGER_OBJECT_ID, CTH.TRIGGER_OBJECT_TYPE" +
                                "\r\n\t\t\t                                , CASE WHEN CAH.OBJECT_TYPE =" + (int)Wrench_Shared.CEnumerator.Objects.DOCUMENT + " THEN " +
                                "\r\n                                                CAST(ISNULL(DI.USER_REV_NO_VALUE,DIR.USER_REV_NO_VALUE)  AS NVARCHAR(50))" +
                                "\r\n                                                WHEN CAH.OBJECT_TYPE =" + (int)Wrench_Shared.CEnumerator.Objects.TASK + " THEN" +
                                "\r\n                                                CAST(ISNULL(WD.TASK_REVNO,WDR.TASK_REVNO) AS NVARCHAR(50)) END  " +
                                "\r\n                                            USER_REV_NO_VALUE" +
                                "\r\n\t\t\t                                , ISNULL(WR.WF_TEAM_ID, WRRHV.WF_TEAM_ID) WF_TEAM_ID" +
                                "\r\n                                            , ISNULL(WTM.WF_TEAM_NAME,WTM1.WF_TEAM_NAME) WF_TEAM_NAME" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH " +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH ON CAH.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CAH.CHECKLIST_ID" +
                                "\r\n                                LEFT JOIN\tWF_RUN_STAGE_STATUS WRSS ON WRSS.ROUTING_ID = CTH.TRIGGER_OBJECT_ID AND CTH.TRIGGER_OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.INBOX +
                                "\r\n                                LEFT JOIN\tWF_RUN WR ON WR.RUN_ID = WRSS.RUN_ID" +
                                "\r\n                                LEFT JOIN   WF_TEAM_MST WTM ON WTM.WF_TEAM_ID = WR.WF_TEAM_ID " +
                                "\r\n                                LEFT JOIN   WF_TEAM_STAGE_DET WTSD ON WTSD.STAGE_ID = WRSS.STAGE_ID AND WR.WF_TEAM_ID = WTSD.WF_TEAM_ID" +
                                "\r\n                                OUTER APPLY (SELECT TOP 1 SENT_TO_STAGE_ID,WF_TEAM_ID FROM WF_RUN_ROUTING_HISTORY_REV WRRHV " +
                                "\r\n                                             WHERE  WRRHV.ROUTING_ID = CTH.TRIGGER_OBJECT_ID AND CTH.TRIGGER_OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.INBOX +
                                "\r\n                                            )WRRHV" +
                                "\r\n                                LEFT JOIN   WF_TEAM_MST WTM1 ON WTM1.WF_TEAM_ID = WRRHV.WF_TEAM_ID" +
                                "\r\n                                LEFT JOIN   WF_TEAM_STAGE_DET WTSD1 ON WTSD1.STAGE_ID = WRRHV.SENT_TO_STAGE_ID AND WRRHV.WF_TEAM_ID = WTSD1.WF_TEAM_ID" +
                                "\r\n                               \tLEFT JOIN   DOC_INFO DI ON DI.IDOC_ID = CAH.OBJECT_ID AND DI.INT_REV_NO = CTH.OBJECT_REV_NO AND CAH.OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.DOCUMENT +
                                "\r\n\t                            LEFT JOIN   DOC_INFO_REV DIR ON DIR.IDOC_ID = CAH.OBJECT_ID AND DIR.INT_REV_NO = CTH.OBJECT_REV_NO AND CAH.OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.DOCUMENT +
                                "\r\n                                LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = CAH.OBJECT_ID AND WD.TASK_REVNO = CTH.OBJECT_REV_NO AND CAH.OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.TASK +
                                "\r\n\t                            LEFT JOIN   WBS_DETAILS_REV WDR ON WDR.TASK_ID = CAH.OBJECT_ID AND WDR.TASK_REVNO = CTH.OBJECT_REV_NO AND CAH.OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.TASK +
                                "\r\n                                WHERE\t\tCTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.CLOSED + " AND CAH.OBJECT_ID = {0} AND CAH.OBJECT_TYPE = {1} {2}";
                        break;

                    case 53://GetCheckListPropeties
                            // Merges object properties, which keep their CHECKLIST_PROPERTY_ID and
                            // LOV_TYPE -1, with custom characteristics of document and task object
                            // types, which get CHECKLIST_PROPERTY_ID -1 and fixed defaults, into
                            // PROPERTY_INFO. {0} filters that derived table, so it can use only
                            // its column names; {1} and {2} are column names for the description
                            // fallback. Only characteristics with IS_OBSOLETE = 0 appear, and rows
                            // are sorted by PROPERTY_TYPE, then DESCRIPTION.
                            sSQL =  "SELECT* FROM (SELECT CHECKLIST_PROPERTY_ID,CP.PROPERTY_ID,OP.FIELD_NAME,ISNULL(CP.{2},OP.{1}) DESCRIPTION,CP.OBJECT_TYPE,CP.OBJECT_SUB_TYPE,TABLE_ALIAS,KEY_TABLE_ALIAS," +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t  FIELD_TYPE,QUERY,APPLICABLE_FOR_ASSIGN,APPLICABLE_FOR_ACTIVATION,OP.DATA_TYPE," + (int)Wrench_Shared.CEnumerator.ChecklistPropertyType.OBJECT_PROPERTY + " AS PROPERTY_TYPE" +
                                    "\r\n                                              ,-1 AS LOV_TYPE" +
                                    "\r\n                                              FROM CHECKLIST_PROPERTIES CP" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t  INNER JOIN OBJECT_PROPERTIES OP ON CP.PROPERTY_ID = OP.PROPERTY_ID                                     " +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t  UNION" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t  SELECT -1 AS CHECKLIST_PROPERTY_ID, CCM.CHAR_ID AS PROPERTY_ID, COL.FIELD_NAME, CM.CHAR_NAME  DESCRIPTION, OCL.OBJ_TYPE OBJECT_TYPE,-1 OBJECT_SUB_TYPE,'' TABLE_ALIAS," +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t  '' KEY_TABLE_ALIAS,0 FIELD_TYPE,'' QUERY, 1 APPLICABLE_FOR_ASSIGN,1 APPLICABLE_FOR_ACTIVATION,CM.DATA_TYPE," + (int)Wrench_Shared.CEnumerator.ChecklistPropertyType.CUSTOM_PROPERTY + " AS PROPERTY_TYPE" +
                                    "\r\n                                              ,CM.LOV_TYPE" +
                                    "\r\n\t\t\t\t\t\t\t\t\t\t\t  FROM CUSTOM_OBJ_TYPE_CLASS_LINK OCL" +
                                    "\r\n                                              INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CLASS_ID  =OCL.CLASS_ID AND CCM.IS_OBSOLETE=0" +
                                    "\r\n                                              INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID" +
                                    "\r\n\t                                          INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=OCL.FIELD_OBJECT_TYPE AND " +
                                    "\r\n                                                                     CM.CHAR_ID=COL.CHAR_ID" +
                                    "\r\n                                              WHERE (OCL.OBJ_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.DOCUMENT + " OR OCL.OBJ_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.TASK + ")" +
                                    "\r\n                                               ) PROPERTY_INFO WHERE 1=1  {0} ORDER BY PROPERTY_TYPE,DESCRIPTION ASC";
                        break;

                    case 54:
                        // Lists list-of-values entries of checklist properties, each with its text
                        // in the three LOV_VALUE columns; {0} filters derived table D, so it may
                        // use only D's column names, such as PROPERTY_ID or OBJECT_TYPE.
                        sSQL =  "SELECT * FROM (SELECT CP.PROPERTY_ID,CPLV.LOV_INT_VALUE,CPLV.LOV_VALUE,CPLV.LOV_VALUE_SP,CPLV.LOV_VALUE_CHN, CP.OBJECT_TYPE " +
                                "\r\n\t\t\t\t\t\t\t      FROM CHECKLIST_PROPERTY_LOV CPLV" +
                                "\r\n                                  INNER JOIN CHECKLIST_PROPERTIES CP ON CPLV.CHECKLIST_PROPERTY_ID = CP.CHECKLIST_PROPERTY_ID " +
                                "\r\n                                  INNER JOIN OBJECT_PROPERTIES OP ON OP.PROPERTY_ID = CP.PROPERTY_ID) D WHERE 1=1 {0}";
                        break;

                    case 55: //To check the entries in the Trigger Detail
                        // Counts detail rows of trigger {0} with ITEM_STATUS 1 or non-blank
                        // remarks; a null remark counts as blank through ISNULL.
                        sSQL = "SELECT COUNT(1) CNT FROM CHECKLIST_TRIGGER_DTL WHERE CHECKLIST_TRIGGER_ID = {0} AND (ITEM_STATUS = 1 OR ISNULL(ITEM_REMARKS,'') <> '')";
                        break;

                    case 56:
                        // Lists the items of closed triggers of object {0} of type {1}, with
                        // result, attachment flag and stage, which falls back from the live stage
                        // row to the routing history copy as in case 52; {2} adds AND clauses.
                        sSQL =  "SELECT\t\tCTH.CHECKLIST_TRIGGER_ID, CTD.CHECKLIST_ITEM_ID, CTD.PARENT_ITEM_ID" +
                                "\r\n\t\t\t                                , CTD.ITEM_STATUS, CTD.ITEM_REMARKS, ISNULL(CID.ITEM_TYPE,0) ITEM_TYPE " +
                                "\r\n\t\t\t                                , COALESCE(CTD.MANUAL_ITEM_DESCRIPTION, CID.ITEM_DESCRIPTION, CPM.CHECK_POINT_DESCRIPTION) ITEM_DESCRIPTION" +
                                "\r\n                                            , CID.SL_NO, CID.ITEM_LEVEL, CTH.TRIGGER_OBJECT_ID, CAH.CHECKLIST_ID" +
                                "\r\n                                            , CTH.CLOSED_USER_ID, CTH.OBJECT_REV_NO,ISNULL(WRSS.STAGE_ID,WRRHV.SENT_TO_STAGE_ID) STAGE_ID, ISNULL(CPM.CHECK_POINT_REMARKS, CID.ITEM_REMARKS) REFERENCE" +
                                "\r\n                                            , ISNULL(WRSS.CLOSED_ON,CTH.CLOSED_ON) CLOSED_ON,ISNULL(A.HAS_ATTACHMENT,0) AS HAS_ATTACHMENT,CTD.CHECK_RESULT,CHECK_RESULT_DESC,CHECK_RESULT_ID" +
                                "\r\n" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH " +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH ON CAH.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_DTL CTD ON CTD.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                LEFT JOIN\tCHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                "\r\n                                LEFT JOIN\tCHECK_POINT_MASTER CPM ON CPM.CHECK_POINT_ID = CID.CHECK_POINT_ID" +
                                "\r\n                                LEFT JOIN\tWF_RUN_STAGE_STATUS WRSS ON WRSS.ROUTING_ID = CTH.TRIGGER_OBJECT_ID AND CTH.TRIGGER_OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.INBOX +
                                "\r\n                                LEFT JOIN   WF_RUN WR ON WR.RUN_ID = WRSS.RUN_ID " +
                                "\r\n                                LEFT JOIN\tCHECKLIST_CHECK_RESULT_MASTER CRM ON CRM.CHECK_RESULT = CTD.CHECK_RESULT" +
                                "\r\n                                OUTER APPLY (SELECT TOP 1 SENT_TO_STAGE_ID,WF_TEAM_ID FROM WF_RUN_ROUTING_HISTORY_REV WRRHV " +
                                "\r\n                                             WHERE  WRRHV.ROUTING_ID = CTH.TRIGGER_OBJECT_ID AND CTH.TRIGGER_OBJECT_TYPE = " + (int)Wrench_Shared.CEnumerator.Objects.INBOX +
                                "\r\n                                            )WRRHV" +
                                "\r\n                                OUTER APPLY " +
                                "\r\n\t\t\t                    (SELECT  TOP(1) 1 AS HAS_ATTACHMENT FROM CHECKLIST_TRIGGER_ATTACHMENTS WHERE  CHECKLIST_TRIGGER_ID=CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t\t\t                    AND CTD.CHECKLIST_ITEM_ID=CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t                    )A " +
                                "\r\n                                WHERE\t\tCTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.CLOSED + " AND CAH.OBJECT_ID = {0} AND CAH.OBJECT_TYPE = {1} {2}";
                        break;

                    case 57: //GetChecklistItemDetails
                        // Reads one item by id, with its label falling back to the check point
                        // master description when the item has none.
                        sSQL = "SELECT CHECKLIST_ITEM_ID,PARENT_ITEM_ID,CHECKLIST_ID,ITEM_TYPE,ISNULL(ITEM_DESCRIPTION,CPM.CHECK_POINT_DESCRIPTION) ITEM_DESCRIPTION," +
                                "\r\n\t\t\t\t\t\t\t\tCID.CHECK_POINT_ID,ITEM_LEVEL,ITEM_LEVEL_CODE,ITEM_LEVEL_CODE_INT,SL_NO" +
                                "\r\n                                FROM CHECKLIST_ITEM_DETAILS CID" +
                                "\r\n                                LEFT JOIN CHECK_POINT_MASTER CPM ON CPM.CHECK_POINT_ID = CID.CHECK_POINT_ID" +
                                "\r\n                                WHERE CID.CHECKLIST_ITEM_ID = {0}";
                        break;

                    case 58: //GetUserGroup
                        // Lists the user group descriptions linked to item {0}; an empty result
                        // means no group is linked to it.
                        sSQL = "SELECT CID.ITEM_DESCRIPTION,UGM.GROUP_DESC FROM CHECKLIST_USER_GROUP_LINK CUGL" +
                                "\r\n                                INNER JOIN  CHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CUGL.CHECKLIST_ITEM_ID" +
                                "\r\n                                INNER JOIN USER_GROUP_MSTR UGM ON UGM.GROUP_CODE = CUGL.GROUP_CODE" +
                                "\r\n                                WHERE CID.CHECKLIST_ITEM_ID = {0}";
                        break;

                    case 59: //To get the checklst trigger Information
                        // For each trigger raised by object {0} of type {1}, the OUTER APPLY picks
                        // the latest trigger of the same assignment by TRIGGERED_ON and reports
                        // that trigger's id and time, while the other columns come from the
                        // matched row. DISTINCT merges rows of one assignment only when those
                        // other columns also agree.
                        sSQL =  "SELECT\t\tDISTINCT D.CHECKLIST_TRIGGER_ID, CHECKLIST_ASSIGN_ID, OBJECT_REV_NO" +
                                "\r\n\t\t\t                                , D.TRIGGERED_ON, RECURRING_ENTRY, TRIGGER_OBJECT_TYPE" +
                                "\r\n\t\t\t                                , TRIGGER_OBJECT_ID, VALIDATE_EVENT " +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH" +
                                "\r\n                                OUTER APPLY (SELECT TOP 1 CTH1.CHECKLIST_TRIGGER_ID,CTH1.TRIGGERED_ON FROM CHECKLIST_TRIGGER_HDR CTH1 " +
                                "\r\n\t\t\t                                WHERE CTH1.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID ORDER BY CTH1.TRIGGERED_ON DESC) D " +
                                "\r\n                                WHERE\t\tTRIGGER_OBJECT_ID = {0} AND TRIGGER_OBJECT_TYPE ={1} ";
                        break;

                    case 60: //GetAllChecklistTriggerDetail
                        // Reads every detail row of trigger {0}, without ordering.
                        sSQL =  "SELECT\t\tCHECKLIST_TRIGGER_ID, CHECKLIST_ITEM_ID, PARENT_ITEM_ID, IS_ACTIVE, MANUAL_ITEM_DESCRIPTION" +
                                "\r\n\t\t\t                                , RULE_ID, ITEM_STATUS, ITEM_REMARKS " +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_DTL " +
                                "\r\n                                WHERE\t\tCHECKLIST_TRIGGER_ID = {0}";
                        break;

                    case 61: //To check whether the trigger is already exists
                        // Single-row 1 or 0 check for any trigger raised by object {0} of type
                        // {1}, whatever its status.
                        sSQL = "IF EXISTS(SELECT 1 FROM CHECKLIST_TRIGGER_HDR WHERE TRIGGER_OBJECT_ID = {0} AND TRIGGER_OBJECT_TYPE = {1}) SELECT 1 EXT ELSE SELECT 0 EXT";
                        break;

                    case 62:
                        // Reads the DRAFTED triggers raised by object {0} of type {1}, with their
                        // full headers.
                        sSQL =  "SELECT\t    CHECKLIST_TRIGGER_ID, CHECKLIST_ASSIGN_ID, CHECKLIST_STATUS, CHECKLIST_REMARKS, OBJECT_REV_NO" +
                                "\r\n\t\t\t                                , TRIGGERED_USER_ID, TRIGGERED_ON, CLOSED_USER_ID, CLOSED_ON, RECURRING_ENTRY, TRIGGER_OBJECT_TYPE" +
                                "\r\n\t\t\t                                , TRIGGER_OBJECT_ID, LAST_EDITED_USER_ID, LAST_EDITED_ON, IS_ATTENDED, VALIDATE_EVENT " +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR " +
                                "\r\n                                WHERE\t\tTRIGGER_OBJECT_ID = {0} AND TRIGGER_OBJECT_TYPE ={1} AND CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED;
                        break;

                    case 63: //To check wether the user is associated to the checklist trigger
                        // Returns DRAFTED triggers raised by object {0} of type {1} in which user
                        // {2} has a trigger-user row; the WHERE test on CTU drops triggers without
                        // such a row.
                        sSQL =  "SELECT\t\tCTH.CHECKLIST_TRIGGER_ID " +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR  CTH" +
                                "\r\n                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                WHERE\t\tTRIGGER_OBJECT_ID = {0} AND TRIGGER_OBJECT_TYPE = {1} " +
                                "\r\n\t\t\t                                AND  CTU.TRIGGERED_USER_ID = {2} AND CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED;
                        break;

                    case 64://To get the Assigned Manual Items
                        // Lists the hand-added items of assignment {0}.
                        sSQL =  "SELECT\t\tCAD.CHECKLIST_ITEM_ID,CAD.PARENT_ITEM_ID,CAD.MANUAL_ITEM_DESCRIPTION " +
                                "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_DTL CAD" +
                                "\r\n                                WHERE\t\tCAD.CHECKLIST_ASSIGN_ID = {0} ";
                        break;

                    //GetItemsForMail
                    case 65:
                        // X concatenates each trigger's item ids in ascending order and STUFF
                        // removes the leading comma: ids 7, 3 and 9 become ',3,7,9', then '3,7,9'.
                        // Grouping by checklist and that text, HAVING COUNT = {3} keeps the
                        // checklist only when that many rows share the same list; with {3} = 3 and
                        // one object holding just '3,7', the rows split into counts 2 and 1 and
                        // neither qualifies.
                        sSQL =  "SELECT\t\tCTH1.CHECKLIST_TRIGGER_ID, X.CHECKLIST_ID, CAH1.OBJECT_ID, CID.CHECKLIST_ITEM_ID, CID.ITEM_DESCRIPTION" +
                                "\r\n                                            ,  CM.CHECKLIST_HEADER ,CM.CHECKLIST_FOOTER" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH1 " +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH1 ON CTH1.CHECKLIST_ASSIGN_ID = CAH1.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CAH1.CHECKLIST_ID" +
                                "\r\n                                LEFT JOIN   CHECKLIST_MASTER CM ON CM.CHECKLIST_ID = CID.CHECKLIST_ID" +
                                "\r\n                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH1.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                INNER JOIN\t(" +
                                "\r\n\t\t\t\t                                SELECT\t\tCHECKLIST_ID " +
                                "\r\n\t\t\t\t                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH" +
                                "\r\n\t\t\t\t                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID = CAH.CHECKLIST_ASSIGN_ID AND CTH.CHECKLIST_STATUS = 0" +
                                "\r\n                                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t                                OUTER APPLY (" +
                                "\r\n\t\t\t\t\t\t\t\t                                SELECT STUFF((SELECT ',' + CONVERT(NVARCHAR, CTD.CHECKLIST_ITEM_ID) FROM CHECKLIST_TRIGGER_DTL CTD " +
                                "\r\n\t\t\t\t\t\t\t\t                                WHERE CTD.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID ORDER BY CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t\t\t\t\t\t                                FOR XML PATH('')), 1, 1, '') ITEMS" +
                                "\r\n\t\t\t\t\t\t\t                                )D" +
                                "\r\n\t\t\t\t                                WHERE\t\tOBJECT_ID IN ({0}) AND CAH.OBJECT_TYPE ={1} AND CTU.TRIGGERED_USER_ID = {2}" +
                                "\r\n\t\t\t\t                                GROUP BY\tCHECKLIST_ID,ITEMS HAVING COUNT(CHECKLIST_ID) = {3}" +
                                "\r\n\t\t\t                                ) X ON CAH1.CHECKLIST_ID = X.CHECKLIST_ID" +
                                "\r\n                                WHERE\t\tOBJECT_ID IN ({0}) AND CAH1.OBJECT_TYPE ={1} AND CTU.TRIGGERED_USER_ID = {2} AND CTH1.CHECKLIST_STATUS = 0" +
                                "\r\n                                            AND NOT EXISTS (SELECT 1 FROM CHECKLIST_USER_GROUP_LINK CUGL WHERE CUGL.CHECKLIST_ITEM_ID =CID.CHECKLIST_ITEM_ID)" +
                                "\r\n" +
                                "\r\n                                UNION ALL" +
                                "\r\n" +
                                "\r\n                               SELECT\t\tCTH1.CHECKLIST_TRIGGER_ID, X.CHECKLIST_ID, CAH1.OBJECT_ID, CID.CHECKLIST_ITEM_ID, CID.ITEM_DESCRIPTION" +
                                "\r\n                                            ,  CM.CHECKLIST_HEADER ,CM.CHECKLIST_FOOTER" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH1 " +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH1 ON CTH1.CHECKLIST_ASSIGN_ID = CAH1.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CAH1.CHECKLIST_ID" +
                                "\r\n                                LEFT JOIN   CHECKLIST_MASTER CM ON CM.CHECKLIST_ID = CID.CHECKLIST_ID" +
                                "\r\n                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH1.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                INNER JOIN\t(" +
                                "\r\n\t\t\t\t                                SELECT\t\tCHECKLIST_ID " +
                                "\r\n\t\t\t\t                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH" +
                                "\r\n\t\t\t\t                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID = CAH.CHECKLIST_ASSIGN_ID AND CTH.CHECKLIST_STATUS = 0" +
                                "\r\n                                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t                                OUTER APPLY (" +
                                "\r\n\t\t\t\t\t\t\t\t                                SELECT STUFF((SELECT ',' + CONVERT(NVARCHAR, CTD.CHECKLIST_ITEM_ID) FROM CHECKLIST_TRIGGER_DTL CTD " +
                                "\r\n\t\t\t\t\t\t\t\t                                WHERE CTD.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID ORDER BY CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t\t\t\t\t\t                                FOR XML PATH('')), 1, 1, '') ITEMS" +
                                "\r\n\t\t\t\t\t\t\t                                )D" +
                                "\r\n\t\t\t\t                                WHERE\t\tOBJECT_ID IN ({0}) AND CAH.OBJECT_TYPE ={1} AND CTU.TRIGGERED_USER_ID = {2}" +
                                "\r\n\t\t\t\t                                GROUP BY\tCHECKLIST_ID,ITEMS HAVING COUNT(CHECKLIST_ID) = {3}" +
                                "\r\n\t\t\t                                ) X ON CAH1.CHECKLIST_ID = X.CHECKLIST_ID" +
                                "\r\n                                INNER JOIN  CHECKLIST_USER_GROUP_LINK CUGL ON CUGL.CHECKLIST_ITEM_ID = CID.CHECKLIST_ITEM_ID" +
                                "\r\n                                INNER JOIN\tUSERS_IN_GROUP UIG ON UIG.GROUP_CODE = CUGL.GROUP_CODE AND UIG.LOGIN_NAME = '{4}'" +
                                "\r\n                                WHERE\t\tOBJECT_ID IN ({0}) AND CAH1.OBJECT_TYPE ={1} AND CTU.TRIGGERED_USER_ID = {2} AND CTH1.CHECKLIST_STATUS = 0" +
                                "\r\n                                           " +
                                "\r\n                                ";
                        break;

                    //GetItemsForMail
                    case 66:
                        // ITEM_STATUS is the shared status when MIN equals MAX, else the literal
                        // 2: statuses 1 and 1 give 1, while 0 and 1 give 2. REMARKS_STATUS is 1
                        // when any remark has a length above zero, and LEN ignores trailing
                        // spaces. The CHECK_RESULT columns are shown only when Y found one
                        // distinct value: results 5 and 5 show 5, while 5 and NULL make two values
                        // and show NULL.
                        sSQL =  "SELECT\t\tCTD1.CHECKLIST_ITEM_ID,CTD1.PARENT_ITEM_ID, COALESCE(CTD1.MANUAL_ITEM_DESCRIPTION, CID.ITEM_DESCRIPTION, CPM.CHECK_POINT_DESCRIPTION) ITEM_DESCRIPTION" +
                                "\r\n\t\t\t                                , CASE WHEN MIN(CTD1.ITEM_STATUS)=MAX(CTD1.ITEM_STATUS) THEN MIN(CTD1.ITEM_STATUS) ELSE 2 END ITEM_STATUS" +
                                "\r\n\t\t\t                                , CASE WHEN MAX(LEN(CTD1.ITEM_REMARKS))>0 THEN 1 ELSE 0 END REMARKS_STATUS" +
                                "\r\n                                            ,  CASE WHEN MIN(CTD1.CHECK_RESULT) >=0   THEN 1 ELSE 0 END CHECK_RESULT_STATUS" +
                                "\r\n                                            , CASE WHEN MIN(Y.DIST_RESULT_CNT) >1 THEN NULL ELSE MIN(CCRM.CHECK_RESULT_DESC) END AS CHECK_RESULT_DESC" +
                                "\r\n                                            ,CASE WHEN MIN(Y.DIST_RESULT_CNT) >1 THEN NULL ELSE MIN(CTD1.CHECK_RESULT) END AS CHECK_RESULT" +
                                "\r\n                                            , CASE WHEN MIN(Y.DIST_RESULT_CNT) >1 THEN NULL ELSE MIN(CCRM.CHECK_RESULT_ID) END AS CHECK_RESULT_ID" +
                                "\r\n\t\t\t                                , CID.ITEM_TYPE" +
                                "\r\n\t\t\t                                , CAH1.CHECKLIST_ID" +
                                "\r\n                                            , ISNULL(CPM.CHECK_POINT_REMARKS, CID.ITEM_REMARKS) REFERENCE" +
                                "\r\n                                            , CID.SL_NO" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH1 " +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_DTL CTD1 ON CTD1.CHECKLIST_TRIGGER_ID = CTH1.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH1 ON CTH1.CHECKLIST_ASSIGN_ID = CAH1.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                LEFT JOIN\tCHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CTD1.CHECKLIST_ITEM_ID" +
                                "\r\n                                LEFT JOIN\tCHECK_POINT_MASTER CPM ON CPM.CHECK_POINT_ID = CID.CHECK_POINT_ID" +
                                "\r\n                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH1.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t                        LEFT JOIN CHECKLIST_CHECK_RESULT_MASTER CCRM ON CCRM.CHECK_RESULT=CTD1.CHECK_RESULT" +
                                "\r\n                                INNER JOIN\t(" +
                                "\r\n\t\t\t\t                                SELECT\t\tCHECKLIST_ID " +
                                "\r\n\t\t\t\t                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH" +
                                "\r\n\t\t\t\t                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID = CAH.CHECKLIST_ASSIGN_ID AND CTH.CHECKLIST_STATUS = 0" +
                                "\r\n                                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t                                OUTER APPLY (" +
                                "\r\n\t\t\t\t\t\t\t\t                                SELECT STUFF((SELECT ',' + CONVERT(NVARCHAR, CTD.CHECKLIST_ITEM_ID) FROM CHECKLIST_TRIGGER_DTL CTD " +
                                "\r\n\t\t\t\t\t\t\t\t                                WHERE CTD.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID ORDER BY CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t\t\t\t\t\t                                FOR XML PATH('')), 1, 1, '') ITEMS" +
                                "\r\n\t\t\t\t\t\t\t                                )D" +
                                "\r\n\t\t\t\t                                WHERE\t\tCAH.OBJECT_ID IN ({0}) AND CAH.OBJECT_TYPE={1} AND CTU.TRIGGERED_USER_ID = {2}" +
                                "\r\n\t\t\t\t                                GROUP BY\tCHECKLIST_ID,ITEMS HAVING COUNT(CHECKLIST_ID) = {3}" +
                                "\r\n\t\t\t                                ) X ON CAH1.CHECKLIST_ID = X.CHECKLIST_ID" +
                                "\r\n                                         LEFT JOIN        (" +
                                "\r\n                                         SELECT   CAH.CHECKLIST_ID,CHECKLIST_ITEM_ID ,COUNT(DISTINCT ISNULL(CHECK_RESULT,-1)) DIST_RESULT_CNT" +
                                "\r\n\t\t\t\t\t\t\t            FROM   CHECKLIST_ASSIGNMENT_HDR CAH" +
                                "\r\n\t\t\t\t\t\t\t            INNER JOIN        CHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID = CAH.CHECKLIST_ASSIGN_ID AND CTH.CHECKLIST_STATUS = 0" +
                                "\r\n\t\t\t\t\t\t\t            INNER JOIN        CHECKLIST_TRIGGER_DTL CTD1 ON CTD1.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID " +
                                "\r\n\t\t\t\t\t\t\t\t\t\t\t         WHERE " +
                                "\r\n\t\t\t\t\t\t\t\t\t\t\t         CAH.OBJECT_ID IN({0})" +
                                "\r\n\t\t\t\t\t\t\t\t\t\t\t         GROUP BY CAH.CHECKLIST_ID,CHECKLIST_ITEM_ID" +
                                "\r\n                                        ) Y ON CAH1.CHECKLIST_ID = Y.CHECKLIST_ID AND CTD1.CHECKLIST_ITEM_ID = Y.CHECKLIST_ITEM_ID " +
                                "\r\n" +
                                "\r\n                                WHERE\t\tOBJECT_ID IN ({0}) AND CAH1.OBJECT_TYPE={1} AND CTU.TRIGGERED_USER_ID = {2} AND CTH1.CHECKLIST_STATUS = 0" +
                                "\r\n                                            AND NOT EXISTS (SELECT 1 FROM CHECKLIST_USER_GROUP_LINK CUGL WHERE CUGL.CHECKLIST_ITEM_ID =CID.CHECKLIST_ITEM_ID)" +
                                "\r\n                                GROUP BY\tCTD1.CHECKLIST_ITEM_ID,CTD1.PARENT_ITEM_ID,COALESCE(CTD1.MANUAL_ITEM_DESCRIPTION, CID.ITEM_DESCRIPTION, CPM.CHECK_POINT_DESCRIPTION)," +
                                "\r\n\t\t\t                                CID.ITEM_TYPE,CAH1.CHECKLIST_ID" +
                                "\r\n                                            ,ISNULL(CPM.CHECK_POINT_REMARKS, CID.ITEM_REMARKS), CID.SL_NO " +
                                "\r\n" +
                                "\r\n                                UNION ALL" +
                                "\r\n" +
                                "\r\n                                SELECT\t\tCTD1.CHECKLIST_ITEM_ID,CTD1.PARENT_ITEM_ID, COALESCE(CTD1.MANUAL_ITEM_DESCRIPTION, CID.ITEM_DESCRIPTION, CPM.CHECK_POINT_DESCRIPTION) ITEM_DESCRIPTION" +
                                "\r\n\t\t\t                                , CASE WHEN MIN(CTD1.ITEM_STATUS)=MAX(CTD1.ITEM_STATUS) THEN MIN(CTD1.ITEM_STATUS) ELSE 2 END ITEM_STATUS" +
                                "\r\n\t\t\t                                , CASE WHEN MAX(LEN(CTD1.ITEM_REMARKS))>0 THEN 1 ELSE 0 END REMARKS_STATUS" +
                                "\r\n                                            , CASE WHEN MIN(CTD1.CHECK_RESULT) >=0   THEN 1 ELSE 0 END CHECK_RESULT_STATUS" +
                                "\r\n                                            , CASE WHEN MIN(Y.DIST_RESULT_CNT) >1 THEN NULL ELSE MIN(CCRM.CHECK_RESULT_DESC) END AS CHECK_RESULT_DESC" +
                                "\r\n                                            ,CASE WHEN MIN(Y.DIST_RESULT_CNT) >1 THEN NULL ELSE MIN(CTD1.CHECK_RESULT) END AS CHECK_RESULT" +
                                "\r\n                                            , CASE WHEN MIN(Y.DIST_RESULT_CNT) >1 THEN NULL ELSE MIN(CCRM.CHECK_RESULT_ID) END AS CHECK_RESULT_ID" +
                                "\r\n\t\t\t                                , CID.ITEM_TYPE" +
                                "\r\n\t\t\t                                , CAH1.CHECKLIST_ID" +
                                "\r\n                                            , ISNULL(CPM.CHECK_POINT_REMARKS, CID.ITEM_REMARKS) REFERENCE" +
                                "\r\n                                            , CID.SL_NO" +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH1 " +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_DTL CTD1 ON CTD1.CHECKLIST_TRIGGER_ID = CTH1.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH1 ON CTH1.CHECKLIST_ASSIGN_ID = CAH1.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                LEFT JOIN\tCHECKLIST_ITEM_DETAILS CID ON CID.CHECKLIST_ITEM_ID = CTD1.CHECKLIST_ITEM_ID" +
                                "\r\n                                LEFT JOIN\tCHECK_POINT_MASTER CPM ON CPM.CHECK_POINT_ID = CID.CHECK_POINT_ID" +
                                "\r\n                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH1.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t                        LEFT JOIN CHECKLIST_CHECK_RESULT_MASTER CCRM ON CCRM.CHECK_RESULT=CTD1.CHECK_RESULT" +
                                "\r\n                                INNER JOIN\t(" +
                                "\r\n\t\t\t\t                                SELECT\t\tCHECKLIST_ID " +
                                "\r\n\t\t\t\t                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH" +
                                "\r\n\t\t\t\t                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID = CAH.CHECKLIST_ASSIGN_ID AND CTH.CHECKLIST_STATUS = 0" +
                                "\r\n                                                LEFT JOIN   CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n\t\t\t\t                                OUTER APPLY (" +
                                "\r\n\t\t\t\t\t\t\t\t                                SELECT STUFF((SELECT ',' + CONVERT(NVARCHAR, CTD.CHECKLIST_ITEM_ID) FROM CHECKLIST_TRIGGER_DTL CTD " +
                                "\r\n\t\t\t\t\t\t\t\t                                WHERE CTD.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID ORDER BY CHECKLIST_ITEM_ID" +
                                "\r\n\t\t\t\t\t\t\t\t                                FOR XML PATH('')), 1, 1, '') ITEMS" +
                                "\r\n\t\t\t\t\t\t\t                                )D" +
                                "\r\n\t\t\t\t                                WHERE\t\tCAH.OBJECT_ID IN ({0}) AND CAH.OBJECT_TYPE={1} AND CTU.TRIGGERED_USER_ID = {2}" +
                                "\r\n\t\t\t\t                                GROUP BY\tCHECKLIST_ID,ITEMS HAVING COUNT(CHECKLIST_ID) = {3}" +
                                "\r\n\t\t\t                                ) X ON CAH1.CHECKLIST_ID = X.CHECKLIST_ID" +
                                "\r\n" +
                                "\r\n                                \t\tLEFT JOIN        (" +
                                "\r\n                                          SELECT                CAH.CHECKLIST_ID,CHECKLIST_ITEM_ID ,COUNT(DISTINCT ISNULL(CHECK_RESULT,-1)) DIST_RESULT_CNT" +
                                "\r\n\t\t\t\t\t\t\t                    FROM                CHECKLIST_ASSIGNMENT_HDR CAH" +
                                "\r\n\t\t\t\t\t\t\t                    INNER JOIN        CHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID = CAH.CHECKLIST_ASSIGN_ID AND CTH.CHECKLIST_STATUS = 0" +
                                "\r\n\t\t\t\t\t\t\t                    INNER JOIN        CHECKLIST_TRIGGER_DTL CTD1 ON CTD1.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID " +
                                "\r\n\t\t\t\t\t\t\t\t\t\t\t                     WHERE " +
                                "\r\n\t\t\t\t\t\t\t\t\t\t\t                     CAH.OBJECT_ID IN({0})" +
                                "\r\n\t\t\t\t\t\t\t\t\t\t\t                     GROUP BY CAH.CHECKLIST_ID,CHECKLIST_ITEM_ID" +
                                "\r\n                                    ) Y ON CAH1.CHECKLIST_ID = Y.CHECKLIST_ID AND CTD1.CHECKLIST_ITEM_ID = Y.CHECKLIST_ITEM_ID " +
                                "\r\n                                INNER JOIN  CHECKLIST_USER_GROUP_LINK CUGL ON CUGL.CHECKLIST_ITEM_ID = CTD1.CHECKLIST_ITEM_ID" +
                                "\r\n                                INNER JOIN\tUSERS_IN_GROUP UIG ON UIG.GROUP_CODE = CUGL.GROUP_CODE AND UIG.LOGIN_NAME = '{4}'" +
                                "\r\n                                WHERE\t\tOBJECT_ID IN ({0}) AND CAH1.OBJECT_TYPE={1} AND CTU.TRIGGERED_USER_ID = {2} AND CTH1.CHECKLIST_STATUS = 0" +
                                "\r\n                                GROUP BY\tCTD1.CHECKLIST_ITEM_ID,CTD1.PARENT_ITEM_ID,COALESCE(CTD1.MANUAL_ITEM_DESCRIPTION, CID.ITEM_DESCRIPTION, CPM.CHECK_POINT_DESCRIPTION)," +
                                "\r\n\t\t\t                                CID.ITEM_TYPE,CAH1.CHECKLIST_ID" +
                                "\r\n                                            ,ISNULL(CPM.CHECK_POINT_REMARKS, CID.ITEM_REMARKS), CID.SL_NO " +
                                "\r\n" +
                                "\r\n                                ";
                        break;

                    //To Get the Triggered Items From AssignedObjectChecklist
                    case 67:
                        // Finds DRAFTED triggers of object {1} of type {2} whose trigger header
                        // belongs to user {0} or to no user; unlike case 68 it ignores assignments
                        // inherited from another object.
                        sSQL =  "SELECT CHECKLIST_TRIGGER_ID,OBJECT_ID,CAH.OBJECT_TYPE " +
                                    "\r\n                                FROM CHECKLIST_ASSIGNMENT_HDR CAH " +
                                    "\r\n                                INNER JOIN CHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID=CAH.CHECKLIST_ASSIGN_ID" +
                                    "\r\n                                WHERE CTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED + " AND ISNULL(CTH.TRIGGERED_USER_ID,{0}) ={0} AND CAH.OBJECT_ID={1} AND CAH.OBJECT_TYPE={2} ";
                        break;

                    case 68:
                        // Same as case 67, but also returns triggers of assignments that were
                        // inherited from object {1} of type {2}, through the INHERITED_OBJECT_*
                        // columns.
                        sSQL =  "SELECT CHECKLIST_TRIGGER_ID,OBJECT_ID,CAH.OBJECT_TYPE " +
                                        "\r\n                                    FROM CHECKLIST_ASSIGNMENT_HDR CAH " +
                                        "\r\n                                    INNER JOIN CHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID=CAH.CHECKLIST_ASSIGN_ID" +
                                        "\r\n                                    WHERE CTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED + " AND ISNULL(CTH.TRIGGERED_USER_ID,{0}) ={0} AND" +
                                        "\r\n                                    (( CAH.OBJECT_ID={1} AND CAH.OBJECT_TYPE={2} ) OR(CAH.INHERITED_OBJECT_TYPE={2} AND CAH.INHERITED_OBJECT_ID={1}))";
                        break;

                    case 69: //To check whether the checkpoint master already exists
                            // Counts check points with description '{0}'. {1} follows
                            // CHECK_POINT_REMARKS directly, so it must carry its own operator,
                            // such as IS NULL for a missing remark, because = NULL matches no row.
                            sSQL = "SELECT COUNT(CHECK_POINT_DESCRIPTION) CNT FROM CHECK_POINT_MASTER WHERE CHECK_POINT_DESCRIPTION = '{0}' AND CHECK_POINT_REMARKS {1}";
                        break;

                    case 70: 
                            // Reads one check point master row by id.
                            sSQL = "SELECT CHECK_POINT_ID,CHECK_POINT_DESCRIPTION,CHECK_POINT_REMARKS FROM CHECK_POINT_MASTER WHERE  CHECK_POINT_ID = {0}";
                        break;

                    //To check whether the checkpoint master already exists
                    case 71:
                            // Same duplicate count as case 69 but skips check point {2}, so saving
                            // an unchanged entry does not count itself.
                            sSQL = "SELECT COUNT(CHECK_POINT_DESCRIPTION) CNT FROM CHECK_POINT_MASTER WHERE CHECK_POINT_DESCRIPTION = '{0}' AND CHECK_POINT_REMARKS {1} AND CHECK_POINT_ID <> {2} ";
                        break;

                    case 72:
                        // Returns the user ids that took action on routing {0}: primary entries,
                        // plus entries of the REVIEW sub type whose PROGRESS_AND_CLOSURE, a null
                        // counting as 0, is not the NONE value; the routing's stage must have
                        // APPROVAL_OF_STAGE 0 or the ACKNOWLEDGE value.
                        sSQL = " SELECT\tUM.USER_ID " +
                                "\r\n                                FROM\t\tWF_RUN_ROUTING_HISTORY WRRH " +
                                "\r\n                                INNER JOIN\tUSER_MSTR UM ON UM.LOGIN_NAME = WRRH.SENT_TO" +
                                "\r\n                                INNER JOIN  WF_RUN_STAGE_STATUS WRSS ON WRRH.ROUTING_ID = WRSS.ROUTING_ID AND WRSS.APPROVAL_OF_STAGE IN (0," + (int)Wrench_Shared.CWorkflowEnumerator.WfApprovalStages.ACKNOWLEDGE + ") " +
                                "\r\n                                WHERE\t\tWRRH.ROUTING_ID = {0} AND WRRH.STATUS = " + (int)Wrench_Shared.CWorkflowEnumerator.WFRoutingHistory.TAKENACTION + " AND (ROUTE_SUB_TYPE = " + (int)Wrench_Shared.CEnumerator.WFRoutingHistorySubType.PRIMARY + " OR (ROUTE_SUB_TYPE = " + (int)Wrench_Shared.CEnumerator.WFRoutingHistorySubType.REVIEW + " " +
                                "\r\n                                            AND ISNULL(PROGRESS_AND_CLOSURE,0) <> " + (int)Wrench_Shared.CEnumerator.WFRoutingClosureTypes.NONE + "))";
                        break;

                    case 73:
                        // Counts the actions user {1} took on routing {0}: a primary entry, or a
                        // REVIEW sub type entry with progress or closure set; a count above 0
                        // means the user acted on it.
                        sSQL = "SELECT\tCOUNT(1) CNT " +
                                "\r\n                                FROM\t\tWF_RUN_ROUTING_HISTORY WRRH " +
                                "\r\n                                INNER JOIN\tUSER_MSTR UM ON UM.LOGIN_NAME = WRRH.SENT_TO" +
                                "\r\n                                WHERE\t\tWRRH.ROUTING_ID = {0} AND WRRH.STATUS = " + (int)Wrench_Shared.CWorkflowEnumerator.WFRoutingHistory.TAKENACTION + " " +
                                "\r\n                                            AND (ROUTE_SUB_TYPE = " + (int)Wrench_Shared.CEnumerator.WFRoutingHistorySubType.PRIMARY + " " +
                                "\r\n\t\t\t                                OR (ROUTE_SUB_TYPE = " + (int)Wrench_Shared.CEnumerator.WFRoutingHistorySubType.REVIEW + " " +
                                "\r\n                                            AND ISNULL(PROGRESS_AND_CLOSURE,0) IN ( " + (int)Wrench_Shared.CEnumerator.WFRoutingClosureTypes.PROGRESS + "," + (int)Wrench_Shared.CEnumerator.WFRoutingClosureTypes.CLOSURE + ")))" +
                                "\r\n\t\t\t                                AND UM.USER_ID = {1}";
                        break;

                    case 74: //To get triggered content for Triggering The Checklist
                        // Collects trigger ids on routing {0} with trigger object type {1} from
                        // two halves: triggers whose own user is the one, sent to login {2}, who
                        // took primary action at a stage with approval 1 or the REVIEW value; and
                        // any trigger on a routing whose stage has approval 0 or the ACKNOWLEDGE
                        // value and a primary action taken. UNION removes ids found by both
                        // halves.
                        sSQL =  "SELECT\t\tCTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                FROM\t\tWF_RUN_STAGE_STATUS WRSS " +
                                "\r\n                                INNER JOIN\tWF_RUN_ROUTING_HISTORY WRRH ON WRSS.ROUTING_ID = WRRH.ROUTING_ID " +
                                "\r\n\t\t\t                                AND WRSS.APPROVAL_OF_STAGE IN (1," + (int)Wrench_Shared.CWorkflowEnumerator.WfApprovalStages.REVIEW + ") " +
                                "\r\n                                            AND WRRH.ROUTE_SUB_TYPE = " + (int)Wrench_Shared.CWorkflowEnumerator.WFRoutingHistorySubType.PRIMARY + " " +
                                "\r\n                                            AND WRRH.STATUS = " + (int)Wrench_Shared.CWorkflowEnumerator.WFRoutingHistory.TAKENACTION +
                                "\r\n                                " +
                                "\r\n                                INNER JOIN\tUSER_MSTR UM ON UM.LOGIN_NAME = WRRH.SENT_TO" +
                                "\r\n                                INNER JOIN   CHECKLIST_TRIGGER_HDR CTH ON CTH.TRIGGER_OBJECT_ID=WRSS.ROUTING_ID " +
                                "\r\n\t\t\t                                AND TRIGGER_OBJECT_TYPE={1} AND CTH.TRIGGERED_USER_ID=UM.USER_ID" +
                                "\r\n                                WHERE\t\tWRSS.ROUTING_ID = {0} AND  WRRH.SENT_TO ='{2}'" +
                                "\r\n                                UNION" +
                                "\r\n                                SELECT\t\tCTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                FROM\t\tWF_RUN_STAGE_STATUS WRSS " +
                                "\r\n                                INNER JOIN\tWF_RUN_ROUTING_HISTORY WRRH ON WRSS.ROUTING_ID = WRRH.ROUTING_ID " +
                                "\r\n\t\t\t                                AND WRSS.APPROVAL_OF_STAGE IN (0," + (int)Wrench_Shared.CWorkflowEnumerator.WfApprovalStages.ACKNOWLEDGE + ") " +
                                "\r\n                                            AND WRRH.ROUTE_SUB_TYPE = " + (int)Wrench_Shared.CWorkflowEnumerator.WFRoutingHistorySubType.PRIMARY + " " +
                                "\r\n                                            AND WRRH.STATUS = " + (int)Wrench_Shared.CWorkflowEnumerator.WFRoutingHistory.TAKENACTION +
                                "\r\n                                " +
                                "\r\n                                INNER JOIN\tUSER_MSTR UM ON UM.LOGIN_NAME = WRRH.SENT_TO" +
                                "\r\n                                INNER JOIN   CHECKLIST_TRIGGER_HDR CTH ON CTH.TRIGGER_OBJECT_ID=WRSS.ROUTING_ID " +
                                "\r\n\t\t\t                                AND TRIGGER_OBJECT_TYPE={1} " +
                                "\r\n                                WHERE\t\tWRSS.ROUTING_ID = {0}" +
                                "\r\n                                ";
                        break;

                    case 75: //To get the property values against form ck properties
                        // Finds rule criteria whose comma list PROPERTY_KEY_VALUE holds the whole
                        // value {0}. Adding a comma on both sides lets '%,{0},%' match a complete
                        // element only: with '12,5,30', 5 matches through ',5,' while 3 does not
                        // match 30. {1} is a non-empty list of operator values.
                        sSQL =  " SELECT\t\tCRD.RULE_DETAIL_ID,CRD.RULE_ID,CRD.SL_NO,PROPERTY_ID,CRD.PROPERTY_VALUE," +
                                "\r\n\t\t\t                                CRD.OPERATOR,CRD.CONDITION1,CRD.CONDITION2,CRD.CONDITION3,CRD.PROPERTY_KEY_VALUE," +
                                "\r\n\t\t\t                                CRH.RULE_TEXT" +
                                "\r\n                                FROM\t\tCHECKLIST_RULE_DETAILS CRD" +
                                "\r\n                                INNER JOIN  CHECKLIST_RULE_HEADER CRH ON CRH.RULE_ID=CRD.RULE_ID " +
                                "\r\n                                WHERE\t\t','+ CRD.PROPERTY_KEY_VALUE +',' like '%,{0},%'  AND OPERATOR IN ({1}) ";
                        break;

                    case 76:
                        // Reads the status and remarks of the detail rows of the triggers in the
                        // comma list {0}; {1} may add AND clauses.
                        sSQL = "SELECT   CHECKLIST_TRIGGER_ID, CHECKLIST_ITEM_ID,ITEM_STATUS, ITEM_REMARKS " +
                                "\r\n                                               FROM     CHECKLIST_TRIGGER_DTL" +
                                "\r\n                                               WHERE    CHECKLIST_TRIGGER_ID IN ({0})  {1} ";
                        break;

                    case 77:
                        // Lists DRAFTED triggers raised by the objects in list {0} of type {1} for
                        // user {2} or for no user. The first half keeps checklists linked to a
                        // group that login {3} is in; the second keeps checklists with no group
                        // link at all, so the halves never share a row, though a login in two
                        // linked groups gets a trigger twice.
                        sSQL =  "SELECT\t\tCTH.CHECKLIST_TRIGGER_ID, CTH.CHECKLIST_ASSIGN_ID, CTH.CHECKLIST_STATUS, CTH.CLOSED_USER_ID, CTH.CLOSED_ON" +
                                "\r\n\t\t\t                                                , CTH.VALIDATE_EVENT ,CAH.OBJECT_ID" +
                                "\r\n                                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH " +
                                "\r\n                                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH  ON CAH.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                                INNER JOIN\tCHECKLIST_USER_GROUP_LINK CUGL ON CUGL.CHECKLIST_ITEM_ID = CAH.CHECKLIST_ID" +
                                "\r\n                                                INNER JOIN\tUSERS_IN_GROUP UIG ON UIG.GROUP_CODE = CUGL.GROUP_CODE AND UIG.LOGIN_NAME = '{3}'" +
                                "\r\n                                                WHERE\t\tCTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED + " AND CTH.TRIGGER_OBJECT_ID in ( {0} ) AND CTH.TRIGGER_OBJECT_TYPE = {1} " +
                                "\r\n\t\t\t                                                AND ISNULL (CTH.TRIGGERED_USER_ID,{2}) = {2} " +
                                "\r\n                                                UNION ALL" +
                                "\r\n                                                SELECT\t\tCTH.CHECKLIST_TRIGGER_ID, CTH.CHECKLIST_ASSIGN_ID, CTH.CHECKLIST_STATUS, CTH.CLOSED_USER_ID, CTH.CLOSED_ON" +
                                "\r\n\t\t\t                                                , CTH.VALIDATE_EVENT ,CAH.OBJECT_ID" +
                                "\r\n                                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH " +
                                "\r\n                                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH  ON CAH.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                                WHERE\t\tCTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED + " AND CTH.TRIGGER_OBJECT_ID IN ( {0} ) AND CTH.TRIGGER_OBJECT_TYPE = {1} " +
                                "\r\n\t\t\t                                                AND ISNULL (CTH.TRIGGERED_USER_ID,{2}) = {2} " +
                                "\r\n\t\t\t                                                AND NOT EXISTS (SELECT 1 FROM CHECKLIST_USER_GROUP_LINK CUGL WHERE CUGL.CHECKLIST_ITEM_ID = CAH.CHECKLIST_ID)";
                        break;

                    case 78://To get the triggered attchment details based on the attachment Ids.
                        // Reads the attachments whose ids are in the non-empty comma list {0}.
                        sSQL = "SELECT TRIGGER_ATTACHMENTS_ID,CHECKLIST_TRIGGER_ID,CHECKLIST_ITEM_ID,FILE_ID,ATTACHED_BY,ATTACHED_ON FROM CHECKLIST_TRIGGER_ATTACHMENTS " +
                                "WHERE TRIGGER_ATTACHMENTS_ID IN ({0})";
                        break;

                    case 79:
                        // Lists the attachments of closed triggers of object {0} of type {1}, with
                        // the original file name and the attaching user's name; inner joins drop
                        // attachments whose user or file row is missing.
                        sSQL = "SELECT CTA.CHECKLIST_TRIGGER_ID,CTA.CHECKLIST_ITEM_ID,CTA.FILE_ID,CTA.ATTACHED_BY,CTA.ATTACHED_ON ," +
                                        "\r\n                                        FI.ORIGINAL_F_NAME AS FILE_NAME, UM.USER_NAME AS ATTACHED_BY_USER_NAME" +
                                        "\r\n                                        FROM CHECKLIST_ASSIGNMENT_HDR CAH" +
                                        "\r\n\t                                    INNER JOIN CHECKLIST_TRIGGER_HDR CTH ON CAH.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID" +
                                        "\r\n\t                                    INNER JOIN CHECKLIST_TRIGGER_DTL CTD ON CTD.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID " +
                                        "\r\n\t                                    INNER JOIN CHECKLIST_TRIGGER_ATTACHMENTS CTA ON CTD.CHECKLIST_TRIGGER_ID = CTA.CHECKLIST_TRIGGER_ID " +
                                        "\r\n\t\t\t\t                                    AND CTA.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                        "\r\n\t                                    INNER JOIN USER_MSTR UM ON UM.USER_ID = CTA.ATTACHED_BY" +
                                        "\r\n\t                                    INNER JOIN FILE_INDEX FI ON FI.FILE_ID = CTA.FILE_ID" +
                                        "\r\n\t                                    WHERE CAH.OBJECT_TYPE = {1} AND CAH.OBJECT_ID = {0} AND CTH.CHECKLIST_STATUS = " + (int)CEnumerator.ChecklistStatus.CLOSED;
                        break;

                    case 80:
                        // Same attachment listing as case 79, but for DRAFTED triggers and a comma
                        // list of object ids in {0}.
                        sSQL = "SELECT CTA.CHECKLIST_TRIGGER_ID,CTA.CHECKLIST_ITEM_ID,CTA.FILE_ID,CTA.ATTACHED_BY,CTA.ATTACHED_ON ," +
                                        "\r\n                                        FI.ORIGINAL_F_NAME AS FILE_NAME, UM.USER_NAME AS ATTACHED_BY_USER_NAME" +
                                        "\r\n                                        FROM CHECKLIST_ASSIGNMENT_HDR CAH" +
                                        "\r\n\t                                    INNER JOIN CHECKLIST_TRIGGER_HDR CTH ON CAH.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID" +
                                        "\r\n\t                                    INNER JOIN CHECKLIST_TRIGGER_DTL CTD ON CTD.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID " +
                                        "\r\n\t                                    INNER JOIN CHECKLIST_TRIGGER_ATTACHMENTS CTA ON CTD.CHECKLIST_TRIGGER_ID = CTA.CHECKLIST_TRIGGER_ID " +
                                        "\r\n\t\t\t\t                                    AND CTA.CHECKLIST_ITEM_ID = CTD.CHECKLIST_ITEM_ID" +
                                        "\r\n\t                                    INNER JOIN USER_MSTR UM ON UM.USER_ID = CTA.ATTACHED_BY" +
                                        "\r\n\t                                    INNER JOIN FILE_INDEX FI ON FI.FILE_ID = CTA.FILE_ID" +
                                        "\r\n\t                                    WHERE CAH.OBJECT_TYPE = {1} AND CAH.OBJECT_ID IN ({0}) AND CTH.CHECKLIST_STATUS = " + (int)CEnumerator.ChecklistStatus.DRAFTED;
                        break;

                        case 81:
                            // Lists the attachment rows of one item {1} in trigger {0}.
                            sSQL = "SELECT TRIGGER_ATTACHMENTS_ID,CHECKLIST_TRIGGER_ID,CHECKLIST_ITEM_ID,FILE_ID,ATTACHED_BY,ATTACHED_ON " +
                                "\r\n                             FROM CHECKLIST_TRIGGER_ATTACHMENTS WHERE CHECKLIST_TRIGGER_ID = {0} AND CHECKLIST_ITEM_ID = {1} ";
                            break;

                        case 82:
                            // Reads the detail rows of trigger {0} with the result description;
                            // {1} follows {0} with no space, so it must begin with a space, for
                            // example ' AND CHECKLIST_ITEM_ID = 5'.
                            sSQL = "SELECT CHECKLIST_TRIGGER_ID,CHECKLIST_ITEM_ID,PARENT_ITEM_ID,IS_ACTIVE,MANUAL_ITEM_DESCRIPTION," +
                                "\r\n                                 RULE_ID,ITEM_STATUS,ITEM_REMARKS,CTD.CHECK_RESULT,CHECK_RESULT_DESC,CHECK_RESULT_ID" +
                                "\r\n                                 FROM CHECKLIST_TRIGGER_DTL CTD" +
                                "\r\n                                 LEFT JOIN\tCHECKLIST_CHECK_RESULT_MASTER CRM ON CRM.CHECK_RESULT = CTD.CHECK_RESULT" +
                                "\r\n                                 WHERE CHECKLIST_TRIGGER_ID = {0}{1}";
                            break;

                        case 83:
                            // Lists the attachments of trigger {0} with file name, attaching user
                            // and the GPS columns of the file; {1} may add AND clauses.
                            sSQL = "SELECT CTA.TRIGGER_ATTACHMENTS_ID,CTA.CHECKLIST_TRIGGER_ID,CTA.CHECKLIST_ITEM_ID,CTA.FILE_ID," +
                                    "\r\n                            CTA.ATTACHED_BY,ATTACHED_ON,FI.ORIGINAL_F_NAME AS FILE_NAME, UM.USER_NAME AS ATTACHED_BY_USER_NAME,FI.GPS_LATITUDE,FI.GPS_LONGITUDE,FI.GPS_ALTITUDE,FI.GPS_LOCATION" +
                                    "\r\n                            FROM CHECKLIST_TRIGGER_ATTACHMENTS CTA" +
                                    "\r\n                            INNER JOIN USER_MSTR UM ON UM.USER_ID = CTA.ATTACHED_BY" +
                                    "\r\n                            INNER JOIN FILE_INDEX FI ON FI.FILE_ID = CTA.FILE_ID" +
                                    "\r\n                            WHERE CHECKLIST_TRIGGER_ID = {0} {1}";
                            break;

                        case 84:
                            // Same columns as case 60, with {1} glued directly to {0}, so any
                            // extra filter must begin with a space.
                            sSQL = "SELECT\t\tCHECKLIST_TRIGGER_ID, CHECKLIST_ITEM_ID, PARENT_ITEM_ID, IS_ACTIVE, MANUAL_ITEM_DESCRIPTION" +
                                    "\r\n\t\t\t                                , RULE_ID, ITEM_STATUS, ITEM_REMARKS " +
                                    "\r\n                                FROM\t\tCHECKLIST_TRIGGER_DTL " +
                                    "\r\n                                WHERE\t\tCHECKLIST_TRIGGER_ID = {0}{1}";
                            break;

                    case 85://To get the valid criteria against form properties
                        // Returns one validate-type rule for object type {0} that has at least one
                        // criterion for which the subquery in {1} yields a row; CROSS APPLY drops
                        // every criterion whose subquery returns nothing. The -- text after
                        // RULE_ID ends at the next line break, so only that commented column list
                        // is disabled.
                        sSQL =  "\r\n                                SELECT      TOP 1 CRH.RULE_ID -- DISTINCT CRH.RULE_ID, CRH.RULE_TYPE, CRH.CHECKLIST_ID, CRH.RULE_TEXT, CRH.RECURRING_TYPE, CRH.OBJECT_TYPE  " +
                                "\r\n                                FROM        CHECKLIST_RULE_HEADER CRH" +
                                "\r\n                                INNER JOIN  CHECKLIST_RULE_DETAILS CRD ON CRD.RULE_ID=CRH.RULE_ID" +
                                "\r\n                                CROSS APPLY" +
                                "\r\n                                (" +
                                "\r\n\t\t                              {1}                                     " +
                                "\r\n                                ) OP" +
                                "\r\n                                WHERE\t\tCRH.RULE_TYPE = " + (int)Wrench_Shared.CEnumerator.RuleTypes.VALIDATE +
                                "\r\n                                            AND CRH.OBJECT_TYPE = {0}" +
                                "\r\n                        ";
                        break;

                    case 86:
                        // Maps object field names in the non-empty list {0} to custom
                        // characteristic ids, tagged with PROPERTY_TYPE 2; DISTINCT merges one
                        // characteristic linked to several object types.
                        sSQL =  "\r\n                        SELECT     DISTINCT CM.CHAR_ID AS PROPERTY_ID,2 PROPERTY_TYPE,CM.FIELD_NAME" +
                                "\r\n                                   ,OCL.FIELD_NAME OBJ_FIELD_NAME,CM.LOV_TYPE" +
                                "\r\n                        FROM       CUSTOM_OBJECT_TYPE_CHAR_LINK OCL" +
                                "\r\n                        INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=OCL.CHAR_ID" +
                                "\r\n                        WHERE      OCL.FIELD_NAME IN ({0})";
                        break;

                    case 87:
                        // Refers to CRD, which exists only in the outer query of case 85, so this
                        // text compiles only when placed in that case's {1}; it keeps criteria of
                        // property type 1 whose property field or key field name is in list {0}.
                        sSQL =  "\r\n                        SELECT OP.PROPERTY_ID,1 PROPERTY_TYPE" +
                                "\r\n\t\t                FROM   OBJECT_PROPERTIES OP" +
                                "\r\n\t\t                WHERE  OP.PROPERTY_ID=CRD.PROPERTY_ID AND CRD.PROPERTY_TYPE = 1 AND" +
                                "\r\n\t\t                        (FIELD_NAME IN ({0}) OR KEY_FIELD_NAME IN ({0})) ";
                        break;

                    case 88:
                        // Also a correlated fragment for case 85's {1}, relying on its CRD alias;
                        // it keeps criteria of property type 2 whose custom characteristic's field
                        // name is in list {0}.
                        sSQL =  "\r\n                        SELECT  CM.CHAR_ID AS PROPERTY_ID,2 PROPERTY_TYPE" +
                                "\r\n\t\t\t\t        FROM    CUSTOM_CHAR_MSTR CM " +
                                "\r\n\t\t\t\t        WHERE   CM.CHAR_ID = CRD.PROPERTY_ID AND CRD.PROPERTY_TYPE = 2 AND " +
                                "\r\n                                CM.FIELD_NAME IN ({0})     ";
                        break;
                    case 89:
                        // Same as case 33 but keeps only checklists listed in the temporary table
                        // #CHECKLIST1, which must already exist in the same connection when this
                        // text runs.
                        sSQL =  "SELECT\t\tCAH.CHECKLIST_ASSIGN_ID,CAH.CHECKLIST_ID,CAH.OBJECT_TYPE,CAH.OBJECT_ID" +
                                    "\r\n\t\t\t                                , CAH.ASSIGN_TYPE,CAH.IS_ACTIVE,CAH.RECURRING_TYPE,CAH.ASSIGNED_ON " +
                                    "\r\n                                FROM\t\tCHECKLIST_ASSIGNMENT_HDR CAH INNER JOIN #CHECKLIST1 CL ON CAH.CHECKLIST_ID = CL.CHECKLIST_ID" +
                                    "\r\n                                WHERE\t\tCAH.OBJECT_ID = {0}" +
                                    "\r\n\t\t\t                                AND CAH.OBJECT_TYPE = {1}" +
                                    "\r\n                                            AND CAH.ASSIGN_TYPE = {2}";
                            break;
                    #endregion

                    #region Update Query
                    case 1001: //Assignment details - Update
                        // Sets the columns given as an assignment list in {0}, such as 'A = 1, B =
                        // 2', on hand-added item {1}.
                        sSQL = "UPDATE CHECKLIST_ASSIGNMENT_DTL SET {0} WHERE CHECKLIST_ITEM_ID = {1}";
                        break;

                    case 1002: //CheckList Master - Update
                        // Updates master columns of checklist {0}... the SET list comes from {0}
                        // and the checklist id from {1}.
                        sSQL = "UPDATE CHECKLIST_MASTER SET {0} WHERE CHECKLIST_ID = {1}";
                        break;

                    case 1003:
                        // Closes the gap left by a removed item: every item of checklist {0} after
                        // position {1} moves up one. With SL_NO 1 to 5 and {1} = 3, rows 4 and 5
                        // become 3 and 4. The range covers the whole checklist, not just one
                        // parent's children.
                        sSQL = "UPDATE CHECKLIST_ITEM_DETAILS SET SL_NO = SL_NO - 1 WHERE CHECKLIST_ID = {0} AND SL_NO > {1}";
                        break;

                    case 1004:
                        // Sets the {0} assignment list on item {1}.
                        sSQL = "UPDATE CHECKLIST_ITEM_DETAILS SET {0} WHERE CHECKLIST_ITEM_ID = {1}";
                        break;

                    case 1005:
                        // Opens a slot at position {1} by moving every item of checklist {0} at or
                        // after it down one: inserting at 2 moves 2 to 3, 3 to 4 and so on. Run it
                        // before inserting the new row with SL_NO {1}, or the new row is moved as
                        // well.
                        sSQL = "UPDATE CHECKLIST_ITEM_DETAILS SET SL_NO = SL_NO + 1 WHERE CHECKLIST_ID = {0} AND SL_NO >= {1}";
                        break;

                    //CheckList Rule Header - Update
                    case 1006:
                        // Sets the {0} assignment list on rule header {1}.
                        sSQL = "UPDATE CHECKLIST_RULE_HEADER SET {0} WHERE RULE_ID = {1}";
                        break;

                    case 1007:
                        // Renumbers the criteria of rule {0} after position {1} to close the gap
                        // left by a removed criterion, as case 1003 does for items.
                        sSQL = "UPDATE CHECKLIST_RULE_DETAILS SET SL_NO = SL_NO - 1 WHERE RULE_ID = {0} AND SL_NO > {1}";
                        break;

                    case 1008:
                        // Sets the {0} assignment list on criterion {1}.
                        sSQL = "UPDATE CHECKLIST_RULE_DETAILS SET {0} WHERE RULE_DETAIL_ID = {1}";
                        break;

                    //UpdateChecklistAssignment
                    case 1009: 
                        // Sets the {0} assignment list on assignment {1}.
                        sSQL = "UPDATE CHECKLIST_ASSIGNMENT_HDR SET {0} WHERE CHECKLIST_ASSIGN_ID = {1}";
                        break;

                    case 1010:
                        // Activates assignment {0} as ASSIGNED only while it is inactive, and
                        // keeps an ASSIGNED_ON that is already set; running it on an active
                        // assignment changes no row.
                        sSQL =  "UPDATE CHECKLIST_ASSIGNMENT_HDR SET IS_ACTIVE = 1" +
                                "\r\n                                , ASSIGN_TYPE = " + (int)Wrench_Shared.CEnumerator.CheckListAssignType.ASSIGNED +
                                "\r\n                                , ASSIGNED_ON = ISNULL(ASSIGNED_ON, GETDATE()) " +
                                "\r\n                                WHERE CHECKLIST_ASSIGN_ID = {0} AND IS_ACTIVE = 0";
                        break;
                    case 1011:
                        // Activates assignment {0} as INHERITED from task {1}, recording the TASK
                        // object type, again only while inactive and keeping an existing
                        // ASSIGNED_ON.
                        sSQL =  "UPDATE CHECKLIST_ASSIGNMENT_HDR SET IS_ACTIVE = 1 " +
                                "\r\n                                , ASSIGN_TYPE = " + (int)Wrench_Shared.CEnumerator.CheckListAssignType.INHERITED +
                                "\r\n                                , INHERITED_OBJECT_ID = {1}" +
                                "\r\n                                , INHERITED_OBJECT_TYPE  = " + (int)Wrench_Shared.CEnumerator.Objects.TASK +
                                "\r\n                                , ASSIGNED_ON = ISNULL(ASSIGNED_ON, GETDATE()) " +
                                "\r\n                                WHERE CHECKLIST_ASSIGN_ID = {0} AND IS_ACTIVE = 0";
                        break;

                    //UpdateChecklistTrigger
                    case 1012:
                        // Sets the {0} assignment list on trigger header {1}.
                        sSQL = "UPDATE CHECKLIST_TRIGGER_HDR SET {0} WHERE CHECKLIST_TRIGGER_ID = {1}";
                        break;
                    case 1013:
                        // Sets the {0} assignment list on the detail row keyed by trigger {1} and
                        // item {2}.
                        sSQL = "UPDATE CHECKLIST_TRIGGER_DTL SET {0} WHERE CHECKLIST_TRIGGER_ID = {1} AND CHECKLIST_ITEM_ID = {2}";
                        break;
                    case 1014:
                            // Walks the subtree under item {0}, the item included, and marks every
                            // link of group {1} in it as inherited from {0}. {1} goes in without
                            // quotes, so the caller passes it already in SQL literal form.
                            sSQL =  "WITH CTE AS\r\n                                (" +
                            "\r\n\t                                SELECT CHECKLIST_ID, CHECKLIST_ITEM_ID, PARENT_ITEM_ID FROM CHECKLIST_ITEM_DETAILS WHERE CHECKLIST_ITEM_ID = {0}" +
                            "\r\n\t                                UNION ALL" +
                            "\r\n\t                                SELECT CID.CHECKLIST_ID, CID.CHECKLIST_ITEM_ID, CID.PARENT_ITEM_ID FROM CHECKLIST_ITEM_DETAILS CID" +
                            "\r\n\t                                INNER JOIN CTE ON CID.PARENT_ITEM_ID = CTE.CHECKLIST_ITEM_ID" +
                            "\r\n                                )" +
                            "\r\n\t\t\t\t\t\t\t\tUPDATE CUGL SET INHERITED_FROM_ITEM_ID = {0} FROM  CHECKLIST_USER_GROUP_LINK CUGL" +
                            "\r\n\t\t\t\t\t\t\t\tINNER JOIN CTE ON CUGL.CHECKLIST_ITEM_ID = CTE.CHECKLIST_ITEM_ID AND CUGL.GROUP_CODE = {1}";
                        break;

                    //update trigger user Id for Routing
                    case 1015:
                        // Moves DRAFTED trigger headers raised by object {1} of type {2} from user
                        // {3} to user {0}; headers in other states keep their user.
                        sSQL =  "UPDATE     CHECKLIST_TRIGGER_HDR SET TRIGGERED_USER_ID = {0} " +
                                    "\r\n                                WHERE       TRIGGER_OBJECT_ID = {1} AND TRIGGER_OBJECT_TYPE = {2} AND TRIGGERED_USER_ID = {3} AND CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED;
                        break;

                    //UpdateTriggerUser
                    case 1016:
                        // Moves trigger-user rows of triggers raised by object {1} of type {2}
                        // from user {3} to user {0}; unlike case 1015 it does not look at the
                        // trigger status.
                        sSQL =  "UPDATE\t\tCTU SET TRIGGERED_USER_ID = {0}" +
                                    "\r\n                                FROM\t\tCHECKLIST_TRIGGER_USERS CTU " +
                                    "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                    "\r\n                                WHERE\t\tCTH.TRIGGER_OBJECT_ID = {1} AND CTH.TRIGGER_OBJECT_TYPE = {2} AND CTU.TRIGGERED_USER_ID = {3}";
                    break;
                     case 1017:
                        // Applies the {0} assignment list to the detail rows of item {1} in every
                        // DRAFTED trigger, across all assignments.
                        sSQL =  "UPDATE CTD SET {0} " +
                                "\r\n                                FROM CHECKLIST_TRIGGER_DTL CTD " +
                                "\r\n                                INNER JOIN CHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_TRIGGER_ID=CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                WHERE CTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED + " AND CHECKLIST_ITEM_ID={1}";
                        break;

                    case 1018:
                        // Sets USER_TRIGGER_STATUS to 1 for every user of trigger {0}.
                        sSQL = "UPDATE CHECKLIST_TRIGGER_USERS SET USER_TRIGGER_STATUS = 1 WHERE CHECKLIST_TRIGGER_ID = {0}";
                        break;

                    case 1019:
                        // Sets USER_TRIGGER_STATUS to 1 for user {1} of trigger {0} only.
                        sSQL = "UPDATE CHECKLIST_TRIGGER_USERS SET USER_TRIGGER_STATUS = 1 WHERE CHECKLIST_TRIGGER_ID = {0} AND TRIGGERED_USER_ID = {1}";
                        break;

                    case 1020:
                        // Rewrites PROPERTY_VALUE of criteria in list {0} as a comma list of the
                        // ORDER_NO values of orders whose ids come from dbo.fnGetCustomTable over
                        // PROPERTY_KEY_VALUE and ','. The FOR XML PATH with ROOT and .value
                        // pattern returns plain text rather than entity-encoded XML, and STUFF
                        // drops the first comma: ',A1,B2' becomes 'A1,B2'. Without ORDER BY, the
                        // order of the numbers is not fixed.
                        sSQL = "UPDATE CRD SET PROPERTY_VALUE = PV.PROPERTY_VALUE" +
                                "\r\n                                FROM   CHECKLIST_RULE_DETAILS  CRD" +
                                "\r\n                                OUTER APPLY" +
                                "\r\n                                (" +
                                "\r\n                                    SELECT STUFF" +
                                "\r\n                                    (" +
                                "\r\n                                    (SELECT ',' + ORDER_NO FROM ORDER_MASTER WHERE ORDER_ID IN" +
                                "\r\n                                    (" +
                                "\r\n                                            SELECT * FROM dbo.fnGetCustomTable(CRD.PROPERTY_KEY_VALUE, ',')" +
                                "\r\n                                    )" +
                                "\r\n                                    FOR XML PATH(''), root('sWrench'), type).value('/sWrench[1]', 'nvarchar(max)'" +
                                "\r\n                                    )" +
                                "\r\n                                    , 1, 1, '') AS PROPERTY_VALUE" +
                                "\r\n                                )PV" +
                                "\r\n                                WHERE  RULE_DETAIL_ID IN ({0}) ";
                        break;
                    #endregion

                    #region Delete Query
                    case 2001: //Delete Checklist Item Details
                        // Removes one item row only; its children keep pointing at the removed id,
                        // while case 2012 removes a whole subtree.
                        sSQL = "DELETE FROM CHECKLIST_ITEM_DETAILS WHERE CHECKLIST_ITEM_ID = {0}";
                        break;

                    case 2002: //Delete Checklist User Group
                        // Removes every user group link of checklist {0}'s items, found through
                        // CHECKLIST_ITEM_DETAILS; once case 2006 has removed the items this join
                        // matches nothing, so run it first.
                        sSQL =  "DELETE CUGL FROM CHECKLIST_USER_GROUP_LINK CUGL " +
                                "\r\n                                 INNER JOIN CHECKLIST_ITEM_DETAILS CID ON CUGL.CHECKLIST_ITEM_ID = CID.CHECKLIST_ITEM_ID" +
                                "\r\n                                 WHERE CID.CHECKLIST_ID = {0}";
                        break;

                    case 2003: //Delete Assignment Details
                        // DELETE FROM CAD FROM deletes only from the aliased assignment detail
                        // table; the rows are found through the assignment headers of checklist
                        // {0}, so it must run before case 2016 removes those headers.
                        sSQL =  "DELETE FROM CAD FROM CHECKLIST_ASSIGNMENT_DTL CAD " +
                                "\r\n                                 INNER JOIN CHECKLIST_ASSIGNMENT_HDR CAH ON CAD.CHECKLIST_ASSIGN_ID = CAH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                 WHERE CAH.CHECKLIST_ID = {0}";
                        break;

                    //Delete RuleDetails
                    case 2004:
                        // Removes the criteria of every rule of checklist {0}, found through the
                        // rule headers; after case 2005 has removed the headers nothing matches.
                        sSQL = "DELETE CRD FROM   CHECKLIST_RULE_DETAILS CRD" +
                                "\r\n                                 INNER JOIN CHECKLIST_RULE_HEADER CRH ON CRD.RULE_ID = CRH.RULE_ID" +
                                "\r\n                                 WHERE CRH.CHECKLIST_ID = {0}";
                        break; 
  
                    //Delete RuleHeader
                    case 2005: 
                        // Removes the rule headers of checklist {0}; cases 2004 and 2023, which
                        // find their rows through these headers, must run first.
                        sSQL = "DELETE FROM CHECKLIST_RULE_HEADER WHERE CHECKLIST_ID = {0}";
                        break;

                    case 2006:
                        // Removes every item of checklist {0}; link and assignment detail deletes
                        // that join on items, such as case 2002, must run first.
                        sSQL = "DELETE FROM CHECKLIST_ITEM_DETAILS WHERE CHECKLIST_ID = {0}";
                        break;

                    case 2007:
                        // Removes the checklist master row {0}.
                        sSQL = "DELETE FROM CHECKLIST_MASTER WHERE CHECKLIST_ID = {0}";
                        break;

                    case 2008:
                        // Removes the user group links set on item {0}, both its own and inherited
                        // ones.
                        sSQL = "DELETE FROM CHECKLIST_USER_GROUP_LINK WHERE CHECKLIST_ITEM_ID = {0}";
                        break;

                    case 2009:
                            sSQL = "";
                        break;

                    case 2010:
                            // Removes the links of group {1} that were copied down from item {0}
                            // by case 3001; links set directly on items keep a different
                            // INHERITED_FROM_ITEM_ID and remain.
                            sSQL = "DELETE FROM CHECKLIST_USER_GROUP_LINK WHERE INHERITED_FROM_ITEM_ID = {0} AND GROUP_CODE = {1}";
                        break;

                    case 2011:
                            // Removes one criterion by id; case 1007 closes the numbering gap it
                            // leaves.
                            sSQL = "DELETE FROM CHECKLIST_RULE_DETAILS WHERE RULE_DETAIL_ID= {0}";
                        break;

                    case 2012:
                            // Removes item {0} and every descendant in one statement, the CTE
                            // collecting the subtree through PARENT_ITEM_ID. Cases 2013 to 2015
                            // walk the same tree, so they must run before this one, or their CTE
                            // finds no items.
                            sSQL =  "WITH CTE AS\r\n                                (" +
                                    "\r\n\t                                SELECT\tCHECKLIST_ITEM_ID,PARENT_ITEM_ID " +
                                    "\r\n\t\t\t                                FROM CHECKLIST_ITEM_DETAILS " +
                                    "\r\n\t\t\t                                WHERE CHECKLIST_ITEM_ID = {0}" +
                                    "\r\n\t                                UNION ALL" +
                                    "\r\n\t                                SELECT\tCID.CHECKLIST_ITEM_ID,CID.PARENT_ITEM_ID " +
                                    "\r\n\t\t\t                                FROM CHECKLIST_ITEM_DETAILS CID INNER JOIN CTE" +
                                    "\r\n\t\t\t                                ON CID.PARENT_ITEM_ID = CTE.CHECKLIST_ITEM_ID" +
                                "\r\n                                )" +
                                "\r\n                                DELETE\tFROM\tCID " +
                                    "\r\n\t\t                                FROM\tCHECKLIST_ITEM_DETAILS CID " +
                                    "\r\n\t\t                                INNER JOIN CTE ON CTE.CHECKLIST_ITEM_ID = CID.CHECKLIST_ITEM_ID";
                        break;
                    
                    case 2013:
                            // Removes the user group links of item {0} and all its descendants; it
                            // walks CHECKLIST_ITEM_DETAILS, so run it while the items still exist.
                            sSQL =  "WITH CTE AS\r\n                                (" +
                                    "\r\n\t                                SELECT\tCHECKLIST_ITEM_ID,PARENT_ITEM_ID " +
                                    "\r\n\t\t\t                                FROM CHECKLIST_ITEM_DETAILS " +
                                    "\r\n\t\t\t                                WHERE CHECKLIST_ITEM_ID = {0}" +
                                    "\r\n\t                                UNION ALL" +
                                    "\r\n\t                                SELECT\tCID.CHECKLIST_ITEM_ID,CID.PARENT_ITEM_ID " +
                                    "\r\n\t\t\t                                FROM CHECKLIST_ITEM_DETAILS CID INNER JOIN CTE" +
                                    "\r\n\t\t\t                                ON CID.PARENT_ITEM_ID = CTE.CHECKLIST_ITEM_ID" +
                                "\r\n                                )" +
                                "\r\n                                DELETE\tFROM\tC " +
                                    "\r\n\t\t                                FROM\tCHECKLIST_USER_GROUP_LINK C " +
                                    "\r\n\t\t                                INNER JOIN CTE ON CTE.CHECKLIST_ITEM_ID = C.CHECKLIST_ITEM_ID";
                        break;

                    case 2014:
                            // Removes the assignment detail rows of item {0}'s subtree, using the
                            // same item walk as case 2012.
                            sSQL =  "WITH CTE AS\r\n                                (" +
                                    "\r\n\t                                SELECT\tCHECKLIST_ITEM_ID,PARENT_ITEM_ID " +
                                    "\r\n\t\t\t                                FROM CHECKLIST_ITEM_DETAILS " +
                                    "\r\n\t\t\t                                WHERE CHECKLIST_ITEM_ID = {0}" +
                                    "\r\n\t                                UNION ALL" +
                                    "\r\n\t                                SELECT\tCID.CHECKLIST_ITEM_ID,CID.PARENT_ITEM_ID " +
                                    "\r\n\t\t\t                                FROM CHECKLIST_ITEM_DETAILS CID INNER JOIN CTE" +
                                    "\r\n\t\t\t                                ON CID.PARENT_ITEM_ID = CTE.CHECKLIST_ITEM_ID" +
                                "\r\n                                )" +
                                "\r\n                                DELETE\tFROM\tC " +
                                    "\r\n\t\t                                FROM\tCHECKLIST_ASSIGNMENT_DTL C " +
                                    "\r\n\t\t                                INNER JOIN CTE ON CTE.CHECKLIST_ITEM_ID = C.CHECKLIST_ITEM_ID";
                        break;

                    case 2015:
                            // Removes the rule filter rows pointing at any item in the subtree of
                            // {0}, found by the same walk.
                            sSQL =  "WITH CTE AS\r\n                                (" +
                                    "\r\n\t                                SELECT\tCHECKLIST_ITEM_ID,PARENT_ITEM_ID " +
                                    "\r\n\t\t\t                                FROM CHECKLIST_ITEM_DETAILS " +
                                    "\r\n\t\t\t                                WHERE CHECKLIST_ITEM_ID = {0}" +
                                    "\r\n\t                                UNION ALL" +
                                    "\r\n\t                                SELECT\tCID.CHECKLIST_ITEM_ID,CID.PARENT_ITEM_ID " +
                                    "\r\n\t\t\t                                FROM CHECKLIST_ITEM_DETAILS CID INNER JOIN CTE" +
                                    "\r\n\t\t\t                                ON CID.PARENT_ITEM_ID = CTE.CHECKLIST_ITEM_ID" +
                                "\r\n                                )" +
                                "\r\n                                DELETE\tFROM\tC " +
                                    "\r\n\t\t                                FROM\tCHECKLIST_RULE_FILTER C " +
                                    "\r\n\t\t                                INNER JOIN CTE ON CTE.CHECKLIST_ITEM_ID = C.CHECKLIST_ITEM_ID";
                        break;

                    //DeleteChecklistAssignment
                    case 2016:
                        // Removes all assignment headers of checklist {0}; cases 2003, 2031, 2032
                        // and 2040 find their rows through these headers and must run first.
                        sSQL = "DELETE FROM CHECKLIST_ASSIGNMENT_HDR WHERE CHECKLIST_ID = {0}";
                        break;
                  
                    //Delete RuleFilter
                    case 2017:
                            // Removes every item filter of rule {0}.
                            sSQL = "DELETE FROM CHECKLIST_RULE_FILTER WHERE RULE_ID= {0}";
                        break;

                    case 2018:
                        // Removes every criterion of rule {0}.
                        sSQL = "DELETE FROM CHECKLIST_RULE_DETAILS WHERE RULE_ID = {0}";
                        break;

                    case 2019:
                        // Removes rule header {0}; its criteria and filters are removed by cases
                        // 2018 and 2017.
                        sSQL = "DELETE FROM CHECKLIST_RULE_HEADER WHERE RULE_ID = {0}";
                        break;

                    case 2020:
                        // Removes the filter of rule {0} on item {1} only.
                        sSQL =  "DELETE FROM CHECKLIST_RULE_FILTER WHERE RULE_ID = {0} AND CHECKLIST_ITEM_ID = {1}";
                        break;

                    //DeleteChecklisttriggerDetails
                    case 2021:
                        // Removes the assignment detail rows of item {0} in every assignment.
                        sSQL = "DELETE FROM CHECKLIST_ASSIGNMENT_DTL WHERE CHECKLIST_ITEM_ID = {0}";
                        break;

                    case 2022:
                        // Removes the detail rows of item {0} from DRAFTED triggers only, so
                        // finished triggers keep their record of the item.
                        sSQL =  "DELETE CTD  FROM CHECKLIST_TRIGGER_DTL CTD " +
                                "\r\n                                INNER JOIN CHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_TRIGGER_ID=CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                WHERE CTH.CHECKLIST_STATUS =  " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED + " AND CHECKLIST_ITEM_ID={0}";
                        break;

                    case 2023:
                            // Removes the item filters of every rule of checklist {0}, found
                            // through the rule headers; run it before case 2005.
                            sSQL = "DELETE FROM CRF FROM CHECKLIST_RULE_FILTER CRF INNER JOIN CHECKLIST_RULE_HEADER CRH ON CRH.RULE_ID = CRF.RULE_ID " + 
                                " WHERE CRH.CHECKLIST_ID = {0}";
                        break;
                    case 2024:
                        // Removes the object links of checklist {0}.
                        sSQL = "DELETE FROM CHECKLIST_LINKS WHERE CHECKLIST_ID = {0}";
                        break;

                    //DeleteChecklistTriggerDetail
                    case 2025:
                        // Removes from DRAFTED triggers of assignment {0} the detail rows of items
                        // that the assignment holds with IS_MANUAL = 1; run it before case 2026
                        // removes those assignment rows, which the join needs.
                        sSQL = "DELETE\t\tFROM CTD " +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_DTL CTD " +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON  CTH.CHECKLIST_TRIGGER_ID = CTD.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_DTL CAD ON CAD.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID " +
                                "\r\n\t\t\t                                AND CTD.CHECKLIST_ITEM_ID = CAD.CHECKLIST_ITEM_ID AND CAD.IS_MANUAL = 1" +
                                "\r\n                                WHERE\t\tCTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED + " AND CTH.CHECKLIST_ASSIGN_ID = {0}";
                        break;
                    case 2026:
                            // Removes every detail row of assignment {0}.
                            sSQL = "DELETE     FROM CHECKLIST_ASSIGNMENT_DTL WHERE CHECKLIST_ASSIGN_ID = {0}";
                        break;

                    case 2027:
                            // Removes assignment header {0}.
                            sSQL = "DELETE     FROM CHECKLIST_ASSIGNMENT_HDR WHERE CHECKLIST_ASSIGN_ID = {0}";
                        break;

                    case 2028:
                        // Removes item {0} from DRAFTED triggers when an assignment holds it with
                        // IS_MANUAL = 1; it must run while that assignment detail row still
                        // exists.
                        sSQL = "DELETE\t\tFROM CTD " +
                                   "\r\n                                FROM\t\tCHECKLIST_TRIGGER_DTL CTD " +
                                   "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON  CTH.CHECKLIST_TRIGGER_ID = CTD.CHECKLIST_TRIGGER_ID" +
                                   "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_DTL CAD ON CAD.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID " +
                                   "\r\n\t\t\t                                AND CTD.CHECKLIST_ITEM_ID = CAD.CHECKLIST_ITEM_ID AND CAD.IS_MANUAL = 1" +
                                   "\r\n                                WHERE\t\tCTH.CHECKLIST_STATUS = " + (int)Wrench_Shared.CEnumerator.ChecklistStatus.DRAFTED + " AND CTD.CHECKLIST_ITEM_ID = {0}";
                        break;

                    case 2029:
                            // Removes one detail row keyed by trigger {0} and item {1}.
                            sSQL = "DELETE     FROM CHECKLIST_TRIGGER_DTL WHERE CHECKLIST_TRIGGER_ID = {0} AND CHECKLIST_ITEM_ID = {1}";
                        break;

                    case 2030:
                            // Removes trigger header {0}.
                            sSQL = "DELETE     FROM CHECKLIST_TRIGGER_HDR WHERE CHECKLIST_TRIGGER_ID = {0}";
                        break;

                    case 2031:
                        // Removes the detail rows of every trigger of checklist {0}, found through
                        // trigger and assignment headers; it must run before cases 2032 and 2016.
                        sSQL = "DELETE\t\tFROM CTD " +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_DTL CTD " +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTD.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH ON CAH.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID" +
                                "\r\n                                WHERE\t\tCAH.CHECKLIST_ID = {0}";
                        break;
                    case 2032:
                            // Removes every trigger header of checklist {0}, found through its
                            // assignments; case 2031 and case 2040 join through these headers and
                            // must run first.
                            sSQL = "DELETE\t\tFROM CTH " +
                                    "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH" +
                                    "\r\n                                INNER JOIN\tCHECKLIST_ASSIGNMENT_HDR CAH ON CAH.CHECKLIST_ASSIGN_ID = CTH.CHECKLIST_ASSIGN_ID" +
                                    "\r\n                                WHERE\t\tCAH.CHECKLIST_ID = {0}";
                        break;

                    case 2033:
                            // Removes every item filter of rule {0}, the same text as case 2017.
                            sSQL = "DELETE     FROM CHECKLIST_RULE_FILTER WHERE RULE_ID = {0}";
                        break;
                    case 2034:
                            // Removes the detail rows of triggers raised by object {0} of type {1}
                            // for user {2}, matched on the header's user; run before case 2035
                            // removes those headers.
                            sSQL = "DELETE\t\tFROM CTD " +
                                    "\r\n                                FROM\t\tCHECKLIST_TRIGGER_DTL CTD INNER JOIN CHECKLIST_TRIGGER_HDR CTH ON CTD.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                    "\r\n                                WHERE\t\tCTH.TRIGGER_OBJECT_ID = {0} AND CTH.TRIGGER_OBJECT_TYPE = {1} AND CTH.TRIGGERED_USER_ID = {2}";
                        break;

                    case 2035:
                        // Removes the trigger headers raised by object {0} of type {1} for user
                        // {2}.
                        sSQL = "DELETE\t\tFROM CHECKLIST_TRIGGER_HDR " +
                                "\r\n                                WHERE\t\tTRIGGER_OBJECT_ID = {0} AND TRIGGER_OBJECT_TYPE = {1} AND TRIGGERED_USER_ID = {2}";
                        break;

                    case 2036:
                        // Removes the detail rows of the triggers of assignment {0} whose status
                        // is 0; run before case 2037.
                        sSQL = "DELETE\t\tFROM CTD " +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_DTL CTD " +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTD.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                WHERE\t\tCTH.CHECKLIST_STATUS = 0 AND CTH.CHECKLIST_ASSIGN_ID = {0} ";
                        break;

                    case 2037:
                        // Removes the trigger headers of assignment {0} whose status is 0.
                        sSQL =  "DELETE\t\tFROM CTH " +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_HDR CTH " +
                                "\r\n                                WHERE\t\tCTH.CHECKLIST_STATUS = 0 AND CTH.CHECKLIST_ASSIGN_ID = {0} ";
                        break; 
                    //Delete Checklist Reassign
                       case 2038:
                           // Removes every detail row of trigger {0}.
                           sSQL = "DELETE     FROM CHECKLIST_TRIGGER_DTL WHERE CHECKLIST_TRIGGER_ID = {0} ";
                        break;

                       case 2039:
                        // Removes the trigger-user rows of user {2} on triggers raised by object
                        // {0} of type {1}; the header join needs the headers, so run it before
                        // case 2035.
                        sSQL = "DELETE\t\tFROM CTU " +
                                "\r\n                                FROM\t\tCHECKLIST_TRIGGER_USERS CTU " +
                                "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                "\r\n                                WHERE\t\tCTH.TRIGGER_OBJECT_ID = {0} AND CTH.TRIGGER_OBJECT_TYPE = {1} AND CTU.TRIGGERED_USER_ID = {2}";
                        break;

                       case 2040:
                            // Removes the trigger-user rows of every trigger of checklist {0},
                            // reached through trigger and assignment headers; run it before cases
                            // 2032 and 2016.
                            sSQL = "DELETE\t\tFROM CTU " +
                                    "\r\n                                FROM\t\tCHECKLIST_TRIGGER_USERS CTU " +
                                    "\r\n                                INNER JOIN\tCHECKLIST_TRIGGER_HDR CTH ON CTU.CHECKLIST_TRIGGER_ID = CTH.CHECKLIST_TRIGGER_ID" +
                                    "\r\n\t\t\t\t\t\t\t\tINNER JOIN  CHECKLIST_ASSIGNMENT_HDR CAH ON CAH.CHECKLIST_ASSIGN_ID=CTH.CHECKLIST_ASSIGN_ID" +
                                    "\r\n\t\t\t\t\t\t\t\tWHERE       CAH.CHECKLIST_ID = {0}";
                        break;
                        case 2041:
                            // Removes the trigger-user rows of triggers on object {0} of type {1}
                            // for revision {2}; it needs the trigger headers, so it must precede
                            // case 2043.
                            sSQL = "DELETE CTU FROM CHECKLIST_ASSIGNMENT_HDR  CAH" +
                                    "\r\n                                INNER JOIN CHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID=CAH.CHECKLIST_ASSIGN_ID" +
                                    "\r\n                                INNER JOIN CHECKLIST_TRIGGER_USERS CTU ON CTU.CHECKLIST_TRIGGER_ID=CTH.CHECKLIST_TRIGGER_ID" +
                                    "\r\n                                WHERE       OBJECT_ID={0} AND OBJECT_TYPE={1} AND OBJECT_REV_NO ={2}";
                        break;

                        case 2042:
                            // Removes the detail rows of the same triggers as case 2041, also
                            // before case 2043.
                            sSQL = "DELETE CTD FROM CHECKLIST_ASSIGNMENT_HDR  CAH" +
                                    "\r\n                                INNER JOIN CHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID=CAH.CHECKLIST_ASSIGN_ID" +
                                    "\r\n                                INNER JOIN CHECKLIST_TRIGGER_DTL CTD ON CTD.CHECKLIST_TRIGGER_ID=CTH.CHECKLIST_TRIGGER_ID" +
                                    "\r\n                                WHERE      OBJECT_ID={0} AND OBJECT_TYPE={1} AND OBJECT_REV_NO ={2}";
                        break;

                        case 2043:
                            // Removes the trigger headers of object {0} of type {1} for revision
                            // {2}, after cases 2041 and 2042 have cleared the rows that hang on
                            // them.
                            sSQL = "DELETE CTH FROM CHECKLIST_ASSIGNMENT_HDR  CAH" +
                                    "\r\n                                INNER JOIN CHECKLIST_TRIGGER_HDR CTH ON CTH.CHECKLIST_ASSIGN_ID=CAH.CHECKLIST_ASSIGN_ID" + 
                                    "\r\n                                WHERE OBJECT_ID={0} AND OBJECT_TYPE={1} AND OBJECT_REV_NO ={2}";
                        break;

                        case 2044:
                            // Removes one attachment row by id.
                            sSQL = "DELETE FROM CHECKLIST_TRIGGER_ATTACHMENTS WHERE TRIGGER_ATTACHMENTS_ID = {0}";
                            break;
                    #endregion

                    #region Function
                    //CompleteConstraintCheck
                    case 3001: 
                        // Copies group {1} down from item {0} to each descendant, the item itself
                        // excluded, with INHERITED_FROM_ITEM_ID = {0}, skipping items that already
                        // hold that group. Example: item 10 has children 11 and 12, and 12 already
                        // has the group; only 11 gets a new row. Case 2010 later removes exactly
                        // these copied rows.
                        sSQL =  "WITH CTE AS\r\n                                (" +
                                "\r\n\t                                SELECT CHECKLIST_ID, CHECKLIST_ITEM_ID, PARENT_ITEM_ID FROM CHECKLIST_ITEM_DETAILS WHERE CHECKLIST_ITEM_ID = {0}" +
                                "\r\n\t                                UNION ALL" +
                                "\r\n\t                                SELECT CID.CHECKLIST_ID, CID.CHECKLIST_ITEM_ID, CID.PARENT_ITEM_ID FROM CHECKLIST_ITEM_DETAILS CID" +
                                "\r\n\t                                INNER JOIN CTE ON CID.PARENT_ITEM_ID = CTE.CHECKLIST_ITEM_ID" +
                                "\r\n                                )" +
                                "\r\n                                INSERT INTO CHECKLIST_USER_GROUP_LINK (CHECKLIST_ITEM_ID,GROUP_CODE,INHERITED_FROM_ITEM_ID) " +
                                "\r\n                                SELECT CHECKLIST_ITEM_ID,{1},{0} FROM CTE WHERE CHECKLIST_ITEM_ID <> {0} AND NOT EXISTS" +
                                "\r\n\t\t\t\t\t\t\t\t(SELECT 1 FROM CHECKLIST_USER_GROUP_LINK CUGL WHERE CUGL.CHECKLIST_ITEM_ID = CTE.CHECKLIST_ITEM_ID AND CUGL.GROUP_CODE = {1})";
                        break;
                    #endregion
                }
            }
            finally
            {

            }

            // Returns the selected template, or string.Empty when the switch matched no case.
            return sSQL;
        }
    }
}
