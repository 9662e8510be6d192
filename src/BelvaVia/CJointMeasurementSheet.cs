/*
 * Maps an integer index to a SQL Server statement template for joint measurement sheets: headers
 * (JMS_HDR), detail lines (JMS_DTL) and attachments (JMS_ATTACHMENTS). Indexes 1 to 8 are reads,
 * 1001 to 1003 are updates and 2001 to 2005 are deletes. Only the local constants are joined into
 * the text when it is built. Placeholders such as {0} and {1} are left in place, so the caller
 * must substitute ids, filters, SET lists or a column name before running the statement. Any other
 * index returns an empty string.
 */
namespace BelvaVia
{
    /// <summary>
    /// Stateless static holder, so calls need no setup and can come in any order.
    /// </summary>
    internal static class CJointMeasurementSheet
    {
        /// <summary>
        /// Looks up iIndex in the switch and returns that case's text unformatted; the meaning of
        /// each numbered placeholder differs per case, as noted on each case.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // Stays empty when iIndex matches no case, so the caller gets an empty string rather
            // than an exception.
            string strReturnValue = string.Empty;
            // These four constants are concatenated into the SQL literals below. WRENCH_DOC and
            // DISK are compared with JMS_ATTACHMENTS.OBJECT_TYPE, IS_APPROVER with
            // CAN_APPROVE_JMS, and QUANTITIED_ITEM with BOQ_ITEM_TYPE, so changing one changes the
            // generated SQL.
            const int WRENCH_DOC = 0;
            const int DISK = 49;
            const int IS_APPROVER = 1;
            const int QUANTITIED_ITEM = 1;

