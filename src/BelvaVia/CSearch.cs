/*
 * Maps an integer index to a fixed block of T-SQL text. The blocks are whole search queries for
 * transmittals, documents, projects, tasks, submittals, packages, timesheets, meetings, RFIs,
 * risks, files and operation logs, plus join fragments, column lists and conditions that fit into
 * them. GetSQL only selects and returns text: numbered braces such as {0} to {4} come back
 * unfilled, and a few cases splice in object type codes from CSQLManager or operation names from
 * Wrench_Shared when they run. Many fragments come in pairs that share table aliases, such as case
 * 9's STRUC join and case 10's STRUC columns. A column list therefore only resolves in a query
 * that also received its join, and the join must be placed before the slot that uses it.
 */
namespace BelvaVia
{
    using System;
    using Wrench_Shared;

    /// <summary>
    /// Has no fields or state, so every result depends only on the index passed in, apart from the
    /// values read from CSQLManager.GetObjectTypeCode and the Wrench_Shared operation names.
    /// Because the class is static and internal, the templates are reachable only from inside this
    /// assembly.
    /// </summary>
    internal static class CSearch
    {
        /// <summary>
        /// Returns the SQL text registered under iIndex. Indexes 1 to 115 and 2001 to 2002 have
        /// cases. Of these, 21, 26, 66, 96 and 97 yield an empty string. Any other value, including
        /// 0, negatives and numbers between 116 and 2000, falls through the switch unchanged.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // Starts as string.Empty so an unmatched index, and cases 96 and 97 that break without
            // assigning, return an empty string rather than null. A caller therefore never gets
            // null from this method, only text or an empty string.
            string str = string.Empty;
            // The try has only an empty finally block and no catch. An exception thrown while a
            // case builds its text therefore reaches the caller unchanged, for example one from
            // CSQLManager.GetObjectTypeCode in cases 7, 28, 68, 90 or 91.
            try
            {
                // Each case assigns one string and breaks. The source order of the labels has no
                // effect on which case runs, which is why 96 and 97 can sit between 4 and 5 and
                // 2001 can follow 115.
                switch (iIndex)
                {
                    // Transmittal search template. The outer SELECT {0} reads from the derived
                    // table TRANSMITTAL_SEARCH_DETAILS, so a list placed in {0} may only name the
                    // inner aliases, such as the columns in case 50. {1} follows
                    // TRANSMITTAL_MST.REMARKS and must be empty or begin with a comma, as the
                    // forms of cases 60 and 61 would need. {2} follows the last join and suits
                    // join fragments like case 48. {3} follows the derived-table alias.
                    case 1:
                        // The integers concatenated into the CASE expressions become literal
                        // digits, so category 1 shows 'General' and status 3 shows 'Deleted';
                        // unlisted values give NULL text. DOC_INFO is rebuilt as a UNION of
                        // DOC_INFO and DOC_INFO_REV so a transmitted revision matches on IDOC_ID
                        // and INT_REV_NO whichever table holds it. With TRANS_DOC_DET left-joined,
                        // a transmittal gives one row per document.
                        // CUSTOM_TRANSMITTAL_CHAR_DETAILS is aliased CUSTOM_OBJECT_CHAR_DETAILS so
                        // field names built by case 103 resolve. The -- line ends in \r\n, which
                        // stops the SQL comment before the next join.
                        str = "SELECT {0} FROM (SELECT  TRANSMITTAL_MST.TRANS_REF_NO, TRANSMITTAL_MST.TRANS_ID, ORDER_MASTER.ORDER_NO,\r\n                                    ORDER_MASTER.ORDER_DESCRIPTION, TRANSMITTAL_MST.PROJECT_ID ORDER_ID,ORDER_MASTER.ORDER_VIEW_ALL_RESOURCES, \r\n                                    TRANSMITTAL_MST.TRANS_DESC,TRANSMITTAL_MST.REPORT_FILE_ID, TRANSMITTAL_MST.TRANS_CATEGORY,\r\n                                    CASE TRANSMITTAL_MST.TRANS_CATEGORY WHEN " + 1 + " THEN 'General' WHEN " + 2 + "  THEN 'Release'" + "WHEN " + 3 + " \r\n                                    THEN 'Final Release' WHEN " + 4 + " THEN 'Incoming Vendor'  WHEN " + 5 + " THEN 'Client Comments' END as TRANS_CATEGORY_DISPLAY, \r\n                                    TRANSMITTAL_MST.TRANS_TYPE_CODE, TRANSMITTAL_MST.RELEASED_BY, TRANSMITTAL_MST.CREATED_BY,\r\n                                    DOC_INFO.CLIENT_REF, TRANSMITTAL_MST.CREATED_ON,CAST(TRANSMITTAL_MST.CREATED_ON_SYS AS DATE)CREATED_ON_SYS,\r\n                                    TRANSMITTAL_MST.RELEASED_ON, TRANSMITTAL_MST.TRANS_STATUS, \r\n                                    CASE TRANSMITTAL_MST.TRANS_STATUS WHEN " + 0 + " THEN 'Created' WHEN " + 1 + "  THEN 'Released'" + "WHEN " + 2 + " \r\n                                    THEN 'Acknowledged' WHEN " + 3 + " THEN 'Deleted'  END as TRANS_STATUS_DISPLAY, \r\n                                    DOC_INFO.DOC_DESCRIPTION, \r\n                                    TRANS_DOC_DET.DOC_NO,TRANS_DOC_DET.VERSION_NO ,TRANSMITTAL_MST.LCS_CODE,LIFECYCLE_STATUS_MASTER.STATUS_CODE, DOC_INFO.IDOC_ID,\r\n                                    CASE WHEN ORDER_LCS.STATUS_DESC IS NOT NULL THEN ORDER_LCS.STATUS_DESC ELSE LIFECYCLE_STATUS_MASTER.STATUS_DESC END AS STATUS_DESC, \r\n                                    LIFECYCLE_STATUS_MASTER.REV_SERIES_ID, LIFECYCLE_STATUS_MASTER.STATUS_TYPE, ORDER_LCS.REV_SERIES_ID AS PROJ_REV_SERIES_ID,\r\n                                     ISNULL(ORDER_LCS.USE_EXISTING_REV_SERIES,LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES) USE_EXT_REV_SERIES,DOC_INFO.CLIENT_DOC_NO,DOC_INFO.VENDOR_DOC_NO,ACKNOWLEDGE_BY ACKNOWLEDGE_BY_USER,\r\n                                    ACKNOWLEDGE_ON,TRANSMITTAL_TYPE_MSTR.TRANS_DESC TRANS_TYPE_DESC,TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID,\r\n                                    UM1.USER_NAME RELEASED_BY_USER,\r\n                                    UM2.USER_NAME CREATED_BY_USER,TRANSMITTAL_MST.REMARKS\r\n                                    {1}\r\n                                    FROM TRANSMITTAL_MST \r\n                                    LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID \r\n                                    LEFT JOIN TRANS_DOC_DET ON TRANSMITTAL_MST.TRANS_ID = TRANS_DOC_DET.TRANS_ID\r\n                                    LEFT JOIN(SELECT IDOC_ID,INT_REV_NO,CLIENT_DOC_NO,VENDOR_DOC_NO,DOC_NO,CLIENT_REF,DOC_DESCRIPTION FROM DOC_INFO\r\n                                    UNION SELECT IDOC_ID,INT_REV_NO,CLIENT_DOC_NO,VENDOR_DOC_NO,DOC_NO,CLIENT_REF,DOC_DESCRIPTION FROM DOC_INFO_REV)DOC_INFO \r\n                                    ON  TRANS_DOC_DET.IDOC_ID = DOC_INFO.IDOC_ID AND TRANS_DOC_DET.INT_REV_NO = DOC_INFO.INT_REV_NO\r\n                                    LEFT JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE \r\n                                    LEFT JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND     ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID\r\n                                    LEFT JOIN TRANSMITTAL_TYPE_MSTR ON TRANSMITTAL_TYPE_MSTR.TRANS_CODE = TRANSMITTAL_MST.TRANS_TYPE_CODE AND  TRANSMITTAL_TYPE_MSTR.CATEGORY = 0\r\n                                    LEFT JOIN USER_MSTR UM1 ON UM1.LOGIN_NAME = TRANSMITTAL_MST.RELEASED_BY\r\n                                    LEFT JOIN USER_MSTR UM2 ON UM2.LOGIN_NAME = TRANSMITTAL_MST.CREATED_BY\r\n                                    --LEFT JOIN CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_TYPE =" + 13 + " AND CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = TRANSMITTAL_MST.TRANS_ID\r\n                                    LEFT JOIN CUSTOM_TRANSMITTAL_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON  CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = TRANSMITTAL_MST.TRANS_ID\r\n                                    {2}) TRANSMITTAL_SEARCH_DETAILS {3}";
                        break;

                    case 2:
                        // Returns one row only when the database has full-text enabled and the
                        // full-text component is installed. is_fulltext_enabled and
                        // FULLTEXTSERVICEPROPERTY('ISFULLTEXTINSTALLED') each give 1 when true, so
                        // their sum is 2 only when both hold; 1 + 0 gives no row. A NULL from
                        // either side also gives no row, since NULL plus 1 is NULL.
                        str = "SELECT 1 FROM sys.databases WHERE database_id = DB_ID()\r\n                                    and (is_fulltext_enabled + (SELECT FULLTEXTSERVICEPROPERTY('ISFULLTEXTINSTALLED'))) = 2";
                        break;

                    case 3:
                        // Reads SEARCH_CRITERIA rows for object type {0}, with {2} naming the
                        // column returned as CRITERIA_NAME. {1} is wrapped in parentheses so an OR
                        // inside it stays under the OBJECT_TYPE test. For example, {0} = 5 and {1}
                        // = 'A OR B' give OBJECT_TYPE = 5 AND (A OR B), rather than letting B
                        // match rows of every object type.
                        str = "SELECT CRITERIA_ID,{2} CRITERIA_NAME,CRITERIA_FIELD_NAME,OBJECT_SUB_TYPE,OBJECT_TYPE,\r\n                                    CRITERIA_DATA_TYPE,CRITERIA_FIELD_SIZE,CRITERIA_TYPE FROM SEARCH_CRITERIA \r\n                                    WHERE OBJECT_TYPE = {0} AND ({1})";
                        break;

                    // Lists the custom properties of object type {0} as criteria rows shaped like
                    // SEARCH_CRITERIA output. A property qualifies only when its class is linked
                    // to {0} through CUSTOM_OBJ_TYPE_CLASS_LINK and the class link is not
                    // obsolete. {2} selects the CUSTOM_OBJECT_TYPE_CHAR_LINK rows that give each
                    // property its FIELD_NAME.
                    case 4:
                        // A property with DATA_TYPE 3 is emitted twice, as 'Name: FROM' and 'Name:
                        // TO', while every other type gives one row named after the property. Each
                        // branch fills IS_MANDATORY with 0, VALUE with an empty string and
                        // CRITERIA_ID with 0. The outer WHERE {1} then filters the combined
                        // CUSTOM_PROPERTIES_INFO set. An empty {1} leaves a bare WHERE, so {1} has
                        // to be a complete condition.
                        str = "SELECT CRITERIA_FIELD_NAME,CRITERIA_NAME,VALUE,IS_MANDATORY,OBJECT_SUB_TYPE,PROPERTY_TYPE,CRITERIA_ID,CRITERIA_DATA_TYPE,CRITERIA_FIELD_SIZE,DECIMAL_SIZE,CRITERIA_TYPE,CHAR_ID,ORG_NAME\r\n                                               FROM \r\n                                                (\r\n                                                 SELECT  DISTINCT \r\n\t\t                                            CM.CHAR_NAME AS CRITERIA_NAME ,COL.FIELD_NAME AS CRITERIA_FIELD_NAME ,'' AS VALUE\r\n\t\t                                            ,0 IS_MANDATORY , 3 AS OBJECT_SUB_TYPE,\r\n\t\t                                            'CUSTOM PROPERTIES' AS PROPERTY_TYPE,0 AS CRITERIA_ID ,CM.DATA_TYPE CRITERIA_DATA_TYPE,\r\n\t\t                                            CM.FIELD_SIZE CRITERIA_FIELD_SIZE,CM.DECIMAL_SIZE,CM.LOV_TYPE CRITERIA_TYPE,CM.CHAR_ID ,\r\n\t\t                                            CM.CHAR_NAME  AS ORG_NAME\r\n                                                FROM  CUSTOM_CLASS_CHAR_MSTR CCM \r\n                                                INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID\r\n                                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE={2} AND \r\n                                                                                CM.CHAR_ID=COL.CHAR_ID\r\n                                                WHERE  \r\n\t                                            EXISTS \r\n\t                                            (\r\n\t\t                                            SELECT 1 FROM CUSTOM_OBJ_TYPE_CLASS_LINK OCL WHERE  CCM.CLASS_ID  =OCL.CLASS_ID\r\n\t\t                                            AND OCL.OBJ_TYPE= {0}  \r\n\t                                            )\r\n\t                                            AND CCM.IS_OBSOLETE=0  \r\n\t                                            AND CM.DATA_TYPE<>" + 3 + "\r\n\t                                            UNION\r\n                                                SELECT  DISTINCT\r\n\t\t                                            CM.CHAR_NAME + ': FROM' AS CRITERIA_NAME ,COL.FIELD_NAME AS CRITERIA_FIELD_NAME ,'' AS VALUE\r\n\t\t                                            ,0 IS_MANDATORY , 3 AS OBJECT_SUB_TYPE,\r\n\t\t                                            'CUSTOM PROPERTIES' AS PROPERTY_TYPE,0 AS CRITERIA_ID ,CM.DATA_TYPE CRITERIA_DATA_TYPE,\r\n\t\t                                            CM.FIELD_SIZE CRITERIA_FIELD_SIZE,CM.DECIMAL_SIZE,CM.LOV_TYPE CRITERIA_TYPE,CM.CHAR_ID,\r\n\t\t                                            CM.CHAR_NAME  AS ORG_NAME\r\n                                                FROM  CUSTOM_CLASS_CHAR_MSTR CCM \r\n                                                INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID \r\n                                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE={2} AND \r\n                                                                                CM.CHAR_ID=COL.CHAR_ID\r\n                                                WHERE  \r\n\t                                            EXISTS \r\n\t                                            (\r\n\t\t                                            SELECT 1 FROM CUSTOM_OBJ_TYPE_CLASS_LINK OCL WHERE\r\n\t\t                                            CCM.CLASS_ID  =OCL.CLASS_ID  AND OCL.OBJ_TYPE= {0}\t\t\t\t\t\r\n\t                                            )\r\n\t                                            AND  CCM.IS_OBSOLETE=0 AND CM.DATA_TYPE=" + 3 + "\r\n\r\n                                                UNION\r\n\t                                               SELECT   DISTINCT\r\n\t\t                                            CM.CHAR_NAME + ': TO' AS CRITERIA_NAME ,COL.FIELD_NAME AS CRITERIA_FIELD_NAME ,'' AS VALUE\r\n\t\t                                            ,0 IS_MANDATORY , 3 AS OBJECT_SUB_TYPE,\r\n\t\t                                            'CUSTOM PROPERTIES' AS PROPERTY_TYPE,0 AS CRITERIA_ID ,CM.DATA_TYPE CRITERIA_DATA_TYPE,\r\n\t\t                                            CM.FIELD_SIZE CRITERIA_FIELD_SIZE,CM.DECIMAL_SIZE,CM.LOV_TYPE CRITERIA_TYPE,CM.CHAR_ID,\r\n\t\t                                            CM.CHAR_NAME  AS ORG_NAME\r\n\t                                            FROM CUSTOM_CLASS_CHAR_MSTR CCM \r\n\t                                            INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID \r\n                                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE={2} AND \r\n                                                                                CM.CHAR_ID=COL.CHAR_ID\r\n\t                                            WHERE  \r\n\t                                            EXISTS \r\n\t                                            (\r\n\t\t                                            SELECT 1 FROM CUSTOM_OBJ_TYPE_CLASS_LINK OCL WHERE  CCM.CLASS_ID  =OCL.CLASS_ID \r\n\t\t                                            AND OCL.OBJ_TYPE= {0} \r\n\t                                            ) AND  CCM.IS_OBSOLETE=0 AND CM.DATA_TYPE=" + 3 + "\r\n                                            ) AS CUSTOM_PROPERTIES_INFO  WHERE {1}";
                        break;

                    // Indexes 96 and 97 are recognised but assign nothing. They return
                    // string.Empty, the same result as an index with no case.
                    case 96:
                    case 97:
                        break;

                    case 5:
                        // Join fragment that keeps only documents reached from the rows of the
                        // subquery placed in {0}, which must expose an ITEM_ID column. Here
                        // ITEM_ID is matched to DOC_INFO_ASSO.DOC_ID_ASSO, and the row's
                        // LINK_OBJECT_ID becomes the document. DISTINCT stops a document reached
                        // through several items from being repeated by the INNER JOIN. DOC_INFO
                        // must already be in scope, as in case 44.
                        str = "INNER JOIN (SELECT  DISTINCT DIA.LINK_OBJECT_ID IDOC_ID FROM ({0})DIST_INFO\r\n                                            INNER JOIN DOC_INFO_ASSO DIA ON DIA.DOC_ID_ASSO = DIST_INFO.ITEM_ID\r\n                                            ) PERSONAL_FOLDER_INFO ON PERSONAL_FOLDER_INFO.IDOC_ID = DOC_INFO.IDOC_ID";
                        break;

                    case 6:
                        // Same restriction as case 5, but ITEM_ID is taken as the document ID
                        // directly, with no DOC_INFO_ASSO step. Both cases name their derived
                        // table PERSONAL_FOLDER_INFO, so only one of them can appear at the same
                        // level of a query.
                        str = "INNER JOIN (SELECT  DISTINCT  ITEM_ID IDOC_ID FROM ({0})DIST_INFO) PERSONAL_FOLDER_INFO ON PERSONAL_FOLDER_INFO.IDOC_ID = DOC_INFO.IDOC_ID";
                        break;

                    case 7:
                        // Condition text rather than a join. It has no leading WHERE or AND, so
                        // the connective must come from the surrounding text. It keeps documents
                        // whose DOC_STATUS is not 3 and that appear in none of three places:
                        // PART_DOCUMENTS, WBS_OBJECTS rows with OBJECT_TYPE 0, or WF_RUN rows
                        // whose OBJECT_TYPE equals the quoted document workflow code from
                        // CSQLManager. NOT EXISTS over the UNION fails as soon as any branch finds
                        // a row.
                        str = "  DOC_INFO.DOC_STATUS<> " + 3 + "\r\n                                    AND NOT EXISTS(SELECT IDOC_ID as OBJECT_ID FROM PART_DOCUMENTS WHERE PART_DOCUMENTS.IDOC_ID =DOC_INFO.IDOC_ID  \r\n                                    UNION\r\n                                    SELECT OBJECT_ID FROM WBS_OBJECTS WHERE WBS_OBJECTS.OBJECT_ID =DOC_INFO.IDOC_ID AND OBJECT_TYPE=" + 0 + @"
                                    UNION 
                                    SELECT OBJECT_ID FROM WF_RUN WHERE WF_RUN.OBJECT_ID =DOC_INFO.IDOC_ID AND OBJECT_TYPE='" + CSQLManager.GetObjectTypeCode(Wrench_Shared.CEnumerator.Objects.DOCUMENT, Wrench_Shared.CEnumerator.Modules.WORKFLOW) + "') ";
                        break;

                    case 8:
                        // Limits documents to the IDs stored in DASHBOARD_SEARCH_IDS for one
                        // login. {0} is inserted without quotes, so it must already be numeric or
                        // a quoted literal. A document stored twice for the same login appears
                        // twice, since nothing here removes duplicates.
                        str = "INNER JOIN DASHBOARD_SEARCH_IDS ON DASHBOARD_SEARCH_IDS.IDOC_ID = DOC_INFO.IDOC_ID AND DASHBOARD_SEARCH_IDS.LOGIN_ID ={0}";
                        break;

                    case 9:
                        // Derived table STRUC gives each document a system code, system ID and
                        // group description. ISNULL prefers the system set directly on
                        // DOC_INFO.SYSTEM_ID (OS11, PGM11) and falls back to the system of a WBS
                        // task linked through WBS_OBJECTS with OBJECT_TYPE and LINK_TYPE 0. A
                        // document linked to two such tasks gives two STRUC rows, and so two
                        // result rows. Case 10 supplies the matching columns.
                        str = "LEFT JOIN (SELECT DI_SYSTEM.IDOC_ID OBJECT_ID, ISNULL(OS11.SYSTEM_CODE,ORDER_SYSTEM.SYSTEM_CODE)GROUP_CODE,ISNULL(OS11.ORD_SYS_ID,ORDER_SYSTEM.ORD_SYS_ID)GROUPCODE_ID, ISNULL(PGM11.GROUP_DESC,PART_GROUP_MSTR.GROUP_DESC)GROUP_DESC FROM DOC_INFO DI_SYSTEM\r\n                                    LEFT JOIN WBS_OBJECTS WO ON WO.OBJECT_ID = DI_SYSTEM.IDOC_ID AND WO.OBJECT_TYPE = " + 0 + " AND WO.LINK_TYPE = " + 0 + @" 
                                    LEFT JOIN WBS_DETAILS ON WBS_DETAILS.TASK_ID = WO.TASK_ID 
                                    LEFT JOIN ORDER_SYSTEM ON WBS_DETAILS.SYSTEM_ID = ORDER_SYSTEM.ORD_SYS_ID
                                    LEFT JOIN PART_GROUP_MSTR on  PART_GROUP_MSTR.GROUP_CODE =ORDER_SYSTEM.SYSTEM_CODE

                                    LEFT JOIN ORDER_SYSTEM OS11 ON DI_SYSTEM.SYSTEM_ID = OS11.ORD_SYS_ID
                                    LEFT JOIN PART_GROUP_MSTR PGM11 on  PGM11.GROUP_CODE = OS11.SYSTEM_CODE
                                    ) STRUC ON STRUC.OBJECT_ID = DOC_INFO.IDOC_ID";
                        break;

                    case 10:
                        // Column list for the STRUC join of case 9; without that join the alias is
                        // unknown. It has no leading comma, so one is needed when it follows other
                        // columns.
                        str = "STRUC.GROUP_CODE,STRUC.GROUP_DESC,STRUC.GROUPCODE_ID";
                        break;

