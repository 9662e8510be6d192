/*
 * Holds a lookup of SQL Server statement templates keyed by an integer: GetSQL switches on the
 * index and returns one fixed text, or string.Empty for any index it does not list. In the shown
 * cases, reads sit at 1 to 86, updates at 1001 to 1011, deletes at 2001 to 2019, inserts at 3001
 * to 3004 and schema changes at 4001 to 4003. Most templates hold composite-format slots such as
 * {0} and {2} for table names, column lists, ids, login names and condition fragments. Each slot
 * means something different from case to case, so a text becomes runnable SQL only after every
 * slot its case uses is filled. Nothing is cached or shared, and some cases concatenate enum
 * values into the text on each call.
 */
using System;

namespace BelvaVia
{
    /// <summary>
    /// Static holder with no fields, so calls share no state, and one index always yields the same
    /// text as long as the concatenated enum values stay the same.
    /// </summary>
    static class CCustomProperties
    {
        /// <summary>
        /// Returns the template for iIndex. Slot numbers are local to each case: {0} is an object
        /// type in one case and a class id or a login-free id list in another, so read the chosen
        /// case before filling it.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // The switch has no default branch, so zero, negative or unlisted indexes fall through
            // and get this empty string rather than null.
            string strResult = string.Empty;

            try
            {
                switch (iIndex)
                {
                    case 1: // get column custom char field
                        // Returns one row per characteristic whose linked column is named {0} on
                        // the object-type link {1}/{2}. {0} sits in quotes, so it is a bare column
                        // name such as COLOR_007, while {1} and {2} go in unquoted as numbers. The
                        // last join matches the column through the link's FIELD_OBJECT_TYPE, so a
                        // characteristic matches only by the field it has for that object type.
                        strResult = @" SELECT CCM.CHAR_ID, CCM.CHAR_NAME, COL.FIELD_NAME, CCM.DATA_TYPE, CCM.FIELD_SIZE, CCM.DECIMAL_SIZE, CCCM.IS_MANDATORY, 
                                CCM.LOV_TYPE, CCM.DEFAULT_VALUE, CCM.TABLE_ID, CCCM.CLASS_ID, CCCM.IS_OBSOLETE, CCCM.MULTIPLE_LOV, COCL.O_C_LINK_ID, 
                                COCL.OBJ_TYPE_ID, COCL.OBJ_TYPE, COCL.IS_MODIFIED FROM CUSTOM_CHAR_MSTR CCM 
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID 
                                INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON CCCM.CLASS_ID = COCL.CLASS_ID
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=COCL.FIELD_OBJECT_TYPE AND CCCM.CHAR_ID=COL.CHAR_ID		                                        
                                WHERE COL.FIELD_NAME = '{0}' AND COCL.OBJ_TYPE = {1} AND COCL.OBJ_TYPE_ID = {2}";
                        break;

                    // The two output columns below fit the select-list and UNPIVOT-list slots of
                    // cases 3, 40, 51 and 70. Converting every field to NVARCHAR(4000) gives
                    // UNPIVOT the single column type it requires, and ISNULL to '' keeps values
                    // that UNPIVOT would otherwise drop because they are NULL.
                    case 2:  //get custom object type char link field name
                        // Produces one row from the fields of every class linked to object type
                        // {0} and type id {1}, taking field names from link rows of field object
                        // type {2}. The inner STUFF joins the distinct names with commas and
                        // strips the first comma, so names A and B give CHAR_FIELD 'A,B'. The
                        // outer STUFF rebuilds each ITEM that fnGetCustomTableAsString yields for
                        // that text as ISNULL(CONVERT(NVARCHAR(4000) ,A),'') AS A and joins these
                        // into CHAR_FIELD_CONVERTED.
                        strResult = @" SELECT  STUFF((SELECT ',' +'ISNULL(CONVERT(NVARCHAR(4000) ,'+ITEM+'),'') AS '+ITEM FROM fnGetCustomTableAsString(CHAR_FIELD,',') 
                                         FOR XML PATH('')),1,1,'') CHAR_FIELD_CONVERTED,CHAR_FIELD
                                FROM 
                                (
	                                SELECT      STUFF((SELECT DISTINCT  ',' + COL.FIELD_NAME 
		                                        FROM CUSTOM_CHAR_MSTR CCM 
                                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID   
                                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE={2} AND CCCM.CHAR_ID=COL.CHAR_ID
		                                        WHERE EXISTS 
		                                        (
		                                        SELECT 1 FROM	CUSTOM_OBJ_TYPE_CLASS_LINK COCL WHERE  CCCM.CLASS_ID = COCL.CLASS_ID
						                                        AND  COCL.OBJ_TYPE = {0} AND COCL.OBJ_TYPE_ID = {1}
		                                        )
                                                FOR XML PATH ('')),1,1,'') AS CHAR_FIELD
                                )
                                FIELD_DATA";
                        break;

                    // Each right, for example CAN_ADD, comes from the login's own
                    // CUSTOM_CHAR_SEC_USER row when one exists, else from the sum over all groups
                    // the login is in, else it is 1. Unlike case 4, the sums come back as they
                    // are: two groups granting CAN_ADD 1 each give 2, and a user row of 0 denies
                    // the right even if groups grant it.
                    case 3: // getting custom char values for different objects
                        // Returns the characteristics of link {7}/{1} with the stored value for
                        // object {2}, revision {3}, of type {0}, and login {6} in quotes. Subquery
                        // C unions tables {8} and {9} over the select list {4}. UNPIVOT then turns
                        // each column named in {5} into a (CHAR_FIELD, CHAR_VALUE) row that joins
                        // to the characteristic by field name. UNPIVOT omits NULL values and the
                        // join is inner, so a field with no stored value for that object yields no
                        // row.
                        strResult = @" SELECT DISTINCT CCM.CHAR_ID, CCM.CHAR_NAME, COL.FIELD_NAME, CCM.DATA_TYPE, CCM.FIELD_SIZE, CCM.DECIMAL_SIZE, CCCM.IS_MANDATORY, 
                                CCM.LOV_TYPE, CCM.TABLE_ID, CCCM.CLASS_ID,CCLM.CLASS_NAME, CCCM.IS_OBSOLETE, CCCM.MULTIPLE_LOV, COCL.O_C_LINK_ID, 
                                COCL.OBJ_TYPE_ID, COCL.OBJ_TYPE, COCL.IS_MODIFIED,
                                CASE WHEN CSU.CAN_ADD IS NULL THEN CASE WHEN CSG.CAN_ADD IS NULL THEN 1 ELSE CSG.CAN_ADD END ELSE CSU.CAN_ADD END CAN_ADD,
                                CASE WHEN CSU.CAN_MODIFY IS NULL THEN CASE WHEN CSG.CAN_MODIFY IS NULL THEN 1 ELSE CSG.CAN_MODIFY END ELSE CSU.CAN_MODIFY END CAN_MODIFY,
                                CASE WHEN CSU.CAN_VIEW IS NULL THEN CASE WHEN CSG.CAN_VIEW IS NULL THEN 1 ELSE CSG.CAN_VIEW END ELSE CSU.CAN_VIEW END CAN_VIEW,
                                ISNULL(DD.CHAR_VALUE,CCM.DEFAULT_VALUE) AS CHAR_VALUE, CCM.DEFAULT_VALUE,1 AS CUST_EXISTS, CCM.FIELD_NAME AS CHAR_FIELD_NAME
                                FROM CUSTOM_CHAR_MSTR CCM 
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID 
                                INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCLM.CLASS_ID = CCCM.CLASS_ID
                                INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON CCCM.CLASS_ID = COCL.CLASS_ID
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=COCL.FIELD_OBJECT_TYPE AND CCCM.CHAR_ID=COL.CHAR_ID	
                                LEFT JOIN CUSTOM_CHAR_SEC_USER CSU ON CCM.CHAR_ID = CSU.CHAR_ID AND 
                                COCL.O_C_LINK_ID = CSU.O_C_LINK_ID AND CSU.LOGIN_NAME = '{6}'
                                LEFT JOIN (SELECT CSG1.CHAR_ID, CSG1.O_C_LINK_ID, SUM(CSG1.CAN_ADD) CAN_ADD, SUM(CSG1.CAN_MODIFY) CAN_MODIFY, SUM(CSG1.CAN_VIEW) CAN_VIEW FROM CUSTOM_CHAR_SEC_USER_GRP CSG1 	
                                INNER JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = CSG1.USER_GROUP_ID AND UIG.LOGIN_NAME = '{6}' GROUP BY CSG1.CHAR_ID, CSG1.O_C_LINK_ID) CSG 
                                ON CSG.CHAR_ID = CCM.CHAR_ID AND CSG.O_C_LINK_ID = COCL.O_C_LINK_ID
                                INNER JOIN (SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO,CHAR_FIELD, CHAR_VALUE FROM (SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO, {4} FROM {8}
                                UNION ALL SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO, {4} FROM {9}) C
                                UNPIVOT (CHAR_VALUE FOR CHAR_FIELD IN (
                                {5} )) A) DD ON COL.FIELD_NAME = DD.CHAR_FIELD                            
                                WHERE COCL.OBJ_TYPE = {7} AND COCL.OBJ_TYPE_ID = {1} AND DD.OBJECT_TYPE ={0} AND DD.OBJECT_ID ={2} AND DD.OBJECT_REV_NO = {3}";
                        break;