            try
            {
                switch (iIndex)
                {
                    case 1:
                        // Single header by JMS_ID ({0}), with its commitment and the commitment's
                        // vendor origin. Both joins are inner, so a header whose commitment or
                        // origin row is missing returns no row.
                        strReturnValue = @"SELECT 
	                                JH.JMS_ID,JH.ORDER_ID,
                                    JH.COMMITMENT_ID,CC.COMMITMENT_REF_NO,CC.COMMITMENT_DESCRIPTION,CC.PO_NO,CC.CREATED_ON AS COMMITMENT_CREATED_ON,
	                                CC.ORIGIN_ID,O.ORIGIN_NAME VENDOR_NAME,O.ORIGIN_CODE VENDOR_CODE,	                                
	                                JH.JMS_REF_NO,JH.JMS_DESCRIPTION,JH.JMS_STATUS,
	                                JH.SUBMITTED_BY,JH.SUBMITTED_ON,
	                                JH.APPROVED_BY,JH.APPROVED_ON,
	                                JH.CREATED_BY,JH.CREATED_ON,JH.LAST_EDITED_BY,JH.LAST_EDITED_ON
                                FROM JMS_HDR JH
	                                INNER JOIN COST_COMMITMENT CC ON JH.COMMITMENT_ID = CC.COMMITMENT_ID
	                                INNER JOIN ORIGIN O ON O.ORIGIN_ID = CC.ORIGIN_ID
                                WHERE JH.JMS_ID = {0}";
                        break;
                    case 2:
                        // Header listing. {0} follows WHERE 1=1, so it must be empty or start with
                        // AND. {1} names the OBJECT_PROPERTIES_LOV column returned as
                        // JMS_STATUS_DESC. The LEFT JOIN keeps headers with no status entry and
                        // gives a null description. The inner joins to the creator's USER_MSTR and
                        // ORIGIN rows drop headers whose creator has no such rows.
                        strReturnValue = @"SELECT 
	                                JH.JMS_ID
                                    ,JH.ORDER_ID,OM.ORDER_NO,OM.ORDER_DESCRIPTION
                                    ,JH.COMMITMENT_ID,CC.COMMITMENT_REF_NO,CC.COMMITMENT_DESCRIPTION,CC.PO_NO,CC.CREATED_ON AS COMMITMENT_CREATED_ON
	                                ,CC.ORIGIN_ID,O.ORIGIN_NAME VENDOR_NAME,O.ORIGIN_CODE VENDOR_CODE	                                
	                                ,JH.JMS_REF_NO,JH.JMS_DESCRIPTION,JH.JMS_STATUS,OPL.{1} AS JMS_STATUS_DESC
	                                ,JH.SUBMITTED_BY,JH.SUBMITTED_ON,DBO.fnGetUserName1(JH.SUBMITTED_BY) AS SUBMITTED_BY_USER_NAME
	                                ,JH.APPROVED_BY,JH.APPROVED_ON,DBO.fnGetUserName1(JH.APPROVED_BY) AS APPROVED_BY_USER_NAME
	                                ,JH.CREATED_BY,JH.CREATED_ON,DBO.fnGetUserName1(JH.CREATED_BY) AS CREATED_BY_USER_NAME
                                    ,CO.ORIGIN AS CREATED_BY_USER_ORIGIN_TYPE,CO.ORIGIN_NAME
	                                ,JH.LAST_EDITED_BY,JH.LAST_EDITED_ON,DBO.fnGetUserName1(JH.LAST_EDITED_BY) AS LAST_EDITED_BY_USER_NAME 
                                FROM JMS_HDR JH
	                                INNER JOIN COST_COMMITMENT CC ON JH.COMMITMENT_ID = CC.COMMITMENT_ID
                                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = JH.ORDER_ID
	                                INNER JOIN ORIGIN O ON O.ORIGIN_ID = CC.ORIGIN_ID
	                                INNER JOIN USER_MSTR UMC ON UMC.USER_ID = JH.CREATED_BY
	                                INNER JOIN ORIGIN CO ON CO.ORIGIN_ID = UMC.ORIGIN_ID
                                    LEFT JOIN  OBJECT_PROPERTIES_LOV OPL ON OPL.PROPERTY_VALUE = JH.JMS_STATUS AND OPL.PROPERTY_ID = 1127
                                WHERE 1=1 {0}";
                        break;
                    case 3:
                        // Attachments of JMS {0}; {1} is an extra filter that must be empty or
                        // start with AND. Inside CROSS APPLY, each UNION ALL branch is gated on
                        // OBJECT_TYPE. Type WRENCH_DOC reads DOC_INFO by IDOC_ID, joined to
                        // FILE_INDEX. Type DISK reads FILE_INDEX directly, with revision and
                        // document number set to null. An attachment of any other type, or one
                        // whose target row is missing, yields no row.
                        strReturnValue = @"SELECT 
                                    JA.JMS_ID
                                    ,JA.OBJECT_ID
                                    ,JA.OBJECT_TYPE                                    
                                    ,JAT.OBJECT_TYPE_DESC
                                    ,JAT.OBJECT_REV_NO
                                    ,JAT.ATTACHMENT_DESCRIPTION
                                    ,JAT.DOC_NO
                                    ,JAT.ORIGINAL_F_NAME,JAT.FILE_ID
                                    ,JA.ATTACHED_BY
                                    ,dbo.fnGetUserName1(JA.ATTACHED_BY) AS ATTACHED_BY_USER_NAME
                                    ,JA.ATTACHED_ON
                                    ,CO.ORIGIN_ID,CO.ORIGIN_NAME
                                FROM JMS_ATTACHMENTS JA
	                                INNER JOIN USER_MSTR UMC ON UMC.USER_ID = JA.ATTACHED_BY
	                                INNER JOIN ORIGIN CO ON CO.ORIGIN_ID = UMC.ORIGIN_ID
	                                CROSS APPLY(
                                SELECT 
	                                'WRENCH' AS OBJECT_TYPE_DESC
                                    ,DI.INT_REV_NO AS OBJECT_REV_NO
                                    ,DI.DOC_DESCRIPTION AS ATTACHMENT_DESCRIPTION
                                    ,DI.DOC_NO
                                    ,FID.ORIGINAL_F_NAME,FID.FILE_ID   
                                FROM  DOC_INFO DI
	                                INNER JOIN FILE_INDEX FID ON FID.FILE_ID= DI.FILE_ID 
                                    WHERE JA.OBJECT_TYPE = " + WRENCH_DOC + @"
	                                 AND DI.IDOC_ID= JA.OBJECT_ID
                                UNION ALL
                                SELECT                                     
                                    'DISK' AS OBJECT_TYPE_DESC
                                    ,NULL AS OBJECT_REV_NO
                                    ,JA.ATTACHMENT_DESCRIPTION AS ATTACHMENT_DESCRIPTION
                                    ,NULL AS DOC_NO
                                    ,FI.ORIGINAL_F_NAME,FI.FILE_ID
                                FROM  FILE_INDEX FI 
                                    WHERE JA.OBJECT_TYPE = " + DISK + @"
	                                 AND FI.FILE_ID= JA.OBJECT_ID
	                                )JAT
	                                WHERE JA.JMS_ID = {0} {1}";
                        break;
                    case 4:
                        // Detail lines of JMS {0}; {1} is an extra AND filter or empty.
                        // IS_RATE_ONLY is 1 for a BOQ_ITEM_TYPE of QUANTITIED_ITEM with null QTY,
                        // 0 when QTY is set, and null for other types. The inner join on the
                        // header's commitment and item drops lines whose item is not on that
                        // commitment. The LEFT JOIN to the parent keeps top-level items.
                        strReturnValue = @"SELECT JD.JMS_ID
                                    ,JD.JMS_ITEM_ID
	                                ,JD.ITEM_SLNO
	                                ,JD.BOQ_ITEM_ID,BID.BOQ_ITEM_CODE,BID.BOQ_ITEM_DESCRIPTION
	                                ,BID.UOM_ID,UM.UOM_CODE,UM.UOM
                                    ,BID.BOQ_PARENT_ITEM_ID,BIDP.BOQ_ITEM_CODE AS PARENT_BOQ_ITEM_CODE,BIDP.BOQ_ITEM_DESCRIPTION PARENT_BOQ_ITEM_DESCRIPTION,BIDP.PARENT_ITEM_CODE_STRING
                                    ,CASE WHEN BID.BOQ_ITEM_TYPE = " + QUANTITIED_ITEM + @" THEN CASE WHEN BID.QTY IS NOT NULL THEN 0 ELSE 1 END ELSE NULL END AS IS_RATE_ONLY
	                                ,JD.WORK_DESCRIPTION
                                    ,CCB.QUANTITY AS COMMITMENT_QTY
	                                ,JD.SUBMITTED_QTY,JD.SUBMITTER_REMARKS
	                                ,JD.APPROVED_QTY,JD.APPROVER_REMARKS
	                                ,JD.CREATED_BY,JD.CREATED_ON
	                                ,JD.LAST_EDITED_BY,JD.LAST_EDITED_ON
                                FROM JMS_HDR JH 
	                                INNER JOIN JMS_DTL JD ON JD.JMS_ID = JH.JMS_ID
                                    INNER JOIN COST_COMMITMENT_BOQ CCB ON CCB.COMMITMENT_ID = JH.COMMITMENT_ID AND CCB.BOQ_ITEM_ID = JD.BOQ_ITEM_ID
	                                INNER JOIN BOQ_ITEM_DTL BID ON JD.BOQ_ITEM_ID = BID.BOQ_ITEM_ID
	                                INNER JOIN UOM_MSTR UM ON BID.UOM_ID = UM.UOM_ID
                                    LEFT JOIN BOQ_ITEM_DTL BIDP ON BIDP.BOQ_ITEM_ID = BID.BOQ_PARENT_ITEM_ID
                                WHERE JH.JMS_ID = {0} {1}";
                        break;
                    case 5:
                        // The leading semicolon ends any earlier statement in the batch, which
                        // WITH requires. The anchor takes every BOQ item used on JMS {0}, tagged
                        // with that JMS id. The recursive step climbs to each parent with JMS_ID
                        // NULL, so ancestors match no JMS_DTL row and come back with null
                        // quantities and amounts. The climb stops after a null parent id, because
                        // that row joins nothing, and the outer inner join drops it. Shared
                        // parents repeat, so the final DISTINCT collapses them. {1} is the status
                        // description column.
                        strReturnValue = @";WITH CTE
                                AS
                                (SELECT DISTINCT
	                                BID.BOQ_ITEM_ID,{0} AS JMS_ID	
                                FROM BOQ_ITEM_DTL BID	
			                    WHERE EXISTS(SELECT 1 FROM JMS_DTL JD WHERE BID.BOQ_ITEM_ID = JD.BOQ_ITEM_ID    
                                AND JD.JMS_ID = {0})
                                UNION ALL
                                SELECT 
	                                BID.BOQ_PARENT_ITEM_ID,NULL
                                FROM BOQ_ITEM_DTL BID
                                    INNER JOIN CTE C ON BID.BOQ_ITEM_ID = C.BOQ_ITEM_ID                                
                                )
                                SELECT DISTINCT 
                                    CAST(BID.BOQ_ITEM_ID AS VARCHAR(100)) + ISNULL(CAST(JD.JMS_ITEM_ID AS VARCHAR(100)),'') AS JMS_BOQ_ID
	                                ,JH.JMS_ID,JH.COMMITMENT_ID,JH.JMS_REF_NO,JH.JMS_DESCRIPTION
                                    ,JH.JMS_STATUS,OPL.{1} AS JMS_STATUS_DESC
                                    ,JD.JMS_ITEM_ID
	                                ,CC.COMMITMENT_REF_NO,CC.COMMITMENT_DESCRIPTION,CC.ORIGIN_ID
	                                ,BID.BOQ_ITEM_ID,BID.BOQ_ITEM_CODE,BID.BOQ_ITEM_DESCRIPTION,BID.BOQ_PARENT_ITEM_ID                                    
	                                ,BID.UOM_ID,UM.UOM_CODE,UM.UOM
                                    ,BID.BOQ_ITEM_TYPE
	                                ,BID.ESTIMATED_RATE
                                    ,CCB.QUANTITY AS COMMITMENT_QTY,JD.SUBMITTED_QTY AS SUBMITTED_QTY
                                    ,JD.SUBMITTED_QTY * BID.ESTIMATED_RATE AS SUBMITTED_AMOUNT
	                                ,JD.APPROVED_QTY AS APPROVED_QTY
                                    ,JD.APPROVED_QTY * BID.ESTIMATED_RATE AS APPROVED_AMOUNT
                                 FROM CTE C
									INNER JOIN BOQ_ITEM_DTL BID ON BID.BOQ_ITEM_ID = C.BOQ_ITEM_ID   
									LEFT JOIN JMS_DTL JD ON JD.BOQ_ITEM_ID = C.BOQ_ITEM_ID AND JD.JMS_ID = C.JMS_ID
									LEFT JOIN JMS_HDR JH ON JH.JMS_ID = JD.JMS_ID                                    
		                            LEFT JOIN UOM_MSTR UM ON BID.UOM_ID = UM.UOM_ID		                            
		                            LEFT JOIN COST_COMMITMENT CC ON CC.COMMITMENT_ID = JH.COMMITMENT_ID 
		                            LEFT JOIN COST_COMMITMENT_BOQ CCB ON CC.COMMITMENT_ID = CCB.COMMITMENT_ID AND CCB.BOQ_ITEM_ID = BID.BOQ_ITEM_ID	
                                    LEFT JOIN OBJECT_PROPERTIES_LOV OPL ON OPL.PROPERTY_VALUE = JH.JMS_STATUS AND OPL.PROPERTY_ID = 1127";
                        break;
                    case 6:
                        // For commitment {0}, returns one row for each JMS paired with each
                        // commitment item that the JMS actually uses, as required by the EXISTS
                        // test. The CROSS APPLY aggregate always yields a row and sums submitted
                        // and approved quantities across that JMS's lines for the item. Amounts
                        // multiply those sums by ESTIMATED_RATE, for example 3 plus 2 submitted at
                        // rate 4 gives 20. {1} is the status description column.
                        strReturnValue = @"SELECT 
	                                JH.JMS_ID,JH.COMMITMENT_ID,JH.JMS_REF_NO,JH.JMS_DESCRIPTION
                                    ,JH.JMS_STATUS,OPL.{1} AS JMS_STATUS_DESC
	                                ,CC.COMMITMENT_REF_NO,CC.COMMITMENT_DESCRIPTION
	                                ,BID.BOQ_ITEM_ID,BID.BOQ_ITEM_CODE,BID.BOQ_ITEM_DESCRIPTION
	                                ,BID.UOM_ID,UM.UOM_CODE,UM.UOM
	                                ,BID.ESTIMATED_RATE
                                    ,CCB.QUANTITY AS COMMITMENT_QTY
	                                ,JD.SUBMITTED_QTY AS SUBMITTED_QTY
                                    ,JD.SUBMITTED_QTY * BID.ESTIMATED_RATE AS SUBMITTED_AMOUNT
	                                ,JD.APPROVED_QTY AS APPROVED_QTY
                                    ,JD.APPROVED_QTY * BID.ESTIMATED_RATE AS APPROVED_AMOUNT
                                FROM JMS_HDR JH 
	                                INNER JOIN COST_COMMITMENT CC ON CC.COMMITMENT_ID = JH.COMMITMENT_ID
                                    INNER JOIN COST_COMMITMENT_BOQ CCB ON CCB.COMMITMENT_ID = CC.COMMITMENT_ID
	                                INNER JOIN BOQ_ITEM_DTL BID ON CCB.BOQ_ITEM_ID = BID.BOQ_ITEM_ID
	                                INNER JOIN UOM_MSTR UM ON BID.UOM_ID = UM.UOM_ID
                                    CROSS APPLY(SELECT
			                                SUM(JD.SUBMITTED_QTY) AS SUBMITTED_QTY
	                                        ,SUM(JD.APPROVED_QTY) AS APPROVED_QTY
		                                FROM JMS_DTL JD		
		                                WHERE JD.JMS_ID = JH.JMS_ID AND JD.BOQ_ITEM_ID = CCB.BOQ_ITEM_ID)JD	
                                    LEFT JOIN   OBJECT_PROPERTIES_LOV OPL ON OPL.PROPERTY_VALUE = JH.JMS_STATUS AND OPL.PROPERTY_ID = 1127
                                WHERE CC.COMMITMENT_ID = {0} AND EXISTS(SELECT 1 FROM JMS_DTL JD WHERE JD.JMS_ID = JH.JMS_ID AND JD.BOQ_ITEM_ID =BID.BOQ_ITEM_ID)";
                        break;
                    case 7:
                        strReturnValue = @"SELECT  
	                                JD.JMS_ITEM_ID,JD.ITEM_SLNO,JD.WORK_DESCRIPTION
	                                ,BID.BOQ_ITEM_ID,BID.BOQ_ITEM_CODE,BID.BOQ_ITEM_DESCRIPTION
                                    ,CASE WHEN BID.BOQ_ITEM_TYPE = " + QUANTITIED_ITEM + @" THEN CASE WHEN BID.QTY IS NOT NULL THEN 0 ELSE 1 END ELSE NULL END AS IS_RATE_ONLY
	                                ,BID.ESTIMATED_RATE
	                                ,CCB.QUANTITY AS COMMITMENT_QTY
	                                ,ISNULL(JD.SUBMITTED_QTY,0) AS SUBMITTED_QTY
                                    ,ISNULL(JD.APPROVED_QTY,-1) AS APPROVED_QTY
	                                ,ISNULL(OTH_JMS.OTH_JMS_QTY,0) AS OTH_JMS_QTY
                                FROM  COST_COMMITMENT CC
	                                INNER JOIN COST_COMMITMENT_BOQ CCB ON CC.COMMITMENT_ID = CCB.COMMITMENT_ID
	                                INNER JOIN BOQ_ITEM_DTL BID ON BID.BOQ_ITEM_ID = CCB.BOQ_ITEM_ID
	                                LEFT JOIN JMS_HDR JH ON CC.COMMITMENT_ID = JH.COMMITMENT_ID AND JH.JMS_ID = {1}       
	                                LEFT JOIN JMS_DTL JD ON JD.JMS_ID = JH.JMS_ID AND JD.BOQ_ITEM_ID = BID.BOQ_ITEM_ID	    	                                
	                                OUTER APPLY(SELECT
			                                SUM(ISNULL(JDT.APPROVED_QTY,JDT.SUBMITTED_QTY)) AS OTH_JMS_QTY
		                                FROM JMS_HDR JHT  
			                                INNER JOIN JMS_DTL JDT ON JHT.JMS_ID = JDT.JMS_ID			
		                                WHERE JHT.JMS_ID != ISNULL(JH.JMS_ID,-1)
                                            AND JHT.COMMITMENT_ID = CC.COMMITMENT_ID
                                            AND JDT.BOQ_ITEM_ID = BID.BOQ_ITEM_ID AND JHT.JMS_STATUS > 0)OTH_JMS
                                WHERE CC.COMMITMENT_ID = {0}";
                        break;
                    case 8:
                        // User ids allowed to approve JMS {0}. The first branch takes users
                        // granted CAN_APPROVE_JMS = IS_APPROVER directly on the order's GENO_KEY.
                        // The second takes members of groups granted it, unless the same user has
                        // an explicit user-level 0 on that key. Both branches require the user to
                        // be in ORDER_RESOURCES for the order, and UNION removes users found by
                        // both branches.
                        strReturnValue = @"SELECT DISTINCT UM.USER_ID 
                            FROM JMS_HDR JH 
                                INNER JOIN ORDER_MASTER OM ON JH.ORDER_ID = OM.ORDER_ID
                                INNER JOIN SEC_GENEALOGY_USER SGU ON OM.GENO_KEY = SGU.GENO_KEY
                                INNER JOIN USER_MSTR UM ON SGU.LOGIN_NAME = UM.LOGIN_NAME
                                INNER JOIN ORDER_RESOURCES ORES ON ORES.ORDER_ID = OM.ORDER_ID AND ORES.LOGIN_NAME = UM.LOGIN_NAME
                            WHERE SGU.CAN_APPROVE_JMS = " + IS_APPROVER + @" AND JH.JMS_ID = {0}
                            UNION
                            SELECT DISTINCT UM.USER_ID 
                            FROM JMS_HDR JH 
                                INNER JOIN ORDER_MASTER OM ON JH.ORDER_ID = OM.ORDER_ID
                                INNER JOIN SEC_GENEALOGY_USER_GRP SGUG ON OM.GENO_KEY = SGUG.GENO_KEY
                                INNER JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = SGUG.USER_GROUP_ID
                                INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = UIG.LOGIN_NAME
								INNER JOIN ORDER_RESOURCES ORES ON ORES.ORDER_ID = OM.ORDER_ID AND ORES.LOGIN_NAME = UM.LOGIN_NAME
                            WHERE SGUG.CAN_APPROVE_JMS = " + IS_APPROVER + @" AND JH.JMS_ID = {0}
                                AND NOT EXISTS(SELECT 1 FROM SEC_GENEALOGY_USER SGUT WHERE SGUT.GENO_KEY = OM.GENO_KEY 
                                AND SGUT.LOGIN_NAME = UM.LOGIN_NAME AND SGUT.CAN_APPROVE_JMS = 0)";
                        break;
                    #region - Update Scripts -
                    case 1001:
                        // {0} is a complete SET list supplied by the caller, for example
                        // "JMS_STATUS = 1"; {1} is the JMS_ID.
                        strReturnValue = @"UPDATE JMS_HDR SET {0} WHERE JMS_ID = {1}";
                        break;
                    case 1002:
                        // An attachment row is identified by JMS_ID, OBJECT_ID and OBJECT_TYPE
                        // together, in placeholders {1} to {3}.
                        strReturnValue = @"UPDATE JMS_ATTACHMENTS SET {0} WHERE JMS_ID = {1} AND OBJECT_ID = {2} AND OBJECT_TYPE = {3}";
                        break;
                    case 1003:
                        // Targets one detail line by JMS_ITEM_ID ({1}); {0} is the SET list.
                        strReturnValue = @"UPDATE JMS_DTL SET {0} WHERE JMS_ITEM_ID = {1}";
                        break;
                    #endregion
                    #region - Delete Scripts - 
                    case 2001:
                        // Removes only the header row; attachments and detail lines for the same
                        // JMS are removed by 2002 and 2003.
                        strReturnValue = @"DELETE FROM JMS_HDR WHERE JMS_ID = {0}";
                        break;
                    case 2002:
                        // Removes every attachment of JMS {0}; 2004 removes a single one.
                        strReturnValue = @"DELETE FROM JMS_ATTACHMENTS WHERE JMS_ID = {0}";
                        break;
                    case 2003:
                        // Removes every detail line of JMS {0}; 2005 removes a single line by
                        // JMS_ITEM_ID.
                        strReturnValue = @"DELETE FROM JMS_DTL WHERE JMS_ID = {0}";
                        break;
                    case 2004:
                        // Uses the same three-part attachment key as 2002, in placeholders {0} to
                        // {2}.
                        strReturnValue = @"DELETE FROM JMS_ATTACHMENTS WHERE JMS_ID = {0} AND OBJECT_ID = {1} AND OBJECT_TYPE = {2}";
                        break;
                    case 2005:
                        strReturnValue = @"DELETE FROM JMS_DTL WHERE JMS_ITEM_ID = {0}";
                        break;
                        #endregion
                }
            }
            finally
            {
            }

            // Returns the selected template, or the empty string set above when no case matched.
            return strReturnValue;
        }

    }
}