                    case 11:
                        // AREA_CODES works like case 9's STRUC, but for areas: the area set
                        // directly on DOC_INFO.AREACODE_ID wins over the area on a linked WBS
                        // task. The WO and WBS_DETAILS names live inside the derived table, so
                        // they do not clash with outer joins that reuse WO, such as case 43.
                        str = "LEFT JOIN ( SELECT DI_AREA.IDOC_ID OBJECT_ID,ISNULL(OA_DI_AREA.AREA_CODE,ORDER_AREA.AREA_CODE)AREA_CODE,ISNULL(OA_DI_AREA.ORD_AREA_ID,ORDER_AREA.ORD_AREA_ID) AREACODE_ID FROM DOC_INFO DI_AREA\r\n                         LEFT JOIN WBS_OBJECTS WO ON WO.OBJECT_ID = DI_AREA.IDOC_ID AND WO.OBJECT_TYPE = " + 0 + " AND WO.LINK_TYPE = " + 0 + @" 
                         LEFT JOIN  WBS_DETAILS ON WBS_DETAILS.TASK_ID = WO.TASK_ID   
                         LEFT JOIN ORDER_AREA ON WBS_DETAILS.AREACODE_ID =  ORDER_AREA.ORD_AREA_ID 
                         LEFT JOIN ORDER_AREA OA_DI_AREA ON DI_AREA.AREACODE_ID = OA_DI_AREA.ORD_AREA_ID)  
                         AREA_CODES ON AREA_CODES.OBJECT_ID = DOC_INFO.IDOC_ID ";
                        break;

                    case 12:
                        // Columns for case 11's AREA_CODES join, with the same leading-comma rule
                        // as case 10.
                        str = "AREA_CODES.AREA_CODE,AREA_CODES.AREACODE_ID";
                        break;

                    case 13:
                        // Joins each document to every transmittal that carries it through
                        // TRANS_DOC_DET. A document sent in three transmittals gives three rows,
                        // and one with none keeps NULL TD and TM columns. Case 14 reads these
                        // aliases.
                        str = "LEFT JOIN TRANS_DOC_DET TD ON TD.IDOC_ID = DOC_INFO.IDOC_ID \r\n                                LEFT JOIN TRANSMITTAL_MST TM ON TD.TRANS_ID = TM.TRANS_ID  ";
                        break;

                    case 14:
                        // Renames TM.TRANS_REF_NO to TRANSMITTAL_REF_NO so it does not collide
                        // with a TRANS_REF_NO column of another join in the same select.
                        str = "TD.TRANS_ID TRANS_ID,TM.TRANS_REF_NO AS TRANSMITTAL_REF_NO";
                        break;

                    case 15:
                        // OUTER APPLY collects the workflow team IDs of runs on the document
                        // itself (WF_RUN type 'DOC') and on WBS tasks linked to it (type 'TSK'),
                        // then WF_TEAM_MST names each team. UNION removes a team reached both
                        // ways. A document with no run keeps one row with NULL team columns.
                        // Unlike cases 7 and 28, the type codes here are fixed literals. Cases 33
                        // and 42 repeat this text, and cases 16 and 34 give its columns.
                        str = "OUTER APPLY (SELECT WR_D.WF_TEAM_ID FROM DOC_INFO DI1  \r\n                                 INNER JOIN WF_RUN WR_D ON WR_D.OBJECT_TYPE = 'DOC'  \r\n                                 AND WR_D.OBJECT_ID = DI1.IDOC_ID  WHERE DI1.IDOC_ID= DOC_INFO.IDOC_ID \r\n                                 UNION  SELECT WR_T.WF_TEAM_ID FROM DOC_INFO DI2 \r\n                                 INNER JOIN WBS_OBJECTS ON WBS_OBJECTS.OBJECT_ID = DI2.IDOC_ID  AND WBS_OBJECTS.OBJECT_TYPE =" + 0 + " AND WBS_OBJECTS.LINK_TYPE = " + 0 + "\r\n                                 INNER JOIN WF_RUN WR_T ON WR_T.OBJECT_TYPE = 'TSK'  AND WR_T.OBJECT_ID = WBS_OBJECTS.TASK_ID  \r\n                                 WHERE DI2.IDOC_ID= DOC_INFO.IDOC_ID) WFT  LEFT JOIN WF_TEAM_MST WFTM ON WFTM.WF_TEAM_ID = WFT.WF_TEAM_ID  ";
                        break;

                    case 16:
                        str = "WFT.WF_TEAM_ID,WFTM.WF_TEAM_NAME";
                        break;

                    case 17:
                        // Follows a correspondence to the one it replies to:
                        // DOC_CORRESPONDENCE_DET.PARENT_CORR_ID leads to DC1, and DC1.IDOC_ID
                        // leads to DI1, whose DOC_NO case 18 returns as CORRESPONDENCE_REF_NO.
                        // DOC_CORRESPONDENCE must already be joined, as in case 44. A
                        // correspondence with several detail rows repeats once per row.
                        str = "LEFT JOIN DOC_CORRESPONDENCE_DET ON DOC_CORRESPONDENCE_DET.CORR_ID=DOC_CORRESPONDENCE.CORR_ID \r\n                                LEFT JOIN DOC_CORRESPONDENCE DC1 ON DC1.CORR_ID = DOC_CORRESPONDENCE_DET.PARENT_CORR_ID \r\n                                LEFT JOIN DOC_INFO DI1 ON DI1.IDOC_ID = DC1.IDOC_ID ";
                        break;

                    case 18:
                        str = "DI1.DOC_NO CORRESPONDENCE_REF_NO";
                        break;

                    case 19:
                        // Adds the project type through ORDER_TYPE; a project with several
                        // ORDER_TYPE rows repeats. Case 20 names ORDER_TYPE_DESC without a table
                        // prefix, so it resolves only while no other joined table has a column of
                        // that name.
                        str = "LEFT JOIN ORDER_TYPE ON ORDER_TYPE.ORDER_ID = ORDER_MASTER.ORDER_ID \r\n                                 LEFT JOIN ORDER_TYPE_MSTR ON ORDER_TYPE.ORDER_TYPE_ID = ORDER_TYPE_MSTR.ORDER_TYPE_ID ";
                        break;

                    case 20:
                        str = "ORDER_TYPE_DESC,ORDER_TYPE_MSTR.ORDER_TYPE_ID";
                        break;

                    case 21:
                        // Returns the empty string explicitly. This matches cases 26 and 66 and
                        // any index with no case, so a caller cannot tell these apart from an
                        // unknown index by the result.
                        str = "";
                        break;

