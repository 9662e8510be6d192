/*
 * Maps an integer index to a T-SQL text template for the request-for-information tables. Plain
 * numbers select the read queries, and CConstants.eSQLs values select the update and delete
 * statements. Each template keeps numbered {n} placeholders that the caller must fill before
 * running it. Several templates have CConstants enum values spliced in as integer literals when
 * the string is built. Some templates are fragments or wrappers meant to hold another template's
 * text, such as an EXISTS predicate or a count over a subquery. An index that matches no case
 * yields an empty string.
 */
using Wrench_Shared;

namespace BelvaVia
{
    /// <summary>
    /// Holds no fields, so each call to GetSQL is independent of every other call and of call
    /// order.
    /// </summary>
    internal static class CRequestForInformation
    {
        /// <summary>
        /// Returns the template for iIndex without filling placeholders or touching the database.
        /// The numbering of each case's placeholders is therefore the contract with callers, and it
        /// has to stay the same when a query is edited.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // Stays empty when no case matches, which lets a caller detect an index it does not
            // know.
            string sSql = string.Empty;

            try
            {
                // Case labels must stay distinct. The eSQLs members used below compile only if
                // their values do not collide with the literal read indexes or with each other.
                switch (iIndex)
                {
                    #region=====================    SQL for READ       ===================== 1-999
                    // Loads one header by RFI_ID ({0}) with the creator's and the coordinator's
                    // origin id and name, each reached through USER_MSTR and then ORIGIN. Every
                    // join is LEFT, so a header whose type, creator or coordinator has no matching
                    // row still returns, with NULLs in those columns. IS_RFI_COORDINATOR_MANDATORY
                    // comes from the ORDER_RFI_TYPES row for the header's own order and type pair.
                    case 1:
                        sSql =
                                @"SELECT
	                                RH.RFI_ID,RH.INT_REV_NO,RH.REVISION
                                    ,RH.ORDER_ID
	                                ,RH.RFI_STATUS
	                                ,RH.RFI_CATEGORY
	                                ,RH.RFI_TYPE_ID
	                                ,RH.RFI_COORDINATOR,ORT.IS_RFI_COORDINATOR_MANDATORY
	                                ,RH.PRIORITY,RH.IS_CONFIDENTIAL
	                                ,RH.TARGET_DATE
                                    ,RH.CREATED_ON,RH.CREATED_BY
                                    ,CO.ORIGIN_ID AS CREATOR_ORIGIN_ID
                                    ,COO.ORIGIN_ID AS RFI_COORDINATOR_ORIGIN_ID
                                    ,CO.ORIGIN_NAME AS CREATOR_ORIGIN_NAME
                                    ,COO.ORIGIN_NAME AS RFI_COORDINATOR_ORIGIN_NAME
                                FROM RFI_HDR RH
                                    LEFT JOIN RFI_TYPE_MASTER RTM ON RTM.RFI_TYPE_ID = RH.RFI_TYPE_ID
	                                LEFT JOIN ORDER_RFI_TYPES ORT ON ORT.RFI_TYPE_ID = RH.RFI_TYPE_ID AND ORT.ORDER_ID = RH.ORDER_ID
                                    LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = RH.CREATED_BY
                                    LEFT JOIN ORIGIN CO ON CO.ORIGIN_ID = UMC.ORIGIN_ID
                                    LEFT JOIN USER_MSTR UMCO ON UMCO.USER_ID = RH.RFI_COORDINATOR
                                    LEFT JOIN ORIGIN COO ON COO.ORIGIN_ID = UMCO.ORIGIN_ID
	                                LEFT JOIN OBJECT_PROPERTIES_LOV OPL ON OPL.PROPERTY_VALUE = RH.RFI_STATUS AND OPL.PROPERTY_ID = 1216
                                WHERE RH.RFI_ID = {0}";
                        break;
                    // Lists the RFIs of one order that one user may see. {0} is the order id and
                    // {1} is the user id. {3} and {4} are column names read from
                    // OBJECT_PROPERTIES_LOV and OBJECT_TYPES for the status and category
                    // descriptions. {2} is text appended after the closing parenthesis of the
                    // visibility test, so it must be empty or begin with a connective such as AND.
                    // All lookups are LEFT joins, so a missing task, cost code or description
                    // leaves NULLs instead of dropping the RFI.
                    case 2:
                        // A row passes if any branch holds: the user created it; it is not
                        // confidential and the user shares ORIGIN_ID with its creator; it is past
                        // draft, the user shares an origin with its coordinator and holds an
                        // allowed CAN_MANAGE_RFI right on the order's GENO_KEY, either directly or
                        // through an order resource group; or it is past both draft and submitted
                        // and the user is in RFI_RECIPIENTS. Example: a non-confidential draft by
                        // a same-origin colleague is visible, but a confidential one is not.
                        sSql =
                                @"SELECT
	                                RH.RFI_ID,RH.INT_REV_NO,RH.REVISION,RH.RFI_REF_NO
	                                ,RH.RFI_STATUS,OPL.{3} AS RFI_STATUS_DESC
	                                ,RH.RFI_CATEGORY,OBJ.{4} AS RFI_CATEGORY_DESC
	                                ,RH.RFI_TYPE_ID,RTM.RFI_TYPE,RTM.DESCRIPTION AS RFI_TYPE_DESC
	                                ,RH.ORDER_ID,OM.ORDER_NO,OM.ORDER_DESCRIPTION
	                                ,RH.RFI_SUBJECT
	                                ,RH.RFI_COORDINATOR,dbo.fnGetUserName1(RH.RFI_COORDINATOR) AS RFI_COORDINATOR_USER
	                                ,RH.PRIORITY,RH.IS_CONFIDENTIAL
	                                ,RH.TARGET_DATE
	                                ,RH.HAS_SCHEDULE_IMPACT,RH.SCHEDULE_IMPACT_DAYS,RH.TASK_ID,WD.TASK_CODE,WD.TASK_NAME
	                                ,RH.HAS_COST_IMPACT,RH.COST_IMPACT_AMOUNT,RH.COST_CODE_ID,CCM.COST_CODE,CCM.COST_CODE_DESCRIPTION
	                                ,RH.REMARKS
	                                ,RH.SUBMITTED_BY,RH.SUBMITTED_ON,dbo.fnGetUserName1(RH.SUBMITTED_BY) AS SUBMITTED_BY_USER
	                                ,RH.RESPONDED_BY,RH.RESPONDED_ON,dbo.fnGetUserName1(RH.RESPONDED_BY) AS RESPONDED_BY_USER	
	                                ,RH.REOPENED_BY,RH.REOPENED_ON,dbo.fnGetUserName1(RH.REOPENED_BY) AS REOPENED_BY_USER
	                                ,RH.CLOSED_BY,RH.CLOSED_ON,dbo.fnGetUserName1(RH.CLOSED_BY) AS CLOSED_BY_BY_USER
	                                ,RH.CREATED_BY,RH.CREATED_ON,dbo.fnGetUserName1(RH.CREATED_BY) AS CREATED_BY_USER
                                    ,CO.ORIGIN_NAME AS CREATOR_ORIGIN_NAME
                                FROM RFI_HDR RH
	                                LEFT  JOIN ORDER_MASTER OM ON OM.ORDER_ID = RH.ORDER_ID
	                                LEFT  JOIN RFI_TYPE_MASTER RTM ON RTM.RFI_TYPE_ID = RH.RFI_TYPE_ID
                                    LEFT  JOIN ORDER_RFI_TYPES ORT ON ORT.RFI_TYPE_ID = RH.RFI_TYPE_ID AND ORT.ORDER_ID = RH.ORDER_ID
                                    LEFT  JOIN OBJECT_TYPES OBJ ON OBJ.OBJECT_TYPE_ID = RH.RFI_CATEGORY     
	                                LEFT  JOIN WBS_DETAILS WD ON WD.TASK_ID = RH.TASK_ID
	                                LEFT  JOIN COST_CODE_MASTER CCM ON CCM.COST_CODE_ID = RH.COST_CODE_ID	
	                                LEFT  JOIN OBJECT_PROPERTIES_LOV OPL ON OPL.PROPERTY_VALUE = RH.RFI_STATUS AND OPL.PROPERTY_ID = 1216
                                    LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = RH.CREATED_BY
                                    LEFT JOIN ORIGIN CO ON CO.ORIGIN_ID = UMC.ORIGIN_ID
                                WHERE RH.ORDER_ID = {0} 
                                    AND (RH.CREATED_BY = {1} 
                                         OR (RH.IS_CONFIDENTIAL = 0 
                                                AND EXISTS(SELECT 1 FROM USER_MSTR UML INNER JOIN USER_MSTR UMC ON UML.ORIGIN_ID = UMC.ORIGIN_ID WHERE UML.USER_ID = {1} AND UMC.USER_ID = RH.CREATED_BY))
                                         OR (RH.RFI_STATUS != " + (int)CConstants.eRFI_STATUS.DRAFT+@" AND EXISTS(SELECT 1 FROM USER_MSTR UML INNER JOIN USER_MSTR UMC ON UML.ORIGIN_ID = UMC.ORIGIN_ID 
                                                            INNER JOIN SEC_GENEALOGY_USER SGU ON SGU.LOGIN_NAME = UML.LOGIN_NAME AND SGU.GENO_KEY = OM.GENO_KEY AND SGU.OBJECT_TYPE = " + (int)CConstants.eGENEALOGY_OBJECT_TYPE.PROJECT + @" AND SGU.CAN_MANAGE_RFI = " + (int)CConstants.eRFI_MANAGE_RIGHT.ACCESS_ALLOWED + @"  
                                                    WHERE UML.USER_ID = {1} AND UMC.USER_ID = RH.RFI_COORDINATOR
                                                    UNION ALL
                                                    SELECT 1 FROM USER_MSTR UML INNER JOIN USER_MSTR UMC ON UML.ORIGIN_ID = UMC.ORIGIN_ID
                                                    INNER JOIN ORDER_RES_GROUP ORG ON UML.LOGIN_NAME = ORG.LOGIN_NAME AND ORG.ORDER_ID = OM.ORDER_ID
                                                    INNER JOIN SEC_GENEALOGY_USER_GRP SGUG ON ORG.USER_GROUP_ID = SGUG.USER_GROUP_ID AND SGUG.GENO_KEY = OM.GENO_KEY
                                                    LEFT JOIN SEC_GENEALOGY_USER SGU ON SGU.LOGIN_NAME = UML.LOGIN_NAME AND SGU.GENO_KEY = OM.GENO_KEY 
                                                    WHERE ISNULL(SGU.CAN_MANAGE_RFI," + (int)CConstants.eRFI_MANAGE_RIGHT.ACCESS_DENIED +  @") = " + (int)CConstants.eRFI_MANAGE_RIGHT.ACCESS_DENIED + @" AND SGUG.CAN_MANAGE_RFI = " + (int)CConstants.eRFI_MANAGE_RIGHT.ACCESS_ALLOWED + @"  AND UML.USER_ID = {1} AND UMC.USER_ID = RH.RFI_COORDINATOR))
                                         OR (RH.RFI_STATUS != " + (int)CConstants.eRFI_STATUS.DRAFT +@" AND RH.RFI_STATUS != " + (int)CConstants.eRFI_STATUS.SUBMITTED + @" AND EXISTS(SELECT 1 FROM RFI_RECIPIENTS RU WHERE RU.RFI_ID = RH.RFI_ID AND RU.USER_ID = {1}))
                                        ) {2}";
                        // In the group branch above, ISNULL turns a missing per-user
                        // SEC_GENEALOGY_USER row into the denied value. The group grant therefore
                        // counts when the user's own entry is absent or explicitly denied. A
                        // user-level allow is already covered by the first EXISTS branch.
                        break;
                   
                    // Loads one RFI by RFI_ID ({0}) for the detail view, with login names of the
                    // coordinator and the creator beside their display names. {1} and {2} are the
                    // status and category description columns. Unlike case 1, ORDER_MASTER and
                    // RFI_TYPE_MASTER are inner joins, so an RFI whose order or type row is
                    // missing returns no row at all.
                    case 3:
                        sSql =
                                @"SELECT
	                                RH.RFI_ID,RH.INT_REV_NO,RH.REVISION,RH.RFI_REF_NO
	                                ,RH.RFI_STATUS,OPL.{1} AS RFI_STATUS_DESC
	                                ,RH.RFI_CATEGORY,OBJ.{2} AS RFI_CATEGORY_DESC
	                                ,RH.RFI_TYPE_ID,RTM.RFI_TYPE,RTM.DESCRIPTION AS RFI_TYPE_DESC
	                                ,RH.ORDER_ID,OM.ORDER_NO,OM.ORDER_DESCRIPTION
	                                ,RH.RFI_SUBJECT
	                                ,RH.RFI_COORDINATOR,dbo.fnGetUserName1(RH.RFI_COORDINATOR) AS RFI_COORDINATOR_USER,dbo.fnGetLoginName(RH.RFI_COORDINATOR) AS RFI_COORDINATOR_LOGIN_NAME
                                    ,ORT.IS_RFI_COORDINATOR_MANDATORY
	                                ,RH.PRIORITY,RH.IS_CONFIDENTIAL
	                                ,RH.TARGET_DATE
	                                ,RH.SUBMITTED_BY,RH.SUBMITTED_ON,dbo.fnGetUserName1(RH.SUBMITTED_BY) AS SUBMITTED_BY_USER
	                                ,RH.RESPONDED_BY,RH.RESPONDED_ON,dbo.fnGetUserName1(RH.RESPONDED_BY) AS RESPONDED_BY_USER	
	                                ,RH.REOPENED_BY,RH.REOPENED_ON,dbo.fnGetUserName1(RH.REOPENED_BY) AS REOPENED_BY_USER
	                                ,RH.CREATED_BY,RH.CREATED_ON,dbo.fnGetUserName1(RH.CREATED_BY) AS CREATED_BY_USER,dbo.fnGetLoginName(RH.CREATED_BY) AS CREATED_BY_LOGIN_NAME,CO.ORIGIN_NAME AS CREATOR_ORIGIN_NAME
                                FROM RFI_HDR RH
	                                INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = RH.ORDER_ID
	                                INNER JOIN RFI_TYPE_MASTER RTM ON RTM.RFI_TYPE_ID = RH.RFI_TYPE_ID
                                    LEFT JOIN ORDER_RFI_TYPES ORT ON ORT.RFI_TYPE_ID = RH.RFI_TYPE_ID AND ORT.ORDER_ID = RH.ORDER_ID
	                                LEFT  JOIN OBJECT_PROPERTIES_LOV OPL ON OPL.PROPERTY_VALUE = RH.RFI_STATUS AND OPL.PROPERTY_ID = 1216
                                    LEFT  JOIN OBJECT_TYPES OBJ ON OBJ.OBJECT_TYPE_ID = RH.RFI_CATEGORY
                                    LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = RH.CREATED_BY
                                    LEFT JOIN ORIGIN CO ON CO.ORIGIN_ID = UMC.ORIGIN_ID
                                WHERE RH.RFI_ID = {0}";
                            break;

                    // Lists the objects linked to RFIs, one row per RFI_OBJECTS entry. Number,
                    // description and revision are drawn by OBJECT_TYPE: documents come from
                    // DOC_INFO and from DOC_INFO_DEL, and tenders come from TENDER_DTL. Each UNION
                    // ALL branch tests RO.OBJECT_TYPE, so only the branches for that type can
                    // match, and CROSS APPLY drops any linked object that none of them finds. {0}
                    // follows WHERE 1=1, so it must be empty or start with AND, for example AND
                    // RH.RFI_ID = 5.
                    case 4:
                        sSql =
                               @"SELECT
	                                RH.RFI_ID
	                                ,RO.OBJECT_ID,RO.OBJECT_TYPE,OBJ.OBJECT_TYPE_DESC
	                                ,RO_DTL.OBJECT_NO,RO_DTL.OBJECT_DESCRIPTION,RO_DTL.OBJECT_REV_NO
	                                ,RO.CREATED_BY,RO.CREATED_ON,dbo.fnGetUserName1(ro.CREATED_BY) AS CREATED_BY_USER_NAME
                                    ,RO.EXT_LINK_ID,RO.EXT_LINK_TYPE
                                FROM
	                                RFI_HDR RH 
	                                INNER JOIN RFI_OBJECTS RO ON RH.RFI_ID = RO.RFI_ID
                                    LEFT  JOIN OBJECT_TYPES OBJ ON OBJ.OBJECT_TYPE_ID = RO.OBJECT_TYPE
	                                CROSS APPLY(
	                                SELECT
		                                DI.INT_REV_NO OBJECT_REV_NO
		                                ,DI.DOC_NO OBJECT_NO
		                                ,DI.DOC_DESCRIPTION OBJECT_DESCRIPTION
                                        ,DI.VERSION_NO
                                        ,FI.FILE_SIZE_B
	                                FROM DOC_INFO DI
                                            LEFT JOIN FILE_INDEX FI ON DI.FILE_ID = FI.FILE_ID
		                                WHERE DI.IDOC_ID = RO.OBJECT_ID AND RO.OBJECT_TYPE = " + (int)CConstants.eObjectType.DOCUMENT + @" 
                                    UNION ALL	                                
                                    SELECT
		                                DI.INT_REV_NO OBJECT_REV_NO
		                                ,DI.DOC_NO OBJECT_NO
		                                ,DI.DOC_DESCRIPTION OBJECT_DESCRIPTION
                                        ,DI.VERSION_NO
                                        ,NULL AS FILE_SIZE_B
	                                FROM DOC_INFO_DEL DI
		                                WHERE DI.IDOC_ID = RO.OBJECT_ID AND RO.OBJECT_TYPE = " + (int)CConstants.eObjectType.DOCUMENT + @" 
                                    UNION ALL
	                                SELECT
		                                TD.INT_REV_NO OBJECT_REV_NO
		                                ,TD.TENDER_REF_NO OBJECT_NO
		                                ,TD.TENDER_DESCRIPTION OBJECT_DESCRIPTION
                                        ,NULL AS VERSION_NO
                                        ,NULL AS FILE_SIZE_B
	                                FROM TENDER_DTL TD
		                                WHERE TD.TENDER_ID = RO.OBJECT_ID AND RO.OBJECT_TYPE = " + (int)CConstants.eObjectType.TENDER + @"  
	                                )RO_DTL
                                WHERE 1=1 {0}";
                        break;

                    // Lists RFI recipients with their user and login names and who added them. The
                    // inner join to USER_MSTR drops a recipient whose USER_ID has no user row. {0}
                    // follows WHERE 1=1 as in case 4.
                    case 5:
                        sSql =
                               @"SELECT
	                                 RH.RFI_ID
	                                 ,RR.RECIPIENT_TYPE,RR.USER_ID,UM.USER_NAME,UM.LOGIN_NAME
	                                 ,RR.CREATED_BY,RR.CREATED_ON,dbo.fnGetUserName1(RR.CREATED_BY) AS CREATED_BY_USER_NAME
                                FROM
	                                RFI_HDR RH 
	                                INNER JOIN RFI_RECIPIENTS RR ON RH.RFI_ID = RR.RFI_ID
                                    INNER JOIN USER_MSTR UM ON UM.USER_ID =RR.USER_ID
                                WHERE 1=1 {0}";
                        break;

                    // Lists references from an RFI to other RFIs, returning the referenced RFI's
                    // number and subject. The join condition keeps only RFI_REFFERENCES rows whose
                    // OBJECT_TYPE is the RFI type, so references of any other type never appear
                    // here. {0} follows WHERE 1=1.
                    case 6:
                        sSql =
                               @"SELECT
	                                RH.RFI_ID
	                                ,RREF.OBJECT_ID,RREF.OBJECT_TYPE
	                                ,RRH.RFI_REF_NO AS REF_RFI_REF_NO,RRH.RFI_SUBJECT AS REF_RFI_SUBJECT
	                                ,RREF.CREATED_BY,RREF.CREATED_ON,dbo.fnGetUserName1(RREF.CREATED_BY) AS CREATED_BY_USER_NAME
                                FROM
	                                RFI_HDR RH 
	                                INNER JOIN RFI_REFFERENCES RREF ON RH.RFI_ID = RREF.RFI_ID
	                                INNER JOIN RFI_HDR RRH ON RRH.RFI_ID = RREF.OBJECT_ID AND RREF.OBJECT_TYPE = " + (int)CConstants.eObjectType.RFI + @" 
                                WHERE 1=1 {0}";
                        break;
                    // Lists the conversation entries of RFIs with creator, last editor and sender
                    // names. REVISION pads INT_REV_NO by prefixing '00' and keeping the right two
                    // characters: 3 gives '003' and then '03', 12 gives '12', and 123 gives '23',
                    // so values above 99 lose digits. ATTACHMENTEXISTS is 1 when at least one
                    // attachment row exists; otherwise the subquery returns NULL and ISNULL makes
                    // it 0.
                    case 7:
                        // CREPLY scores each recipient of the entry 1 if some child entry
                        // (PARENT_RFI_CONVERSATION_ID) was created by that recipient, else 0, and
                        // takes the MIN. CONVERSATION_STATUS is therefore 1 only when every
                        // recipient has replied; three recipients of whom two replied give
                        // MIN(1,1,0) = 0. An aggregate without GROUP BY always returns one row, so
                        // an entry with no recipients is kept with a NULL score that ISNULL turns
                        // into 0.
                        sSql =
                               @"SELECT
	                                RH.RFI_ID
                                    ,RFIC.INT_REV_NO
                                    ,RIGHT('00'+CAST(RFIC.INT_REV_NO AS VARCHAR),2) AS REVISION
                                    ,RFIC.RFI_CONVERSATION_ID
                                    ,RFIC.CONVERSATION_TYPE
	                                ,RFIC.CONVERSATION_TEXT
                                    ,RFIC.PARENT_RFI_CONVERSATION_ID
	                                ,RFIC.CREATED_BY,RFIC.CREATED_ON,dbo.fnGetUserName1(RFIC.CREATED_BY) AS CREATED_BY_USER_NAME
                                    ,RFIC.LAST_EDITED_BY,RFIC.LAST_EDITED_ON,dbo.fnGetUserName1(RFIC.LAST_EDITED_BY) AS LAST_EDITED_BY_USER_NAME
	                                ,RFIC.SEND_BY,RFIC.SEND_ON,dbo.fnGetUserName1(RFIC.SEND_BY) AS SEND_BY_USER_NAME
                                    ,ISNULL((SELECT TOP 1 1 AS ATTACHMENTEXISTS FROM RFI_CONVERSATION_ATTACHMENTS RFICA WHERE RFICA.RFI_CONVERSATION_ID = RFIC.RFI_CONVERSATION_ID),0) ATTACHMENTEXISTS
                                    ,ISNULL(CREPLY.C_STATUS,0) AS CONVERSATION_STATUS                              
                                FROM
	                                RFI_HDR RH 
	                                INNER JOIN RFI_CONVERSATIONS RFIC ON RH.RFI_ID = RFIC.RFI_ID
                                    CROSS APPLY(SELECT MIN(CASE WHEN RCRR.CREATED_BY IS NULL THEN 0 ELSE 1 END) C_STATUS 
                                    FROM RFI_CONVERSATIONS RC
                                        INNER JOIN RFI_CONVERSATION_RECIPIENTS RCR ON RCR.RFI_CONVERSATION_ID = RC.RFI_CONVERSATION_ID
	                                    LEFT JOIN RFI_CONVERSATIONS RCRR ON RCRR.PARENT_RFI_CONVERSATION_ID = RC.RFI_CONVERSATION_ID AND RCRR.CREATED_BY = RCR.USER_ID
                                    WHERE RC.RFI_CONVERSATION_ID =RFIC.RFI_CONVERSATION_ID)CREPLY
                                WHERE 1=1 {0}";
                        break;
                    // Lists the attachments of RFI conversations with file details. The CROSS
                    // APPLY resolves each attachment by OBJECT_TYPE. A DOCUMENT row goes through
                    // DOC_INFO to FILE_INDEX and gets one fixed label. A DOCUMENT_ATTACHMENT row
                    // is looked up directly in FILE_INDEX by FILE_ID and gets the other label,
                    // along with its own stored description. An attachment of any other type, or a
                    // document whose FILE_ID has no FILE_INDEX row, yields no row. {0} follows
                    // WHERE 1=1.
                    case 8:
                        sSql =
                             @"SELECT 
	                                RH.RFI_ID
	                                ,RFIC.RFI_CONVERSATION_ID
                                    ,RFIC.CONVERSATION_TYPE
	                                ,RCA.OBJECT_ID
	                                ,RCA.OBJECT_TYPE                                    
	                                ,RCAT.OBJECT_TYPE_DESC
	                                ,RCAT.OBJECT_REV_NO
	                                ,RCAT.ATTACHMENT_DESCRIPTION
	                                ,RCAT.DOC_NO,RCAT.VERSION_NO
	                                ,RCAT.ORIGINAL_F_NAME,RCAT.FILE_ID,RCAT.FILE_SIZE_B
	                                ,RCA.ATTACHED_BY,RCA.ATTACHED_ON,dbo.fnGetUserName1(RCA.ATTACHED_BY) AS ATTACHED_BY_USER_NAME
                                FROM
	                                RFI_HDR RH 
	                                INNER JOIN RFI_CONVERSATIONS RFIC ON RFIC.RFI_ID = RH.RFI_ID
	                                INNER JOIN RFI_CONVERSATION_ATTACHMENTS RCA ON RCA.RFI_CONVERSATION_ID = RFIC.RFI_CONVERSATION_ID
                                CROSS APPLY(
	                                SELECT 
		                                'WRENCH' AS OBJECT_TYPE_DESC
		                                ,DI.INT_REV_NO AS OBJECT_REV_NO
		                                ,DI.DOC_DESCRIPTION AS ATTACHMENT_DESCRIPTION
		                                ,DI.DOC_NO
                                        ,DI.VERSION_NO
		                                ,FI.ORIGINAL_F_NAME,FI.FILE_ID  
                                        ,FI.FILE_SIZE_B
	                                FROM  DOC_INFO DI
	                                INNER JOIN FILE_INDEX FI ON FI.FILE_ID= DI.FILE_ID 
	                                WHERE RCA.OBJECT_TYPE = " + (int)CConstants.eObjectType.DOCUMENT+ @"
	                                AND DI.IDOC_ID= RCA.OBJECT_ID
	                                UNION ALL
	                                SELECT                                     
		                                'DISK' AS OBJECT_TYPE_DESC
		                                ,NULL AS OBJECT_REV_NO
		                                ,RCA.ATTACHMENT_DESCRIPTION AS ATTACHMENT_DESCRIPTION
		                                ,NULL AS DOC_NO
                                        ,NULL AS VERSION_NO
		                                ,FI.ORIGINAL_F_NAME,FI.FILE_ID
                                        ,FI.FILE_SIZE_B
	                                FROM  FILE_INDEX FI 
	                                WHERE RCA.OBJECT_TYPE = " + (int)CConstants.eObjectType.DOCUMENT_ATTACHMENT + @"
		                                AND FI.FILE_ID= RCA.OBJECT_ID
                                )RCAT
                                WHERE 1=1 {0}";
                        break;
                    // Resolves a conversation id ({0}) to its RFI's id, revision, reference number
                    // and order. An unknown id returns no rows.
                    case 9:
                        sSql =
                               @"SELECT
                                        RH.RFI_ID,RH.INT_REV_NO,RH.RFI_REF_NO,RH.ORDER_ID,RC.RFI_CONVERSATION_ID
                                    FROM    RFI_HDR RH
                                    INNER JOIN RFI_CONVERSATIONS RC ON RH.RFI_ID = RC.RFI_ID
                                    WHERE RC.RFI_CONVERSATION_ID = {0}";
                        break;
                    // Returns a correlated EXISTS predicate, not a full statement. It refers to
                    // RH.RFI_ID of the enclosing query, so it only works inside a query that
                    // exposes RFI_HDR as RH. The derived table RFI flattens each RFI with its
                    // linked objects, using document number and description first and tender
                    // values when no document matched. The LEFT joins keep an RFI with no objects
                    // as one row of NULLs. {0} adds conditions on RFI's columns and must start
                    // with AND.
                    case 10:
                        sSql =
                              @"EXISTS(SELECT 1
                                FROM(SELECT
                                         RH.RFI_ID,RH.RFI_CATEGORY,RH.ORDER_ID,
                                         RO.OBJECT_TYPE,RO.OBJECT_ID, ISNULL(DI.DOC_NO, TD.TENDER_REF_NO) AS OBJECT_NUMBER, ISNULL(DI.DOC_DESCRIPTION, TD.TENDER_DESCRIPTION) AS OBJECT_DESCRIPTION
                                    FROM
                                        RFI_HDR RH
                                        LEFT JOIN RFI_OBJECTS RO ON RH.RFI_ID = RO.RFI_ID
                                        LEFT JOIN DOC_INFO DI ON DI.IDOC_ID = RO.OBJECT_ID AND RO.OBJECT_TYPE = " + (int)CConstants.eObjectType.DOCUMENT + @" LEFT JOIN TENDER_DTL TD ON TD.TENDER_ID = RO.OBJECT_ID AND RO.OBJECT_TYPE = " + (int)CConstants.eObjectType.TENDER + @")RFI
                                WHERE RFI.RFI_ID = RH.RFI_ID {0})";                        
                        break;
                    // Returns the task id only when task {0} belongs to a WBS header of order {1}.
                    // An empty result means the task is not part of that order.
                    case 11:
                        sSql =
                               @"SELECT WD.TASK_ID
                                FROM WBS_DETAILS WD   
                                    INNER JOIN WBS_HEADER WH  ON WH.WBS_ID = WD.WBS_ID 
                                WHERE WD.TASK_ID = {0} AND WH.ORDER_ID = {1}";
                        break;

                    // Reads the order-specific settings for RFI type {1} in order {0}: the
                    // coordinator requirement, the numbering template and the three ageing-day
                    // values. It also returns the type's category from RFI_TYPE_MASTER, which is
                    // NULL if the master row is missing. No row means the type is not configured
                    // for that order.
                    case 12:
                        sSql =
                                 @"SELECT
		                        ORT.RFI_TYPE_ID,
		                        ORT.IS_RFI_COORDINATOR_MANDATORY,
		                        ORT.NUM_TEMPLATE_ID,
		                        ORT.AGEING_DAYS_HIGH,
		                        ORT.AGEING_DAYS_MEDIUM,
		                        ORT.AGEING_DAYS_LOW,
                                RTM.RFI_CATEGORY
	                        FROM ORDER_RFI_TYPES ORT 
	                            LEFT JOIN RFI_TYPE_MASTER RTM ON RTM.RFI_TYPE_ID = ORT.RFI_TYPE_ID
	                        WHERE ORT.ORDER_ID={0} AND ORT.RFI_TYPE_ID = {1}";
                        break;

                    // Wraps the full text of another query ({0}) as a derived table and counts its
                    // rows per status. The inner query must expose RFI_STATUS and RFI_STATUS_DESC,
                    // as cases 2 and 15 do. SQL Server rejects ORDER BY inside a derived table
                    // unless TOP or OFFSET is also given, so the inner text must not carry one.
                    case 13:
                        sSql =
                                   @"SELECT RFI_STATUS,RFI_STATUS_DESC,COUNT(*) AS RFI_COUNT FROM ({0})Tmp
                                GROUP BY RFI_STATUS,RFI_STATUS_DESC
								ORDER BY RFI_STATUS";
                        break;
                    // Lists each recipient of each conversation entry together with that
                    // recipient's reply status. FR picks the recipient's earliest reply, the
                    // lowest child RFI_CONVERSATION_ID created by that recipient, giving
                    // IS_REPLIED and REPLY_DATE. FRA is 1 when any of that recipient's replies has
                    // an attachment. OUTER APPLY keeps recipients who never replied: their flags
                    // become 0 through ISNULL, while REPLY_DATE stays NULL. {0} follows WHERE 1=1.
                    case 14:
                        sSql =
                               @"SELECT
	                                RH.RFI_ID
                                    ,RFIC.INT_REV_NO
                                    ,RIGHT('00'+CAST(RFIC.INT_REV_NO AS VARCHAR),2) AS REVISION
                                    ,RFIC.RFI_CONVERSATION_ID
                                    ,RFICR.RECIPIENT_TYPE,RFICR.USER_ID,UM.USER_NAME,UM.LOGIN_NAME
                                    ,ISNULL(FR.IS_REPLIED,0) AS IS_REPLIED
                                    ,FR.CREATED_ON AS REPLY_DATE
                                    ,ISNULL(FRA.ATTACHMENTEXISTS,0) ATTACHMENTEXISTS
                                FROM
	                                RFI_HDR RH 
	                                INNER JOIN RFI_CONVERSATIONS RFIC ON RH.RFI_ID = RFIC.RFI_ID
                                    INNER JOIN RFI_CONVERSATION_RECIPIENTS RFICR ON RFICR.RFI_CONVERSATION_ID = RFIC.RFI_CONVERSATION_ID
                                    INNER JOIN USER_MSTR UM ON UM.USER_ID =RFICR.USER_ID
                                    OUTER APPLY(
		                            SELECT TOP 1 1 AS IS_REPLIED,RFICRR.CREATED_ON 
		                            FROM RFI_CONVERSATIONS RFICRR WHERE RFICRR.PARENT_RFI_CONVERSATION_ID = RFIC.RFI_CONVERSATION_ID AND RFICRR.CREATED_BY = RFICR.USER_ID 
		                            ORDER BY RFICRR.RFI_CONVERSATION_ID)FR
		                            OUTER APPLY(
		                            SELECT TOP 1 1 AS ATTACHMENTEXISTS
		                            FROM RFI_CONVERSATIONS RFICRR 
				                            INNER JOIN RFI_CONVERSATION_ATTACHMENTS  RFICA ON RFICA.RFI_CONVERSATION_ID = RFICRR.RFI_CONVERSATION_ID
				                            WHERE RFICRR.PARENT_RFI_CONVERSATION_ID = RFIC.RFI_CONVERSATION_ID AND RFICRR.CREATED_BY = RFICR.USER_ID 
		                            ORDER BY RFICRR.RFI_CONVERSATION_ID)FRA
                                WHERE 1=1 {0}";
                        break;
                    // Lists RFIs across all orders for one user. {0} is the user id, used by the
                    // visibility test and by IS_FORWARDED. {1} is appended after the visibility
                    // test inside the derived table. {2} and {3} are the status and category
                    // description columns, and {4} filters the outer derived table RFI. The inner
                    // query carries object number, description, type and id from RFI_OBJECTS so
                    // {4} can filter on them, which yields one row per linked object. The outer
                    // SELECT DISTINCT leaves those columns out, so an RFI with three matching
                    // objects comes back once.
                    case 15:
                        // RFI_PENDING_WITH picks a name list by status codes 0 to 4: the creator,
                        // the coordinator, or the TO recipients. For code 3 it gives the creator
                        // followed by the coordinator, unless the coordinator is NULL or is the
                        // creator: creator X with coordinator Y gives 'X,Y', and X as both gives
                        // 'X'. RFI_PENDING_WITH_DAYS is 0 for code 0; for the others it counts
                        // from submit, latest STANDARD send, response or reopen. DATEDIFF(DD)
                        // counts midnight boundaries, so 23:00 to 01:00 the next day is 1. Any
                        // other code, or code 2 with no STANDARD send, gives NULL.
                        sSql =
                                @"SELECT DISTINCT 
                                    RFI_ID,INT_REV_NO,REVISION,RFI_REF_NO,RFI_STATUS,RFI_STATUS_DESC,RFI_CATEGORY,RFI_CATEGORY_DESC	
		                            ,RFI_TYPE_ID,RFI_TYPE,RFI_TYPE_DESC,ORDER_ID,ORDER_NO,ORDER_DESCRIPTION	
		                            ,RFI_SUBJECT,RFI_COORDINATOR,RFI_COORDINATOR_USER,PRIORITY
		                            ,IS_CONFIDENTIAL,TARGET_DATE,HAS_SCHEDULE_IMPACT,SCHEDULE_IMPACT_DAYS,TASK_ID,TASK_CODE,TASK_NAME	
		                            ,HAS_COST_IMPACT,COST_IMPACT_AMOUNT,COST_CODE_ID,COST_CODE,COST_CODE_DESCRIPTION,REMARKS,SUBMITTED_BY,SUBMITTED_ON,SUBMITTED_BY_USER
		                            ,RESPONDED_BY,RESPONDED_ON,RESPONDED_BY_USER,REOPENED_BY,REOPENED_ON,REOPENED_BY_USER,CLOSED_BY,CLOSED_ON,CLOSED_BY_BY_USER	
		                            ,CREATED_BY,CREATED_ON,CREATED_BY_USER,CREATOR_ORIGIN_NAME,LAST_EDITED_BY,LAST_EDITED_ON,LAST_EDITED_BY_USER	
		                            ,TO_USERS,CC_USERS,RFI_PENDING_WITH,RFI_PENDING_WITH_DAYS,IS_FORWARDED
                            FROM(
                                SELECT
	                                RH.RFI_ID,RH.INT_REV_NO,RH.REVISION,RH.RFI_REF_NO
	                                ,RH.RFI_STATUS,OPL.{2} AS RFI_STATUS_DESC
	                                ,RH.RFI_CATEGORY,OBJ.{3} AS RFI_CATEGORY_DESC
	                                ,RH.RFI_TYPE_ID,RTM.RFI_TYPE,RTM.DESCRIPTION AS RFI_TYPE_DESC
	                                ,RH.ORDER_ID,OM.ORDER_NO,OM.ORDER_DESCRIPTION
	                                ,RH.RFI_SUBJECT
	                                ,RH.RFI_COORDINATOR,dbo.fnGetUserName1(RH.RFI_COORDINATOR) AS RFI_COORDINATOR_USER
	                                ,RH.PRIORITY,RH.IS_CONFIDENTIAL
	                                ,RH.TARGET_DATE
	                                ,RH.HAS_SCHEDULE_IMPACT,RH.SCHEDULE_IMPACT_DAYS,RH.TASK_ID,WD.TASK_CODE,WD.TASK_NAME
	                                ,RH.HAS_COST_IMPACT,RH.COST_IMPACT_AMOUNT,RH.COST_CODE_ID,CCM.COST_CODE,CCM.COST_CODE_DESCRIPTION
	                                ,RH.REMARKS
	                                ,RH.SUBMITTED_BY,RH.SUBMITTED_ON,dbo.fnGetUserName1(RH.SUBMITTED_BY) AS SUBMITTED_BY_USER
	                                ,RH.RESPONDED_BY,RH.RESPONDED_ON,dbo.fnGetUserName1(RH.RESPONDED_BY) AS RESPONDED_BY_USER	
	                                ,RH.REOPENED_BY,RH.REOPENED_ON,dbo.fnGetUserName1(RH.REOPENED_BY) AS REOPENED_BY_USER
	                                ,RH.CLOSED_BY,RH.CLOSED_ON,dbo.fnGetUserName1(RH.CLOSED_BY) AS CLOSED_BY_BY_USER
	                                ,RH.CREATED_BY,RH.CREATED_ON,dbo.fnGetUserName1(RH.CREATED_BY) AS CREATED_BY_USER
                                    ,CO.ORIGIN_NAME AS CREATOR_ORIGIN_NAME
	                                ,RH.LAST_EDITED_BY,RH.LAST_EDITED_ON,dbo.fnGetUserName1(RH.LAST_EDITED_BY) AS LAST_EDITED_BY_USER
                                    ,RFIRECIPIENTS.TO_USERS,RFIRECIPIENTS.CC_USERS
                                    ,CASE RH.RFI_STATUS	WHEN 0 THEN dbo.fnGetUserName1(RH.CREATED_BY)
								            WHEN 1 THEN dbo.fnGetUserName1(RH.RFI_COORDINATOR)
								            WHEN 2 THEN RFIRECIPIENTS.TO_USERS
								            WHEN 3 THEN  dbo.fnGetUserName1(RH.CREATED_BY) + IIF((RH.RFI_COORDINATOR IS NULL OR RH.CREATED_BY = RH.RFI_COORDINATOR),'',',' + dbo.fnGetUserName1(RH.RFI_COORDINATOR))
								            WHEN 4 THEN RFIRECIPIENTS.TO_USERS
					                    END AS RFI_PENDING_WITH
                                    ,CASE RH.RFI_STATUS	WHEN 0 THEN 0
								            WHEN 1 THEN DATEDIFF(DD,RH.SUBMITTED_ON,GETDATE())
								            WHEN 2 THEN DATEDIFF(DD,(SELECT MAX(SEND_ON) FROM RFI_CONVERSATIONS RFIC WHERE RFIC.RFI_ID = RH.RFI_ID AND RFIC.CONVERSATION_TYPE = " + (int)CConstants.eRFI_CONVERSATION_TYPE.STANDARD + @"),GETDATE())
								            WHEN 3 THEN DATEDIFF(DD,RH.RESPONDED_ON,GETDATE())
								            WHEN 4 THEN DATEDIFF(DD,RH.REOPENED_ON,GETDATE())
					                    END AS RFI_PENDING_WITH_DAYS
                                    ,ISNULL(FORWARDED.IS_FORWARDED,0) AS IS_FORWARDED
                                    ,RFI_OBJECTS.OBJECT_NUMBER
									,RFI_OBJECTS.OBJECT_DESCRIPTION
									,RFI_OBJECTS.OBJECT_TYPE
									,RFI_OBJECTS.OBJECT_ID
                                FROM RFI_HDR RH
	                                LEFT  JOIN ORDER_MASTER OM ON OM.ORDER_ID = RH.ORDER_ID
	                                LEFT  JOIN RFI_TYPE_MASTER RTM ON RTM.RFI_TYPE_ID = RH.RFI_TYPE_ID
                                    LEFT  JOIN ORDER_RFI_TYPES ORT ON ORT.RFI_TYPE_ID = RH.RFI_TYPE_ID AND ORT.ORDER_ID = RH.ORDER_ID
                                    LEFT  JOIN OBJECT_TYPES OBJ ON OBJ.OBJECT_TYPE_ID = RH.RFI_CATEGORY     
	                                LEFT  JOIN WBS_DETAILS WD ON WD.TASK_ID = RH.TASK_ID
	                                LEFT  JOIN COST_CODE_MASTER CCM ON CCM.COST_CODE_ID = RH.COST_CODE_ID	
	                                LEFT  JOIN OBJECT_PROPERTIES_LOV OPL ON OPL.PROPERTY_VALUE = RH.RFI_STATUS AND OPL.PROPERTY_ID = 1216
                                    LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = RH.CREATED_BY
                                    LEFT JOIN ORIGIN CO ON CO.ORIGIN_ID = UMC.ORIGIN_ID
                                    OUTER APPLY(SELECT
                                        STUFF ((SELECT ',' + UM.USER_NAME 
	                                        FROM RFI_RECIPIENTS RU 
		                                        INNER JOIN USER_MSTR UM ON RU.USER_ID = UM.USER_ID  WHERE RU.RFI_ID = RH.RFI_ID AND RU.RECIPIENT_TYPE  = " + (int)CConstants.eRFI_RECIPIENTS_TYPE.TO + @" FOR XML PATH(''), type).value('(./text())[1]', 'nvarchar(max)'), 1, 1, '') TO_USERS,
                                        STUFF ((SELECT ',' + UM.USER_NAME 
	                                        FROM RFI_RECIPIENTS RU 
		                                        INNER JOIN USER_MSTR UM ON RU.USER_ID = UM.USER_ID  WHERE RU.RFI_ID = RH.RFI_ID AND RU.RECIPIENT_TYPE  = " + (int)CConstants.eRFI_RECIPIENTS_TYPE.CC + @" FOR XML PATH(''), type).value('(./text())[1]', 'nvarchar(max)'), 1, 1, '') CC_USERS
	                                        )RFIRECIPIENTS
                                    OUTER APPLY(
	                                        SELECT TOP 1 CASE WHEN RFIC.CREATED_BY = {0} OR RFICR.USER_ID IS NOT NULL THEN 1 ELSE 0 END AS IS_FORWARDED
	                                        FROM RFI_CONVERSATIONS RFIC
		                                        LEFT JOIN RFI_CONVERSATION_RECIPIENTS RFICR ON RFICR.RFI_CONVERSATION_ID = RFIC.RFI_CONVERSATION_ID AND RFICR.USER_ID = {0}
		                                    WHERE RFIC.RFI_ID = RH.RFI_ID AND RFIC.CONVERSATION_TYPE = " + (int)CConstants.eRFI_CONVERSATION_TYPE.FORWARD + @"
	                                        ORDER BY RFIC.RFI_CONVERSATION_ID DESC
                                        )FORWARDED
                                    OUTER APPLY(SELECT
                                                    RO.OBJECT_TYPE,RO.OBJECT_ID, ISNULL(DI.DOC_NO, TD.TENDER_REF_NO) AS OBJECT_NUMBER,
					                                 ISNULL(DI.DOC_DESCRIPTION, TD.TENDER_DESCRIPTION) AS OBJECT_DESCRIPTION
                                            FROM RFI_OBJECTS RO 
                                                LEFT JOIN DOC_INFO DI ON DI.IDOC_ID = RO.OBJECT_ID AND RO.OBJECT_TYPE = 0 
				                                LEFT JOIN TENDER_DTL TD ON TD.TENDER_ID = RO.OBJECT_ID AND RO.OBJECT_TYPE = 90
			                                WHERE RO.RFI_ID = RH.RFI_ID)RFI_OBJECTS
                                WHERE (RH.CREATED_BY = {0} 
                                         OR (RH.IS_CONFIDENTIAL = 0 
                                                AND EXISTS(SELECT 1 FROM USER_MSTR UML INNER JOIN USER_MSTR UMC ON UML.ORIGIN_ID = UMC.ORIGIN_ID WHERE UML.USER_ID = {0} AND UMC.USER_ID = RH.CREATED_BY))
                                         OR (RH.RFI_STATUS != " + (int)CConstants.eRFI_STATUS.DRAFT + @" AND EXISTS(SELECT 1 FROM USER_MSTR UML INNER JOIN USER_MSTR UMC ON UML.ORIGIN_ID = UMC.ORIGIN_ID 
                                                            INNER JOIN SEC_GENEALOGY_USER SGU ON SGU.LOGIN_NAME = UML.LOGIN_NAME AND SGU.GENO_KEY = OM.GENO_KEY AND SGU.OBJECT_TYPE = " + (int)CConstants.eGENEALOGY_OBJECT_TYPE.PROJECT + @" AND SGU.CAN_MANAGE_RFI = " + (int)CConstants.eRFI_MANAGE_RIGHT.ACCESS_ALLOWED + @"  
                                                    WHERE UML.USER_ID = {0} AND UMC.USER_ID = RH.RFI_COORDINATOR
                                                    UNION ALL
                                                    SELECT 1 FROM USER_MSTR UML INNER JOIN USER_MSTR UMC ON UML.ORIGIN_ID = UMC.ORIGIN_ID
                                                    INNER JOIN ORDER_RES_GROUP ORG ON UML.LOGIN_NAME = ORG.LOGIN_NAME AND ORG.ORDER_ID = OM.ORDER_ID
                                                    INNER JOIN SEC_GENEALOGY_USER_GRP SGUG ON ORG.USER_GROUP_ID = SGUG.USER_GROUP_ID AND SGUG.GENO_KEY = OM.GENO_KEY
                                                    LEFT JOIN SEC_GENEALOGY_USER SGU ON SGU.LOGIN_NAME = UML.LOGIN_NAME AND SGU.GENO_KEY = OM.GENO_KEY 
                                                    WHERE ISNULL(SGU.CAN_MANAGE_RFI," + (int)CConstants.eRFI_MANAGE_RIGHT.ACCESS_DENIED  + @") = "  + (int)CConstants.eRFI_MANAGE_RIGHT.ACCESS_DENIED  + @" AND SGUG.CAN_MANAGE_RFI = " + (int)CConstants.eRFI_MANAGE_RIGHT.ACCESS_ALLOWED + @"  AND UML.USER_ID = {0} AND UMC.USER_ID = RH.RFI_COORDINATOR))
                                         OR (RH.RFI_STATUS != " + (int)CConstants.eRFI_STATUS.DRAFT + @" AND RH.RFI_STATUS != " + (int)CConstants.eRFI_STATUS.SUBMITTED + @" AND EXISTS(SELECT 1 FROM RFI_RECIPIENTS RU WHERE RU.RFI_ID = RH.RFI_ID AND RU.USER_ID = {0}))
                                         OR EXISTS (SELECT 1 FROM RFI_CONVERSATIONS RFIC
		                                        LEFT JOIN RFI_CONVERSATION_RECIPIENTS RFICR ON RFICR.RFI_CONVERSATION_ID = RFIC.RFI_CONVERSATION_ID AND RFICR.USER_ID = {0}
		                                    WHERE RFIC.RFI_ID = RH.RFI_ID AND RFIC.CONVERSATION_TYPE = " + (int)CConstants.eRFI_CONVERSATION_TYPE.FORWARD + @")
                                        ) {1})RFI WHERE 1 = 1 {4}";
                        // IS_FORWARDED looks only at the RFI's newest FORWARD conversation, the
                        // one with the highest id, and is 1 when user {0} created it or is among
                        // its recipients. With no FORWARD conversation, the OUTER APPLY yields
                        // NULL and ISNULL gives 0. Visibility repeats the branches of case 2
                        // without the order filter, plus a branch that tests for FORWARD
                        // conversations on the RFI.
                        break;
                    // Loads one RFI for the detail view with the display columns of case 15. {0}
                    // is the filter after WHERE 1=1, {1} and {2} are the description columns, and
                    // {3} is the user for IS_FORWARDED. No visibility test is applied here.
                    // IS_FORWARDED is left NULL rather than 0 when no FORWARD conversation exists.
                    // The inner joins to ORDER_MASTER and RFI_TYPE_MASTER drop an RFI whose order
                    // or type is missing.
                    case 16:
                        // TO_USERS and CC_USERS join recipient names with FOR XML PATH(''), which
                        // builds ',X,Y', and STUFF removes the first character to give 'X,Y'.
                        // Reading the result through value() with text() returns characters such
                        // as & unescaped. With no recipients of a type the list is NULL, and so is
                        // RFI_PENDING_WITH for the status codes that use that list.
                        sSql =
                                @"SELECT
	                                RH.RFI_ID,RH.INT_REV_NO,RH.REVISION,RH.RFI_REF_NO
	                                ,RH.RFI_STATUS,OPL.{1} AS RFI_STATUS_DESC
	                                ,RH.RFI_CATEGORY,OBJ.{2} AS RFI_CATEGORY_DESC
	                                ,RH.RFI_TYPE_ID,RTM.RFI_TYPE,RTM.DESCRIPTION AS RFI_TYPE_DESC
	                                ,RH.ORDER_ID,OM.ORDER_NO,OM.ORDER_DESCRIPTION
	                                ,RH.RFI_SUBJECT
	                                ,RH.RFI_COORDINATOR,dbo.fnGetUserName1(RH.RFI_COORDINATOR) AS RFI_COORDINATOR_USER,dbo.fnGetLoginName(RH.RFI_COORDINATOR) AS RFI_COORDINATOR_LOGIN_NAME
                                    ,ORT.IS_RFI_COORDINATOR_MANDATORY
	                                ,RH.PRIORITY,RH.IS_CONFIDENTIAL
	                                ,RH.TARGET_DATE
	                                ,RH.HAS_SCHEDULE_IMPACT,RH.SCHEDULE_IMPACT_DAYS,RH.TASK_ID,WD.TASK_CODE,WD.TASK_NAME
	                                ,RH.HAS_COST_IMPACT,RH.COST_IMPACT_AMOUNT,RH.COST_CODE_ID,CCM.COST_CODE,CCM.COST_CODE_DESCRIPTION
	                                ,RH.REMARKS
	                                ,RH.SUBMITTED_BY,RH.SUBMITTED_ON,dbo.fnGetUserName1(RH.SUBMITTED_BY) AS SUBMITTED_BY_USER
	                                ,RH.RESPONDED_BY,RH.RESPONDED_ON,dbo.fnGetUserName1(RH.RESPONDED_BY) AS RESPONDED_BY_USER	
	                                ,RH.REOPENED_BY,RH.REOPENED_ON,dbo.fnGetUserName1(RH.REOPENED_BY) AS REOPENED_BY_USER
	                                ,RH.CLOSED_BY,RH.CLOSED_ON,dbo.fnGetUserName1(RH.CLOSED_BY) AS CLOSED_BY_BY_USER
	                                ,RH.CREATED_BY,RH.CREATED_ON,dbo.fnGetUserName1(RH.CREATED_BY) AS CREATED_BY_USER,dbo.fnGetLoginName(RH.CREATED_BY) AS CREATED_BY_LOGIN_NAME,CO.ORIGIN_NAME AS CREATOR_ORIGIN_NAME
	                                ,RH.LAST_EDITED_BY,RH.LAST_EDITED_ON,dbo.fnGetUserName1(RH.LAST_EDITED_BY) AS LAST_EDITED_BY_USER
                                    ,RFIRECIPIENTS.TO_USERS,RFIRECIPIENTS.CC_USERS
                                    ,CASE RH.RFI_STATUS	WHEN 0 THEN dbo.fnGetUserName1(RH.CREATED_BY)
								            WHEN 1 THEN dbo.fnGetUserName1(RH.RFI_COORDINATOR)
								            WHEN 2 THEN RFIRECIPIENTS.TO_USERS
								            WHEN 3 THEN  dbo.fnGetUserName1(RH.CREATED_BY) + IIF((RH.RFI_COORDINATOR IS NULL OR RH.CREATED_BY = RH.RFI_COORDINATOR),'',',' + dbo.fnGetUserName1(RH.RFI_COORDINATOR))
								            WHEN 4 THEN RFIRECIPIENTS.TO_USERS
					                    END AS RFI_PENDING_WITH
                                    ,FORWARDED.IS_FORWARDED
                                FROM RFI_HDR RH
	                                INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = RH.ORDER_ID
	                                INNER JOIN RFI_TYPE_MASTER RTM ON RTM.RFI_TYPE_ID = RH.RFI_TYPE_ID
                                    LEFT JOIN ORDER_RFI_TYPES ORT ON ORT.RFI_TYPE_ID = RH.RFI_TYPE_ID AND ORT.ORDER_ID = RH.ORDER_ID
	                                LEFT  JOIN WBS_DETAILS WD ON WD.TASK_ID = RH.TASK_ID
	                                LEFT  JOIN COST_CODE_MASTER CCM ON CCM.COST_CODE_ID = RH.COST_CODE_ID	
	                                LEFT  JOIN OBJECT_PROPERTIES_LOV OPL ON OPL.PROPERTY_VALUE = RH.RFI_STATUS AND OPL.PROPERTY_ID = 1216
                                    LEFT  JOIN OBJECT_TYPES OBJ ON OBJ.OBJECT_TYPE_ID = RH.RFI_CATEGORY
                                    LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = RH.CREATED_BY
                                    LEFT JOIN ORIGIN CO ON CO.ORIGIN_ID = UMC.ORIGIN_ID
                                    OUTER APPLY(SELECT
                                        STUFF ((SELECT ',' + UM.USER_NAME 
	                                        FROM RFI_RECIPIENTS RU 
		                                        INNER JOIN USER_MSTR UM ON RU.USER_ID = UM.USER_ID  WHERE RU.RFI_ID = RH.RFI_ID AND RU.RECIPIENT_TYPE  = " + (int)CConstants.eRFI_RECIPIENTS_TYPE.TO + @" FOR XML PATH(''), type).value('(./text())[1]', 'nvarchar(max)'), 1, 1, '') TO_USERS,
                                        STUFF ((SELECT ',' + UM.USER_NAME 
	                                        FROM RFI_RECIPIENTS RU 
		                                        INNER JOIN USER_MSTR UM ON RU.USER_ID = UM.USER_ID  WHERE RU.RFI_ID = RH.RFI_ID AND RU.RECIPIENT_TYPE  = " + (int)CConstants.eRFI_RECIPIENTS_TYPE.CC + @" FOR XML PATH(''), type).value('(./text())[1]', 'nvarchar(max)'), 1, 1, '') CC_USERS
	                                        )RFIRECIPIENTS
                                    OUTER APPLY(
	                                        SELECT TOP 1 CASE WHEN RFIC.CREATED_BY = {3} OR RFICR.USER_ID IS NOT NULL THEN 1 ELSE 0 END AS IS_FORWARDED
	                                        FROM RFI_CONVERSATIONS RFIC
		                                        LEFT JOIN RFI_CONVERSATION_RECIPIENTS RFICR ON RFICR.RFI_CONVERSATION_ID = RFIC.RFI_CONVERSATION_ID AND RFICR.USER_ID = {3}
		                                    WHERE RFIC.RFI_ID = RH.RFI_ID AND RFIC.CONVERSATION_TYPE = " + (int)CConstants.eRFI_CONVERSATION_TYPE.FORWARD + @"
	                                        ORDER BY RFIC.RFI_CONVERSATION_ID DESC
                                        )FORWARDED
                                WHERE 1=1 {0}";
                        break;
                    // Returns the creator of the parent conversation of each matching entry. The
                    // LEFT join keeps an entry with no parent as a row with NULL CREATED_BY. {0}
                    // filters on RFIC after WHERE 1=1.
                    case 17:
                        sSql =
                                @"SELECT
	                                RFICP.CREATED_BY
                                FROM RFI_CONVERSATIONS RFIC
                                    LEFT  JOIN RFI_CONVERSATIONS RFICP ON RFICP.RFI_CONVERSATION_ID = RFIC.PARENT_RFI_CONVERSATION_ID
                                WHERE 1=1 {0}";
                        break;
                    // Wraps the text of another query ({0}) and returns its row count. The
                    // derived-table rules of case 13 apply: the inner text must not end in ORDER
                    // BY without TOP or OFFSET, and every inner column needs a distinct name.
                    case 18:
                        sSql =
                                 @"SELECT COUNT(*) AS RFI_TOTAL_COUNT FROM ({0})Tmp";
                        break;
                    // Returns the FORWARD conversations of RFI {1} on which user {0} is a
                    // recipient. The text ends with the type constant and has no trailing
                    // placeholder for extra filters.
                    case 20:
                        sSql =
                                 @"SELECT RFIC.RFI_CONVERSATION_ID
                                FROM RFI_CONVERSATIONS RFIC
                                    INNER JOIN RFI_CONVERSATION_RECIPIENTS RFICR ON RFICR.RFI_CONVERSATION_ID = RFIC.RFI_CONVERSATION_ID                                    
                                WHERE RFICR.USER_ID = {0} AND RFIC.RFI_ID = {1} AND RFIC.CONVERSATION_TYPE = " + (int)CConstants.eRFI_CONVERSATION_TYPE.FORWARD;
                        break;
                    #endregion=====================   SQL for READ END   ===================== 

                    #region =====================   SQL for UPDATE     ===================== 1001-1999
                    // Updates header rows: {0} is a ready-made SET list of column = value pairs,
                    // and {1} is the RFI_ID. The WHERE clause is fixed, so a call only touches
                    // rows with that RFI_ID.
                    case (int)CConstants.eSQLs.SQL_UPDATE_RFI_HDR:
                        sSql = @"UPDATE RFI_HDR SET {0} WHERE RFI_ID = {1}";
                        break;
                    // Same shape as the header update, keyed by RFI_CONVERSATION_ID ({1}).
                    case (int)CConstants.eSQLs.SQL_UPDATE_RFI_CONVERSATIONS:
                        sSql = @"UPDATE RFI_CONVERSATIONS SET {0} WHERE RFI_CONVERSATION_ID = {1}";
                        break;
                    // Addresses attachment rows by conversation ({1}) plus the attached object's
                    // id ({2}) and type ({3}), the same triple used by the single-attachment
                    // delete.
                    case (int)CConstants.eSQLs.SQL_UPDATE_RFI_CONVERSATIONS_ATTACHMENTS:
                        sSql = @"UPDATE RFI_CONVERSATION_ATTACHMENTS SET {0} WHERE RFI_CONVERSATION_ID = {1} AND OBJECT_ID = {2} AND OBJECT_TYPE = {3}";
                        break;
                    // Changes RFI_CONVERSATIONS, not a recipient table: it applies the SET list
                    // {0} to every entry of RFI {1} whose CONVERSATION_TYPE is {2}.
                    case (int)CConstants.eSQLs.SQL_UPDATE_CONVERSATION_RECIPIENT_STATUS:
                        sSql = @"UPDATE RFI_CONVERSATIONS SET {0} WHERE RFI_ID = {1} AND CONVERSATION_TYPE = {2}";
                        break;
                    #endregion ==================   SQL for UPDATE END   ===================== 

                    #region =====================   SQL for DELETE     ===================== 2001-2999
                    // Removes the header only. Linked objects, recipients, references,
                    // conversations and attachments each have their own statement below, keyed by
                    // the same RFI_ID.
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_HDR:
                        sSql = @"DELETE FROM RFI_HDR WHERE RFI_ID = {0}";
                        break;
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_OBJECTS:
                        sSql = @"DELETE FROM RFI_OBJECTS WHERE RFI_ID = {0}";
                        break;
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_RECIPIENTS:
                        sSql = @"DELETE FROM RFI_RECIPIENTS WHERE RFI_ID = {0}";
                        break;
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_REFFERENCES:
                        sSql = @"DELETE FROM RFI_REFFERENCES WHERE RFI_ID = {0}";
                        break;
                    // Must run after SQL_DELETE_RFI_CONVERSATIONS_ATTACHMENTS for the same RFI,
                    // because that statement finds attachments by joining through
                    // RFI_CONVERSATIONS. Once the entries are gone, the join matches nothing and
                    // the attachment rows stay.
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_CONVERSATIONS:
                        sSql = @"DELETE FROM RFI_CONVERSATIONS WHERE RFI_ID = {0}";
                        break;
                    // Uses the T-SQL DELETE ... FROM join form: rows are removed only from the
                    // alias RCA, while RFI_CONVERSATIONS only selects which conversations belong
                    // to RFI {0}.
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_CONVERSATIONS_ATTACHMENTS:
                        sSql = @"DELETE FROM RCA FROM RFI_CONVERSATION_ATTACHMENTS RCA INNER JOIN RFI_CONVERSATIONS RC ON RCA.RFI_CONVERSATION_ID = RC.RFI_CONVERSATION_ID WHERE RC.RFI_ID = {0}";
                        break;
                    // Removes one linked object: {0} is the RFI id, {1} the object id and {2} the
                    // object type, the same columns case 4 reads.
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_OBJECTS_SINGLE:
                        sSql = @"DELETE FROM RFI_OBJECTS WHERE RFI_ID = {0} AND OBJECT_ID = {1} AND OBJECT_TYPE = {2}";
                        break;
                    // {0} is the RFI id, {1} the user id and {2} the recipient type. The same user
                    // listed under another recipient type is kept.
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_RECIPIENTS_SINGLE:
                        sSql = @"DELETE FROM RFI_RECIPIENTS WHERE RFI_ID = {0} AND USER_ID = {1} AND RECIPIENT_TYPE = {2}";
                        break;
                    // Removes one reference by RFI ({0}), referenced object id ({1}) and object
                    // type ({2}).
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_REFFERENCES_SINGLE:
                        sSql = @"DELETE FROM RFI_REFFERENCES WHERE RFI_ID = {0} AND OBJECT_ID = {1} AND OBJECT_TYPE = {2}";
                        break;
                    // Removes only the entry row. Its attachments are removed by the
                    // per-conversation attachment statement below, keyed by the same id.
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_CONVERSATIONS_SINGLE:
                        sSql = @"DELETE FROM RFI_CONVERSATIONS WHERE RFI_CONVERSATION_ID = {0}";
                        break;
                    // Removes one attachment by the conversation, object id and object type triple
                    // that the attachment update also uses.
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_CONVERSATIONS_ATTACHMENTS_SINGLE:
                        sSql = @"DELETE FROM RFI_CONVERSATION_ATTACHMENTS WHERE RFI_CONVERSATION_ID = {0} AND OBJECT_ID = {1} AND OBJECT_TYPE = {2}";
                        break;
                    // Removes every attachment of conversation {0}, whatever its object type.
                    case (int)CConstants.eSQLs.SQL_DELETE_RFI_CONVERSATIONS_ATTACHMENTS_PER_CONVERSATION:
                        sSql = @"DELETE FROM RFI_CONVERSATION_ATTACHMENTS WHERE RFI_CONVERSATION_ID = {0}";
                        break;
                    // Removes one recipient entry of conversation {0} for user {1} under recipient
                    // type {2}. Replies already created by that user remain in RFI_CONVERSATIONS.
                    case (int)CConstants.eSQLs.SQL_DELETE_CONVERSATION_RECIPIENT_SINGLE:
                        sSql = @"DELETE FROM RFI_CONVERSATION_RECIPIENTS WHERE RFI_CONVERSATION_ID = {0} AND USER_ID = {1} AND RECIPIENT_TYPE = {2}";
                        break;
                    #endregion ==================   SQL for DELETE END   ===================== 
                    // Any unmatched index leaves sSql empty.
                    default:
                        break;
                }
            }
            finally
            {
            }
            // Returns the template or the empty string; none of its placeholders has been filled.
            return sSql;
        }
    }
}