                    case 4: // getting custom char default values only
                        // Returns every characteristic of link {0}/{1} with its default as
                        // CHAR_VALUE and CUST_EXISTS 0. No object table is read. Login {2} drives
                        // the rights, and each right is folded to 0 or 1: with no user row, group
                        // sums of 2 for CAN_ADD and 0 for CAN_VIEW give 1 and 0, and with no row
                        // at either level the right is 1.
                        strResult = @" SELECT DISTINCT CCM.CHAR_ID, CCM.CHAR_NAME, COL.FIELD_NAME, CCM.DATA_TYPE, CCM.FIELD_SIZE, CCM.DECIMAL_SIZE, CCCM.IS_MANDATORY, 
                                CCM.LOV_TYPE, CCM.TABLE_ID, CCCM.CLASS_ID,CCLM.CLASS_NAME, CCCM.IS_OBSOLETE, CCCM.MULTIPLE_LOV, COCL.O_C_LINK_ID, 
                                COCL.OBJ_TYPE_ID, COCL.OBJ_TYPE, COCL.IS_MODIFIED,
                                CASE WHEN CSU.CAN_ADD IS NULL THEN CASE WHEN CSG.CAN_ADD IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_ADD > 0 THEN 1 ELSE 0 END ) END ELSE (CASE WHEN CSU.CAN_ADD > 0 THEN 1 ELSE 0 END ) END CAN_ADD,
                                CASE WHEN CSU.CAN_MODIFY IS NULL THEN CASE WHEN CSG.CAN_MODIFY IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_MODIFY > 0 THEN 1 ELSE 0 END) END ELSE (CASE WHEN CSU.CAN_MODIFY > 0 THEN 1 ELSE 0 END ) END CAN_MODIFY,
                                CASE WHEN CSU.CAN_VIEW IS NULL THEN CASE WHEN CSG.CAN_VIEW IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_VIEW > 0 THEN 1 ELSE 0 END) END ELSE (CASE WHEN CSU.CAN_VIEW > 0 THEN 1 ELSE 0 END ) END CAN_VIEW,
                                CCM.DEFAULT_VALUE AS CHAR_VALUE, CCM.DEFAULT_VALUE,0 AS CUST_EXISTS, CCM.FIELD_NAME AS CHAR_FIELD_NAME
                                FROM CUSTOM_CHAR_MSTR CCM 
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID 
                                INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCLM.CLASS_ID = CCCM.CLASS_ID
                                INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON CCCM.CLASS_ID = COCL.CLASS_ID
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.CHAR_ID = CCM.CHAR_ID AND COL.OBJECT_TYPE=COCL.FIELD_OBJECT_TYPE
                                LEFT JOIN CUSTOM_CHAR_SEC_USER CSU ON CCM.CHAR_ID = CSU.CHAR_ID AND 
                                COCL.O_C_LINK_ID = CSU.O_C_LINK_ID AND CSU.LOGIN_NAME = '{2}'
                                LEFT JOIN (SELECT CSG1.CHAR_ID, CSG1.O_C_LINK_ID, SUM(CSG1.CAN_ADD) CAN_ADD, SUM(CSG1.CAN_MODIFY) CAN_MODIFY, SUM(CSG1.CAN_VIEW) CAN_VIEW FROM CUSTOM_CHAR_SEC_USER_GRP CSG1 	
                                INNER JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = CSG1.USER_GROUP_ID AND UIG.LOGIN_NAME = '{2}' GROUP BY CSG1.CHAR_ID, CSG1.O_C_LINK_ID) CSG 
                                ON CSG.CHAR_ID = CCM.CHAR_ID AND CSG.O_C_LINK_ID = COCL.O_C_LINK_ID
                                WHERE COCL.OBJ_TYPE = {0} AND COCL.OBJ_TYPE_ID = {1}";
                        break;

                    case 5: // getting query to evaluate custom table exists for add & update
                        strResult = @"";
                        break;

                    case 6: // checking object exists in the latest revision table or not
                        // Selects every column of table {2} for object {0}/{1}, preceded by a
                        // constant IS_LATEST_REV of 1. There is no revision filter, so all rows of
                        // that object come back, and an empty result means the object has no row
                        // in that table.
                        strResult = @"SELECT 1 AS IS_LATEST_REV,* FROM {2} WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;

                    case 7: // checking object exists in the revision table or not
                        // Same probe narrowed to revision {2}. Because the table name comes last,
                        // the four slots are type, id, revision and table, in that order.
                        strResult = @"SELECT * FROM  {3} WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1} AND OBJECT_REV_NO = {2}";
                        break;

                    case 8: // getting query to evaluate custom table exists for delete
                        strResult = @"";
                        break;

                    case 9: //get custom char custom table field string
                        // Gives the same two-column output as case 2, but the field list is every
                        // distinct field linked to field object type {0}, with no class or link
                        // filter. It therefore covers every characteristic that has a field for
                        // that type.
                        strResult = @" SELECT  STUFF((SELECT ',' +'ISNULL(CONVERT(NVARCHAR(4000) ,'+ITEM+'),'') AS '+ITEM FROM fnGetCustomTableAsString(CHAR_FIELD,',') 
                                FOR XML PATH('')),1,1,'') CHAR_FIELD_CONVERTED,CHAR_FIELD
                                FROM 
                                (
	                                SELECT      STUFF((SELECT DISTINCT  ',' + COL.FIELD_NAME 
		                                        FROM  CUSTOM_OBJECT_TYPE_CHAR_LINK COL WHERE  COL.OBJECT_TYPE={0}   
                                    FOR XML PATH ('')),1,1,'') AS CHAR_FIELD
                                )FIELD_DATA";
                        break;



                    case 10: //update latest rev status in current contextual table
                        // Stacks the rows for object {0}/{1} revision {2}: rows from table {4}
                        // flagged IS_LATEST_REV 1 and rows from table {5} flagged 0, each with
                        // column list {3}. UNION ALL keeps both copies when a revision sits in
                        // both tables, and the flag tells them apart.
                        strResult = @"SELECT 1 AS IS_LATEST_REV, OBJECT_TYPE, OBJECT_ID, OBJECT_REV_NO, {3} 
                                FROM {4} WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1} AND OBJECT_REV_NO = {2}
                                UNION ALL
                                SELECT 0 AS IS_LATEST_REV, OBJECT_TYPE, OBJECT_ID, OBJECT_REV_NO, {3} 
                                FROM {5} WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1} AND OBJECT_REV_NO = {2}";
                        break;
                    case 11: //Getting character IDs with in workflow source stage
                        // Returns the fields that workflow team {2} sets at source stage {1} for
                        // classes linked to type id {0}. The last test lets a rule whose
                        // DESTINATION_STAGE_ID is NULL or -1 match any target. With NULL and {3} =
                        // 40, the CASE yields 40 and 40 = 40 holds. A rule with destination 30
                        // matches only when {3} is 30.
                        strResult = @"SELECT DISTINCT CWL.CHAR_ID,COL.FIELD_NAME,CWL.IS_MANDATORY,CWL.CLASS_ID ,CCM.FIELD_NAME AS CHAR_FIELD_NAME
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK CTCL 
	                            INNER JOIN	CUSTOM_CLASS_WORKFLOW_LINK CWL ON CWL.O_C_LINK_ID = CTCL.O_C_LINK_ID
	                            INNER JOIN  CUSTOM_CHAR_MSTR CCM ON CWL.CHAR_ID = CCM.CHAR_ID
	                            INNER JOIN  WF_TEAM_MST WTM ON WTM.WF_TEAM_ID = CWL.WF_TEAM_ID
	                            INNER JOIN  WF_STAGE_DET WSD ON WSD.WF_ID = WTM.WF_ID 
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=CTCL.FIELD_OBJECT_TYPE AND CCM.CHAR_ID=COL.CHAR_ID
				                WHERE CTCL.OBJ_TYPE_ID = {0} AND WSD.STAGE_ID = {1} AND CWL.SOURCE_STAGE_ID = {1} 
                                AND CWL.WF_TEAM_ID = {2} AND CASE WHEN ISNULL(CWL.DESTINATION_STAGE_ID,-1) =-1 THEN {3} ELSE DESTINATION_STAGE_ID END = {3}";
                        break;

                    case 12: //Getting character IDs with in workflow source stage for ALL
                        // Same rule lookup as case 11, but keyed by workflow {2} through CWL.WF_ID
                        // instead of by team, and without DISTINCT, so a rule reached by several
                        // joined rows comes back once per row.
                        strResult = @"SELECT CWL.CHAR_ID,COL.FIELD_NAME,CWL.IS_MANDATORY,CWL.CLASS_ID ,CCM.FIELD_NAME AS CHAR_FIELD_NAME
				                FROM CUSTOM_OBJ_TYPE_CLASS_LINK CTCL 
	                            INNER JOIN	CUSTOM_CLASS_WORKFLOW_LINK CWL ON CWL.O_C_LINK_ID = CTCL.O_C_LINK_ID
	                            INNER JOIN  CUSTOM_CHAR_MSTR CCM ON CWL.CHAR_ID = CCM.CHAR_ID	
	                            INNER JOIN  WF_STAGE_DET WSD ON WSD.WF_ID = CWL.WF_ID
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=CTCL.FIELD_OBJECT_TYPE AND CCM.CHAR_ID=COL.CHAR_ID
				                WHERE CTCL.OBJ_TYPE_ID = {0} AND WSD.STAGE_ID = {1} AND CWL.SOURCE_STAGE_ID = {1} 
                                AND CWL.WF_ID = {2} AND CASE WHEN ISNULL(CWL.DESTINATION_STAGE_ID,-1) = -1 THEN {3} ELSE DESTINATION_STAGE_ID END = {3}";
                        break;

                    case 13: //FIELD NAMES LIST
                        // Lists every distinct field name linked to the Document object type as
                        // one comma-separated CHAR_LIST. The enum value is concatenated into the
                        // text on each call, so this case has no slots. With no linked fields,
                        // STUFF over the empty concatenation yields NULL.
                        strResult = @"SELECT STUFF( (SELECT DISTINCT ',' + FIELD_NAME  
                         FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE OBJECT_TYPE=" + (int)objCustomGenealogy.Document + " FOR XML PATH('')),1,1,'') AS CHAR_LIST";
                        break;

                    case 14: //getting query to evaluate custom table exists for add & update
                        // Returns the same columns as case 1, limited to mandatory, non-obsolete
                        // characteristics of link {0}/{1}, with no field-name filter.
                        strResult = @"SELECT CCM.CHAR_ID, CCM.CHAR_NAME, COL.FIELD_NAME, CCM.DATA_TYPE, CCM.FIELD_SIZE, CCM.DECIMAL_SIZE, CCCM.IS_MANDATORY, 
                                CCM.LOV_TYPE, CCM.DEFAULT_VALUE, CCM.TABLE_ID, CCCM.CLASS_ID, CCCM.IS_OBSOLETE, CCCM.MULTIPLE_LOV, COCL.O_C_LINK_ID, 
                                COCL.OBJ_TYPE_ID, COCL.OBJ_TYPE, COCL.IS_MODIFIED 
                                FROM CUSTOM_CHAR_MSTR CCM 
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID 
                                INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON CCCM.CLASS_ID = COCL.CLASS_ID
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=COCL.FIELD_OBJECT_TYPE AND CCCM.CHAR_ID=COL.CHAR_ID
                                WHERE  COCL.OBJ_TYPE = {0}  AND COCL.OBJ_TYPE_ID = {1} AND CCCM.IS_MANDATORY = 1 AND IS_OBSOLETE = 0";
                        break;

                    case 15: // Fabric Generation
                        // Returns id and field name for the non-obsolete characteristics of link
                        // {0}/{1} whose class entry has INHERIT_ON_REVISE 0; entries flagged 1 are
                        // left out.
                        strResult = @"SELECT CCCM.CHAR_ID,COL.FIELD_NAME FROM CUSTOM_OBJ_TYPE_CLASS_LINK COTCL 
                                INNER JOIN CUSTOM_CLASS_MSTR CCM ON CCM.CLASS_ID = COTCL.CLASS_ID 
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCCM.CLASS_ID = CCM.CLASS_ID 
                                INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID = CCCM.CHAR_ID
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=COTCL.FIELD_OBJECT_TYPE AND CCCM.CHAR_ID=COL.CHAR_ID	
                                WHERE COTCL.OBJ_TYPE = {0} AND COTCL.OBJ_TYPE_ID = {1}  
                                AND CCCM.IS_OBSOLETE = 0 AND CCCM.INHERIT_ON_REVISE = 0";
                        break;

                    case 16: // for generating char list separated with OR for two update
                        // Builds one CHAR_LIST of OR-joined IS NULL tests over the mandatory,
                        // non-obsolete fields of link {0}/{1}. Each item is 'OR  ' + name + '  IS
                        // NULL ', and STUFF(...,1,2,'') strips the first two characters. Fields A
                        // and B therefore give '  A  IS NULL OR  B  IS NULL '. With no matching
                        // fields the result is NULL.
                        strResult = @"SELECT STUFF((SELECT DISTINCT  'OR  ' + COL.FIELD_NAME +'  IS NULL '
                                FROM CUSTOM_CHAR_MSTR CCM 
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID 
                                INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON CCCM.CLASS_ID = COCL.CLASS_ID
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE = COCL.FIELD_OBJECT_TYPE AND  CCM.CHAR_ID=COL.CHAR_ID
                                WHERE  COCL.OBJ_TYPE = {0}  AND COCL.OBJ_TYPE_ID = {1} AND CCCM.IS_MANDATORY = 1 AND IS_OBSOLETE = 0 FOR XML PATH('')),1,2,'')  AS CHAR_LIST ";
                        break;
                    case 17: // for getting two variable for update mandatory field list
                        // Counts the rows of object {2}/{1} revision {3} that satisfy condition
                        // {0}, once in table {4} and once in table {5}, then sums the counts. {0}
                        // is wrapped in parentheses so that an OR list of the shape case 16 builds
                        // cannot mix with the AND filters. Here {2} is the type and {1} the id,
                        // the reverse of cases 6 and 7.
                        strResult = @"SELECT SUM(COUNT) COUNT FROM 
                                (SELECT COUNT(1) AS COUNT FROM {4} WHERE ( {0} ) AND OBJECT_TYPE = {2} AND OBJECT_ID ={1}  AND OBJECT_REV_NO ={3}
                                 UNION
                                 SELECT COUNT(1) AS COUNT FROM {5} WHERE ( {0} ) AND OBJECT_TYPE = {2}  AND OBJECT_ID ={1} AND OBJECT_REV_NO ={3}) D";
                        break;
                    case 18: // Multiple LOV VALUES
                        // Joins the display texts of every LOV chosen for characteristic {0} on
                        // object {1} of type {2}, ordered by LOV_VALUE, into one comma list. The
                        // TYPE directive plus .value(..., 'nvarchar(max)') reads the text back out
                        // of the XML. Characters such as & and < therefore come back as typed,
                        // whereas plain FOR XML PATH('') would leave them as &amp; and &lt;.
                        strResult = @"SELECT STUFF((SELECT ',' + CLM.LOV_DISPLAY FROM CUSTOM_OBJECT_CHAR_LOV_VALUES COCL INNER JOIN CUSTOM_LOV_MSTR CLM
                                ON COCL.LOV_ID = CLM.LOV_ID AND COCL.CHAR_ID = CLM.CHAR_ID 
                                WHERE COCL.CHAR_ID = {0} AND COCL.OBJECT_ID = {1} AND COCL.OBJECT_TYPE = {2}  
                                ORDER BY CLM.LOV_VALUE FOR XML PATH (''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'') AS LOV_VALUES";
                        break;

                    case 19: //FIELD NAMES LIST contextual table name
                        // Same comma list as case 13, but for field object type {0} and read
                        // through .value, so the names come back unescaped.
                        strResult = @"SELECT	STUFF( (SELECT DISTINCT ',' + COL.FIELD_NAME  
		                                                FROM	CUSTOM_OBJECT_TYPE_CHAR_LINK COL 
                                                WHERE	COL.OBJECT_TYPE = {0}
                                                FOR		XML PATH(''), root('sWrench'), type).value('/sWrench[1]','nvarchar(max)'),1,1,'') AS CHAR_LIST";
                        break;
                    case 20: // change contextual table name to custom view name
                        // Returns the LOV rows of characteristic {3} on object {0} revision {1},
                        // type {2}, from both the current and the revision LOV tables. UNION ALL
                        // keeps both sources, so a revision stored in both tables lists each LOV
                        // twice.
                        strResult = @"SELECT	COCLV.OBJECT_ID,COCLV.OBJECT_TYPE,COCLV.CHAR_ID,COL.FIELD_NAME,CLM.LOV_VALUE,COCLV.LOV_ID  
                               FROM	CUSTOM_OBJECT_CHAR_LOV_VALUES COCLV 
	                           INNER JOIN	CUSTOM_LOV_MSTR CLM  
		                   ON	COCLV.LOV_ID = CLM.LOV_ID AND COCLV.CHAR_ID = CLM.CHAR_ID 
	                           INNER JOIN	CUSTOM_CHAR_MSTR CCM  
		                   ON	CCM.CHAR_ID = COCLV.CHAR_ID
                               INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=COCLV.OBJECT_TYPE AND CCM.CHAR_ID=COL.CHAR_ID 
                               WHERE	COCLV.OBJECT_ID = {0}  
		                       AND COCLV.OBJECT_REV_NO = {1} 
		                       AND COCLV.OBJECT_TYPE = {2}  
		                       AND COCLV.CHAR_ID = {3} 
                               UNION ALL 
                               SELECT	COCLV.OBJECT_ID,COCLV.OBJECT_TYPE,COCLV.CHAR_ID,COL.FIELD_NAME,CLM.LOV_VALUE,COCLV.LOV_ID   
                               FROM	CUSTOM_OBJECT_CHAR_LOV_VALUES_REV COCLV 
	                           INNER JOIN	CUSTOM_LOV_MSTR CLM  
		                   ON	COCLV.LOV_ID = CLM.LOV_ID AND COCLV.CHAR_ID = CLM.CHAR_ID 
	                           INNER JOIN	CUSTOM_CHAR_MSTR CCM  
		                   ON	CCM.CHAR_ID = COCLV.CHAR_ID 
                               INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=COCLV.OBJECT_TYPE AND CCM.CHAR_ID=COL.CHAR_ID 
                               WHERE	COCLV.OBJECT_ID = {0}  
		                       AND COCLV.OBJECT_REV_NO = {1} 
                               AND COCLV.OBJECT_TYPE = {2}  
		                       AND COCLV.CHAR_ID = {3}";
                        break;

                    case 21: // LIST NO OF CHAR FROM CUSTOM_CHAR_MSTR OTHER THAN FOR THE CLASS OR FOR EXCLUDING PARTICULAR CLASS
                        // Lists characteristics of classes linked to object type {0} whose type id
                        // passes the fragment {1}{2}. The two slots are written back to back as an
                        // operator and an operand, such as '=' and '7' for OBJ_TYPE_ID =7, or 'NOT
                        // IN' and ' (3,4)'. IS_MANDATORY falls back to 0 when the class entry has
                        // none.
                        strResult = @"SELECT	 CM.CHAR_NAME, CM.CHAR_ID, CM.DATA_TYPE,CM.FIELD_SIZE
		                                , CM.DECIMAL_SIZE, ISNULL(CLC.IS_MANDATORY,0)IS_MANDATORY, CM.LOV_TYPE
		                                , CM.DEFAULT_VALUE,COL.FIELD_NAME ,CLC.MULTIPLE_LOV,CLM.CLASS_ID,CLM.CLASS_NAME 
                                FROM		
	                                CUSTOM_CHAR_MSTR CM 	
	                                INNER JOIN
	                                CUSTOM_CLASS_CHAR_MSTR CLC 
	                                ON	CLC.CHAR_ID=CM.CHAR_ID
                                    INNER JOIN	CUSTOM_CLASS_MSTR CLM 
	                                ON	CLM.CLASS_ID=CLC.CLASS_ID 
                                    INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON CM.CHAR_ID=COL.CHAR_ID 
	                                WHERE EXISTS 
	                                (
		                                SELECT 1 FROM  CUSTOM_OBJ_TYPE_CLASS_LINK CL WHERE CLASS_ID=CLC.CLASS_ID 
		                                AND CL.OBJ_TYPE = {0} AND COL.OBJECT_TYPE=CL.FIELD_OBJECT_TYPE  AND CL.OBJ_TYPE_ID {1}{2} 
	                                )
                                ORDER BY CHAR_NAME";
                        break;

                    case 22: // CHAR SELECT * FROM MULTIPLE LOV
                        // Lists LOV values per characteristic for classes linked to object type
                        // {0} whose type id passes {1}{2}, limited to fields of field object type
                        // {3}. Each LOV must belong to the same class as the class entry. Sorting
                        // by characteristic id and then value keeps each characteristic's options
                        // together.
                        strResult = @"SELECT	DISTINCT CCM.CHAR_ID,COL.FIELD_NAME, CLM.LOV_VALUE,CLM.LOV_DESCRIPTION,CLM.LOV_ID,CLM.CLASS_ID 
                                    FROM	CUSTOM_CHAR_MSTR CCM
	                                    INNER JOIN	CUSTOM_LOV_MSTR CLM 
	                                    ON			CCM.CHAR_ID = CLM.CHAR_ID
	                                    INNER JOIN	CUSTOM_CLASS_CHAR_MSTR CCCM 
	                                    ON			CCCM.CHAR_ID = CLM.CHAR_ID AND CCCM.CLASS_ID = CLM.CLASS_ID		 
                                        INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON CCM.CHAR_ID=COL.CHAR_ID  AND COL.OBJECT_TYPE={3}   
                                    WHERE
		                            EXISTS 
		                            (
			                            SELECT 1 FROM CUSTOM_OBJ_TYPE_CLASS_LINK  COCL WHERE 	CCCM.CLASS_ID = COCL.CLASS_ID
			                            AND COCL.OBJ_TYPE = {0}  AND COCL.OBJ_TYPE_ID {1}{2}        
		                            )
		                             ORDER BY  CCM.CHAR_ID,CLM.LOV_VALUE";
                        break;

                    case 23: // Find Custom attributes related informartion for Product group

                        // Finds characteristics of classes linked at object type {0} to any
                        // genealogy key used by the WBS rows in {1}. {1} goes inside IN (...), so
                        // it must be a non-empty comma list such as 12,15; an empty slot leaves IN
                        // (), which SQL Server rejects. The field link is matched on OBJ_TYPE, and
                        // IS_MANDATORY comes from the characteristic master.
                        strResult = @"SELECT	 CHAR_NAME, CM.CHAR_ID, CM.DATA_TYPE,CM.FIELD_SIZE
                                        , CM.DECIMAL_SIZE, CM.IS_MANDATORY, CM.LOV_TYPE
                                        , CM.DEFAULT_VALUE,COL.FIELD_NAME ,CLC.MULTIPLE_LOV ,CLM.CLASS_ID,CLM.CLASS_NAME
                                FROM	CUSTOM_OBJ_TYPE_CLASS_LINK CL 
                                    INNER JOIN	CUSTOM_CLASS_CHAR_MSTR CLC 
                                    ON			CL.CLASS_ID=CLC.CLASS_ID 
                                    INNER JOIN	CUSTOM_CHAR_MSTR CM 
                                    ON			CLC.CHAR_ID=CM.CHAR_ID
                                    INNER JOIN	CUSTOM_CLASS_MSTR CLM 
	                                ON			CLM.CLASS_ID=CLC.CLASS_ID
                                    INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=CL.OBJ_TYPE AND CM.CHAR_ID=COL.CHAR_ID  
                                    WHERE 
									EXISTS 
									(
										SELECT 1 FROM WBS_DETAILS WD WHERE WD.GENO_KEY = CL.OBJ_TYPE_ID AND CL.OBJ_TYPE = {0}
										AND WD.WBS_ID IN ({1})
									)
									ORDER BY CHAR_NAME";
                        break;

                    case 24: // CHAR SELECT * FROM MULTIPLE LOV for Product group
                        // LOV counterpart of case 23 for the same WBS list {1}. It has no ORDER
                        // BY, so the row order is not fixed.
                        strResult = @"SELECT	 CCM.CHAR_ID,COL.FIELD_NAME, CLM.LOV_VALUE,CLM.LOV_DESCRIPTION,CLM.LOV_ID,CLM.CLASS_ID 
                                FROM	CUSTOM_CHAR_MSTR CCM
                                    INNER JOIN	CUSTOM_LOV_MSTR CLM 
                                    ON			CCM.CHAR_ID = CLM.CHAR_ID
                                    INNER JOIN	CUSTOM_CLASS_CHAR_MSTR CCCM 
                                    ON			CCCM.CHAR_ID = CLM.CHAR_ID AND CCCM.CLASS_ID = CLM.CLASS_ID	
                                    INNER JOIN	CUSTOM_OBJ_TYPE_CLASS_LINK COCL 
                                    ON			CCCM.CLASS_ID = COCL.CLASS_ID
                                    INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE=COCL.OBJ_TYPE AND CCM.CHAR_ID=COL.CHAR_ID 
                                    WHERE 
									EXISTS 
									(
										SELECT 1 FROM WBS_DETAILS WD WHERE WD.GENO_KEY = COCL.OBJ_TYPE_ID AND COCL.OBJ_TYPE = {0}
										AND WD.WBS_ID IN ({1})
									)";
                        break;

                    case 25: //FIELD NAMES LIST
                        // Comma list of the field names linked to object type {0}. Unlike case 26
                        // it has no DISTINCT, and its column is named FIELDS_LIST.
                        strResult = @"SELECT STUFF((SELECT ',' + FIELD_NAME FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE OBJECT_TYPE = {0}
                        FOR XML PATH('')), 1, 1, '') AS FIELDS_LIST";
                        break;

                    case 26: // FIELD NAMES LIST
                        // Distinct comma list of field names from link rows of object type {0},
                        // reached through the classes linked to that type. With no linked class
                        // the list is NULL.
                        strResult = @"SELECT STUFF((SELECT DISTINCT ',' +   COL.FIELD_NAME FROM CUSTOM_CHAR_MSTR CCM
                                    INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCCM.CHAR_ID = CCM.CHAR_ID
                                    INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COTCL ON COTCL.CLASS_ID = CCCM.CLASS_ID
                                    INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE = COTCL.OBJ_TYPE	
                                    WHERE COTCL.OBJ_TYPE = {0}  
                                    FOR XML PATH('')), 1, 1, '' ) AS FIELDS_LIST ";
                        break;

                    case 27: // get custom char value from table
                        // Reads the column expression {0}, aliased CHAR_VALUE, from table {3} for
                        // object {2}/{1}. There is no revision filter, so every revision row of
                        // that object comes back.
                        strResult = @"SELECT		{0} AS CHAR_VALUE
                                FROM		{3}  
                                WHERE		OBJECT_TYPE = {2} AND OBJECT_ID = {1}";
                        break;

                    case 28: // checking is single column being used as lov
                        // Returns LOV_TYPE and DATA_TYPE for one characteristic; an empty result
                        // means id {0} does not exist.
                        strResult = @"SELECT		LOV_TYPE, DATA_TYPE 
                                FROM		CUSTOM_CHAR_MSTR 
                                WHERE		CHAR_ID = {0}";
                        break;

                    case 29: // checking custom char LOV is used in the order
                        // Always returns exactly one row. CNT is 1 when some LOV of characteristic
                        // {1}, in a class linked to {2}/{3}, is recorded in CUSTOM_PROJECT_LOV for
                        // order {0}, and 0 otherwise, so the result is never empty.
                        strResult = @"IF EXISTS (SELECT 1 
                                FROM CUSTOM_LOV_MSTR CLM 
                                INNER JOIN CUSTOM_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID=CLM.CHAR_ID   
                                INNER JOIN CUSTOM_CLASS_MSTR CCM ON CCM.CLASS_ID=CLM.CLASS_ID  
                                INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON COCL.CLASS_ID=CLM.CLASS_ID 
                                INNER JOIN CUSTOM_PROJECT_LOV CPV on CPV.LOV_ID=CLM.LOV_ID AND CPV.ORDER_ID={0} 
                                WHERE  CUSTOM_CHAR_MSTR.CHAR_ID = {1} AND COCL.OBJ_TYPE_ID={2} AND  COCL.OBJ_TYPE ={3} ) SELECT 1 AS CNT ELSE SELECT 0 AS CNT ";
                        break;
                    case 30: // checking is custom char is available in the selected class and not to be obsolete
                        // Returns class-entry flags and type details for characteristic {1} in
                        // classes linked to {0}/{2}. An empty result means the characteristic is
                        // in no class on that link; IS_OBSOLETE marks an entry that exists but is
                        // retired.
                        strResult = @"SELECT		CCM.CLASS_ID,CCM.CHAR_ID,CCM.IS_OBSOLETE,CCM.MULTIPLE_LOV,CCM.IS_MANDATORY,CM.LOV_TYPE, CM.DATA_TYPE 
                                FROM        CUSTOM_CLASS_CHAR_MSTR  CCM 
                                INNER JOIN	CUSTOM_OBJ_TYPE_CLASS_LINK  COCL ON COCL.CLASS_ID=CCM.CLASS_ID 
                                INNER JOIN	CUSTOM_CHAR_MSTR CM ON CCM.CHAR_ID = CM.CHAR_ID
                                WHERE		COCL.OBJ_TYPE = {0} AND CCM.CHAR_ID = {1} 
			                                AND COCL.OBJ_TYPE_ID = {2}";
                        break;

                    case 31: // Getting custom char LOV values in case of lov type of custom char only
                        // Returns the LOV values and ids stored for characteristic {2} on object
                        // {0} of type {1}. Every revision held in the current LOV table is
                        // included.
                        strResult = @"SELECT		CLM.LOV_VALUE CHAR_VALUE,CLM.LOV_ID 
                                FROM		CUSTOM_OBJECT_CHAR_LOV_VALUES COCL
                                INNER JOIN	CUSTOM_LOV_MSTR CLM
                                        ON	COCL.LOV_ID = CLM.LOV_ID AND COCL.CHAR_ID = CLM.CHAR_ID
                                WHERE		OBJECT_ID = {0} AND OBJECT_TYPE = {1} AND COCL.CHAR_ID = {2}";
                        break;

                    case 32: // get custom char value from weekly co-log char  details
                        // Builds the column name from {0}, so 5 gives CHAR_5_000, and reads that
                        // column from table {3} for object {2}/{1}.
                        strResult = @"SELECT		CHAR_{0}_000 AS CHAR_VALUE
                                FROM		{3} COCD
                                WHERE		OBJECT_TYPE = {2} AND OBJECT_ID = {1}";
                        break;

                    case 33: // Get all content fields related to a path
                        // Returns one row per non-obsolete field of the classes linked to {0}/{1},
                        // each tagged with CAST({2} AS INT) as PROCESS_ID and carrying the default
                        // value, or '' when there is none. {2} must therefore be something SQL
                        // Server can cast to INT, such as 42 or '42'.
                        strResult = @"SELECT	CAST({2} AS INT) AS PROCESS_ID , COL.FIELD_NAME CHAR_FIELD, 
		                        ISNULL(CCM.DEFAULT_VALUE,'') AS CHAR_VALUE
                                FROM CUSTOM_CHAR_MSTR CCM 
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID   
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE={3} AND CCM.CHAR_ID=COL.CHAR_ID       
                                WHERE EXISTS 
		                        (
			                        SELECT 1 FROM CUSTOM_OBJ_TYPE_CLASS_LINK COCL 
			                        WHERE  CCCM.CLASS_ID = COCL.CLASS_ID 
			                        AND COCL.OBJ_TYPE_ID = {0} 
			                        AND COCL.OBJ_TYPE = {1}
		                        )
		                        AND IS_OBSOLETE = 0";
                        break;

                    case 34: // CHAR SELECT * FROM MULTIPLE LOV
                        // Same LOV listing as case 22, but for every class linked to object type
                        // {0} with no type-id filter, and with fields taken from field object type
                        // {1}.
                        strResult = @"SELECT		CCM.CHAR_ID, COL.FIELD_NAME, CLM.LOV_VALUE, CLM.LOV_DESCRIPTION, CLM.LOV_ID, CLM.CLASS_ID 
                                FROM		CUSTOM_CHAR_MSTR CCM
			                                INNER JOIN	CUSTOM_LOV_MSTR CLM 
			                                ON	CCM.CHAR_ID = CLM.CHAR_ID
			                                INNER JOIN	CUSTOM_CLASS_CHAR_MSTR CCCM 
			                                ON	CCCM.CHAR_ID = CLM.CHAR_ID AND CCCM.CLASS_ID = CLM.CLASS_ID	
                                            INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.OBJECT_TYPE={1} AND CCM.CHAR_ID=COL.CHAR_ID 
			                                WHERE EXISTS 
			                                (
				                                SELECT	1 FROM	CUSTOM_OBJ_TYPE_CLASS_LINK COCL 
				                                WHERE	COCL.OBJ_TYPE = {0}
						                                AND CCCM.CLASS_ID = COCL.CLASS_ID 
			                                )  
			                                ORDER BY	CCM.CHAR_ID,CLM.LOV_VALUE";
                        break;

                    // The CROSS APPLY maps the run's OBJECT_TYPE code to a genealogy key, a
                    // revision and a numeric type. 'DOC' reads DOC_INFO as type 0, 'TSK' reads
                    // WBS_DETAILS as 1, 'PRT' reads PART_MASTER as 2, and 'BOM' reads BOM_HDR with
                    // BOM_USAGE_ID as 8. A run with any other code yields nothing, so CROSS APPLY
                    // drops it. WF_STAGE_VISIBLE is 1 only when a workflow-link row matched, and
                    // IS_MANDATORY_WF is then that row's flag.
                    case 35:
                        // Loads the characteristics due at a workflow step: rows of
                        // WF_RUN_STAGE_STATUS with routing {0} and status {1}, joined to their run
                        // and team. Login {2} gives the rights, folded to 0 or 1 as in case 4. The
                        // workflow link matches by team or by workflow. {3} is appended as written
                        // after the WHERE, so it must be empty or begin with AND.
                        strResult = @"SELECT DISTINCT CCM.CHAR_ID, CCM.CHAR_NAME, COL.FIELD_NAME, CCM.DATA_TYPE, CCM.FIELD_SIZE, CCM.DECIMAL_SIZE, --CCCM.IS_MANDATORY, 
	                            CCM.LOV_TYPE, CCM.TABLE_ID, CCCM.CLASS_ID,CCLM.CLASS_NAME, CCCM.IS_OBSOLETE, CCCM.MULTIPLE_LOV, CTCL.O_C_LINK_ID, 
	                            CTCL.OBJ_TYPE_ID, CTCL.OBJ_TYPE, CTCL.IS_MODIFIED,
	                            CASE WHEN CSU.CAN_ADD IS NULL THEN CASE WHEN CSG.CAN_ADD IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_ADD > 0 THEN 1 ELSE 0 END ) END 
		                            ELSE (CASE WHEN CSU.CAN_ADD > 0 THEN 1 ELSE 0 END ) END CAN_ADD,
	                            CASE WHEN CSU.CAN_MODIFY IS NULL THEN CASE WHEN CSG.CAN_MODIFY IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_MODIFY > 0 THEN 1 ELSE 0 END) END 
		                            ELSE (CASE WHEN CSU.CAN_MODIFY > 0 THEN 1 ELSE 0 END ) END CAN_MODIFY,
	                            CASE WHEN CSU.CAN_VIEW IS NULL THEN CASE WHEN CSG.CAN_VIEW IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_VIEW > 0 THEN 1 ELSE 0 END) END 
		                            ELSE (CASE WHEN CSU.CAN_VIEW > 0 THEN 1 ELSE 0 END ) END CAN_VIEW,
	                            CCM.DEFAULT_VALUE AS CHAR_VALUE, CCM.DEFAULT_VALUE,0 AS CUST_EXISTS,WTM.WF_ID, WR.WF_TEAM_ID, WRSS.STAGE_ID,
                                ISNULL(CCCM.IS_MANDATORY,0) IS_MANDATORY_CCCM, ISNULL(CWL.IS_MANDATORY,0) IS_MANDATORY_WF, 
								CASE WHEN CWL.IS_MANDATORY IS NULL THEN 0 ELSE 1 END WF_STAGE_VISIBLE
	
	                            FROM WF_RUN_STAGE_STATUS WRSS 
	                            INNER JOIN WF_RUN WR ON WR.RUN_ID=WRSS.RUN_ID
	                            INNER JOIN WF_TEAM_MST WTM ON WTM.WF_TEAM_ID=WR.WF_TEAM_ID
	                            CROSS APPLY   ( SELECT TOP 1 * FROM(SELECT TOP 1 GENO_KEY AS OBJ_TYPE_ID, INT_REV_NO , 0 AS OBJ_TYPE
						                            FROM DOC_INFO WHERE IDOC_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'DOC'
					                            UNION
					                            SELECT GENO_KEY AS OBJ_TYPE_ID, TASK_REVNO AS INT_REV_NO , 1 AS OBJ_TYPE
						                            FROM WBS_DETAILS WD   
                                                    INNER JOIN WBS_HEADER WH  ON WH.WBS_ID = WD.WBS_ID
						                            WHERE WD.TASK_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'TSK'
					                            UNION
					                            SELECT GENO_KEY AS OBJ_TYPE_ID, INT_REV_NO , 2 AS OBJ_TYPE
						                            FROM PART_MASTER
						                            WHERE PART_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'PRT'
					                            UNION
					                            SELECT BOM_USAGE_ID AS OBJ_TYPE_ID, INT_REV_NO , 8 AS OBJ_TYPE
						                            FROM BOM_HDR
						                            WHERE BOM_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'BOM') A
		                            ) OBJECT_DETAILS
	                            INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CTCL ON CTCL.OBJ_TYPE = OBJECT_DETAILS.OBJ_TYPE AND CTCL.OBJ_TYPE_ID = OBJECT_DETAILS.OBJ_TYPE_ID
	                            INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON  CTCL.CLASS_ID = CCCM.CLASS_ID
	                            INNER JOIN  CUSTOM_CHAR_MSTR CCM ON CCCM.CHAR_ID = CCM.CHAR_ID
	                            INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCLM.CLASS_ID = CCCM.CLASS_ID
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON CCM.CHAR_ID=COL.CHAR_ID AND COL.OBJECT_TYPE=CTCL.FIELD_OBJECT_TYPE
	                            LEFT JOIN	CUSTOM_CLASS_WORKFLOW_LINK CWL ON CWL.O_C_LINK_ID = CTCL.O_C_LINK_ID AND CWL.CLASS_ID = CTCL.CLASS_ID AND 
		                            CWL.CHAR_ID = CCM.CHAR_ID  AND CWL.SOURCE_STAGE_ID = WRSS.STAGE_ID AND ( CWL.WF_TEAM_ID = WTM.WF_TEAM_ID or CWL.WF_ID = WTM.WF_ID)
	                            LEFT JOIN CUSTOM_CHAR_SEC_USER CSU ON CCM.CHAR_ID = CSU.CHAR_ID AND 
	                            CTCL.O_C_LINK_ID = CSU.O_C_LINK_ID AND CSU.LOGIN_NAME = '{2}'
	                            LEFT JOIN (SELECT CSG1.CHAR_ID, CSG1.O_C_LINK_ID, SUM(CSG1.CAN_ADD) CAN_ADD, SUM(CSG1.CAN_MODIFY) CAN_MODIFY, SUM(CSG1.CAN_VIEW) CAN_VIEW 
			                            FROM CUSTOM_CHAR_SEC_USER_GRP CSG1 	
			                            INNER JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = CSG1.USER_GROUP_ID AND UIG.LOGIN_NAME = '{2}'
			                            GROUP BY CSG1.CHAR_ID, CSG1.O_C_LINK_ID
			                            ) CSG 
	                            ON CSG.CHAR_ID = CCM.CHAR_ID AND CSG.O_C_LINK_ID = CTCL.O_C_LINK_ID
                                WHERE WRSS.STATUS = {1} AND WRSS.ROUTING_ID = {0} {3}";
                        break;
                    case 36:
                        // Same as case 35, but without the {3} tail, with the workflow link
                        // matched by team only, and with FIELD_NAME taken from the characteristic
                        // master instead of the field link.
                        strResult = @"SELECT DISTINCT CCM.CHAR_ID, CCM.CHAR_NAME, CCM.FIELD_NAME, CCM.DATA_TYPE, CCM.FIELD_SIZE, CCM.DECIMAL_SIZE, --CCCM.IS_MANDATORY, 
	                            CCM.LOV_TYPE, CCM.TABLE_ID, CCCM.CLASS_ID,CCLM.CLASS_NAME, CCCM.IS_OBSOLETE, CCCM.MULTIPLE_LOV, CTCL.O_C_LINK_ID, 
	                            CTCL.OBJ_TYPE_ID, CTCL.OBJ_TYPE, CTCL.IS_MODIFIED,
	                            CASE WHEN CSU.CAN_ADD IS NULL THEN CASE WHEN CSG.CAN_ADD IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_ADD > 0 THEN 1 ELSE 0 END ) END 
		                            ELSE (CASE WHEN CSU.CAN_ADD > 0 THEN 1 ELSE 0 END ) END CAN_ADD,
	                            CASE WHEN CSU.CAN_MODIFY IS NULL THEN CASE WHEN CSG.CAN_MODIFY IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_MODIFY > 0 THEN 1 ELSE 0 END) END 
		                            ELSE (CASE WHEN CSU.CAN_MODIFY > 0 THEN 1 ELSE 0 END ) END CAN_MODIFY,
	                            CASE WHEN CSU.CAN_VIEW IS NULL THEN CASE WHEN CSG.CAN_VIEW IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_VIEW > 0 THEN 1 ELSE 0 END) END 
		                            ELSE (CASE WHEN CSU.CAN_VIEW > 0 THEN 1 ELSE 0 END ) END CAN_VIEW,
	                            CCM.DEFAULT_VALUE AS CHAR_VALUE, CCM.DEFAULT_VALUE,0 AS CUST_EXISTS,WTM.WF_ID, WR.WF_TEAM_ID, WRSS.STAGE_ID, 
                                ISNULL(CCCM.IS_MANDATORY,0) IS_MANDATORY_CCCM, ISNULL(CWL.IS_MANDATORY,0) IS_MANDATORY_WF, 
								CASE WHEN CWL.IS_MANDATORY IS NULL THEN 0 ELSE 1 END WF_STAGE_VISIBLE
	
	                            FROM WF_RUN_STAGE_STATUS WRSS 
	                            INNER JOIN WF_RUN WR ON WR.RUN_ID=WRSS.RUN_ID
	                            INNER JOIN WF_TEAM_MST WTM ON WTM.WF_TEAM_ID=WR.WF_TEAM_ID
	                            CROSS APPLY   ( SELECT TOP 1 * FROM(SELECT TOP 1 GENO_KEY AS OBJ_TYPE_ID, INT_REV_NO , 0 AS OBJ_TYPE
						                            FROM DOC_INFO WHERE IDOC_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'DOC'
					                            UNION
					                            SELECT GENO_KEY AS OBJ_TYPE_ID, TASK_REVNO AS INT_REV_NO , 1 AS OBJ_TYPE
						                            FROM WBS_DETAILS WD   
                                                    INNER JOIN WBS_HEADER WH  ON WH.WBS_ID = WD.WBS_ID
						                            WHERE WD.TASK_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'TSK'
					                            UNION
					                            SELECT GENO_KEY AS OBJ_TYPE_ID, INT_REV_NO , 2 AS OBJ_TYPE
						                            FROM PART_MASTER
						                            WHERE PART_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'PRT'
					                            UNION
					                            SELECT BOM_USAGE_ID AS OBJ_TYPE_ID, INT_REV_NO , 8 AS OBJ_TYPE
						                            FROM BOM_HDR
						                            WHERE BOM_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'BOM') A
		                            ) OBJECT_DETAILS
	                            INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CTCL ON CTCL.OBJ_TYPE = OBJECT_DETAILS.OBJ_TYPE AND CTCL.OBJ_TYPE_ID = OBJECT_DETAILS.OBJ_TYPE_ID
	                            INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON  CTCL.CLASS_ID = CCCM.CLASS_ID
	                            INNER JOIN  CUSTOM_CHAR_MSTR CCM ON CCCM.CHAR_ID = CCM.CHAR_ID
	                            INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCLM.CLASS_ID = CCCM.CLASS_ID
	                            INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON CCM.CHAR_ID=COL.CHAR_ID AND COL.OBJECT_TYPE=CTCL.FIELD_OBJECT_TYPE                          
                                LEFT JOIN	CUSTOM_CLASS_WORKFLOW_LINK CWL ON CWL.O_C_LINK_ID = CTCL.O_C_LINK_ID AND CWL.CLASS_ID = CTCL.CLASS_ID AND 
		                            CWL.CHAR_ID = CCM.CHAR_ID  AND CWL.SOURCE_STAGE_ID = WRSS.STAGE_ID AND CWL.WF_TEAM_ID = WTM.WF_TEAM_ID
	                            LEFT JOIN CUSTOM_CHAR_SEC_USER CSU ON CCM.CHAR_ID = CSU.CHAR_ID AND 
	                            CTCL.O_C_LINK_ID = CSU.O_C_LINK_ID AND CSU.LOGIN_NAME = '{2}'
	                            LEFT JOIN (SELECT CSG1.CHAR_ID, CSG1.O_C_LINK_ID, SUM(CSG1.CAN_ADD) CAN_ADD, SUM(CSG1.CAN_MODIFY) CAN_MODIFY, SUM(CSG1.CAN_VIEW) CAN_VIEW 
			                            FROM CUSTOM_CHAR_SEC_USER_GRP CSG1 	
			                            INNER JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = CSG1.USER_GROUP_ID AND UIG.LOGIN_NAME = '{2}'
			                            GROUP BY CSG1.CHAR_ID, CSG1.O_C_LINK_ID
			                            ) CSG 
	                            ON CSG.CHAR_ID = CCM.CHAR_ID AND CSG.O_C_LINK_ID = CTCL.O_C_LINK_ID
                                WHERE WRSS.STATUS = {1} AND WRSS.ROUTING_ID = {0} ";
                        break;
                    case 37:
                        // Same as case 36, but the workflow link is matched by workflow id instead
                        // of by team.
                        strResult = @"SELECT DISTINCT CCM.CHAR_ID, CCM.CHAR_NAME, COL.FIELD_NAME, CCM.DATA_TYPE, CCM.FIELD_SIZE, CCM.DECIMAL_SIZE, --CCCM.IS_MANDATORY, 
	                            CCM.LOV_TYPE, CCM.TABLE_ID, CCCM.CLASS_ID,CCLM.CLASS_NAME, CCCM.IS_OBSOLETE, CCCM.MULTIPLE_LOV, CTCL.O_C_LINK_ID, 
	                            CTCL.OBJ_TYPE_ID, CTCL.OBJ_TYPE, CTCL.IS_MODIFIED,
	                            CASE WHEN CSU.CAN_ADD IS NULL THEN CASE WHEN CSG.CAN_ADD IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_ADD > 0 THEN 1 ELSE 0 END ) END 
		                            ELSE (CASE WHEN CSU.CAN_ADD > 0 THEN 1 ELSE 0 END ) END CAN_ADD,
	                            CASE WHEN CSU.CAN_MODIFY IS NULL THEN CASE WHEN CSG.CAN_MODIFY IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_MODIFY > 0 THEN 1 ELSE 0 END) END 
		                            ELSE (CASE WHEN CSU.CAN_MODIFY > 0 THEN 1 ELSE 0 END ) END CAN_MODIFY,
	                            CASE WHEN CSU.CAN_VIEW IS NULL THEN CASE WHEN CSG.CAN_VIEW IS NULL THEN 1 ELSE (CASE WHEN CSG.CAN_VIEW > 0 THEN 1 ELSE 0 END) END 
		                            ELSE (CASE WHEN CSU.CAN_VIEW > 0 THEN 1 ELSE 0 END ) END CAN_VIEW,
	                            CCM.DEFAULT_VALUE AS CHAR_VALUE, CCM.DEFAULT_VALUE,0 AS CUST_EXISTS,WTM.WF_ID, WR.WF_TEAM_ID, WRSS.STAGE_ID, 
                                ISNULL(CCCM.IS_MANDATORY,0) IS_MANDATORY_CCCM, ISNULL(CWL.IS_MANDATORY,0) IS_MANDATORY_WF, 
								CASE WHEN CWL.IS_MANDATORY IS NULL THEN 0 ELSE 1 END WF_STAGE_VISIBLE
	
	                            FROM WF_RUN_STAGE_STATUS WRSS 
	                            INNER JOIN WF_RUN WR ON WR.RUN_ID=WRSS.RUN_ID
                                INNER JOIN WF_TEAM_MST WTM ON WR.WF_TEAM_ID = WTM.WF_TEAM_ID 
	                            CROSS APPLY   ( SELECT TOP 1 * FROM(SELECT TOP 1 GENO_KEY AS OBJ_TYPE_ID, INT_REV_NO , 0 AS OBJ_TYPE
						                            FROM DOC_INFO WHERE IDOC_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'DOC'
					                            UNION
					                            SELECT GENO_KEY AS OBJ_TYPE_ID, TASK_REVNO AS INT_REV_NO , 1 AS OBJ_TYPE
						                            FROM WBS_DETAILS WD   
                                                    INNER JOIN WBS_HEADER WH  ON WH.WBS_ID = WD.WBS_ID
						                            WHERE WD.TASK_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'TSK'
					                            UNION
					                            SELECT GENO_KEY AS OBJ_TYPE_ID, INT_REV_NO , 2 AS OBJ_TYPE
						                            FROM PART_MASTER
						                            WHERE PART_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'PRT'
					                            UNION
					                            SELECT BOM_USAGE_ID AS OBJ_TYPE_ID, INT_REV_NO , 8 AS OBJ_TYPE
						                            FROM BOM_HDR
						                            WHERE BOM_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'BOM') A
		                            ) OBJECT_DETAILS
	                            INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CTCL ON CTCL.OBJ_TYPE = OBJECT_DETAILS.OBJ_TYPE AND CTCL.OBJ_TYPE_ID = OBJECT_DETAILS.OBJ_TYPE_ID
	                            INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON  CTCL.CLASS_ID = CCCM.CLASS_ID
	                            INNER JOIN  CUSTOM_CHAR_MSTR CCM ON CCCM.CHAR_ID = CCM.CHAR_ID
	                            INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCLM.CLASS_ID = CCCM.CLASS_ID
	                            LEFT JOIN	CUSTOM_CLASS_WORKFLOW_LINK CWL ON CWL.O_C_LINK_ID = CTCL.O_C_LINK_ID AND CWL.CLASS_ID = CTCL.CLASS_ID AND 
                                    CWL.CHAR_ID = CCM.CHAR_ID AND CWL.SOURCE_STAGE_ID = WRSS.STAGE_ID AND CWL.WF_ID = WTM.WF_ID
	                            LEFT JOIN CUSTOM_CHAR_SEC_USER CSU ON CCM.CHAR_ID = CSU.CHAR_ID AND 
	                            CTCL.O_C_LINK_ID = CSU.O_C_LINK_ID AND CSU.LOGIN_NAME = '{2}'
	                            LEFT JOIN (SELECT CSG1.CHAR_ID, CSG1.O_C_LINK_ID, SUM(CSG1.CAN_ADD) CAN_ADD, SUM(CSG1.CAN_MODIFY) CAN_MODIFY, SUM(CSG1.CAN_VIEW) CAN_VIEW 
			                            FROM CUSTOM_CHAR_SEC_USER_GRP CSG1 	
			                            INNER JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = CSG1.USER_GROUP_ID AND UIG.LOGIN_NAME = '{2}' 
			                            GROUP BY CSG1.CHAR_ID, CSG1.O_C_LINK_ID
			                            ) CSG 
	                            ON CSG.CHAR_ID = CCM.CHAR_ID AND CSG.O_C_LINK_ID = CTCL.O_C_LINK_ID
                                WHERE WRSS.STATUS = {1} AND WRSS.ROUTING_ID = {0} ";
                        break;
                    case 38:
                        // Returns the routing id plus every column of table {4} for the objects
                        // reached by stage rows of routing {0} with status 0. The object is
                        // resolved as in case 35, and table {4} is matched on object type and the
                        // run's object id; {2} is the login in quotes.
                        strResult = @"SELECT DISTINCT WRSS.ROUTING_ID,COCD.*
	                            FROM WF_RUN_STAGE_STATUS WRSS 
	                            INNER JOIN WF_RUN WR ON WR.RUN_ID=WRSS.RUN_ID
	                            INNER JOIN WF_TEAM_MST WTM ON WTM.WF_TEAM_ID=WR.WF_TEAM_ID
	                            CROSS APPLY   ( SELECT TOP 1 * FROM(SELECT TOP 1 GENO_KEY AS OBJ_TYPE_ID, INT_REV_NO , 0 AS OBJ_TYPE
						                            FROM DOC_INFO WHERE IDOC_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'DOC'
					                            UNION
					                            SELECT GENO_KEY AS OBJ_TYPE_ID, TASK_REVNO AS INT_REV_NO , 1 AS OBJ_TYPE
						                            FROM WBS_DETAILS WD   
                                                    INNER JOIN WBS_HEADER WH  ON WH.WBS_ID = WD.WBS_ID
						                            WHERE WD.TASK_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'TSK'
					                            UNION
					                            SELECT GENO_KEY AS OBJ_TYPE_ID, INT_REV_NO , 2 AS OBJ_TYPE
						                            FROM PART_MASTER
						                            WHERE PART_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'PRT'
					                            UNION
					                            SELECT BOM_USAGE_ID AS OBJ_TYPE_ID, INT_REV_NO , 8 AS OBJ_TYPE
						                            FROM BOM_HDR
						                            WHERE BOM_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE = 'BOM') A
		                            ) OBJECT_DETAILS
	                            INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CTCL ON CTCL.OBJ_TYPE = OBJECT_DETAILS.OBJ_TYPE AND CTCL.OBJ_TYPE_ID = OBJECT_DETAILS.OBJ_TYPE_ID
	                            INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON  CTCL.CLASS_ID = CCCM.CLASS_ID
	                            INNER JOIN CUSTOM_CHAR_MSTR CCM ON CCCM.CHAR_ID = CCM.CHAR_ID
	                            INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCLM.CLASS_ID = CCCM.CLASS_ID
	                            INNER JOIN	{4} COCD ON OBJECT_DETAILS.OBJ_TYPE=COCD.OBJECT_TYPE AND  
										WR.OBJECT_ID =COCD.OBJECT_ID
	                            LEFT JOIN CUSTOM_CHAR_SEC_USER CSU ON CCM.CHAR_ID = CSU.CHAR_ID AND 
	                            CTCL.O_C_LINK_ID = CSU.O_C_LINK_ID AND CSU.LOGIN_NAME = '{2}'
	                            LEFT JOIN (SELECT CSG1.CHAR_ID, CSG1.O_C_LINK_ID, SUM(CSG1.CAN_ADD) CAN_ADD, SUM(CSG1.CAN_MODIFY) CAN_MODIFY, 
							                                SUM(CSG1.CAN_VIEW) CAN_VIEW 
			                            FROM CUSTOM_CHAR_SEC_USER_GRP CSG1 	
			                            LEFT JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = CSG1.USER_GROUP_ID AND UIG.LOGIN_NAME = '{2}'
			                            GROUP BY CSG1.CHAR_ID, CSG1.O_C_LINK_ID
			                            ) CSG 
	                            ON CSG.CHAR_ID = CCM.CHAR_ID AND CSG.O_C_LINK_ID = CTCL.O_C_LINK_ID
										WHERE WRSS.STATUS = 0 AND WRSS.ROUTING_ID = {0}";
                        break;
                    case 39:
                        // Looks up the LOV id whose value is {2} for characteristic {0} and class
                        // {1}. {2} sits in quotes and is compared as text; no row means the value
                        // is not defined.
                        strResult = @"SELECT LOV_ID FROM CUSTOM_LOV_MSTR WHERE CHAR_ID = {0} AND CLASS_ID = {1} AND LOV_VALUE = '{2}'";
                        break;

                    case 40: // getting custom char values for different objects
                        // Uses the same slots as case 3, but for an LOV characteristic the value
                        // comes from the LOV master. When the object revision has a row in
                        // CUSTOM_OBJECT_CHAR_LOV_VALUES, CHAR_VALUE is that LOV's value; otherwise
                        // it is the unpivoted value, and failing that the default. A
                        // characteristic with several chosen LOVs returns one row per LOV id, and
                        // the two tables are merged with UNION, which drops identical rows.
                        strResult = @" SELECT DISTINCT CCM.CHAR_ID, CCM.CHAR_NAME, COL.FIELD_NAME, CCM.DATA_TYPE, CCM.FIELD_SIZE, CCM.DECIMAL_SIZE, CCCM.IS_MANDATORY, 
                                CCM.LOV_TYPE, CCM.TABLE_ID, CCCM.CLASS_ID,CCLM.CLASS_NAME, CCCM.IS_OBSOLETE, CCCM.MULTIPLE_LOV, COCL.O_C_LINK_ID, 
                                COCL.OBJ_TYPE_ID, COCL.OBJ_TYPE, COCL.IS_MODIFIED,
                                CASE WHEN CSU.CAN_ADD IS NULL THEN CASE WHEN CSG.CAN_ADD IS NULL THEN 1 ELSE CSG.CAN_ADD END ELSE CSU.CAN_ADD END CAN_ADD,
                                CASE WHEN CSU.CAN_MODIFY IS NULL THEN CASE WHEN CSG.CAN_MODIFY IS NULL THEN 1 ELSE CSG.CAN_MODIFY END ELSE CSU.CAN_MODIFY END CAN_MODIFY,
                                CASE WHEN CSU.CAN_VIEW IS NULL THEN CASE WHEN CSG.CAN_VIEW IS NULL THEN 1 ELSE CSG.CAN_VIEW END ELSE CSU.CAN_VIEW END CAN_VIEW,
                                ISNULL((CASE WHEN COCLD.LOV_ID IS NULL THEN DD.CHAR_VALUE ELSE CLM.LOV_VALUE END) ,CCM.DEFAULT_VALUE) AS CHAR_VALUE,CCM.DEFAULT_VALUE,1 AS CUST_EXISTS,COCLD.LOV_ID
                                FROM CUSTOM_CHAR_MSTR CCM 
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID 
                                INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCLM.CLASS_ID = CCCM.CLASS_ID
                                INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON CCCM.CLASS_ID = COCL.CLASS_ID
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON CCM.CHAR_ID=COL.CHAR_ID AND COL.OBJECT_TYPE=COCL.OBJ_TYPE
                                LEFT JOIN CUSTOM_CHAR_SEC_USER CSU ON CCM.CHAR_ID = CSU.CHAR_ID AND 
                                COCL.O_C_LINK_ID = CSU.O_C_LINK_ID AND CSU.LOGIN_NAME = '{6}'
                                LEFT JOIN (SELECT CSG1.CHAR_ID, CSG1.O_C_LINK_ID, SUM(CSG1.CAN_ADD) CAN_ADD, SUM(CSG1.CAN_MODIFY) CAN_MODIFY, SUM(CSG1.CAN_VIEW) CAN_VIEW FROM CUSTOM_CHAR_SEC_USER_GRP CSG1 	
                                INNER JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = CSG1.USER_GROUP_ID AND UIG.LOGIN_NAME = '{6}' GROUP BY CSG1.CHAR_ID, CSG1.O_C_LINK_ID) CSG 
                                ON CSG.CHAR_ID = CCM.CHAR_ID AND CSG.O_C_LINK_ID = COCL.O_C_LINK_ID
                                INNER JOIN (SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO,CHAR_FIELD, CHAR_VALUE FROM (SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO, {4} FROM {8}
                                UNION SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO, {4} FROM {9}) C
                                UNPIVOT (CHAR_VALUE FOR CHAR_FIELD IN (
                                {5} )) A) DD ON COL.FIELD_NAME = DD.CHAR_FIELD
                                LEFT JOIN CUSTOM_OBJECT_CHAR_LOV_VALUES COCLD ON COCLD.CHAR_ID = CCM.CHAR_ID AND COCLD.OBJECT_ID = {2} AND COCLD.OBJECT_TYPE = {0} AND COCLD.OBJECT_REV_NO = {3}
                                LEFT JOIN CUSTOM_LOV_MSTR CLM ON CLM.LOV_ID = COCLD.LOV_ID
                                WHERE COCL.OBJ_TYPE = {7} AND COCL.OBJ_TYPE_ID = {1} AND DD.OBJECT_TYPE ={0} AND DD.OBJECT_ID ={2} AND DD.OBJECT_REV_NO = {3}";
                        break;

                    case 41: // LIST CUSTOM CHAR
                        // Returns characteristic details for the id list {0}. The list goes inside
                        // IN (...), so it must hold at least one id, for example 3,9.
                        strResult = @"SELECT CHAR_ID,CHAR_NAME,LOV_TYPE,DATA_TYPE,FIELD_NAME FROM CUSTOM_CHAR_MSTR WHERE CHAR_ID IN ({0})";

                        break;

                    case 42: // Get LOV and LOV Display value
                        // Returns the value, description and display text of one LOV id; an empty
                        // result means the id is unknown.
                        strResult = @"SELECT LOV_ID,LOV_VALUE,LOV_DESCRIPTION,LOV_DISPLAY FROM CUSTOM_LOV_MSTR WHERE LOV_ID = {0}";
                        break;

                    case 43: // Get LOV ID using lov value
                        // Lists the LOVs of characteristic {0} in class {1}. {2} is appended as
                        // written, so it is either empty, which lists them all, or a filter
                        // starting with AND, such as AND LOV_VALUE = 'X'.
                        strResult = @"SELECT LOV_ID,LOV_VALUE FROM CUSTOM_LOV_MSTR WHERE CHAR_ID = {0} AND CLASS_ID = {1} {2}";
                        break;

                    case 44: // Get LOV and LOV Display value
                        // Returns distinct characteristics with their LOV_TYPE for all classes
                        // linked to object type {0}, with no type-id filter.
                        strResult = @"SELECT DISTINCT CCM.CHAR_ID,CCM.LOV_TYPE  FROM CUSTOM_CHAR_MSTR  CCM 
                                    INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID 
                                    INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON CCCM.CLASS_ID = COCL.CLASS_ID
                                    WHERE COCL.OBJ_TYPE = {0}";
                        break;

                    case 45: // Get LOV ID from custom char
                        // Returns the current LOV choices for several objects {1} of type {0}. The
                        // LEFT JOIN keeps a choice whose LOV is missing from the master, with
                        // LOV_VALUE NULL.
                        strResult = @"SELECT COCLV.OBJECT_TYPE,COCLV.OBJECT_ID,COCLV.OBJECT_REV_NO,COCLV.CHAR_ID	,COCLV.LOV_ID,CLM.LOV_VALUE
                                 FROM  CUSTOM_OBJECT_CHAR_LOV_VALUES  COCLV
                                LEFT JOIN CUSTOM_LOV_MSTR CLM ON CLM.LOV_ID=COCLV.LOV_ID AND CLM.CHAR_ID=COCLV.CHAR_ID
                                WHERE OBJECT_TYPE={0} AND OBJECT_ID IN ({1}) ";
                        break;

                    case 46: // Get LOV ID from custom char
                        // Merges the current and revision LOV choices before filtering to object
                        // {0}/{1} revision {2}, so a revision held in either table is found. The
                        // inner joins drop choices whose LOV id is not in the master.
                        strResult = @"SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO,CHAR_ID,LOV_ID,LOV_DISPLAY FROM
                                (SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO,COCLV.CHAR_ID,COCLV.LOV_ID,CLM.LOV_DISPLAY FROM  CUSTOM_OBJECT_CHAR_LOV_VALUES COCLV
                                INNER JOIN CUSTOM_LOV_MSTR CLM ON CLM.LOV_ID = COCLV.LOV_ID
                                UNION ALL 
                                SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO,COCLVR.CHAR_ID	,COCLVR.LOV_ID,CLM.LOV_DISPLAY FROM CUSTOM_OBJECT_CHAR_LOV_VALUES_REV COCLVR
                                INNER JOIN CUSTOM_LOV_MSTR CLM ON CLM.LOV_ID = COCLVR.LOV_ID
                               ) A  WHERE OBJECT_TYPE={0} AND OBJECT_ID={1} AND OBJECT_REV_NO={2}  ";
                        break;

                    case 47: // LIST LOV ID
                        // Resolves the characteristic and class for each LOV id in list {0}, which
                        // must be non-empty.
                        strResult = @"SELECT CHAR_ID,LOV_ID,CLASS_ID FROM CUSTOM_LOV_MSTR WHERE LOV_ID IN ({0})";

                        break;

                    case 48: // Get CHAR ID and LOV ID
                        // Returns a row only when LOV {1} belongs to characteristic {0}, so an
                        // empty result rejects the pairing.
                        strResult = @"SELECT CHAR_ID,LOV_ID,CLASS_ID FROM CUSTOM_LOV_MSTR WHERE CHAR_ID = {0} AND LOV_ID = {1}";

                        break;
                    case 49: // getting custom char values for different objects
                        // Like case 21, but limited to characteristics whose LOV_TYPE equals the
                        // SQL_QUERY enum value, and returning their QUERY text. The enum is
                        // concatenated in on each call, and {1}{2} is the same
                        // operator-and-operand fragment.
                        strResult = @"SELECT	DISTINCT CHAR_NAME, CM.CHAR_ID, CM.DATA_TYPE, CM.IS_MANDATORY, CM.LOV_TYPE
                                        , CM.DEFAULT_VALUE,COL.FIELD_NAME ,CLC.MULTIPLE_LOV,CLM.CLASS_ID,CLM.CLASS_NAME,CM.QUERY 
                                FROM	CUSTOM_OBJ_TYPE_CLASS_LINK CL 
	                                INNER JOIN	CUSTOM_CLASS_CHAR_MSTR CLC 
	                                ON			CL.CLASS_ID=CLC.CLASS_ID 
	                                INNER JOIN	CUSTOM_CHAR_MSTR CM 
	                                ON			CLC.CHAR_ID=CM.CHAR_ID
                                    INNER JOIN	CUSTOM_CLASS_MSTR CLM 
	                                ON			CLM.CLASS_ID=CLC.CLASS_ID 
                                    INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON CM.CHAR_ID=COL.CHAR_ID AND COL.OBJECT_TYPE=CL.FIELD_OBJECT_TYPE
                                WHERE	CL.OBJ_TYPE = {0} AND CL.OBJ_TYPE_ID {1}{2} AND CM.LOV_TYPE = " + (int)eCHAR_TYPE.SQL_QUERY + " ORDER BY CHAR_NAME";
                        break;

                    case 50: // getting query variables
                        // SQL_QUERY counterpart of case 23 for WBS list {1}. Here {0} serves both
                        // as the field object type and as the link's object type.
                        strResult = @"	SELECT CHAR_NAME, CM.CHAR_ID, CM.DATA_TYPE,CM.IS_MANDATORY, CM.LOV_TYPE
                                    ,CM.DEFAULT_VALUE,COL.FIELD_NAME ,CLC.MULTIPLE_LOV ,CLM.CLASS_ID,CLM.CLASS_NAME,CM.QUERY
                                    FROM	CUSTOM_OBJ_TYPE_CLASS_LINK CL 
                                    INNER JOIN	CUSTOM_CLASS_CHAR_MSTR CLC 
                                    ON			CL.CLASS_ID=CLC.CLASS_ID 
                                    INNER JOIN	CUSTOM_CHAR_MSTR CM 
                                    ON			CLC.CHAR_ID=CM.CHAR_ID
                                    INNER JOIN	CUSTOM_CLASS_MSTR CLM 
	                                ON			CLM.CLASS_ID=CLC.CLASS_ID 
                                    INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON CM.CHAR_ID=COL.CHAR_ID AND COL.OBJECT_TYPE={0}                           
                                    WHERE 
									EXISTS 
									(
										SELECT 1 FROM WBS_DETAILS WD WHERE WD.GENO_KEY = CL.OBJ_TYPE_ID AND CL.OBJ_TYPE = {0}
										AND WD.WBS_ID IN ({1})
									) 
									 AND CM.LOV_TYPE = " + (int)eCHAR_TYPE.SQL_QUERY + "ORDER BY CHAR_NAME";
                        break;

                    // The LOV list is read from the current table first; ISNULL falls back to the
                    // revision table only when the current one has no ids. ORDER BY COCL.LOV_ID
                    // sorts numerically before the cast, so ids 7 and 3 come out as '3,7'.
                    case 51: //uploading from app - getting the data for custom char
                        // Returns field name, types and value for every characteristic linked to
                        // field object type {0}, for object {1} revision {2}. OUTER APPLY keeps
                        // characteristics that have no stored row. For LOV_TYPE 0 or 2 the value
                        // is the stored one, or the default when no row exists and the default is
                        // not NULL. Other types get the comma list of chosen LOV ids. {3} and {4}
                        // are the select and UNPIVOT lists, and {5} and {6} are the two tables.
                        strResult = @"SELECT 
                                   COL.FIELD_NAME, DATA_TYPE, LOV_TYPE, CASE WHEN LOV_TYPE = 0 OR LOV_TYPE = 2 THEN CASE WHEN COCD.OBJECT_ID IS NULL AND DEFAULT_VALUE IS NOT NULL THEN DEFAULT_VALUE ELSE CHAR_VALUE END ELSE LOV_VALUES END AS CHAR_VALUE
	                            FROM 
	                                CUSTOM_CHAR_MSTR CCM                                
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON CCM.CHAR_ID=COL.CHAR_ID AND COL.OBJECT_TYPE={0} 
	                            OUTER APPLY(
		                            SELECT 
                                        OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO,CHAR_FIELD, CHAR_VALUE 
                                    FROM 
		                            (
			                            SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO, {3} FROM {5}
			                            UNION 
			                            SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO, {3} FROM {6}
		                            ) COCD
		                            UNPIVOT (CHAR_VALUE FOR CHAR_FIELD IN ( {4} )) CUSTOM_OBJECT_CHAR_DETAILS
		                            WHERE CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_TYPE = {0} AND CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = {1} 
                                        AND CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_REV_NO = {2} AND CHAR_FIELD = COL.FIELD_NAME
	                            ) COCD
	                            OUTER APPLY
	                            (
		                            SELECT ISNULL(STUFF((SELECT ',' + CAST(COCL.LOV_ID AS NVARCHAR) LOV_ID FROM CUSTOM_OBJECT_CHAR_LOV_VALUES COCL 
		                            WHERE COCL.CHAR_ID = CCM.CHAR_ID AND COCL.OBJECT_ID = COCD.OBJECT_ID AND OBJECT_REV_NO = COCD.OBJECT_REV_NO AND COCL.OBJECT_TYPE = COCD.OBJECT_TYPE  
		                            ORDER BY COCL.LOV_ID FOR XML PATH (''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'') ,
		                             STUFF((SELECT ',' + CAST(COCL.LOV_ID AS NVARCHAR) LOV_ID FROM CUSTOM_OBJECT_CHAR_LOV_VALUES_REV COCL 
		                            WHERE COCL.CHAR_ID = CCM.CHAR_ID AND COCL.OBJECT_ID = COCD.OBJECT_ID AND OBJECT_REV_NO = COCD.OBJECT_REV_NO AND COCL.OBJECT_TYPE = COCD.OBJECT_TYPE  
		                            ORDER BY COCL.LOV_ID FOR XML PATH (''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'')) LOV_VALUES
	                            ) COCLD
                                ";
                        break;

                    case 52: // getting custom char
                        // Returns names, fields, LOV type and query text for the id list {0},
                        // which must be non-empty.
                        strResult = @"SELECT CHAR_ID,CHAR_NAME,FIELD_NAME,LOV_TYPE,QUERY
                                 FROM CUSTOM_CHAR_MSTR WHERE CHAR_ID IN ({0})";
                        break;

                    case 53: //getting LOV ID,LOV_VALUE,LOV_DESCRIPTION,LOV_DISPLAY
                        // Returns every LOV, with its display texts, for the characteristics in
                        // list {0}.
                        strResult = @"SELECT LOV_ID,CLASS_ID,CHAR_ID,LOV_VALUE,LOV_DESCRIPTION,LOV_DISPLAY FROM CUSTOM_LOV_MSTR WHERE CHAR_ID IN ({0})";
                        break;

                    case 54: // LIST NO OF CHAR FROM CUSTOM_CHAR_MSTR IN ({0})
                        // Keeps only those ids in list {1} that class {0} actually contains, with
                        // their names. Note that here {0} is the class and {1} the list.
                        strResult = @"SELECT 
                                                    DISTINCT  CM.CHAR_ID,CM.CHAR_NAME
                                            FROM  CUSTOM_CLASS_CHAR_MSTR CCM
					                            INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID                
                                            WHERE  CCM.CHAR_ID IN ({1}) AND CCM.CLASS_ID = {0}";
                        break;
                    case 55: // getting class id's from genealogy
                        // Walks GENEALOGY below key {0}. The anchor takes the children of {0}
                        // whose OBJECT is {1}, and the recursive part adds the children of each
                        // node found. Because the recursion carries C.OBJECT, every descendant is
                        // reported with object {1}, and node {0} itself is not returned: for 10 →
                        // 11 → 12 with {0} = 10, the rows are 11 and 12. By default SQL Server
                        // stops after 100 recursion levels with an error.
                        strResult = @"WITH CTETREE
                                AS
                                (SELECT GENO_KEY,G.OBJECT FROM GENEALOGY G WHERE PARENT_GENO_KEY = {0} AND OBJECT = {1}
		                                UNION ALL
		                            SELECT GC.GENO_KEY,C.OBJECT FROM GENEALOGY GC
			                                INNER JOIN CTETREE C ON GC.PARENT_GENO_KEY = C.GENO_KEY
                                )SELECT GENO_KEY,OBJECT FROM CTETREE G";
                        break;

                    case 56: // getting class id's from genealogy
                        // Same walk as case 55, keeping only the descendants that have a link to
                        // class {2} under the carried object type.
                        strResult = @"WITH CTETREE
                                AS
                                (SELECT GENO_KEY,G.OBJECT FROM GENEALOGY G WHERE PARENT_GENO_KEY = {0} AND OBJECT = {1}
		                                UNION ALL
	                                SELECT GC.GENO_KEY,C.OBJECT FROM GENEALOGY GC
			                                INNER JOIN CTETREE C ON GC.PARENT_GENO_KEY = C.GENO_KEY
                                )SELECT GENO_KEY,OBJECT 
                                FROM CTETREE G
	                                INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK C ON G.GENO_KEY = C.OBJ_TYPE_ID AND G.OBJECT = C.OBJ_TYPE
                                WHERE C.CLASS_ID = {2}";
                        break;
                    case 57: // Get ALL Class IDs
                        strResult = @"SELECT CLASS_ID,CLASS_NAME FROM CUSTOM_CLASS_MSTR";
                        break;
                    case 58: // validate for same char id in other class for the same product - check duplicate char - depth 0
                        // Returns characteristic-and-class pairs from classes {0} whose
                        // characteristic also appears in another class linked to object {1} of
                        // type {2}. A non-empty result is a duplicate across classes on that
                        // object. The inner alias CCM hides the outer one, so inside the subquery
                        // CCM is the class-characteristic entry.
                        strResult = @"SELECT CM.CHAR_ID,CLM.CLASS_ID 
                                FROM CUSTOM_CLASS_CHAR_MSTR CLM 
	                                INNER JOIN CUSTOM_CHAR_MSTR CM ON CLM.CHAR_ID = CM.CHAR_ID
	                                INNER JOIN CUSTOM_CLASS_MSTR CCM ON CCM.CLASS_ID = CLM.CLASS_ID
                                WHERE CCM.CLASS_ID IN({0}) AND
                                EXISTS(SELECT 1 
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK COCL 
	                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON COCL.CLASS_ID = CCM.CLASS_ID
                                WHERE CCM.CHAR_ID = CLM.CHAR_ID AND COCL.OBJ_TYPE_ID = {1} AND COCL.OBJ_TYPE = {2} AND CCM.CLASS_ID != CLM.CLASS_ID)";
                        break;
                    case 59: // validate for same char id in other class for the same product - check duplicate char - depth 1
                        // Extends case 58 to every descendant of {1} with object {2}, walked as in
                        // case 55. It returns entries of classes linked to those descendants whose
                        // characteristic also occurs in a class of list {0} other than their own.
                        strResult = @"WITH CTETREE
                                AS
                                (SELECT GENO_KEY,G.OBJECT FROM GENEALOGY G WHERE PARENT_GENO_KEY = {1} AND OBJECT = {2}
		                                        UNION ALL
	                                SELECT GC.GENO_KEY,C.OBJECT FROM GENEALOGY GC
			                                INNER JOIN CTETREE C ON GC.PARENT_GENO_KEY = C.GENO_KEY
                                )SELECT OCCM.CHAR_ID,OCCM.CLASS_ID
	                                FROM CTETREE COBJ
		                                INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON COCL.OBJ_TYPE_ID = COBJ.GENO_KEY AND COCL.OBJ_TYPE = COBJ.OBJECT
		                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR OCCM ON COCL.CLASS_ID = OCCM.CLASS_ID
	                                WHERE EXISTS(
	                                SELECT CM.CHAR_ID,CLM.CLASS_ID 
	                                FROM CUSTOM_CLASS_CHAR_MSTR CLM 
		                                INNER JOIN CUSTOM_CHAR_MSTR CM ON CLM.CHAR_ID = CM.CHAR_ID
		                                INNER JOIN CUSTOM_CLASS_MSTR CCM ON CCM.CLASS_ID = CLM.CLASS_ID
	                                WHERE CCM.CLASS_ID IN({0}) AND CM.CHAR_ID = OCCM.CHAR_ID AND OCCM.CLASS_ID != CLM.CLASS_ID)";
                        break;
                    case 60: // Validate the team and stage
                        // Returns the stage only when stage {1} belongs to the workflow of team
                        // {0}; an empty result means the pair does not fit.
                        strResult = @"SELECT WSD.STAGE_ID,WSD.STAGE_NAME 
                                FROM WF_TEAM_MST WT
	                                INNER JOIN WF_STAGE_DET WSD ON WT.WF_ID = WSD.WF_ID
                                WHERE WT.WF_TEAM_ID = {0} AND WSD.STAGE_ID = {1}";
                        break;
                    case 61: // Get all char and CLASS ID
                        // Returns class-and-characteristic pairs for classes matching the fragment
                        // {0} {1}, such as '=' and '4' or 'IN' and '(4,5)', ordered by class id
                        // and then characteristic name.
                        strResult = @"SELECT CCCM.CLASS_ID,CCCM.CHAR_ID,CCLM.CLASS_NAME,CCHM.CHAR_NAME,CCCM.IS_OBSOLETE
                                    FROM CUSTOM_CLASS_CHAR_MSTR CCCM
	                                    INNER JOIN CUSTOM_CHAR_MSTR CCHM ON CCCM.CHAR_ID = CCHM.CHAR_ID
	                                    INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCCM.CLASS_ID = CCLM.CLASS_ID
                                    WHERE CCLM.CLASS_ID {0} {1}
                                    ORDER BY CCLM.CLASS_ID,CCHM.CHAR_NAME";
                        break;
                    // Uses UNION rather than UNION ALL, so a link produced by two branches appears
                    // once. The Origin branch filters its type in the WHERE after an inner join,
                    // while the others do it in the join condition; either way only that type is
                    // kept.
                    case 62: // Get field columns TO LOOP STP
                        // Unions every class link with a readable object label. Genealogy-based
                        // types take a label from a CASE over enum values; Change_Request,
                        // Change_Note, Timesheet and BOM replace GENEALOGY_STRING with that label.
                        // System, Order, BOM_Master, Origin, Transmittal_Type and SubmittalType
                        // links take a fixed label and a name from their master table. The outer
                        // filter takes three operator-and-operand pairs: {0} {1} for type id, {2}
                        // {3} for object type and {4} {5} for class.
                        strResult = @"SELECT * FROM (
                                SELECT CUSTOM_OBJ_TYPE_CLASS_LINK.O_C_LINK_ID, 
                                    CASE CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE 
                                        WHEN " + (int)objCustomGenealogy.Document + @" THEN 'DOCUMENT'  
	                                    WHEN " + (int)objCustomGenealogy.Task + @" THEN 'TASK' 
	                                    WHEN " + (int)objCustomGenealogy.Project + @" THEN 'PROJECT' 
	                                    WHEN " + (int)objCustomGenealogy.ProductGroup + @" THEN 'PART' 
	                                    WHEN " + (int)objCustomGenealogy.Change_Request + @" THEN 'CHANGE REQUEST' 
	                                    WHEN " + (int)objCustomGenealogy.Change_Note + @" THEN 'CHANGE NOTE' 
	                                    WHEN " + (int)objCustomGenealogy.BOM + @" THEN 'BOM ITEM' 
	                                    WHEN " + (int)objCustomGenealogy.Timesheet + @" THEN 'TIMESHEET'  END AS OBJECT,
	                                CASE CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE 
                                            WHEN " + (int)objCustomGenealogy.Change_Request + @" THEN 'CHANGE REQUEST' 
                                            WHEN " + (int)objCustomGenealogy.Change_Note + @" THEN 'CHANGE NOTE' 
                                            WHEN " + (int)objCustomGenealogy.Timesheet + @" THEN 'TIMESHEET'   
                                            WHEN " + (int)objCustomGenealogy.BOM + @" THEN 'BOM ITEM' 
                                            ELSE GENEALOGY.GENEALOGY_STRING END AS GENEALOGY_STRING
		                                ,CUSTOM_CLASS_MSTR.CLASS_NAME,CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID 
		                                ,CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID
		                                ,CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK 
                                                INNER JOIN GENEALOGY  ON CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID = GENEALOGY.GENO_KEY  
		                                                AND (CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.Document + @" OR CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.Task + @" OR CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.ProductGroup + @"  
							                                OR CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.Project + @" OR CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.Change_Request + @" OR CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.Change_Note + @" 
							                                OR CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.BOM + @" OR CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.Timesheet + @") 
                                                INNER JOIN CUSTOM_CLASS_MSTR  ON CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID = CUSTOM_CLASS_MSTR.CLASS_ID  
                                UNION  
                                SELECT CUSTOM_OBJ_TYPE_CLASS_LINK.O_C_LINK_ID,'SYSTEM', PART_GROUP_MSTR.GROUP_CODE
                                                , CUSTOM_CLASS_MSTR.CLASS_NAME, CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID 
                                                , CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID,CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK 
                                                INNER JOIN PART_GROUP_MSTR  ON CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID = PART_GROUP_MSTR.GROUP_ID AND  CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE = " + (int)objCustomGenealogy.System + @" 
                                                INNER JOIN CUSTOM_CLASS_MSTR  ON CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID = CUSTOM_CLASS_MSTR.CLASS_ID  
                                UNION  
                                SELECT CUSTOM_OBJ_TYPE_CLASS_LINK.O_C_LINK_ID,'PROJECT TYPE', ORDER_TYPE_MSTR.ORDER_TYPE_DESC
                                                , CUSTOM_CLASS_MSTR.CLASS_NAME, CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID 
                                                , CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID,CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK 
                                                INNER JOIN ORDER_TYPE_MSTR  ON CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID = ORDER_TYPE_MSTR.ORDER_TYPE_ID  AND CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.Order + @" 
                                                INNER JOIN CUSTOM_CLASS_MSTR ON CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID = CUSTOM_CLASS_MSTR.CLASS_ID 
                                UNION  
                                SELECT CUSTOM_OBJ_TYPE_CLASS_LINK.O_C_LINK_ID,'BOM USAGE', BOM_USAGE_MASTER.BOM_USAGE
                                                , CUSTOM_CLASS_MSTR.CLASS_NAME, CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID 
                                                , CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID,CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK 
                                                INNER JOIN BOM_USAGE_MASTER ON CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID = BOM_USAGE_MASTER.BOM_USAGE_ID AND CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.BOM_Master + @" 
                                                INNER JOIN CUSTOM_CLASS_MSTR ON CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID = CUSTOM_CLASS_MSTR.CLASS_ID 
                                UNION 
                                SELECT CUSTOM_OBJ_TYPE_CLASS_LINK.O_C_LINK_ID,'USER ORIGIN',DOC_ORG_MSTR.DESCR as GROUP_CODE
                                                , CUSTOM_CLASS_MSTR.CLASS_NAME, CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID 
                                                , CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID,CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK  
                                                INNER JOIN CUSTOM_CLASS_MSTR ON CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID = CUSTOM_CLASS_MSTR.CLASS_ID   
                                                INNER JOIN DOC_ORG_MSTR ON DOC_ORG_MSTR.ID=CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID  
                                                WHERE  CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.Origin + @"  
                                UNION  
                                SELECT CUSTOM_OBJ_TYPE_CLASS_LINK.O_C_LINK_ID,'TRANSMITTAL TYPE', TRANSMITTAL_TYPE_MSTR.TRANS_CODE
                                                , CUSTOM_CLASS_MSTR.CLASS_NAME, CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID 
                                                , CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID,CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK  
                                                INNER JOIN TRANSMITTAL_TYPE_MSTR  ON CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID = TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID   AND CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + (int)objCustomGenealogy.Transmittal_Type + @"  
                                                INNER JOIN CUSTOM_CLASS_MSTR ON CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID = CUSTOM_CLASS_MSTR.CLASS_ID   
                                UNION 
                                SELECT CUSTOM_OBJ_TYPE_CLASS_LINK.O_C_LINK_ID,'SUBMITTAL TYPE', TRANSMITTAL_TYPE_MSTR.TRANS_CODE
                                                , CUSTOM_CLASS_MSTR.CLASS_NAME, CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID 
                                                , CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID,CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK
                                                INNER JOIN TRANSMITTAL_TYPE_MSTR  ON CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID = TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID   AND CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=" + ((int)objCustomGenealogy.SubmittalType) + @"  
                                                INNER JOIN CUSTOM_CLASS_MSTR ON CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID = CUSTOM_CLASS_MSTR.CLASS_ID
                                )Tmp WHERE Tmp.OBJ_TYPE_ID {0} {1} AND Tmp.OBJ_TYPE {2} {3} AND Tmp.CLASS_ID {4} {5}";
                        break;
                    case 63: // Get field columns for workflow IN STP
                        // Lists workflow rules per class link, with names. The first half resolves
                        // the stage name through the team's workflow, the second through the
                        // rule's own workflow, so a rule keyed either way finds its stage. The
                        // outer filter takes the same three operator-and-operand pairs as case 62.
                        strResult = @"SELECT * FROM (
                                SELECT	CTCL.OBJ_TYPE_ID AS OBJ_TYPE_ID,CTCL.OBJ_TYPE,WTM.WF_TEAM_NAME AS WF_TEAM_NAME,CCWL.WF_TEAM_ID AS WF_TEAM_ID,
			                                WSD.STAGE_NAME AS STAGE_NAME,  CCWL.SOURCE_STAGE_ID AS STAGE_ID,CCWL.CLASS_ID AS CLASS_ID,
			                                CCM.CLASS_NAME AS CLASS_NAME,CCWL.CHAR_ID AS CHAR_ID,  CCCM.CHAR_NAME AS CHAR_NAME,
			                                CCWL.IS_MANDATORY AS IS_MANDATORY,WFM.WF_ID AS WF_ID,WFM.WF_NAME AS DESIGN_NAME,CCWL.O_C_LINK_ID  
                                FROM	CUSTOM_CLASS_WORKFLOW_LINK CCWL 
                                      INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CTCL ON CCWL.O_C_LINK_ID = CTCL.O_C_LINK_ID 
                                      INNER JOIN CUSTOM_CHAR_MSTR CCCM ON  CCWL.CHAR_ID = CCCM.CHAR_ID 
                                      INNER JOIN CUSTOM_CLASS_MSTR CCM ON CCWL.CLASS_ID = CCM.CLASS_ID 
                                      LEFT  JOIN WF_TEAM_MST WTM  ON CCWL.WF_TEAM_ID = WTM.WF_TEAM_ID
                                      LEFT  JOIN WF_MST WFM ON CCWL.WF_ID = WFM.WF_ID 
                                      INNER JOIN WF_STAGE_DET  WSD ON WTM.WF_ID = WSD.WF_ID  
		                                    AND CCWL.SOURCE_STAGE_ID = WSD.STAGE_ID
                                UNION                     
                                SELECT	CTCL.OBJ_TYPE_ID AS OBJ_TYPE_ID,CTCL.OBJ_TYPE,WTM.WF_TEAM_NAME AS WF_TEAM_NAME,CCWL.WF_TEAM_ID AS WF_TEAM_ID,
		                                    WSD.STAGE_NAME AS STAGE_NAME,  CCWL.SOURCE_STAGE_ID AS STAGE_ID,CCWL.CLASS_ID AS CLASS_ID,
		                                    CCM.CLASS_NAME AS CLASS_NAME,CCWL.CHAR_ID AS CHAR_ID,  CCCM.CHAR_NAME AS CHAR_NAME,
		                                    CCWL.IS_MANDATORY AS IS_MANDATORY,WFM.WF_ID AS WF_ID,WFM.WF_NAME AS DESIGN_NAME,CCWL.O_C_LINK_ID  
                                FROM	CUSTOM_CLASS_WORKFLOW_LINK CCWL 
                                    INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CTCL ON CCWL.O_C_LINK_ID = CTCL.O_C_LINK_ID 		    
                                    INNER JOIN CUSTOM_CHAR_MSTR CCCM ON  CCWL.CHAR_ID = CCCM.CHAR_ID 
                                    INNER JOIN CUSTOM_CLASS_MSTR CCM ON CCWL.CLASS_ID = CCM.CLASS_ID 
                                    LEFT JOIN WF_TEAM_MST WTM  ON CCWL.WF_TEAM_ID = WTM.WF_TEAM_ID
                                    LEFT JOIN WF_MST WFM ON CCWL.WF_ID = WFM.WF_ID 
                                    INNER JOIN WF_STAGE_DET  WSD ON WFM.WF_ID = WSD.WF_ID  
		                                    AND CCWL.SOURCE_STAGE_ID = WSD.STAGE_ID
                                )Tmp WHERE Tmp.OBJ_TYPE_ID {0} {1} AND Tmp.OBJ_TYPE {2} {3} AND Tmp.CLASS_ID {4} {5}";
                        break;
                    case 64: // Get field columns
                        // Returns characteristics with type and size details for every class
                        // linked to a type id and object type that pass the pairs {0} {1} and {2}
                        // {3}, ordered by class and name.
                        strResult = @"SELECT   CCCM.CLASS_ID,CCCM.CHAR_ID,CCLM.CLASS_NAME,CCHM.CHAR_NAME,
                                                        CCHM.FIELD_NAME,CCCM.IS_OBSOLETE,CCHM.LOV_TYPE,
                                                        CCHM.DATA_TYPE,CCHM.FIELD_SIZE,CCHM.DECIMAL_SIZE 
                                FROM CUSTOM_CLASS_CHAR_MSTR CCCM
	                                INNER JOIN CUSTOM_CHAR_MSTR CCHM ON CCCM.CHAR_ID = CCHM.CHAR_ID
	                                INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCCM.CLASS_ID = CCLM.CLASS_ID
                                WHERE EXISTS(SELECT 1 FROM CUSTOM_OBJ_TYPE_CLASS_LINK CLNK WHERE CLNK.CLASS_ID = CCLM.CLASS_ID
				                                AND CLNK.OBJ_TYPE_ID {0} {1} AND CLNK.OBJ_TYPE {2} {3})
                                ORDER BY CCLM.CLASS_ID,CCHM.CHAR_NAME";
                        break;
                    case 65: // Get existing attributes and not
                        // Lists classes matching {0} {1} with their characteristics. The LEFT
                        // JOINs keep a class that has none, giving a row of NULLs with STATUS
                        // NULL; IS_OBSOLETE 0 or 1 maps to 'Available' or 'Obsolete'.
                        strResult = @"SELECT 
                                        CCM.CLASS_ID, CCM.CLASS_NAME,CCM.INHERIT_ON_REVISE,CCCM.CHAR_ID,CM.CHAR_NAME,CCCM.IS_OBSOLETE,CM.LOV_TYPE,
                                        CM.FIELD_SIZE,CM.DECIMAL_SIZE,
                                        (CASE CCCM.IS_OBSOLETE WHEN 0 THEN 'Available' WHEN 1 THEN 'Obsolete' END) as STATUS
                                FROM CUSTOM_CLASS_MSTR CCM  
	                                LEFT JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCCM.CLASS_ID = CCM.CLASS_ID 
	                                LEFT JOIN CUSTOM_CHAR_MSTR CM ON CCCM.CHAR_ID = CM.CHAR_ID 	
                                WHERE CCM.CLASS_ID {0} {1}
                                ORDER BY CLASS_NAME";
                        break;
                    case 66: // Get existing attributes and not
                        // Lists every characteristic in the master and marks those in class {0}.
                        // The class filter sits in the ON clause, so other characteristics stay,
                        // with NULL class fields and IS_SELECTED '0'. The mandatory and inherit
                        // flags fall back from the class entry to the master values. DATA_TYPE 0
                        // to 3 map to Number, Text, Decimal and Date, and anything else to ''.
                        // CHOOSE uses LOV_TYPE + 1: 0 gives 'Single Value', 1 gives 'LOV', 2 gives
                        // the third label, and any other value gives NULL.
                        strResult = @"SELECT  
                                        CCM.CLASS_ID,CM.CHAR_ID,CM.CHAR_NAME,CM.FIELD_NAME,CM.DATA_TYPE,CM.FIELD_SIZE,CM.DECIMAL_SIZE,
                                        ISNULL(CCCM.IS_MANDATORY,CM.IS_MANDATORY) IS_MANDATORY,
                                        CM.LOV_TYPE,CM.DEFAULT_VALUE,CM.TABLE_ID,ISNULL(CCCM.MULTIPLE_LOV,0) MULTIPLE_LOV,
                                        ISNULL(CCCM.INHERIT_ON_REVISE,CCM.INHERIT_ON_REVISE) INHERIT_ON_REVISE,
                                        CASE CM.DATA_TYPE WHEN 0 THEN 'Number' WHEN 1 THEN 'Text' WHEN 2 THEN  'Decimal' WHEN 3  THEN 'Date' ELSE '' END  AS FIELD_TYPE_NAME,
                                        CASE CCM.CLASS_ID WHEN {0} THEN '1' ELSE '0' END  AS IS_SELECTED,
                                        CHOOSE(CM.LOV_TYPE + 1,'Single Value','LOV','Wrench') CHAR_TYPE_DESC
                              FROM CUSTOM_CHAR_MSTR CM
								LEFT JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCCM.CHAR_ID = CM.CHAR_ID AND CCCM.CLASS_ID = {0}
								LEFT JOIN CUSTOM_CLASS_MSTR CCM ON CCM.CLASS_ID = CCCM.CLASS_ID";
                        break;

                    // In the second half, each label comes from the first non-zero id found, in
                    // the order transmittal, origin, part group, order type, BOM usage. The last
                    // test catches an origin whose ID is 0: it fails <>0 but passes
                    // ISNULL(O.ID,-1) >= 0, so its DESCR is still shown. A row with no match falls
                    // through to ''.
                    case 67:
                        // Lists, for class {0} and characteristic list {1}, each object the class
                        // is linked to, with a label. The first half covers genealogy types and
                        // names the object by its GENEALOGY_STRING or, when that is empty, by the
                        // LEVEL_CODE of the type's LEVEL_NUMBER -1 row. The second half covers
                        // object types above the Timesheet value and names them from their master
                        // tables.
                        strResult = @"SELECT 
                                    DISTINCT CL.OBJ_TYPE,CL.OBJ_TYPE_ID,
                                     G.LEVEL_CODE AS OBJECT_TYPE,CASE WHEN ISNULL(G1.GENEALOGY_STRING,'')<>'' THEN G1.GENEALOGY_STRING ELSE G.LEVEL_CODE END AS Object 
                                    ,CM1.CLASS_NAME,  CM.CHAR_NAME,CM.CHAR_ID
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK CL
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CLASS_ID=	CL.CLASS_ID
                                INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID
                                INNER JOIN CUSTOM_CLASS_MSTR CM1 ON CM1.CLASS_ID=CCM.CLASS_ID
                                INNER JOIN GENEALOGY G ON G.OBJECT= OBJ_TYPE AND G.LEVEL_NUMBER=-1 AND G.OBJECT IN(" + (int)objCustomGenealogy.Document + "," + (int)objCustomGenealogy.Task + "," + (int)objCustomGenealogy.ProductGroup + "," + (int)objCustomGenealogy.Change_Request + "," + (int)objCustomGenealogy.Change_Note + "," + (int)objCustomGenealogy.Project + "," + (int)objCustomGenealogy.BOM + "," + (int)objCustomGenealogy.Timesheet + @") 
                                                    
                                INNER JOIN GENEALOGY G1 ON G1.OBJECT= OBJ_TYPE AND G1.OBJECT = G.OBJECT AND G1.GENO_KEY=CL.OBJ_TYPE_ID
                                WHERE  OBJ_TYPE_ID IN(SELECT OBJ_TYPE_ID FROM CUSTOM_OBJ_TYPE_CLASS_LINK WHERE CLASS_ID = {0})
                                AND CCM.CHAR_ID IN ({1}) AND CL.CLASS_ID = {0}
                                UNION
                                SELECT DISTINCT CL.OBJ_TYPE,CL.OBJ_TYPE_ID,
                                    CASE WHEN  OBJ_TYPE= " + (int)objCustomGenealogy.Origin + @" THEN 'Users' ELSE 
                                    CASE WHEN  OBJ_TYPE= " + (int)objCustomGenealogy.Transmittal_Type + @" THEN 'Transmittal Type' ELSE  
                                    CASE WHEN  OBJ_TYPE= " + (int)objCustomGenealogy.Order + @" THEN 'Project Type' ELSE 
                                    CASE WHEN  OBJ_TYPE= " + (int)objCustomGenealogy.System + @" THEN 'System' ELSE  
                                    CASE WHEN  OBJ_TYPE= " + (int)objCustomGenealogy.BOM_Master + @" THEN 'BOM Usage' ELSE 
                                    CASE WHEN  OBJ_TYPE=" + (int)objCustomGenealogy.SubmittalType + @" THEN 'Submittal Type' ELSE
                                    '' END END END END END END AS  OBJECT_TYPE,
                                    CASE WHEN ISNULL(TM.TRANS_TYPE_ID,0)<>0 THEN TM.TRANS_DESC ELSE 
                                    CASE WHEN ISNULL(O.ID,0)<>0 THEN O.DESCR ELSE 
                                    CASE WHEN ISNULL(PG.GROUP_ID,0)<>0 THEN PG.GROUP_DESC ELSE 
                                    CASE WHEN ISNULL(OT.ORDER_TYPE_ID,0)<>0 THEN OT.ORDER_TYPE_DESC ELSE 
                                    CASE WHEN ISNULL(BU.BOM_USAGE_ID,0)<>0 THEN BU.BOM_USAGE_DESC ELSE
                                    CASE WHEN ISNULL(O.ID,-1)>= 0 THEN O.DESCR ELSE   
                                    '' END END END END END END AS Object ,
                                        CM1.CLASS_NAME ,CM.CHAR_NAME,CM.CHAR_ID 
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK CL
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CLASS_ID=	CL.CLASS_ID
                                INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID
                                INNER JOIN CUSTOM_CLASS_MSTR CM1 ON CM1.CLASS_ID=CCM.CLASS_ID
                                LEFT JOIN TRANSMITTAL_TYPE_MSTR TM ON TM.TRANS_TYPE_ID=CL.OBJ_TYPE_ID  
                                    AND OBJ_TYPE in(" + (int)objCustomGenealogy.Transmittal_Type + "," + (int)objCustomGenealogy.SubmittalType + @")
                                LEFT JOIN DOC_ORG_MSTR O ON O.ID=CL.OBJ_TYPE_ID  and OBJ_TYPE =" + (int)objCustomGenealogy.Origin + @"
                                LEFT JOIN PART_GROUP_MSTR PG ON PG.GROUP_ID=CL.OBJ_TYPE_ID  and OBJ_TYPE = " + (int)objCustomGenealogy.System + @"
                                LEFT JOIN ORDER_TYPE_MSTR OT ON OT.ORDER_TYPE_ID=CL.OBJ_TYPE_ID  and OBJ_TYPE = " + (int)objCustomGenealogy.Order + @"
                                LEFT JOIN BOM_USAGE_MASTER BU ON BU.BOM_USAGE_ID=CL.OBJ_TYPE_ID  and OBJ_TYPE = " + (int)objCustomGenealogy.BOM_Master + " WHERE CL.OBJ_TYPE >" + (int)objCustomGenealogy.Timesheet + @"   AND CCM.CHAR_ID IN ({1}) AND CL.CLASS_ID = {0}
                                ORDER By OBJ_TYPE ,OBJECT ,CLASS_NAME,CHAR_NAME";
                        break;
                    case 68: // getting custom char values for different objects
                        // Returns the characteristics of list {1} in class {0} that have at least
                        // one LOV referenced in ORDER_RULE_CUSTOM_LOV_DTLS. DISTINCT collapses the
                        // several LOVs or rules a single characteristic can have.
                        strResult = @"SELECT 
                                                DISTINCT CM.CHAR_ID,CM.CHAR_NAME
                                FROM  CUSTOM_CLASS_CHAR_MSTR CCM
                                        INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID = CCM.CHAR_ID
                                        INNER JOIN CUSTOM_LOV_MSTR CLM ON CLM.CHAR_ID = CM.CHAR_ID
                                        INNER JOIN ORDER_RULE_CUSTOM_LOV_DTLS ORCLD ON ORCLD.LOV_ID = CLM.LOV_ID
                                WHERE CCM.CHAR_ID IN({1}) AND CCM.CLASS_ID = {0}";
                        break;
                    case 69:
                        // The first half is the same as in case 67. The second half lists links of
                        // other classes, CLASS_ID != {0}, on type ids that class {0} is also
                        // linked to, for the same characteristics.
                        strResult = @"SELECT 
                                    DISTINCT CL.OBJ_TYPE,CL.OBJ_TYPE_ID,
                                     G.LEVEL_CODE AS OBJECT_TYPE,CASE WHEN ISNULL(G1.GENEALOGY_STRING,'')<>'' THEN G1.GENEALOGY_STRING ELSE G.LEVEL_CODE END AS Object 
                                    ,CM1.CLASS_NAME,  CM.CHAR_NAME,CM.CHAR_ID
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK CL
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CLASS_ID=	CL.CLASS_ID
                                INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID
                                INNER JOIN CUSTOM_CLASS_MSTR CM1 ON CM1.CLASS_ID=CCM.CLASS_ID
                                INNER JOIN GENEALOGY G ON G.OBJECT= OBJ_TYPE AND G.LEVEL_NUMBER=-1 AND G.OBJECT IN(" + (int)objCustomGenealogy.Document + "," + (int)objCustomGenealogy.Task + "," + (int)objCustomGenealogy.ProductGroup + "," + (int)objCustomGenealogy.Change_Request + "," + (int)objCustomGenealogy.Change_Note + "," + (int)objCustomGenealogy.Project + "," + (int)objCustomGenealogy.BOM + "," + (int)objCustomGenealogy.Timesheet + @") 
                                                    
                                INNER JOIN GENEALOGY G1 ON G1.OBJECT= OBJ_TYPE AND G1.OBJECT = G.OBJECT AND G1.GENO_KEY=CL.OBJ_TYPE_ID
                                WHERE  OBJ_TYPE_ID IN(SELECT OBJ_TYPE_ID FROM CUSTOM_OBJ_TYPE_CLASS_LINK WHERE CLASS_ID = {0})
                                AND CCM.CHAR_ID IN ({1}) AND CL.CLASS_ID = {0}
                                UNION
                                SELECT DISTINCT CL.OBJ_TYPE,CL.OBJ_TYPE_ID,
                                    CASE WHEN  OBJ_TYPE= " + (int)objCustomGenealogy.Origin + @" THEN 'Users' ELSE 
                                    CASE WHEN  OBJ_TYPE= " + (int)objCustomGenealogy.Transmittal_Type + @" THEN 'Transmittal Type' ELSE  
                                    CASE WHEN  OBJ_TYPE= " + (int)objCustomGenealogy.Order + @" THEN 'Project Type' ELSE 
                                    CASE WHEN  OBJ_TYPE= " + (int)objCustomGenealogy.System + @" THEN 'System' ELSE  
                                    CASE WHEN  OBJ_TYPE= " + (int)objCustomGenealogy.BOM_Master + @" THEN 'BOM Usage' ELSE 
                                    CASE WHEN  OBJ_TYPE=" + (int)objCustomGenealogy.SubmittalType + @" THEN 'Submittal Type' ELSE
                                    '' END END END END END END AS  OBJECT_TYPE,
                                    CASE WHEN ISNULL(TM.TRANS_TYPE_ID,0)<>0 THEN TM.TRANS_DESC ELSE 
                                    CASE WHEN ISNULL(O.ID,0)<>0 THEN O.DESCR ELSE 
                                    CASE WHEN ISNULL(PG.GROUP_ID,0)<>0 THEN PG.GROUP_DESC ELSE 
                                    CASE WHEN ISNULL(OT.ORDER_TYPE_ID,0)<>0 THEN OT.ORDER_TYPE_DESC ELSE 
                                    CASE WHEN ISNULL(BU.BOM_USAGE_ID,0)<>0 THEN BU.BOM_USAGE_DESC ELSE
                                    CASE WHEN ISNULL(O.ID,-1)>= 0 THEN O.DESCR ELSE   
                                    '' END END END END END END AS Object ,
                                        CM1.CLASS_NAME ,CM.CHAR_NAME,CM.CHAR_ID 
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK CL
                                INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CLASS_ID=	CL.CLASS_ID
                                INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID
                                INNER JOIN CUSTOM_CLASS_MSTR CM1 ON CM1.CLASS_ID=CCM.CLASS_ID
                                LEFT JOIN TRANSMITTAL_TYPE_MSTR TM ON TM.TRANS_TYPE_ID=CL.OBJ_TYPE_ID  
                                    AND OBJ_TYPE in(" + (int)objCustomGenealogy.Transmittal_Type + "," + (int)objCustomGenealogy.SubmittalType + @")
                                LEFT JOIN DOC_ORG_MSTR O ON O.ID=CL.OBJ_TYPE_ID  and OBJ_TYPE =" + (int)objCustomGenealogy.Origin + @"
                                LEFT JOIN PART_GROUP_MSTR PG ON PG.GROUP_ID=CL.OBJ_TYPE_ID  and OBJ_TYPE = " + (int)objCustomGenealogy.System + @"
                                LEFT JOIN ORDER_TYPE_MSTR OT ON OT.ORDER_TYPE_ID=CL.OBJ_TYPE_ID  and OBJ_TYPE = " + (int)objCustomGenealogy.Order + @"
                                LEFT JOIN BOM_USAGE_MASTER BU ON BU.BOM_USAGE_ID=CL.OBJ_TYPE_ID  and OBJ_TYPE = " + (int)objCustomGenealogy.BOM_Master + " WHERE CL.OBJ_TYPE >" + (int)objCustomGenealogy.Timesheet + @"   AND  OBJ_TYPE_ID IN(SELECT OBJ_TYPE_ID FROM CUSTOM_OBJ_TYPE_CLASS_LINK WHERE CLASS_ID={0})
                                AND CCM.CHAR_ID IN ({1}) AND CL.CLASS_ID != {0}
                                ORDER By OBJ_TYPE ,OBJECT ,CLASS_NAME,CHAR_NAME";
                        break;
                    case 70: // getting custom char values only
                        // Like case 3, but it reads only table {6} and accepts several objects in
                        // {3}, returning object id and revision with each value. {4} and {5} are
                        // the select and UNPIVOT lists, {2} is the field object type, and no
                        // rights are computed.
                        strResult = @"SELECT 
                                        DISTINCT DD.OBJECT_ID,DD.OBJECT_REV_NO,  CCM.CHAR_ID, CCM.CHAR_NAME, COL.FIELD_NAME,
                                        ISNULL(DD.CHAR_VALUE,CCM.DEFAULT_VALUE) AS CHAR_VALUE
                                FROM CUSTOM_CHAR_MSTR CCM 
                                    INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID 
                                    INNER JOIN CUSTOM_CLASS_MSTR CCLM ON CCLM.CLASS_ID = CCCM.CLASS_ID
                                    INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON CCCM.CLASS_ID = COCL.CLASS_ID
                                    INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON CCM.CHAR_ID=COL.CHAR_ID AND COL.OBJECT_TYPE={2}  
                                    INNER JOIN (SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO,CHAR_FIELD, CHAR_VALUE 
								    FROM (SELECT OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO,{4} FROM {6}) C
                                    UNPIVOT (CHAR_VALUE FOR CHAR_FIELD IN ({5})) A) DD ON COL.FIELD_NAME = DD.CHAR_FIELD                            
                                WHERE COCL.OBJ_TYPE = {0} AND COCL.OBJ_TYPE_ID = {1}
									AND DD.OBJECT_TYPE ={2} AND DD.OBJECT_ID IN({3})";
                        break;
                    case 71: // Get search result table
                        // Builds one summary text for the LOV id list {0}. Each characteristic
                        // that owns at least one of those ids contributes its name, a colon and
                        // its matching values joined by commas, and the characteristics are joined
                        // by semicolons. Ids for S and M of Size and red of Color give
                        // 'Color:red;Size:S,M', in an order no ORDER BY fixes.
                        strResult = @"
                    SELECT STUFF(
                    (SELECT  ';' + LovValues
                    FROM  CUSTOM_CHAR_MSTR cm
                    OUTER APPLY
                    (
                        SELECT cm.CHAR_NAME + ':' + STUFF((SELECT ',' + LOV_VALUE FROM  CUSTOM_LOV_MSTR WHERE CHAR_ID = cm.CHAR_ID
                        AND LOV_ID IN ({0})
                         FOR XML PATH(''), type).value('.', 'nvarchar(max)'), 1, 1, '')  AS LovValues
                    )A
                    WHERE
                    EXISTS(SELECT * FROM  CUSTOM_LOV_MSTR WHERE CHAR_ID = CM.CHAR_ID AND LOV_ID IN ({0})
                    )
                     FOR XML PATH(''), type).value('.', 'nvarchar(max)'), 1, 1, '') as CUSTOM_VALUES";
                        break;

                    case 72: //FIELD NAMES LIST FOR RESULT TABLE
                        // Task counterpart of case 13: the comma list of every distinct field
                        // linked to the Task object type.
                        strResult = @"SELECT STUFF( (SELECT DISTINCT ',' + FIELD_NAME  
                         FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE OBJECT_TYPE=" + (int)objCustomGenealogy.Task + " FOR XML PATH('')),1,1,'') AS CHAR_LIST";
                        break;

                    case 73: // Get object types list
                        // Returns the distinct object types from the field links plus 0. UNION
                        // adds 0 once even if it is already linked, so the list is never empty.
                        strResult = @"SELECT DISTINCT OBJECT_TYPE FROM  CUSTOM_OBJECT_TYPE_CHAR_LINK UNION 
                                SELECT 0 AS OBJECT_TYPE";
                        break;
                    case 74: // Get object types list
                        // Builds two SELECT texts for each row of table {0}: QUERY over TABLE_NAME
                        // and QUERY_REV over TABLE_NAME_REV. FIELD_NAMES covers every
                        // characteristic in the master, aliased by its master FIELD_NAME and
                        // sourced from the field linked to that type, or NULL when none is linked.
                        // For type 2, with A linked as A_002 and B unlinked, FIELD_NAMES is
                        // ',A_002 AS  A,NULL AS  B'. RID numbers the rows by type.
                        strResult = @"SELECT ROW_NUMBER()OVER(ORDER BY OBJECT_TYPE) AS RID, 'SELECT '+CAST(M.OBJECT_TYPE  AS nvarchar(100))+' as 
                        OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO'+FIELD_NAMES +' FROM '+TABLE_NAME+'
                        ' AS QUERY, 'SELECT '+CAST(M.OBJECT_TYPE  AS nvarchar(100))+' as 
                         OBJECT_TYPE,OBJECT_ID,OBJECT_REV_NO'+FIELD_NAMES +' FROM '+TABLE_NAME_REV+'
                        ' AS QUERY_REV
                        FROM {0} M
                        OUTER APPLY
                        (	
	                        SELECT (SELECT ','+CASE WHEN SOURCE_FIELD IS  NULL THEN 'NULL' ELSE   SOURCE_FIELD  END +' AS  '+ SS.FIELD_NAME  
	                        FROM {0} TM 
	                        OUTER APPLY
	                        (	SELECT OBJECT_TYPE, CCM.FIELD_NAME,A.SOURCE_FIELD FROM  CUSTOM_CHAR_MSTR CCM
		                        OUTER APPLY
		                        (
			                        SELECT OBJECT_TYPE, FIELD_NAME AS SOURCE_FIELD FROM CUSTOM_OBJECT_TYPE_CHAR_LINK
			                        WHERE CCM.CHAR_ID=CHAR_ID AND  TM.OBJECT_TYPE=OBJECT_TYPE
		                        )A
	                        )SS	WHERE  TM.OBJECT_TYPE=M.OBJECT_TYPE FOR XML PATH('') ) AS FIELD_NAMES	 
                        )A";
                        break;
                    case 75:
                        // Returns one row, VIEW_EXISTS 1 or 0, saying whether a view named {0}
                        // exists in SYS.VIEWS. {0} is quoted and compared with names that carry no
                        // schema, so it must be the bare view name.
                        strResult = @"IF EXISTS(SELECT * FROM SYS.VIEWS WHERE NAME='{0}')
                        SELECT 1 AS VIEW_EXISTS
                        ELSE 
                        SELECT 0 AS VIEW_EXISTS";
                        break;
                    // LOV characteristics (LOV_TYPE 1) become NVARCHAR(1024), which matches the
                    // 1024-character cap in case 1007. Otherwise DATA_TYPE 0 is INT, 1 is
                    // NVARCHAR(FIELD_SIZE), 2 is DECIMAL(FIELD_SIZE,DECIMAL_SIZE), so size 10 with
                    // 2 decimals gives DECIMAL(10,2), and 3 is DATETIME. Any other type leaves
                    // FIELD_TYPE_NAME NULL.
                    case 76: // get import column name from custom characteristics
                        // For class {1} and object type {0}, returns each characteristic's field
                        // name and SQL type, skipping those whose (type, characteristic, name)
                        // link already exists. The name pads {0} to three digits: type 7 has LEN
                        // 1, so REPLICATE('0',2) turns COLOR into COLOR_007. A four-digit type
                        // gives REPLICATE a negative count, which returns NULL; CONCAT treats that
                        // as '', giving COLOR_1234.
                        strResult = @"
                        SELECT OBJECT_TYPE, CHAR_ID, FIELD_NAME,FIELD_TYPE_NAME FROM 
                        (
                            SELECT      {0} OBJECT_TYPE, CCM.CHAR_ID CHAR_ID,CONCAT(FIELD_NAME,CONCAT('_',REPLICATE('0',3-LEN({0})),{0})) as  FIELD_NAME
                                        ,CASE WHEN LOV_TYPE=1 THEN  'NVARCHAR(1024)'
												ELSE
													CASE WHEN DATA_TYPE=0 THEN  'INT'
														 WHEN DATA_TYPE=1 THEN  'NVARCHAR('+CAST(FIELD_SIZE AS nvarchar(50))+')'
														 WHEN DATA_TYPE=2 THEN  'DECIMAL('+CAST(FIELD_SIZE AS nvarchar(50))+','+CAST(DECIMAL_SIZE AS nvarchar(50))+')'
														 WHEN DATA_TYPE=3 THEN  'DATETIME'
													END 
											END AS FIELD_TYPE_NAME
                            FROM        CUSTOM_CLASS_CHAR_MSTR  CCCM 
		                    INNER JOIN  CUSTOM_CHAR_MSTR CCM ON CCM.CHAR_ID=CCCM.CHAR_ID
                            WHERE       CLASS_ID={1}
                        )A
                        WHERE  NOT EXISTS 
                        (
	                        SELECT * FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE OBJECT_TYPE=A.OBJECT_TYPE AND 
	                        CHAR_ID=A.CHAR_ID AND  FIELD_NAME=A.FIELD_NAME
                        )";
                        break;

                    case 77: // Get object types list
                        // Returns every object type that has a field link for characteristic {0}.
                        strResult = @"SELECT DISTINCT OBJECT_TYPE FROM  CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE CHAR_ID={0}";
                        break;

                    case 78: // check class new column in contents table
                        // Lists the characteristics of class {0} that still lack a field link for
                        // one of the field object types the class is linked to. Each row carries
                        // the field name it would get, padded as in case 76, plus its type and
                        // sizes.
                        strResult = @"SELECT DISTINCT CCCM.CHAR_ID,COCL.FIELD_OBJECT_TYPE OBJECT_TYPE,CCM.DATA_TYPE,CCM.LOV_TYPE,CCM.DECIMAL_SIZE,
                        CONCAT(FIELD_NAME,CONCAT('_',REPLICATE('0',3-LEN(FIELD_OBJECT_TYPE)),FIELD_OBJECT_TYPE)) FIELD_NAME,CCM.FIELD_SIZE
                        FROM CUSTOM_CLASS_CHAR_MSTR CCCM
                                INNER JOIN CUSTOM_CHAR_MSTR CCM ON CCM.CHAR_ID=CCCM.CHAR_ID
	                            INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON COCL.CLASS_ID=CCCM.CLASS_ID
                        WHERE CCCM.CLASS_ID={0}
	                          AND NOT EXISTS 
	                          (SELECT 1 FROM CUSTOM_OBJECT_TYPE_CHAR_LINK 
			                        WHERE  CCCM.CHAR_ID=CHAR_ID AND COCL.FIELD_OBJECT_TYPE=OBJECT_TYPE)";
                        break;

                    case 79: // check field exists
                        // Returns field links that no class link supports any longer, meaning rows
                        // whose characteristic is in no class linked with that field object type.
                        // The second EXISTS limits them to characteristics of class {0}, or to
                        // characteristics in no class at all, which the UNION ALL branch admits
                        // through its NOT EXISTS.
                        strResult = @"SELECT COL.CHAR_ID,COL.OBJECT_TYPE,COL.FIELD_NAME  FROM CUSTOM_OBJECT_TYPE_CHAR_LINK COL
                        WHERE 
                        NOT EXISTS 
                        (
                        SELECT DISTINCT CCCM.CHAR_ID,COCL.FIELD_OBJECT_TYPE
                        FROM CUSTOM_CLASS_CHAR_MSTR CCCM
	                            INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON COCL.CLASS_ID=CCCM.CLASS_ID
                                AND COL.OBJECT_TYPE=COCL.FIELD_OBJECT_TYPE AND COL.CHAR_ID=CCCM.CHAR_ID
                        )
                        AND EXISTS 
                        (
	                        SELECT 1 FROM CUSTOM_CLASS_CHAR_MSTR WHERE CHAR_ID=COL.CHAR_ID AND CLASS_ID={0}
		                    UNION ALL
		                    SELECT 1  WHERE NOT EXISTS (SELECT 1 FROM CUSTOM_CLASS_CHAR_MSTR WHERE CHAR_ID=COL.CHAR_ID)
                        )";
                        break;
                    case 80: // get char infor for CCL table
                        // Returns characteristic details with the field name for object type {1},
                        // for the non-empty id list {0}. A characteristic with no link for {1} is
                        // left out.
                        strResult = @"SELECT CM.CHAR_ID,CM.CHAR_NAME,CM.LOV_TYPE,CM.DATA_TYPE,COL.FIELD_NAME 
                                FROM CUSTOM_CHAR_MSTR CM 
	                                 INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.CHAR_ID=CM.CHAR_ID AND COL.OBJECT_TYPE={1}
                                WHERE CM.CHAR_ID IN ({0})";
                        break;
                    case 81: // Get contents table details
                        // Returns every field link of characteristic {0}, one row per object type.
                        strResult = @"SELECT OBJECT_TYPE,CHAR_ID,	FIELD_NAME  FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE CHAR_ID={0}";
                        break;
                    case 82: // Get object type details
                        // Returns OBJECT_ID when table {0} has a row for object {1}/{2} revision
                        // {3}. {4} is appended as written, so it is empty or a further condition
                        // starting with AND.
                        strResult = @"SELECT OBJECT_ID
                                FROM {0} 
                                WHERE OBJECT_TYPE = {1} AND OBJECT_ID = {2} AND OBJECT_REV_NO = {3} {4}";
                        break;
                    case 83: // Get lov custom char id
                        // Finds the characteristic behind field {1} of object type {0} that has
                        // LOV {4} chosen on object {2} revision {3}. {1} is quoted text.
                        strResult = @"
                        SELECT      COCLV.CHAR_ID 
                        FROM        CUSTOM_OBJECT_CHAR_LOV_VALUES COCLV 
                        INNER JOIN  CUSTOM_OBJECT_TYPE_CHAR_LINK COTCL ON COTCL.CHAR_ID=COCLV.CHAR_ID AND  COTCL.OBJECT_TYPE=COCLV.OBJECT_TYPE
                        WHERE       COTCL.OBJECT_TYPE={0} AND COTCL.FIELD_NAME ='{1}' AND COCLV.OBJECT_ID ={2} 
                                    AND COCLV.OBJECT_REV_NO ={3} AND COCLV.LOV_ID ={4}";
                        break;
                    case 84: // Get lov custom char id rev table
                        // Same lookup as case 83, run against the revision LOV table.
                        strResult = @"
                        SELECT      COCLVR.CHAR_ID 
                        FROM        CUSTOM_OBJECT_CHAR_LOV_VALUES_REV COCLVR 
                        INNER JOIN  CUSTOM_OBJECT_TYPE_CHAR_LINK COTCL ON COTCL.CHAR_ID=COCLVR.CHAR_ID AND  COTCL.OBJECT_TYPE=COCLVR.OBJECT_TYPE
                        WHERE       COTCL.OBJECT_TYPE={0} AND COTCL.FIELD_NAME ='{1}' AND COCLVR.OBJECT_ID ={2} 
                                    AND COCLVR.OBJECT_REV_NO ={3} AND COCLVR.LOV_ID ={4}";
                        break;
                    case 85: // Get object company type link,OBJ_TYPE_ID
                        // Returns the class links of the parent of genealogy node {0}, matched on
                        // the node's OBJECT. A root node, or a parent with no link, gives no rows.
                        strResult = @"SELECT COCL.* 
									FROM GENEALOGY G
									INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COCL ON G.PARENT_GENO_KEY = COCL.OBJ_TYPE_ID AND G.OBJECT = COCL.OBJ_TYPE								
									WHERE G.GENO_KEY = {0}";
                        break;
                    case 86: // Get default constraint name of the column
                        // Finds the default constraint on column {1} of table {0}. SQL Server
                        // refuses to drop a column that a default constraint is bound to, so this
                        // name is what case 4003 needs before case 4002 can drop the column.
                        strResult = @"SELECT NAME DEFAULT_NAME FROM SYS.DEFAULT_CONSTRAINTS WHERE OBJECT_NAME(parent_object_id)='{0}'
                                            AND PARENT_COLUMN_ID IN (SELECT ORDINAL_POSITION FROM INFORMATION_SCHEMA.COLUMNS 
	                                            WHERE TABLE_NAME='{0}'	AND	COLUMN_NAME='{1}')";
                        break;

                    // {0} is inserted after SET as written, so it must be a complete assignment
                    // list such as COL_A = 1, COL_B = 'x', with any text already quoted.
                    case 1001:
                        // Applies that list to table {4} for one revision. Here {3} is the object
                        // type, {1} the id and {2} the revision.
                        strResult = @" UPDATE {4} SET {0} WHERE OBJECT_TYPE = {3} AND OBJECT_ID = {1} AND OBJECT_REV_NO = {2}";
                        break;
                    case 1002:
                        // Same statement as case 1001; only the spacing differs.
                        strResult = @" UPDATE  {4} SET {0} WHERE OBJECT_TYPE = {3} AND OBJECT_ID = {1} AND OBJECT_REV_NO = {2}";
                        break;
                    case 1003:
                        // Raises OBJECT_REV_NO by one on every row of object {0}/{1} in table {2},
                        // whatever its current value: revisions 1 and 2 become 2 and 3.
                        strResult = @"UPDATE {2} SET OBJECT_REV_NO = OBJECT_REV_NO + 1 WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    case 1004:
                        // Applies the same increment to the object's rows in the current LOV
                        // table.
                        strResult = @"UPDATE CUSTOM_OBJECT_CHAR_LOV_VALUES SET OBJECT_REV_NO = OBJECT_REV_NO + 1 WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    case 1005:
                        // Sets every row of object {0}/{1} in table {3} to revision {2},
                        // overwriting whatever numbers they had.
                        strResult = @"UPDATE {3} SET OBJECT_REV_NO = {2} WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    case 1006:
                        // Applies the same reset to the current LOV table.
                        strResult = @"UPDATE CUSTOM_OBJECT_CHAR_LOV_VALUES SET OBJECT_REV_NO = {2} WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    // The OUTER APPLY runs once per row of table {3} and matches that row's
                    // OBJECT_ID. The LOV table is not filtered by revision, so the choices of
                    // every revision of the object go into the one list.
                    case 1007:
                        // Writes into column {4} of table {3} the comma list of LOV texts chosen
                        // for characteristic {0} on that object, type {2}, ordered by LOV_VALUE.
                        // {1} selects value, description, 'value(description)' or
                        // 'description(value)' through the eCHAR_LOV_DISPLAY values. A list longer
                        // than 1024 characters is cut to 1021 plus '...', exactly 1024, so 1500
                        // becomes 1024. Rows with no LOV get NULL and are skipped by the WHERE,
                        // keeping their old value.
                        strResult = @"UPDATE  COCD 
                                SET {4}= CASE WHEN ISNULL(LEN(LOV.DELEMITED_VALUES),0) > 1024
					                                THEN LEFT(LOV.DELEMITED_VALUES ,1021) + '...'
						                                ELSE LOV.DELEMITED_VALUES
				                                END 

                                FROM {3} COCD 
                                OUTER APPLY (
				                                 SELECT STUFF((SELECT ','+  CASE {1} WHEN " + (int)eCHAR_LOV_DISPLAY.Value + @"
                                                 THEN CLM.LOV_VALUE WHEN " + (int)eCHAR_LOV_DISPLAY.Description + @" 
                                                 THEN CLM.LOV_DESCRIPTION WHEN " + (int)eCHAR_LOV_DISPLAY.ValueDesc + @" THEN CLM.LOV_VALUE +'('+ CLM.LOV_DESCRIPTION + ')'
                                                 WHEN " + (int)eCHAR_LOV_DISPLAY.DescValue + @" THEN CLM.LOV_DESCRIPTION +'('+CLM.LOV_VALUE+')' END
							                                FROM CUSTOM_OBJECT_CHAR_LOV_VALUES COCLV
							                                INNER JOIN CUSTOM_LOV_MSTR  CLM ON CLM.CHAR_ID = COCLV.CHAR_ID 
							                                AND CLM.LOV_ID = COCLV.LOV_ID
							                                WHERE  COCLV.CHAR_ID = {0}
								                                AND COCLV.OBJECT_ID = COCD.OBJECT_ID 
								                                AND COCLV.OBJECT_TYPE = {2}
                                                                ORDER BY CLM.LOV_VALUE
							                                FOR XML PATH('') , root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'
						                                ), 1, 1, '') DELEMITED_VALUES
			                                ) LOV WHERE DELEMITED_VALUES IS NOT NULL";
                        break;
                    case 1008:
                        // Applies assignment list {0} to the LOV details row of object {3}/{1}
                        // revision {2}.
                        strResult = @" UPDATE CUSTOM_OBJECT_CHAR_LOV_DETAILS SET {0} WHERE OBJECT_TYPE = {3} AND OBJECT_ID = {1} AND OBJECT_REV_NO = {2}";
                        break;
                    case 1009:
                        // Applies assignment list {0} to one class entry: class {1},
                        // characteristic {2}.
                        strResult = @"UPDATE CUSTOM_CLASS_CHAR_MSTR SET {0} WHERE CLASS_ID = {1} AND CHAR_ID = {2}";
                        break;
                    case 1010:
                        // Applies assignment list {0} to every characteristic entry of class {1}.
                        strResult = @"UPDATE CUSTOM_CLASS_CHAR_MSTR SET {0} WHERE CLASS_ID = {1}";
                        break;
                    case 1011:
                        // Applies assignment list {0} to CR_MST row {1}.
                        strResult = @"UPDATE CR_MST SET {0} WHERE CR_ID = {1}";
                        break;
                    case 2001:
                        // Removes the current LOV choices of characteristic {2} on object {0} of
                        // type {1}, across all revisions. Here the id comes before the type.
                        strResult = @"DELETE FROM CUSTOM_OBJECT_CHAR_LOV_VALUES WHERE OBJECT_ID = {0} AND OBJECT_TYPE = {1} AND CHAR_ID = {2}";
                        break;
                    case 2002:
                        // Removes the revision LOV choices of characteristic {3} for revision {1}
                        // of object {0}, type {2}.
                        strResult = @"DELETE FROM CUSTOM_OBJECT_CHAR_LOV_VALUES_REV WHERE OBJECT_ID = {0} AND OBJECT_REV_NO = {1} AND OBJECT_TYPE = {2} AND CHAR_ID = {3}";
                        break;
                    case 2003:
                        // Removes every row of object {0}/{1} from table {2}, whatever the
                        // revision.
                        strResult = @"DELETE FROM {2} WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    case 2004:
                        // Same statement as case 2003.
                        strResult = @"DELETE FROM {2}  WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    case 2005:
                        // Removes all current LOV choices of object {0}/{1}, whatever the
                        // revision.
                        strResult = @"DELETE FROM CUSTOM_OBJECT_CHAR_LOV_VALUES WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    case 2006:
                        // Removes all revision LOV choices of object {0}/{1}.
                        strResult = @"DELETE FROM CUSTOM_OBJECT_CHAR_LOV_VALUES_REV WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    case 2007:
                        // Removes revision {2} of object {0}/{1} from table {3}.
                        strResult = @"DELETE FROM {3} WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1} AND OBJECT_REV_NO = {2}";
                        break;
                    case 2008:
                        // Same statement as case 2007.
                        strResult = @"DELETE FROM {3} WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1} AND OBJECT_REV_NO = {2}";
                        break;
                    case 2009:
                        // Removes the current LOV choices of one revision {2} of object {0}/{1}.
                        strResult = @"DELETE FROM CUSTOM_OBJECT_CHAR_LOV_VALUES WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1} AND OBJECT_REV_NO = {2}";
                        break;
                    case 2010:
                        // Removes the revision-table LOV choices of one revision {2} of object
                        // {0}/{1}.
                        strResult = @"DELETE FROM CUSTOM_OBJECT_CHAR_LOV_VALUES_REV WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1} AND OBJECT_REV_NO = {2}";
                        break;
                    case 2011:
                        // Removes all LOV detail rows of object {0}/{1}.
                        strResult = @"DELETE FROM CUSTOM_OBJECT_CHAR_LOV_DETAILS WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    case 2012:
                        // Removes characteristic {1} from class {0}.
                        strResult = @"DELETE FROM CUSTOM_CLASS_CHAR_MSTR WHERE CLASS_ID = {0} AND CHAR_ID = {1}";
                        break;
                    case 2013:
                        // Removes the LOV master rows of characteristic {1} in class {0}. This
                        // statement leaves LOV choices that pointed at those rows untouched.
                        strResult = @"DELETE FROM CUSTOM_LOV_MSTR WHERE CLASS_ID = {0} AND CHAR_ID = {1}";
                        break;
                    case 2014:
                        // Removes the user rights rows of the link for class {0}, type id {1},
                        // type {2}. It finds them through CUSTOM_OBJ_TYPE_CLASS_LINK, so this case
                        // and cases 2015 and 2016 must run before case 2017 deletes that link;
                        // after it they would match nothing.
                        strResult = @"DELETE FROM CSU
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK CLNK 
	                                INNER JOIN CUSTOM_CHAR_SEC_USER CSU ON CSU.O_C_LINK_ID = CLNK.O_C_LINK_ID 
                                WHERE CLNK.CLASS_ID = {0} AND CLNK.OBJ_TYPE_ID = {1} AND CLNK.OBJ_TYPE = {2}";
                        break;
                    case 2015:
                        // Removes the group rights rows of the same link, found the same way.
                        strResult = @"DELETE FROM CSG
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK CLNK 
	                                INNER JOIN CUSTOM_CHAR_SEC_USER_GRP CSG ON CSG.O_C_LINK_ID = CLNK.O_C_LINK_ID 
                                WHERE CLNK.CLASS_ID = {0} AND CLNK.OBJ_TYPE_ID = {1} AND CLNK.OBJ_TYPE = {2}";
                        break;
                    case 2016: // for workflow link
                        // Removes the workflow rules attached to the same link.
                        strResult = @"DELETE FROM CWL
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK CLNK 
	                                INNER JOIN CUSTOM_CLASS_WORKFLOW_LINK CWL ON CWL.O_C_LINK_ID = CLNK.O_C_LINK_ID 
                                WHERE CLNK.CLASS_ID = {0} AND CLNK.OBJ_TYPE_ID = {1} AND CLNK.OBJ_TYPE = {2}";
                        break;
                    case 2017:
                        // Removes the class link itself, the last step after cases 2014 to 2016.
                        strResult = @"DELETE FROM CLNK
                                FROM CUSTOM_OBJ_TYPE_CLASS_LINK CLNK 	
                                WHERE CLNK.CLASS_ID = {0} AND CLNK.OBJ_TYPE_ID = {1} AND CLNK.OBJ_TYPE = {2}";
                        break;
                    case 2018:
                        // Unlinks class {2} from every descendant of node {0} with object {1},
                        // walked as in case 55. The tree goes into #GENO_TREE, which is dropped
                        // first if a previous run left it on this connection. @@ROWCOUNT from
                        // SELECT INTO skips the deletes when there are no descendants. The deletes
                        // run user rights, group rights, workflow rules, then links, because the
                        // first three find their rows through the link.
                        strResult = @"IF OBJECT_ID('TEMPDB..#GENO_TREE') IS NOT NULL
                                DROP TABLE #GENO_TREE;
                                WITH CTETREE
                                    AS
                                    (SELECT GENO_KEY,G.OBJECT FROM GENEALOGY G WHERE PARENT_GENO_KEY = {0} and G.OBJECT={1}
		                                            UNION ALL
		                                        SELECT GC.GENO_KEY,C.OBJECT FROM GENEALOGY GC
			                                            INNER JOIN CTETREE C ON GC.PARENT_GENO_KEY = C.GENO_KEY
                                    )
                                SELECT  GENO_KEY,OBJECT INTO #GENO_TREE FROM CTETREE
                                IF @@ROWCOUNT>0
                                BEGIN
                                    DELETE FROM CSU FROM #GENO_TREE C			
	                                        INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CLNK ON C.GENO_KEY = CLNK.OBJ_TYPE_ID AND C.OBJECT = CLNK.OBJ_TYPE
	                                        INNER JOIN CUSTOM_CHAR_SEC_USER CSU ON CSU.O_C_LINK_ID = CLNK.O_C_LINK_ID 
                                        WHERE CLNK.CLASS_ID = {2} AND CLNK.OBJ_TYPE = {1}
                                    DELETE FROM CSG
                                        FROM #GENO_TREE C		
	                                        INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CLNK ON C.GENO_KEY = CLNK.OBJ_TYPE_ID AND C.OBJECT = CLNK.OBJ_TYPE
	                                        INNER JOIN CUSTOM_CHAR_SEC_USER_GRP CSG ON CSG.O_C_LINK_ID = CLNK.O_C_LINK_ID 
                                        WHERE CLNK.CLASS_ID = {2} AND CLNK.OBJ_TYPE = {1}
                                    DELETE FROM CWL
                                        FROM #GENO_TREE C		
	                                        INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CLNK ON C.GENO_KEY = CLNK.OBJ_TYPE_ID AND C.OBJECT = CLNK.OBJ_TYPE
	                                        INNER JOIN CUSTOM_CLASS_WORKFLOW_LINK CWL ON CWL.O_C_LINK_ID = CLNK.O_C_LINK_ID 
                                        WHERE CLNK.CLASS_ID = {2} AND CLNK.OBJ_TYPE = {1}
                                    DELETE FROM CLNK
	                                    FROM #GENO_TREE C		
		                                    INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK CLNK ON C.GENO_KEY = CLNK.OBJ_TYPE_ID AND C.OBJECT = CLNK.OBJ_TYPE
	                                    WHERE CLNK.CLASS_ID = {2} AND CLNK.OBJ_TYPE = {1}
                                END";
                        break;
                    case 2019:
                        // Removes the field link of characteristic {0} for object type {1}.
                        strResult = @"DELETE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE CHAR_ID={0} AND OBJECT_TYPE={1}";
                        break;
                    case 3001:
                        // Copies every row of object {0}/{1} from table {3} into table {4}, with
                        // column list {2}. The copies keep the OBJECT_REV_NO the rows have at copy
                        // time, so running this before or after case 1003 decides which number
                        // they carry.
                        strResult = @"INSERT INTO {4} (OBJECT_TYPE, OBJECT_ID, OBJECT_REV_NO, {2}) SELECT OBJECT_TYPE, OBJECT_ID, OBJECT_REV_NO, {2} FROM {3} WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    case 3002:
                        // Performs the same copy for the object's LOV choices, into the revision
                        // LOV table.
                        strResult = @"INSERT INTO CUSTOM_OBJECT_CHAR_LOV_VALUES_REV (OBJECT_TYPE, OBJECT_ID, OBJECT_REV_NO, CHAR_ID, LOV_ID) 
                                SELECT OBJECT_TYPE, OBJECT_ID, OBJECT_REV_NO, CHAR_ID, LOV_ID FROM CUSTOM_OBJECT_CHAR_LOV_VALUES WHERE OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    // In T-SQL the WITH clause must come first, so the INSERT follows the
                    // recursive CTE instead of preceding it.
                    case 3003:
                        // Links class {2} to every descendant of node {0} with object {1}, walked
                        // as in case 55. New O_C_LINK_ID values are {3} plus the row number in
                        // GENO_KEY order: with {3} = 500 and descendants 14, 9 and 21, they get
                        // 501 for 9, 502 for 14 and 503 for 21. No existing id is checked, so {3}
                        // must be at least the largest id already in use.
                        strResult = @"WITH CTETREE
                                AS
                                (SELECT GENO_KEY,G.OBJECT FROM GENEALOGY G WHERE PARENT_GENO_KEY = {0} AND G.OBJECT = {1}
		                                        UNION ALL
		                            SELECT GC.GENO_KEY,C.OBJECT FROM GENEALOGY GC
			                                        INNER JOIN CTETREE C ON GC.PARENT_GENO_KEY = C.GENO_KEY
                                )
                                INSERT INTO CUSTOM_OBJ_TYPE_CLASS_LINK(O_C_LINK_ID,OBJ_TYPE_ID,OBJ_TYPE,CLASS_ID,IS_MODIFIED)
                                SELECT {3} + ROW_NUMBER()OVER(ORDER BY G.GENO_KEY) O_C_LINK_ID,
	                                G.GENO_KEY,{1},{2},{0} 
                                FROM 
                                CTETREE G";
                        break;
                    case 3004:
                        // Adds the field links that case 76 would report for class {1} and object
                        // type {0}, with the same padded names. The NOT EXISTS makes a second run
                        // insert nothing.
                        strResult = @"INSERT INTO CUSTOM_OBJECT_TYPE_CHAR_LINK(OBJECT_TYPE, CHAR_ID, FIELD_NAME)
                        SELECT OBJECT_TYPE, CHAR_ID, FIELD_NAME FROM 
                        (
                        SELECT 
                        {0} OBJECT_TYPE, CCM.CHAR_ID CHAR_ID,CONCAT(FIELD_NAME,CONCAT('_',REPLICATE('0',3-LEN({0})),{0})) as  FIELD_NAME
                         FROM CUSTOM_CLASS_CHAR_MSTR  CCCM 
		                        INNER JOIN  CUSTOM_CHAR_MSTR CCM ON CCM.CHAR_ID=CCCM.CHAR_ID
                        WHERE CLASS_ID={1}
                        )A
                        WHERE  NOT EXISTS 
                        (
	                        SELECT * FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE OBJECT_TYPE=A.OBJECT_TYPE AND 
	                        CHAR_ID=A.CHAR_ID AND  FIELD_NAME=A.FIELD_NAME
                        )";
                        break;
                    case 4001:

                        // Adds column {1} of SQL type {2}, such as DECIMAL(10,2) from case 76, to
                        // table {0} only when INFORMATION_SCHEMA shows the column missing, so
                        // repeating the call changes nothing.
                        strResult = @"IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='{0}' AND COLUMN_NAME ='{1}')
                        BEGIN 	
                             ALTER TABLE {0} ADD {1} {2} ;
                        END";
                        break;
                    case 4002:

                        // Drops column {1} of table {0} only when it exists. Any default
                        // constraint on the column must first be removed with case 4003, or SQL
                        // Server rejects the drop.
                        strResult = @"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='{0}' AND COLUMN_NAME ='{1}')
                        BEGIN 	
                             ALTER TABLE {0} DROP COLUMN {1}  ;
                        END";
                        break;
                    case 4003:
                        // Drops constraint {1}, with the name case 86 returns, from table {0}, and
                        // only when a default constraint of that name exists.
                        strResult = @"IF EXISTS (SELECT * FROM SYS.DEFAULT_CONSTRAINTS WHERE NAME = '{1}')
                                BEGIN
                                    ALTER TABLE {0} DROP CONSTRAINT {1}
                                END";
                        break;
                }
            }
            finally
            {
                
            }
            return strResult;
        }

    }
}