                    case 22:
                        // Builds GROUP_CODE for each document. A system set directly on the
                        // document (OS1, joined in case 44) wins. Otherwise the codes of every
                        // linked WBS task system are joined with commas: each row yields ','+code,
                        // FOR XML PATH with TYPE and root('sWrench') makes one XML value,
                        // .value('/sWrench[1]', ...) reads its text back unescaped, and STUFF(...,
                        // 1, 1, '') drops the first character. For example, ',P1,P2' becomes
                        // 'P1,P2'. With no linked tasks, GROUP_CODE is NULL.
                        str = @"ISNULL(OS1.SYSTEM_CODE,STUFF((SELECT  (','+ SYSTEM_CODE)  FROM WBS_OBJECTS INNER JOIN WBS_DETAILS ON WBS_DETAILS.TASK_ID = WBS_OBJECTS.TASK_ID 
                                                INNER JOIN ORDER_SYSTEM ON WBS_DETAILS.SYSTEM_ID = ORDER_SYSTEM.ORD_SYS_ID WHERE  WBS_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID AND WBS_OBJECTS.OBJECT_TYPE =" + 0 + " AND WBS_OBJECTS.LINK_TYPE = " + 0 + @"
                                                AND WBS_DETAILS.SYSTEM_ID IS NOT NULL FOR XML PATH (''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'')) AS GROUP_CODE";
                        break;

                    case 23:
                        // Same shape as case 22, but lists group descriptions, preferring PGM1,
                        // the group of the document's own system in case 44. A task system code
                        // with no PART_GROUP_MSTR row drops out through the INNER JOIN. The
                        // description list can therefore be shorter than the code list from case
                        // 22.
                        str = @"ISNULL(PGM1.GROUP_DESC,STUFF((SELECT  (','+ PART_GROUP_MSTR.GROUP_DESC)  FROM WBS_OBJECTS 
                                        INNER JOIN WBS_DETAILS ON WBS_DETAILS.TASK_ID = WBS_OBJECTS.TASK_ID 
                                        INNER JOIN ORDER_SYSTEM ON WBS_DETAILS.SYSTEM_ID = ORDER_SYSTEM.ORD_SYS_ID
                                        INNER JOIN PART_GROUP_MSTR on  PART_GROUP_MSTR.GROUP_CODE =ORDER_SYSTEM.SYSTEM_CODE
                                         WHERE  WBS_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID AND WBS_OBJECTS.OBJECT_TYPE =" + 0 + @"  AND WBS_OBJECTS.LINK_TYPE = " + 0 + @"
                                        AND WBS_DETAILS.SYSTEM_ID IS NOT NULL FOR XML PATH (''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'')) AS GROUP_DESC";
                        break;

                    case 24:
                        // Picks at most one transmittal per document: the newest by TM.CREATED_ON,
                        // skipping rows whose TRANSMIT_OLD_REVISION is 1. Rows where that column
                        // is NULL are skipped too, because NULL <> 1 is not true. OUTER APPLY
                        // keeps documents with no match and gives them NULL LATEST_TRANS columns.
                        // Case 25 reads two of the three columns.
                        str = @" OUTER APPLY (select top 1 TDD.TRANS_ID as LATEST_TRANS_ID, TM.TRANS_REF_NO as LATEST_TRANS_REFNO,TM.RELEASED_ON as LATEST_TRANS_RELEASED_ON from TRANS_DOC_DET TDD 
                                 inner join TRANSMITTAL_MST TM on TDD.TRANS_ID = TM.TRANS_ID 
                                 where TDD.IDOC_ID = DOC_INFO.IDOC_ID AND TM.TRANSMIT_OLD_REVISION <> 1 order by TM.CREATED_ON desc) LATEST_TRANS";
                        break;

                    case 25:
                        str = "LATEST_TRANS.LATEST_TRANS_REFNO, LATEST_TRANS.LATEST_TRANS_RELEASED_ON";
                        break;

                    case 26:
                        str = "";
                        break;

                    case 27:
                        // Current workflow stage, relying on RUN_INFO, WSD and CURRENTSTAGECOUNT
                        // from case 28. When a run has more than one stage with status 0, the
                        // names of all such stages in the run's team are sorted and comma-joined,
                        // so open stages 'Review' and 'Approve' give 'Approve,Review'. With one or
                        // none it returns WSD.STAGE_NAME, which is NULL for a document with no
                        // run.
                        str = "case when CURRENTSTAGECOUNT > 1 then \r\n                                   STUFF(\r\n\t\t\t\t\t\t\t\t    (\r\n\t\t\t\t\t\t\t\t\t SELECT (','+ WFTD.STAGE_NAME) \r\n\t\t\t\t\t\t\t\t\t\tFROM WF_TEAM_STAGE_DET WFTD\r\n\t\t\t\t\t\t\t\t\t  INNER JOIN WF_RUN_STAGE_STATUS WFRSS ON WFRSS.STAGE_ID = WFTD.STAGE_ID  AND WFRSS.STATUS=" + 0 + "\r\n\t\t\t\t\t\t\t\t\t  WHERE RUN_INFO.RUN_ID=WFRSS.RUN_ID AND WFTD.WF_TEAM_ID=RUN_INFO.WF_TEAM_ID\r\n\t\t\t\t\t\t\t\t\t  ORDER BY WFTD.STAGE_NAME FOR XML PATH ('')),1,1,'') \r\n\t\t                              ELSE \r\n\t\t\t\t                      WSD.STAGE_NAME END  AS CURRENT_STAGE";
                        break;

                    case 28:
                        // Builds RUN_INFO from two sources: runs on the document itself, whose
                        // OBJECT_TYPE is the document workflow code, and runs on linked WBS tasks
                        // that have IS_DOCUMENTTASK = 1. UNION ALL keeps both, so a document with
                        // one of each gets two rows. WRSS1 joins every status-0 stage row, and WSD
                        // and WTM name that stage and its team. RH takes routing rows with status
                        // 0 and sub type 2. CSTAGECOUNT counts the open stages per run for case
                        // 27.
                        str = "LEFT JOIN \r\n\t\t\t\t\t\t\t\t\t    (\t\r\n\t\t\t\t\t\t\t\t\t\t\tSELECT OBJECT_ID,RUN_ID,WF_TEAM_ID FROM WF_RUN  WHERE OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(Wrench_Shared.CEnumerator.Objects.DOCUMENT, Wrench_Shared.CEnumerator.Modules.WORKFLOW) + @"'
											UNION ALL
											SELECT WO.OBJECT_ID, WF.RUN_ID,WF.WF_TEAM_ID FROM WF_RUN WF
											INNER JOIN WBS_OBJECTS WO ON WO.TASK_ID = WF.OBJECT_ID AND WF.OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(Wrench_Shared.CEnumerator.Objects.TASK, Wrench_Shared.CEnumerator.Modules.WORKFLOW) + @"'
                                            AND WO.LINK_TYPE = " + 0 + " AND WO.OBJECT_TYPE = " + 0 + @" 
                                            INNER JOIN WBS_DETAILS WD ON WD.TASK_ID = WO.TASK_ID
                                            AND WD.IS_DOCUMENTTASK = 1 
										 )RUN_INFO 
									    ON DOC_INFO.IDOC_ID = RUN_INFO.OBJECT_ID
                                        LEFT JOIN WF_RUN_STAGE_STATUS WRSS1 ON WRSS1.RUN_ID = RUN_INFO.RUN_ID AND WRSS1.STATUS = " + 0 + @"
                                        LEFT JOIN WF_TEAM_STAGE_DET WSD ON WSD.STAGE_ID = WRSS1.STAGE_ID AND WSD.WF_TEAM_ID = RUN_INFO.WF_TEAM_ID
                                        LEFT JOIN WF_TEAM_MST WTM ON WTM.WF_TEAM_ID = WSD.WF_TEAM_ID                                        
                                        LEFT JOIN WF_RUN_ROUTING_HISTORY RH ON RH.RUN_ID = RUN_INFO.RUN_ID AND RH.STATUS = " + 0 + " and rh.ROUTE_SUB_TYPE = " + 2 + @" 
                                        OUTER APPLY
									    (
										    SELECT COUNT(1) CURRENTSTAGECOUNT FROM  WF_RUN_STAGE_STATUS IWRSS WHERE IWRSS.RUN_ID=RUN_INFO.RUN_ID AND STATUS= 0								
									    )
									    CSTAGECOUNT ";
                        break;

                    case 29:
                        // Columns from case 28's WSD, RH and WRSS1 joins. A document whose run has
                        // two open stages or two matching routing rows shows once per combination.
                        str = "WSD.STAGE_NAME STAGE_NAME, RH.SENT_TO,WRSS1.ACTIVATED_ON";
                        break;

                    case 30:
                        // Comma list of DCN_REF_NO values linked to the document through
                        // DCN_OBJECTS with OBJECT_TYPE 0, ordered by RAISED_ON with the newest
                        // first. STUFF drops the leading comma, and a document with none gets
                        // NULL. It needs DOC_INFO in scope, as in case 44.
                        str = "STUFF((SELECT (','+ DCN_REF_NO) FROM DCN_MST INNER JOIN DCN_OBJECTS  ON DCN_OBJECTS.DCN_ID = DCN_MST.DCN_ID  WHERE  DCN_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID  AND DCN_OBJECTS.OBJECT_TYPE = " + 0 + "ORDER  BY DCN_MST.RAISED_ON DESC FOR XML PATH ('')),1,1,'') AS CN_REF_NO";
                        break;

                    case 31:
                        // Same pattern as case 30 for CR_REF_NO values through CR_OBJECTS. They
                        // are ordered by CR_OBJECTS.INT_REV_NO descending, so the highest revision
                        // number comes first.
                        str = "STUFF((SELECT (','+ CR_REF_NO) FROM CR_MST INNER JOIN CR_OBJECTS  ON CR_OBJECTS.CR_ID = CR_MST.CR_ID  WHERE  CR_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID  AND CR_OBJECTS.OBJECT_TYPE = " + 0 + "ORDER  BY CR_OBJECTS.INT_REV_NO DESC FOR XML PATH ('')),1,1,'') AS CR_REF_NO";
                        break;

                    case 32:
                        // AREA_CODE counterpart of case 22. OA1, the area set on the document in
                        // case 44, wins. Otherwise the area codes of linked WBS tasks are
                        // comma-joined and read back through the sWrench root, so characters such
                        // as & keep their plain form.
                        str = @"ISNULL(OA1.AREA_CODE,STUFF((SELECT  (','+ AREA_CODE)  FROM WBS_OBJECTS INNER JOIN WBS_DETAILS ON WBS_DETAILS.TASK_ID = WBS_OBJECTS.TASK_ID 
                       INNER JOIN ORDER_AREA ON WBS_DETAILS.AREACODE_ID = ORDER_AREA.ORD_AREA_ID WHERE DOC_INFO.IDOC_ID = WBS_OBJECTS.OBJECT_ID AND WBS_OBJECTS.OBJECT_TYPE =" + 0 + " AND WBS_OBJECTS.LINK_TYPE =" + 0 + @"
                       AND WBS_DETAILS.AREACODE_ID IS NOT NULL FOR XML PATH (''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'')) AS AREA_CODE";
                        break;

                    case 33:
                        // Same text and aliases as case 15. Placing both cases at the same level
                        // of one query would declare WFT and WFTM twice.
                        str = "OUTER APPLY (SELECT WR_D.WF_TEAM_ID FROM DOC_INFO DI1  \r\n                                 INNER JOIN WF_RUN WR_D ON WR_D.OBJECT_TYPE = 'DOC'  \r\n                                 AND WR_D.OBJECT_ID = DI1.IDOC_ID  WHERE DI1.IDOC_ID= DOC_INFO.IDOC_ID \r\n                                 UNION  SELECT WR_T.WF_TEAM_ID FROM DOC_INFO DI2 \r\n                                 INNER JOIN WBS_OBJECTS ON WBS_OBJECTS.OBJECT_ID = DI2.IDOC_ID  AND WBS_OBJECTS.OBJECT_TYPE =" + 0 + " AND WBS_OBJECTS.LINK_TYPE = " + 0 + "\r\n                                 INNER JOIN WF_RUN WR_T ON WR_T.OBJECT_TYPE = 'TSK'  AND WR_T.OBJECT_ID = WBS_OBJECTS.TASK_ID  \r\n                                 WHERE DI2.IDOC_ID= DOC_INFO.IDOC_ID) WFT  LEFT JOIN WF_TEAM_MST WFTM ON WFTM.WF_TEAM_ID = WFT.WF_TEAM_ID  ";
                        break;

                    case 34:
                        str = "WFT.WF_TEAM_ID,WFTM.WF_TEAM_NAME";
                        break;

                    case 35:
                        // Same joins as case 17, paired with case 36 in the same way case 17 pairs
                        // with case 18.
                        str = "LEFT JOIN DOC_CORRESPONDENCE_DET ON DOC_CORRESPONDENCE_DET.CORR_ID=DOC_CORRESPONDENCE.CORR_ID \r\n                                LEFT JOIN DOC_CORRESPONDENCE DC1 ON DC1.CORR_ID = DOC_CORRESPONDENCE_DET.PARENT_CORR_ID \r\n                                LEFT JOIN DOC_INFO DI1 ON DI1.IDOC_ID = DC1.IDOC_ID ";
                        break;

                    case 36:
                        str = "DI1.DOC_NO CORRESPONDENCE_REF_NO";
                        break;

                    case 37:
                        // Names attachment columns that case 41 exposes from its DIA and FIDIA
                        // joins. It only resolves against a query that also includes cases 40 and
                        // 41.
                        str = "ASSOCIATION_TYPE,ASSOC_PURPOSE,ORIGINAL_F_NAME_ATTACH,CREATED_BY_ATTACH,CREATED_ON_ATTACH,LAST_EDITED_BY_ATTACH,LAST_EDITED_ON_ATTACH";
                        break;

                    case 38:
                        str = "IDOC_ID";
                        break;

                    case 39:
                        // Condition template: {1} is the column and {0} the text to find anywhere
                        // in it, because it is wrapped in % on both sides. For example, {0} = ab
                        // and {1} = DOC_NO give DOC_NO LIKE '%ab%'. A % or _ inside {0} still acts
                        // as a LIKE wildcard. The trailing space lets further text follow
                        // directly.
                        str = "{1} LIKE '%{0}%' ";
                        break;

                    case 40:
                        // Joins each document revision to its associations. DIA unions
                        // DOC_INFO_ASSO rows with DOC_REF_DOC references reshaped to the same
                        // columns. In that second branch the referenced document becomes
                        // DOC_ID_ASSO, the referring one becomes LINK_OBJECT_ID, ASSOCIATION_TYPE
                        // is fixed at 13, and FILE_ID comes from DOC_INFO or else DOC_INFO_REV for
                        // that revision. Matching on both IDOC_ID and INT_REV_NO excludes
                        // associations of other revisions. FIDIA adds the file row, and each
                        // association adds a result row.
                        str = @" LEFT OUTER JOIN
                                (
		                                SELECT DOC_ID_ASSO, ASSOCIATION_TYPE,ASSOC_PURPOSE,CREATED_BY,CREATED_ON,LAST_EDITED_BY,LAST_EDITED_ON 
		                                ,FILE_ID,LINK_OBJECT_ID,LINK_OBJECT_INT_REV_NO,ASSO_INT_REV_NO,DESCRIPTION
		                                from  DOC_INFO_ASSO 
		                                UNION ALL
		                                SELECT DRD.REF_IDOC_ID , " + 13 + @" ASSOCIATION_TYPE,NULL ASSOC_PURPOSE ,DRD.LAST_EDITED_BY CREATED_BY,DRD.LAST_EDITED_ON CREATED_ON,DRD.LAST_EDITED_BY,DRD.LAST_EDITED_ON
		                                ,ISNULL(DOC_REFRENCE.FILE_ID,DOC_REFRENCE_REV.FILE_ID) FILE_ID,DRD.IDOC_ID AS LINK_OBJECT_ID,DRD.DOC_INT_REV_NO LINK_OBJECT_INT_REV_NO
		                                ,REF_INT_REV_NO AS ASSO_INT_REV_NO ,DRD.DESCRIPTION
		                                 FROM DOC_REF_DOC DRD 
			                                LEFT JOIN DOC_INFO DOC_REFRENCE ON DOC_REFRENCE.IDOC_ID = DRD.REF_IDOC_ID AND DRD.REF_INT_REV_NO = DOC_REFRENCE.INT_REV_NO
			                                LEFT JOIN DOC_INFO_REV DOC_REFRENCE_REV ON DOC_REFRENCE_REV.IDOC_ID = DRD.REF_IDOC_ID AND DRD.REF_INT_REV_NO = DOC_REFRENCE_REV.INT_REV_NO

                                )
                                 DIA ON DIA.LINK_OBJECT_ID = DOC_INFO.IDOC_ID AND DIA.LINK_OBJECT_INT_REV_NO = DOC_INFO.INT_REV_NO
                                LEFT JOIN FILE_INDEX FIDIA ON FIDIA.FILE_ID=DIA.FILE_ID";
                        break;

                    case 41:
                        // Column list for case 40's DIA and FIDIA aliases. ASSOCIATION_TYPE_EXT
                        // turns the stored type into text; for example, 13 becomes 'Referenced
                        // Documents', the value case 40 assigns to DOC_REF_DOC rows. Types not
                        // listed, such as 2, give NULL. The _ATTACH output aliases keep these
                        // columns apart from the document's own CREATED_BY and LAST_EDITED columns
                        // in case 44.
                        str = "(CASE\tDIA.ASSOCIATION_TYPE \r\n                                    WHEN " + 0 + " THEN 'Markups' \r\n                                    WHEN " + 1 + " THEN 'Comments' \r\n                                    WHEN " + 4 + " THEN 'Specter' \r\n                                    WHEN " + 10 + " THEN 'Squad Check' \r\n                                    WHEN " + 11 + "  THEN 'Client Comments'\r\n                                    WHEN " + 13 + "  THEN 'Referenced Documents'\r\n                                    WHEN " + 6 + " THEN 'Attachments' END) AS ASSOCIATION_TYPE_EXT,DIA.ASSOCIATION_TYPE,DIA.ASSOC_PURPOSE,FIDIA.ORIGINAL_F_NAME ORIGINAL_F_NAME_ATTACH,DIA.CREATED_BY  CREATED_BY_ATTACH,DIA.CREATED_ON CREATED_ON_ATTACH,DIA.LAST_EDITED_BY LAST_EDITED_BY_ATTACH,DIA.LAST_EDITED_ON LAST_EDITED_ON_ATTACH,DIA.DOC_ID_ASSO, DIA.LINK_OBJECT_ID,DIA.ASSO_INT_REV_NO,DIA.DESCRIPTION";
                        break;

                    case 42:
                        // Verbatim copy of case 15's OUTER APPLY, with the same WFT and WFTM
                        // aliases and the same fixed 'DOC' and 'TSK' codes.
                        str = @"OUTER APPLY (SELECT WR_D.WF_TEAM_ID FROM DOC_INFO DI1  
                                 INNER JOIN WF_RUN WR_D ON WR_D.OBJECT_TYPE = 'DOC'  
                                 AND WR_D.OBJECT_ID = DI1.IDOC_ID  WHERE DI1.IDOC_ID= DOC_INFO.IDOC_ID 
                                 UNION  SELECT WR_T.WF_TEAM_ID FROM DOC_INFO DI2 
                                 INNER JOIN WBS_OBJECTS ON WBS_OBJECTS.OBJECT_ID = DI2.IDOC_ID  AND WBS_OBJECTS.OBJECT_TYPE =" + 0 + " AND WBS_OBJECTS.LINK_TYPE = " + 0 + @"
                                 INNER JOIN WF_RUN WR_T ON WR_T.OBJECT_TYPE = 'TSK'  AND WR_T.OBJECT_ID = WBS_OBJECTS.TASK_ID  
                                 WHERE DI2.IDOC_ID= DOC_INFO.IDOC_ID) WFT  LEFT JOIN WF_TEAM_MST WFTM ON WFTM.WF_TEAM_ID = WFT.WF_TEAM_ID  ";
                        break;

                    // Full-text match fragment. {1} takes the name of a table-valued full-text
                    // function: the call shape (table, (columns), 'search text') and the [KEY]
                    // result column match SQL Server's CONTAINSTABLE and FREETEXTTABLE. {0} is the
                    // search text. The doubled quotes of the verbatim string become single double
                    // quotes inside the single-quoted literal, so the term is passed as one quoted
                    // phrase.
                    case 43:
                        // Each LEFT JOIN ties one table to its own full-text result by key, and
                        // the closing WHERE keeps a row when any of the twelve keys is non-NULL,
                        // so one hit anywhere is enough. It uses DOC_INFO, FILE_INDEX,
                        // DOC_CORRESPONDENCE, DOC_ORG_MSTR, GENEALOGY, LIFECYCLE_STATUS_MASTER,
                        // DOC_SIZE_MSTR, CUSTOMER_MSTR and ORDER_MASTER from case 44, and WFTM
                        // from case 15, 33 or 42. Because it ends in WHERE, it must follow the
                        // last join. WD_K avoids case 44's WD, and areas are checked through
                        // linked tasks (OAF) and DOC_INFO.AREACODE_ID (OAF1).
                        str = @" LEFT JOIN {1} (ORDER_MASTER,(ORDER_NO,ORDER_DESCRIPTION,ORDER_SHORT_DESCRIPTION),'""{0}""') OMF 
                                    ON ORDER_MASTER.ORDER_ID = OMF.[KEY] AND OMF.[KEY] IS NOT NULL

                                    LEFT JOIN {1} (DOC_INFO, (DOC_NO,DOC_DESCRIPTION,CLIENT_DOC_NO,VENDOR_DOC_NO,
                                    CREATED_BY,OBSOLETE_BY,EXT_AGENCY_TRN_NO,LAST_EDITED_BY),'""{0}""') DIF
                                    ON DOC_INFO.IDOC_ID =  DIF.[KEY] AND DIF.[KEY] IS  NOT NULL

                                    LEFT JOIN {1} (FILE_INDEX, ( FILE_TYPE,ORIGINAL_F_NAME,COUT_BY,COUT_MCID),'""{0}""') FIF
                                    ON FILE_INDEX.FILE_ID =  FIF.[KEY] AND FIF.[KEY] IS NOT NULL

                                    LEFT JOIN {1} (DOC_CORRESPONDENCE,(MAIL_FROM,MAIL_TO,MAIL_CC,MAIL_SUBJECT,REPLAY_EXPECTED_FROM,
                                    TO_BE_REPLIED_BY,REPLY_RECEIVED_BY),'""{0}""') DCF
                                    ON DOC_CORRESPONDENCE.CORR_ID = DCF.[KEY] AND DCF.[KEY] IS NOT NULL 

                                    LEFT JOIN {1} (DOC_ORG_MSTR,(CODE,DESCR),'""{0}""') DOMF
                                    ON DOC_ORG_MSTR.CODE = DOMF.[KEY] AND DOMF.[KEY] IS NOT NULL 

                                    LEFT JOIN {1} (GENEALOGY,(GENEALOGY_STRING),'""{0}""') GF
                                    ON GENEALOGY.GENO_KEY = GF.[KEY] AND GF.[KEY] IS NOT NULL

                                    LEFT JOIN {1} (LIFECYCLE_STATUS_MASTER,(STATUS_CODE,STATUS_DESC),'""{0}""')LSMF
                                    ON LIFECYCLE_STATUS_MASTER.STATUS_CODE = LSMF.[KEY] AND LSMF.[KEY] IS NOT NULL
                                    
                                       LEFT JOIN {1} (ORIGIN,(ORIGIN_CODE,ORIGIN_NAME),'""{0}""')CUSTOMER_M
                                    ON CUSTOMER_MSTR.ORIGIN_ID = CUSTOMER_M.[KEY] AND CUSTOMER_M.[KEY] IS NOT NULL

                                   
                                    LEFT JOIN {1} (DOC_SIZE_MSTR,(SHT_DESC),'""{0}""')DSMF
                                    ON DOC_SIZE_MSTR.SHT_SIZE = DSMF.[KEY] AND DSMF.[KEY] IS NOT NULL

                                    LEFT JOIN {1} (WF_TEAM_MST,(WF_TEAM_NAME),'""{0}""')WTMF
                                    ON WFTM.WF_TEAM_ID = WTMF.[KEY] AND WTMF.[KEY] IS NOT NULL

                                        LEFT JOIN WBS_OBJECTS WO ON DOC_INFO.IDOC_ID = WO.OBJECT_ID AND WO.OBJECT_TYPE =" + 0 + @" AND WO.LINK_TYPE = " + 0 + @"
                                        LEFT JOIN WBS_DETAILS WD_K ON  WD_K.TASK_ID = WO.TASK_ID 
                                        LEFT JOIN ORDER_AREA OA ON OA.ORD_AREA_ID = WD_K.AREACODE_ID 
                                        LEFT JOIN {1} (ORDER_AREA,(AREA_CODE,AREA_DESCRIPTION),'""{0}""') OAF 
                                        ON OA.ORD_AREA_ID = OAF.[KEY] AND OAF.[KEY] IS NOT NULL

                                    LEFT JOIN {1} (ORDER_AREA,(AREA_CODE,AREA_DESCRIPTION),'""{0}""') OAF1 
                                        ON DOC_INFO.AREACODE_ID = OAF1.[KEY] AND OAF1.[KEY] IS NOT NULL

                                    WHERE (OMF.[KEY] IS NOT NULL OR DIF.[KEY] IS  NOT NULL OR FIF.[KEY] IS NOT NULL
                                    OR DCF.[KEY] IS NOT NULL  OR DOMF.[KEY] IS NOT NULL  OR GF.[KEY] IS NOT NULL OR
                                    LSMF.[KEY] IS NOT NULL OR  DSMF.[KEY] IS NOT NULL OR
                                    WTMF.[KEY] IS NOT NULL OR OAF.[KEY] IS NOT NULL OR OAF1.[KEY] IS NOT NULL OR CUSTOMER_M.[KEY] IS NOT NULL)";
                        break;

                    // Document search template. {0} is the outer column list over
                    // DOC_SEARCH_DETAILS. {1} extends the inner SELECT after PREV_APP_STAT_CODE,
                    // so it must be empty or start with a comma; case 107 has one, while the forms
                    // of cases 22 or 27 need one added. {4} and then {2} follow the last join and
                    // take join fragments such as cases 9, 24, 28 or 43. {3} follows the alias.
                    // CUSTOM_DOC_CHAR_DETAILS is aliased CUSTOM_OBJECT_CHAR_DETAILS for case 103's
                    // field names.
                    case 44:
                        // FILE_ICONS is chosen in order. A non-empty COUT_BY gives
                        // '.CHECKOUTICON'. Otherwise an empty FILE_TYPE gives '.UNKNOWN',
                        // FILE_COMPOSITION 1 gives '.FOLDER', and anything else returns FILE_TYPE
                        // itself, so empty COUT_BY with FILE_TYPE '.pdf' gives '.pdf'.
                        // HAS_FILES_ATTACHED is 1 when ASSOCIATION_STATUS is above 0, or the
                        // document has a DOC_REF_DOC row or a DOC_INFO_LINKS row for this
                        // revision; otherwise it is 0, including a NULL status. REV_NO_VALUE is
                        // blanked for DOC_TYPE 2, and an empty USER_REV_NO_VALUE falls back to
                        // REV_NO_VALUE.
                        str = @"SELECT  {0} FROM (SELECT DOC_INFO.IS_DEPENDENT,DOC_INFO.REVOKED_ON,DOC_INFO.RECIVE_BACK_ON,DOC_INFO.PERCENTAGE_COMPLETED_DOC,
                                                DOC_INFO.APPROVED_BY,DOC_INFO.EXPECTED_RCPT_DATE,DOC_INFO.CLIENT_REF,DOC_INFO.APP_STAT_CODE,DOC_INFO.REVOKED_BY,
                                                FILE_INDEX.FILE_TYPE, ORDER_MASTER.ORDER_DESCRIPTION,
                                                FILE_INDEX.GPS_LATITUDE,FILE_INDEX.GPS_LONGITUDE,FILE_INDEX.GPS_ALTITUDE,FILE_INDEX.GPS_LOCATION,
                                                DOC_INFO.IDOC_ID, FILE_INDEX.ORIGINAL_F_NAME, DOC_INFO.INT_REV_NO, 
                                                DOC_INFO.FILE_ID,  CASE ISNULL(FILE_INDEX.COUT_BY, '') WHEN '' THEN ( CASE ISNULL(FILE_INDEX.FILE_TYPE, '') WHEN '' THEN '.UNKNOWN' ELSE CASE DOC_INFO.FILE_COMPOSITION WHEN 1 THEN '.FOLDER' ELSE FILE_INDEX.FILE_TYPE END END )  ELSE '.CHECKOUTICON'  END  AS FILE_ICONS  , 
                                                DOC_INFO.DOC_NO, DOC_INFO.DOC_DESCRIPTION, DOC_INFO.CLIENT_DOC_NO, DOC_INFO.VERSION_NO, DOC_INFO.GENO_KEY, ( CASE FILE_INDEX.DOC_TYPE WHEN 2 THEN '' ELSE DOC_INFO.REV_NO_VALUE END ) AS REV_NO_VALUE ,
                                                CASE WHEN ISNULL(DOC_INFO.USER_REV_NO_VALUE,'')='' THEN DOC_INFO.REV_NO_VALUE ELSE DOC_INFO.USER_REV_NO_VALUE END USER_REV_NO_VALUE , 
                                                DOC_INFO.USER_REV_NO_INDEX, DOC_INFO.USER_REV_SERIES_ID, ISNULL(DOC_INFO.USER_REV_NO_STATUS, 0) AS USER_REV_NO_STATUS , 
                                                DOC_INFO.DOC_STATUS, DOC_INFO.SHEET_NO, DOC_INFO.SHEET_SIZE,SHT_DESC, DOC_INFO.NO_OF_SHEETS, DOC_INFO.ORDER_ID,ORDER_NO, 
                                                DOC_INFO.VENDOR_DOC_NO,GENEALOGY_STRING,FILE_INDEX.DOC_TYPE,DOC_INFO.FILE_COMPOSITION, 
                                                ( CASE WHEN DOC_INFO.ASSOCIATION_STATUS = 0  AND DRD.DOC_COUNT IS NULL  AND DXREF.XREF_COUNT IS NULL THEN 0  WHEN DOC_INFO.ASSOCIATION_STATUS > 0  OR DRD.DOC_COUNT > 0 OR DXREF.XREF_COUNT > 0 THEN 1 ELSE 0 END )  HAS_FILES_ATTACHED ,
                                                0  AS ICHK , FILE_INDEX.COUT_PATH, DOC_CORRESPONDENCE.REPLY_REQUIRED, DOC_CORRESPONDENCE.MAIL_DIRECTION, 
                                                DSM.DOC_STATUS_DESC AS STATUS_DISPLAY,
                                                CASE WHEN ISNULL(FILE_INDEX.COUT_PATH,'')='' THEN 'IN' ELSE 'OUT' END AS IN_OUT , 
                                                CASE DOC_CORRESPONDENCE.REPLY_REQUIRED WHEN 1  THEN 'Yes' WHEN 0 THEN 'No' END AS REPLY_REQUIRED_DISPLAY, 
                                                CASE DOC_CORRESPONDENCE.MAIL_DIRECTION WHEN " + 1 + "  THEN 'Outgoing' WHEN " + 0 + @"  THEN 'Incoming' END AS MAIL_DIRECTION_DISPLAY, 
                                                DOC_INFO.REV_SERIES_ID ,
                                                DOC_ORG_MSTR.CODE,DOC_ORG_MSTR.DESCR AS DOC_ORIGIN_CODE_DESC,
                                                ORG.ORIGIN_NAME AS DOC_ORIGIN_NAME_DESC,
                                                CUSTOMER_MSTR.CUSTOMER_CODE,CUSTOMER_MSTR.NAME,FILE_INDEX.COUT_BY,DOC_CORRESPONDENCE.CORR_ID,
                                                FILE_INDEX.COUT_ON COUT_ON,FILE_INDEX.COUT_MCID,DOC_INFO.LAST_EDITED_BY,DOC_INFO.LAST_EDITED_ON,DOC_INFO.APPROVED_ON,
                                                DOC_INFO.RELEASED_BY,DOC_INFO.RELEASED_ON,DOC_INFO.CREATED_BY,DOC_INFO.CREATED_ON,DOC_INFO.EXT_AGENCY_TRN_NO,
                                                DOC_INFO.EXT_AGENCY_TRN_RCPT_DATE,DOC_INFO.OBSOLETE_BY,DOC_INFO.OBSOLETE_ON,DOC_INFO.END_OF_LIFE,
                                                PM.PART_NO,DOC_CORRESPONDENCE.MAIL_DIRECTION CORRESPONDENCE_TYPE,DOC_CORRESPONDENCE.REPLY_REQUIRED RPLY_REQ,
                                                DOC_CORRESPONDENCE.MAIL_FROM,DOC_CORRESPONDENCE.MAIL_TO,DOC_CORRESPONDENCE.MAIL_CC,DOC_CORRESPONDENCE.MAIL_BCC,CAST(DOC_CORRESPONDENCE.MAIL_RECEIPT_DATE  AS DATE)MAIL_RECEIPT_DATE,
                                                DOC_INFO.SUBJECT MAIL_SUBJECT,DOC_CORRESPONDENCE.MAIL_BODY, DOC_CORRESPONDENCE.LETTER_DATE,DOC_CORRESPONDENCE.REPLAY_RECEIPT_DATE,
                                                CAST(DOC_CORRESPONDENCE.EXPECTED_REPLY_DATE AS DATE)EXPECTED_REPLY_DATE,DOC_CORRESPONDENCE.CORR_RECEIPT_DATE,
                                                CASE WHEN FILE_INDEX.DOC_TYPE = " + 2 + " THEN DOC_CORRESPONDENCE.EXPECTED_REPLY_RECEIPT_DATE ELSE DOC_INFO.EXPECTED_RECEIVE_BACK_DATE END EXPECTED_REPLY_RECEIPT_DATE,\r\n" + @"                                                DOC_CORRESPONDENCE.REPLAY_EXPECTED_FROM, DOC_CORRESPONDENCE.CORR_ISSUE_DATE,DOC_CORRESPONDENCE.CORR_ISSUE_DATE SENT_ON,DOC_CORRESPONDENCE.CORR_ISSUE_DATE RECEIVED_ON,
                                                DOC_CORRESPONDENCE.TO_BE_REPLIED_BY,CASE WHEN FILE_INDEX.UPLOAD_STATUS = " + 2 + @" THEN 0 
                                                WHEN FILE_INDEX.UPLOAD_STATUS = " + 1 + " OR FILE_INDEX.UPLOAD_STATUS = " + 0 + @" 
                                                OR FILE_INDEX.UPLOAD_STATUS = " + 3 + @"THEN 1 ELSE NULL END ATTACHMENT_MODE,
                                                CASE WHEN FILE_INDEX.DOC_TYPE = " + 2 + @"  THEN 1 ELSE 0 END ONLY_CORRESPONDENCE,CASE WHEN DOC_CORRESPONDENCE.REPLY_REQUIRED = 1 THEN CASE WHEN(SELECT TOP 1 1 FROM DOC_CORRESPONDENCE_DET DCD2 WHERE DCD2.PARENT_CORR_ID = DOC_CORRESPONDENCE.CORR_ID) IS NULL THEN 0 ELSE 1 END ELSE NULL END IS_REPLIED,
                                                DOC_INFO.ASSOCIATION_STATUS,CASE WHEN ORDER_LCS.STATUS_DESC IS NOT NULL THEN ORDER_LCS.STATUS_DESC ELSE LCS.STATUS_DESC END AS STATUS_DESC,
                                                DOC_INFO.LCS_CODE AS STATUS_CODE,
                                                (CASE WHEN DOC_INFO.ORDER_ID=-2 THEN (SELECT  TOP 1 DM.CLIENT_CODE FROM DP_LEVEL_DOC_APPR_MAP DM WHERE DOC_INFO.GENO_KEY = DM.GENO_KEY AND DM.APP_STAT_CODE = DOC_INFO.APP_STAT_CODE)
                                                ELSE 
                                                (SELECT TOP 1 CLIENT_CODE FROM ORDER_APP_STATUS_CODES WHERE DOC_INFO.ORDER_ID = ORDER_APP_STATUS_CODES.ORDER_ID AND DOC_INFO.APP_STAT_CODE = ORDER_APP_STATUS_CODES.APP_STAT_CODE ) END)  CLIENT_CODE,
                                                (CASE WHEN DOC_INFO.ORDER_ID=-2 THEN (SELECT  TOP 1 DM.DESCRIPTION FROM DP_LEVEL_DOC_APPR_MAP DM WHERE DOC_INFO.GENO_KEY = DM.GENO_KEY AND DM.APP_STAT_CODE = DOC_INFO.APP_STAT_CODE)
                                                ELSE 
                                                (SELECT TOP 1 DESCRIPTION FROM ORDER_APP_STATUS_CODES WHERE DOC_INFO.ORDER_ID = ORDER_APP_STATUS_CODES.ORDER_ID AND DOC_INFO.APP_STAT_CODE = ORDER_APP_STATUS_CODES.APP_STAT_CODE ) END)  APP_STATUS_DESCRIPTION,
                                                ISNULL(ORDER_INT_STATUS_CODES.INT_STATUS_DESC,INT_STAT_MSTR.INTR_STAT_DESC) AS INTR_STAT_DESC,( CASE  WHEN DOC_INFO.IS_PUBLISHED = 1 THEN 'YES'  ELSE 'NO'  END )  IS_PUBLISHED,UREPLY_RECEIVED.USER_NAME AS REPLY_RECEIVED_BY,DOC_INFO.INT_APPR_STATUS_CODE AS INT_APPR_STATUS_CODE,
                                                DOC_INFO.OBSOLETE_COMMENTS,FILE_INDEX.CIN_COMMENT,
                                                DOC_INFO.REVOKE_COMMENTS,DOC_INFO.DOC_ORIGIN,DOC_INFO.REV_REQ,CASE DOC_INFO.REV_REQ WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS REV_REQ_DESC,DOC_INFO.REV_REQ_INTERNAL,CASE DOC_INFO.REV_REQ_INTERNAL WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS REV_REQ_INTERNAL_DESC,DOC_CORRESPONDENCE.IS_CONFIDENTIAL,DOC_CORRESPONDENCE.AGEING_DAYS_PRIORITY,CASE DOC_CORRESPONDENCE.AGEING_DAYS_PRIORITY WHEN 1 THEN 'High' WHEN 2 THEN 'Medium' WHEN 3 THEN 'Low' END AS AGEING_DAYS_PRIORITY_DESC,DARCM.APR_REQ_DESC,DARCM.APR_REQ_CODE,
                                                UM1.USER_NAME REPLAY_EXPECTED_FROM_USER,
                                                UM2.USER_NAME OBSOLETE_BY_USER,
                                                UM3.USER_NAME REVOKED_BY_USER,
                                                UM4.USER_NAME APPROVED_BY_USER,
                                                UM5.USER_NAME CREATED_BY_USER,
                                                UM6.USER_NAME LAST_EDITED_BY_USER,
                                                UM7.USER_NAME RELEASED_BY_USER,
                                                UM8.USER_NAME COUT_BY_USER,
                                                UM9.USER_NAME REPLY_RECEIVED_BY_USER,
                                                UM10.USER_NAME TO_BE_REPLIED_BY_USER,
                                                PLANT_MASTER.PLANT_CODE,
                                                PD.LINK_TYPE AS LINK_REFER_PART,
			                                    CASE PD.LINK_TYPE WHEN  0 THEN 'Link' WHEN 1 THEN 'Refer' ELSE '' END AS LINK_REFER_PART_DISPLAY,
                                                CASE ISNULL(DOC_CORRESPONDENCE.CORR_SOURCE,0) WHEN 0 THEN DOC_CORRESPONDENCE.MAIL_FROM WHEN 1 THEN (SELECT TOP 1 USER_NAME FROM USER_MSTR 
                                                WHERE LOGIN_NAME = DOC_CORRESPONDENCE.MAIL_FROM) END  MAIL_FROM_USER,
                                                DOC_CORRESPONDENCE.RECIPIENTS_TO AS  MAIL_TO_USER,
                                                DOC_CORRESPONDENCE.RECIPIENTS_CC AS MAIL_CC_USER,
                                                DOC_CORRESPONDENCE.RECIPIENTS_BCC AS MAIL_BCC_USER,
                                                DOC_INFO.EXPECTED_RECEIVE_BACK_DATE,SM.SUBMITTAL_REF_NO,SM.SUBMITTAL_ID,DOC_CORRESPONDENCE.CORR_SOURCE,FILE_INDEX.FILE_SIZE_B                
                                                , WD.FORECAST_START_DATE
												, WD.FORECAST_FINISH_DATE
												, WD.ACT_START_DATE
												, WD.ACT_FINISH_DATE
												, WD.PLAN_START_DATE
												, WD.PLAN_FINISH_DATE
                                                 , (CASE WHEN DOC_INFO.ORDER_ID=-2 THEN (SELECT DM.CLIENT_CODE FROM DP_LEVEL_DOC_APPR_MAP DM WHERE DOC_INFO.GENO_KEY = DM.GENO_KEY  
                                                 AND DM.APP_STAT_CODE = DOC_INFO.PREV_APP_STAT_CODE) ELSE (SELECT CLIENT_CODE FROM ORDER_APP_STATUS_CODES WHERE DOC_INFO.ORDER_ID = ORDER_APP_STATUS_CODES.ORDER_ID 
                                                 AND DOC_INFO.PREV_APP_STAT_CODE = ORDER_APP_STATUS_CODES.APP_STAT_CODE ) END)  PREV_CLIENT_CODE,
                                                ISNULL(PREV_ORDER_APP_STATUS_CODES.DESCRIPTION, PREV_APPROV_STAT_MSTR.DESCRIPTION)PREV_APP_STATUS_DESCRIPTION,DOC_INFO.PREV_APP_STAT_CODE
                                                {1}
                                                FROM DOC_INFO INNER JOIN FILE_INDEX ON FILE_INDEX.FILE_ID=DOC_INFO.FILE_ID 
                                                LEFT JOIN LIFECYCLE_STATUS_MASTER LCS ON LCS.STATUS_CODE=DOC_INFO.LCS_CODE 
                                                LEFT JOIN GENEALOGY ON DOC_INFO.GENO_KEY = GENEALOGY.GENO_KEY  
                                                -- LEFT JOIN DP_LEVEL_DOC ON DOC_INFO.GENO_KEY = DP_LEVEL_DOC.GENO_KEY
                                                LEFT JOIN DOC_ORG_MSTR ON DOC_INFO.DOC_ORIGIN_TYPE = DOC_ORG_MSTR.ID 
                                                -- LEFT JOIN APPROV_STAT_MSTR ON APPROV_STAT_MSTR.APP_STAT_CODE =DOC_INFO.APP_STAT_CODE 
                                                LEFT JOIN LIFECYCLE_STATUS_MASTER ON DOC_INFO.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE 
                                                LEFT JOIN INT_STAT_MSTR ON DOC_INFO.INT_APPR_STATUS_CODE=INT_STAT_MSTR.INTR_STAT_CODE 
                                                LEFT JOIN DOC_SIZE_MSTR ON DOC_INFO.SHEET_SIZE = DOC_SIZE_MSTR.SHT_SIZE 
                                                LEFT JOIN ORDER_INT_STATUS_CODES ON ORDER_INT_STATUS_CODES.ORDER_ID=DOC_INFO.ORDER_ID AND ORDER_INT_STATUS_CODES.INT_STATUS_CODE=DOC_INFO.INT_APPR_STATUS_CODE 
                                                LEFT JOIN DOC_CORRESPONDENCE ON DOC_INFO.IDOC_ID=DOC_CORRESPONDENCE.IDOC_ID 
                                                LEFT JOIN USER_MSTR UREPLY_RECEIVED ON UREPLY_RECEIVED.LOGIN_NAME = DOC_CORRESPONDENCE.REPLY_RECEIVED_BY 
                                                --LEFT JOIN CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_TYPE =" + 0 + " AND CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = DOC_INFO.IDOC_ID \r\n" + @"                                                LEFT JOIN CUSTOM_DOC_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = DOC_INFO.IDOC_ID   
                                                LEFT JOIN (SELECT COUNT(IDOC_ID) AS DOC_COUNT,IDOC_ID FROM DOC_REF_DOC GROUP BY IDOC_ID) AS DRD ON DRD.IDOC_ID=DOC_INFO.IDOC_ID 
                                                LEFT JOIN (SELECT COUNT(IDOC_ID) AS XREF_COUNT ,IDOC_ID,INT_REV_NO FROM DOC_INFO_LINKS  GROUP BY IDOC_ID,INT_REV_NO) AS DXREF ON DXREF.IDOC_ID=DOC_INFO.IDOC_ID  AND DXREF.INT_REV_NO =DOC_INFO.INT_REV_NO 
                                                LEFT JOIN PART_DOCUMENTS PD ON PD.IDOC_ID=DOC_INFO.IDOC_ID 
                                                LEFT JOIN PART_MASTER PM ON PM.PART_ID = PD.PART_ID 
                                                LEFT JOIN ORDER_MASTER WITH(NOLOCK) ON ORDER_MASTER.ORDER_ID = DOC_INFO.ORDER_ID
                                                LEFT JOIN CUSTOMER_MSTR ON ORDER_MASTER.CUSTOMER = CUSTOMER_MSTR.CUSTOMER_CODE 
                                                LEFT JOIN ORDER_LCS ON ORDER_LCS.ORDER_ID= DOC_INFO.ORDER_ID AND  DOC_INFO.LCS_CODE= ORDER_LCS.STATUS_CODE
                                                LEFT JOIN  DOC_APR_REQ_CODES_MSTR DARCM ON DARCM.APR_REQ_CODE = DOC_INFO.APR_REQ_CODE
                                                LEFT JOIN USER_MSTR UM1 ON UM1.LOGIN_NAME = DOC_CORRESPONDENCE.REPLAY_EXPECTED_FROM
                                                LEFT JOIN USER_MSTR UM2 ON UM2.LOGIN_NAME = DOC_INFO.OBSOLETE_BY
                                                LEFT JOIN USER_MSTR UM3 ON UM3.LOGIN_NAME = DOC_INFO.REVOKED_BY
                                                LEFT JOIN USER_MSTR UM4 ON UM4.LOGIN_NAME = DOC_INFO.APPROVED_BY
                                                LEFT JOIN USER_MSTR UM5 ON UM5.LOGIN_NAME = DOC_INFO.CREATED_BY
                                                LEFT JOIN USER_MSTR UM6 ON UM6.LOGIN_NAME = DOC_INFO.LAST_EDITED_BY
                                                LEFT JOIN USER_MSTR UM7 ON UM7.LOGIN_NAME = DOC_INFO.RELEASED_BY
                                                LEFT JOIN USER_MSTR UM8 ON UM8.LOGIN_NAME = FILE_INDEX.COUT_BY
                                                LEFT JOIN USER_MSTR UM9 ON UM9.LOGIN_NAME = DOC_CORRESPONDENCE.REPLY_RECEIVED_BY
                                                LEFT JOIN USER_MSTR UM10 ON UM10.LOGIN_NAME = DOC_CORRESPONDENCE.TO_BE_REPLIED_BY
                                                LEFT JOIN ORDER_AREA OA1 ON DOC_INFO.AREACODE_ID = OA1.ORD_AREA_ID AND OA1.ORDER_ID = DOC_INFO.ORDER_ID
                                                LEFT JOIN ORDER_SYSTEM OS1 ON DOC_INFO.SYSTEM_ID = OS1.ORD_SYS_ID AND OS1.ORDER_ID =  DOC_INFO.ORDER_ID
                                                LEFT JOIN PART_GROUP_MSTR PGM1 ON PGM1.GROUP_CODE = OS1.SYSTEM_CODE 
                                                LEFT JOIN SUBMITTAL_DET SD ON SD.FILE_ID =DOC_INFO.FILE_ID
                                                LEFT JOIN SUBMITTAL_MST SM ON SM.SUBMITTAL_ID =SD.SUBMITTAL_ID 
                                                LEFT JOIN PLANT_OBJECTS  ON DOC_INFO.IDOC_ID = PLANT_OBJECTS.OBJECT_ID AND PLANT_OBJECTS.OBJECT_TYPE = " + 0 + @"
                                                LEFT JOIN PLANT_MASTER  ON PLANT_OBJECTS.PLANT_ID = PLANT_MASTER.PLANT_ID 
                                                LEFT JOIN ORIGIN ORG ON  DOC_INFO.DOC_ORIGIN_TYPE =ORG.ORIGIN 
																	    AND ORG.ORIGIN_CODE =DOC_INFO.DOC_ORIGIN 
			                                    INNER JOIN DOC_STATUS_MSTR DSM ON DSM.DOC_STATUS_ID = DOC_INFO.DOC_STATUS
                                                LEFT JOIN WBS_DETAILS WD ON WD.TASK_ID = DOC_INFO.TASK_ID_LINK  
                                                 LEFT OUTER JOIN ORDER_APP_STATUS_CODES PREV_ORDER_APP_STATUS_CODES ON PREV_ORDER_APP_STATUS_CODES.ORDER_ID = DOC_INFO.ORDER_ID AND PREV_ORDER_APP_STATUS_CODES.APP_STAT_CODE = DOC_INFO.PREV_APP_STAT_CODE
                                                LEFT OUTER JOIN APPROV_STAT_MSTR PREV_APPROV_STAT_MSTR ON PREV_APPROV_STAT_MSTR.APP_STAT_CODE = DOC_INFO.PREV_APP_STAT_CODE
                                                {4}
                                                {2})DOC_SEARCH_DETAILS {3}";
                        // In the query above, CLIENT_CODE and APP_STATUS_DESCRIPTION read
                        // DP_LEVEL_DOC_APPR_MAP by GENO_KEY when DOC_INFO.ORDER_ID is -2, and
                        // ORDER_APP_STATUS_CODES for the document's order otherwise, taking TOP 1
                        // each. ATTACHMENT_MODE is 0 for UPLOAD_STATUS 2 and 1 for 0, 1 or 3.
                        // IS_REPLIED is NULL unless a reply is required; it is then 1 when a
                        // detail row names this correspondence as parent. INNER JOIN
                        // DOC_STATUS_MSTR drops documents with an unmatched status.
                        // PART_DOCUMENTS, SUBMITTAL_DET and PLANT_OBJECTS add a row per match.
                        break;

                    // Project search template. {0} reads from PROJECT_INFO, {1} follows
                    // CREATED_BY_USER and must be empty or start with a comma, {2} follows the
                    // custom-property join, and {3} follows the alias. CUSTOM_PROJECT_CHAR_DETAILS
                    // takes the shared alias CUSTOM_OBJECT_CHAR_DETAILS, and the commented join
                    // line keeps its own \r\n so the next join is not swallowed.
                    case 45:
                        // Every other table is left-joined straight to ORDER_MASTER, so one
                        // project repeats per ORDER_RESOURCES, WBS_DETAILS, RISK_REGISTER,
                        // ORDER_SYSTEM and CBS_HEADER row. For example, two resources and three
                        // tasks give six rows. CUSTOMER shows the customer master name and falls
                        // back to ORDER_MASTER.CUSTOMER_NAME. STATUS_DISPLAY maps ORDER_STATUS 0,
                        // 1 and 2 and leaves other values NULL. PROJECT_ENQUIRY 1 shows 'Enquiry',
                        // and any other value, NULL included, shows 'Project'.
                        str = @"SELECT {0}  FROM(
                                SELECT  (ORDER_MASTER.ORDER_ID) AS ORDER_ID,ORDER_MASTER.IS_APPROVAL_REQURIED_FOR_OVERTIME,ORDER_MASTER.ORDER_VIEW_ALL_RESOURCES, ORDER_MASTER.ORDER_NO,0 as ICHK, ORDER_MASTER.ORDER_DESCRIPTION, ORDER_MASTER.ORDER_SHORT_DESCRIPTION, CAST(ORDER_MASTER.START_DATE AS DATE)START_DATE, CAST(ORDER_MASTER.END_DATE AS DATE)END_DATE,UM.USER_NAME PROJECT_MANAGER, ORDER_MASTER.SRV_ID, isnull(CUSTOMER_MSTR.NAME,ORDER_MASTER.CUSTOMER_NAME) CUSTOMER, WH.WBS_ID, ORDER_MASTER.ORDER_NO AS WBS_REF_NO,  ORDER_MASTER.ORDER_DESCRIPTION AS WBS_NAME,ORDER_TYPE.ITEM_NAME,ORDER_TYPE.ORDER_TYPE_ID,ORDER_TYPE.SITE_NAME,ORDER_MASTER.GENO_KEY,GENEALOGY.GENEALOGY_STRING,
                                 ORDER_MASTER.ORDER_STATUS,ORDER_SYSTEM.SYSTEM_CODE,WD.GENO_KEY TASK_GENO_KEY,
                                CASE ORDER_MASTER.ORDER_STATUS WHEN " + 0 + " THEN 'Work in Progress' WHEN " + 1 + " THEN 'Completed' WHEN " + 2 + @" THEN 'Released' END STATUS_DISPLAY
                                ,WH.STATUS WBS_STATUS,
                                CBS_HEADER.CBS_ID, CBS_HEADER.CBS_REF_NO, CBS_HEADER.CBS_NAME,ORDER_MASTER.PERCENTAGE_COMPLETED_ORDER,ORDER_MASTER.PROJECT_ENQUIRY,
                                CASE ORDER_MASTER.PROJECT_ENQUIRY WHEN " + 1 + @" THEN 'Enquiry' ELSE 'Project' END PROJECT_ENQUIRY_DISPLAY,
                                ORDER_MASTER.LAST_EDITED_ON,ORDER_MASTER.PF_FOLDER_ID,RES.LOGIN_NAME,RR.RISK_REGISTER_ID,ORDER_MASTER.CREATED_ON,ORDER_MASTER.CREATED_BY,UM1.USER_NAME CREATED_BY_USER {1}
                                FROM ORDER_MASTER
                                LEFT JOIN  CUSTOMER_MSTR ON CUSTOMER_MSTR.CUSTOMER_CODE = ORDER_MASTER.CUSTOMER 
                                LEFT JOIN ORDER_TYPE  ON ORDER_MASTER.ORDER_ID = ORDER_TYPE.ORDER_ID 
                                LEFT JOIN ORDER_RESOURCES RES ON ORDER_MASTER.ORDER_ID=RES.ORDER_ID 
                                LEFT JOIN ORDER_TYPE_MSTR ON ORDER_TYPE_MSTR.ORDER_TYPE_ID = ORDER_TYPE.ORDER_TYPE_ID
                                LEFT JOIN WBS_HEADER WH ON WH.ORDER_ID=ORDER_MASTER.ORDER_ID 
                                LEFT JOIN WBS_DETAILS WD ON WH.WBS_ID=WD.WBS_ID 
                                LEFT JOIN RISK_REGISTER RR ON RR.ORDER_ID=ORDER_MASTER.ORDER_ID 
                                LEFT JOIN GENEALOGY ON GENEALOGY.GENO_KEY = ORDER_MASTER.GENO_KEY
                                LEFT JOIN ORDER_SYSTEM ON ORDER_SYSTEM.ORDER_ID = ORDER_MASTER.ORDER_ID
                                LEFT JOIN CBS_HEADER ON ORDER_MASTER.ORDER_ID = CBS_HEADER.ORDER_ID
                                LEFT JOIN USER_MSTR UM ON ORDER_MASTER.PROJECT_MANAGER = UM.LOGIN_NAME
                                LEFT JOIN USER_MSTR UM1 ON ORDER_MASTER.CREATED_BY = UM1.USER_ID
                                --LEFT JOIN CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_TYPE =" + 5 + " AND CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = ORDER_MASTER.ORDER_ID \r\n" + @"                                LEFT JOIN CUSTOM_PROJECT_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON  CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = ORDER_MASTER.ORDER_ID     
                                {2}) PROJECT_INFO {3}";
                        break;

                    case 46:
                        str = "EDIT_PROJECT,EDIT_WBS";
                        break;

                    case 47:
                        // All five names are columns of case 45's PROJECT_INFO, so the list is
                        // valid in that template's {0} slot.
                        str = "ORDER_NO,ORDER_DESCRIPTION,ORDER_SHORT_DESCRIPTION,STATUS_DISPLAY,ORDER_ID";
                        break;

                    case 48:
                        // Adds one recipient join with alias TCDD{0}. Using a different {0} for
                        // each copy, say 1 and 2, gives TCDD1 and TCDD2, so several recipient
                        // conditions can apply to one transmittal. Case 49 with the same {0}
                        // supplies the matching condition. As an INNER JOIN, it drops transmittals
                        // without recipient rows and repeats a transmittal once per recipient row.
                        str = "INNER JOIN TRANS_TO_CC_DL_DET TCDD{0} ON TRANSMITTAL_MST.TRANS_ID = TCDD{0}.TRANS_ID";
                        break;

                    case 49:
                        // {1} is the user, already inside quotes; {3} is the operator placed
                        // between USER_ID and it; {2} is the TO_CC_DL value, which cases 60 and 61
                        // read as 0 for TO and 1 for CC. For example, {0}=1, {1}=u1, {2}=0 and
                        // {3}== give (TCDD1.USER_ID = 'u1' AND TCDD1.TO_CC_DL = 0).
                        str = "(TCDD{0}.USER_ID {3} '{1}' AND TCDD{0}.TO_CC_DL = {2})";
                        break;

                    case 50:
                        // Column names from case 1's TRANSMITTAL_SEARCH_DETAILS, usable in its {0}
                        // slot.
                        str = "TRANS_REF_NO,TRANS_ID,TRANS_DESC,TRANS_CATEGORY";
                        break;

                    case 51:
                        // Column names from case 52's SUBMITTAL_INFO, usable in its {0} slot.
                        str = "SUBMITTAL_ID,SUBMITTAL_REF_NO,SUBMITTAL_DESC";
                        break;

                    case 52:
                        // Submittal search. INNER JOINs to ORDER_MASTER and TRANSMITTAL_TYPE_MSTR
                        // leave out a submittal whose order or type code has no matching row.
                        // SUBMITTAL_STATUS 0, 1 and 2 become 'Created', 'Submitted' and
                        // 'Completed', and other values give NULL. LAST_EDITED_ON is cast to a
                        // date, so conditions on it compare whole days. {1} follows
                        // COMPLETED_BY_USER, {2} the last user join, and {3} the alias.
                        str = @"SELECT {0} FROM (
							SELECT SM.SUBMITTAL_ID,SM.SUBMITTAL_REF_NO,SM.SUBMITTAL_DESC,SM.SUBMITTAL_TYPE,SM.SUBMITTAL_STATUS,CASE SM.SUBMITTAL_STATUS WHEN " + 0 + " THEN 'Created' WHEN " + 1 + "  THEN 'Submitted'" + "WHEN " + 2 + @" 
                            THEN 'Completed' END as SUBMITTAL_STATUS_DISPLAY,
                            SM.ORDER_ID,SM.CREATED_BY,SM.CREATED_ON,SM.SUBMITTED_BY,SM.SUBMITTED_ON,SM.COMPLETED_BY,SM.COMPLETED_ON,
                            SM.REPORT_FILE_ID,SM.EXT_AGENCY_TRN_NO,SM.LAST_EDITED_BY,CAST(SM.LAST_EDITED_ON AS DATE)LAST_EDITED_ON,
                            OM.ORDER_NO,TTM.TRANS_DESC SUBMITTAL_TYPE_DESC,TTM.TRANS_TYPE_ID, FI.ORIGINAL_F_NAME,OM.ORDER_DESCRIPTION,OM.ORDER_SHORT_DESCRIPTION,
                            UM1.USER_NAME SUBMITTED_BY_USER,
                            UM2.USER_NAME CREATED_BY_USER,
                            UM3.USER_NAME COMPLETED_BY_USER 
                            {1}
                            FROM SUBMITTAL_MST SM
                            INNER JOIN ORDER_MASTER OM on OM.ORDER_ID=SM.ORDER_ID
                            INNER JOIN TRANSMITTAL_TYPE_MSTR TTM ON TTM.TRANS_CODE=SM.SUBMITTAL_TYPE
                            LEFT JOIN FILE_INDEX FI ON FI.FILE_ID=SM.REPORT_FILE_ID
                            LEFT JOIN USER_MSTR UM1 ON UM1.LOGIN_NAME = SM.SUBMITTED_BY
                            LEFT JOIN USER_MSTR UM2 ON UM2.LOGIN_NAME = SM.CREATED_BY
                            LEFT JOIN USER_MSTR UM3 ON UM3.LOGIN_NAME = SM.COMPLETED_BY
							{2})SUBMITTAL_INFO {3}";
                        break;

                    // Task search over WBS_DETAILS. The INNER JOIN to WBS_HEADER drops tasks
                    // without a header. {4} and then {2} follow the last OUTER APPLY. Cases 90, 91
                    // and 100 use its WD alias. CUSTOM_TASK_CHAR_DETAILS takes the shared
                    // CUSTOM_OBJECT_CHAR_DETAILS alias.
                    case 53:
                        // HAS_LINKED_TASK and HAS_LINKED_DOCUMENT are counts of WBS_OBJECTS rows
                        // with LINK_TYPE 0 and OBJECT_TYPE 1 or 0, not flags. TASK_ATTACHMENTS, by
                        // contrast, is reduced to 1 or 0 from the TASK_RELATED_FILES count.
                        // TASK_NAME_INFO reads the WBS_CODE and TASK_NAME of the task whose
                        // TASK_ID equals PARENT_ID, and gives NULL when none matches. STATUS and
                        // PROGRESS_VALUE_TYPE map to text, and unlisted values give NULL.
                        str = "SELECT {0} FROM (\r\n                            SELECT 0 as ICHK,OM.ORDER_ID,OM.ORDER_NO,OM.ORDER_DESCRIPTION,OM.ORDER_VIEW_ALL_RESOURCES,CM.NAME,WD.TASK_ID,WD.SHEET_NO, \r\n                            WD.DOC_NO,WD.CLIENT_DOC_NO,WD.VENDOR_DOC_NO,WD.TASK_NAME,WD.PARENT_ID, WD.TASK_REVNO,\r\n                            GEN.GENEALOGY_STRING DOC_GENEALOGY_STRING ,WD.DOC_GENO_KEY,\r\n                            (SELECT COUNT(1) FROM WBS_OBJECTS WHERE TASK_ID = WD.TASK_ID AND \r\n                            OBJECT_TYPE =" + 1 + " AND LINK_TYPE=0 ) AS HAS_LINKED_TASK,  \r\n                            (SELECT COUNT(1) FROM WBS_OBJECTS WHERE TASK_ID = WD.TASK_ID AND \r\n                            OBJECT_TYPE =" + 0 + " AND LINK_TYPE=0 ) AS HAS_LINKED_DOCUMENT\r\n                            ,GENOTASK.GENEALOGY_STRING TASK_GENEALOGY_STRING,WD.GENO_KEY,WD.STATUS,\r\n                            CASE WD.STATUS WHEN " + 0 + " THEN 'Unscheduled' WHEN " + 1 + " THEN 'Scheduled'" + "WHEN " + 2 + " THEN 'Work In Progress'" + "WHEN " + 3 + @"
                            THEN 'Issued'" + "WHEN " + 4 + @" THEN 'Completed' END AS STATUS_DISPLAY,WD.PERCENT_COMPLETED,
                            WD.CONTRIBUTION_TO_PROJECT,DARCM.APR_REQ_DESC,DARCM.APR_REQ_CODE,WD.BUDGETED_QUANTITY,DOM.DESCR,OG.ORIGIN_NAME,OS.SYSTEM_CODE,PGM.GROUP_DESC,OA.AREA_CODE,OA.AREA_DESCRIPTION,
                            WD.IS_SUMMARY,RULE_SET_NAME,WTRS.RULE_SET_ID,WD.EARNED_QUANTITY,WD.PROGRESS_VALUE_TYPE,CASE WD.PROGRESS_VALUE_TYPE WHEN " + 0 + " THEN 'Date' WHEN " + 1 + " THEN 'Percentage' WHEN " + 2 + @"
                            THEN 'Quantity' WHEN " + 3 + @" THEN 'Hybrid' END AS PROGRESS_VALUE_TYPE_DISPLAY,
                            WD.FORECAST_QUANTITY , WD.UOM AS TASK_UOM ,OM.DECIMAL_PRECISION 
                            , CASE WHEN TASK_ATTACHMENTS.ATTACHMENTS > 0 THEN 1 ELSE 0 END AS  TASK_ATTACHMENTS 
                             ,TASK_NAME_INFO.WBS_CODE AS WBS_LEVEL_CODE, TASK_NAME_INFO.TASK_NAME AS WBS_LEVEL_DESC,WD.EARLY_PERCENT,WD.LATE_PERCENT   
                             ,WD.WBS_CODE,WD.WBS_ID,WD.LEVEL_CODE_0,WD.LEVEL_CODE_1,WD.LEVEL_CODE_2,WD.LEVEL_CODE_3,WD.LEVEL_CODE_4,WD.LEVEL_CODE_5
                            ,WD.LEVEL_CODE_6,WD.LEVEL_CODE_7,WD.LEVEL_CODE_8,WD.LEVEL_CODE_9, WLS.WBS_LEVEL_STRING  
                            {1}
                            FROM WBS_DETAILS WD	
                            INNER JOIN WBS_HEADER WH ON WH.WBS_ID = WD.WBS_ID
                            LEFT  JOIN ORDER_MASTER OM  ON WH.ORDER_ID=OM.ORDER_ID  
                            LEFT  JOIN CUSTOMER_MSTR CM ON CM.CUSTOMER_CODE=OM.CUSTOMER 
                            LEFT  JOIN GENEALOGY GEN ON GEN.GENO_KEY=WD.DOC_GENO_KEY
                            LEFT  JOIN GENEALOGY GENOTASK ON GENOTASK.GENO_KEY = WD.GENO_KEY 
                            LEFT  JOIN DOC_APR_REQ_CODES_MSTR DARCM ON DARCM.APR_REQ_CODE = WD.APR_REQ_CODE
                            LEFT  JOIN DOC_ORG_MSTR DOM ON WD.DOC_ORGIN_CODE = DOM.ID
                            LEFT  JOIN ORIGIN OG ON WD.ORGIN_NAME_CODE = OG.ORIGIN_CODE AND WD.DOC_ORGIN_CODE=OG.ORIGIN
							LEFT  JOIN ORDER_SYSTEM OS ON OS.ORD_SYS_ID = WD.SYSTEM_ID 
                            LEFT  JOIN PART_GROUP_MSTR PGM ON PGM.GROUP_CODE = OS.SYSTEM_CODE
							LEFT  JOIN ORDER_AREA OA ON OA.ORD_AREA_ID = WD.AREACODE_ID  
                            --LEFT  JOIN CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_TYPE = " + 1 + @"  
                                        --AND CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = WD.TASK_ID
                            LEFT  JOIN CUSTOM_TASK_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = WD.TASK_ID  
                            LEFT  JOIN WBS_TASK_RULE_SET WTRS  ON   WD.TASK_ID = WTRS.TASK_ID
							LEFT  JOIN  ORDER_RULE_SET_MSTR ORSM ON   WTRS.RULE_SET_ID = ORSM.RULE_SET_ID 
                             OUTER APPLY
								    (
                                    SELECT COUNT(1) AS ATTACHMENTS FROM 
                                    TASK_RELATED_FILES TRF  WHERE TRF.TASK_ID=WD.TASK_ID 
                                   )TASK_ATTACHMENTS
                            OUTER APPLY(
										  SELECT TASK_NAME +  '->'   as WBS_PARENT_NAME,WBS_PARENT.WBS_CODE ,WBS_PARENT.TASK_NAME
										  FROM  WBS_DETAILS WBS_PARENT WHERE WBS_PARENT.TASK_ID = WD.PARENT_ID

										)TASK_NAME_INFO
                            {4}
                            {2})TASK_INFO {3}";
                        break;

                    case 54:
                        // Every name here is a column of case 53's TASK_INFO.
                        str = "TASK_NAME,DOC_NO,CLIENT_DOC_NO,VENDOR_DOC_NO,TASK_ID";
                        break;

                    case 55:
                        // Column names from case 58's TIMESHEET_INFO. The verbatim string keeps a
                        // line break and indentation inside the list, which SQL reads as
                        // whitespace.
                        str = @"TL_DATE, LOGIN_NAME, ACTIVITY_ID, 
                                    ORDER_ID, DISCIPLINE_CODE, SUB_ACTIVITY_ID";
                        break;

                    case 56:
                        // Package search. STATUS 2 reads 'Reviewed' when PACKAGE_CATEGORY is 1 and
                        // 'Approved' otherwise, so the same stored status shows differently by
                        // category. PUH gives APPROVED_BY from the history row of type 2 for the
                        // package's current VERSION_NO. PDD lists that version's documents, one
                        // row each, named through DI. The INNER JOIN to ORDER_MASTER leaves out
                        // packages without an order. {2} follows the DI join directly.
                        str = "SELECT {0} FROM (SELECT PH.PACKAGE_NUMBER,PH.PACKAGE_ID,PH.DESCRIPTION,PH.STATUS,\r\n                                                CASE PH.STATUS WHEN " + 0 + " THEN 'Created' WHEN " + 1 + "  THEN 'Submitted' WHEN " + 3 + "  THEN 'Rejected' WHEN " + 2 + @" 
                                                THEN (CASE WHEN PH.PACKAGE_CATEGORY = " + 1 + " THEN 'Reviewed' ELSE 'Approved' END) WHEN " + 4 + "  THEN 'Completed' END AS STATUS_DISPLAY,\r\n                                                PH.PACKAGE_CATEGORY, CASE PH.PACKAGE_CATEGORY WHEN  " + 0 + " THEN 'Authorisation' WHEN  " + 1 + @" THEN 'Supplier' END AS PACKAGE_CATEGORY_DISPLAY,
                                                PH.PACKAGE_TYPE,TTM.TRANS_DESC PACKAGE_TYPE_DISPLAY,
                                                PH.CREATED_ON,PH.CREATED_BY, CAST(PH.COMPLETION_DUE_ON AS DATE)COMPLETION_DUE_ON,PH.ORDER_ID,OM.ORDER_NO,PH.TRANS_DESCRIPTION,PH.APPROVED_ON,DI.DOC_NO,
                                                DI.DOC_DESCRIPTION,PUH.LOGIN_NAME APPROVED_BY,UM1.USER_NAME CREATED_BY_USER,TM.TRANS_REF_NO,TM.TRANS_STATUS,
                                                CASE TM.TRANS_STATUS WHEN  " + 0 + " THEN 'Created' WHEN  " + 1 + " THEN 'Released'  WHEN  " + 3 + " THEN 'Deleted' WHEN  " + 2 + @" THEN 'Acknowledged'  END AS TRANS_STATUS_DISPLAY
                                                {1}
                                                FROM PACKAGE_HDR PH 
                                                LEFT JOIN TRANSMITTAL_TYPE_MSTR TTM	ON TTM.TRANS_CODE = PH.PACKAGE_TYPE
                                                INNER JOIN ORDER_MASTER OM				ON OM.ORDER_ID = PH.ORDER_ID 
                                                LEFT  JOIN PACKAGE_USERS_HISTORY PUH	ON PUH.PACKAGE_ID = PH.PACKAGE_ID AND PUH.VERSION_NO = PH.VERSION_NO AND PUH.TYPE = " + 2 + @" 
                                                LEFT  JOIN PACKAGE_DOC_DET PDD			ON PDD.PACKAGE_ID = PH.PACKAGE_ID AND PDD.VERSION_NO = PH.VERSION_NO
                                                LEFT  JOIN USER_MSTR UM1                ON UM1.LOGIN_NAME = PH.CREATED_BY 
                                                LEFT  JOIN TRANSMITTAL_MST TM           ON TM.TRANS_ID = PH.TRANS_ID 
                                                LEFT  JOIN DOC_INFO	DI					ON DI.IDOC_ID = PDD.IDOC_ID {2})PACKAGE_INFO {3}";
                        break;

                    case 57:
                        // Every name here is a column of case 56's PACKAGE_INFO.
                        str = @"PACKAGE_NUMBER,DESCRIPTION,PACKAGE_TYPE,PACKAGE_CATEGORY,STATUS_DISPLAY,PACKAGE_CATEGORY_DISPLAY,
                                    PACKAGE_TYPE_DISPLAY,CREATED_ON,CREATED_BY,COMPLETION_DUE_ON,ORDER_ID,ORDER_NO,TRANS_DESCRIPTION,PACKAGE_ID";
                        break;

                    // Timesheet search over TSHT_TIME_LOGS. The calendar row is found by comparing
                    // CALENDAR_DATE with TL_DATE converted by style 101 to mm/dd/yyyy text.
                    // WEEK_NUMBER takes WEEK_YEAR when the calendar's WEEK_TYPE is 0 and
                    // WEEK_MONTH otherwise. SYSTEM_DESC, SYSTEM_CODE and SYSTEM_ID prefer the
                    // group set on the log by ID (PGM), then the log's order system (PGMO), then
                    // the task's system (PGMT). DOC_NO comes from the task when IDOC_ID is NULL or
                    // 0.
                    case 58:
                        // DURATION is shown with its point turned into a colon, so 2.30 reads
                        // '2:30'. DURATION1 treats the part after the point as minutes. For text
                        // 2.30, PARSENAME gives '2' and '30', 30*100/60 = 50 by integer division,
                        // and '0'+'50' trimmed to two digits gives '50', so the result is 2.50. In
                        // the same way 2.45 gives 2.75 and 2.20 gives 2.33. APPROVERS comma-joins
                        // the SENT_TO names of the latest type 1 or 4 operation matching the log's
                        // STATUS. IS_BOOKED is 1 only for STATUS 3.
                        str = "SELECT {0} FROM (SELECT \r\n                                    CASE CM.WEEK_TYPE WHEN 0 THEN CD.WEEK_YEAR ELSE CD.WEEK_MONTH END WEEK_NUMBER,CD.DAY_STATUS AS IS_WORKING_DAY,CM.HOURS_DAY,TAD.SUB_ACTIVITY_DESCRIPTION,\r\n                                    Datename(month,TL_DATE) as MONTH_NAME,\r\n                                    TTL.TL_ID, CAST(TTL.TL_DATE AS DATE)TL_DATE, TTL.LOGIN_NAME, TTL.ACTIVITY_ID, \r\n                                    TTL.ORDER_ID, TTL.DISCIPLINE_CODE, TTL.SUB_ACTIVITY_ID,TTL.REMARKS, TTL.START_TIME,\r\n                                    TTL.END_TIME,REPLACE(CONVERT(NVARCHAR,TTL.DURATION),'.',':')DURATION,CONVERT(DECIMAL(18,2),CONVERT(NVARCHAR(10),(PARSENAME(TTL.DURATION,2)) + '.' + RIGHT('0' + CONVERT(NVARCHAR(10),(PARSENAME(TTL.DURATION,1)*100/60)),2)))DURATION1,\r\n                                    TTL.STATUS, CASE TTL.STATUS WHEN  0 THEN 'Created' WHEN 1 THEN 'Submitted' WHEN 2 THEN 'Approved' WHEN 3 THEN 'Booked' WHEN 4 THEN 'Reviewed' WHEN -1 THEN 'Reject' END STATUS_DISPLAY,\r\n                                    TTL.TIME_ZONE,TTL.BILLABLE,CASE TTL.BILLABLE WHEN 0 THEN 'No' WHEN 1 THEN 'Yes' END BILLABLE_DISPLAY,TTL.APPROVED_BY,TTL.APPROVED_ON,TTL.SUBMITTED_ON,TTL.TASK_ID,\r\n                                    TTL.IDOC_ID,TTL.APPROVER_REMARKS,\r\n                                    WD.TASK_NAME, \r\n                                    RES_DUR.BUDGETED_DURATION,\r\n                                    STUFF ((SELECT ',' + USM.USER_NAME FROM TSHT_TIME_LOG_OPERATIONS TTLO INNER JOIN USER_MSTR USM ON\r\n                                    TTLO.SENT_TO = USM.LOGIN_NAME WHERE TTLO.TL_ID = TTL.TL_ID AND TTLO.OPERATION_TYPE = TTL.STATUS \r\n                                    AND TTLO.OPERATION_ID = (SELECT MAX(OPERATION_ID)  FROM TSHT_TIME_LOG_OPERATIONS WHERE TL_ID = TTL.TL_ID \r\n                                    AND (OPERATION_TYPE = 1 OR OPERATION_TYPE = 4)) FOR XML PATH('')),1,1,'') AS APPROVERS,\r\n                                    OM.ORDER_NO,OM.ORDER_DESCRIPTION,TAM.ACTIVITY_DESCRIPTION,TAM.ACTIVITY_CODE,DM.DISPLN_NAME,--UMA.USER_NAME AS APPROVER,\r\n" + @"                                    TTL.COMPLETION_PERCENT,TTL.IS_OVERTIME,CASE WHEN TTL.IS_OVERTIME = 1 THEN 'Overtime' WHEN ISNULL(TTL.IS_OVERTIME,0)= 0 THEN 'Normaltime' END OVERTIME_DISPLAY,TTL.DURATION_BOOKED,TTL.SUB_ACTIVITY,TTL.DOC_INT_REV_NO,UML.USER_NAME
                                    ,ISNULL(GT.GENEALOGY_STRING,G.GENEALOGY_STRING) TASK_GENEALOGY
                                    ,ISNULL(TTL.TASK_GENO_KEY,WD.GENO_KEY)TASK_GENO_KEY
                                    ,ISNULL(PGM.GROUP_DESC,ISNULL(PGMO.GROUP_DESC,PGMT.GROUP_DESC))SYSTEM_DESC
                                    ,ISNULL(PGM.GROUP_CODE,ISNULL(PGMO.GROUP_CODE,PGMT.GROUP_CODE))SYSTEM_CODE
                                    ,ISNULL(PGM.GROUP_ID,ISNULL(PGMO.GROUP_ID,PGMT.GROUP_ID))SYSTEM_ID
                                    ,CASE ISNULL(TTL.IDOC_ID,0)WHEN 0 THEN WD.DOC_NO ELSE DI.DOC_NO END AS DOC_NO
                                    ,DI.REV_NO_VALUE,UMA.USER_NAME APPROVED_BY_USER,TTL.REJECTED_BY,UMR.USER_NAME REJECTED_BY_USER
                                    ,CASE TTL.STATUS WHEN 3 THEN 1 ELSE 0 END IS_BOOKED,CASE TTL.STATUS WHEN 3 THEN 'Yes' ELSE 'No' END IS_BOOKED_DISPLAY
                                     {1}

                                    FROM      TSHT_TIME_LOGS         TTL		WITH(NOLOCK)

                                    LEFT JOIN  TSHT_TIME_LOG_OPERATIONS TTLO ON  (TTL.TL_ID =  TTLO.TL_ID AND TTLO.SENT_TO = TTL.LOGIN_NAME AND (TTLO.OPERATION_TYPE = 1
                                                                OR TTLO.OPERATION_TYPE = 4) AND 
                                                                    TTLO.OPERATION_ID = (SELECT MAX(OPERATION_ID) FROM TSHT_TIME_LOG_OPERATIONS WHERE TL_ID = TTL.TL_ID))  

                                    LEFT JOIN USER_MSTR              UMA		WITH(NOLOCK) ON UMA.LOGIN_NAME = TTL.APPROVED_BY
                                    LEFT JOIN USER_MSTR				 UML		WITH(NOLOCK) ON UML.LOGIN_NAME = TTL.LOGIN_NAME
                                    LEFT JOIN USER_MSTR				 UMR		WITH(NOLOCK) ON UMR.LOGIN_NAME = TTL.REJECTED_BY
                                    LEFT JOIN CALENDAR_DETAILS       CD			WITH(NOLOCK) ON CD.CALENDAR_DATE = CONVERT(NVARCHAR(10), TTL.TL_DATE,101)
                                    LEFT JOIN CALENDAR_MASTER        CM			WITH(NOLOCK) ON CM.CALENDAR_ID = CD.CALENDAR_ID
                                    LEFT JOIN TSHT_ACTIVITY_DETAILS  TAD		WITH(NOLOCK) ON TAD.SUB_ACTIVITY_ID = TTL.SUB_ACTIVITY_ID 
															                                    AND TAD.ACTIVITY_ID = TTL.ACTIVITY_ID
                                    LEFT JOIN TSHT_ACTIVITY_MASTER   TAM		WITH(NOLOCK) ON TAM.ACTIVITY_ID = TTL.ACTIVITY_ID
                                    LEFT JOIN DISCIPLINE_MSTR        DM			WITH(NOLOCK) ON DM.DISPLN_CODE = TTL.DISCIPLINE_CODE
                                    LEFT JOIN WBS_DETAILS            WD			WITH(NOLOCK) ON WD.TASK_ID = TTL.TASK_ID AND ISNULL(TTL.TASK_ID,0) <> 0
                                    LEFT JOIN WBS_HEADER			 WH			WITH(NOLOCK) ON WH.WBS_ID = WD.WBS_ID
                                    LEFT JOIN DOC_INFO               DI			WITH(NOLOCK) ON DI.IDOC_ID = TTL.IDOC_ID 																							
                                    LEFT JOIN ORDER_MASTER           OM			WITH(NOLOCK) ON OM.ORDER_ID = TTL.ORDER_ID AND ISNULL(TTL.ORDER_ID,0) <> 0 

                                    LEFT JOIN GENEALOGY				 G			WITH(NOLOCK) ON G.GENO_KEY = TTL.TASK_GENO_KEY AND ISNULL(TTL.TASK_GENO_KEY,0) <> 0 
                                    LEFT JOIN GENEALOGY				 GT			WITH(NOLOCK) ON GT.GENO_KEY = WD.GENO_KEY AND ISNULL(WD.GENO_KEY,0) <> 0 
                                    LEFT JOIN ORDER_SYSTEM			 OS			WITH(NOLOCK) ON OS.ORD_SYS_ID = WD.SYSTEM_ID AND OS.ORDER_ID = WH.ORDER_ID 
															                                    AND ISNULL(WD.SYSTEM_ID,0) <> 0 
                                    LEFT JOIN ORDER_SYSTEM			 OTL		WITH(NOLOCK) ON OTL.ORD_SYS_ID = TTL.SYSTEM_ID 
														                                        AND OTL.ORDER_ID = TTL.ORDER_ID AND ISNULL(TTL.SYSTEM_ID,0) <> 0
                                    LEFT JOIN PART_GROUP_MSTR		 PGM		WITH(NOLOCK) ON PGM.GROUP_ID = TTL.SYSTEM_ID AND	ISNULL(TTL.SYSTEM_ID,0) <> 0
                                    LEFT JOIN PART_GROUP_MSTR		 PGMT		WITH(NOLOCK) ON PGMT.GROUP_CODE = OS.SYSTEM_CODE AND	ISNULL(OS.SYSTEM_CODE,'') <> ''
                                    LEFT JOIN PART_GROUP_MSTR		 PGMO		WITH(NOLOCK) ON PGMO.GROUP_CODE = OTL.SYSTEM_CODE AND	ISNULL(OTL.SYSTEM_CODE,'') <> '' 
	
                                    OUTER APPLY ( SELECT SUM(WTRD.DURATION) BUDGETED_DURATION
				                                    FROM WBS_TASK_RESOURCE_DUR WTRD WITH(NOLOCK) 
				                                    WHERE WTRD.TASK_ID = WD.TASK_ID  
					                                    AND WTRD.LOGIN_NAME = TTL.LOGIN_NAME
			                                    )RES_DUR {2})TIMESHEET_INFO {3}
			                                     ";
                        break;

                    case 59:
                        // Joins the time-log owner's groups through TTL. A user in three groups
                        // repeats each log row three times. Case 67 reads UIG.GROUP_CODE from this
                        // alias.
                        str = "LEFT JOIN USERS_IN_GROUP UIG ON UIG.LOGIN_NAME = TTL.LOGIN_NAME";
                        break;

                    case 60:
                        // Comma list of the TO recipients (TO_CC_DL = 0) of a transmittal, showing
                        // the USER_MSTR name or the raw USER_ID when no user matches. The alias AS
                        // NVARCHAR makes each value an XML element, and .value('.',
                        // 'nvarchar(max)') reads the text of the whole fragment, so the tags
                        // vanish and escaped characters return as written. STUFF removes the first
                        // comma, and a transmittal with no TO rows gets NULL.
                        str = "STUFF((SELECT ','+ ISNULL(USER_MSTR.USER_NAME,TRANS_TO_CC_DL_DET.USER_ID) AS NVARCHAR FROM TRANS_TO_CC_DL_DET\r\n                                    LEFT JOIN USER_MSTR ON TRANS_TO_CC_DL_DET.USER_ID=USER_MSTR.LOGIN_NAME \r\n                                    WHERE  TRANS_TO_CC_DL_DET.TRANS_ID = TRANSMITTAL_MST.TRANS_ID \r\n\t\t\t\t\t\t\t\t\tAND TRANS_TO_CC_DL_DET.TO_CC_DL = 0\r\n                                    FOR XML PATH(''), type).value('.', 'nvarchar(max)'), 1, 1, '')  TO_USER";
                        break;

                    case 61:
                        // CC counterpart of case 60, reading TO_CC_DL = 1 into CC_USER. Both need
                        // TRANSMITTAL_MST in scope, as in case 1.
                        str = "STUFF((SELECT ','+ ISNULL(USER_MSTR.USER_NAME,TRANS_TO_CC_DL_DET.USER_ID) AS NVARCHAR FROM TRANS_TO_CC_DL_DET\r\n                                    LEFT JOIN USER_MSTR ON TRANS_TO_CC_DL_DET.USER_ID=USER_MSTR.LOGIN_NAME \r\n                                    WHERE  TRANS_TO_CC_DL_DET.TRANS_ID = TRANSMITTAL_MST.TRANS_ID \r\n\t\t\t\t\t\t\t\t\tAND TRANS_TO_CC_DL_DET.TO_CC_DL = 1\r\n                                    FOR XML PATH(''), type).value('.', 'nvarchar(max)'), 1, 1, '')  CC_USER";
                        break;

                    case 62:
                        // Criteria list for object type {0}. Standard rows come from
                        // SEARCH_CRITERIA, with {2} naming the column read as CRITERIA_NAME and
                        // {3} appended right after the OBJECT_TYPE test, so {3} must be empty or
                        // start with a connective. These are unioned with custom properties of
                        // classes linked to {1}. DATA_TYPE 3 properties give ': From' (RANGE_TYPE
                        // 1) and ': To' (RANGE_TYPE 2) rows, and other types give one row with
                        // RANGE_TYPE 0. string.Concat turns the boxed 3 into text. ORDER BY lists
                        // standard rows first, then sorts by name.
                        str = string.Concat(new object[] { @"SELECT 
                                    SC.CRITERIA_ID,
                                    SC.{2} CRITERIA_NAME,
                                    SC.CRITERIA_FIELD_NAME,
                                    0 AS IS_CUST_PROPERTY,
                                    SC.OBJECT_TYPE,
                                    OBJECT_SUB_TYPE,
                                    CRITERIA_DATA_TYPE,
                                    CRITERIA_FIELD_SIZE,
                                    NULL CRITERIA_FIELD_DECIMAL_SIZE,
                                    CRITERIA_TYPE,
                                    CRITERIA_NAME_SP,
                                    ENT_VISIBILITY,
                                    RANGE_TYPE,
                                    KEY_CRITERIA_FIELD_NAME,
                                    NULL LOV_TYPE,ATOM_VISIBILITY,MOBILE_VISIBILITY  
                                    FROM SEARCH_CRITERIA SC 
									WHERE SC.OBJECT_TYPE = {0} {3}
                                    UNION
                                    SELECT CCM.CHAR_ID AS CRITERIA_ID,
                                    CM.CHAR_NAME AS CRITERIA_NAME ,COL.FIELD_NAME AS CRITERIA_FIELD_NAME,
                                    1 AS IS_CUST_PROPERTY, {0} OBJECT_TYPE, -1 OBJECT_SUB_TYPE,
                                    CM.DATA_TYPE CRITERIA_DATA_TYPE,CM.FIELD_SIZE CRITERIA_FIELD_SIZE,CM.DECIMAL_SIZE CRITERIA_FIELD_DECIMAL_SIZE,CM.LOV_TYPE CRITERIA_TYPE,CM.CHAR_NAME  AS CRITERIA_NAME_SP, 1 ENT_VISIBILITY,0 AS RANGE_TYPE,'' AS KEY_CRITERIA_FIELD_NAME,CM.LOV_TYPE  
                                    ,1 ATOM_VISIBILITY,1 MOBILE_VISIBILITY FROM CUSTOM_OBJ_TYPE_CLASS_LINK OCL
                                    INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CLASS_ID  =OCL.CLASS_ID AND CCM.IS_OBSOLETE=0
                                    INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID
		                            INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON OCL.FIELD_OBJECT_TYPE=COL.OBJECT_TYPE AND 
                                               CM.CHAR_ID=COL.CHAR_ID
                                    WHERE  OCL.OBJ_TYPE={1} AND CM.DATA_TYPE <> ", 3, @"  
                                    UNION
                                    SELECT CCM.CHAR_ID AS CRITERIA_ID,
                                    CM.CHAR_NAME + ': From' AS CRITERIA_NAME ,COL.FIELD_NAME AS CRITERIA_FIELD_NAME,
                                    1 AS IS_CUST_PROPERTY, {0} OBJECT_TYPE, -1 OBJECT_SUB_TYPE,
                                    CM.DATA_TYPE CRITERIA_DATA_TYPE,CM.FIELD_SIZE CRITERIA_FIELD_SIZE,CM.DECIMAL_SIZE CRITERIA_FIELD_DECIMAL_SIZE,CM.LOV_TYPE CRITERIA_TYPE,CM.CHAR_NAME  AS CRITERIA_NAME_SP, 1 ENT_VISIBILITY,1 AS RANGE_TYPE,'' AS KEY_CRITERIA_FIELD_NAME,CM.LOV_TYPE 
                                    ,1 ATOM_VISIBILITY,1 MOBILE_VISIBILITY FROM CUSTOM_OBJ_TYPE_CLASS_LINK OCL
                                    INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CLASS_ID  =OCL.CLASS_ID AND CCM.IS_OBSOLETE=0
                                    INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID
		                            INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON OCL.FIELD_OBJECT_TYPE=COL.OBJECT_TYPE AND 
                                               CM.CHAR_ID=COL.CHAR_ID
                                    WHERE  OCL.OBJ_TYPE={1} AND CM.DATA_TYPE = ", 3, @"  
                                    UNION
                                    SELECT CCM.CHAR_ID AS CRITERIA_ID,
                                    CM.CHAR_NAME + ': To'  AS CRITERIA_NAME ,COL.FIELD_NAME AS CRITERIA_FIELD_NAME,
                                    1 AS IS_CUST_PROPERTY, {0} OBJECT_TYPE, -1 OBJECT_SUB_TYPE,
                                    CM.DATA_TYPE CRITERIA_DATA_TYPE,CM.FIELD_SIZE CRITERIA_FIELD_SIZE,CM.DECIMAL_SIZE CRITERIA_FIELD_DECIMAL_SIZE,CM.LOV_TYPE CRITERIA_TYPE,CM.CHAR_NAME  AS CRITERIA_NAME_SP, 1 ENT_VISIBILITY,2 AS RANGE_TYPE,'' AS KEY_CRITERIA_FIELD_NAME,CM.LOV_TYPE 
                                    ,1 ATOM_VISIBILITY,1 MOBILE_VISIBILITY FROM CUSTOM_OBJ_TYPE_CLASS_LINK OCL
                                    INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CLASS_ID  =OCL.CLASS_ID AND CCM.IS_OBSOLETE=0
                                    INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID
                                    INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=OCL.FIELD_OBJECT_TYPE AND 
                                                    CM.CHAR_ID=COL.CHAR_ID
                                    WHERE  OCL.OBJ_TYPE={1} AND CM.DATA_TYPE = ", 3, @"
                                    ORDER BY IS_CUST_PROPERTY,CRITERIA_NAME ASC   
                                    " });
                        break;

                    case 63:
                        // Display-column list for object type {0}, built like case 62.
                        // SEARCH_DISPLAY rows are filtered by {0} plus the extra text {3}, with
                        // {2} as the expression for DISPLAY_FIELD_NAME. They are unioned with
                        // non-obsolete custom properties of classes linked to {1}, one row each
                        // whatever the data type. With no ORDER BY, the server decides the row
                        // order.
                        str = @"SELECT 
                                    SD.DISPLAY_ID,
                                    FIELD_NAME,
                                    {2} DISPLAY_FIELD_NAME,
                                    0 AS IS_CUST_PROPERTY,
                                    SD.OBJECT_TYPE,
                                    OBJECT_SUB_TYPE,
                                    DISPLAY_DATA_TYPE,
                                    DISPLAY_FIELD_SIZE,                                   
                                     ENT_VISIBILITY
                                    FROM SEARCH_DISPLAY SD 
									WHERE SD.OBJECT_TYPE = {0} {3}
                                    UNION
                                    SELECT CCM.CHAR_ID AS DISPLAY_ID,
                                    COL.FIELD_NAME AS FIELD_NAME ,CM.CHAR_NAME AS DISPLAY_FIELD_NAME,
                                    1 AS IS_CUST_PROPERTY, {0} OBJECT_TYPE, -1 OBJECT_SUB_TYPE,
                                    CM.DATA_TYPE DISPLAY_DATA_TYPE,CM.FIELD_SIZE DISPLAY_FIELD_SIZE, 1 ENT_VISIBILITY
                                    FROM CUSTOM_OBJ_TYPE_CLASS_LINK OCL
                                    INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CLASS_ID  =OCL.CLASS_ID AND CCM.IS_OBSOLETE=0
                                    INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID
                                    INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=OCL.FIELD_OBJECT_TYPE AND 
                                                    CM.CHAR_ID=COL.CHAR_ID
                                    WHERE  OCL.OBJ_TYPE={1}";
                        break;

                    case 64:
                        str = "OBJECT_ID,OBJECT_NUMBER,OBJECT_DESCRIPTION,CREATED_BY,CREATED_ON,LAST_EDITED_BY,LAST_EDITED_ON";
                        break;

                    case 65:
                        // {0} selects columns from ALL_OBJECT_LIST and {1} is everything after the
                        // table name. With {1} empty, the query returns every row.
                        str = "SELECT {0} FROM ALL_OBJECT_LIST {1}";
                        break;

                    case 66:
                        str = "";
                        break;

                    case 67:
                        // Reads UIG from whichever of case 59 or case 76 supplied that alias in
                        // the same query.
                        str = "UIG.GROUP_CODE";
                        break;

                    case 68:
                        // Same document-plus-task run union as case 28, but named WR1 and with a
                        // narrower set of joins. WFRSS keeps each status-0 stage row, WFTD names
                        // the stage and WTM names the team. There is no routing history, WRSS1 or
                        // stage count, so cases 27, 29 and 69 do not resolve on top of this join.
                        // The commented line ends in its own newline, which stops the SQL comment.
                        str = "LEFT JOIN \r\n\t\t\t\t\t\t\t\t\t    (\t\r\n\t\t\t\t\t\t\t\t\t\t\tSELECT OBJECT_ID,RUN_ID,WF_TEAM_ID FROM WF_RUN  WHERE OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(Wrench_Shared.CEnumerator.Objects.DOCUMENT, Wrench_Shared.CEnumerator.Modules.WORKFLOW) + @"'
											UNION ALL
											SELECT WO.OBJECT_ID, WF.RUN_ID,WF.WF_TEAM_ID FROM WF_RUN WF
											INNER JOIN WBS_OBJECTS WO ON WO.TASK_ID = WF.OBJECT_ID AND WF.OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(Wrench_Shared.CEnumerator.Objects.TASK, Wrench_Shared.CEnumerator.Modules.WORKFLOW) + @"'
                                            AND WO.LINK_TYPE = " + 0 + " AND WO.OBJECT_TYPE = " + 0 + @" 
                                            INNER JOIN WBS_DETAILS WD ON WD.TASK_ID = WO.TASK_ID
                                            AND WD.IS_DOCUMENTTASK = 1 
										 )WR1 
									    ON DOC_INFO.IDOC_ID = WR1.OBJECT_ID
                                LEFT JOIN WF_RUN_STAGE_STATUS WFRSS ON WR1.RUN_ID=WFRSS.RUN_ID AND WFRSS.STATUS= " + 0 + @"
                                --LEFT JOIN WF_RUN_STAGE_RES_LIST WFRRL ON WFRRL.STAGE_ID = WFRSS.STAGE_ID AND WFRRL.STAGE_ID=WFRSS.STAGE_ID AND WFRRL.RUN_ID = WR1.RUN_ID
                                LEFT JOIN WF_TEAM_STAGE_DET WFTD ON WFTD.STAGE_ID=WFRSS.STAGE_ID AND WFTD.WF_TEAM_ID=WR1.WF_TEAM_ID 
                                LEFT JOIN WF_TEAM_MST WTM ON WTM.WF_TEAM_ID = WFTD.WF_TEAM_ID";
                        break;

                    case 69:
                        // Current stage resources. When {0} is non-empty, the team has
                        // SHOW_ONLY_ASSIGNED_ORIGINS = 1 and {0} differs from
                        // WRSS1.SENT_TO_ORIGIN, it returns SENT_TO_ORIGIN; otherwise it returns
                        // USERS_TO. An empty {0} always gives USERS_TO. So does a NULL
                        // SENT_TO_ORIGIN, since comparing with NULL is not true. WTM and WRSS1
                        // both come from case 28's joins.
                        str = "CASE WHEN '{0}' <> '' AND WTM.SHOW_ONLY_ASSIGNED_ORIGINS  = 1 AND '{0}' <> WRSS1.SENT_TO_ORIGIN THEN WRSS1.SENT_TO_ORIGIN ELSE WRSS1.USERS_TO END CURRENT_STAGE_RESOURCES";
                        break;

                    case 70:
                        // Returns a row only when a full-text catalog named WrenchCatalog exists
                        // in the current database. Case 2 checks the full-text setting instead, so
                        // the two answer different questions.
                        str = "select 1 from sys.fulltext_catalogs  where name = 'WrenchCatalog'";
                        break;

                    case 71:
                        // Meeting search. {2} comes right after FROM MEETING_HEADER MH, before the
                        // other joins, so a fragment placed there, such as case 85, may only refer
                        // to MH. The EXISTS block is the access rule: MEETING_ACCESS_TYPE 1 passes
                        // every meeting; types 2 and 3 pass when login {4} is in MEETING_USERS;
                        // type 3 also passes when {4} is in the order's ORDER_RESOURCES. {4} sits
                        // inside quotes in both places.
                        str = @"SELECT {0} FROM(
                                    SELECT MH.MEETING_ID,MEETING_REF_NO,MH.ORDER_ID,OM.ORDER_NO,
                                    MH.CREATED_ON,MH.CREATED_BY,dbo.fnGetUserName(MH.CREATED_BY)CREATED_BY_USER,SUBJECT,ADDL_DETAILS,
                                    MH.STATUS,VENUE,START_TIME,END_TIME,CLOSED_ON,CLOSED_BY,
                                    SCHEDULED_BY,SCHEDULED_ON,APROVED_BY,APROVED_ON,
                                    REJECTED_BY,REJECTED_ON,CLOSE_ON_ALL_ITEM_CLOSE,
									CASE MH.STATUS WHEN 0  THEN 'Created' WHEN 1 THEN 'Scheduled'
									 WHEN 2 THEN 'Rejected' WHEN 3 THEN 'Approved' WHEN 4 THEN 'Follow Up' 
									 WHEN 5 THEN 'Closed'  WHEN 6 THEN 'Cancelled' END AS MEETING_STATUS_DISPLAY,MH.MEETING_ACCESS_TYPE 
                                    ,MTM.MEETING_TYPE_NAME,MTM_P.MEETING_TYPE_NAME MEETING_TYPE_PARENT_NAME
                                    {1}
                                    FROM MEETING_HEADER MH {2}
                                    LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = MH.ORDER_ID
                                    LEFT JOIN MEETING_TYPE_MASTER MTM ON MTM.MEETING_TYPE_ID = MH.MEETING_TYPE_ID
                                    LEFT JOIN MEETING_TYPE_MASTER MTM_P ON MTM_P.MEETING_TYPE_ID = MTM.MEETING_TYPE_PARENT_ID
                                    WHERE EXISTS(
                                        SELECT 1 WHERE MH.MEETING_ACCESS_TYPE =" + 1 + @" 
	                                    UNION ALL
	                                    SELECT 1 FROM MEETING_USERS MU WHERE MU.MEETING_ID = MH.MEETING_ID AND MU.LOGIN_NAME = '{4}' AND  MH.MEETING_ACCESS_TYPE IN (" + 2 + @" ," + 3 + @" ) 
	                                    UNION ALL
	                                    SELECT 1 FROM ORDER_RESOURCES ORR WHERE ORR.ORDER_ID = MH.ORDER_ID AND ORR.LOGIN_NAME = '{4}' AND  MH.MEETING_ACCESS_TYPE = " + 3 + @"  
	                                    )
                                    )
                                    MEETING_INFO {3}";
                        break;

                    case 72:
                        // Keeps documents with a DOC_ORIGIN row for origin code {0}, quoted, and
                        // origin type {1}, unquoted. A document with two such rows appears twice.
                        str = "INNER JOIN DOC_ORIGIN DO ON DO.IDOC_ID = DOC_INFO.IDOC_ID AND DO.ORIGIN_CODE = '{0}' AND DO.ORIGIN_TYPE = {1}";
                        break;

                    case 73:
                        // Log search criteria for object type {0}. Unlike case 62, it has no
                        // custom-property branch and no choice of name column.
                        str = "SELECT \r\n                                    SC.LOG_CRITERIA_ID,\r\n                                    SC.CRITERIA_NAME,\r\n                                    SC.CRITERIA_FIELD_NAME,\r\n                                    SC.OBJECT_TYPE,\r\n                                    CRITERIA_DATA_TYPE,\r\n                                    CRITERIA_FIELD_SIZE,\r\n                                    CRITERIA_TYPE,\r\n                                    RANGE_TYPE\r\n                                    FROM LOG_SEARCH_CRITERIA SC \r\n\t\t\t\t\t\t\t\t\tWHERE SC.OBJECT_TYPE = {0}";
                        break;

                    case 74:
                        // Log display columns for object type {0}: the log counterpart of case 63,
                        // without the custom-property branch.
                        str = "SELECT \r\n                                    SD.LOG_DISPLAY_ID,\r\n                                    FIELD_NAME,\r\n                                    DISPLAY_FIELD_NAME,\r\n                                    SD.OBJECT_TYPE,\r\n                                    DISPLAY_DATA_TYPE\r\n                                    FROM LOG_SEARCH_DISPLAY SD \r\n\t\t\t\t\t\t\t\t\tWHERE SD.OBJECT_TYPE = {0}";
                        break;

                    case 75:
                        // Log counterpart of case 3. {1} is parenthesised so an OR inside it
                        // cannot widen the OBJECT_TYPE filter.
                        str = "SELECT LOG_CRITERIA_ID,CRITERIA_NAME,CRITERIA_FIELD_NAME,OBJECT_TYPE,\r\n                                    CRITERIA_DATA_TYPE,CRITERIA_FIELD_SIZE,CRITERIA_TYPE,RANGE_TYPE \r\n                                    FROM LOG_SEARCH_CRITERIA \r\n                                    WHERE OBJECT_TYPE = {0} AND ({1})";
                        break;

                    case 76:
                        // Inner join from UM to the user's groups, as used with case 77. It drops
                        // log rows of users in no group and repeats rows for users in several
                        // groups.
                        str = " INNER JOIN USERS_IN_GROUP UIG ON UIG.LOGIN_NAME = UM.LOGIN_NAME ";
                        break;

                    case 77:
                        // Project operation log. OM unions ORDER_MASTER with ORDER_MASTER_DEL, so
                        // a log row still finds its order when the order exists only in the second
                        // table. OPERATION_NAME maps each listed OPERATION_TYPE to text. Codes 8
                        // and 19 sit on SQL comment lines that end in \r\n, so they and unlisted
                        // codes such as 38 give NULL. Only OBJECT_TYPE 5 rows are kept, and orders
                        // with PROJECT_ENQUIRY 1, which case 45 labels 'Enquiry', are excluded.
                        str = "SELECT {0}  FROM(\r\n                                SELECT OL.LOG_TIME, UM.USER_NAME,UM.LOGIN_NAME, OM.ORDER_NO ,OM.ORDER_DESCRIPTION , OPERATION_TYPE,\r\n                                    OL.DESCRIPTION AS [DESCRIPTION], OL.IP_ADDRESS, OL.OBJECT_ID,OL.OPERATION_ID,UM.USER_ID,OM.ORDER_ID,\r\n                                                CASE \r\n" +
                              "\t                                                WHEN OPERATION_TYPE  = " + 1 + " THEN 'Manage Resources' \r\n" +
                              "\t                                                WHEN OPERATION_TYPE  = " + 2 + " THEN 'Manage View Resources' \r\n" +
                              "\t                                                WHEN OPERATION_TYPE  = " + 3 + " THEN 'Manage Project Type' \r\n" +
                              "\t                                                WHEN OPERATION_TYPE  = " + 4 + " THEN 'Manage Area' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 5 + " THEN 'Manage System' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 6 + " THEN 'Manage Approval Status Code' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 7 + " THEN 'Manage Internal Status Code' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\t--WHEN OPERATION_TYPE  = " + 8 + " THEN 'Manage Meeting Board' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 9 + " THEN 'Add' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 10 + " THEN 'Remove' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 11 + " THEN 'Manage Replication Server' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 12 + " THEN 'Manage Reference' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 13 + " THEN 'Manage Transmittal Type' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 14 + " THEN 'Manage Rule' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 15 + " THEN 'Release' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 16 + " THEN 'Reopen' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 17 + " THEN 'Complete' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 18 + " THEN 'Manage Document Template' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\t--WHEN OPERATION_TYPE  = " + 19 + " THEN 'Manage Line Items' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 20 + " THEN 'Manage Life cycle' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 21 + " THEN 'Manage File Matching Option' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 22 + " THEN 'Update' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 23 + " THEN 'Manage Documents' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 24 + " THEN 'Manage Correspondences' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 25 + " THEN 'Manage Document Numbering Template' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 26 + " THEN 'Manage Resource Loading' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 27 + " THEN 'Manage Ageing Days Priority' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 28 + " THEN 'Manage Genealogy' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 29 + " THEN 'Manage Doc Link Type' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 30 + " THEN 'Refresh WBS' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 31 + " THEN 'Manage Snag Group' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 32 + " THEN 'Manage Issue Group' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 33 + " THEN 'Manage NCR Safety Group' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 34 + " THEN 'Manage NCR Quality Group' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 35 + " THEN 'Create Prequalification Template' \r\n" +
                              "\t\t\t\t\t\t\t\t\t\t\t\t\tWHEN OPERATION_TYPE  = " + 36 + " THEN 'Remove Prequalification Template' \r\n" +
                              "\t                                                WHEN OPERATION_TYPE  = " + 37 + " THEN 'Manage Specialisation'    \r\n" +
                              "                                                    WHEN OPERATION_TYPE  = " + 39 + " THEN 'Refresh Workflow'    END OPERATION_NAME {1}\r\n\r\n" +
                              "                                FROM  \r\n                                (\r\n                                 SELECT ORDER_ID,ORDER_NO,ORDER_DESCRIPTION,PROJECT_ENQUIRY FROM ORDER_MASTER \r\n                                 UNION ALL\r\n                                 SELECT ORDER_ID,ORDER_NO,ORDER_DESCRIPTION,PROJECT_ENQUIRY FROM ORDER_MASTER_DEL \r\n                                ) OM\r\n" +
                              "                                INNER JOIN  ORDER_OPERATION_LOG OL ON OL.OBJECT_ID = OM.ORDER_ID \r\n                                INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = OL.LOGIN_NAME                                \r\n                                {2}\r\n" +
                              "                                WHERE OL.OBJECT_TYPE =" + 5 + " AND OM.PROJECT_ENQUIRY<>1 \r\n                                )  PROJECT_OPERATION_LOG {3}";
                        break;

                    case 78:
                        // Only the head of a join: the text stops at the alias LV with no ON
                        // clause, so an alias suffix and join condition must follow. Case 80
                        // refers to LV{0}.
                        str = " INNER JOIN CUSTOM_OBJECT_CHAR_LOV_VALUES LV";
                        break;

                    case 79:
                        // Head of a join on CUSTOM_LOV_MSTR ending at alias LM. Like case 78, it
                        // needs a suffix and an ON clause appended.
                        str = " INNER JOIN CUSTOM_LOV_MSTR LM";
                        break;

                    case 80:
                        // Condition starting with AND that excludes objects holding given LOV
                        // values. {0} suffixes every alias so several copies can coexist, {1} is
                        // the object type, {2} is the CUSTOM_LOV_MSTR column compared and {3}
                        // holds the values, already inside IN(' and '). For example, {3} = A','B
                        // yields IN('A','B'). It tests LV{0}.OBJECT_ID, so the case 78 join must
                        // use the same suffix.
                        str = " AND LV{0}.OBJECT_ID NOT IN(SELECT OBJECT_ID FROM CUSTOM_OBJECT_CHAR_LOV_VALUES COCLV{0}\r\n                                    INNER JOIN CUSTOM_LOV_MSTR CLM{0} ON CLM{0}.CHAR_ID= COCLV{0}.CHAR_ID\r\n                                    AND  CLM{0}.LOV_ID= COCLV{0}.LOV_ID AND COCLV{0}.OBJECT_TYPE = {1}\r\n                                    WHERE CLM{0}.{2}  IN('{3}'))";
                        break;

                    case 81:
                        // Condition starting with AND that removes transmittals in which user {1}
                        // has TO_CC_DL value {2}. It tests TCDD{0}, so it goes with a case 48 or
                        // 82 join that uses the same suffix. The inner alias TCDD1{0} is longer
                        // than TCDD{0} for any given {0}, so the two never share a name.
                        str = "AND TCDD{0}.TRANS_ID NOT IN (SELECT TRANS_ID FROM TRANS_TO_CC_DL_DET TCDD1{0} WHERE TCDD1{0}.USER_ID = '{1}' AND TCDD1{0}.TO_CC_DL = {2})";
                        break;

                    case 82:
                        // Same text as case 48, and case 83 repeats case 49. Either index of each
                        // pair can be used, with the same suffix rules.
                        str = "INNER JOIN TRANS_TO_CC_DL_DET TCDD{0} ON TRANSMITTAL_MST.TRANS_ID = TCDD{0}.TRANS_ID";
                        break;

                    case 83:
                        str = "(TCDD{0}.USER_ID {3} '{1}' AND TCDD{0}.TO_CC_DL = {2})";
                        break;

                    case 84:
                        // Every name here is a column of case 71's MEETING_INFO.
                        str = "MEETING_REF_NO,MEETING_STATUS_DISPLAY,SUBJECT,VENUE,MEETING_ID";
                        break;

                    case 85:
                        // Joins each meeting's users as MU. A meeting with four users gives four
                        // rows, read by cases 86 and 87.
                        str = "LEFT JOIN MEETING_USERS MU ON MH.MEETING_ID = MU.MEETING_ID";
                        break;

                    case 86:
                        // Condition on user rows: {0} is a comma list of user type numbers for IN,
                        // {1} the operator and {2} the login, quoted. ISNULL turns a NULL
                        // LOGIN_NAME into '', so operator = with an empty {2} matches rows that
                        // have no login.
                        str = "USER_TYPE IN({0}) AND ISNULL(LOGIN_NAME,'') {1} '{2}'";
                        break;

                    case 87:
                        str = "MU.USER_TYPE,MU.LOGIN_NAME";
                        break;

                    case 88:
                        // File search over FILE_INDEX. {1} extends the column list and must be
                        // empty or begin with a comma, {2} follows FROM FILE_INDEX, and {3}
                        // follows the FILE_INFO alias. Case 89 lists columns it exposes.
                        str = " SELECT {0} FROM (SELECT FILE_ID,VAULT_PATH,SERVER_ID,PDF_CREATION_STATUS,LOGIN_NAME,TN_STATUS,TN_FILE_PATH,COUT_BY,COUT_ON,COUT_PATH,COUT_COMMENT,\r\n                                CIN_COMMENT,UPLOAD_STATUS,ORIGINAL_F_NAME,FILE_TYPE,SOURCE_LOCATION,FILE_LAST_MODIFIED_ON,DOC_TYPE,\r\n                                IS_CHECKEDOUT,VAULT_TYPE,FILE_UPLOADED_ON,FILE_SIZE_B,FILE_SIZE_KB {1} FROM FILE_INDEX {2})FILE_INFO {3}";
                        break;

                    case 89:
                        str = "FILE_ID,ORIGINAL_F_NAME,UPLOAD_STATUS,VAULT_PATH,SERVER_ID,VAULT_TYPE";
                        break;

                    case 90:
                        // Task counterpart of case 27. It sorts and comma-joins the names of every
                        // stage with status 0 in workflow runs on WD.TASK_ID whose object type is
                        // the task workflow code from CSQLManager. It needs WD in scope, as in
                        // case 53. A task with no run gets NULL.
                        str = " STUFF((SELECT (','+ WFTD.STAGE_NAME) FROM WF_TEAM_STAGE_DET WFTD\r\n                                INNER JOIN WF_RUN_STAGE_STATUS WFRSS ON WFRSS.STAGE_ID = WFTD.STAGE_ID  AND WFRSS.STATUS=" + 0 + @"
                                INNER JOIN WF_RUN WR1 ON WR1.RUN_ID=WFRSS.RUN_ID AND	 WR1.OBJECT_ID = WD.TASK_ID AND WR1.OBJECT_TYPE='" + CSQLManager.GetObjectTypeCode(Wrench_Shared.CEnumerator.Objects.TASK, Wrench_Shared.CEnumerator.Modules.WORKFLOW) + @"'
                                AND WFTD.WF_TEAM_ID=WR1.WF_TEAM_ID 
                                ORDER BY WFTD.STAGE_NAME FOR XML PATH ('')),1,1,'') AS CURRENT_STAGE";
                        break;

                    case 91:
                        // Task workflow joins for case 92. WR is every run on the task, RH the
                        // routing rows of sub type 2 with status 0, WSD the stage those rows were
                        // sent to, and WRSS1 the open stage rows. Unlike case 28, WSD follows
                        // RH.SENT_TO_STAGE_ID rather than WRSS1, so STAGE_NAME is NULL without
                        // such a routing row even when a stage is open.
                        str = "LEFT JOIN WF_RUN WR ON WR.OBJECT_ID = WD.TASK_ID AND WR.OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(Wrench_Shared.CEnumerator.Objects.TASK, Wrench_Shared.CEnumerator.Modules.WORKFLOW) + @"'
                                            LEFT JOIN WF_RUN_ROUTING_HISTORY RH ON RH.RUN_ID = WR.RUN_ID AND RH.ROUTE_SUB_TYPE = " + 2 + " AND RH.STATUS = " + 0 + @"
                                            LEFT JOIN WF_TEAM_STAGE_DET WSD ON WSD.STAGE_ID = RH.SENT_TO_STAGE_ID AND WSD.WF_TEAM_ID = WR.WF_TEAM_ID
                                            LEFT JOIN WF_RUN_STAGE_STATUS WRSS1 ON WRSS1.RUN_ID = WR.RUN_ID AND WRSS1.STATUS = " + 0;
                        break;

                    case 92:
                        str = " WSD.STAGE_NAME STAGE_NAME,WRSS1.ACTIVATED_ON";
                        break;

                    case 93:
                        // Same login test as case 86 without the USER_TYPE part. The leading space
                        // lets it follow other text directly.
                        str = " ISNULL(LOGIN_NAME,'') {0} '{1}'";
                        break;

                    case 94:
                        str = " MT.LOGIN_NAME,MT.USER_TYPE ";
                        break;

                    case 95:
                        // MT merges minutes non-invitees tagged USER_TYPE 5 with actionees tagged
                        // 4 into one list keyed by MINUTES_ID. It needs MM in scope, as in case
                        // 98. Case 94 reads MT's columns, and a minute with several people repeats
                        // once per person.
                        str = " LEFT JOIN(SELECT 5 USER_TYPE,LOGIN_NAME,MINUTES_ID \r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\tFROM MEETING_MINUTES_NON_INVITEE \r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\tUNION ALL \r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\tSELECT 4 USER_TYPE,ACTIONEE,MINUTES_ID \r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\tFROM MEETING_MINUTES_ACTIONEE) MT  ON MT.MINUTES_ID = MM.MINUTES_ID ";
                        break;

                    case 98:
                        // Action item search: one row per MEETING_MINUTES entry, inner-joined to
                        // its meeting. MINUTES_STATUS_DISPLAY and PRIORITY_DISPLAY map only the
                        // listed values, so status 4 or priority 3 show NULL. MTM_P gives the
                        // parent meeting type name, or NULL when the type has no parent. {1}
                        // follows the parent type name, and {2} follows the MTM_P join.
                        str = " SELECT {0} FROM(SELECT MH.MEETING_ID,MH.MEETING_REF_NO,MH.SUBJECT,MH.STATUS MEETING_STATUS,\r\n                                                MM.MINUTES_ID,MM.DESCRIPTION,MM.DUE_DATE,MM.STATUS MINUTES_STATUS,MM.CREATED_ON,\r\n                                                PRIORITY,UM.USER_NAME AS CREATED_BY_USER,MM.REF_MINUTES_ID,\r\n                                                CASE \r\n\t                                                WHEN MM.STATUS  = 1 THEN 'Closed' \r\n\t                                                WHEN MM.STATUS  = 2 THEN 'Completed' \r\n\t                                                WHEN MM.STATUS  = 3 THEN 'Reopen' \r\n\t                                                WHEN MM.STATUS  = 8 THEN 'Action Pending' \r\n\t                                                WHEN MM.STATUS  = 9 THEN 'On Hold' END MINUTES_STATUS_DISPLAY,\r\n                                                CASE \r\n\t                                            WHEN MM.PRIORITY  = 0 THEN 'Low' \r\n\t                                            WHEN MM.PRIORITY  = 1 THEN 'Medium' \r\n\t                                            WHEN MM.PRIORITY  = 2 THEN 'High' END PRIORITY_DISPLAY,\r\n                                                MH.ORDER_ID,OM.ORDER_NO,OM.ORDER_VIEW_ALL_RESOURCES,MM.COMPLETION_TYPE,\r\n                                                MTM.MEETING_TYPE_ID,MTM.MEETING_TYPE_NAME,MTM.MEETING_TYPE_PARENT_ID,MTM_P.MEETING_TYPE_NAME MEETING_TYPE_PARENT_NAME {1} " + @"
                                                FROM MEETING_HEADER MH
												INNER JOIN MEETING_MINUTES MM ON MM.MEETING_ID = MH.MEETING_ID 
                                                LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID=MH.ORDER_ID
												LEFT JOIN USER_MSTR UM ON UM.LOGIN_NAME = MM.CREATED_BY
                                                LEFT JOIN MEETING_TYPE_MASTER MTM ON MTM.MEETING_TYPE_ID = MH.MEETING_TYPE_ID
                                                LEFT JOIN MEETING_TYPE_MASTER MTM_P ON MTM_P.MEETING_TYPE_ID = MTM.MEETING_TYPE_PARENT_ID
												{2}) ACTION_INFO {3}";
                        break;

                    case 99:
                        str = " MEETING_REF_NO,DESCRIPTION,DUE_DATE,MINUTES_STATUS,MINUTES_ID,MEETING_ID ";
                        break;

                    case 100:
                        // REMAINING_QUANTITY for WD tasks whose PROGRESS_VALUE_TYPE is not 3 (case
                        // 53 labels 3 'Hybrid'); type 3 gives NULL. The target is
                        // FORECAST_QUANTITY when non-zero, otherwise BUDGETED_QUANTITY, with NULL
                        // counted as 0. Earned above target gives 0; otherwise the result is
                        // target minus earned. For example, forecast 0, budget 120 and earned 45
                        // give 75, while forecast 100 and earned 130 give 0. A NULL earned value
                        // fails the > test and gives the full target.
                        str = " CASE WHEN WD.PROGRESS_VALUE_TYPE <>3 THEN CASE WHEN WD.EARNED_QUANTITY > CASE WHEN ISNULL(WD.FORECAST_QUANTITY, 0) = 0 THEN ISNULL(WD.BUDGETED_QUANTITY, 0) ELSE ISNULL(WD.FORECAST_QUANTITY, 0) END THEN 0\r\n                                              ELSE\r\n                                               CASE WHEN ISNULL(WD.FORECAST_QUANTITY, 0) <> 0 THEN  WD.FORECAST_QUANTITY\r\n                                              ELSE ISNULL(WD.BUDGETED_QUANTITY, 0) END - ISNULL(WD.EARNED_QUANTITY, 0) END ELSE NULL END AS REMAINING_QUANTITY";
                        break;

                    case 101:
                        // Criteria properties for object type {0} and search type {1}.
                        // OBJECT_PROPERTIES rows linked through SEARCH_CRITERIA_PROPERTIES carry
                        // PROPERTY_TYPE 1, with {2} naming the OP column used as
                        // DISPLAY_FIELD_NAME and LOV_TYPE 1 when FIELD_TYPE is 3. Custom
                        // properties of classes linked to {0}, with fields from object type {3},
                        // carry PROPERTY_TYPE 2, SEARCH_TYPE 1 and blank LENGTH, PRECISION and
                        // SCALE. They appear whatever {1} is, and case 103 splits saved criteria
                        // by these same values.
                        str = @"SELECT     SCP.SEARCH_PROPERTY_ID, SCP.PROPERTY_ID,
                                                          OP.{2} DISPLAY_FIELD_NAME,OP.FIELD_NAME,OP.DATA_TYPE,CASE WHEN SCP.FIELD_TYPE = 3 THEN 1 ELSE NULL END LOV_TYPE,
                                                          " + 1 + @" PROPERTY_TYPE,
                                                          SCP.OBJECT_TYPE,SCP.OBJECT_SUB_TYPE,SCP.TABLE_ALIAS, SCP.FIELD_TYPE, SCP.SEARCH_TYPE
                                                          ,OP.LENGTH,OP.PRECISION,OP.SCALE
                                               FROM       SEARCH_CRITERIA_PROPERTIES SCP 
                                               INNER JOIN OBJECT_PROPERTIES OP ON OP.PROPERTY_ID = SCP.PROPERTY_ID
                                               WHERE      SCP.OBJECT_TYPE = {0} AND SCP.SEARCH_TYPE = {1}
                                               UNION 
                                               SELECT     CCM.CHAR_ID SEARCH_PROPERTY_ID,  CCM.CHAR_ID AS PROPERTY_ID
                                                          ,CM.CHAR_NAME AS DISPLAY_FIELD_NAME ,COL.FIELD_NAME ,CM.DATA_TYPE DATA_TYPE,CM.LOV_TYPE,
                                                         " + 2 + @"  AS PROPERTY_TYPE,  
                                                          {0} OBJECT_TYPE, -1 OBJECT_SUB_TYPE,''TABLE_ALIAS, 0 FIELD_TYPE,1 as SEARCH_TYPE 
                                                          ,'' LENGTH,'' PRECISION,'' SCALE  
	                                           FROM       CUSTOM_CLASS_CHAR_MSTR CCM 
                                               INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID	
                                               INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE={3} AND 
                                                          CM.CHAR_ID=COL.CHAR_ID
                                               WHERE  CCM.IS_OBSOLETE=0 AND 
	                                           EXISTS 
	                                           (
	                                                SELECT * FROM CUSTOM_OBJ_TYPE_CLASS_LINK OCL WHERE CCM.CLASS_ID  =OCL.CLASS_ID
				                                    AND  OCL.OBJ_TYPE = {0}
	                                           )";
                        break;

                    case 102:
                        // Resolves chosen property IDs for object type {0}. {1} is the comma list
                        // for IN; an empty {1} leaves IN (), which SQL Server rejects. FIELD_NAME
                        // comes back already qualified, so alias DI and field DOC_NO give
                        // DI.DOC_NO. DATA_TYPE defaults to -1 when none is set, and LOV_TYPE here
                        // is 1 or 0, where case 101 gives 1 or NULL.
                        str = @"SELECT   SCP.TABLE_ALIAS+'.'+OP.FIELD_NAME FIELD_NAME,SCP.PROPERTY_ID,
		                                                ISNULL( OP.DATA_TYPE,-1) DATA_TYPE,SCP.TABLE_ALIAS,OP.{2} DESCRIPTION,
                                                        OP.FIELD_NAME PROPERTY_NAME,OP.KEY_FIELD_NAME,CASE WHEN SCP.FIELD_TYPE = 3 THEN 1 ELSE 0 END LOV_TYPE
                                        FROM            SEARCH_CRITERIA_PROPERTIES SCP 
			                            INNER JOIN      OBJECT_PROPERTIES OP  ON OP.PROPERTY_ID=SCP.PROPERTY_ID 
                                        WHERE           SCP.OBJECT_TYPE = {0} AND SCP.PROPERTY_ID IN ({1})";
                        break;

                    // Loads the saved criteria of view {0} in two halves joined by UNION ALL:
                    // standard properties where VIEW_CRITERIA.PROPERTY_TYPE is 1, and custom
                    // properties where it is 2. These match the PROPERTY_TYPE values case 101
                    // emits. {1} and {2} name description columns of OBJECT_PROPERTIES and
                    // SEARCH_CRITERIA_PROPERTY_LOV.
                    case 103:
                        // For a standard LOV property (FIELD_TYPE 3), PROPERTY_VALUE_DESC comes
                        // from the LOV row whose LOV_INT_VALUE, cast to nvarchar, equals the
                        // stored text, so 5 matches '5'; other properties show the raw value.
                        // Custom rows take LOV_DISPLAY when CLM.LOV_ID matches the same way, and
                        // otherwise the raw value. Custom FIELD_NAME always comes out as
                        // CUSTOM_OBJECT_CHAR_DETAILS.<field>, the alias the search templates give
                        // their custom-detail tables. The COL join fixes OBJECT_TYPE 1.
                        str = @"SELECT   VC.VIEW_ID  OBJECT_ID,VC.SL_NO,VC.PROPERTY_ID,OP.FIELD_NAME PROPERTY_NAME, OP.{1} PROPERTY_DESCRIPTION, 
	                                                    OP.DESCRIPTION_CHN,OP.DESCRIPTION_SP,
                                                        SCP.TABLE_ALIAS,SCP.TABLE_ALIAS+'.'+ OP.FIELD_NAME FIELD_NAME,ISNULL( OP.DATA_TYPE,-1) DATA_TYPE,
                                                        VC.PROPERTY_VALUE,VC.OPERATOR,VC.CONDITION1,VC.CONDITION2,VC.CONDITION3,
	                                                    " + 1 + @" PROPERTY_TYPE,SCP.FIELD_TYPE ,
                                                        VC.VIEW_CRITERIA_ID CRITERIA_ID, CASE WHEN SCP.FIELD_TYPE = 3 THEN 1 ELSE NULL END LOV_TYPE,
                                                        CASE WHEN SCP.FIELD_TYPE = 3 THEN SCPL.{2} ELSE VC.PROPERTY_VALUE END PROPERTY_VALUE_DESC,
                                                        VC.PROPERTY_KEY_VALUE,OP.KEY_FIELD_NAME
                                            FROM        VIEW_CRITERIA VC 
                                            INNER JOIN  VIEW_HEADER VH ON VC.VIEW_ID = VH.VIEW_ID 
                                            INNER JOIN  SEARCH_CRITERIA_PROPERTIES SCP ON VC.PROPERTY_ID = SCP.PROPERTY_ID  
						                                        AND SCP.OBJECT_TYPE = VH.OBJECT_TYPE
                                            INNER JOIN  OBJECT_PROPERTIES OP ON OP.PROPERTY_ID = SCP.PROPERTY_ID
                                            LEFT JOIN   SEARCH_CRITERIA_PROPERTY_LOV SCPL ON SCPL.SEARCH_PROPERTY_ID = SCP.SEARCH_PROPERTY_ID  
				                                            AND CAST(SCPL.LOV_INT_VALUE as nvarchar)= VC.PROPERTY_VALUE  
                                            WHERE       VC.VIEW_ID = {0} AND VC.PROPERTY_TYPE = " + 1 + @"
                                   UNION ALL
                                   SELECT       VC.VIEW_ID OBJECT_ID,VC.SL_NO,VC.PROPERTY_ID,COL.FIELD_NAME PROPERTY_NAME, CCM.CHAR_NAME
                                                PROPERTY_DESCRIPTION, '' DESCRIPTION_CHN, '' DESCRIPTION_SP,
                                                CASE WHEN CCM.LOV_TYPE = 0 THEN 'CUSTOM_OBJECT_CHAR_DETAILS' ELSE 'CUSTOM_OBJECT_CHAR_DETAILS' END TABLE_ALIAS,
                                                CASE WHEN CCM.LOV_TYPE = 0 THEN  'CUSTOM_OBJECT_CHAR_DETAILS'+'.'+COL.FIELD_NAME ELSE  'CUSTOM_OBJECT_CHAR_DETAILS'+'.'+COL.FIELD_NAME END  FIELD_NAME,ISNULL(CCM.DATA_TYPE,-1) DATA_TYPE,
                                                VC.PROPERTY_VALUE,VC.OPERATOR,VC.CONDITION1,VC.CONDITION2,VC.CONDITION3, " + 2 + @" PROPERTY_TYPE,NULL FIELD_TYPE,
                                                VC.VIEW_CRITERIA_ID CRITERIA_ID,CCM.LOV_TYPE,
                                                ISNULL(CLM.LOV_DISPLAY,VC.PROPERTY_VALUE)PROPERTY_VALUE_DESC,
                                                VC.PROPERTY_KEY_VALUE, '' KEY_FIELD_NAME
                                    FROM        VIEW_CRITERIA VC 
                                    INNER JOIN  VIEW_HEADER VH ON VC.VIEW_ID = VH.VIEW_ID 
                                    INNER JOIN  CUSTOM_CHAR_MSTR CCM ON CCM.CHAR_ID = VC.PROPERTY_ID
                                    INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=" + 1 + @" AND 
									                                    CCM.CHAR_ID=COL.CHAR_ID
                                    LEFT JOIN   CUSTOM_LOV_MSTR CLM ON CLM.CHAR_ID = CCM.CHAR_ID AND cast(CLM.LOV_ID as nvarchar) = VC.PROPERTY_VALUE  AND VC.PROPERTY_TYPE =  " + 2 + @" 
                                    WHERE       VC.VIEW_ID = {0} AND VC.PROPERTY_TYPE = " + 2;
                        break;

                    case 104:
                        // RFI search as a UNION ALL of two branches: RFIs on documents
                        // (RFI_OBJECTS type 0, joined to DOC_INFO) and on tenders (type 90, joined
                        // to TENDER_DTL). Both branches expose OBJECT_NUMBER and
                        // OBJECT_DESCRIPTION. {1} and {2} appear in both branches with the same
                        // text, so anything placed there must be valid against both and cannot
                        // name DI or TD. An RFI linked to several objects gives one row per
                        // object, and RFI_STATUS 2 shows NULL.
                        str = @"SELECT {0} FROM (SELECT RFI.ORDER_ID,OM.ORDER_NO,RO.OBJECT_TYPE,DI.DOC_NO OBJECT_NUMBER,DI.DOC_DESCRIPTION OBJECT_DESCRIPTION,
                            DBO.fnGetUserName1(RFI_COORDINATOR)RFI_COORDINATOR_USER,DBO.fnGetUserName1(RFI.CREATED_BY)CREATED_BY_USER,ORIGIN.ORIGIN_NAME,
                            RFI_STATUS,CASE RFI_STATUS WHEN 0THEN 'Draft' 
								                              WHEN 1 THEN 'Approval Pending' 
								                              WHEN 3 THEN 'Open' 
								                              WHEN 4 THEN 'Responded'
								                              WHEN 5 THEN 'Closed'
								                              WHEN 6 THEN 'Re Open'
								                               END RFI_STATUS_DISPLAY,RFI_REF_NO,RFI_SUBJECT,RFI_TYPE_MASTER.RFI_TYPE,RFI.RFI_ID
                             {1}
                            FROM RFI_HDR RFI
                                INNER JOIN RFI_OBJECTS RO ON RFI.RFI_ID = RO.RFI_ID
                                INNER JOIN DOC_INFO DI ON RO.OBJECT_ID = DI.IDOC_ID AND RO.OBJECT_TYPE = 0
	                            LEFT JOIN USER_MSTR UM ON UM.USER_ID = RFI.CREATED_BY
	                            LEFT JOIN ORIGIN ON ORIGIN.ORIGIN_STR = UM.ORIGIN_CODE AND ORIGIN.ORIGIN_ID = UM.ORIGIN_ID
	                            LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = RFI.ORDER_ID
	                            LEFT JOIN RFI_TYPE_MASTER ON RFI.RFI_TYPE_ID = RFI_TYPE_MASTER.RFI_TYPE_ID 
                             {2}
                            UNION ALL
                            SELECT RFI.ORDER_ID,OM.ORDER_NO,RO.OBJECT_TYPE,TD.TENDER_REF_NO,TD.TENDER_DESCRIPTION,
                            DBO.fnGetUserName1(RFI_COORDINATOR)RFI_COORDINATOR_USER,DBO.fnGetUserName1(RFI.CREATED_BY)CREATED_BY_USER,ORIGIN.ORIGIN_NAME,
                            RFI_STATUS,CASE RFI_STATUS WHEN 0THEN 'Draft' 
								                              WHEN 1 THEN 'Approval Pending' 
								                              WHEN 3 THEN 'Open' 
								                              WHEN 4 THEN 'Responded'
								                              WHEN 5 THEN 'Closed'
								                              WHEN 6 THEN 'Re Open'
								                              END RFI_STATUS_DISPLAY,RFI_REF_NO,RFI_SUBJECT,RFI_TYPE_MASTER.RFI_TYPE,RFI.RFI_ID
                            {1}
                            FROM RFI_HDR RFI
                                INNER JOIN RFI_OBJECTS RO ON RFI.RFI_ID = RO.RFI_ID
                                INNER JOIN TENDER_DTL TD ON RO.OBJECT_ID = TD.TENDER_ID AND RO.OBJECT_TYPE = 90
	                            LEFT JOIN USER_MSTR UM ON UM.USER_ID = RFI.CREATED_BY
	                            LEFT JOIN ORIGIN ON ORIGIN.ORIGIN_STR = UM.ORIGIN_CODE AND ORIGIN.ORIGIN_ID = UM.ORIGIN_ID
	                            LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = RFI.ORDER_ID
	                            LEFT JOIN RFI_TYPE_MASTER ON RFI.RFI_TYPE_ID = RFI_TYPE_MASTER.RFI_TYPE_ID
                            {2})RFI_DETAILS {3}";
                        break;

                    case 105:
                        // Every name here is a column of case 104's RFI_DETAILS.
                        str = "ORDER_NO,OBJECT_NUMBER,OBJECT_DESCRIPTION,OBJECT_TYPE,RFI_REF_NO,RFI_ID";
                        break;

                    case 106:
                        // Joins each document revision's associations whose ASSOCIATION_TYPE is 4,
                        // which case 41 labels 'Specter', matching on both IDOC_ID and INT_REV_NO.
                        // A revision with two such associations appears twice. A revision without
                        // any keeps one row with NULL association columns.
                        str = @"LEFT JOIN DOC_INFO_ASSO DIA_CONTENT_SEARCH ON  DIA_CONTENT_SEARCH.LINK_OBJECT_ID = DOC_INFO.IDOC_ID  
										   AND DIA_CONTENT_SEARCH.LINK_OBJECT_INT_REV_NO = DOC_INFO.INT_REV_NO
										   AND DIA_CONTENT_SEARCH.ASSOCIATION_TYPE = " + 4;
                        break;

                    case 107:
                        // Starts with its own comma, so it can follow the last column of a {1}
                        // slot directly. DIA_CONTENT_SEARCH must come from case 106.
                        str = @",DOC_INFO.FILE_ID DFILE_ID,DIA_CONTENT_SEARCH.FILE_ID DIAFILE_ID";
                        break;

                    case 108:
                        // Case 108 keeps SEARCH_TYPE 6 and case 109 keeps every other value. Each
                        // starts with a space and AND, so it must follow an existing condition.
                        // Rows with a NULL SEARCH_TYPE pass neither.
                        str = " AND SEARCH_TYPE = " + 6;
                        break;

                    case 109:
                        str = " AND SEARCH_TYPE <> " + 6;
                        break;

                    case 110:
                        // Personal-folder operation log. PF is joined only for log rows with
                        // OBJECT_TYPE 27, so other rows keep NULL folder columns. The INNER JOINs
                        // to USER_MSTR and USERS_IN_GROUP drop logs without a user and repeat rows
                        // once per group of that user. CROSS APPLY over a FROM-less SELECT returns
                        // exactly one row, so it adds OPERATION_NAME without removing rows. Codes
                        // 7, 12 and 13 use fixed text, and unlisted codes such as 8 give NULL.
                        str = @"SELECT {0}  FROM(SELECT PF.FOLDER_ID,PFL.LOG_TIME, PFL.DESCRIPTION, UM.USER_NAME, PF.FOLDER_NAME,PFL.IP_ADDRESS ,
		                                PFL.OPERATION_TYPE,DRV.OPERATION_NAME,PFL.OPERATION_TYPE AS OPERATION_ID,PFL.USER_ID,PFL.OBJECT_ID,UIG.GROUP_CODE {1}
			                                  FROM PERSONAL_FOLDER_OPERATION_LOG PFL 
			                                  LEFT JOIN PERSONAL_FOLDER PF ON PF.FOLDER_ID=PFL.OBJECT_ID AND PFL.OBJECT_TYPE= " + 27 + @"
			                                  INNER JOIN USER_MSTR UM ON UM.USER_ID=PFL.USER_ID
                                              INNER JOIN USERS_IN_GROUP UIG ON UIG.USER_ID = UM.USER_ID 
			                                  CROSS APPLY
			                                  (
				                                SELECT  CASE PFL.OPERATION_TYPE   
				                                 WHEN    " + 0 + " THEN '" + Wrench_Shared.CEnumerator.PersonalFolder.Operations.Create + @"'
                                                 WHEN    " + 1 + " THEN '" + Wrench_Shared.CEnumerator.PersonalFolder.Operations.Rename + @"'
                                                 WHEN    " + 2 + " THEN '" + Wrench_Shared.CEnumerator.PersonalFolder.Operations.Delete + @"'
                                                 WHEN    " + 3 + " THEN '" + Wrench_Shared.CEnumerator.PersonalFolder.Operations.Move + @"'
                                                 WHEN    " + 4 + " THEN '" + Wrench_Shared.CEnumerator.PersonalFolder.Operations.Copy + @"'
                                                 WHEN    " + 5 + " THEN '" + Wrench_Shared.CEnumerator.PersonalFolder.Operations.Share + @"'
                                                 WHEN    " + 6 + " THEN '" + Wrench_Shared.CEnumerator.PersonalFolder.Operations.Publish + @"'
                                                 WHEN    " + 7 + " THEN 'UnPublish'" + @"
                                                 WHEN    " + 5 + " THEN '" + Wrench_Shared.CEnumerator.PersonalFolder.Operations.Share + @"'
                                                 WHEN    " + 12 + " THEN 'Assign Custom property LOV'" + @"
                                                 WHEN    " + 13 + " THEN 'Assign Custom property LOV'" + @"
                                                 WHEN    " + 14 + " THEN '" + Wrench_Shared.CEnumerator.PersonalFolder.Operations.Upload + @"'
                                                 WHEN    " + 15 + " THEN '" + Wrench_Shared.CEnumerator.PersonalFolder.Operations.Download + @"'
                                                 END AS  OPERATION_NAME
                                              )DRV {2}) PERSONAL_FOLDER_OPERATION_LOG {3}
                                                ";
                        break;

                    case 111:
                        // The spaces around GROUP_CODE let it be placed between other text. The
                        // name matches the column case 110 exposes from UIG.
                        str = " GROUP_CODE ";
                        break;

                    case 112:
                        // Risk register log: one row per log entry, with its register, user and
                        // that user's primary group (IS_PRIMARY = 1). The INNER JOIN to
                        // RISK_REGISTER drops log rows whose register has no row there.
                        // OPERATION_NAME covers codes 1 to 5 and leaves others NULL.
                        str = @"SELECT {0} FROM (SELECT LOG_TIME,OPERATION_TYPE,CASE OPERATION_TYPE WHEN 1 THEN 'Create' WHEN 2 THEN 'Update' WHEN 3 THEN 'Remove' WHEN 4 THEN 'Complete' WHEN 5 THEN 'Reopen' END OPERATION_NAME,
	                                LOG_DESCRIPTION,RRD.RISK_REGISTER_REF_NO,UM.USER_ID,UM.USER_NAME,UGM.GROUP_CODE,UGM.GROUP_DESC,UM.LOGIN_NAME,
	                                OM.ORDER_NO,OM.ORDER_SHORT_DESCRIPTION,OM.ORDER_ID,ROL.IP_ADDRESS,
	                                ROL.OBJECT_ID,ROL.OBJECT_TYPE,ROL.RISK_REGISTER_ID,OM.ORDER_DESCRIPTION,ROL.OPERATION_LOG_ID 
                                    {1}
                                    FROM RISK_REGISTER_OPERATION_LOG ROL
	                                INNER JOIN RISK_REGISTER RRD ON ROL.RISK_REGISTER_ID = RRD.RISK_REGISTER_ID 
	                                LEFT JOIN USER_MSTR UM ON UM.USER_ID = ROL.USER_ID
	                                LEFT JOIN USERS_IN_GROUP UIG ON UIG.USER_ID = UM.USER_ID AND UIG.IS_PRIMARY = 1 
	                                LEFT JOIN USER_GROUP_MSTR UGM ON UGM.GROUP_CODE = UIG.GROUP_CODE
	                                LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = RRD.ORDER_ID {2})RISK_REGISTER_DTL {3}";
                        break;

                    case 113:
                        // Risk log. RRD unions RISK_REGISTER_DTL and RISK_REGISTER_DTL_DEL, so a
                        // log row still finds its risk when the risk is only in the second table;
                        // plain UNION also merges identical rows found in both. RA and RCA are
                        // joined only for OBJECT_TYPE 73 and 106 respectively, and RCM names the
                        // cause through RCA. The order is reached through RISK_REGISTER, so a
                        // register missing there gives NULL order columns.
                        str = @"select {0} from (SELECT LOG_TIME,OPERATION_TYPE,CASE OPERATION_TYPE WHEN 1 THEN 'Create' WHEN 2 THEN 'Update' WHEN 3 THEN 'Remove' WHEN 4 THEN 'Close'
	                                WHEN 5 THEN 'Reopen' WHEN 6 THEN 'Create Risk Action Item' WHEN 7 THEN 'Update Risk Action Item' WHEN 8 THEN 'Remove Risk Action Item' 
	                                WHEN 9 THEN 'Create Risk Cause' WHEN 10 THEN 'Update Risk Cause'WHEN 11 THEN 'Remove Risk Cause' WHEN 12 
	                                THEN 'Create Risk Consequence' WHEN 13 THEN 'Update Risk Consequence' WHEN 14 THEN 'Remove Risk Consequence' 
	                                WHEN 15 THEN 'Create Risk Object' 
	                                WHEN 16 THEN 'Remove Risk Object'
	                                WHEN 17 THEN 'Create Risk Actionee'
	                                WHEN 18 THEN 'Remove Risk Actionee'
	                                WHEN 19 THEN 'Create Risk Notify'
	                                WHEN 20 THEN 'Remove Risk Notify'
	                                WHEN 21 THEN 'Close Risk Action'
	                                WHEN 22 THEN 'Reopen Risk Action Item' END OPERATION_NAME,
	                                LOG_DESCRIPTION,RRD.RISK_NAME,RRD.RISK_NUMBER,UM.USER_ID,UM.USER_NAME,UGM.GROUP_CODE,UGM.GROUP_DESC,UM.LOGIN_NAME,
	                                OM.ORDER_NO,OM.ORDER_SHORT_DESCRIPTION,OM.ORDER_ID,ROL.IP_ADDRESS,OM.ORDER_DESCRIPTION,
	                                ROL.OBJECT_ID,ROL.OBJECT_TYPE,RRD.RISK_ID,ROL.OPERATION_LOG_ID,RCM.RISK_CAUSE_CODE,RCM.RISK_CAUSE_DESC
                                    {1} 
                                    FROM RISK_OPERATION_LOG ROL
	                                INNER JOIN (SELECT RISK_ID,
                                                RISK_REGISTER_ID,
                                                RISK_NUMBER,
                                                RISK_NAME,
                                                RISK_DESC,
                                                SL_NO,
                                                RISK_CATEGORY_ID,
                                                RISK_SOURCE_ID,
                                                RISK_OWNER,
                                                RISK_STATUS,
                                                RISK_DUE_DATE,
                                                RISK_REMARKS,
                                                RISK_APPROACH,
                                                RISK_RESPONSE,
                                                WORST_CONSEQUENCE_VALUE,
                                                NET_CONSEQUENCE_VALUE,
                                                FUTURE_CONSEQUENCE_VALUE,
                                                WORST_PROBABILITY_VALUE,
                                                NET_PROBABILITY_VALUE,
                                                FUTURE_PROBABILITY_VALUE,
                                                WORST_SCORE_VALUE,
                                                NET_SCORE_VALUE,
                                                FUTURE_SCORE_VALUE,
                                                CREATED_BY,
                                                CREATED_ON,
                                                CLOSED_BY,
                                                CLOSED_ON,
                                                LAST_EDITED_BY,
                                                LAST_EDITED_ON
                                                FROM RISK_REGISTER_DTL

                                                UNION 

                                                SELECT RISK_ID,
                                                RISK_REGISTER_ID,
                                                RISK_NUMBER,
                                                RISK_NAME,
                                                RISK_DESC,
                                                SL_NO,
                                                RISK_CATEGORY_ID,
                                                RISK_SOURCE_ID,
                                                RISK_OWNER,
                                                RISK_STATUS,
                                                RISK_DUE_DATE,
                                                RISK_REMARKS,
                                                RISK_APPROACH,
                                                RISK_RESPONSE,
                                                WORST_CONSEQUENCE_VALUE,
                                                NET_CONSEQUENCE_VALUE,
                                                FUTURE_CONSEQUENCE_VALUE,
                                                WORST_PROBABILITY_VALUE,
                                                NET_PROBABILITY_VALUE,
                                                FUTURE_PROBABILITY_VALUE,
                                                WORST_SCORE_VALUE,
                                                NET_SCORE_VALUE,
                                                FUTURE_SCORE_VALUE,
                                                CREATED_BY,
                                                CREATED_ON,
                                                CLOSED_BY,
                                                CLOSED_ON,
                                                LAST_EDITED_BY,
                                                LAST_EDITED_ON
                                                FROM RISK_REGISTER_DTL_DEL) RRD ON ROL.RISK_ID = RRD.RISK_ID 
	                                LEFT JOIN RISK_ACTION RA ON ROL.OBJECT_ID = RA.RISK_ACTION_ID AND ROL.OBJECT_TYPE =  " + 73 + @"
	                                LEFT JOIN RISK_CAUSE_ANALYSIS RCA ON ROL.OBJECT_ID = RCA.RISK_CAUSE_ANALYSIS_ID AND ROL.OBJECT_TYPE = " + 106 + @"
                                    LEFT JOIN RISK_CAUSE_MASTER RCM ON RCM.RISK_CAUSE_ID = RCA.RISK_CAUSE_ID 	                               
	                                LEFT JOIN USER_MSTR UM ON UM.USER_ID = ROL.USER_ID
	                                LEFT JOIN USERS_IN_GROUP UIG ON UIG.USER_ID = UM.USER_ID AND UIG.IS_PRIMARY = 1 
	                                LEFT JOIN USER_GROUP_MSTR UGM ON UGM.GROUP_CODE = UIG.GROUP_CODE
	                                LEFT JOIN RISK_REGISTER RR ON RR.RISK_REGISTER_ID = RRD.RISK_REGISTER_ID
	                                LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = RR.ORDER_ID {2})RISK_DTL {3}";
                        break;

                    case 114:
                        str = "ORDER_NO,RISK_NAME,RISK_NUMBER,RISK_DESC,RISK_ID";
                        break;

                    case 115:
                        // Risk search. The INNER JOINs from each risk to its register and order
                        // exclude risks lacking either. {1} follows ORDER_DESCRIPTION and must be
                        // empty or start with a comma. Case 114 lists columns of its RISK_DTL
                        // table.
                        str = "select {0} from (SELECT RRD.RISK_ID,RRD.RISK_NAME,RRD.RISK_DESC,RRD.RISK_NUMBER,OM.ORDER_ID,OM.ORDER_NO,OM.ORDER_DESCRIPTION \r\n                                    {1}" + @"
                                    FROM RISK_REGISTER_DTL RRD
                                    INNER JOIN RISK_REGISTER RR ON RRD.RISK_REGISTER_ID = RR.RISK_REGISTER_ID 
                                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = RR.ORDER_ID {2})RISK_DTL {3}";
                        break;

                    case 2001:
                        // {0} is inserted without quotes, so it must be a numeric ID. This deletes
                        // the VIEW_CRITERIA row with that ID.
                        str = "DELETE FROM VIEW_CRITERIA WHERE VIEW_CRITERIA_ID = {0}";
                        break;

                    case 2002:
                        // Deletes every VIEW_CRITERIA_KEY_VALUES row for the ID in {0}, which is
                        // also unquoted. It takes the same ID form as case 2001.
                        str = "DELETE FROM VIEW_CRITERIA_KEY_VALUES WHERE VIEW_CRITERIA_ID = {0}";
                        break;
                }
            }
            finally
            {
            }
            // Returns the chosen template with its placeholders untouched, or string.Empty when no
            // case assigned one.
            return str;
        }
    }
}
