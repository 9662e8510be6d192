/*
 * Builds the SQL text for change requests, change notices and the documents, parts and BOMs linked
 * to them. A single static switch maps an integer index to a query, UPDATE or DELETE string and
 * returns it with positional slots such as {0} and {1} still unfilled for the caller. Indexes
 * below 1000 are reads, the 1000 range holds UPDATE templates whose {0} takes a whole SET list,
 * and the 2000 range holds DELETE templates. Enum values and object-type codes are concatenated
 * into the text on each call, so the string carries whatever integers CEnumerator and CSQLManager
 * give at that moment. The only shared state read is the database-type setting used by case 1.
 */
using System.Threading.Tasks;

using Wrench_Shared;

namespace BelvaVia
{
    /// <summary>
    /// Has no fields and one member, so every statement is chosen by number through GetSQL and
    /// nothing carries over between calls.
    /// </summary>
    internal static class CChangeManagement
    {
        /// <summary>
        /// Returns the statement for iIndex, or string.Empty when no case matches. Cases 10, 29, 36
        /// and 1001 assign an empty string, and case 34 assigns nothing, so they give the same
        /// empty result as an unknown index. Callers should test for empty text before executing
        /// it. The {n} slots follow composite-format syntax, so filling a template with
        /// string.Format needs at least n+1 arguments, and each slot may appear more than once.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // The starting value is what the method returns for any index the switch does not
            // assign.
            string sSQL = string.Empty;

