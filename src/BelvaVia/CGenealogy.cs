/*
 * Maps an integer code to a SQL Server query template for a tree of GENEALOGY nodes and the
 * settings, security and item tables keyed by GENO_KEY. Codes below 1000 read data, 1001 to 1009
 * update, 2001 to 2017 delete, and 3001 to 3003 copy rows from one node to every node of a
 * subtree. No formatting happens here: each template holds composite-format markers such as {0}
 * that the caller must fill before execution. A code with no matching case yields string.Empty.
 */
namespace BelvaVia
{
    /// <summary>
    /// Holds no fields, so GetSQL depends only on its argument and repeated calls with the same
    /// code return the same text.
    /// </summary>
    static class CGenealogy
    {
        #region GetSQL

        /// <summary>
        /// A single switch picks the template; the markers it returns differ by code in count,
        /// order and meaning, so the caller must supply arguments in the positions each case
        /// expects.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // This initial value is what comes back for any code without a case, so callers can
            // test for an empty result before sending it to the server.
            string strReturn = string.Empty;
            try
            {
                switch (iIndex)
                {
                    //LEVEL 
                    case 1:
                        // FOR XML PATH('') joins one fragment per LEVEL_MASTER row for object {1},
                        // ordered by LEVEL_NUMBER and skipping level -1, into a single LEVEL
                        // value; {0} is a table alias. With rows (A, X) and (B, Y) and alias G the
                        // value is ", G.A AS X, G.B AS Y". The leading comma lets it be appended
                        // after an existing select list. Characters such as & come back
                        // XML-escaped.
                        strReturn = @"SELECT (SELECT (', {0}.'+ LEVEL_FIELD + ' AS ' + LEVEL_FIELD_NAME)  FROM LEVEL_MASTER  WHERE OBJECT = {1} AND LEVEL_NUMBER <> -1 ORDER BY  LEVEL_NUMBER FOR XML PATH ('')) AS LEVEL";
                        break;
                    case 2:
                        strReturn = "";
                        break;
                    //GENEALOGY
                    case 3:
                        // Reads the display and code-string columns of the one node whose key is
                        // {0}; case 16 returns the same columns for a list of keys.
                        strReturn = "SELECT GENO_KEY,PARENT_GENO_KEY, OBJECT, LEVEL_NUMBER, LEVEL_CODE, LEVEL_DESCRIPTION, IS_HIDDEN_IN_TREE, GENEALOGY_STRING, GEN_STR_DISP_STYLE_CODE, GEN_STR_DISP_STYLE_DESCR, GEN_STR_DISP_STYLE_CODE_DESCR, LVL_CODE_DISP_STRING, OBJECT_CATEGORY, GEN_STR_DISP_STYLE_DESCR_CODE, LVL_STR_CODE_DESC, LVL_STR_DESC_CODE, BACKUP_GENEALOGY_STRING FROM GENEALOGY WHERE GENO_KEY={0}";                        
                        break;
                    case 4:
                        strReturn = "";
                        break;
                    case 5:
                        strReturn = "";
                        break;
                    //GET DP_LEVEL_DOC
                    case 6:
                        // Fetches the document-level settings row of node {0} from DP_LEVEL_DOC,
                        // one column per setting.
                        strReturn = @"SELECT GENO_KEY, IS_MODIFIED, REVISION_SERIES_ID, ADD_AS_RELEASED, WORK_FLOW_TEAM_ID,
                            APR_REQ_CODE, SPECTER_DISPOSITION, DISTRIBUTION_OPTION, CHAR_UPDATION_MODE, DEF_GENO_KEY_CORRES, 
                            DOC_ORIGIN_CODE, SHEET_SIZE_ID, TRANSMITTAL_NEEDED, GENO_CORRES, CORRESPONDENCE_TYPE, DOC_ENCRYPTION,
                            IN_MAIL_ID, OUT_MAIL_ID, DOC_NUM_TMPL_ID, CAN_CHANGE_NUM_LOGIC, START_WORKFLOW, PASSWORD,
                            DELETE_MAILS, AUTO_FETCH_MAILS, IS_MANDATORY_APP_S_CODE, SEC_GENO_WF_RES, USE_FILE_PROJECT, 
                            USE_FILE, CHARACTERS_FILE_PROJECT, CHARACTERS_FILE, SELECT_DOCUMENT_TEMPLATE, RECEIPT_DETAILS,
                            PROJ_MANDATORY, ENABLE_FILE_EDIT, INC_REV_NO_ON_REPLACE, NUMBER_OF_VERSIONS, ENABLE_COMMN_CHKOUT_PATH,
                            DEF_TSK_GENO, AUTO_TSK_LINK, CORRES_REPLY_GENO, REPLY_WITH_ORG_FILE, AUTO_TSK_LINK_BASED_ON 
                            FROM DP_LEVEL_DOC  WHERE GENO_KEY = {0}";
                        break;
                    //DP_LEVEL_DOC_GRP_RESOURCE_POOL
                    case 7:
                        // Both halves use {0}, so one argument fills them. The first half lists
                        // users assigned directly; the second expands assigned groups into members
                        // through USERS_IN_GROUP. Because FLTR_WF_RES is fixed at 1 and GENO_KEY
                        // at {0}, UNION collapses a user found both directly and through one or
                        // more groups into one row.
                        strReturn = @"SELECT	RP.LOGIN_NAME, RP.FLTR_WF_RES, RP.GENO_KEY 
                                FROM	DP_LEVEL_DOC_RESOURCE_POOL RP 
                                WHERE 	RP.FLTR_WF_RES = 1 AND RP.GENO_KEY = {0}						
                                UNION 
                                SELECT	UG.LOGIN_NAME, GP.FLTR_WF_RES, GP.GENO_KEY 
                                FROM	DP_LEVEL_DOC_GRP_RESOURCE_POOL GP 						  
                                    INNER JOIN	USERS_IN_GROUP UG ON UG.GROUP_CODE = GP.GROUP_CODE 
                                WHERE 	GP.FLTR_WF_RES = 1 AND GP.GENO_KEY = {0}";
                        break;
                    //GET DP_Table
                    case 8:
                        // {0} is the table name and {1} the key, so this one template reads the
                        // row or rows of node {1} from any table that has a GENO_KEY column.
                        strReturn = @"SELECT * FROM {0} WHERE GENO_KEY = {1}";
                        break;
                    //ORDER MASTER
                    case 9:
                        // Cases 9 to 11 take no arguments and return id and text pairs from the
                        // order, user and user group masters.
                        strReturn = @"SELECT ORDER_ID,ORDER_NO FROM ORDER_MASTER";
                        break;
                    //USER MASTER
                    case 10:
                        strReturn = @"SELECT LOGIN_NAME,USER_NAME FROM USER_MSTR";
                        break;
                    //USER GROUP
                    case 11:
                        strReturn = @"SELECT GROUP_CODE,GROUP_DESC FROM USER_GROUP_MSTR";
                        break;
                    case 12:
                        // {0} is a column name and {1} its value, both inserted without quotes, so
                        // a text value must arrive already quoted; {2} limits the match to one
                        // object type.
                        strReturn = @"SELECT GENO_KEY FROM GENEALOGY WHERE {0} = {1} AND OBJECT = {2}";
                        break;
                    //GET GENEALOGY
                    case 13:
                        // Reads one node {0} with its level icons, matched on object and level
                        // number, and CORR_SOURCE defaulted to 0 when there is no DP_LEVEL_DOC
                        // row. Each OUTER APPLY branch yields 1 when that table has a row for the
                        // node; OUTER APPLY keeps the node when none do, and ISNULL then turns
                        // HAS_ITEMS into 0. The INNER JOIN on OBJECT_TYPES drops a node whose
                        // object has no type row.
                        strReturn = @"SELECT G.GENO_KEY, G.PARENT_GENO_KEY, G.OBJECT,OT.OBJECT_TYPE_DESC,
                                    G.LEVEL_NUMBER,G.OBJECT_CATEGORY,
                                    G.LEVEL_CODE, G.LEVEL_DESCRIPTION, L.LARGE_ICON_FILE_ID AS LARGE_ICON,
                                    L.SMALL_ICON_FILE_ID AS SMALL_ICON,GEN_STR_DISP_STYLE_DESCR,GEN_STR_DISP_STYLE_CODE,
                                    GEN_STR_DISP_STYLE_CODE_DESCR, GEN_STR_DISP_STYLE_DESCR_CODE,
                                    GENEALOGY_STRING,LVL_CODE_DISP_STRING,LVL_STR_CODE_DESC, LVL_STR_DESC_CODE,
                                    ISNULL(DPD.CORR_SOURCE,0 )AS CORR_SOURCE,G.IS_HIDDEN_IN_TREE,
                                    ISNULL(Tmp.HAS_ITEMS,0) AS HAS_ITEMS
                             FROM GENEALOGY G 
                             LEFT OUTER JOIN LEVEL_MASTER L ON G.OBJECT = L.OBJECT AND G.LEVEL_NUMBER = L.LEVEL_NUMBER
                             LEFT  JOIN DP_LEVEL_DOC DPD ON DPD.GENO_KEY=G.GENO_KEY
                             INNER JOIN OBJECT_TYPES OT ON OT.OBJECT_TYPE_ID = G.OBJECT
                             OUTER APPLY(SELECT TOP 1 1 AS HAS_ITEMS FROM DOC_INFO DI WHERE DI.GENO_KEY = G.GENO_KEY
	                                UNION ALL
	                                SELECT TOP 1 1 AS HAS_ITEMS FROM WBS_DETAILS WD WHERE WD.GENO_KEY = G.GENO_KEY
	                                UNION ALL
	                                SELECT TOP 1 1 AS HAS_ITEMS FROM ORDER_MASTER OM WHERE OM.GENO_KEY = G.GENO_KEY
	                                UNION ALL
	                                SELECT TOP 1 1 AS HAS_ITEMS FROM PART_MASTER PM WHERE PM.GENO_KEY = G.GENO_KEY)Tmp
                             WHERE G.GENO_KEY = {0}";
                        break;
                    //GET GENEALOGY
                    case 14:
                        // Passing -1 as {0} makes "-1 = -1" true, so every object type is
                        // returned; any other value filters on G.OBJECT. {1} is appended raw after
                        // that condition, so it must be empty or begin with a clause such as AND
                        // or ORDER BY. DISP_ORDER maps object 0, 5, 2, 1 to 0, 1, 2, 3 and any
                        // other object to NULL. OBJECT_TYPES is a LEFT JOIN here, so untyped nodes
                        // stay in.
                        strReturn = @"SELECT G.GENO_KEY, G.PARENT_GENO_KEY, G.OBJECT,OT.OBJECT_TYPE_DESC, 
                                    G.LEVEL_NUMBER,G.OBJECT_CATEGORY,
                                    G.LEVEL_CODE, G.LEVEL_DESCRIPTION,GEN_STR_DISP_STYLE_DESCR,GEN_STR_DISP_STYLE_CODE,
                                    GEN_STR_DISP_STYLE_CODE_DESCR, GEN_STR_DISP_STYLE_DESCR_CODE,
                                    GENEALOGY_STRING,LVL_CODE_DISP_STRING,LVL_STR_CODE_DESC, LVL_STR_DESC_CODE,
                                    ISNULL(DPD.CORR_SOURCE,0 )AS CORR_SOURCE,G.IS_HIDDEN_IN_TREE,DS.DISP_ORDER                             
                             FROM GENEALOGY G 
                             LEFT JOIN DP_LEVEL_DOC DPD ON DPD.GENO_KEY=G.GENO_KEY
                             LEFT JOIN OBJECT_TYPES OT ON OT.OBJECT_TYPE_ID = G.OBJECT
                             CROSS APPLY (SELECT CASE OBJECT WHEN 0 THEN 0 WHEN 5 THEN 1 WHEN 2 THEN 2 WHEN 1 THEN 3 END AS DISP_ORDER)DS
                             WHERE (G.OBJECT = {0} OR -1 = {0}) {1} ";
                        break;
                    case 15:
                        // Same as case 14 plus CAN_VIEW for the login in {2}, which is placed
                        // inside quotes. ISNULL(x,2)<2 holds only when x is not null and below 2.
                        // For each of the three flags the user row's value wins, then the group
                        // row's, else 0. CAN_VIEW is 1 when any resolved flag is 1. Example: user
                        // work-in-progress 0 and group 1 resolve to 0, but a null user transmittal
                        // flag with group 1 resolves to 1, so CAN_VIEW is 1.
                        strReturn = @"SELECT G.GENO_KEY, G.PARENT_GENO_KEY, G.OBJECT,OT.OBJECT_TYPE_DESC,
                                            G.LEVEL_NUMBER,G.OBJECT_CATEGORY,
                                            G.LEVEL_CODE, G.LEVEL_DESCRIPTION,GEN_STR_DISP_STYLE_DESCR,GEN_STR_DISP_STYLE_CODE,
                                            GEN_STR_DISP_STYLE_CODE_DESCR, GEN_STR_DISP_STYLE_DESCR_CODE,
                                            GENEALOGY_STRING,LVL_CODE_DISP_STRING,LVL_STR_CODE_DESC, LVL_STR_DESC_CODE,
                                            ISNULL(DPD.CORR_SOURCE,0)AS CORR_SOURCE,G.IS_HIDDEN_IN_TREE,DS.DISP_ORDER, Sec.CAN_VIEW
                                 FROM GENEALOGY G 
                                 LEFT  JOIN DP_LEVEL_DOC DPD ON DPD.GENO_KEY=G.GENO_KEY
                                 INNER JOIN OBJECT_TYPES OT ON OT.OBJECT_TYPE_ID = G.OBJECT
                                 CROSS APPLY (SELECT CASE OBJECT WHEN 0 THEN 0 WHEN 5 THEN 1 WHEN 2 THEN 2 WHEN 1 THEN 3 END AS DISP_ORDER)DS
                                 CROSS APPLY(
                                  SELECT 
                                         CASE WHEN (CASE WHEN  ISNULL(SGU.CAN_VIEW_WORK_IN_PROGRESS,2)<2 THEN SGU.CAN_VIEW_WORK_IN_PROGRESS  
                                                        WHEN ISNULL(SGUG.CAN_VIEW_WORK_IN_PROGRESS,2)<2 THEN SGUG.CAN_VIEW_WORK_IN_PROGRESS ELSE 0 END) = 1 THEN 1  WHEN
                                                        (CASE WHEN  ISNULL(SGU.CAN_VIEW_TRANSMITTAL_RELEASED,2)<2 THEN SGU.CAN_VIEW_TRANSMITTAL_RELEASED
                                                        WHEN ISNULL(SGUG.CAN_VIEW_TRANSMITTAL_RELEASED,2)<2 THEN SGUG.CAN_VIEW_TRANSMITTAL_RELEASED ELSE 0 END)
                                                        = 1 THEN 1  WHEN   (CASE WHEN  ISNULL(SGU.CAN_VIEW_WORKFLOW_COMPLETED,2)<2 THEN SGU.CAN_VIEW_WORKFLOW_COMPLETED
                                                        WHEN ISNULL(SGUG.CAN_VIEW_WORKFLOW_COMPLETED,2)<2 THEN SGUG.CAN_VIEW_WORKFLOW_COMPLETED ELSE 0 END) = 1
                                                        THEN 1 ELSE 0 END AS CAN_VIEW  
                                                        FROM GENEALOGY GS 
						                                LEFT JOIN SEC_GENEALOGY_USER SGU ON G.GENO_KEY = SGU.GENO_KEY AND SGU.OBJECT_TYPE = 0 AND SGU.LOGIN_NAME = '{2}'
                                                        LEFT JOIN (SEC_GENEALOGY_USER_GRP SGUG INNER JOIN USERS_IN_GROUP UG ON SGUG.USER_GROUP_ID = UG.GROUP_CODE
							                                AND (SGUG.CAN_VIEW_WORK_IN_PROGRESS = 1 OR SGUG.CAN_VIEW_TRANSMITTAL_RELEASED = 1 OR SGUG.CAN_VIEW_WORKFLOW_COMPLETED = 1)) 
								                                ON G.GENO_KEY=SGUG.GENO_KEY AND  SGUG.OBJECT_TYPE=0 AND UG.LOGIN_NAME  = '{2}'
							                                WHERE GS.GENO_KEY = G.GENO_KEY)Sec							   
                                 WHERE (G.OBJECT = {0} OR -1 = {0}) {1}";
                        break;
                    case 16:
                        // {0} is a comma-separated key list placed inside IN (); an empty list
                        // leaves "IN ()", which SQL Server rejects, so at least one key is needed.
                        strReturn = @"SELECT GENO_KEY,PARENT_GENO_KEY, OBJECT, LEVEL_NUMBER, LEVEL_CODE, LEVEL_DESCRIPTION, IS_HIDDEN_IN_TREE, GENEALOGY_STRING,
                                    GEN_STR_DISP_STYLE_CODE, GEN_STR_DISP_STYLE_DESCR, GEN_STR_DISP_STYLE_CODE_DESCR, LVL_CODE_DISP_STRING, OBJECT_CATEGORY,
                                    GEN_STR_DISP_STYLE_DESCR_CODE, LVL_STR_CODE_DESC, LVL_STR_DESC_CODE, BACKUP_GENEALOGY_STRING 
                                FROM GENEALOGY WHERE GENO_KEY IN ({0})";
                        break;
                    //STAGE
                    case 17:
                        // The numbers 2 and 3 are concatenated into the text when the string is
                        // built, producing "STAGE_TYPE = 2 OR STAGE_TYPE = 3". The query returns
                        // one WF_TEAM_ID row per matching stage of team {0}, and none when no
                        // stage qualifies.
                        strReturn = @"SELECT 
                                        WF_TEAM_ID 
                                FROM WF_TEAM_STAGE_DET
                                WHERE WF_TEAM_ID = {0} 
                                AND (STAGE_TYPE = " + 2 + @" OR STAGE_TYPE = " + 3 + @" OR TRANSMITTAL_NEEDED = 1)";
                        break;
                    //GET TOP MIN LEVEL
                    case 18:
                        // The recursive step copies PARENT_GENO_KEY, LEVEL_CODE and OBJECT from
                        // the row above, so every subtree row carries the start node's values and
                        // only LEVEL_NUMBER varies. The MIN over those columns therefore returns
                        // the start node's values. Starting at level 2 with the deepest descendant
                        // at level 5 gives MIN 2, MAX 5 and ADD_LEVEL_NUMBER 3. An unknown key
                        // still returns one row, all NULL. SQL Server's default recursion limit of
                        // 100 applies.
                        strReturn = @"WITH CTE(GENO_KEY,PARENT_GENO_KEY,LEVEL_NUMBER,LEVEL_CODE,OBJECT)
                                AS
                                (
	                                SELECT G.GENO_KEY,G.PARENT_GENO_KEY,G.LEVEL_NUMBER,G.LEVEL_CODE,G.OBJECT
	                                FROM GENEALOGY G WHERE G.GENO_KEY = {0}
	                                UNION ALL
	                                SELECT G.GENO_KEY,PG.PARENT_GENO_KEY,G.LEVEL_NUMBER,PG.LEVEL_CODE,PG.OBJECT
	                                FROM GENEALOGY G
		                                INNER JOIN CTE PG ON G.PARENT_GENO_KEY = PG.GENO_KEY
                                )
                                SELECT
	                                MIN(C.LEVEL_NUMBER) AS MIN_LEVEL_NUMBER,
	                                MAX(C.LEVEL_NUMBER) AS MAX_LEVEL_NUMBER,
                                    MAX(C.LEVEL_NUMBER) - MIN(C.LEVEL_NUMBER) AS ADD_LEVEL_NUMBER,
	                                MIN(C.PARENT_GENO_KEY) AS PARENT_GENO_KEY,MIN(C.LEVEL_CODE) AS LEVEL_CODE,
		                            MIN(C.OBJECT) AS OBJECT
                                FROM CTE C";
                        break;
                    case 19:
                        // Lists node {0} and every descendant with their tree columns;
                        // NEW_PARENT_GENO_KEY is the constant 0 on every row.
                        strReturn = @"WITH CTE(GENO_KEY)
                                 AS
                                 (
                                    SELECT G.GENO_KEY
                                    FROM GENEALOGY G WHERE G.GENO_KEY = {0}
                                    UNION ALL
                                    SELECT G.GENO_KEY
                                    FROM GENEALOGY G
                                        INNER JOIN CTE PG ON G.PARENT_GENO_KEY = PG.GENO_KEY
                                 )
                                 SELECT
                                    G.GENO_KEY,G.PARENT_GENO_KEY,G.OBJECT,G.LEVEL_NUMBER,G.LEVEL_CODE,G.LEVEL_DESCRIPTION,0 AS NEW_PARENT_GENO_KEY
                                 FROM CTE C
                                    INNER JOIN GENEALOGY G ON C.GENO_KEY = G.GENO_KEY";
                        break;
                    //GET DATA IN UNDER THE Genealogy
                    case 20:
                        // Keeps only subtree nodes, root included, that have a row in at least one
                        // of the four item tables; EXISTS is true as soon as any branch returns a
                        // row.
                        strReturn = @"WITH CTE(GENO_KEY)
                                 AS
                                 (
	                                SELECT G.GENO_KEY
	                                FROM GENEALOGY G WHERE G.GENO_KEY = {0}
	                                UNION ALL
	                                SELECT G.GENO_KEY
	                                FROM GENEALOGY G
		                                INNER JOIN CTE PG ON G.PARENT_GENO_KEY = PG.GENO_KEY
                                 )
                                 SELECT
	                                C.GENO_KEY
                                 FROM CTE C
	                                WHERE EXISTS(
	                                SELECT 1 FROM DOC_INFO DI WHERE DI.GENO_KEY = C.GENO_KEY
	                                UNION ALL
	                                SELECT 1 FROM WBS_DETAILS WD WHERE WD.GENO_KEY = C.GENO_KEY
	                                UNION ALL
	                                SELECT 1 FROM ORDER_MASTER OM WHERE OM.GENO_KEY = C.GENO_KEY
	                                UNION ALL
	                                SELECT 1 FROM PART_MASTER PM WHERE PM.GENO_KEY = C.GENO_KEY)";
                        break;
                    case 21:
                        // Only users whose USER_MSTR row has USERDISABLED = 0 are returned, so an
                        // assigned but disabled login is left out.
                        strReturn = @"SELECT UM.LOGIN_NAME 
                                    FROM SEC_GENEALOGY_USER SGU
                                    INNER JOIN USER_MSTR UM ON SGU.LOGIN_NAME = UM.LOGIN_NAME AND UM.USERDISABLED = 0 
                                WHERE GENO_KEY = {0} AND OBJECT_TYPE = {1}";
                        break;
                    case 22:
                        // Returns group ids for the same node and object type pair used in case
                        // 21, without any check against the group master.
                        strReturn = @"SELECT USER_GROUP_ID FROM SEC_GENEALOGY_USER_GRP WHERE GENO_KEY = {0} AND OBJECT_TYPE = {1}";
                        break;
                    case 1001:
                        // For 1001 to 1009, {0} is a complete SET list such as "COL1 = 1, COL2 =
                        // 'x'", {1} is the node key, and {2} is the second key column. Cases 1005
                        // and 1007 wrap {2} in quotes because LOGIN_NAME is text; the rest insert
                        // {2} bare.
                        strReturn = @"UPDATE DP_LEVEL_DOC_AD_NUMBER_OPTION SET {0} WHERE GENO_KEY = {1} AND OBJECT_PROPERTIES = {2}";
                        break;
                    case 1002:
                        strReturn = @"UPDATE DP_LEVEL_DOC_APPR_MAP SET {0} WHERE GENO_KEY = {1} AND APP_STAT_CODE = {2}";
                        break;
                    case 1003:
                        strReturn = @"UPDATE DOC_COPYOUT_PATH_CONFIG SET {0} WHERE GENO_KEY = {1} AND PROJECT_ID = {2}";
                        break;
                    case 1004:
                        strReturn = @"UPDATE DOC_CHECKOUT_PATH_CONFIG SET {0} WHERE GENO_KEY = {1} AND PROJECT_ID = {2}";
                        break;
                    case 1005:
                        strReturn = @"UPDATE DP_LEVEL_DOC_NOTIFICATION_RESOURCE_POOL SET {0} WHERE GENO_KEY = {1} AND LOGIN_NAME = '{2}'";
                        break;
                    case 1006:
                        strReturn = @"UPDATE DP_LEVEL_DOC_NOTIFICATION_GROUP_POOL SET {0} WHERE GENO_KEY = {1} AND GROUP_CODE = {2}";
                        break;
                    case 1007:
                        strReturn = @"UPDATE DP_LEVEL_DOC_RESOURCE_POOL SET {0} WHERE GENO_KEY = {1} AND LOGIN_NAME = '{2}'";
                        break;
                    case 1008:
                        strReturn = @"UPDATE DP_LEVEL_DOC_GRP_RESOURCE_POOL SET {0} WHERE GENO_KEY = {1} AND GROUP_CODE = {2}";
                        break;
                    case 1009:
                        strReturn = @"UPDATE DISTRIBUTION_OPTION_GENEALOGY SET {0} WHERE GENO_KEY = {1} AND DOC_TYPE = {2}";
                        break;
                    case 2001:
                        // For 2001 to 2017 the positions shift: {0} is the node key and {1} the
                        // second key, unlike the update templates, where {0} is the SET list.
                        strReturn = @"DELETE DP_LEVEL_DOC_AD_NUMBER_OPTION WHERE GENO_KEY = {0} AND OBJECT_PROPERTIES = {1}";
                        break;
                    case 2002:
                        strReturn = @"DELETE FROM DP_LEVEL_DOC_APPR_MAP WHERE GENO_KEY = {0} AND APP_STAT_CODE = {1}";
                        break;
                    case 2003:
                        strReturn = @"DELETE FROM DOC_COPYOUT_PATH_CONFIG WHERE GENO_KEY = {0} AND PROJECT_ID = {1}";
                        break;
                    case 2004:
                        strReturn = @"DELETE FROM DOC_CHECKOUT_PATH_CONFIG WHERE GENO_KEY = {0} AND PROJECT_ID = {1}";
                        break;
                    case 2005:
                        strReturn = @"DELETE FROM DP_LEVEL_DOC_NOTIFICATION_RESOURCE_POOL WHERE GENO_KEY = {0} AND LOGIN_NAME = '{1}'";
                        break;
                    case 2006:
                        strReturn = @"DELETE FROM DP_LEVEL_DOC_NOTIFICATION_GROUP_POOL WHERE GENO_KEY = {0} AND GROUP_CODE = {1}";
                        break;
                    case 2007:
                        strReturn = @"DELETE FROM DP_LEVEL_DOC_RESOURCE_POOL WHERE GENO_KEY = {0} AND LOGIN_NAME = '{1}'";
                        break;
                    case 2008:
                        strReturn = @"DELETE FROM DP_LEVEL_DOC_GRP_RESOURCE_POOL WHERE GENO_KEY = {0} AND GROUP_CODE = {1}";
                        break;
                    case 2009:
                        strReturn = @"DELETE FROM DISTRIBUTION_OPTION_GENEALOGY WHERE GENO_KEY = {0} AND DOC_TYPE = {1}";
                        break;
                    case 2010:
                        // No operator follows DEF_GENO_TYPE, so {1} must carry its own comparison,
                        // for example "= 3" or "IN (1, 2)".
                        strReturn = @"DELETE FROM DP_LEVEL_DOC_DEFAULT_GENO_KEY WHERE GENO_KEY = {0} AND DEF_GENO_TYPE {1} AND DEF_GENO_KEY = {2}";
                        break;
                    case 2011:
                        // Removes only the row of node {0}; descendants and rows in tables keyed
                        // by GENO_KEY are left as they are.
                        strReturn = @"DELETE FROM GENEALOGY WHERE GENO_KEY = {0}";
                        break;
                    case 2012:
                        strReturn = @"DELETE FROM DP_LEVEL_STAGE_RES_DOC_TYPES WHERE GENO_KEY = {0} AND DOC_TYPE = {1}";
                        break;
                    case 2013:
                        // Unlike 2012, no doc type filter applies, so every
                        // DP_LEVEL_STAGE_RES_DOC_TYPES row of node {0} is deleted.
                        strReturn = @"DELETE FROM DP_LEVEL_STAGE_RES_DOC_TYPES WHERE GENO_KEY = {0}";
                        break;
                    case 2014:
                        strReturn = @"DELETE FROM DOC_GENO_TEMPLATES WHERE GENO_KEY = {0} AND TEMPLATE_ID = {1}";
                        break;
                    case 2015:
                        // Keyed by OBJ_TYPE_ID and OBJ_TYPE rather than GENO_KEY; case 3003 writes
                        // rows in which OBJ_TYPE_ID holds genealogy keys.
                        strReturn = @"DELETE FROM CUSTOM_OBJ_TYPE_CLASS_LINK WHERE OBJ_TYPE_ID = {0} AND OBJ_TYPE = {1}";
                        break;
                    case 2016:
                        // Cases 2016 and 2017 clear user and group security rows for one node and
                        // object type, the same pair that cases 21 and 22 read.
                        strReturn = @"DELETE FROM SEC_GENEALOGY_USER WHERE GENO_KEY = {0} AND OBJECT_TYPE = {1}";
                        break;
                    case 2017:
                        strReturn = @"DELETE FROM SEC_GENEALOGY_USER_GRP WHERE GENO_KEY = {0} AND OBJECT_TYPE = {1}";
                        break;
                    case 3001:
                        // The leading semicolon ends any preceding statement, which a WITH clause
                        // requires. GENOTREE holds {0} and all its descendants, and the CROSS JOIN
                        // pairs each with every SEC_GENEALOGY_USER row of source node {1}: 3 tree
                        // nodes and 2 source rows insert 6 rows. {2} adds columns to both lists,
                        // so it must be empty or start with a comma. LAST_EDITED values are copied
                        // from the source rows.
                        strReturn = @";WITH GENOTREE (GENO_KEY) AS
                            (
								SELECT GENO_KEY FROM GENEALOGY WHERE GENO_KEY = {0}
								UNION ALL
								SELECT G.GENO_KEY FROM GENEALOGY G INNER JOIN 
								GENOTREE GT ON G.PARENT_GENO_KEY = GT.GENO_KEY
                            )
							INSERT INTO SEC_GENEALOGY_USER (GENO_KEY, LOGIN_NAME, OBJECT_TYPE,LAST_EDITED_BY,LAST_EDITED_ON,IS_MODIFIED {2})
                            SELECT GT.GENO_KEY,SGU.LOGIN_NAME,SGU.OBJECT_TYPE,SGU.LAST_EDITED_BY,SGU.LAST_EDITED_ON,SGU.IS_MODIFIED {2}
							FROM GENOTREE GT 
							CROSS JOIN (
								SELECT *
								FROM SEC_GENEALOGY_USER SGU
								WHERE SGU.GENO_KEY = {1})SGU";
                        break;
                    case 3002:
                        // Works like case 3001, copying SEC_GENEALOGY_USER_GRP rows of node {1} to
                        // every node of the subtree rooted at {0}; {2} again appears in both
                        // column lists.
                        strReturn = @";WITH GENOTREE (GENO_KEY) AS
                            (
								SELECT GENO_KEY FROM GENEALOGY WHERE GENO_KEY = {0}
								UNION ALL
								SELECT G.GENO_KEY FROM GENEALOGY G INNER JOIN 
								GENOTREE GT ON G.PARENT_GENO_KEY = GT.GENO_KEY
                            )
							INSERT INTO SEC_GENEALOGY_USER_GRP (GENO_KEY, USER_GROUP_ID, OBJECT_TYPE,LAST_EDITED_BY,LAST_EDITED_ON,IS_MODIFIED {2})
                            SELECT GT.GENO_KEY,SGUG.USER_GROUP_ID,SGUG.OBJECT_TYPE,SGUG.LAST_EDITED_BY,SGUG.LAST_EDITED_ON,SGUG.IS_MODIFIED {2}
							FROM GENOTREE GT 
							CROSS JOIN (
								SELECT *
								FROM SEC_GENEALOGY_USER_GRP SGUG
								WHERE SGUG.GENO_KEY = {1})SGUG";
                        break;
                    case 3003:
                        // New ids are the current MAX(O_C_LINK_ID) plus ROW_NUMBER: with a maximum
                        // of 40 and 3 rows to insert they become 41, 42 and 43. On an empty table
                        // MAX is NULL, so every new id is NULL. ORDER BY (SELECT 0) leaves the
                        // numbering order to the server. Rows of type {2} linked to {1} are copied
                        // to each node under {0}.
                        strReturn = @";WITH GENOTREE (GENO_KEY) AS
                                (
	                                SELECT GENO_KEY FROM GENEALOGY WHERE GENO_KEY = {0}
	                                UNION ALL
	                                SELECT G.GENO_KEY FROM GENEALOGY G INNER JOIN 
	                                GENOTREE GT ON G.PARENT_GENO_KEY = GT.GENO_KEY
                                )INSERT INTO CUSTOM_OBJ_TYPE_CLASS_LINK(O_C_LINK_ID,OBJ_TYPE_ID,OBJ_TYPE,CLASS_ID,IS_MODIFIED)
                                SELECT M.MAXID + ROW_NUMBER()OVER(ORDER BY (SELECT 0)) AS RNO,GT.GENO_KEY,COCL.OBJ_TYPE,COCL.CLASS_ID,COCL.IS_MODIFIED
                                FROM GENOTREE GT
                                CROSS JOIN(
                                SELECT COCL.* 
		                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK COCL WHERE COCL.OBJ_TYPE_ID = {1} AND COCL.OBJ_TYPE = {2}
		                                )COCL
                                CROSS APPLY(SELECT MAX(O_C_LINK_ID) AS MAXID FROM CUSTOM_OBJ_TYPE_CLASS_LINK)M";
                        break;
                }
            }
            finally
            {
            }
            // The template is returned without substitution; the caller fills the markers and runs
            // the text.
            return strReturn;
        }
        #endregion
    }
}
