/*
 * Turns an ESQLIndex value into a SQL Server statement template for bills of quantity. The
 * templates read, update and delete BOQ_HDR, BOQ_ITEM_DTL and the area, rate and related-object
 * tables, and insert copies of live rows into the _REV tables. GetSQL runs no SQL; it returns text
 * whose remaining {n} placeholders the caller fills with ids, id lists or extra AND clauses. Some
 * cases put enum values in now, through String.Format or concatenation, and pass "{0}"-style
 * strings back through, so the caller sees a renumbered set of placeholders. Some templates depend
 * on run order: the temp-table population must come before the temp-table deletes, and the
 * revision child deletes before the revision item delete.
 */
using System;
using WrenchTracing;

namespace BelvaVia
{
    /// <summary>
    /// The class holds no state, so each GetSQL call builds its string again from constants and
    /// enum values.
    /// </summary>
    internal static class CBillOfQuantity
    {
        /// <summary>
        /// Returns the template for iIndex. Because sReturn starts empty and the switch has no
        /// default, an index with no case returns String.Empty. Any {n} still in the result must be
        /// supplied by the caller's own String.Format before the text is valid SQL.
        /// </summary>
        public static String GetSQL(int iIndex)
        {
            String sReturn = String.Empty;
            try
            {
                // Each case casts an ESQLIndex member to int to match iIndex. Two members sharing
                // a value would give duplicate case labels and the switch would not compile, so
                // the values used here must stay distinct.
                switch (iIndex)
                {
                    // This literal is returned without String.Format, so {0} reaches the caller as
                    // the BOQ_ID of the header. IS_RATE_ONLY is 1 when QTY is NULL and 0 otherwise
                    // for every item type, while the later queries give NULL for rows that are not
                    // ITEM.
                    case (int)ESQLIndex.FETCH_BOQ_ITEM_DTL_FOR_LV_ORDER_ID:
                    sReturn = @"SELECT 
	                                    BID.BOQ_ITEM_ID,BID.BOQ_ITEM_TYPE,BID.BOQ_PARENT_ITEM_ID,
	                                    BID.BOQ_ITEM_CODE,BID.BOQ_ITEM_DESCRIPTION,BID.BOQ_ITEM_STATUS,
	                                    BID.UOM_ID,UM.UOM_CODE,
	                                    BID.MAKE,BID.MODEL,BID.REMARKS,BID.QTY,CASE WHEN BID.QTY IS NOT NULL THEN 0 ELSE 1 END IS_RATE_ONLY,
	                                    BID.CURRENCY_ID,CM.CURRENCY,
	                                    BID.RATE,BID.TAX_PERCENTAGE,BID.TAX_AMOUNT,BID.ESTIMATED_RATE,
	                                    BID.CREATED_BY,UMC.USER_NAME CREATED_BY_USER,
	                                    BID.LAST_EDITED_BY,UML.USER_NAME LAST_EDITED_BY_USER
                                FROM BOQ_ITEM_DTL BID
                                        INNER JOIN BOQ_HDR BH ON BH.BOQ_ID = BID.BOQ_ID
	                                    LEFT JOIN UOM_MSTR UM ON UM.UOM_ID = BID.UOM_ID
	                                    LEFT JOIN CURRENCY_MASTER CM ON CM.CURRENCY_ID = BID.CURRENCY_ID
	                                    LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = BID.CREATED_BY
	                                    LEFT JOIN USER_MSTR UML ON UML.USER_ID = BID.LAST_EDITED_BY
                                WHERE BH.BOQ_ID = {0}";
                        break;
                    case (int)ESQLIndex.FETCH_BOQ_ITEM_DTL_FOR_SNG_BOQ_ITEM_ID:
                        // String.Format puts ITEM's integer into {0} now and the literal "{0}"
                        // into {1}, so the item-id slot reaches the caller renumbered as {0}.
                        // IS_RATE_ONLY is NULL for non-item rows. Any literal brace added to a
                        // String.Format template like this must be doubled, or Format throws a
                        // FormatException.
                        sReturn = String.Format(@"SELECT 
	                                    BID.BOQ_ID,BID.BOQ_ITEM_ID,BID.BOQ_ITEM_TYPE,BID.BOQ_PARENT_ITEM_ID,BH.INT_REV_NO,BID.LEVEL,
                                        OS.ORDER_SPECIALISATION_ID,OS.ORDER_ID,OS.SPECIALISATION_ID,
	                                    BID.BOQ_ITEM_CODE,BID.BOQ_ITEM_DESCRIPTION,BID.BOQ_ITEM_STATUS,
	                                    BID.UOM_ID,UM.UOM_CODE,
	                                    BID.MAKE,BID.MODEL,BID.REMARKS,BID.QTY,
                                        CASE WHEN BID.BOQ_ITEM_TYPE = {0} THEN CASE WHEN BID.QTY IS NOT NULL THEN 0 ELSE 1 END ELSE NULL END AS IS_RATE_ONLY,
	                                    BID.CURRENCY_ID,CM.CURRENCY,
	                                    BID.RATE,BID.TAX_PERCENTAGE,BID.TAX_AMOUNT,BID.ESTIMATED_RATE,
	                                    BID.CREATED_BY,UMC.USER_NAME CREATED_BY_USER,
	                                    BID.LAST_EDITED_BY,UML.USER_NAME LAST_EDITED_BY_USER,
                                        BID.CREATED_ON,BID.LAST_EDITED_ON
                                FROM BOQ_ITEM_DTL BID
                                        INNER JOIN BOQ_HDR BH ON BH.BOQ_ID = BID.BOQ_ID
                                        LEFT JOIN ORDER_SPECIALISATION OS ON OS.ORDER_SPECIALISATION_ID = BH.ORDER_SPECIALISATION_ID
	                                    LEFT JOIN UOM_MSTR UM ON UM.UOM_ID = BID.UOM_ID
	                                    LEFT JOIN CURRENCY_MASTER CM ON CM.CURRENCY_ID = BID.CURRENCY_ID
	                                    LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = BID.CREATED_BY
	                                    LEFT JOIN USER_MSTR UML ON UML.USER_ID = BID.LAST_EDITED_BY
                                WHERE BID.BOQ_ITEM_ID = {1}"
                                ,(int)EBOQItemType.ITEM
                                ,"{0}");
                        break;
                    // The CTE builds LVL_STRING as a path of five-digit, zero-padded row numbers.
                    // For a root numbered 7, '0000'+'7' is cut to its right five characters,
                    // giving '00007'. A child numbered 3 gets '00007.00003'. The padding makes
                    // text order match numeric order, so ORDER BY C.LVL_STRING puts each parent
                    // directly before its subtree. The recursion has no MAXRECURSION option, so
                    // SQL Server's default limit of 100 levels applies.
                    case (int)ESQLIndex.FETCH_BOQ_ITEM_DTL_FOR_HIERARCHY:
                        // {0}, {1} and {2} are passed back unchanged. {0} is extra SQL after
                        // BID.BOQ_ITEM_ID > 0, so a filter must open with AND. {1} is the BOQ_ID
                        // whose root rows seed the CTE. {2} names the OBJECT_PROPERTIES_LOV column
                        // returned as BOQ_ITEM_STATUS_DESC. {3} and {4} take GROUP and ITEM now,
                        // so HAS_CHILD is 1 only for groups that have a child. TOTAL_AMOUNT
                        // multiplies ESTIMATED_RATE by QTY, counting a NULL QTY as 1: rate 250
                        // with no QTY gives 250. OUTER APPLY TOP 1 keeps at most one tender row
                        // per item.
                        sReturn = String.Format(@"WITH CTE
                                AS
                                (SELECT 
	                                    BID.BOQ_ITEM_ID,
									    RIGHT(CAST('0000' AS NVARCHAR(MAX)) + CAST(ROW_NUMBER()OVER(ORDER BY BOQ_ITEM_ID) AS NVARCHAR(MAX)),5) AS LVL_STRING
                                    FROM BOQ_ITEM_DTL BID	    
								    WHERE BID.BOQ_ID = {1} AND BID.BOQ_PARENT_ITEM_ID IS NULL
                                    UNION ALL
                                    SELECT 
	                                    BID.BOQ_ITEM_ID,
									    C.LVL_STRING + '.' + RIGHT(CAST('0000' AS NVARCHAR(MAX)) + CAST(ROW_NUMBER()OVER(ORDER BY BID.BOQ_ITEM_ID) AS NVARCHAR(MAX)),5) AS LVL_STRING
                                    FROM BOQ_ITEM_DTL BID	    
                                        INNER JOIN CTE C ON BID.BOQ_PARENT_ITEM_ID = C.BOQ_ITEM_ID                                
                                )
                                SELECT 
	                                BID.BOQ_ITEM_ID,BID.BOQ_ITEM_TYPE,BID.BOQ_PARENT_ITEM_ID,BID.BOQ_ID,BID.LEVEL,
                                    OS.ORDER_SPECIALISATION_ID,OS.ORDER_ID,
	                                BID.BOQ_ITEM_CODE,BID.BOQ_ITEM_DESCRIPTION,BID.BOQ_ITEM_STATUS,
                                    OPL.{2} AS BOQ_ITEM_STATUS_DESC,
	                                BID.UOM_ID,UM.UOM_CODE,
	                                BID.MAKE,BID.MODEL,BID.REMARKS,BID.QTY,
                                    CASE WHEN BID.BOQ_ITEM_TYPE = {4} THEN CASE WHEN BID.QTY IS NOT NULL THEN 0 ELSE 1 END ELSE NULL END AS IS_RATE_ONLY,
	                                BID.CURRENCY_ID,CM.CURRENCY,CM.CURRENCY_DESC,
	                                BID.RATE,BID.TAX_PERCENTAGE,BID.TAX_AMOUNT,
                                    BID.ESTIMATED_RATE,dbo.fnManagePrecission(BID.ESTIMATED_RATE,DECIMAL_PRECISION_GENERAL) * dbo.fnManagePrecission(ISNULL(BID.QTY,1),DECIMAL_PRECISION_GENERAL) AS TOTAL_AMOUNT,
	                                BID.CREATED_BY,dbo.fnGetUserName1(BID.CREATED_BY) AS CREATED_BY_USER,
	                                BID.LAST_EDITED_BY,dbo.fnGetUserName1(BID.LAST_EDITED_BY) AS LAST_EDITED_BY_USER,
                                    BID.CREATED_ON,BID.LAST_EDITED_ON,
                                    CASE WHEN BID.BOQ_ITEM_TYPE = {3} AND EXISTS(SELECT 1 FROM BOQ_ITEM_DTL BITDC WHERE BITDC.BOQ_PARENT_ITEM_ID = BID.BOQ_ITEM_ID) THEN 1 ELSE 0 END AS HAS_CHILD,
		                            BIDP.BOQ_ITEM_CODE AS PARENT_BOQ_ITEM_CODE,BIDP.BOQ_ITEM_DESCRIPTION PARENT_BOQ_ITEM_DESCRIPTION,BIDP.PARENT_ITEM_CODE_STRING,
                                    SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME,
                                    TB.TENDER_BOQ_ID,TB.TENDER_ID
                                FROM CTE C
                                    INNER JOIN BOQ_ITEM_DTL BID ON BID.BOQ_ITEM_ID = C.BOQ_ITEM_ID
                                    INNER JOIN BOQ_HDR BH ON BH.BOQ_ID = BID.BOQ_ID
                                    LEFT JOIN ORDER_SPECIALISATION OS ON OS.ORDER_SPECIALISATION_ID = BH.ORDER_SPECIALISATION_ID
                                    LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = BH.ORDER_ID
                                    LEFT JOIN SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = OS.SPECIALISATION_ID
		                            LEFT JOIN BOQ_ITEM_DTL BIDP ON BIDP.BOQ_ITEM_ID = BID.BOQ_PARENT_ITEM_ID
	                                LEFT JOIN UOM_MSTR UM ON UM.UOM_ID = BID.UOM_ID
	                                LEFT JOIN CURRENCY_MASTER CM ON CM.CURRENCY_ID = BID.CURRENCY_ID
                                    LEFT JOIN  OBJECT_PROPERTIES_LOV OPL ON OPL.PROPERTY_VALUE = BID.BOQ_ITEM_STATUS AND OPL.PROPERTY_ID = 391
                                    OUTER APPLY(SELECT TOP 1 * FROM TENDER_BOQ TB WHERE TB.BOQ_ITEM_ID = BID.BOQ_ITEM_ID)TB
                                WHERE BID.BOQ_ITEM_ID > 0 {0}
                                ORDER BY C.LVL_STRING"
                                , "{0}"
                                , "{1}"
                                , "{2}"
                                , (int)EBOQItemType.GROUP
                                , (int)EBOQItemType.ITEM);
                        break;
                    // DOCUMENT_VAULT and IMAGE are put in now. The "{0}" placed in slot {2} leaves
                    // the caller one filter, which must begin with AND because it follows the
                    // LINK_TYPE test. FILE_INDEX is inner-joined, so a link whose file row is
                    // absent is dropped. The thumbnail is left-joined, so BASE64_STRING is NULL
                    // when an image has none.
                    case (int)ESQLIndex.FETCH_BOQ_RELATED_IMAGES_IN_BOQ_ITEM:
                        sReturn = String.Format(@"SELECT 
                                                    BIRO.BOQ_ITEM_ID, BIRO.OBJECT_ID,FI.ORIGINAL_F_NAME,FTI.BASE64_STRING,FI.VAULT_PATH 
                                                FROM BOQ_ITEM_DTL BID
		                                            INNER JOIN BOQ_ITEM_RELATED_OBJECTS BIRO ON BID.BOQ_ITEM_ID = BIRO.BOQ_ITEM_ID
	                                                INNER JOIN FILE_INDEX FI ON BIRO.OBJECT_ID = FI.FILE_ID
                                                    LEFT JOIN FILE_THUMBNAIL_INDEX FTI ON FTI.FILE_ID = FI.FILE_ID
                                                WHERE BIRO.OBJECT_TYPE =  {0} AND BIRO.LINK_TYPE = {1}  {2}"
                                                ,(int)EBaseObjectType.DOCUMENT_VAULT
                                                ,(int)EImageLinkType.IMAGE
                                                ,"{0}");
                        break;
                    // DOC_INFO is joined only when OBJECT_TYPE is WRENCH_ATTACHMENT, and
                    // FILE_INDEX FI only when it is DOCUMENT_VAULT, so at most one side fills in.
                    // ISNULL then takes FILE_NAME and FILE_ID from the document's file (FID) first
                    // and from the direct file second. DESCRIPTION prefers the document
                    // description over the link's own.
                    case (int)ESQLIndex.FETCH_BOQ_RELATED_LINKED_OBJECTS:
                        // OBJECT_TYPE_DESC tests the raw value 0 rather than an enum. {1} is
                        // filled with LINK now, and the caller's filter arrives as {0}, appended
                        // after the LINK_TYPE test.
                        sReturn = String.Format(@"SELECT 
                                                    BID.BOQ_ITEM_ID,BIRO.OBJECT_ID,BIRO.OBJECT_TYPE,ISNULL(DI.DOC_DESCRIPTION,BIRO.DESCRIPTION) AS DESCRIPTION,
		                                            CASE OBJECT_TYPE WHEN 0 THEN 'WRENCH' ELSE 'DISK' END OBJECT_TYPE_DESC,
                                                    DI.DOC_NO,ISNULL(FID.ORIGINAL_F_NAME,FI.ORIGINAL_F_NAME)  FILE_NAME,ISNULL(FID.FILE_ID,FI.FILE_ID) FILE_ID,  
                                                    dbo.fnGetUserName1(BIRO.CREATED_BY) CREATED_BY,BIRO.CREATED_ON
                                                FROM BOQ_ITEM_DTL BID
		                                            INNER JOIN BOQ_ITEM_RELATED_OBJECTS BIRO ON BID.BOQ_ITEM_ID = BIRO.BOQ_ITEM_ID
	                                                LEFT JOIN DOC_INFO DI ON DI.IDOC_ID = BIRO.OBJECT_ID AND BIRO.OBJECT_TYPE = {0} LEFT JOIN FILE_INDEX FID ON FID.FILE_ID= DI.FILE_ID 
                                                    LEFT JOIN FILE_INDEX FI ON FI.FILE_ID= BIRO.OBJECT_ID AND BIRO.OBJECT_TYPE = {2} WHERE BIRO.LINK_TYPE = {1} {3}"
                                                , (int)EBaseObjectType.WRENCH_ATTACHMENT
                                                , (int)EObjectLinkType.LINK
                                                , (int)EBaseObjectType.DOCUMENT_VAULT
                                                , "{0}");
                        break;
                    // OUTER APPLY pairs every RATE_TYPE_MASTER row with every BOQ_ITEM_DTL row,
                    // and the split-up values are left-joined in. Each item therefore returns one
                    // row per rate type whether or not a split-up exists. The caller's {0} filter,
                    // which must start with AND, narrows the items.
                    case (int)ESQLIndex.FETCH_BOQ_RATE_SPLITUP:
                        // Inside the apply, BID is rebound to the derived row. BID.LAST_EDITED_BY
                        // outside the apply is therefore the split-up editor's name from
                        // fnGetUserName1, not the item's editor, and RATETYPE_ADDED tests that
                        // value. RATE_WITH_TAX adds the stored tax amount to the rate. When the
                        // tax amount is NULL it adds rate × percentage / 100 instead: rate 200 at
                        // 18 percent gives 200 + 36 = 236. The rate is not wrapped in ISNULL, so a
                        // NULL rate gives a NULL total.
                        sReturn = String.Format(@"SELECT 
	                                                BID.BOQ_ITEM_ID,BID.BOQ_ID,
	                                                RTM.RATE_TYPE_ID,RTM.RATE_TYPE_DESCRIPTION,
	                                                BOQ_ITEM_RATE,BOQ_ITEM_TAX_AMOUNT,BOQ_ITEM_TAX_PERCENTAGE,
	                                                RATE_WITH_TAX,
	                                                BID.LAST_EDITED_BY,BID.LAST_EDITED_ON,
                                                    CASE WHEN BID.LAST_EDITED_BY IS NULL THEN 0 ELSE 1 END AS RATETYPE_ADDED
                                            FROM
	                                            RATE_TYPE_MASTER RTM 
	                                            OUTER APPLY(
	                                            SELECT 
		                                            BID.BOQ_ITEM_ID,BIRS.RATE_TYPE_ID,BID.BOQ_ID,
		                                            BIRS.BOQ_ITEM_RATE,BIRS.BOQ_ITEM_TAX_AMOUNT,BIRS.BOQ_ITEM_TAX_PERCENTAGE,
		                                            BIRS.BOQ_ITEM_RATE + ISNULL(BIRS.BOQ_ITEM_TAX_AMOUNT,ISNULL(BIRS.BOQ_ITEM_RATE,0)*ISNULL(BIRS.BOQ_ITEM_TAX_PERCENTAGE,0)/100) RATE_WITH_TAX,
		                                            dbo.fnGetUserName1(BIRS.LAST_EDITED_BY) LAST_EDITED_BY,BIRS.LAST_EDITED_ON
	                                            FROM BOQ_ITEM_DTL BID
		                                            LEFT JOIN BOQ_ITEM_RATE_SPLITUP BIRS ON BID.BOQ_ITEM_ID = BIRS.BOQ_ITEM_ID  AND BIRS.RATE_TYPE_ID = RTM.RATE_TYPE_ID		                                            
	                                            )BID
                                            WHERE BID.BOQ_ITEM_ID > 0 {0}", "{0}");
                        break;
                    // Both joins are inner, so only items with at least one BOQ_ITEM_AREA_QTY row
                    // whose area exists in ORDER_AREA appear. A NULL area QTY reads as 0.
                    case (int)ESQLIndex.FETCH_BOQ_ITEM_QTY_AREA_SPLITUP:
                        // The caller's {0} follows BIAQ.ORD_AREA_ID > 0, so a non-empty filter
                        // must start with AND.
                        sReturn = String.Format(@"SELECT 
                                                    BID.BOQ_ITEM_ID,
		                                            ISNULL(BIAQ.QTY,0) AS QTY,BIAQ.ORD_AREA_ID,
		                                            OA.AREA_CODE,OA.AREA_DESCRIPTION,
                                                    dbo.fnGetUserName1(BIAQ.LAST_EDITED_BY) LAST_EDITED_BY,BIAQ.LAST_EDITED_ON
                                            FROM BOQ_ITEM_DTL BID
		                                            INNER JOIN BOQ_ITEM_AREA_QTY BIAQ ON BID.BOQ_ITEM_ID = BIAQ.BOQ_ITEM_ID
		                                            INNER JOIN ORDER_AREA OA ON BIAQ.ORD_AREA_ID = OA.ORD_AREA_ID		                                            
                                            WHERE BIAQ.ORD_AREA_ID > 0 {0}", "{0}");
                        break;
                    // Built by concatenation rather than String.Format, so GROUP's integer is
                    // spliced in while {0} and {1} stay as written.
                    case (int)ESQLIndex.FETCH_BOQ_ITEM_IN_DTL:
                        // {0} is the BOQ_ID and {1} an optional clause beginning with AND. Only
                        // GROUP rows come back, each with its stored PARENT_ITEM_CODE_STRING.
                        sReturn = @"SELECT 
                                                    BID.BOQ_ITEM_ID,BID.BOQ_ITEM_TYPE,BID.BOQ_PARENT_ITEM_ID,
	                                                BID.BOQ_ITEM_CODE,BID.BOQ_ITEM_DESCRIPTION,BID.REMARKS,BID.PARENT_ITEM_CODE_STRING 
                                            FROM BOQ_ITEM_DTL BID
                                            WHERE BID.BOQ_ITEM_TYPE = " + (int)EBOQItemType.GROUP + @" AND BID.BOQ_ID = {0} {1}";
                        break;
                    // GROUP fills both {0} and {1}, so only groups are returned, and HAS_CHILD
                    // reduces to whether any row names the group as its parent.
                    case (int)ESQLIndex.FETCH_BOQ_ITEM_IN_XREF_COST_CODE:
                        // The "{0}" passed for {2} leaves the caller one filter slot after
                        // BID.BOQ_ITEM_ID > 0. Parent code and description come from a self-join
                        // and are NULL for top-level groups.
                        sReturn = String.Format(@"SELECT 
	                                    BID.BOQ_ITEM_ID,BID.BOQ_ITEM_TYPE,BID.BOQ_PARENT_ITEM_ID,BID.BOQ_ID,
                                        OS.ORDER_SPECIALISATION_ID,OS.ORDER_ID,
	                                    BID.BOQ_ITEM_CODE,BID.BOQ_ITEM_DESCRIPTION,
	                                    BID.REMARKS,
                                        BID.CREATED_BY,dbo.fnGetUserName1(BID.CREATED_BY) CREATED_BY_USER,
	                                    BID.LAST_EDITED_BY,dbo.fnGetUserName1(BID.LAST_EDITED_BY) LAST_EDITED_BY_USER,	                                    
                                        BIDP.BOQ_ITEM_CODE AS PARENT_BOQ_ITEM_CODE,BIDP.BOQ_ITEM_DESCRIPTION PARENT_BOQ_ITEM_DESCRIPTION,
                                        CASE WHEN BID.BOQ_ITEM_TYPE = {1} AND EXISTS(SELECT 1 FROM BOQ_ITEM_DTL BITDC WHERE BITDC.BOQ_PARENT_ITEM_ID = BID.BOQ_ITEM_ID) THEN 1 ELSE 0 END AS HAS_CHILD
                                FROM BOQ_ITEM_DTL BID
                                        INNER JOIN BOQ_HDR BH ON BH.BOQ_ID = BID.BOQ_ID
                                        LEFT JOIN ORDER_SPECIALISATION OS ON OS.ORDER_SPECIALISATION_ID = BH.ORDER_SPECIALISATION_ID
                                        LEFT JOIN BOQ_ITEM_DTL BIDP ON BIDP.BOQ_ITEM_ID = BID.BOQ_PARENT_ITEM_ID	                                    
                                WHERE BID.BOQ_ITEM_TYPE = {0} AND BID.BOQ_ITEM_ID > 0 {2}"
                                ,(int)EBOQItemType.GROUP
                                ,(int)EBOQItemType.GROUP
                                ,"{0}");
                        break;
                    // All three joins are inner, so a revision whose order specialisation, order
                    // or specialisation row is missing is not listed.
                    case (int)ESQLIndex.FETCH_BOQ_REV_DTLS:
                        // {0} is the BOQ_ID and {1} an extra clause starting with AND; both pass
                        // through unchanged.
                        sReturn = String.Format(@"SELECT  
	                                    BHR.BOQ_REV_ID,BHR.BOQ_ID,
	                                    BHR.REV_NUMBER,BHR.REV_DESCRIPTION,BHR.INT_REV_NO,BHR.REMARKS,
	                                    OM.ORDER_ID,OM.ORDER_NO,OM.ORDER_SHORT_DESCRIPTION,
	                                    OS.ORDER_SPECIALISATION_ID,SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME,	                                    
                                        dbo.fnGetUserName1(BHR.CREATED_BY) CREATED_BY,BHR.CREATED_ON
                                    FROM BOQ_HDR_REV BHR
                                        INNER JOIN ORDER_SPECIALISATION OS ON OS.ORDER_SPECIALISATION_ID = BHR.ORDER_SPECIALISATION_ID
                                        INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = OS.ORDER_ID
                                        INNER JOIN SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = OS.SPECIALISATION_ID                                        
                                    WHERE BHR.BOQ_ID = {0} {1}", "{0}", "{1}");
                        break;
                    // Uses the same tree walk and LVL_STRING ordering as the live hierarchy query,
                    // but over BOQ_ITEM_DTL_REV. The recursive join also matches INT_REV_NO, so a
                    // row from another revision is never attached to this revision's parents.
                    case (int)ESQLIndex.FETCH_BOQ_REV_ITEM_DTLS:
                        // After formatting, the caller sees {0} as BOQ_ID and {1} as INT_REV_NO,
                        // each used in both the CTE anchor and the inner WHERE. The "{2}" placed
                        // in slot {4} becomes an extra filter after WHERE 1 = 1. Slots {2} and {3}
                        // take ITEM and GROUP now. The derived table computes IS_RATE_ONLY,
                        // TOTAL_AMOUNT and HAS_CHILD per revision row. The INNER JOIN to CTE then
                        // keeps only rows reachable from a root, so a revision row cut off from
                        // every root is dropped.
                        sReturn = String.Format(@"
                                WITH CTE
                                AS
                                (SELECT 
	                                    BID.BOQ_ITEM_ID,BID.INT_REV_NO,
								        RIGHT(CAST('0000' AS NVARCHAR(MAX)) + CAST(ROW_NUMBER()OVER(ORDER BY BOQ_ITEM_ID) AS NVARCHAR(MAX)),5) AS LVL_STRING
                                    FROM BOQ_ITEM_DTL_REV BID	    
							        WHERE BID.BOQ_ID = {0} AND BID.INT_REV_NO = {1} AND BID.BOQ_PARENT_ITEM_ID IS NULL
                                    UNION ALL
                                    SELECT 
	                                    BID.BOQ_ITEM_ID,BID.INT_REV_NO,
								        C.LVL_STRING + '.' + RIGHT(CAST('0000' AS NVARCHAR(MAX)) + CAST(ROW_NUMBER()OVER(ORDER BY BID.BOQ_ITEM_ID) AS NVARCHAR(MAX)),5) AS LVL_STRING
                                    FROM BOQ_ITEM_DTL_REV BID	    
                                        INNER JOIN CTE C ON BID.BOQ_PARENT_ITEM_ID = C.BOQ_ITEM_ID AND BID.INT_REV_NO = C.INT_REV_NO                                  
                                )
                                SELECT                                        
	                                    BIDR.BOQ_ITEM_ID,BIDR.BOQ_ITEM_TYPE,BOQ_PARENT_ITEM_ID,
                                        BOQ_ID,ORDER_SPECIALISATION_ID,ORDER_ID,
	                                    BOQ_ITEM_CODE,BOQ_ITEM_DESCRIPTION,BOQ_ITEM_STATUS,
	                                    UOM_ID,UOM_CODE,
	                                    MAKE,MODEL,REMARKS,QTY,
                                        IS_RATE_ONLY,
	                                    CURRENCY_ID,CURRENCY,
	                                    RATE,TAX_PERCENTAGE,TAX_AMOUNT,
                                        ESTIMATED_RATE,TOTAL_AMOUNT,
	                                    CREATED_BY,CREATED_BY_USER,
	                                    LAST_EDITED_BY,LAST_EDITED_BY_USER,
                                        HAS_CHILD,
		                                PARENT_BOQ_ITEM_CODE,PARENT_BOQ_ITEM_DESCRIPTION,PARENT_ITEM_CODE_STRING,
                                        SPECIALISATION_ID,SPECIALISATION_NAME
                                FROM(
                                    SELECT                                        
	                                    BIDR.BOQ_ITEM_ID,BIDR.BOQ_ITEM_TYPE,BIDR.BOQ_PARENT_ITEM_ID,BIDR.INT_REV_NO,
                                        BHR.BOQ_ID,OS.ORDER_SPECIALISATION_ID,OS.ORDER_ID,
	                                    BIDR.BOQ_ITEM_CODE,BIDR.BOQ_ITEM_DESCRIPTION,BIDR.BOQ_ITEM_STATUS,
	                                    BIDR.UOM_ID,UM.UOM_CODE,
	                                    BIDR.MAKE,BIDR.MODEL,BIDR.REMARKS,BIDR.QTY,
	                                    CASE WHEN BIDR.BOQ_ITEM_TYPE = {2} THEN CASE WHEN BIDR.QTY IS NOT NULL THEN 0 ELSE 1 END ELSE NULL END AS IS_RATE_ONLY,
                                        BIDR.CURRENCY_ID,CM.CURRENCY,
	                                    BIDR.RATE,BIDR.TAX_PERCENTAGE,BIDR.TAX_AMOUNT,
                                        BIDR.ESTIMATED_RATE,dbo.fnManagePrecission(BIDR.ESTIMATED_RATE,DECIMAL_PRECISION_GENERAL) * dbo.fnManagePrecission(ISNULL(BIDR.QTY,1),DECIMAL_PRECISION_GENERAL) AS TOTAL_AMOUNT,
                                        BIDR.CREATED_BY,dbo.fnGetUserName1(BIDR.CREATED_BY) CREATED_BY_USER,
	                                    BIDR.LAST_EDITED_BY,dbo.fnGetUserName1(BIDR.LAST_EDITED_BY) LAST_EDITED_BY_USER,
                                        CASE WHEN BIDR.BOQ_ITEM_TYPE = {3} AND EXISTS(SELECT 1 FROM BOQ_ITEM_DTL_REV BITDC WHERE BITDC.BOQ_PARENT_ITEM_ID = BIDR.BOQ_ITEM_ID AND BITDC.INT_REV_NO = BIDR.INT_REV_NO) THEN 1 ELSE 0 END AS HAS_CHILD,
		                                BIDP.BOQ_ITEM_CODE AS PARENT_BOQ_ITEM_CODE,BIDP.BOQ_ITEM_DESCRIPTION PARENT_BOQ_ITEM_DESCRIPTION,BIDP.PARENT_ITEM_CODE_STRING,
                                        SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME
                                    FROM BOQ_ITEM_DTL_REV BIDR
                                        INNER JOIN BOQ_HDR_REV BHR ON BHR.BOQ_ID = BIDR.BOQ_ID AND BHR.INT_REV_NO = BIDR.INT_REV_NO
                                        LEFT JOIN ORDER_SPECIALISATION OS ON OS.ORDER_SPECIALISATION_ID = BHR.ORDER_SPECIALISATION_ID
                                        LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = BHR.ORDER_ID
                                        LEFT JOIN SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = OS.SPECIALISATION_ID
                                        LEFT JOIN BOQ_ITEM_DTL_REV BIDP ON BIDP.BOQ_ITEM_ID = BIDR.BOQ_PARENT_ITEM_ID AND BIDP.INT_REV_NO = BIDR.INT_REV_NO
	                                    LEFT JOIN UOM_MSTR UM ON UM.UOM_ID = BIDR.UOM_ID
	                                    LEFT JOIN CURRENCY_MASTER CM ON CM.CURRENCY_ID = BIDR.CURRENCY_ID	                                    
                                    WHERE BHR.BOQ_ID = {0} AND BHR.INT_REV_NO = {1}
                                )BIDR
                                    INNER JOIN CTE C ON BIDR.BOQ_ITEM_ID = C.BOQ_ITEM_ID
                                WHERE 1 = 1 {4}
                                ORDER BY C.LVL_STRING"
                                , "{0}"
                                , "{1}"
                                , (int)EBOQItemType.ITEM
                                , (int)EBOQItemType.GROUP
                                , "{2}");
                        break;
                    // Revision counterpart of the image query: DOCUMENT_VAULT objects linked as
                    // IMAGE, matched to their item on both BOQ_ITEM_ID and INT_REV_NO.
                    case (int)ESQLIndex.FETCH_BOQ_REV_RELATED_OBJECTS_IN_BOQ_ITEM:
                        // The caller fills {0} with the ORDER_SPECIALISATION_ID and {1} with the
                        // INT_REV_NO, both compared against BOQ_ITEM_DTL_REV. This template has no
                        // extra filter slot.
                        sReturn = String.Format(@"SELECT 
                                                    BIRO.BOQ_ITEM_ID, BIRO.OBJECT_ID,FI.ORIGINAL_F_NAME,FTI.BASE64_STRING 
                                                FROM BOQ_ITEM_DTL_REV BIDR
		                                            INNER JOIN BOQ_ITEM_RELATED_OBJECTS_REV BIRO ON BIDR.BOQ_ITEM_ID = BIRO.BOQ_ITEM_ID AND BIDR.INT_REV_NO = BIRO.INT_REV_NO
	                                                INNER JOIN FILE_INDEX FI ON BIRO.OBJECT_ID = FI.FILE_ID
                                                    LEFT JOIN FILE_THUMBNAIL_INDEX FTI ON FTI.FILE_ID = FI.FILE_ID
                                                WHERE BIRO.OBJECT_TYPE =  {0} AND BIRO.LINK_TYPE = {1} AND BIDR.ORDER_SPECIALISATION_ID = {2} AND BIDR.INT_REV_NO = {3}"
                                                , (int)EBaseObjectType.DOCUMENT_VAULT
                                                , (int)EImageLinkType.IMAGE
                                                , "{0}"
                                                , "{1}");
                        break;
                    // Revision counterpart of the linked-object query, without the DESCRIPTION and
                    // FILE_ID columns. The type-conditional joins behave as in the live version,
                    // so FILE_NAME comes from whichever file matched.
                    case (int)ESQLIndex.FETCH_BOQ_REV_RELATED_LINKED_OBJECTS:
                        // WRENCH_ATTACHMENT, LINK and DOCUMENT_VAULT are put in now. The caller's
                        // {0} becomes the ORDER_SPECIALISATION_ID and {1} the INT_REV_NO.
                        sReturn = String.Format(@"SELECT 
                                                    BIDR.BOQ_ITEM_ID,BIROR.OBJECT_ID,BIROR.OBJECT_TYPE,
		                                            CASE OBJECT_TYPE WHEN 0 THEN 'WRENCH' ELSE 'DISK' END OBJECT_TYPE_DESC,
                                                    DI.DOC_NO,ISNULL(FID.ORIGINAL_F_NAME,FI.ORIGINAL_F_NAME)  FILE_NAME, 
                                                    dbo.fnGetUserName1(BIROR.CREATED_BY) CREATED_BY,BIROR.CREATED_ON
                                                FROM BOQ_ITEM_DTL_REV BIDR
		                                            INNER JOIN BOQ_ITEM_RELATED_OBJECTS_REV BIROR ON BIDR.BOQ_ITEM_ID = BIROR.BOQ_ITEM_ID
	                                                LEFT JOIN DOC_INFO DI ON DI.IDOC_ID = BIROR.OBJECT_ID AND BIROR.OBJECT_TYPE = {0} LEFT JOIN FILE_INDEX FID ON FID.FILE_ID= DI.FILE_ID 
                                                    LEFT JOIN FILE_INDEX FI ON FI.FILE_ID= BIROR.OBJECT_ID AND BIROR.OBJECT_TYPE = {2} WHERE BIROR.LINK_TYPE = {1} AND BIDR.ORDER_SPECIALISATION_ID = {3} AND BIDR.INT_REV_NO = {4}"
                                                , (int)EBaseObjectType.WRENCH_ATTACHMENT
                                                , (int)EObjectLinkType.LINK
                                                , (int)EBaseObjectType.DOCUMENT_VAULT
                                                , "{0}"
                                                , "{1}");
                        break;
                    // Pairs each rate type with each revision item the way the live split-up query
                    // does. Here the rate is wrapped in ISNULL, so a missing split-up gives
                    // RATE_WITH_TAX 0 instead of NULL. Rate 100 with tax amount 5 gives 105; a
                    // NULL rate with no tax gives 0.
                    case (int)ESQLIndex.FETCH_BOQ_REV_RATE_SPLITUP:
                        // Rows are sorted by item and then by rate type. {0} is the
                        // ORDER_SPECIALISATION_ID and {1} the INT_REV_NO.
                        sReturn = String.Format(@"SELECT 
	                                                BIDR.BOQ_ITEM_ID,
	                                                RTM.RATE_TYPE_ID,RTM.RATE_TYPE_DESCRIPTION,
	                                                BOQ_ITEM_RATE,BOQ_ITEM_TAX_AMOUNT,BOQ_ITEM_TAX_PERCENTAGE,
	                                                RATE_WITH_TAX,
	                                                BIDR.LAST_EDITED_BY,BIDR.LAST_EDITED_ON
                                            FROM
	                                            RATE_TYPE_MASTER RTM 
	                                            OUTER APPLY(
	                                            SELECT 
		                                            BIDR.BOQ_ITEM_ID,BIDR.INT_REV_NO,BIDR.ORDER_SPECIALISATION_ID,
                                                    BIRSR.RATE_TYPE_ID,
		                                            BIRSR.BOQ_ITEM_RATE,BIRSR.BOQ_ITEM_TAX_AMOUNT,BIRSR.BOQ_ITEM_TAX_PERCENTAGE,
		                                            ISNULL(BIRSR.BOQ_ITEM_RATE,0) + ISNULL(BIRSR.BOQ_ITEM_TAX_AMOUNT,ISNULL(BIRSR.BOQ_ITEM_RATE,0)*ISNULL(BIRSR.BOQ_ITEM_TAX_PERCENTAGE,0)/100) RATE_WITH_TAX,
		                                            dbo.fnGetUserName1(BIRSR.LAST_EDITED_BY) LAST_EDITED_BY,BIRSR.LAST_EDITED_ON
	                                            FROM BOQ_ITEM_DTL_REV BIDR
		                                            LEFT JOIN BOQ_ITEM_RATE_SPLITUP_REV BIRSR ON BIDR.BOQ_ITEM_ID = BIRSR.BOQ_ITEM_ID  AND BIRSR.RATE_TYPE_ID = RTM.RATE_TYPE_ID		                                            
	                                            )BIDR
                                            WHERE BIDR.ORDER_SPECIALISATION_ID = {0} AND BIDR.INT_REV_NO = {1}
                                            ORDER BY BIDR.BOQ_ITEM_ID,RTM.RATE_TYPE_ID", "{0}", "{1}");
                        break;
                    // Returns revision area quantities for the ORDER_SPECIALISATION_ID in {0}, the
                    // only placeholder. Unlike the live query, QTY is not defaulted to 0.
                    case (int)ESQLIndex.FETCH_BOQ_ITEM_QTY_AREA_SPLITUP_REV:
                        sReturn = String.Format(@"SELECT 
                                                    BIDR.BOQ_ITEM_ID,
		                                            BIAQR.QTY,BIAQR.ORD_AREA_ID,
		                                            OA.AREA_CODE,OA.AREA_DESCRIPTION,
                                                    dbo.fnGetUserName1(BIAQR.LAST_EDITED_BY) LAST_EDITED_BY,BIAQR.LAST_EDITED_ON
                                            FROM BOQ_ITEM_DTL_REV BIDR
		                                            INNER JOIN BOQ_ITEM_AREA_QTY_REV BIAQR ON BIDR.BOQ_ITEM_ID = BIAQR.BOQ_ITEM_ID
		                                            INNER JOIN ORDER_AREA OA ON BIAQR.ORD_AREA_ID = OA.ORD_AREA_ID		                                            
                                             WHERE BIDR.ORDER_SPECIALISATION_ID = {0}", "{0}");
                        break;
                    // Returns distinct item and parent ids for the BOQ_ID in {0}. The many left
                    // joins add nothing to the select list, but they make aliases such as OA, RTM,
                    // COCD and TB available to the caller's {1} filter.
                    case (int)ESQLIndex.FETCH_BOQ_LIST_WITH_DAETILS_FOR_SNG_OR_TEMPLT_ID:
                        // One-to-many joins such as area quantities and rate split-ups repeat an
                        // item's row. DISTINCT folds those repeats back to one row per item, so a
                        // count over this query counts items.
                        sReturn = String.Format(@"SELECT 
	                                                   DISTINCT BID.BOQ_ITEM_ID,BID.BOQ_PARENT_ITEM_ID
                                                FROM BOQ_ITEM_DTL BID
	                                                LEFT JOIN BOQ_HDR BH ON BH.BOQ_ID = BID.BOQ_ID
                                                    LEFT JOIN ORDER_SPECIALISATION OS ON OS.ORDER_SPECIALISATION_ID = BH.ORDER_SPECIALISATION_ID
                                                    LEFT JOIN SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = OS.SPECIALISATION_ID
                                                    LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = BH.ORDER_ID    
	                                                LEFT JOIN UOM_MSTR UM ON UM.UOM_ID = BID.UOM_ID
	                                                LEFT JOIN CURRENCY_MASTER CM ON CM.CURRENCY_ID = BID.CURRENCY_ID
	                                                LEFT JOIN BOQ_ITEM_AREA_QTY BIAQ ON BIAQ.BOQ_ITEM_ID = BID.BOQ_ITEM_ID
	                                                LEFT JOIN ORDER_AREA OA ON OA.ORD_AREA_ID = BIAQ.ORD_AREA_ID
	                                                LEFT JOIN BOQ_ITEM_RATE_SPLITUP BIRS ON BIRS.BOQ_ITEM_ID = BID.BOQ_ITEM_ID
	                                                LEFT JOIN RATE_TYPE_MASTER RTM ON RTM.RATE_TYPE_ID = BIRS.RATE_TYPE_ID
	                                                LEFT JOIN CUSTOM_BOQ_CHAR_DETAILS COCD ON COCD.OBJECT_ID = BID.BOQ_ITEM_ID 
                                                        AND COCD.OBJECT_REV_NO = BH.INT_REV_NO 
                                                    LEFT JOIN TENDER_BOQ TB ON TB.BOQ_ITEM_ID = BID.BOQ_ITEM_ID                                                
                                                    WHERE BH.BOQ_ID = {0} {1}", "{0}", "{1}");
                        break;
                    // Wraps the caller's query, put in as {0}, in a derived table T and counts its
                    // non-NULL BOQ_ITEM_ID values. The inner query must therefore expose a column
                    // with that name. Under SQL Server's rule for derived tables, it cannot carry
                    // ORDER BY without TOP.
                    case (int)ESQLIndex.FETCH_BOQ_ITEM_LIST_COUNT:
                        sReturn = String.Format(@"SELECT COUNT(BOQ_ITEM_ID) AS TOTAL_COUNT FROM({0})T"
                                    , "{0}");
                        break;
                    // Looks up one revision header by the BOQ_REV_ID in {0}. Because the joins are
                    // inner, no row comes back when the order specialisation, order or
                    // specialisation is missing.
                    case (int)ESQLIndex.FETCH_BOQ_REV_DETAILS_FORBOMREVID:
                        sReturn = String.Format(@"SELECT  
	                                BHR.BOQ_REV_ID,BHR.BOQ_ID,
	                                BHR.REV_NUMBER,BHR.REV_DESCRIPTION,BHR.INT_REV_NO,
	                                OM.ORDER_ID,OS.ORDER_SPECIALISATION_ID,
                                    SM.SPECIALISATION_ID
                                 FROM BOQ_HDR_REV BHR
                                    INNER JOIN ORDER_SPECIALISATION OS ON OS.ORDER_SPECIALISATION_ID = BHR.ORDER_SPECIALISATION_ID
                                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = OS.ORDER_ID
                                    INNER JOIN SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = OS.SPECIALISATION_ID
                                 WHERE BHR.BOQ_REV_ID = {0}",
                                "{0}");
                        break;
                    // The recursion walks upward: the anchor takes the ids in the caller's {0}
                    // list, and each step replaces an id with its BOQ_PARENT_ITEM_ID. The top root
                    // gives a NULL parent, which the final INNER JOIN discards. Without DISTINCT,
                    // shared ancestors repeat: ids 10 and 11 under 5, under root 1, produce 10,
                    // 11, 5, 5, 1, 1.
                    case (int)ESQLIndex.FETCH_ALL_CHILD_BOQ_ITEM_IDS_FOR_VALUE_TAGGING:
                        // {0} must be a comma-separated list of item ids; an empty list leaves
                        // IN() without values, which SQL Server rejects.
                        sReturn = String.Format(@"WITH CTE
                                AS
                                (SELECT 
	                                BID.BOQ_ITEM_ID	
                                FROM BOQ_ITEM_DTL BID	    
                                WHERE BID.BOQ_ITEM_ID in({0})
                                UNION ALL
                                SELECT 
	                                BID.BOQ_PARENT_ITEM_ID
                                FROM BOQ_ITEM_DTL BID	    
                                    INNER JOIN CTE C ON BID.BOQ_ITEM_ID = C.BOQ_ITEM_ID                                
                                )SELECT 
                                    BID.BOQ_ITEM_ID,BID.BOQ_ITEM_TYPE,BID.BOQ_ITEM_STATUS
                                FROM CTE C
                                INNER JOIN BOQ_ITEM_DTL BID ON BID.BOQ_ITEM_ID = C.BOQ_ITEM_ID", "{0}");
                        break;
                    // Puts each item's rate split-ups into one row of fifteen columns by encoding
                    // the kind of value in the pivot key. The rate goes under RATE_TYPE_ID, the
                    // tax percentage under RATE_TYPE_ID × -1 and the tax amount under RATE_TYPE_ID
                    // × -10. For rate type 3, the rate lands in [3] as RATE_3, the percentage in
                    // [-3] as RATETAX_3 and the amount in [-30] as RATETAXRATE_3.
                    case (int)ESQLIndex.FETCH_BOQ_ITEMS_TO_COMPUTE_ESTIMATED_RATE:
                        // Only rate type ids 1 to 5 have columns, so values for any other id are
                        // left out. An item with no split-up still appears, with all fifteen
                        // columns NULL, because its NULL key matches no column while BOQ_ITEM_ID
                        // still forms a group. SUM merges duplicate keys. The literal is not
                        // formatted, so {0} stays for the caller's item id list, which is applied
                        // after the pivot.
                        sReturn = @"SELECT BOQ_ITEM_ID,
                                        [1] AS RATE_1,[2] AS RATE_2,[3] AS RATE_3,[4] AS RATE_4,[5] AS RATE_5,
		                                [-1] AS RATETAX_1,[-2] AS RATETAX_2,[-3] AS RATETAX_3,[-4] AS RATETAX_4,[-5] AS RATETAX_5,
										[-10] AS RATETAXRATE_1,[-20] AS RATETAXRATE_2,[-30] AS RATETAXRATE_3,[-40] AS RATETAXRATE_4,[-50] AS RATETAXRATE_5
                                FROM 
                                (
	                                SELECT BOQ_ITEM_ID,RATE_TYPE_ID,AMOUNT FROM 
	                                (
	                                    SELECT 
		                                    BID.BOQ_ITEM_ID,	
		                                    BIRS.RATE_TYPE_ID,
		                                    BIRS.BOQ_ITEM_RATE AMOUNT
	                                    FROM BOQ_ITEM_DTL BID
	                                        LEFT JOIN BOQ_ITEM_RATE_SPLITUP BIRS ON BID.BOQ_ITEM_ID = BIRS.BOQ_ITEM_ID
									    UNION ALL
	                                    SELECT 
		                                    BID.BOQ_ITEM_ID,	
		                                    BIRS.RATE_TYPE_ID*-1 AS RATE_TYPE_ID,
		                                    BIRS.BOQ_ITEM_TAX_PERCENTAGE AMOUNT	
	                                    FROM BOQ_ITEM_DTL BID
	                                        LEFT JOIN BOQ_ITEM_RATE_SPLITUP BIRS ON BID.BOQ_ITEM_ID = BIRS.BOQ_ITEM_ID 
	                                    UNION ALL
	                                    SELECT 
		                                    BID.BOQ_ITEM_ID,	
		                                    BIRS.RATE_TYPE_ID*-10 AS RATE_TYPE_ID,
		                                    BIRS.BOQ_ITEM_TAX_AMOUNT AMOUNT	
	                                    FROM BOQ_ITEM_DTL BID
	                                        LEFT JOIN BOQ_ITEM_RATE_SPLITUP BIRS ON BID.BOQ_ITEM_ID = BIRS.BOQ_ITEM_ID 
	                                )BOQ
                                )
                                A 
                                PIVOT(SUM(AMOUNT) FOR RATE_TYPE_ID IN(
                                    [1],[2],[3],[4],[5],
                                    [-1],[-2],[-3],[-4],[-5],
									[-10],[-20],[-30],[-40],[-50])
                                )PIVR
                                WHERE BOQ_ITEM_ID IN({0})";
                        break;
                    // Revision counterpart of the upward walk. It starts at the ids in {0} and
                    // climbs BOQ_PARENT_ITEM_ID within revision {1}, which the anchor, the
                    // recursive join and the final join each check.
                    case (int)ESQLIndex.FETCH_BOQ_REV_ITEMS_TO_COMPUTE_ESTIMATED_RATE:
                        // Only ids are returned. As with the live walk, there is no DISTINCT, so
                        // an ancestor reached from several starting ids appears once per path.
                        sReturn = String.Format(@"WITH CTE
                                AS
                                (SELECT 
	                                BID.BOQ_ITEM_ID	
                                FROM BOQ_ITEM_DTL_REV BID	    
                                WHERE BID.BOQ_ITEM_ID in({0}) AND BID.INT_REV_NO = {1}
                                UNION ALL
                                SELECT 
	                                BID.BOQ_PARENT_ITEM_ID
                                FROM BOQ_ITEM_DTL_REV BID	    
                                    INNER JOIN CTE C ON BID.BOQ_ITEM_ID = C.BOQ_ITEM_ID AND BID.INT_REV_NO = {1}                               
                                )SELECT 
                                    BID.BOQ_ITEM_ID
                                FROM CTE C
                                INNER JOIN BOQ_ITEM_DTL_REV BID ON BID.BOQ_ITEM_ID = C.BOQ_ITEM_ID AND BID.INT_REV_NO = {1}"
                                , "{0}"
                                , "{1}");
                        break;
                    // A plain literal with {0} as the BOQ_ID. The left joins keep the header even
                    // when its order specialisation or order is missing, in which case
                    // SPECIALISATION_ID or DECIMAL_PRECISION_GENERAL comes back NULL.
                    case (int)ESQLIndex.FETCH_BOQ_HDR_FOR_BOQ_ID:
                        sReturn = @"SELECT 
                                        BH.BOQ_ID,BH.ORDER_SPECIALISATION_ID,BH.ORDER_ID,BH.INT_REV_NO,OS.SPECIALISATION_ID,OM.DECIMAL_PRECISION_GENERAL 
                                FROM BOQ_HDR BH
                                    LEFT JOIN ORDER_SPECIALISATION OS ON BH.ORDER_SPECIALISATION_ID = OS.ORDER_SPECIALISATION_ID
                                    LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = BH.ORDER_ID
                                WHERE BH.BOQ_ID = {0}";
                        break;
                    // The left join to BOQ_ITEM_DTL makes item columns under alias BID available
                    // to the caller's {0} filter after WHERE 1 = 1. DISTINCT collapses the one row
                    // per item that this join creates back to one row per header.
                    case (int)ESQLIndex.FETCH_BOQ_ITEM_IN_GRP:
                        // An empty {0} lists every header; a non-empty one must start with AND.
                        sReturn = @"SELECT 
                                        DISTINCT BH.BOQ_ID,BH.ORDER_SPECIALISATION_ID,BH.ORDER_ID,BH.INT_REV_NO,OS.SPECIALISATION_ID,OM.DECIMAL_PRECISION_GENERAL 
                                FROM BOQ_HDR BH
                                    LEFT JOIN BOQ_ITEM_DTL BID ON BID.BOQ_ID = BH.BOQ_ID
                                    LEFT JOIN ORDER_SPECIALISATION OS ON BH.ORDER_SPECIALISATION_ID = OS.ORDER_SPECIALISATION_ID
                                    LEFT JOIN SPECIALISATION_MASTER SM ON OS.SPECIALISATION_ID = SM.SPECIALISATION_ID
                                    LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = BH.ORDER_ID 
                                WHERE 1 = 1 {0}";
                        break;
                    // The modifier comes from the header's LAST_EDITED_BY, while CREATED_BY and
                    // CREATED_ON come from the order specialisation row. Both users are resolved
                    // through USER_MSTR with left joins, so an unknown user yields NULL.
                    case (int)ESQLIndex.FETCH_BOQ_DETAILS_FOR_BOQ_ID:
                        // {0} is the BOQ_ID and {1} an extra clause; both pass through unchanged.
                        sReturn = String.Format(@"SELECT 
		                                BH.BOQ_ID,BH.INT_REV_NO,
                                        OS.ORDER_SPECIALISATION_ID,OM.ORDER_ID,OM.ORDER_NO,
                                        SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME,SM.SPECIALISATION_DESC,
                                        UM.USER_NAME AS BOQ_MODIFIED_BY,BH.LAST_EDITED_ON BOQ_MODIFIED_ON,
                                        UMC.USER_NAME AS CREATED_BY,OS.CREATED_ON                                        
                                FROM BOQ_HDR BH 
	                                LEFT JOIN ORDER_SPECIALISATION OS ON BH.ORDER_SPECIALISATION_ID = OS.ORDER_SPECIALISATION_ID	
	                                LEFT JOIN SPECIALISATION_MASTER SM ON OS.SPECIALISATION_ID = SM.SPECIALISATION_ID
	                                LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = OS.ORDER_ID
	                                LEFT JOIN USER_MSTR UM ON UM.USER_ID = BH.LAST_EDITED_BY
	                                LEFT JOIN USER_MSTR UMC ON UMC.USER_ID = OS.CREATED_BY
                                WHERE BH.BOQ_ID = {0} {1}"
                                , "{0}"
                                , "{1}");
                        break;
                    // Walks downward from the ids in {0} through every descendant, then keeps only
                    // the row whose id equals {1}. The result is non-empty exactly when item {1}
                    // is one of the {0} ids or lies below one. With 12 a grandchild of 5, {0} = 5
                    // and {1} = 12 returns 12, while {1} = 40 outside that subtree returns
                    // nothing.
                    case (int)ESQLIndex.FETCH_BOQ_VALIDATION_DTL_FOR_CONV_GRP_TO_ITM:
                        // Overlapping start ids in {0}, such as a group and one of its own
                        // children, reach {1} along two paths and return it twice.
                        sReturn = String.Format(@"WITH CTE
                                                AS
                                                (SELECT 
		                                                BID.BOQ_ITEM_ID	
	                                                FROM BOQ_ITEM_DTL BID	    
	                                                WHERE BID.BOQ_ITEM_ID in({0})
	                                                UNION ALL
	                                                SELECT 
		                                                BID.BOQ_ITEM_ID
	                                                FROM BOQ_ITEM_DTL BID	    
		                                                INNER JOIN CTE C ON BID.BOQ_PARENT_ITEM_ID = C.BOQ_ITEM_ID                                
                                                )SELECT 
                                                    BID.BOQ_ITEM_ID
                                                FROM CTE C
                                                INNER JOIN BOQ_ITEM_DTL BID ON BID.BOQ_ITEM_ID = C.BOQ_ITEM_ID
                                                WHERE C.BOQ_ITEM_ID = {1}", "{0}", "{1}");
                        break;
                    // CROSS APPLY gathers every snag and every issue whose BOQ_ITEM_ID points at
                    // the item, tagged with SNAG or ISSUE spliced in by concatenation. Items with
                    // neither are dropped, because CROSS APPLY needs at least one row.
                    case (int)ESQLIndex.FETCH_BOQ_ITEM_REF_FOR_SELECTED_OBJ:
                        // Each referencing snag or issue gives one output row. {0} stays for the
                        // caller's filter after BID.BOQ_ITEM_ID > 0.
                        sReturn = @"SELECT 
                                    BID.BOQ_ITEM_ID,BOQ_ITEM_CODE,BOQ_ITEM_DESCRIPTION
                                    ,usage.OBJECT_TYPE,Usage.OBJECT_TYPE_DESCRIPTION
                                    ,Usage.OBJECT_ID,Usage.OBJECT_DESCRIPTION
                            FROM BOQ_ITEM_DTL BID 
                            CROSS APPLY( 
                            SELECT " + (int)EBaseObjectType.SNAG + @" AS OBJECT_TYPE,'Snag' AS OBJECT_TYPE_DESCRIPTION,SH.SNAG_ID AS OBJECT_ID,SH.SNAG_DESCRIPTION AS OBJECT_DESCRIPTION
                            FROM SNAG_HDR SH
	                            WHERE SH.BOQ_ITEM_ID = BID.BOQ_ITEM_ID
                            UNION ALL
                            SELECT " + (int)EBaseObjectType.ISSUE + @" AS OBJECT_TYPE,'Issue' AS OBJECT_TYPE_DESCRIPTION,IH.ISSUE_ID  AS OBJECT_ID,IH.ISSUE_DESCRIPTION AS OBJECT_DESCRIPTION
                            FROM ISSUE_HDR IH
	                            WHERE IH.BOQ_ITEM_ID = BID.BOQ_ITEM_ID
                            )Usage
                            WHERE BID.BOQ_ITEM_ID >0 {0}";
                        break;
                    // The anchor starts at the direct children of the parent ids in {0}, not at
                    // the ids themselves, and the recursion adds all deeper descendants.
                    case (int)ESQLIndex.FETCH_LINKED_MTO_BOQ_ITEM_FOR_EDIT_CONVERT_TYPE:
                        // The concatenated filter keeps only ITEM rows whose status is anything
                        // other than OPEN. An empty result therefore means every item below the
                        // given groups is still OPEN. {0} is the only placeholder.
                        sReturn = @"WITH CTE
                                                AS
                                                (SELECT 
		                                                BID.BOQ_ITEM_ID	
	                                                FROM BOQ_ITEM_DTL BID	    
	                                                WHERE BID.BOQ_PARENT_ITEM_ID in({0})
	                                                UNION ALL
	                                                SELECT 
		                                                BID.BOQ_ITEM_ID
	                                                FROM BOQ_ITEM_DTL BID	    
		                                                INNER JOIN CTE C ON BID.BOQ_PARENT_ITEM_ID = C.BOQ_ITEM_ID                                
                                                )SELECT 
                                                    BID.BOQ_ITEM_ID
                                                FROM CTE C
                                                INNER JOIN BOQ_ITEM_DTL BID ON BID.BOQ_ITEM_ID = C.BOQ_ITEM_ID
                                    WHERE BID.BOQ_ITEM_TYPE = " + (int)EBOQItemType.ITEM + @" AND BID.BOQ_ITEM_STATUS != " + (int)ETransactionStatus.OPEN;
                        break;
                    // Climbs from the ids in {0} to all their ancestors, as the value-tagging walk
                    // does, but DISTINCT removes the repeated ancestors. {1} is ITEM, used for
                    // IS_RATE_ONLY.
                    case (int)ESQLIndex.FETCH_BOQ_ITEM_FOR_RATE_RTF:
                        // IS_JMS_LINKED and IS_QTY_AREA_SPLITUP_AVAILABLE are 1 or 0 from EXISTS
                        // checks on JMS_DTL and BOQ_ITEM_AREA_QTY. COMMITMENT_QTY sums
                        // COST_COMMITMENT_BOQ quantities and is NULL, not 0, when the item has
                        // none. TOTAL_AMOUNT is rate × QTY, with a NULL QTY counted as 1.
                        sReturn = String.Format(@"WITH CTE
                                AS
                                (SELECT 
	                                BID.BOQ_ITEM_ID	
                                FROM BOQ_ITEM_DTL BID	    
                                WHERE BID.BOQ_ITEM_ID in({0})
                                UNION ALL
                                SELECT 
	                                BID.BOQ_PARENT_ITEM_ID
                                FROM BOQ_ITEM_DTL BID	    
                                    INNER JOIN CTE C ON BID.BOQ_ITEM_ID = C.BOQ_ITEM_ID                                
                                )SELECT DISTINCT
                                    BID.BOQ_ID,BID.BOQ_PARENT_ITEM_ID,BID.BOQ_ITEM_TYPE,BID.BOQ_ITEM_STATUS
                                    ,BID.BOQ_ITEM_ID,BID.BOQ_ITEM_CODE,BID.BOQ_ITEM_DESCRIPTION
                                    ,BID.CURRENCY_ID,CM.CURRENCY,CM.CURRENCY_DESC
	                                ,BID.QTY
                                    ,CASE WHEN BID.BOQ_ITEM_TYPE = {1} THEN CASE WHEN BID.QTY IS NOT NULL THEN 0 ELSE 1 END ELSE NULL END AS IS_RATE_ONLY
                                    ,BID.ESTIMATED_RATE
                                    ,dbo.fnManagePrecission(BID.ESTIMATED_RATE,DECIMAL_PRECISION_GENERAL) * dbo.fnManagePrecission(ISNULL(BID.QTY,1),DECIMAL_PRECISION_GENERAL) AS TOTAL_AMOUNT
                                    ,JD.IS_JMS_LINKED
                                    ,BA.IS_QTY_AREA_SPLITUP_AVAILABLE
                                    ,CCB.COMMITMENT_QTY
                                FROM CTE C
                                    INNER JOIN BOQ_ITEM_DTL BID ON BID.BOQ_ITEM_ID = C.BOQ_ITEM_ID
                                    LEFT JOIN CURRENCY_MASTER CM ON CM.CURRENCY_ID = BID.CURRENCY_ID
                                    LEFT JOIN BOQ_HDR BH ON BH.BOQ_ID = BID.BOQ_ID
                                    LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = BH.ORDER_ID
                                    OUTER APPLY(SELECT CASE WHEN EXISTS(SELECT  1 FROM JMS_DTL JD WHERE JD.BOQ_ITEM_ID = BID.BOQ_ITEM_ID ) THEN 1 ELSE 0 END AS IS_JMS_LINKED
											)JD
                                    OUTER APPLY(SELECT CASE WHEN EXISTS(SELECT  1 FROM BOQ_ITEM_AREA_QTY BA WHERE BA.BOQ_ITEM_ID = BID.BOQ_ITEM_ID ) THEN 1 ELSE 0 END AS IS_QTY_AREA_SPLITUP_AVAILABLE
											)BA
                                    OUTER APPLY(SELECT SUM(QUANTITY) AS COMMITMENT_QTY FROM COST_COMMITMENT_BOQ CCB WHERE CCB.BOQ_ITEM_ID = BID.BOQ_ITEM_ID)
                                    CCB", "{0}", (int)EBOQItemType.ITEM);
                        break;

                    #region UPDATE SQL
                    // Each update template passes "{0}", "{1}" and so on back through
                    // String.Format, so its output equals the literal text. The caller's {0} is a
                    // complete SET list, such as QTY = 5, RATE = 120, and the later slots hold key
                    // values. Values are inserted as text, so strings must arrive already written
                    // as SQL literals.
                    case (int)ESQLIndex.UPDATE_BOQ_ITEM_DTL_FOR_BOQID:
                    sReturn = String.Format(@"UPDATE BOQ_ITEM_DTL SET {0} WHERE BOQ_ITEM_ID = {1}", "{0}", "{1}");
                    break;
                    // {1} is the BOQ_ITEM_ID and {2} the ORD_AREA_ID of the area row to change.
                    case (int)ESQLIndex.UPDATE_BOQ_ITEM_AREA_QTY:
                    sReturn = String.Format(@"UPDATE BOQ_ITEM_AREA_QTY SET {0} WHERE BOQ_ITEM_ID = {1} AND ORD_AREA_ID = {2}", "{0}", "{1}", "{2}");
                        break;
                    // {1} is the BOQ_ITEM_ID and {2} the RATE_TYPE_ID. When no such split-up row
                    // exists, the UPDATE affects zero rows and creates nothing.
                    case (int)ESQLIndex.UPDATE_BOQ_ITEM_RATE_SPLITUP:
                        sReturn = String.Format(@"UPDATE BOQ_ITEM_RATE_SPLITUP SET {0} WHERE BOQ_ITEM_ID = {1} AND RATE_TYPE_ID = {2}", "{0}", "{1}", "{2}");
                        break;
                    // The row is found by item, object id, object type and link type in {1} to
                    // {4}, the same four values the matching delete uses.
                    case (int)ESQLIndex.UPDATE_BOQ_ITEM_RELATED_OBJECTS:
                        sReturn = String.Format(@"UPDATE BOQ_ITEM_RELATED_OBJECTS SET {0} WHERE BOQ_ITEM_ID = {1} AND OBJECT_ID = {2} AND OBJECT_TYPE = {3} AND LINK_TYPE = {4}", "{0}", "{1}", "{2}", "{3}", "{4}");
                        break;
                    // {0} is the SET list and {1} the BOQ_ID of the header to change.
                    case (int)ESQLIndex.UPDATE_BOQ_HDR:
                        sReturn = String.Format(@"UPDATE BOQ_HDR SET {0} WHERE BOQ_ID = {1}", "{0}", "{1}");
                        break;
                    // Raises the header's internal revision number by one, treating NULL as 0: the
                    // first bump gives 1, and a header at 3 moves to 4. {0} is the BOQ_ID.
                    case (int)ESQLIndex.UPDATE_BOQ_HDR_INT_REV_NO_FOR_BOQ_ID:
                        // The revision insert templates take their revision number from their own
                        // {0}, so the copied rows carry whatever value the caller passes there.
                        sReturn = String.Format(@"UPDATE BH
                                    SET INT_REV_NO = ISNULL(INT_REV_NO,0) + 1
                                FROM BOQ_HDR BH 
                                WHERE BOQ_ID = {0}", "{0}");
                        break;
                    // The CTE starts from item {0} only when it is a GROUP, then climbs through
                    // GROUP ancestors. Each step writes the ancestor's code, then '-->', then the
                    // string so far. For G3 under G2 under G1 it yields 'G3', 'G2-->G3' and
                    // 'G1-->G2-->G3'. The last of these has a NULL parent and is the one the final
                    // WHERE selects.
                    case (int)ESQLIndex.UPDATE_PARENT_ITEM_CODE_STRING_FOR_ITEM_ID:
                        // If item {0} is not a group, or the climb meets a non-group ancestor
                        // before a root, no CTE row has a NULL parent and nothing is written. {1}
                        // is filled with GROUP now, while "{0}" keeps the item slot for the
                        // caller.
                        sReturn = String.Format(@"WITH CTE
                                AS
                                (
                                   SELECT 
	                                    BID.BOQ_ITEM_ID,BID.BOQ_PARENT_ITEM_ID, CAST(BID.BOQ_ITEM_CODE AS NVARCHAR(MAX)) AS PARENT_ITEM_CODE_STRING
                                    FROM BOQ_ITEM_DTL BID
                                    WHERE BID.BOQ_ITEM_TYPE = {1} AND BID.BOQ_ITEM_ID = {0}
                                    UNION ALL
                                    SELECT 
	                                        BID.BOQ_ITEM_ID,BID.BOQ_PARENT_ITEM_ID, BID.BOQ_ITEM_CODE + '-->' + C.PARENT_ITEM_CODE_STRING AS PARENT_ITEM_CODE_STRING		
                                    FROM BOQ_ITEM_DTL BID	    
	                                    INNER JOIN CTE C ON BID.BOQ_ITEM_ID = C.BOQ_PARENT_ITEM_ID
                                    WHERE BID.BOQ_ITEM_TYPE = {1}
                                )UPDATE BOQ_ITEM_DTL SET PARENT_ITEM_CODE_STRING = C.PARENT_ITEM_CODE_STRING 
                                FROM CTE C
	                                CROSS JOIN BOQ_ITEM_DTL BID
                                WHERE C.BOQ_PARENT_ITEM_ID IS NULL AND BID.BOQ_ITEM_ID = {0}", "{0}",(int)EBOQItemType.GROUP);
                        break;
                    #endregion

                    #region DELETE SQL
                    // The delete templates are plain literals, so their {n} slots reach the caller
                    // unchanged; here {0} is a BOQ_ITEM_ID. This statement removes only the item
                    // row; its area, rate and related-object rows are handled by the cases that
                    // follow.
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_DTL_FOR_BOQ_ID:
                        sReturn = @"DELETE FROM BOQ_ITEM_DTL WHERE BOQ_ITEM_ID = {0}";
                        break;
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_AREA_QTY_FOR_ID:
                        sReturn = @"DELETE FROM BOQ_ITEM_AREA_QTY WHERE BOQ_ITEM_ID = {0}";
                        break;
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_RATE_SPLITUP_FOR_ID:
                        sReturn = @"DELETE FROM BOQ_ITEM_RATE_SPLITUP WHERE BOQ_ITEM_ID = {0}";
                        break;
                    case (int)ESQLIndex.DELETE_BOQ_RELATED_OBJECTS_FOR_ID:
                        sReturn = @"DELETE FROM BOQ_ITEM_RELATED_OBJECTS WHERE BOQ_ITEM_ID = {0}";
                        break;
                    // Removes one area row by BOQ_ITEM_ID {0} and ORD_AREA_ID {1}, whereas the
                    // earlier case removes every area of the item.
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_AREA_QTY_FOR_ID_AND_AREA_ID:
                        sReturn = @"DELETE FROM BOQ_ITEM_AREA_QTY WHERE BOQ_ITEM_ID = {0} AND ORD_AREA_ID = {1}";
                        break;
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_RATE_SPLITUP_FOR_ID_AND_RATE_TYPE_ID:
                        sReturn = @"DELETE FROM BOQ_ITEM_RATE_SPLITUP WHERE BOQ_ITEM_ID = {0} AND RATE_TYPE_ID = {1}";
                        break;
                    // All four values {0} to {3} must match, so a link with the same object but a
                    // different LINK_TYPE is left in place.
                    case (int)ESQLIndex.DELETE_BOQ_RELATED_OBJECTS_FOR_ID_AND_OBJECT_ID_AND_OBJECT_TYPE:
                        sReturn = @"DELETE FROM BOQ_ITEM_RELATED_OBJECTS WHERE BOQ_ITEM_ID = {0} AND OBJECT_ID  = {1} AND OBJECT_TYPE = {2} AND LINK_TYPE = {3}";
                        break;
                    // The three revision child deletes find their rows through BOQ_ITEM_DTL_REV by
                    // item and INT_REV_NO, with {0} as BOQ_ID and {1} as INT_REV_NO. They must run
                    // before the BOQ_ITEM_DTL_REV delete. Once the revision items are gone these
                    // joins match nothing, and the child rows would stay behind.
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_AREA_QTY_REV_FOR_SPEC_ID_AND_INT_REV_NO:
                        sReturn = @"DELETE BIA 
                                    FROM BOQ_ITEM_DTL_REV BIRD 
                                    INNER JOIN BOQ_ITEM_AREA_QTY_REV BIA ON BIRD.BOQ_ITEM_ID = BIA.BOQ_ITEM_ID AND BIRD.INT_REV_NO = BIA.INT_REV_NO
                                    WHERE BIRD.BOQ_ID = {0} AND BIRD.INT_REV_NO = {1}";
                        break;
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_RATE_SPLITUP_REV_FOR_SPEC_ID_AND_INT_REV_NO:
                        sReturn = @"DELETE BIRS 
                                    FROM BOQ_ITEM_DTL_REV BIRD INNER JOIN BOQ_ITEM_RATE_SPLITUP_REV BIRS ON BIRD.BOQ_ITEM_ID = BIRS.BOQ_ITEM_ID AND BIRD.INT_REV_NO = BIRS.INT_REV_NO
                                    WHERE BIRD.BOQ_ID = {0} AND BIRD.INT_REV_NO = {1}";
                        break;
                    case (int)ESQLIndex.DELETE_BOQ_RELATED_OBJECTS_REV_FOR_SPEC_ID_AND_INT_REV_NO:
                        sReturn = @"DELETE BIRO 
                                FROM BOQ_ITEM_DTL_REV BIRD INNER JOIN BOQ_ITEM_RELATED_OBJECTS_REV BIRO ON BIRD.BOQ_ITEM_ID = BIRO.BOQ_ITEM_ID AND BIRD.INT_REV_NO = BIRO.INT_REV_NO
                                WHERE BIRD.BOQ_ID = {0} AND BIRD.INT_REV_NO = {1}";
                        break;
                    // Deletes revision items directly by BOQ_ID {0} and INT_REV_NO {1}, the same
                    // pair the header revision delete below uses.
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_DTL_REV_FOR_SPEC_ID_AND_INT_REV_NO:
                        sReturn = @"DELETE FROM BOQ_ITEM_DTL_REV WHERE BOQ_ID = {0} AND INT_REV_NO = {1}";
                        break;
                    case (int)ESQLIndex.DELETE_BOQ_HDR_REV_FOR_SPEC_ID_AND_INT_REV_NO:
                        sReturn = @"DELETE FROM BOQ_HDR_REV WHERE BOQ_ID = {0} AND INT_REV_NO = {1}";
                        break;
                    // The four temp-table deletes read #TEMPCTEBOMITEMLIST, which is created by
                    // POPULATE_BOQ_ITEM_IN_TEMP_FOR_DELETE_GRP_WITHDTL. A # table exists only in
                    // the session that created it, so the populate and these deletes must run on
                    // the same connection. These templates have no placeholders.
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_DTL_IN_TEMP_CTE_TABLE:
                        sReturn = @"DELETE BID
                                FROM #TEMPCTEBOMITEMLIST T
	                            INNER JOIN BOQ_ITEM_DTL BID ON T.BOQ_ITEM_ID = BID.BOQ_ITEM_ID";
                        break;
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_AREA_QTY_IN_TEMP_CTE_TABLE:
                        sReturn = @"DELETE BIA
                                FROM #TEMPCTEBOMITEMLIST T
	                            INNER JOIN BOQ_ITEM_AREA_QTY BIA ON T.BOQ_ITEM_ID = BIA.BOQ_ITEM_ID";
                        break;
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_RATE_SPLITUP_IN_TEMP_CTE_TABLE:
                        sReturn = @"DELETE BIRS
                                FROM #TEMPCTEBOMITEMLIST T
	                            INNER JOIN BOQ_ITEM_RATE_SPLITUP BIRS ON T.BOQ_ITEM_ID = BIRS.BOQ_ITEM_ID";
                        break;
                    case (int)ESQLIndex.DELETE_BOQ_ITEM_RELATED_OBJECT_IN_TEMP_CTE_TABLE:
                        sReturn = @"DELETE BIRO
                                FROM #TEMPCTEBOMITEMLIST T
	                            INNER JOIN BOQ_ITEM_RELATED_OBJECTS BIRO ON T.BOQ_ITEM_ID = BIRO.BOQ_ITEM_ID";
                        break;
                    // {0} is the BOQ_ID whose header row is removed.
                    case (int)ESQLIndex.DELETE_BOQ_HDR_FOR_BOMID:
                        sReturn = @"DELETE FROM BOQ_HDR WHERE BOQ_ID = {0}";
                    break;
                    #endregion

                    #region INSERT SQL
                    // The insert templates copy the live rows of BOQ_ID {1} into the _REV tables
                    // and stamp each copy with the revision number given as {0}. They are plain
                    // literals, so the caller fills both slots. Each copy reflects whatever the
                    // live tables hold at the moment it runs.
                    case (int)ESQLIndex.INSERT_BOQ_ITEM_DTL_REV:
                        sReturn = @"INSERT INTO BOQ_ITEM_DTL_REV
                                    (BOQ_ITEM_ID,BOQ_ITEM_TYPE,BOQ_PARENT_ITEM_ID,BOQ_ID,
                                        BOQ_ITEM_CODE,BOQ_ITEM_DESCRIPTION,PARENT_ITEM_CODE_STRING,
                                        BOQ_ITEM_STATUS,UOM_ID,MAKE,MODEL,REMARKS,QTY,CURRENCY_ID,
                                        RATE,TAX_PERCENTAGE,TAX_AMOUNT,ESTIMATED_RATE,
                                        CREATED_BY,CREATED_ON,LAST_EDITED_BY,LAST_EDITED_ON,
                                    INT_REV_NO)
                                SELECT 
                                    BOQ_ITEM_ID,BOQ_ITEM_TYPE,BOQ_PARENT_ITEM_ID,BOQ_ID,
                                    BOQ_ITEM_CODE,BOQ_ITEM_DESCRIPTION,PARENT_ITEM_CODE_STRING,
                                    BOQ_ITEM_STATUS,UOM_ID,MAKE,MODEL,REMARKS,QTY,CURRENCY_ID,
                                    RATE,TAX_PERCENTAGE,TAX_AMOUNT,ESTIMATED_RATE,
                                    CREATED_BY,CREATED_ON,LAST_EDITED_BY,LAST_EDITED_ON,
                                    {0} 
                                FROM BOQ_ITEM_DTL
                                WHERE BOQ_ID = {1}";
                        break;
                    // The area, rate and related-object copies reach their rows through
                    // BOQ_ITEM_DTL, joining on BOQ_ITEM_ID and filtering on BID.BOQ_ID = {1}. Only
                    // child rows whose live item still exists are copied.
                    case (int)ESQLIndex.INSERT_BOQ_ITEM_AREA_QTY_REV:
                        sReturn = @"INSERT INTO BOQ_ITEM_AREA_QTY_REV
                                    (BOQ_ITEM_ID,ORD_AREA_ID,QTY,LAST_EDITED_BY,LAST_EDITED_ON,
                                    INT_REV_NO)
                                SELECT 
                                    BID.BOQ_ITEM_ID,BIAQ.ORD_AREA_ID,BIAQ.QTY,BIAQ.LAST_EDITED_BY,BIAQ.LAST_EDITED_ON,
                                    {0} 
                                FROM BOQ_ITEM_AREA_QTY BIAQ
                                    INNER JOIN BOQ_ITEM_DTL BID ON BID.BOQ_ITEM_ID = BIAQ.BOQ_ITEM_ID
                                WHERE BID.BOQ_ID = {1}";
                        break;
                    case (int)ESQLIndex.INSERT_BOQ_ITEM_RATE_SPLITUP_REV:
                        sReturn = @"INSERT INTO BOQ_ITEM_RATE_SPLITUP_REV
                                    (BOQ_ITEM_ID,RATE_TYPE_ID,BOQ_ITEM_RATE,BOQ_ITEM_TAX_PERCENTAGE,
                                        BOQ_ITEM_TAX_AMOUNT,LAST_EDITED_BY,LAST_EDITED_ON,
                                    INT_REV_NO)
                                SELECT 
                                    BID.BOQ_ITEM_ID,BIRS.RATE_TYPE_ID,
                                    BIRS.BOQ_ITEM_RATE,BIRS.BOQ_ITEM_TAX_PERCENTAGE,
                                    BIRS.BOQ_ITEM_TAX_AMOUNT,BIRS.LAST_EDITED_BY,BIRS.LAST_EDITED_ON,
                                    {0} 
                                FROM BOQ_ITEM_RATE_SPLITUP BIRS
                                    INNER JOIN BOQ_ITEM_DTL BID ON BID.BOQ_ITEM_ID = BIRS.BOQ_ITEM_ID
                                WHERE BID.BOQ_ID = {1}";
                        break;
                    // Copies each link of every item in BOQ_ID {1}, with its object type, link
                    // type, creator and DESCRIPTION, tagged with revision {0}.
                    case (int)ESQLIndex.INSERT_BOQ_ITEM_RELATED_OBJECTS_REV:
                        sReturn = @"INSERT INTO BOQ_ITEM_RELATED_OBJECTS_REV(
                                        BOQ_ITEM_ID,
                                        OBJECT_ID,OBJECT_TYPE,LINK_TYPE,CREATED_BY,CREATED_ON,DESCRIPTION,
                                        INT_REV_NO)
                                SELECT 
                                    BID.BOQ_ITEM_ID,
                                    BIRO.OBJECT_ID,BIRO.OBJECT_TYPE,BIRO.LINK_TYPE,
                                    BIRO.CREATED_BY,BIRO.CREATED_ON,DESCRIPTION,
                                    {0} 
                                FROM BOQ_ITEM_RELATED_OBJECTS BIRO
                                    INNER JOIN BOQ_ITEM_DTL BID ON BID.BOQ_ITEM_ID = BIRO.BOQ_ITEM_ID
                                WHERE BID.BOQ_ID = {1}";
                        break;
                    // Drops any existing #TEMPCTEBOMITEMLIST first, because SELECT INTO fails if
                    // the table already exists, as it would on a second call in one session. The
                    // semicolon before WITH is required because SQL Server needs the statement
                    // before a CTE to be terminated. The CTE collects item {0} and every
                    // descendant through BOQ_PARENT_ITEM_ID for the temp-table deletes to remove.
                    case (int)ESQLIndex.POPULATE_BOQ_ITEM_IN_TEMP_FOR_DELETE_GRP_WITHDTL:
                        sReturn = @"IF OBJECT_ID ('TEMPDB..#TEMPCTEBOMITEMLIST') IS NOT NULL DROP TABLE #TEMPCTEBOMITEMLIST;
WITH CTE
                                AS
                                (
                                    SELECT 
	                                        BID.BOQ_ITEM_ID
                                    FROM BOQ_ITEM_DTL BID	    
                                    WHERE BID.BOQ_ITEM_ID = {0}
                                    UNION ALL
                                    SELECT 
	                                        BID.BOQ_ITEM_ID	
                                    FROM BOQ_ITEM_DTL BID	    
	                                    INNER JOIN CTE C ON BID.BOQ_PARENT_ITEM_ID = C.BOQ_ITEM_ID
                                )SELECT * INTO #TEMPCTEBOMITEMLIST FROM CTE";
                        break;
                        #endregion

                }
            }
            finally { }
            return sReturn;
        }
    }
}