            try
            {
                // Integers inside the SQL, such as status or object-type codes, are built by
                // casting CEnumerator members while the string is concatenated. Changing an enum's
                // numeric values changes the SQL text, not only the C# code.
                switch (iIndex)
                {
                    case 1:
                        // Returns one change-notice row shaped as OBJECT_NUMBER, OBJECT_DESC,
                        // ORDERNUMBER and ORDERNAME. The last three are empty-string constants, so
                        // only the reference number carries data. {0} is the DCN_ID.
                        sSQL = "SELECT DISTINCT DM.DCN_REF_NO AS OBJECT_NUMBER, '' AS OBJECT_DESC,'' AS ORDERNUMBER, '' AS ORDERNAME \r\n" +


                                  "                                 FROM DCN_MST DM WHERE DCN_ID ={0}";
                        // When the configured database type equals the Oracle enum value, the SQL
                        // Server text is discarded and the caller gets an empty string. Other
                        // database types keep the text above.
                        if (CConstants.miDBType == (int)CEnumerator.DBType.Oracle)
                            sSQL = "";
                        break;

                    case 2:
                        // Uses the same four output column names as case 1, so a change request
                        // and a change notice can be read through one column layout. {0} is the
                        // CR_ID.
                        sSQL = "SELECT DISTINCT DM.CR_REF_NO AS OBJECT_NUMBER, '' AS OBJECT_DESC,'' AS ORDERNUMBER, '' AS ORDERNAME \r\n" +


                                "                                FROM CR_MST DM WHERE CR_ID =  {0}";
                        break;
                    case 3:
                        // Finds change notices that hold this exact object revision. The join on
                        // DOC_INFO requires REVISION_NO to equal the document's current
                        // INT_REV_NO. Only notices with a non-null CR_ID, meaning notices raised
                        // from a change request, are returned. {0} is the object type and {1} the
                        // object id.
                        sSQL = "SELECT DM.DCN_ID,DM.STATUS  FROM DCN_OBJECTS DO\r\n" +
                               "                                INNER JOIN DOC_INFO DI ON DO.OBJECT_ID=DI.IDOC_ID  AND DO.REVISION_NO=DI.INT_REV_NO \r\n" +
                               "                                INNER JOIN DCN_MST DM ON DO.DCN_ID=DM.DCN_ID AND DM.CR_ID IS NOT NULL \r\n" +
                               "                                WHERE DO.OBJECT_TYPE = {0} AND OBJECT_ID = {1}";
                        break;
                    case 4:
                        // Counts change notices in the started or open task status that contain
                        // object {0} of type {1}. It also returns AUTO_CN and CN_REL_TYPE from
                        // CONFIG_CR as scalar subqueries. SQL Server raises an error if CONFIG_CR
                        // holds more than one row. Because of GROUP BY OBJ.OBJECT_ID, no matching
                        // notice yields no row at all rather than a row with CNT 0, so callers
                        // must treat an empty result as zero.
                        sSQL = "SELECT COUNT(1) CNT,(SELECT AUTO_CN FROM  CONFIG_CR) AUTO_CN,(SELECT CN_REL_TYPE FROM  CONFIG_CR) CN_REL_TYPE  \r\n" +
                               "                                FROM DCN_MST DM \r\n" +
                               "                                INNER JOIN DCN_OBJECTS OBJ ON OBJ.DCN_ID=DM.DCN_ID AND OBJECT_ID={0} AND OBJECT_TYPE={1}\r\n" +
                               "                                WHERE DM.STATUS=" + (int)CEnumerator.TaskStatus.eTaskStart + " OR DM.STATUS=" + (int)CEnumerator.TaskStatus.eTaskOpen + " GROUP BY OBJ.OBJECT_ID";
                        break;

                    case 5:
                        // Reads the BOM's status together with any workflow run for it. The LEFT
                        // JOIN keeps the BOM row when no run exists, leaving RUN_ID and STATUS
                        // null. A BOM with several runs yields one row per run. The object-type
                        // code is quoted, so WF_RUN.OBJECT_TYPE is compared as text. {0} is the
                        // BOM_ID.
                        sSQL = "SELECT BOM_STATUS,WR.RUN_ID,WR.STATUS FROM BOM_HDR BH\r\n"+
                               "                                LEFT JOIN WF_RUN WR ON BH.BOM_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE='"+CSQLManager.GetObjectTypeCode(CEnumerator.Objects.BOM,CEnumerator.Modules.BOM)+"' WHERE BOM_ID={0}";
                        break;
                    
                    case 6:
                        // Mirrors case 5 for a part, with the same null run columns when no
                        // workflow run exists. The type code comes from the Part object with the
                        // BOM module.
                        sSQL = "SELECT PART_STATUS,WR.RUN_ID,WR.STATUS FROM PART_MASTER PM\r\n" +
                               "                                LEFT JOIN WF_RUN WR ON PM.PART_ID=WR.OBJECT_ID AND WR.OBJECT_TYPE='" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.Part, CEnumerator.Modules.BOM) + "' WHERE PART_ID={0}";
                        break;
                    
                    case 7:
                        // Lists other change requests still in OPEN or SUBMITTED status that
                        // already include object {0} of type {1}. {2} is the request being edited,
                        // so it is excluded. A non-empty result shows that the object is already
                        // tied up elsewhere.
                        sSQL = "SELECT CR_MST.CR_ID,STATUS FROM CR_MST \r\n" +
                                             "                                            INNER JOIN CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID \r\n" +
                                            "                                            WHERE (STATUS = " + (int)CEnumerator.objStatus.OPEN + " OR STATUS =" + (int)CEnumerator.objStatus.SUBMITTED + ") AND CR_OBJECTS.OBJECT_ID = {0} AND OBJECT_TYPE={1} AND CR_MST.CR_ID != {2}";
                        break;
                    
                    case 8:
                        // Reads the change-request configuration flags in one row. If CONFIG_CR
                        // has several rows, all of them come back and the caller decides which to
                        // use.
                        sSQL = "SELECT REV_HDR_SHT_WITH_DOCS,AUTO_CN,CN_REL_TYPE,PRESET_ROUTING,IS_CR_REQ_PART,PROJECT_MANDATORY_FOR_CR FROM CONFIG_CR";
                        break;
                    
                    case 9:
                        // The IF/ELSE form returns exactly one row with CR_COUNT 1 or 0, never an
                        // empty set, so callers can read the first row without a row check. The
                        // object type is fixed to the document value, so {0} is a document id and
                        // {1} the CR_ID.
                        sSQL = "IF EXISTS (SELECT OBJECT_ID FROM CR_OBJECTS WHERE OBJECT_ID = {0} AND OBJECT_TYPE = " + (int)CEnumerator.ObjectType.eDocument + " AND CR_ID = {1}) SELECT 1 AS CR_COUNT " +
                                        " ELSE SELECT 0 AS CR_COUNT ";
                        break;
                    
                    case 10:
                        sSQL = "";
                        break;
                    
                    case 11:
                        // Only reads the stored next change-request id. Nothing here advances the
                        // counter, so allocating a number needs a separate CONFIG_CR update such
                        // as case 1003.
                        sSQL = "SELECT NEXT_CR_ID FROM CONFIG_CR";
                        break;
                    
                    case 12:
                        // Reads the next request-id counter, which is read-only here just as in
                        // case 11.
                        sSQL = "SELECT NEXT_REQUEST_ID FROM CONFIG_CR";
                        break;
                    
                    case 13:
                        // Reaches the fast-track flag through the document's GENO_KEY. It returns
                        // one row per DP_LEVEL_DOC row sharing that key, or none when the document
                        // has no level entry. {0} is the IDOC_ID.
                        sSQL = "SELECT FAST_TRACK_REVISABLE FROM DP_LEVEL_DOC DLD \r\n" +
                               "                                INNER JOIN DOC_INFO DI ON DLD.GENO_KEY = DI.GENO_KEY\r\n" +
                               "                                WHERE DI.IDOC_ID = {0}";
                        break;
                    
                    case 14:
                        // Reads one CR header with the creator's login name resolved by the
                        // database function dbo.fnGetLoginName. The category join is LEFT, so a CR
                        // whose category is missing is still returned. {0} is the CR_ID.
                        sSQL = "SELECT CR.CR_ID,CR.CR_REF_NO,CR.CR_CATEGORY,\r\n" +
                        "                                    CR.ORDER_ID,CR.STATUS,\r\n\t\t\t\t\t\t\t\t\tCR.CREATED_ON,CR.CREATED_BY,dbo.fnGetLoginName(CR.CREATED_BY) AS CREATED_BY_LOGIN_NAME\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \r\n" +
                        "                                FROM CR_MST CR\r\n\t                                LEFT JOIN CR_CATEGORY_MSTR CRCM ON CRCM.CATEGORY_ID=CR.CR_CATEGORY\r\n" +
                        "                                WHERE CR.CR_ID = {0}";
                        break;
                    
                    case 15:
                        // Finds the checkout flag of files associated with one request. The
                        // association row stores the request id in LINK_OBJECT_INT_REV_NO and the
                        // CR id in LINK_OBJECT_ID, with the link type set to the CR object value.
                        // Rows with the FolderFile association type are left out. {0} is the CR_ID
                        // and {1} the REQUEST_ID.
                        sSQL = "SELECT FI.IS_CHECKEDOUT FROM CR_REQUESTS CR\r\n" +
                        "                                INNER JOIN DOC_INFO_ASSO DA ON CR.REQUEST_ID=DA.LINK_OBJECT_INT_REV_NO AND CR.CR_ID=DA.LINK_OBJECT_ID AND DA.LINK_OBJECT_TYPE=" + (int)CEnumerator.Objects.CR + "" +
                        "INNER JOIN FILE_INDEX FI ON DA.FILE_ID=FI.FILE_ID\r\n" +
                        "                                WHERE CR.CR_ID={0}  AND CR.REQUEST_ID={1} AND DA.ASSOCIATION_TYPE<>" + (int)CEnumerator.FileAssociationType.FolderFile;
                        break;                    

                        case 16:
                        // Returns the object behind one request, along with that request's status,
                        // by joining CR_REQUESTS to CR_OBJECTS on CR_OBJ_ID. {0} is the CR_ID and
                        // {1} the REQUEST_ID.
                        sSQL = "SELECT \r\n" +
                        "                                    CRO.OBJECT_ID,CRO.OBJECT_TYPE,CRR.REQUEST_STATUS \r\n" +
                        "                                FROM CR_REQUESTS CRR\r\n" +
                        "                                    INNER JOIN CR_OBJECTS CRO ON CRR.CR_OBJ_ID = CRO.CR_OBJ_ID    \r\n" +
                        "                                WHERE CRR.CR_ID={0} AND CRR.REQUEST_ID ={1}";
                        break;
                    
                    case 17:
                        // Matches the document only if it belongs to order {1} or has no order.
                        // ISNULL turns a null ORDER_ID into -2, which then satisfies the second
                        // test. For example, a document with a null order and {1} = 7 still
                        // matches, while one with order 5 does not.
                        sSQL = "SELECT IDOC_ID,ORDER_ID FROM DOC_INFO DI WHERE DI.IDOC_ID = {0} AND (DI.ORDER_ID = {1} OR ISNULL(DI.ORDER_ID,-2) = -2)";
                        break;                    

                    case 18:
                        // Lists change requests for a grid. {1} is injected into the select list
                        // right after STATUS_DESC, so any extra columns must begin with a comma.
                        // {0} follows WHERE 1= 1, so extra filters must begin with AND, and an
                        // empty {0} returns every CR. The LEFT JOINs to CR_OBJECTS and DOC_INFO
                        // let such filters test object and document columns. DISTINCT collapses
                        // the repeated header rows that a CR with several objects would otherwise
                        // produce. STATUS_DESC maps the five objStatus values to labels and
                        // anything else to 'Unknown'.
                        sSQL = "SELECT DISTINCT CR.CR_ID,CR.CR_REF_NO,CR.CR_CATEGORY,CR.CR_MODE,\r\n" +
                               "                                    CR.ORDER_ID,OM.ORDER_NO,OM.ORDER_DESCRIPTION,OM.ORDER_SHORT_DESCRIPTION,\r\n" +
                               "                                    CR.STATUS,\r\n" +
                               "\t                                CR.REMARKS,  \r\n" +
                               "\t\t\t\t\t\t\t\t\tCR.CREATED_ON,CR.CREATED_BY,UMC.LOGIN_NAME CREATED_BY_LOGIN_NAME,UMC.USER_NAME CREATED_BY_USER_NAME,\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \r\n" +
                               "\t                                CR.SUBMITTED_BY,CR.SUBMITTED_ON,UMS.LOGIN_NAME SUBMITTED_BY_LOGIN_NAME,UMS.USER_NAME SUBMITTED_BY_USER_NAME,\r\n" +
                               "\t                                CR.APPROVED_BY,CR.APPROVED_ON,UMA.LOGIN_NAME APPROVED_BY_LOGIN_NAME,UMA.USER_NAME APPROVED_BY_USER_NAME,\t\t \r\n" +
                               "\t                                CR.EXPECTED_COMP_DATE,\r\n" +
                               "\t                                CRCM.CATEGORY_DESCR,\r\n" +
                               "\t                                CASE CR.STATUS \r\n" +
                               "\t\t                                WHEN " + (int)CEnumerator.objStatus.OPEN + " THEN 'Open' \r\n" +
                               "\t\t                                WHEN " + (int)CEnumerator.objStatus.SUBMITTED + " THEN 'Submitted' \r\n" +
                               "\t\t                                WHEN " + (int)CEnumerator.objStatus.APPROVED + " THEN 'Approved' \r\n" +
                               "\t\t                                WHEN " + (int)CEnumerator.objStatus.REJECTED + " THEN 'Rejected' \r\n" +
                               "                                        WHEN " + (int)CEnumerator.objStatus.CLOSED + " THEN 'Closed' ELSE 'Unknown' END AS STATUS_DESC\r\n" +
                               "                                        {1}\r\n" +
                               "                                FROM CR_MST CR\r\n" +
                               "\t                                LEFT JOIN CR_CATEGORY_MSTR CRCM ON CRCM.CATEGORY_ID=CR.CR_CATEGORY\r\n" +
                               "                                    LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = CR.CREATED_BY\r\n" +
                               "\t\t\t\t\t\t\t\t\tLEFT JOIN USER_MSTR UMS ON UMS.USER_ID = CR.SUBMITTED_BY\r\n" +
                               "\t\t\t\t\t\t\t\t\tLEFT JOIN USER_MSTR UMA ON UMA.USER_ID = CR.APPROVED_BY\r\n" +
                               "                                    LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID=CR.ORDER_ID\r\n" +
                               "                                    LEFT JOIN CR_OBJECTS CRO ON CRO.CR_ID = CR.CR_ID\r\n" +
                               "                                    LEFT JOIN DOC_INFO DI ON CRO.OBJECT_ID = DI.IDOC_ID AND CRO.OBJECT_TYPE = " + (int)CEnumerator.Objects.Document + "\r\n" +
                               "                                WHERE 1= 1 {0}";
                        break;


                    case 19:
                        // Combines documents, parts and BOMs of CR {0} into one list through three
                        // SELECTs joined with UNION. The part and BOM branches fill the
                        // document-only columns with '' or 0 so the column counts line up, and
                        // UNION drops rows that are identical across branches.
                        // OBJECT_NEXT_REVISION is the series entry one above the current internal
                        // revision. For example, a document at INT_REV_NO 3 picks the
                        // REV_SERIES_DTL_MSTR row with INTERNAL_REV_NO 4, and the value is null if
                        // the series has no such step. BOM names come from the parent part.
                        sSQL = "SELECT CO.CR_OBJ_ID,CO.OBJECT_ID,CO.OBJECT_TYPE,DI.DOC_NO AS OBJECT_NAME,DI.DOC_STATUS AS OBJECT_STATUS,RSDM.INTERNAL_REV_NO AS OBJECT_NEXT_REVISION,FI.IS_CHECKEDOUT OBJECT_CHECK_OUT_STATUS, \r\n" +
                               "                                    CO.NEXT_REVISION_NO,CO.NEXT_USER_REV_NO_VALUE,CO.NEXT_LCS_CODE,CO.NEXT_LCS_REV_SERIES_ID,CO.NEXT_USER_REV_NO_INDEX,CO.NEXT_REV_NO_INDEX,CO.IS_LCS_USER_REV_NO_OVERRIDEN,CO.OVERRIDEN_BY,DI.REV_SERIES_ID DOC_SERIES_ID,\r\n" +
                               "                                    CRD.REQUEST_STATUS,DI.USER_REV_NO_VALUE,DI.INT_REV_NO \r\n" +
                               "                                FROM CR_OBJECTS CO \r\n" +
                               "                                    INNER JOIN DOC_INFO DI ON DI.IDOC_ID = CO.OBJECT_ID AND CO.OBJECT_TYPE ="+(int)CEnumerator.Objects.Document+"INNER JOIN FILE_INDEX FI ON DI.FILE_ID = FI.FILE_ID\r\n" +
                               "                                    LEFT JOIN CR_REQUESTS CRD ON CO.CR_OBJ_ID = CRD.CR_OBJ_ID\r\n" +
                               "                                    LEFT JOIN REV_SERIES_DTL_MSTR RSDM ON \r\n" +
                               "                                    DI.REV_SERIES_ID = RSDM.REV_SERIES_ID AND DI.INT_REV_NO + 1 = RSDM.INTERNAL_REV_NO\r\n" +
                               "                                    WHERE CO.CR_ID = {0} \r\n" +
                               "                                    UNION\r\n" +
                               "                                    SELECT CO.CR_OBJ_ID,CO.OBJECT_ID,CO.OBJECT_TYPE,PM.PART_NO AS OBJECT_NAME,PM.PART_STATUS AS OBJECT_STATUS,RSDM.INTERNAL_REV_NO AS OBJECT_NEXT_REVISION,'' OBJECT_CHECK_OUT_STATUS,\r\n" +
                               "                                    CO.NEXT_REVISION_NO,CO.NEXT_USER_REV_NO_VALUE,CO.NEXT_LCS_CODE,CO.NEXT_LCS_REV_SERIES_ID,CO.NEXT_USER_REV_NO_INDEX,CO.NEXT_REV_NO_INDEX,CO.IS_LCS_USER_REV_NO_OVERRIDEN,CO.OVERRIDEN_BY,0 DOC_SERIES_ID,\r\n" +
                               "                                    CRD.REQUEST_STATUS,''USER_REV_NO_VALUE,0 INT_REV_NO \r\n" +
                               "                                FROM CR_OBJECTS CO \r\n" +
                               "                                    INNER JOIN PART_MASTER PM ON PM.PART_ID = CO.OBJECT_ID AND CO.OBJECT_TYPE  ="+(int)CEnumerator.Objects.Part+ "LEFT JOIN CR_REQUESTS CRD ON CO.CR_OBJ_ID = CRD.CR_OBJ_ID\r\n" +
                               "                                    LEFT JOIN REV_SERIES_DTL_MSTR RSDM ON \r\n" +
                               "                                    PM.REV_SERIES_ID = RSDM.REV_SERIES_ID AND PM.INT_REV_NO + 1 = RSDM.INTERNAL_REV_NO\r\n" +
                               "                                    WHERE CO.CR_ID = {0} \r\n" +
                               "                                    UNION\r\n" +
                               "                                    SELECT CO.CR_OBJ_ID,CO.OBJECT_ID,CO.OBJECT_TYPE,PM.PART_NO AS OBJECT_NAME,BH.BOM_STATUS AS OBJECT_STATUS,RSDM.INTERNAL_REV_NO AS OBJECT_NEXT_REVISION,'' OBJECT_CHECK_OUT_STATUS,\r\n" +
                               "                                    CO.NEXT_REVISION_NO,CO.NEXT_USER_REV_NO_VALUE,CO.NEXT_LCS_CODE,CO.NEXT_LCS_REV_SERIES_ID,CO.NEXT_USER_REV_NO_INDEX,CO.NEXT_REV_NO_INDEX,CO.IS_LCS_USER_REV_NO_OVERRIDEN,CO.OVERRIDEN_BY,0 DOC_SERIES_ID,CRD.REQUEST_STATUS,'' USER_REV_NO_VALUE, 0 INT_REV_NO FROM CR_OBJECTS CO \r\n" +
                               "                                    INNER JOIN BOM_HDR BH ON BH.BOM_ID = CO.OBJECT_ID AND CO.OBJECT_TYPE ="+(int)CEnumerator.Objects.BOM+"LEFT JOIN CR_REQUESTS CRD ON CO.CR_OBJ_ID = CRD.CR_OBJ_ID\r\n" +
                               "                                    INNER JOIN PART_MASTER PM ON BH.PARENT_PART_ID = PM.PART_ID \r\n" +
                               "                                    LEFT JOIN REV_SERIES_DTL_MSTR RSDM ON \r\n" +
                               "                                    BH.REV_SERIES_ID = RSDM.REV_SERIES_ID AND BH.INT_REV_NO + 1 = RSDM.INTERNAL_REV_NO\r\n" +
                               "                                    WHERE CO.CR_ID = {0}";
                        break;
                    
                    case 20:
                        // Reads one CR header with the creator's origin id and the order id. The
                        // user join is LEFT, so a CR whose creator is missing from USER_MSTR still
                        // returns, with CREATED_BY_ORIGIN_ID null. {0} is the CR_ID.
                        sSQL = "SELECT \r\n" +
                               "                                        CR.CR_ID, CR.CR_REF_NO,CR.CR_CATEGORY,CR.CR_MODE,CR.STATUS,CR.CREATED_BY,\r\n" +
                               "                                        UMC.ORIGIN_ID AS CREATED_BY_ORIGIN_ID,CR.ORDER_ID\r\n" +
                               "                                FROM CR_MST CR LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = CR.CREATED_BY\r\n" +
                               "                                WHERE CR_ID={0}";
                        break;                    

                    case 21:
                        // Returns every column of the objects in CR {0} that have no request rows
                        // yet. The NOT EXISTS test on CR_OBJ_ID makes this the complement of the
                        // objects listed by case 22.
                        sSQL = "SELECT * FROM CR_OBJECTS CRO\r\n" +
                               "                                WHERE CRO.CR_ID = {0} AND NOT EXISTS(SELECT 1 FROM CR_REQUESTS CRR WHERE CRR.CR_OBJ_ID = CRO.CR_OBJ_ID)";
                        break;
                    
                    case 22:
                        // Lists each object of CR {0} with its requests, using three UNION
                        // branches for documents, parts and BOMs. The joins to CR_REQUESTS are
                        // INNER, so objects without a request are omitted, which case 21 covers.
                        // An object with several requests yields one row per request. A BOM is
                        // named by its parent part's number.
                        sSQL = "SELECT CO.CR_OBJ_ID,CO.OBJECT_ID,CO.OBJECT_TYPE,DI.DOC_NO AS OBJECT_NAME,CRD.REQUEST_ID,CRD.REQUEST_STATUS,CRD.CHANGE_DESCRIPTION CHANGE_REQUEST \r\n" +
                               "                                FROM CR_OBJECTS CO \r\n" +
                               "                                INNER JOIN DOC_INFO DI ON DI.IDOC_ID = CO.OBJECT_ID AND CO.OBJECT_TYPE = " + (int)CEnumerator.Objects.Document + "INNER JOIN CR_REQUESTS CRD ON CRD.CR_OBJ_ID = CO.CR_OBJ_ID\r\n" +
                               "                                WHERE CO.CR_ID = {0}\r\n" +
                               "                                UNION\r\n" +
                               "                                SELECT CO.CR_OBJ_ID,CO.OBJECT_ID,CO.OBJECT_TYPE,PM.PART_NO AS OBJECT_NAME,CRD.REQUEST_ID,CRD.REQUEST_STATUS,CRD.CHANGE_DESCRIPTION CHANGE_REQUEST FROM CR_OBJECTS CO \r\n" +
                               "                                INNER JOIN PART_MASTER PM ON PM.PART_ID = CO.OBJECT_ID AND CO.OBJECT_TYPE = " +  (int)CEnumerator.Objects.Part + "INNER JOIN CR_REQUESTS CRD ON CRD.CR_OBJ_ID = CO.CR_OBJ_ID\r\n" +
                               "                                WHERE CO.CR_ID = {0}\r\n" +
                               "                                UNION\r\n" +
                               "                                SELECT CO.CR_OBJ_ID,CO.OBJECT_ID,CO.OBJECT_TYPE,PM.PART_NO AS OBJECT_NAME,CRD.REQUEST_ID,CRD.REQUEST_STATUS,CRD.CHANGE_DESCRIPTION CHANGE_REQUEST FROM CR_OBJECTS CO \r\n" +
                               "                                INNER JOIN BOM_HDR BH ON BH.BOM_ID = CO.OBJECT_ID AND CO.OBJECT_TYPE = "+(int)CEnumerator.Objects.BOM+"INNER JOIN PART_MASTER PM ON BH.PARENT_PART_ID = PM.PART_ID \r\n" +
                               "                                INNER JOIN CR_REQUESTS CRD ON CRD.CR_OBJ_ID = CO.CR_OBJ_ID \r\n" +
                               "                                WHERE CO.CR_ID = {0}";
                        break;
                    
                    case 23:
                        // Returns one row, CN_COUNT 1 or 0, telling whether object {1} of type {2}
                        // sits in a change notice whose STATUS is 0 or 1 while also being in CR
                        // {0}. The match requires the CR object's INT_REV_NO to equal the notice's
                        // REVISION_NO, so the same object at another revision does not count.
                        sSQL = "IF EXISTS (SELECT 1 FROM DCN_OBJECTS CN  \r\n" +
                               "                                INNER JOIN CR_OBJECTS CO ON CO.OBJECT_ID = CN.OBJECT_ID \r\n" +
                               "                                AND CO.OBJECT_TYPE = CN.OBJECT_TYPE AND CO.INT_REV_NO = CN.REVISION_NO  \r\n" +
                               "                                AND CR_ID = {0}\r\n" +
                               "                                INNER JOIN DCN_MST ON DCN_MST.DCN_ID=CN.DCN_ID AND (STATUS=0 OR STATUS=1)\r\n" +
                               "                                WHERE (CN.OBJECT_ID = {1} AND CN.OBJECT_TYPE= {2})) SELECT 1 CN_COUNT ELSE SELECT 0 CN_COUNT ";
                        break;
                    
                    case 24:
                        // Reads one category's description, workflow team and the flag that lets a
                        // CR be approved without submission. {0} is the CATEGORY_ID.
                        sSQL = "SELECT CATEGORY_ID,CATEGORY_DESCR,APPROVE_CR_WITHOUT_SUBMISSION,WF_TEAM_ID FROM CR_CATEGORY_MSTR WHERE CATEGORY_ID = {0}";
                        break;
                    
                    case 25:
                        // The inner query collects the parts that document {1} in CR {0} links to
                        // through the DOC_ECLPART link type. The LEFT JOIN then checks which of
                        // those parts are also objects of the same CR. COUNT of a column skips
                        // nulls, so for example a document linking three parts, two of them
                        // already in the CR, gives PART_COUNT 3 and CR_COUNT 2. Comparing the two
                        // counts shows whether every linked part is included.
                        sSQL = "SELECT COUNT(PART_ID)PART_COUNT,COUNT(CR_ID)CR_COUNT FROM \r\n" +
                               "                                (SELECT PART_ID FROM PART_DOCUMENTS PD \r\n" +
                               "                                INNER JOIN CR_OBJECTS CO1 ON PD.IDOC_ID = CO1.OBJECT_ID AND CO1.OBJECT_TYPE ="+(int)CEnumerator.Objects.Document+ "AND PD.LINK_TYPE = " + (int)CEnumerator.LinkTypes.DOC_ECLPART + "WHERE CO1.CR_ID = {0} AND CO1.OBJECT_ID = {1})PART_INFO LEFT JOIN  CR_OBJECTS CO \r\n" +
                               "                                ON CO.OBJECT_ID = PART_INFO.PART_ID AND CO.OBJECT_TYPE ="+(int)CEnumerator.Objects.Part+"AND CO.CR_ID = {0}";
                        break;
                    
                    case 26:
                        // Returns the documents of CR {0} that belong to order {1}. The object
                        // type is the literal 0 here rather than an enum value, and documents with
                        // a null order never match.
                        sSQL = "SELECT DI.IDOC_ID \r\n" +
                               "                                FROM CR_OBJECTS CRO\r\n" +
                               "                                    INNER JOIN DOC_INFO DI ON CRO.OBJECT_ID = DI.IDOC_ID AND CRO.OBJECT_TYPE = 0\r\n" +
                               "                                WHERE CRO.CR_ID = {0} AND DI.ORDER_ID = {1}";
                        break;
                    
                    case 27:
                        // Like case 15, but covers every request of CR {0} and adds the owning
                        // object id and type. The caller can therefore see which object has a
                        // checked-out request file. FolderFile associations are not excluded here.
                        sSQL = "SELECT FI.IS_CHECKEDOUT,CO.OBJECT_ID,CO.OBJECT_TYPE FROM CR_REQUESTS CRD\r\n" +
                        "                                INNER JOIN DOC_INFO_ASSO DA ON CRD.REQUEST_ID=DA.LINK_OBJECT_INT_REV_NO AND CRD.CR_ID=DA.LINK_OBJECT_ID AND DA.LINK_OBJECT_TYPE="+(int)CEnumerator.Objects.CR+"" +
                        "INNER JOIN FILE_INDEX FI ON DA.FILE_ID=FI.FILE_ID\r\n" +
                        "                                INNER JOIN CR_OBJECTS CO ON CO.CR_OBJ_ID = CRD.CR_OBJ_ID\r\n" +
                        "                                WHERE CRD.CR_ID={0}";
                        break;
                    
                    case 28:
                        // For BOM {1} in CR {0}, returns the parent part's status and PART_COUNT 1
                        // when that part appears in CR_OBJECTS, else 0. The CO1 join does not
                        // filter on CR_ID, so a part listed in any change request counts, and a
                        // part listed in several requests yields several rows.
                        sSQL = "SELECT PM.PART_STATUS,CASE WHEN CO1.CR_ID IS NULL THEN 0 ELSE 1 END AS PART_COUNT  \r\n" +
                               "                                FROM CR_OBJECTS CO INNER JOIN BOM_HDR BH ON CO.OBJECT_ID = BH.BOM_ID AND CO.OBJECT_TYPE = "+(int)CEnumerator.Objects.BOM+"" +
                               "INNER JOIN PART_MASTER PM ON PM.PART_ID = BH.PARENT_PART_ID \r\n" +
                               "                                LEFT JOIN CR_OBJECTS CO1 ON CO1.OBJECT_ID = PM.PART_ID AND CO1.OBJECT_TYPE = " + (int)CEnumerator.Objects.Part + "WHERE CO.CR_ID = {0} AND BH.BOM_ID = {1}";
                        break;
                    
                    case 29:
                        sSQL = "";
                        break;
                    
                    case 30:
                        // Returns WBS task ids linked to objects of CR {0}, matched on object id
                        // and type. It keeps only links with LINK_TYPE 0 and tasks whose STATUS is
                        // 4.
                        sSQL = "SELECT WD.TASK_ID,CO.OBJECT_TYPE FROM WBS_DETAILS WD \r\n" +
                               "                                INNER JOIN WBS_OBJECTS WO ON WD.TASK_ID = WO.TASK_ID \r\n" +
                               "                                INNER JOIN CR_OBJECTS CO ON CO.OBJECT_ID = WO.OBJECT_ID \r\n" +
                               "                                AND CO.OBJECT_TYPE = WO.OBJECT_TYPE AND WO.LINK_TYPE = 0\r\n" +
                               "                                WHERE CO.CR_ID = {0} AND WD.STATUS = 4 ";
                        break;
                    
                    case 31:
                        // Collects the DMS files attached to submitted requests on document
                        // objects of CR {0}, with each document's current internal revision.
                        // Requests in any other status and attachments of any other type are left
                        // out by the inner joins.
                        sSQL = "SELECT \r\n" +
                               "                                        FI.DOC_TYPE,FI.FILE_ID,CO.OBJECT_ID,DI.INT_REV_NO\r\n" +
                               "                                FROM CR_OBJECTS CO\r\n" +
                               "                                    INNER JOIN DOC_INFO DI ON DI.IDOC_ID = CO.OBJECT_ID AND CO.OBJECT_TYPE = "+(int)CEnumerator.Objects.Document+"INNER JOIN CR_REQUESTS CRD ON CO.CR_OBJ_ID = CRD.CR_OBJ_ID\r\n" +
                               "                                    INNER JOIN CR_REQUEST_ATTACHMENTS CRA ON CRA.REQUEST_ID = CRD.REQUEST_ID\r\n" +
                               "                                    INNER JOIN FILE_INDEX FI ON FI.FILE_ID = CRA.OBJECT_ID AND CRA.OBJECT_TYPE = "+(int)CEnumerator.Modules.DMS+" WHERE CRD.CR_ID = {0} AND CRD.REQUEST_STATUS = "+(int)CEnumerator.objStatus.SUBMITTED+"";
                        break;
                    
                    case 32:
                        // Lists the attachments of CR {0}'s objects together with their revision
                        // and version numbers. EXISTS keeps only objects that have at least one
                        // SUBMITTED request. Because it is a test and not a join, an object with
                        // several such requests is not repeated.
                        sSQL = "SELECT \r\n" +
                               "                                    COA.OBJECT_ID ATTACHEMENT_OBJECT_ID,COA.OBJECT_TYPE ATTACHEMENT_OBJECT_TYPE,COA.INT_REV_NO ATTACHEMENT_REVISION_NO,COA.VERSION_NO ATTACHEMENT_VERSION_NO,\r\n" +
                               "\t                                CO.OBJECT_ID,CO.OBJECT_TYPE,CO.CR_ID \r\n" +
                               "                                FROM  CR_OBJECT_ATTACHMENTS COA\r\n" +
                               "\t                                INNER JOIN CR_OBJECTS CO ON COA.CR_OBJ_ID = CO.CR_OBJ_ID\r\n" +
                               "                                WHERE CO.CR_ID = {0} AND EXISTS(SELECT 1 FROM CR_REQUESTS CRR WHERE CRR.CR_OBJ_ID = CO.CR_OBJ_ID\r\n" +
                               "                                AND CRR.REQUEST_STATUS = "+(int)CEnumerator.objStatus.SUBMITTED+")";
                        break;
                    
                    case 33:
                        // Finds the sheet-1 document that shares a document number with document
                        // {0}. The subquery must return a single row, and SHEET_NO is compared
                        // with the text '1'.
                        sSQL = "SELECT IDOC_ID FROM DOC_INFO WHERE DOC_NO = (SELECT DOC_NO FROM DOC_INFO WHERE IDOC_ID = {0})" + 
                             "AND SHEET_NO = '1'";
                        break;
                    
                    case 34:
                        // Assigns nothing, so index 34 returns the initial empty string.
                        break;
                    
                    case 35:
                        // Reads one CR header in full, with the creator's origin name and the
                        // cancel fields. It uses the same STATUS_DESC mapping as case 18. {0} is
                        // the CR_ID and {1} follows it in the WHERE clause, so extra conditions
                        // must begin with AND.
                        sSQL = "SELECT CR.CR_ID,CR.CR_REF_NO,CR.CR_CATEGORY,\r\n" +
                               "                                    CR.ORDER_ID,OM.ORDER_NO,OM.ORDER_DESCRIPTION,OM.ORDER_SHORT_DESCRIPTION,\r\n" +
                               "                                    CR.STATUS,\r\n" +
                               "\t                                CR.REMARKS,  \r\n" +
                               "\t\t\t\t\t\t\t\t\tCR.CREATED_ON,CR.CREATED_BY,UMC.LOGIN_NAME CREATED_BY_LOGIN_NAME,UMC.USER_NAME CREATED_BY_USER_NAME,COR.ORIGIN_ID AS CREATED_BY_ORIGIN_ID,COR.ORIGIN AS CREATED_BY_ORIGIN,\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \r\n" +
                               "\t                                CR.SUBMITTED_BY,CR.SUBMITTED_ON,UMS.LOGIN_NAME SUBMITTED_BY_LOGIN_NAME,UMS.USER_NAME SUBMITTED_BY_USER_NAME,\r\n" +
                               "\t                                CR.APPROVED_BY,CR.APPROVED_ON,UMA.LOGIN_NAME APPROVED_BY_LOGIN_NAME,UMA.USER_NAME APPROVED_BY_USER_NAME,\r\n" +
                               "                                    CR.CANCELLED_BY,CR.CANCELLED_ON,UMR.LOGIN_NAME CANCELLED_BY_LOGIN_NAME,UMR.USER_NAME CANCELLED_BY_USER_NAME,\r\n" +
                               "\t                                CR.EXPECTED_COMP_DATE,\r\n" +
                               "\t                                CRCM.CATEGORY_DESCR,CRCM.APPROVE_CR_WITHOUT_SUBMISSION,\r\n" +
                               "\t                                CASE CR.STATUS \r\n" +
                               "\t\t                                WHEN " + (int)CEnumerator.objStatus.OPEN + " THEN 'Open' \r\n" +
                               "\t\t                                WHEN " + (int)CEnumerator.objStatus.SUBMITTED + " THEN 'Submitted' \r\n" +
                               "\t\t                                WHEN " + (int)CEnumerator.objStatus.APPROVED + " THEN 'Approved' \r\n" +
                               "\t\t                                WHEN " + (int)CEnumerator.objStatus.REJECTED + " THEN 'Rejected' \r\n" +
                               "                                        WHEN " + (int)CEnumerator.objStatus.CLOSED + " THEN 'Closed' ELSE 'Unknown' END AS STATUS_DESC \r\n" +
                               "                                FROM CR_MST CR\r\n" +
                               "\t                                LEFT OUTER JOIN CR_CATEGORY_MSTR CRCM ON CRCM.CATEGORY_ID=CR.CR_CATEGORY\r\n" +
                               "                                    LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = CR.CREATED_BY\r\n" +
                               "\t\t\t\t\t\t\t\t\tLEFT JOIN USER_MSTR UMS ON UMS.USER_ID = CR.SUBMITTED_BY\r\n" +
                               "\t\t\t\t\t\t\t\t\tLEFT JOIN USER_MSTR UMA ON UMA.USER_ID = CR.APPROVED_BY\r\n" +
                               "                                    LEFT JOIN USER_MSTR UMR ON UMR.USER_ID = CR.CANCELLED_BY\r\n" +
                               "                                    LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID=CR.ORDER_ID\r\n" +
                               "                                    LEFT JOIN ORIGIN COR ON COR.ORIGIN_ID = UMC.ORIGIN_ID\r\n" +
                               "                                WHERE CR.CR_ID={0} {1}";
                        break;
                    
                    case 36:
                        sSQL = "";
                        break;
                    
                    case 37:
                        // CROSS APPLY gathers object details from five UNION ALL branches: current
                        // and _REV tables for documents, parts and BOMs. Each branch's WHERE tests
                        // CO.OBJECT_TYPE, so only the branches for that type can produce rows, and
                        // the _REV tables let an older revision pinned by CO.INT_REV_NO be found.
                        // If both the current and the _REV table hold that revision, the object
                        // appears twice. An object matching no branch is dropped entirely, because
                        // CROSS APPLY acts like an inner join.
                        sSQL = "SELECT \r\n" +
                               "                                        CO.OBJECT_ID, CO.OBJECT_TYPE,\r\n" +
                               "                                        CO.INT_REV_NO,OBJ_DTLS.VERSION_NO,CO.NEXT_REV_NO_INDEX,\r\n" +
                               "                                        CO.NEXT_USER_REV_NO_INDEX,CO.NEXT_USER_REV_NO_VALUE,CO.NEXT_LCS_REV_SERIES_ID,CO.NEXT_LCS_CODE,\r\n" +
                               "                                        CO.WF_TEAM_ID,CO.RESERVED_CN_ID,CN.DCN_REF_NO,CO.EXPECTED_COMP_DATE,\r\n" +
                               "                                        CO.RELATED_OBJECT_ID,CO.RELATED_OBJECT_TYPE,CO.IS_LCS_USER_REV_NO_OVERRIDEN,\r\n" +
                               "                                        OBJ_DTLS.S_OBJECT_TYPE AS S_OBJECT_TYPE,OBJ_DTLS.OBJECT_NO,OBJ_DTLS.DESCRIPTION DESCRIPTION,\r\n" +
                               "                                        OBJ_DTLS.SHEET_NO,OBJ_DTLS.NO_OF_SHEETS,OBJ_DTLS.ORIGINAL_F_NAME,OBJ_DTLS.ORDER_ID,\r\n" +
                               "                                        OBJ_DTLS.BOM_CATEGORY_ID, OBJ_DTLS.BOM_USAGE,OBJ_DTLS.IS_VARIANT,OBJ_DTLS.BOM_ALT,OBJ_DTLS.BOM_USAGE_ID,\r\n" +
                               "\t\t                                OBJ_DTLS.REV_SERIES_ID,OBJ_DTLS.REV_NO_VALUE,OBJ_DTLS.USER_REV_NO_VALUE,OBJ_DTLS.LCS_CODE,\r\n" +
                               "\t\t                                R.EXTERNAL_REV_NO AS USER_REV_NO,OBJ_DTLS.USER_REV_NO_INDEX,\r\n" +
                               "                                        ISNULL(CO.NEXT_REVISION_NO,NR.EXTERNAL_REV_NO) AS NEXT_REVISION_NO,\r\n" +
                               "\t\t                                CASE (SELECT COUNT(*) FROM CR_OBJECT_RESOURCES CRBR  WHERE CRBR.CR_ID = CO.CR_ID  AND CRBR.CR_OBJ_ID = CO.CR_OBJ_ID ) \r\n" +
                               "\t\t\t                                WHEN 0 THEN WF.WF_TEAM_NAME ELSE 'Manual Routing' END RESOURCES,\r\n" +
                               "\t\t                                WF_MST.ZOOM_PIXEL,WF_MST.WF_NAME,WF.WF_TEAM_NAME,WF.WF_ID,ISNULL(CO.OBJECT_STATUS,0) AS OBJECT_STATUS \r\n" +
                               "\t                            FROM   CR_OBJECTS CO   \t  \t\t\r\n" +
                               "\t\t                            CROSS APPLY(\t\t\t\r\n" +
                               "\t\t\t                                SELECT \r\n" +
                               "                                                DI.DOC_NO AS OBJECT_NO, DI.DOC_DESCRIPTION AS DESCRIPTION,DI.SHEET_NO AS SHEET_NO , DI.NO_OF_SHEETS AS NO_OF_SHEETS,\r\n" +
                               "\t\t\t\t                                DI.REV_SERIES_ID,NULL AS BOM_CATEGORY_ID,NULL AS BOM_USAGE,NULL AS IS_VARIANT,NULL AS BOM_ALT,NULL AS BOM_USAGE_ID,\r\n" +
                               "\t\t\t\t                                DI.REV_NO_VALUE,ISNULL(DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE) USER_REV_NO_VALUE,DI.USER_REV_NO_INDEX,\r\n" +
                               "                                                DI.LCS_CODE,'DOC' AS S_OBJECT_TYPE,\r\n" +
                               "                                                DI.VERSION_NO,FI.ORIGINAL_F_NAME,DI.ORDER_ID\r\n" +
                               "\t\t\t                                FROM DOC_INFO DI \r\n" +
                               "                                                INNER JOIN FILE_INDEX FI ON DI.FILE_ID = FI.FILE_ID\r\n" +
                               "\t\t\t                                WHERE CO.OBJECT_TYPE =  " + (int)CEnumerator.ObjectType.eDocument + " AND DI.IDOC_ID=CO.OBJECT_ID   AND  DI.INT_REV_NO=CO.INT_REV_NO\r\n" +
                               "\t\t\t                                UNION ALL\r\n" +
                               "\t\t\t                                SELECT \r\n" +
                               "                                                DI.DOC_NO AS OBJECT_NO, DI.DOC_DESCRIPTION,DI.SHEET_NO AS SHEET_NO ,DI.NO_OF_SHEETS AS NO_OF_SHEETS,\r\n" +
                               "\t\t\t\t                                DI.REV_SERIES_ID,'' AS BOM_CATEGORY_ID,'' AS BOM_USAGE,'' AS IS_VARIANT,'' AS BOM_ALT,'' AS BOM_USAGE_ID,\r\n" +
                               "\t\t\t\t                                DI.REV_NO_VALUE,ISNULL(DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE) USER_REV_NO_VALUE,DI.USER_REV_NO_INDEX,\r\n" +
                               "                                                DI.LCS_CODE,'DOC' AS S_OBJECT_TYPE,\r\n" +
                               "                                                DI.VERSION_NO,FI.ORIGINAL_F_NAME,DI.ORDER_ID\r\n" +
                               "\t\t\t                                FROM DOC_INFO_REV  DI\r\n" +
                               "                                                INNER JOIN FILE_INDEX FI ON DI.FILE_ID = FI.FILE_ID\r\n" +
                               "\t\t\t                                WHERE CO.OBJECT_TYPE =  " + (int)CEnumerator.ObjectType.eDocument + " AND DI.IDOC_ID=CO.OBJECT_ID   AND  DI.INT_REV_NO=CO.INT_REV_NO\r\n" +
                               "\t\t\t                                UNION ALL\r\n" +
                               "\t\t\t                                SELECT \r\n" +
                               "                                                PM.PART_NO AS OBJECT_NO, PM.PART_DESC AS DESCRIPTION,NULL AS SHEET_NO , NULL AS NO_OF_SHEETS,\r\n" +
                               "\t\t\t\t                                PM.REV_SERIES_ID,NULL AS BOM_CATEGORY_ID,NULL AS BOM_USAGE,NULL AS IS_VARIANT,NULL AS BOM_ALT,NULL AS BOM_USAGE_ID,\r\n" +
                               "\t\t\t\t                                NULL AS REV_NO_VALUE,NULL AS USER_REV_NO_VALUE,NULL AS USER_REV_NO_INDEX,\r\n" +
                               "                                                NULL AS LCS_CODE,'PART' AS S_OBJECT_TYPE,\r\n" +
                               "                                                NULL AS VERSION_NO,NULL AS ORIGINAL_F_NAME,NULL AS ORDER_ID\r\n" +
                               "\t\t\t                                FROM PART_MASTER PM \r\n" +
                               "\t\t\t                                WHERE CO.OBJECT_TYPE =  " + (int)CEnumerator.ObjectType.ePart + " AND  PM.PART_ID =CO.OBJECT_ID   AND  PM.INT_REV_NO=CO.INT_REV_NO  \r\n" +
                               "\t\t\t                                UNION ALL\r\n" +
                               "\t\t\t                                SELECT \r\n" +
                               "                                                PM.PART_NO AS OBJECT_NO, PM.PART_DESC AS DESCRIPTION,NULL AS SHEET_NO , NULL AS NO_OF_SHEETS,\r\n" +
                               "\t\t\t\t                                PM.REV_SERIES_ID,NULL AS BOM_CATEGORY_ID,NULL AS BOM_USAGE,NULL AS IS_VARIANT,NULL AS BOM_ALT,NULL AS BOM_USAGE_ID,\r\n" +
                               "\t\t\t\t                                NULL AS REV_NO_VALUE,NULL AS USER_REV_NO_VALUE,NULL AS USER_REV_NO_INDEX,\r\n" +
                               "                                                NULL AS LCS_CODE,'PART' AS S_OBJECT_TYPE,\r\n" +
                               "                                                NULL AS VERSION_NO,NULL AS ORIGINAL_F_NAME,NULL AS ORDER_ID\r\n" +
                               "\t\t\t                                FROM PART_MASTER_REV PM \r\n" +
                               "\t\t\t                                WHERE CO.OBJECT_TYPE =  " + (int)CEnumerator.ObjectType.ePart + " AND  PM.PART_ID =CO.OBJECT_ID   AND  PM.INT_REV_NO=CO.INT_REV_NO\r\n" +
                               "\t\t\t                                UNION ALL\r\n" +
                               "\t\t\t                                SELECT \r\n" +
                               "                                                P.PART_NO AS OBJECT_NO, P.PART_DESC AS DESCRIPTION,NULL AS SHEET_NO , NULL AS NO_OF_SHEETS,\r\n" +
                               "\t\t\t\t\t                            BH.REV_SERIES_ID,BH.BOM_CATEGORY_ID,BU.BOM_USAGE,BH.IS_VARIANT,BH.BOM_ALT,BH.BOM_USAGE_ID,\r\n" +
                               "\t\t\t\t\t                            NULL AS REV_NO_VALUE,NULL AS USER_REV_NO_VALUE,NULL AS USER_REV_NO_INDEX,\r\n" +
                               "                                                NULL AS LCS_CODE,'BOM' AS S_OBJECT_TYPE,\r\n" +
                               "                                                NULL AS VERSION_NO,NULL AS ORIGINAL_F_NAME,NULL AS ORDER_ID\r\n" +
                               "\t\t\t                                FROM BOM_HDR  BH  \t\t\t\t\r\n" +
                               "\t\t\t\t                                INNER JOIN PART_MASTER P ON P.PART_ID = BH.PARENT_PART_ID    \r\n" +
                               "\t\t\t\t                                INNER JOIN BOM_USAGE_MASTER BU ON  BU.BOM_USAGE_ID=BH.BOM_USAGE_ID    \r\n" +
                               "\t\t\t                                WHERE CO.OBJECT_TYPE =  " + (int)CEnumerator.ObjectType.eBOM + " AND BH.BOM_ID=CO.OBJECT_ID  AND  BH.INT_REV_NO=CO.INT_REV_NO\r\n" +
                               "\t\t\t                                UNION ALL\r\n" +
                               "\t\t\t                                SELECT \r\n" +
                               "                                                P.PART_NO AS OBJECT_NO, P.PART_DESC AS DESCRIPTION,NULL AS SHEET_NO , NULL AS NO_OF_SHEETS,\r\n" +
                               "\t\t\t\t\t                            BH.REV_SERIES_ID,BH.BOM_CATEGORY_ID,BU.BOM_USAGE,BH.IS_VARIANT,BH.BOM_ALT,BH.BOM_USAGE_ID,\r\n" +
                               "\t\t\t\t\t                            NULL AS REV_NO_VALUE,NULL AS USER_REV_NO_VALUE,NULL AS USER_REV_NO_INDEX,\r\n" +
                               "                                                NULL AS LCS_CODE,'BOM' AS S_OBJECT_TYPE,\r\n" +
                               "                                                NULL AS VERSION_NO,NULL AS ORIGINAL_F_NAME,NULL AS ORDER_ID\r\n" +
                               "\t\t\t                                FROM BOM_HDR_REV  BH  \t\t\t\t\r\n" +
                               "\t\t\t\t                                INNER JOIN PART_MASTER P ON P.PART_ID = BH.PARENT_PART_ID    \r\n" +
                               "\t\t\t\t                                INNER JOIN BOM_USAGE_MASTER BU ON  BU.BOM_USAGE_ID=BH.BOM_USAGE_ID    \r\n" +
                               "\t\t\t                                WHERE CO.OBJECT_TYPE =  " + (int)CEnumerator.ObjectType.eBOM + " AND BH.BOM_ID=CO.OBJECT_ID  AND  BH.INT_REV_NO=CO.INT_REV_NO \r\n" +
                               "\t\t                            )OBJ_DTLS  \r\n" +
                               "\t\t                        LEFT JOIN REV_SERIES_DTL_MSTR R ON R.REV_SERIES_ID = OBJ_DTLS.REV_SERIES_ID AND R.INTERNAL_REV_NO = CO.INT_REV_NO \r\n" +
                               "                                LEFT JOIN REV_SERIES_DTL_MSTR NR ON NR .REV_SERIES_ID = OBJ_DTLS.REV_SERIES_ID AND NR.INTERNAL_REV_NO = CO.NEXT_REV_NO_INDEX \r\n" +
                               "\t\t                        LEFT JOIN WF_TEAM_MST WF ON WF.WF_TEAM_ID = CO.WF_TEAM_ID AND WF.WF_TEAM_ID <> 1    \r\n" +
                               "\t\t                        LEFT JOIN WF_MST ON WF.WF_ID = WF_MST.WF_ID   \r\n" +
                               "\t\t                        LEFT JOIN DCN_MST CN ON CN.DCN_ID = CO.RESERVED_CN_ID AND CO.RESERVED_CN_ID > 0  \t\t                        \t\r\n" +
                               "\t                        WHERE CO.CR_ID={0} {1}";
                        break;
                    
                    case 38:
                        // Lists every request of CR {0} with the names of the users who requested,
                        // accepted, rejected, revoked and last edited it, each through its own
                        // LEFT JOIN. REQUEST_STATUS_DESC maps OPEN to 'ACTION PENDING', SUBMITTED
                        // to 'ACCEPTED' and 2 to 'REJECTED'. PRIORITY_DESC has no ELSE, so a
                        // priority outside 0–2 gives NULL. {1} appends AND-prefixed filters.
                        sSQL = "SELECT CRM.CR_REF_NO,CRM.CR_CATEGORY,CRCM.CATEGORY_DESCR,\r\n" +
                               "                                    CO.OBJECT_ID,CO.OBJECT_TYPE, CRD.REQUEST_ID,\r\n" +
                               "                                    CRD.REQUEST_BY,CRD.REQUEST_ON,UMR.LOGIN_NAME REQUEST_BY_LOGIN_NAME,UMR.USER_NAME REQUEST_BY_USER_NAME,\r\n" +
                               "\t\t                            CRD.CHANGE_DESCRIPTION,CRD.REASON_FOR_CHANGE,  CRD.REQUEST_STATUS,  CRD.PRIORITY AS PRIORITY_CODE,CRD.REQUEST_REMARKS,\r\n" +
                               "\t\t                            CRD.CAUSE_CODE,CAUSE_DESCR,\r\n" +
                               "                                    CRD.ACCEPTED_BY,CRD.ACCEPTED_ON,UMA.LOGIN_NAME ACCEPTED_BY_LOGIN_NAME,UMA.USER_NAME ACCEPTED_BY_USER_NAME,\r\n" +
                               "                                    CRD.REJECTED_BY,CRD.REJECTED_ON,UMREJ.LOGIN_NAME REJECTED_BY_LOGIN_NAME,UMREJ.USER_NAME REJECTED_BY_USER_NAME,\r\n" +
                               "                                    CRD.REVOKED_BY,CRD.REVOKED_ON,UMREV.LOGIN_NAME REVOKED_BY_LOGIN_NAME,UMREV.USER_NAME REVOKED_BY_USER_NAME,  \r\n" +
                               "\t\t                            CRD.LAST_EDITED_BY,CRD.LAST_EDITED_ON ,UML.LOGIN_NAME LAST_EDITED_BY_LOGIN_NAME,UML.USER_NAME LAST_EDITED_BY_USER_NAME,\r\n" +
                               "                                    CRD.ACCEPTED_REMARKS,CRD.REJECTED_REMARKS,\t\t                            \r\n" +
                               "\t\t                            CASE REQUEST_STATUS WHEN " + (int)CEnumerator.objStatus.OPEN + " THEN 'ACTION PENDING' \r\n" +
                               "                                    WHEN " + (int)CEnumerator.objStatus.SUBMITTED + " THEN 'ACCEPTED' \r\n" +
                               "                                    WHEN 2 THEN 'REJECTED' ELSE 'UNKNOWN' END AS REQUEST_STATUS_DESC,\r\n" +
                               "\t\t                            CASE PRIORITY WHEN 0 THEN 'Normal' WHEN 1 THEN 'Low' WHEN 2 THEN 'High'  END AS PRIORITY_DESC\r\n" +
                               "                                FROM CR_MST CRM\r\n" +
                               "                                    INNER JOIN CR_OBJECTS CO ON CO.CR_ID = CRM.CR_ID\r\n" +
                               "                                    INNER JOIN CR_REQUESTS CRD ON CO.CR_OBJ_ID = CRD.CR_OBJ_ID\r\n" +
                               "\t                                LEFT JOIN CAUSE_CODE_MSTR ON CRD.CAUSE_CODE = CAUSE_CODE_MSTR.CAUSE_CODE\r\n" +
                               "                                    LEFT JOIN CR_CATEGORY_MSTR CRCM ON CRCM.CATEGORY_ID=CRM.CR_CATEGORY\r\n" +
                               "                                    LEFT JOIN USER_MSTR UMR ON CRD.REQUEST_BY = UMR.USER_ID  \r\n" +
                               "                                    LEFT JOIN USER_MSTR UMA ON CRD.ACCEPTED_BY = UMA.USER_ID \r\n" +
                               "                                    LEFT JOIN USER_MSTR UMREV ON CRD.REVOKED_BY = UMREV.USER_ID \r\n" +
                               "                                    LEFT JOIN USER_MSTR UML ON CRD.LAST_EDITED_BY = UML.USER_ID\r\n" +
                               "                                    LEFT JOIN USER_MSTR UMREJ ON CRD.REJECTED_BY = UMREJ.USER_ID\r\n" +
                               "                                WHERE CRM.CR_ID={0} {1}";
                        break;
                    
                    case 39:
                        // Lists the manual routing users set on each object of CR {0}, with their
                        // sequence and approve type. The inner joins drop resources whose user is
                        // not in USER_MSTR. {1} appends filters such as one object.
                        sSQL = "SELECT CO.OBJECT_ID,CO.OBJECT_TYPE,UM.USER_ID,UM.LOGIN_NAME,UM.USER_NAME,COR.SEQUENCE,COR.APPROVE_TYPE\r\n" +
                               "                                FROM CR_OBJECTS CO\r\n" +
                               "                                    INNER JOIN CR_OBJECT_RESOURCES COR ON CO.CR_OBJ_ID = COR.CR_OBJ_ID\r\n" +
                               "\t                                INNER JOIN USER_MSTR UM ON COR.USER_ID = UM.USER_ID\r\n" +
                               "                                WHERE CO.CR_ID = {0} {1}";
                        break;
                    
                    case 40:
                        // Lists CR-level attachments, which may be documents or DMS files.
                        // FILE_NAME and FILE_ID take the document's file when the document join
                        // matched, and otherwise the directly attached file. FILE_ICONS is
                        // '.CHECKOUTICON' when FI.COUT_BY is set. Otherwise it is '.UNKNOWN' for
                        // an empty file type, '.FOLDER' when FILE_COMPOSITION is 1, or else the
                        // file type, all upper-cased. For example, an unlocked '.pdf' that is not
                        // a folder yields '.PDF'. Attachments whose ATTACHED_BY user is missing
                        // are dropped by the inner join.
                        sSQL = "SELECT \r\n" +
                               "                                    CRA.OBJECT_TYPE,CRA.OBJECT_ID,DI.DOC_NO,DI.DOC_DESCRIPTION,\r\n" +
                               "                                    DI.SHEET_NO,DI.INT_REV_NO, DI.REV_NO_VALUE,\r\n" +
                               "                                    ISNULL(FID.ORIGINAL_F_NAME,FI.ORIGINAL_F_NAME)  FILE_NAME,ISNULL(FID.FILE_ID,FI.FILE_ID) FILE_ID,\r\n" +
                               "                                    UPPER(CASE ISNULL(FI.COUT_BY,'') WHEN '' THEN (CASE ISNULL(FI.FILE_TYPE,'') WHEN '' THEN '.UNKNOWN' \r\n" +
                               "\t\t\t\t\t\t\t        ELSE CASE DI.FILE_COMPOSITION WHEN 1 THEN '.FOLDER' ELSE FI.FILE_TYPE END END) ELSE '.CHECKOUTICON' END) AS FILE_ICONS,\r\n" +
                               "                                    CRA.ATTACHED_ON,CRA.ATTACHED_BY,UM.LOGIN_NAME AS ATTACHED_BY_LOGIN_NAME,UM.USER_NAME AS ATTACHED_BY_USER_NAME\r\n" +
                               "                                FROM\r\n" +
                               "                                    CR_ATTACHMENTS CRA\r\n" +
                               "                                    INNER JOIN USER_MSTR UM ON UM.USER_ID = CRA.ATTACHED_BY\r\n" +
                               "                                    LEFT JOIN DOC_INFO DI ON DI.IDOC_ID = CRA.OBJECT_ID AND CRA.OBJECT_TYPE = " + (int)CEnumerator.ObjectType.eDocument + " LEFT JOIN FILE_INDEX FID ON FID.FILE_ID= DI.FILE_ID \r\n" +
                               "                                    LEFT JOIN FILE_INDEX FI ON FI.FILE_ID= CRA.OBJECT_ID AND CRA.OBJECT_TYPE = " + (int)CEnumerator.Modules.DMS + " WHERE  CRA.CR_ID ={0} {1}";
                        break;
                    
                    case 41:
                        // Applies the same file-name and icon rules as case 40 to attachments on
                        // the objects of CR {0}. The last-editor join is INNER and is chained
                        // after the file joins, so attachments without a matching LAST_EDITED_BY
                        // user do not appear. {1} appends AND-prefixed filters.
                        sSQL = "SELECT \r\n" +
                               "                                    CROA.OBJECT_TYPE,CROA.OBJECT_ID,DI.DOC_NO,DI.DOC_DESCRIPTION,\r\n" +
                               "                                    DI.SHEET_NO,DI.INT_REV_NO, DI.REV_NO_VALUE,\r\n" +
                               "                                    ISNULL(FID.ORIGINAL_F_NAME,FI.ORIGINAL_F_NAME)  FILE_NAME,ISNULL(FID.FILE_ID,FI.FILE_ID) FILE_ID,\r\n" +
                               "                                    UPPER(CASE ISNULL(FI.COUT_BY,'') WHEN '' THEN (CASE ISNULL(FI.FILE_TYPE,'') WHEN '' THEN '.UNKNOWN' \r\n" +
                               "\t\t\t\t\t\t\t        ELSE CASE DI.FILE_COMPOSITION WHEN 1 THEN '.FOLDER' ELSE FI.FILE_TYPE END END) ELSE '.CHECKOUTICON' END) AS FILE_ICONS,\r\n" +
                               "                                    CROA.LAST_EDITED_ON,CROA.LAST_EDITED_BY,UM.LOGIN_NAME AS LAST_EDITED_BY_LOGIN_NAME,UM.USER_NAME AS LAST_EDITED_BY_USER_NAME\r\n" +
                               "                                FROM CR_OBJECTS CRO\r\n\t\t                            INNER JOIN CR_OBJECT_ATTACHMENTS CROA ON CROA.CR_OBJ_ID = CRO.CR_OBJ_ID\r\n" +
                               "                                    LEFT JOIN DOC_INFO DI ON DI.IDOC_ID = CROA.OBJECT_ID AND CROA.OBJECT_TYPE = " + (int)CEnumerator.ObjectType.eDocument + " LEFT JOIN FILE_INDEX FID ON FID.FILE_ID= DI.FILE_ID \r\n" +
                               "                                    LEFT JOIN FILE_INDEX FI ON FI.FILE_ID= CROA.OBJECT_ID AND CROA.OBJECT_TYPE = " + (int)CEnumerator.Modules.DMS + " INNER JOIN USER_MSTR UM ON UM.USER_ID = CROA.LAST_EDITED_BY\r\n" +
                               "                                WHERE  CRO.CR_ID ={0} {1}";
                        break;
                    
                    case 42:
                        // Applies the same rules as cases 40 and 41 to attachments on requests,
                        // adding each attachment's REMARKS. It covers requests of CR {0} and drops
                        // attachments with no matching last editor. {1} appends filters such as
                        // one REQUEST_ID.
                        sSQL = "SELECT \r\n" +
                               "                                    CRRA.OBJECT_TYPE,CRRA.OBJECT_ID,DI.DOC_NO,DI.DOC_DESCRIPTION,CRRA.REMARKS,\r\n" +
                               "                                    DI.SHEET_NO,DI.INT_REV_NO, DI.REV_NO_VALUE,\r\n" +
                               "                                    ISNULL(FID.ORIGINAL_F_NAME,FI.ORIGINAL_F_NAME)  FILE_NAME,ISNULL(FID.FILE_ID,FI.FILE_ID) FILE_ID,\r\n" +
                               "                                    UPPER(CASE ISNULL(FI.COUT_BY,'') WHEN '' THEN (CASE ISNULL(FI.FILE_TYPE,'') WHEN '' THEN '.UNKNOWN' \r\n" +
                               "\t\t\t\t\t\t\t        ELSE CASE DI.FILE_COMPOSITION WHEN 1 THEN '.FOLDER' ELSE FI.FILE_TYPE END END) ELSE '.CHECKOUTICON' END) AS FILE_ICONS,\r\n" +
                               "                                    CRRA.LAST_EDITED_ON,CRRA.LAST_EDITED_BY,UM.LOGIN_NAME AS LAST_EDITED_BY_LOGIN_NAME,UM.USER_NAME AS LAST_EDITED_BY_USER_NAME\r\n" +
                               "                                FROM  CR_REQUESTS CRR\r\n" +
                               "                                    INNER JOIN CR_REQUEST_ATTACHMENTS CRRA ON CRR.REQUEST_ID = CRRA.REQUEST_ID\r\n" +
                               "                                    LEFT JOIN DOC_INFO DI ON DI.IDOC_ID = CRRA.OBJECT_ID AND CRRA.OBJECT_TYPE = " + (int)CEnumerator.ObjectType.eDocument + " LEFT JOIN FILE_INDEX FID ON FID.FILE_ID= DI.FILE_ID \r\n" +
                               "                                    LEFT JOIN FILE_INDEX FI ON FI.FILE_ID= CRRA.OBJECT_ID AND CRRA.OBJECT_TYPE = " + (int)CEnumerator.Modules.DMS + " INNER JOIN USER_MSTR UM ON UM.USER_ID = CRRA.LAST_EDITED_BY\r\n" +
                               "                                WHERE  CRR.CR_ID ={0} {1}";
                        break;
                    
                    case 43:
                        // Counts checked-out document attachments of CR {0}. The LEFT JOIN to
                        // DOC_INFO is followed by an INNER JOIN on DI.FILE_ID, so only attachments
                        // that resolve to a document file are counted, and DMS file attachments
                        // give no rows. A count of 0 means no such document is checked out.
                        sSQL = "SELECT     COUNT(1)  CHECKEDOUT_COUNT\r\n" +
                               "                                    FROM CR_ATTACHMENTS CA \r\n" +
                               "                                     LEFT JOIN DOC_INFO DI ON DI.IDOC_ID = CA.OBJECT_ID AND CA.OBJECT_TYPE = " + (int)CEnumerator.ObjectType.eDocument + " INNER JOIN FILE_INDEX FI ON DI.FILE_ID=FI.FILE_ID\r\n" +
                               "                                     WHERE CA.CR_ID={0} AND FI.IS_CHECKEDOUT=1";
                        break;                    

                    case 44:
                        // Lists request comments with the commenter's names. CHOOSE is 1-based, so
                        // COMMENT_TYPE 1 gives 'Accept', 2 'Reject' and 3 'Review', while any
                        // other value gives NULL. {0} is the CR_ID and {1} appends filters such as
                        // one request.
                        sSQL = "SELECT \r\n" +
                               "                                    CRRC.COMMENT_ID,CRRC.REQUEST_ID,CRRC.COMMENT,CRRC.COMMENTED_ON,\r\n" +
                               "                                    CRRC.COMMENT_TYPE,CHOOSE(CRRC.COMMENT_TYPE,'Accept','Reject','Review') AS COMMENT_TYPE_DESC,\r\n" +
                               "                                    CRRC.COMMENTED_BY,UM.LOGIN_NAME COMMENTED_BY_LOGIN_NAME,UM.USER_NAME COMMENTED_BY_USER_NAME\r\n" +
                               "                                FROM CR_REQUESTS CRR \r\n" +
                               "\t                                INNER JOIN CR_REQUEST_COMMENTS CRRC ON CRR.REQUEST_ID = CRRC.REQUEST_ID\r\n" +
                               "                                    INNER JOIN USER_MSTR UM ON UM.USER_ID = CRRC.COMMENTED_BY\r\n" +
                               "                                WHERE  CRR.CR_ID ={0} {1}";
                        break;
                    
                    case 45:
                        // Builds the users to notify for the document objects of CR {0}. The first
                        // half gives each object's requester, or the object's creator when it has
                        // no request. The second half adds the active users and group members
                        // named in the document level's CR notification pools for the document's
                        // GENO_KEY. {2} is appended to both halves' WHERE clauses, while {1}
                        // filters object type only in the second half. OBJS is an empty
                        // placeholder column, and duplicates are kept by UNION ALL.
                        sSQL = "SELECT CRO.CR_OBJ_ID,CRO.CR_ID,CRO.OBJECT_ID,CRO.OBJECT_TYPE,ISNULL(CRO.OBJECT_STATUS,0) AS OBJECT_STATUS,\r\n" +
                                "                                    DI.GENO_KEY,ISNULL(CRR.REQUEST_BY,CRO.CREATED_BY) AS USER_ID,\r\n" +
                                "\t                                dbo.fnGetLoginName(ISNULL(CRR.REQUEST_BY,CRO.CREATED_BY)) AS LOGIN_NAME,dbo.fnGetUserName1(ISNULL(CRR.REQUEST_BY,CRO.CREATED_BY)) AS USER_NAME,'' AS OBJS\r\n" +
                                "                                FROM CR_OBJECTS CRO\r\n" +
                                "\t                                INNER JOIN DOC_INFO DI ON CRO.OBJECT_ID = DI.IDOC_ID AND CRO.OBJECT_TYPE = " + (int)CEnumerator.ObjectType.eDocument + " LEFT JOIN CR_REQUESTS CRR ON CRR.CR_OBJ_ID = CRO.CR_OBJ_ID\t    \t\t\r\n" +
                                "                                WHERE CRO.CR_ID = {0} {2}\r\n" +
                                "                                UNION ALL\r\n" +
                                "                                SELECT CRO.CR_OBJ_ID,CRO.CR_ID,CRO.OBJECT_ID,CRO.OBJECT_TYPE,ISNULL(CRO.OBJECT_STATUS,0) AS OBJECT_STATUS,\r\n" +
                                "                                    DI.GENO_KEY,USERS.USER_ID,USERS.LOGIN_NAME,USERS.USER_NAME,'' AS OBJS\r\n" +
                                "                                FROM CR_OBJECTS CRO\r\n" +
                                "\t                                INNER JOIN DOC_INFO DI ON CRO.OBJECT_ID = DI.IDOC_ID AND CRO.OBJECT_TYPE = " + (int)CEnumerator.ObjectType.eDocument + " CROSS APPLY(\r\n" +
                                "\t\t\t                                SELECT UM.USER_ID,UM.LOGIN_NAME,UM.USER_NAME\r\n" +
                                "\t\t\t                                FROM DP_LEVEL_DOC_NOTIFICATION_RESOURCE_POOL DLRP\r\n" +
                                "\t\t\t\t                                LEFT JOIN  ORDER_RESOURCES ORS ON ORS.LOGIN_NAME = DLRP.LOGIN_NAME AND ORS.ORDER_ID = ISNULL(DI.ORDER_ID,-1)\r\n" +
                                "\t\t\t\t                                INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = DLRP.LOGIN_NAME  AND UM.USERDISABLED = 0\r\n" +
                                "\t\t\t                                WHERE GENO_KEY = DI.GENO_KEY \r\n" +
                                "\t\t\t\t                                AND DLRP.OPERATION_TYPE = " + (int)CEnumerator.DLNotification.eCR + " AND DLRP.LOGIN_NAME = CASE WHEN DLRP.FILTER_PROJECTS = 1  AND DI.ORDER_ID > 0 THEN ORS.LOGIN_NAME ELSE DLRP.LOGIN_NAME END\r\n" +
                                "\t\t\t                                UNION ALL\r\n" +
                                "\t\t\t                                SELECT UM.USER_ID,UM.LOGIN_NAME,UM.USER_NAME \r\n" +
                                "\t\t\t                                FROM DP_LEVEL_DOC_NOTIFICATION_GROUP_POOL DLGP\r\n" +
                                "\t\t\t\t                                INNER JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = DLGP.GROUP_CODE\r\n" +
                                "\t\t\t\t                                INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = UIG.LOGIN_NAME AND UM.USERDISABLED = 0\r\n" +
                                "\t\t\t\t                                LEFT JOIN  ORDER_RES_GROUP ORG ON ORG.USER_GROUP_ID = DLGP.GROUP_CODE AND ORG.ORDER_ID = ISNULL(DI.ORDER_ID,-1)\r\n" +
                                "\t\t\t                                WHERE GENO_KEY = DI.GENO_KEY \r\n" +
                                "\t\t\t\t                                AND DLGP.OPERATION_TYPE = " + (int)CEnumerator.DLNotification.eCR + " AND UIG.LOGIN_NAME = CASE WHEN DLGP.FILTER_PROJECTS = 1  AND DI.ORDER_ID > 0 THEN ORG.LOGIN_NAME ELSE UIG.LOGIN_NAME END)USERS\t    \t\t\r\n" +
                                "                                WHERE CRO.CR_ID = {0} AND CRO.OBJECT_TYPE = {1} {2}";
                        break;                    

                    case 46:
                        // {1} is placed unquoted in the select list, so it must be a column name
                        // or expression that yields the display label. {0} is the object type.
                        sSQL = "SELECT FIELD_NAME,{1} AS FIELD_NAME_DISPLAY,OBJECT_TYPE,FIELD_ID FROM MAPPING_MASTER WHERE OBJECT_TYPE = {0}";
                        break;
                    
                    case 47:
                        // Returns just the id and type of each object in CR {0}.
                        sSQL = "SELECT \r\n" +
                               "                                    CRO.OBJECT_ID,CRO.OBJECT_TYPE \r\n" +
                               "                                FROM CR_OBJECTS CRO   \r\n" +
                               "                                WHERE CRO.CR_ID={0}";
                        break;
                    
                    case 48:
                        // Returns a CR in the same leading column layout as cases 1 and 2, plus
                        // ORDER_ID and three NULL columns. The order join uses WITH(NOLOCK), so it
                        // reads ORDER_MASTER without taking shared locks and may see uncommitted
                        // rows. {0} is the CR_ID.
                        sSQL = "SELECT CM.CR_REF_NO AS OBJECT_NUMBER,\r\n" +
                        "                                 '' AS OBJECT_DESC,\r\n" +
                        "                                 OM.ORDER_NO AS ORDERNUMBER,OM.ORDER_DESCRIPTION AS ORDERNAME, CM.ORDER_ID\r\n" +
                        "                                 , NULL DOC_STATUS , NULL OBJECT_REVISION, NULL ORIGIN_NAME\r\n" +
                        "                                 FROM CR_MST CM \r\n" +
                        "                                 LEFT JOIN ORDER_MASTER OM WITH(NOLOCK) ON CM.ORDER_ID = OM.ORDER_ID \r\n" +
                        "                                 WHERE CM.CR_ID = {0}";
                        break;
                    
                    case 49:
                        // Reads the file of one document association row. {0} is the ASSO_ID.
                        sSQL = "SELECT \r\n" +
                        "                                    DI.FILE_ID,FI.ORIGINAL_F_NAME,FI.DOC_TYPE,DI.ASSOCIATION_TYPE \r\n" +
                        "                                FROM DOC_INFO_ASSO DI \r\n" +
                        "                                    INNER JOIN FILE_INDEX FI ON DI.FILE_ID=FI.FILE_ID\r\n" +
                        "                                WHERE ASSO_ID = {0}";
                        break;                    

                    case 50:
                        // Lists each requester of CR {0}'s objects with login and user names from
                        // database functions. The INNER JOIN means objects without requests give
                        // no rows. {1} appends filters.
                        sSQL = "SELECT CRO.CR_OBJ_ID,CRO.CR_ID,CRO.OBJECT_ID,CRO.OBJECT_TYPE,CRR.REQUEST_BY AS USER_ID,\r\n" +
                               "\t                                dbo.fnGetLoginName(CRR.REQUEST_BY) AS LOGIN_NAME, dbo.fnGetUserName1(CRR.REQUEST_BY) AS USER_NAME,'' AS OBJS \r\n" +
                               "                                FROM CR_OBJECTS CRO\r\n" +
                               "                                    INNER JOIN CR_REQUESTS CRR ON CRR.CR_OBJ_ID = CRO.CR_OBJ_ID\r\n" +
                               "                                WHERE CRO.CR_ID = {0} {1}";
                        break;
                    
                    case 51:
                        // Returns the creator of CR {0} followed by the active users listed in any
                        // workflow run stage for it. {1} is the quoted workflow object-type code.
                        // The creator row puts CR_ID in the first column where the second half
                        // puts WR.OBJECT_ID, and both equal {0}. UNION ALL keeps a user who
                        // appears in both halves twice.
                        sSQL = "SELECT CRM.CR_ID,CRM.CREATED_BY AS USER_ID,dbo.fnGetLoginName(CRM.CREATED_BY) AS LOGIN_NAME,dbo.fnGetUserName1(CRM.CREATED_BY) AS USER_NAME\r\n" +
                               "                                FROM CR_MST CRM\r\n" +
                               "                                WHERE CRM.CR_ID = {0}\r\n" +
                               "                                UNION ALL\r\n" +
                               "                                SELECT WR.OBJECT_ID,UM.USER_ID,UM.LOGIN_NAME,UM.USER_NAME\r\n" +
                               "                                FROM WF_RUN WR\r\n" +
                               "                                    INNER JOIN WF_RUN_STAGE_RES_LIST WRSRL ON WR.RUN_ID = WRSRL.RUN_ID\r\n" +
                               "                                    INNER JOIN USER_MSTR UM ON WRSRL.LOGIN_NAME = UM.LOGIN_NAME AND UM.USERDISABLED = 0\r\n" +
                               "                                WHERE WR.OBJECT_TYPE = '{1}' AND WR.OBJECT_ID = {0}";
                        break;
                    
                    case 52:
                        // Reads one document's status and its file's upload status. {0} is the
                        // IDOC_ID.
                        sSQL = "SELECT DI.IDOC_ID,DI.DOC_STATUS,FI.UPLOAD_STATUS FROM DOC_INFO DI INNER JOIN FILE_INDEX FI ON DI.FILE_ID = FI.FILE_ID WHERE DI.IDOC_ID = {0}";
                        break;

                    case 53:
                        // Reads CR headers for several ids at once. {0} goes inside IN (...), so
                        // it must be a comma-separated list of ids, and an empty list makes the
                        // statement invalid SQL.
                        sSQL = "SELECT \r\n                                        CR.CR_ID, CR.CR_REF_NO,CR.CR_CATEGORY,CR.CR_MODE,CR.STATUS,CR.CREATED_BY,\r\n                                        UMC.ORIGIN_ID AS CREATED_BY_ORIGIN_ID\r\n                                FROM CR_MST CR LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = CR.CREATED_BY\r\n                                WHERE CR_ID IN ({0})";
                        break;

                    case 54:
                        // Returns a row with value 1 for each routing-history entry showing the
                        // workflow for object {0} of type '{1}' was sent to '{2}'. An empty result
                        // means it never was. {1} and {2} sit inside quotes, so they are compared
                        // as text.
                        sSQL = "SELECT 1\r\n                                FROM WF_RUN WR\r\n\t                                INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON WR.RUN_ID = WRRH.RUN_ID\r\n                                WHERE WR.OBJECT_ID = {0} AND WR.OBJECT_TYPE = '{1}' AND WRRH.SENT_TO = '{2}'";
                        break;

                    case 55:
                        // Produces the same text as case 53, so the two indexes are
                        // interchangeable.
                        sSQL = "SELECT \r\n                                        CR.CR_ID, CR.CR_REF_NO,CR.CR_CATEGORY,CR.CR_MODE,CR.STATUS,CR.CREATED_BY,\r\n                                        UMC.ORIGIN_ID AS CREATED_BY_ORIGIN_ID\r\n                                FROM CR_MST CR LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = CR.CREATED_BY\r\n                                WHERE CR_ID IN ({0})";
                        break;
                    #region UPDATE

                    // Returns an empty string, like an unknown index.
                    case 1001:
                        sSQL = "";
                        break;
                    
                    case 1002:
                        // {0} takes the whole assignment list, for example COL_A = 1, COL_B = 'x',
                        // and the change notice is matched on TASK_ID rather than DCN_ID.
                        sSQL = "UPDATE DCN_MST SET {0} WHERE TASK_ID = {1}";
                        break;
                    
                    case 1003:
                        // Has no WHERE clause, so the SET list in {0} applies to every row in
                        // CONFIG_CR.
                        sSQL = "UPDATE CONFIG_CR SET {0} ";
                        break;
                    
                    case 1004:
                        // Updates one request, matched on both CR_ID {1} and REQUEST_ID {2}, with
                        // the SET list in {0}.
                        sSQL = "UPDATE CR_REQUESTS SET {0} WHERE CR_ID={1} AND REQUEST_ID={2}";
                        break;
                    
                    case 1005:
                        // Updates the requests of related objects rather than the request named by
                        // {1} and {2}. It takes the object of request {2} in CR {1}, finds
                        // CR_OBJECTS rows whose RELATED_OBJECT_ID and RELATED_OBJECT_TYPE point at
                        // that object, and applies the SET list in {0} to their requests through
                        // the CR1 alias. Columns in {0} therefore refer to CR1.
                        sSQL = "UPDATE  CR1  SET {0}\r\n" +
                         "                                            FROM \r\n"+
                         "\t                                            CR_REQUESTS CRR \r\n" +
                         "\t                                            INNER JOIN CR_OBJECTS CO ON CRR.CR_OBJ_ID = CO.CR_OBJ_ID \t\r\n" +
                         "\t                                            INNER JOIN CR_OBJECTS COR ON COR.RELATED_OBJECT_ID = CO.OBJECT_ID AND COR.RELATED_OBJECT_TYPE = CO.OBJECT_TYPE\r\n" +
                         "\t                                            INNER JOIN CR_REQUESTS CR1 ON CR1.CR_OBJ_ID = COR.CR_OBJ_ID\r\n" +
                         "                                            WHERE CRR.CR_ID={1} AND CRR.REQUEST_ID={2}";
                        break;

                    case 1006:
                        // Updates one CR header with the SET list in {0}. Case 1011 produces the
                        // same text.
                        sSQL = "UPDATE CR_MST SET {0} WHERE CR_ID = {1}";
                        break;
                    
                    case 1007:
                        // Updates one object row within CR {1}, matched on object id {2} and type
                        // {3}.
                        sSQL = "UPDATE CR_OBJECTS SET {0} WHERE CR_ID = {1} AND OBJECT_ID={2} AND OBJECT_TYPE={3}";
                        break;
                    
                    case 1008:
                        // Matches case 1004 apart from a trailing space.
                        sSQL = "UPDATE CR_REQUESTS SET {0} WHERE CR_ID = {1} AND REQUEST_ID={2} ";
                        break;
                    
                    case 1011:
                        // Produces the same text as case 1006.
                        sSQL = "UPDATE CR_MST SET {0} WHERE CR_ID = {1}";
                        break;
                    
                    case 1012:
                        // Updates one comment by COMMENT_ID {1}.
                        sSQL = "UPDATE CR_REQUEST_COMMENTS SET {0} WHERE COMMENT_ID = {1}";
                        break;
                    
                    case 1013:
                        // Updates one object row by its CR_OBJ_ID key {1} alone.
                        sSQL = "UPDATE CR_OBJECTS SET {0} WHERE CR_OBJ_ID = {1}";
                        break;
                    #endregion

                    #region DELETE

                    case 2001:
                        // Removes the document revision from CR_OBJECTS in every change request,
                        // because CR_ID is not part of the filter. {0} is the document id and {1}
                        // the internal revision.
                        sSQL = "DELETE FROM CR_OBJECTS WHERE OBJECT_TYPE = " + (int)CEnumerator.ObjectType.eDocument + " AND OBJECT_ID = {0} AND INT_REV_NO = {1}";
                        break;
                    case 2002:
                        // The change-notice counterpart of case 2001, which removes the document
                        // revision from all notices.
                        sSQL = "DELETE FROM DCN_OBJECTS WHERE OBJECT_TYPE = " + (int)CEnumerator.ObjectType.eDocument + " AND OBJECT_ID = {0} AND REVISION_NO = {1}";
                        break;
                    case 2003:
                        // Removes one attachment from CR {0}, matched on object id {1} and type
                        // {2}.
                        sSQL = "DELETE FROM CR_ATTACHMENTS WHERE CR_ID = {0} AND OBJECT_ID = {1} AND OBJECT_TYPE = {2}";
                        break;
                    case 2004:
                        // Removes one object from CR {0}. The object's requests, resources and
                        // attachments are untouched by this statement and have their own cases,
                        // such as 2010 and 2014.
                        sSQL = "DELETE FROM CR_OBJECTS WHERE CR_ID = {0} AND  OBJECT_ID = {1} AND OBJECT_TYPE = {2}";
                        break;
                    case 2005:
                        // Deletes only the CR_MST row. Objects, requests and their children are
                        // removed by separate statements such as 2006 and 2011.
                        sSQL = "DELETE FROM CR_MST WHERE CR_ID = {0}";
                        break;
                    case 2006:
                        // Removes every object row of CR {0}.
                        sSQL = "DELETE FROM CR_OBJECTS WHERE CR_ID = {0}";
                        break;
                    case 2007:
                        // Clears all routing resources of one object, CR_OBJ_ID {1}, within CR
                        // {0}.
                        sSQL = "DELETE FROM CR_OBJECT_RESOURCES WHERE CR_ID = {0} AND CR_OBJ_ID = {1}";
                        break;
                    case 2008:
                        // The user id is read from slot {3} while {2} is not used, so formatting
                        // this template needs at least four arguments, with the user id in the
                        // fourth.
                        sSQL = "DELETE FROM CR_OBJECT_RESOURCES WHERE CR_ID = {0} AND CR_OBJ_ID = {1} AND USER_ID={3}";
                        break;
                    case 2009:
                        // Removes one request by CR_ID and REQUEST_ID. Its attachments and
                        // comments are removed separately by 2013 and 2016.
                        sSQL = "DELETE FROM CR_REQUESTS WHERE CR_ID = {0} AND REQUEST_ID={1}";
                        break;
                    case 2010:
                        // Removes every request on one object, CR_OBJ_ID {1}, in CR {0}.
                        sSQL = "DELETE FROM CR_REQUESTS WHERE CR_ID = {0} AND CR_OBJ_ID = {1}";
                        break;
                    case 2011:
                        // Removes every request in CR {0}.
                        sSQL = "DELETE FROM CR_REQUESTS WHERE CR_ID = {0}";
                        break;
                    case 2012:
                        // Removes one attachment from request {0}, matched on object id and type.
                        sSQL = "DELETE FROM CR_REQUEST_ATTACHMENTS WHERE  REQUEST_ID = {0} AND OBJECT_ID = {1} AND OBJECT_TYPE = {2}";
                        break;
                    case 2013:
                        // Removes every attachment of request {0}.
                        sSQL = "DELETE FROM CR_REQUEST_ATTACHMENTS WHERE REQUEST_ID = {0}";
                        break;
                    case 2014:
                        // Deletes through the CRRA alias, so only attachment rows go. The request
                        // rows they belong to stay, which means this must run before the requests
                        // themselves are deleted if the attachments are to be found by CR_ID and
                        // CR_OBJ_ID.
                        sSQL = "DELETE CRRA \r\n" +
                                "                                 FROM CR_REQUESTS CRR\r\n" +
                                "                                    INNER JOIN CR_REQUEST_ATTACHMENTS CRRA ON CRRA.REQUEST_ID = CRR.REQUEST_ID\r\n" +
                                "                                WHERE CRR.CR_ID = {0} AND  CRR.CR_OBJ_ID = {1}";
                        break;
                    case 2015:
                        // Removes one comment by its id.
                        sSQL = "DELETE FROM CR_REQUEST_COMMENTS WHERE COMMENT_ID = {0}";
                        break;
                    case 2016:
                        // Removes every comment on request {0}.
                        sSQL = "DELETE FROM CR_REQUEST_COMMENTS WHERE REQUEST_ID = {0}";
                        break;
                    case 2017:
                        // Like case 2014 but for comments. It must run while the CR_REQUESTS rows
                        // still exist, since the join through them is the only way it finds the
                        // comments.
                        sSQL = "DELETE CRRC \r\n" +
                                "                                 FROM CR_REQUESTS CRR\r\n" +
                                "                                    INNER JOIN CR_REQUEST_COMMENTS CRRC ON CRRC.REQUEST_ID = CRR.REQUEST_ID\r\n" +
                                "                                WHERE CRR.CR_ID = {0} AND  CRR.CR_OBJ_ID = {1}";
                        break;

                    #endregion
                }
            }
            finally
            {
            }

            // Returns the assigned text, or string.Empty when the index matched no case or matched
            // a case that sets nothing.
            return sSQL;
        }

    }
}
