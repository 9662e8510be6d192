/*
 * Maps an integer index to a fixed SQL text about parts and their documents, plants, vendors,
 * orders, BOM usage and revisions, and returns that text with composite-format placeholders such
 * as {0} still unfilled. GetSQL is the only member, holds no state, and reads only the
 * database-type setting from outside itself. Indices below 1000 hold queries, most of them
 * SELECTs; 1001–1002 are UPDATEs, 2001–2014 DELETEs and 3001–3002 INSERTs. The statements use
 * T-SQL constructs such as ISNULL, CHOOSE and OUTER/CROSS APPLY. Placeholders inside IN(...)
 * expect a comma-separated list, and the one in case 20 sits inside quotes.
 */
namespace BelvaVia
{
    internal static class CPart
    {
        /// <summary>
        /// Builds nothing dynamically: the same index always yields the same text, except case 1,
        /// whose result also depends on the database-type setting at the time of the call.
        /// </summary>
        public static string GetSQL(int iIndex)
        {

            // An index that matches no case leaves this initial value in place, and it is returned
            // as is; an unknown index raises no exception.
            string strSQL = string.Empty;

            try
            {
                // The case labels are not in numeric order (4 comes before 3), which makes no
                // difference to a switch. Only the number chosen matters.
                switch (iIndex)
                {
                    case 1:
                        // {0} is a single part ID. The first two columns are constant NULLs, so
                        // the result always has four columns, with only the part number and
                        // description taken from PART_MASTER.
                        strSQL = @"SELECT NULL AS ORDERNUMBER,NULL AS ORDERNAME, 
                                PART_NO AS OBJECT_NUMBER,PART_DESC AS OBJECT_DESC 
                                FROM PART_MASTER 
                                WHERE PART_ID= {0}";
                        // The database-type flag is read on every call, so for this index the
                        // returned text follows that global setting as it stands when GetSQL runs.
                        if (Wrench_Shared.CConstants.miDBType == (int)Wrench_Shared.CEnumerator.DBType.Oracle)
                            strSQL = @"";

                        break;
                    case 2:
                        // Because GENEALOGY is inner joined, a part whose GENO_KEY has no
                        // genealogy row returns no row at all, rather than a row with a NULL
                        // GENEALOGY_STRING.
                        strSQL = @"SELECT PART_ID,PM.PART_NO,PM.PART_DESC,PM.PART_LONG_DESC,PM.GENO_KEY,PM.REV_SERIES_ID,PM.INT_REV_NO,PM.INT_VER_NO,
                            PM.UOM_CODE,PM.SOURCE_ID,PM.PART_TYPE_ID,PM.PART_STATUS,PM.IS_UNDER_REV,PM.IS_DESIGN_DRIVEN,PM.IS_CONFIGURABLE,
                            PM.IS_APPROVAL_REQD,PM.IS_CIR_REF_REQD,PM.IS_ASSEMBLY,PM.IS_WF_REQD,PM.WORK_FLOW_TEAM_ID,PM.OLD_PART_NO,
                            PM.HAS_DOCUMENTS,PM.COMMENT_ON_CURRENT_STATUS,PM.END_OF_LIFE,PM.CREATED_BY,PM.CREATED_ON,PM.LAST_EDITED_BY,
                            PM.LAST_EDITED_ON,PM.APPROVED_BY,PM.APPROVED_ON,PM.REJECTED_BY,PM.REJECTED_ON,PM.RELEASED_BY,PM.RELEASED_ON,
                            PM.REVISED_BY,PM.REVISED_ON,PM.OBSOLETED_BY,PM.OBSOLETED_ON,PM.REVOKED_BY,PM.REVOKED_ON,PM.SRV_ID,PM.PART_ORIGIN,
                            PM.CLBTR_PART_NO,PM.COST,PM.IMAGE_ID,PM.SHAPE_ID,PM.DIM_VALUE_1,PM.DIM_VALUE_2,PM.DIM_VALUE_3,PM.DIM_VALUE_4,
                            PM.DIM_VALUE_5,PM.DIM_VALUE_6,PM.DIM_VALUE_7,PM.DIM_VALUE_8,PM.DIM_VALUE_9,PM.ERP_STATUS,PM.MANUFACTURER_PART_NO,PM.PERCENT_COMPLETED,
                            PM.IS_ASSEMBLY_DRIVEN,PM.LEVEL_2_0,GEN.GENEALOGY_STRING 
                            FROM PART_MASTER PM INNER JOIN GENEALOGY GEN ON PM.GENO_KEY = GEN.GENO_KEY  WHERE PART_ID={0}";
                        break;
                    case 4:
                        // Only order links for the part's current revision match, because
                        // POL.PART_REV_NO must equal PART_MASTER.INT_REV_NO. Links stored against
                        // older revisions are not returned.
                        strSQL = @"SELECT PART_NO,ORDER_ID FROM PART_MASTER PM
                                INNER JOIN PART_ORDER_LINK POL ON POL.PART_ID = PM.PART_ID AND POL.PART_REV_NO = PM.INT_REV_NO
                                WHERE PM.PART_ID ={0} ";
                        break;
                    case 3:
                        // Four inner joins apply, so a missing genealogy, DP_LEVEL_PART, part type
                        // or unit-of-measure row each drops the part from the result. IS_WF_REQD
                        // is taken from DP_LEVEL_PART, not PART_MASTER. Several DP_LEVEL_PART rows
                        // for one GENO_KEY would repeat the part row.
                        strSQL = @"SELECT PART_ID,PM.PART_NO,PM.PART_DESC,PM.PART_LONG_DESC,PM.GENO_KEY,PM.REV_SERIES_ID,PM.INT_REV_NO,
                            PM.UOM_ID,UM.UOM_CODE,PM.SOURCE_ID,PM.PART_TYPE_ID,PM.PART_STATUS,PM.IS_CONFIGURABLE,
                            PM.IS_APPROVAL_REQD,PM.IS_CIR_REF_REQD,PM.IS_ASSEMBLY,DP.IS_WF_REQD,PM.WORK_FLOW_TEAM_ID,PM.OLD_PART_NO,
                            PM.HAS_DOCUMENTS,PM.COMMENT_ON_CURRENT_STATUS,PM.END_OF_LIFE,PM.CREATED_BY,PM.CREATED_ON,PM.LAST_EDITED_BY,
                            PM.LAST_EDITED_ON,PM.APPROVED_BY,PM.APPROVED_ON,PM.REJECTED_BY,PM.REJECTED_ON,PM.RELEASED_BY,PM.RELEASED_ON,
                            PM.REVISED_BY,PM.REVISED_ON,PM.OBSOLETED_BY,PM.OBSOLETED_ON,PM.REVOKED_BY,PM.REVOKED_ON,PM.SRV_ID,
                            PM.CLBTR_PART_NO,PM.COST,PM.IMAGE_ID,PM.SHAPE_ID,PM.DIM_VALUE_1,PM.DIM_VALUE_2,PM.DIM_VALUE_3,PM.DIM_VALUE_4,
                            PM.DIM_VALUE_5,PM.DIM_VALUE_6,PM.DIM_VALUE_7,PM.DIM_VALUE_8,PM.DIM_VALUE_9,PM.ERP_STATUS,PM.MANUFACTURER_PART_NO,PM.PERCENT_COMPLETED,
                            GEN.GENEALOGY_STRING,GEN.LEVEL_CODE,PM.APPROVAL_MODE,
                            PTM.PART_TYPE_CODE,PM.REV_NO_INDEX,PM.PLANT_ID
                            FROM PART_MASTER PM INNER JOIN GENEALOGY GEN ON PM.GENO_KEY = GEN.GENO_KEY  
                            INNER JOIN DP_LEVEL_PART DP ON DP.GENO_KEY = GEN.GENO_KEY 
                            INNER JOIN PART_TYPE_MASTER PTM ON PTM.PART_TYPE_ID = PM.PART_TYPE_ID
                            INNER JOIN UOM_MSTR UM ON UM.UOM_ID = PM.UOM_ID
                            WHERE PM.PART_ID={0}";
                        break;
                    case 5:
                        // Narrows a candidate document list to those already linked to the part.
                        // {0} is one part ID and {1} a comma-separated IDOC_ID list. For example,
                        // part 7 with list 10,11,12 returns only the IDs that have a
                        // PART_DOCUMENTS row for part 7. The list must hold at least one value,
                        // because IN () is not valid T-SQL.
                        strSQL = @"SELECT PD.IDOC_ID FROM PART_DOCUMENTS PD 
                                WHERE PD.PART_ID = {0} AND PD.IDOC_ID IN ({1})";
                        break;
                    case 6:
                        // Keeps only the documents in list {0} whose file index has DOC_TYPE 1. A
                        // document with no FILE_INDEX row is dropped by the inner join.
                        strSQL = @"SELECT DI.IDOC_ID,DI.DOC_NO,DI.DOC_STATUS FROM DOC_INFO DI
                                    INNER JOIN FILE_INDEX FI ON DI.FILE_ID = FI.FILE_ID
                                WHERE DI.IDOC_ID IN({0}) AND FI.DOC_TYPE = 1";
                        break;
                    case 7:
                        // Returns the part row only when one of three workflow pairings exists.
                        // The pairings are: a task workflow on the part with a task workflow on a
                        // listed document; a task workflow on the part with a direct workflow on a
                        // listed document; or a direct part workflow with a document task
                        // workflow. An OUTER APPLY that finds nothing yields NULL, which ISNULL
                        // turns into 0. For example, a part with its own workflow and a document
                        // with only a direct workflow gives no row, because that pairing is not
                        // listed.
                        strSQL = @"SELECT * FROM PART_MASTER PM
                                OUTER APPLY(SELECT 1 AS PARTWF FROM 
	                                WF_RUN WR WHERE WR.OBJECT_ID = PM.PART_ID AND WR.OBJECT_TYPE = 'PRT')PRT
                                OUTER APPLY(SELECT 1 AS TASKWF 
                                FROM WBS_OBJECTS WOT 
	                                INNER JOIN WF_RUN WR ON WOT.TASK_ID = WR.OBJECT_ID AND WR.OBJECT_TYPE = 'TSK'
		                                WHERE WOT.OBJECT_ID  = PM.PART_ID AND WOT.OBJECT_TYPE = 2 AND WOT.LINK_TYPE = 0)PARTTSK
                                OUTER APPLY(SELECT 1 AS DOCWF FROM DOC_INFO DI
	                                INNER JOIN WF_RUN WR ON DI.IDOC_ID = WR.OBJECT_ID AND WR.OBJECT_TYPE = 'DOC'
	                                WHERE DI.IDOC_ID IN({1}))DOC
                                OUTER APPLY(	
	                                SELECT 1 TASKWF FROM DOC_INFO DI
		                                INNER JOIN WBS_OBJECTS WO ON DI.IDOC_ID = WO.OBJECT_ID AND WO.OBJECT_TYPE = 0
		                                INNER JOIN WF_RUN WR ON WO.TASK_ID = WR.OBJECT_ID AND WR.OBJECT_TYPE = 'TSK'
	                                WHERE DI.IDOC_ID IN({1}))DOCTASK
                                WHERE PM.PART_ID = {0}
                                AND
                                (
	                                (ISNULL(PARTTSK.TASKWF,0) = 1 AND ISNULL(DOCTASK.TASKWF,0) = 1)
                                OR
	                                (ISNULL(PARTTSK.TASKWF,0) = 1 AND ISNULL(DOC.DOCWF,0) = 1)
                                OR
	                                (ISNULL(PRT.PARTWF,0) = 1 AND ISNULL(DOCTASK.TASKWF,0) = 1)
                                )";
                        break;
                    case 8:
                        // Lists document numbers from {1} that break a numbering rule switched on
                        // in CONFIG_PART or on the part type. For example, with
                        // DOC_NO_EQLTO_PART_NO = 1 and part number P100, documents P100 and X1
                        // return only X1. With the part-type rule and type code A, every document
                        // except P100A is returned. When several rules are on, failing any one of
                        // them is enough. The cross join repeats each result once per CONFIG_PART
                        // row.
                        strSQL = @"SELECT DOC.DOC_NO FROM PART_MASTER PM
	                            INNER JOIN PART_TYPE_MASTER PT ON PM.PART_TYPE_ID = PT.PART_TYPE_ID
	                            INNER JOIN GENEALOGY G ON G.GENO_KEY = PM.GENO_KEY
	                            CROSS JOIN CONFIG_PART C
                                CROSS APPLY(SELECT DI.DOC_NO FROM DOC_INFO DI
                                    WHERE DI.IDOC_ID IN({1}))DOC
                                WHERE PM.PART_ID = {0} 
                                AND (
                                    (C.DOC_NO_EQLTO_PART_NO = 1 AND DOC_NO != PM.PART_NO)
                                    OR (C.DOC_NO_EQLTO_PART_NO_PART_TYPE = 1 AND DOC_NO != PM.PART_NO + PT.PART_TYPE_CODE)
                                    OR (C.DOC_NO_EQLTO_PART_NO_GENO_CODE = 1 AND DOC_NO != PM.PART_NO + G.LEVEL_CODE)
                                    OR (PT.DOCNO_EQUAL_PARTNO = 1 AND DOC_NO != PM.PART_NO)
                                )";
                        break;
                    case 9:
                        // Returns the numbers of listed documents that have a workflow run and a
                        // DOC_STATUS other than 0, but only while the part's PART_STATUS is 0.
                        // With any other part status the result is empty. A document with several
                        // WF_RUN rows appears once per run.
                        strSQL = @"SELECT DOC.DOC_NO FROM PART_MASTER PM	
                                    CROSS APPLY(
                                        SELECT DI.DOC_NO FROM DOC_INFO DI
                                        INNER JOIN WF_RUN WR ON DI.IDOC_ID = WR.OBJECT_ID AND WR.OBJECT_TYPE = 'DOC'
                                        WHERE DI.IDOC_ID IN({1}) AND DI.DOC_STATUS != 0			
                                    )DOC
                                WHERE PM.PART_ID = {0} AND PM.PART_STATUS  = 0";
                        break;
                    case 10:
                        // Takes no placeholders and returns every SYS_COUNTERS row. Case 1001
                        // writes to the same table.
                        strSQL = @"SELECT NEXT_PART_ID,NEXT_LOG_OPERATION_ID,NEXT_PART_PLANT_ID FROM SYS_COUNTERS";
                        break;
                    case 11:
                        // ISNULL turns missing settings into -1 instead of NULL. PART_NO_LEN
                        // prefers the level's PART_LENGTH: PART_LENGTH 12 gives 12; PART_LENGTH
                        // NULL or 0 with PART_NO_LEN 20 gives 20; both missing gives 0. If no
                        // DP_LEVEL_PART row has GENO_KEY {0}, the cross join returns no rows at
                        // all.
                        strSQL = @"SELECT ISNULL(RESTRICT_SPACE_IN_PART_NO,-1) AS RESTRICT_SPACE_IN_PART_NO,
                                        ISNULL(PART_LONG_DESC_LEN,-1) AS PART_LONG_DESC_LEN,ISNULL(PART_DESC_LEN,-1) AS PART_DESC_LEN,
                                        CASE WHEN ISNULL(PART_LENGTH,0) = 0 THEN ISNULL(PART_NO_LEN,0) ELSE PART_LENGTH END AS PART_NO_LEN,
                                        DOC_NO_EQLTO_PART_NO,DOC_NO_EQLTO_PART_NO_PART_TYPE,DOC_NO_EQLTO_PART_NO_GENO_CODE,
                                        REL_PART_ON_DOC_REL
                                FROM CONFIG_PART
                                CROSS JOIN(SELECT PART_LENGTH FROM DP_LEVEL_PART WHERE GENO_KEY =  {0})DP";
                        break;
                    case 12:
                        // Returns one row for each dimension slot whose CONSTANTn flag is 1 for
                        // shape {0}, tagged with the slot number. For example, CONSTANT2 = 1 and
                        // CONSTANT5 = 1 give (DIMENSION2, 2) and (DIMENSION5, 5). UNION removes
                        // duplicate rows, but the slot number differs in every branch, so two
                        // slots with the same DIMENSION text both still appear.
                        strSQL = @"SELECT DIMENSION1 AS DIMENSION,1 AS CONSTANT FROM SHAPE_MASTER WHERE CONSTANT1=1 AND SHAPE_ID={0}
                                UNION
                                SELECT DIMENSION2 AS DIMENSION,2 AS CONSTANT FROM SHAPE_MASTER WHERE CONSTANT2=1 AND SHAPE_ID={0}
                                UNION
                                SELECT DIMENSION3 AS DIMENSION,3 AS CONSTANT FROM SHAPE_MASTER WHERE CONSTANT3=1 AND SHAPE_ID={0}
                                UNION
                                SELECT DIMENSION4 AS DIMENSION,4 AS CONSTANT FROM SHAPE_MASTER WHERE CONSTANT4=1 AND SHAPE_ID={0}
                                UNION
                                SELECT DIMENSION5 AS DIMENSION,5 AS CONSTANT FROM SHAPE_MASTER WHERE CONSTANT5=1 AND SHAPE_ID={0}
                                UNION
                                SELECT DIMENSION6 AS DIMENSION,6 AS CONSTANT FROM SHAPE_MASTER WHERE CONSTANT6=1 AND SHAPE_ID={0}
                                UNION
                                SELECT DIMENSION7 AS DIMENSION,7 AS CONSTANT FROM SHAPE_MASTER WHERE CONSTANT7=1 AND SHAPE_ID={0}
                                UNION
                                SELECT DIMENSION8 AS DIMENSION,8 AS CONSTANT FROM SHAPE_MASTER WHERE CONSTANT8=1  AND SHAPE_ID={0}
                                UNION
                                SELECT DIMENSION9 AS DIMENSION,9 AS CONSTANT FROM SHAPE_MASTER WHERE CONSTANT9=1 AND SHAPE_ID={0}";
                        break;
                    case 13:
                        // Narrows the part ID list {0} to parts assigned to plant {1}. For
                        // example, list 4,5,6, where only part 5 has a PART_PLANTS row for that
                        // plant, returns 5. The list must hold at least one ID.
                        strSQL = @"SELECT PM.PART_ID FROM PART_MASTER PM INNER JOIN PART_PLANTS PO 
                                ON PM.PART_ID = PO.PART_ID WHERE PM.PART_ID IN({0}) AND PO.PLANT_ID = {1}";
                        break;
                    case 14:
                        // Returns which related-part IDs in {1} are already recorded for part {0},
                        // whatever their relation type.
                        strSQL = @"SELECT RELATED_PART_ID FROM PART_RELATED_ITEMS P WHERE P.PART_ID = {0}
                                     AND P.RELATED_PART_ID IN({1})";
                        break;
                    case 15:
                        // Unlike the statements around it, this is a bare procedure name followed
                        // by three comma-separated arguments. T-SQL runs a procedure without EXEC
                        // only when the call is the first statement of its batch.
                        strSQL = @"BOM_INTEGRAL {0},{1},{2}";
                        break;
                    case 16:
                        // {0} is a comma-separated VENDOR_ID list. IDs with no VENDOR_MST row are
                        // simply absent from the result.
                        strSQL = @"SELECT VENDOR_ID,VENDOR_CODE,VENDOR_NAME FROM VENDOR_MST WHERE VENDOR_ID IN({0})";
                        break;
                    case 17:
                        // All three keys must match together: conversion ID {0}, unit ID {1} and
                        // shape ID {2}.
                        strSQL = @"SELECT CON_ID,CON_TYPE,CON_UOM_ID,CON_FORMULA,SHAPE_ID 
                                    FROM CONVERSION_TYPE_MASTER C WHERE C.CON_ID = {0} AND C.CON_UOM_ID = {1} AND C.SHAPE_ID = {2}";
                        break;
                    case 18:
                        strSQL = @"";
                        break;
                    case 19:
                        // {1} is the object type under which custom-characteristic rows are
                        // stored. A plant assignment with no matching CUSTOM_OBJECT_CHAR_DETAILS
                        // row is left out, and one with several such rows appears once per row.
                        strSQL = @"SELECT PPL.PART_PLANT_ID,PPL.PLANT_ID,PM.PLANT_DESC 
                                FROM PART_PLANTS PPL 
                                    INNER JOIN PLANT_MASTER PM ON PPL.PLANT_ID = PM.PLANT_ID 
                                    INNER JOIN CUSTOM_OBJECT_CHAR_DETAILS CC ON PPL.PART_PLANT_ID = CC.OBJECT_ID AND CC.OBJECT_TYPE = {1}        
                                WHERE PPL.PART_ID = {0}";
                        break;
                    case 20:
                        // {0} sits inside single quotes, so the part number goes in as a text
                        // literal. {1} excludes one part ID, so passing a part's own ID finds only
                        // other parts that carry the same number.
                        strSQL = @"SELECT PART_ID,PART_NO FROM PART_MASTER WHERE PART_NO = '{0}' AND PART_ID <> {1} ";
                        break;
                    case 21:
                        // Has no WHERE clause and no placeholder, so it returns one row for every
                        // part. Each OUTER APPLY is a COUNT(*), which always yields a row, so
                        // counts read 0 rather than NULL. LINK_TYPE 0 narrows the count to linked
                        // documents; DOC_STATUS 3 and BOM_STATUS 2 narrow it further.
                        strSQL = @"SELECT PM.PART_ID,PD.CNT,PDLinkDocs.CNT PDLinkDocs_CNT,PDLinkDocsRelease.CNT PDLinkDocsRelease_CNT,
                                        BOM.CNT BOM_CNT,BOMRel.CNT BOMRel_CNT    
                                    FROM PART_MASTER PM
                                    OUTER APPLY(SELECT COUNT(*) CNT FROM PART_DOCUMENTS PD WHERE PD.PART_ID = PM.PART_ID)PD
                                    OUTER APPLY(SELECT COUNT(*) CNT FROM PART_DOCUMENTS PD WHERE PD.PART_ID = PM.PART_ID AND PD.LINK_TYPE = 0)PDLinkDocs 
                                    OUTER APPLY(SELECT COUNT(*) CNT FROM PART_DOCUMENTS PD INNER JOIN DOC_INFO DI ON PD.IDOC_ID = DI.IDOC_ID
                                            WHERE PD.PART_ID = PM.PART_ID AND PD.LINK_TYPE = 0 AND DI.DOC_STATUS = 3)PDLinkDocsRelease 
                                    OUTER APPLY(SELECT COUNT(*) CNT FROM BOM_HDR BH WHERE BH.PARENT_PART_ID = PM.PART_ID)BOM
                                    OUTER APPLY(SELECT COUNT(*) CNT FROM BOM_HDR BH WHERE BH.BOM_STATUS = 2 AND BH.PARENT_PART_ID = PM.PART_ID)BOMRel ";
                        break;
                    case 22:
                        // {0} is a comma-separated ORDER_ID list.
                        strSQL = @"SELECT ORDER_ID,ORDER_NO,ORDER_DESCRIPTION FROM ORDER_MASTER WHERE ORDER_ID IN({0})";
                        break;
                    case 23:
                        // Reads orders from PART_ORDER for one stated part revision. Case 4, by
                        // contrast, reads PART_ORDER_LINK for the current revision only.
                        strSQL = @"SELECT ORDER_ID FROM PART_ORDER WHERE PART_ID = {0} AND INT_REV_NO = {1}";
                        break;
                    case 24:
                        strSQL = @"SELECT VENDOR_ID FROM PART_SOURCE_VENDOR_DETAILS WHERE PART_ID = {0}";
                        break;
                    case 25:
                        // {0} is a comma-separated part ID list. IDs with no PART_MASTER row are
                        // absent from the result.
                        strSQL = @"SELECT PM.PART_ID,PART_STATUS FROM PART_MASTER PM WHERE PART_ID IN({0})";
                        break;
                    case 26:
                        // Returns every document link of part {0} with its LINK_TYPE, with no
                        // revision filter.
                        strSQL = @"SELECT PD.IDOC_ID,PD.LINK_TYPE FROM PART_DOCUMENTS PD 
                                WHERE PD.PART_ID = {0}";
                        break;
                    case 27:
                        // Has no filter, so every CONFIG_CR row is returned.
                        strSQL = @"SELECT IS_CR_REQ_PART FROM CONFIG_CR";
                        break;
                    case 28:
                        // Gives full detail for part {0} at revision {1}. UOM_MSTR and
                        // REV_SERIES_HDR_MST are inner joined, so a missing unit or revision
                        // series gives no row; the other joins are left joins that leave NULLs.
                        // PART_PLANTS and PLANT_OBJECTS are joined per part, so a part in three
                        // plants returns at least three rows. PP.*, SM.* and SM1.* bring in every
                        // column of those tables.
                        strSQL = @"SELECT  PO.OBJECT_ERP_STATUS as ERP_STATUS,PM.[PART_ID],PM.[PART_NO],
                               PM.[PART_DESC],PM.[PART_LONG_DESC],PM.[GENO_KEY],PM.[REV_SERIES_ID],
                               PM.[INT_REV_NO],PM.[UOM_ID],PM.[SOURCE_ID],
                               PM.[PART_TYPE_ID],PM.[PART_STATUS],PM.APPROVAL_MODE,
                               PM.[IS_CONFIGURABLE],PM.[IS_APPROVAL_REQD],PM.[IS_CIR_REF_REQD],
                               PM.[IS_ASSEMBLY],PM.[WORK_FLOW_TEAM_ID],PM.[OLD_PART_NO],
                               PM.[HAS_DOCUMENTS],PM.[COMMENT_ON_CURRENT_STATUS],PM.[END_OF_LIFE],
                               PM.[CREATED_BY],PM.[CREATED_ON],PM.[LAST_EDITED_BY],PM.[LAST_EDITED_ON],
                               PM.[APPROVED_BY],PM.[APPROVED_ON],PM.[REJECTED_BY],PM.[REJECTED_ON],
                               PM.[RELEASED_BY],PM.[RELEASED_ON],PM.[REVISED_BY],PM.[REVISED_ON],
                               PM.[OBSOLETED_BY],PM.[OBSOLETED_ON],PM.[REVOKED_BY],PM.[REVOKED_ON],
                               PM.[SRV_ID],PM.[CLBTR_PART_NO],PM.[COST],PM.[IMAGE_ID],
                               PM.[SHAPE_ID],PM.[DIM_VALUE_1],PM.[DIM_VALUE_2],PM.[DIM_VALUE_3],PM.[DIM_VALUE_4],PM.[DIM_VALUE_5],PM.[DIM_VALUE_6],PM.[DIM_VALUE_7],PM.[DIM_VALUE_8],PM.[DIM_VALUE_9],
                               PM.[MANUFACTURER_PART_NO],
                               PM.[SIZE_DIMENSIONS],PM.[REV_NO_INDEX],
                               PM.[WEIGHT_UOM_ID],PM.[UNIT_WEIGHT],PM.[VALID_FROM],
                               PP.*,RSDM.EXTERNAL_REV_NO,
                               UM.UOM , 
                               PTM.PART_TYPE_CODE ,
                               SM.*,SM1.*,WTM.WF_TEAM_NAME AS WORK_FLOW_TEAM_CODE ,'' AS PART_LENGTH , 
                               RSHM.DESCR as REV_SERIES ,
                               WUM.UOM_CODE WEIGHT_UOM_CODE,WUM.UOM AS WEIGHT_UOM_DESC,
                               PLM.PLANT_CODE,PLM.PLANT_DESC
                               FROM PART_MASTER PM
                               INNER JOIN UOM_MSTR UM ON UM.UOM_ID = PM.UOM_ID
                               INNER JOIN REV_SERIES_HDR_MST RSHM ON RSHM.REV_SERIES_ID=PM.REV_SERIES_ID
                               LEFT OUTER JOIN SHAPE_MASTER SM ON SM.SHAPE_ID=PM.SHAPE_ID 
                               LEFT OUTER JOIN SOURCE_MASTER SM1 ON SM1.SOURCE_ID=PM.SOURCE_ID 
                               LEFT OUTER JOIN REV_SERIES_DTL_MSTR RSDM  on  RSDM.REV_SERIES_ID=PM.REV_SERIES_ID and RSDM.INTERNAL_REV_NO=PM.REV_NO_INDEX 
                               LEFT OUTER JOIN PART_TYPE_MASTER PTM ON PM.PART_TYPE_ID=PTM.PART_TYPE_ID 
                               LEFT OUTER JOIN PART_PLANTS PP ON PM.PART_ID=PP.PART_ID 
                               LEFT OUTER JOIN WF_TEAM_MST WTM ON WTM.WF_TEAM_ID=PM.WORK_FLOW_TEAM_ID 
                               LEFT OUTER JOIN PLANT_OBJECTS PO ON PM.PART_ID=PO.OBJECT_ID and PO.OPERATION_TYPE=0 and PO.OBJECT_TYPE=2 
                               LEFT OUTER JOIN PLANT_MASTER PLM ON PLM.PLANT_ID = PO.PLANT_ID 
                               LEFT OUTER JOIN UOM_MSTR WUM ON WUM.UOM_ID = PM.WEIGHT_UOM_ID 
                               WHERE PM.PART_ID= {0} AND PM.INT_REV_NO = {1}";
                        break;
                    case 29:
                        // RESERVE_TYPE is 'R' when DP_LEVEL_LINK_GENO links the part's GENO_KEY
                        // (object 2) to the document's GENO_KEY, and 'UR' otherwise, through
                        // ISNULL over the OUTER APPLY. LR is 'REFER' for LINK_TYPE 1 and 'LINK'
                        // for any other value, including NULL. COUT_ICON shows FILE_TYPE when
                        // COUT_BY is NULL or blank, and '.CHECKOUTICON' otherwise.
                        strSQL = @"SELECT D.GENO_KEY,RESERVE_TYPE = ISNULL(ResrvedDocGeno.RESRVEGENO,'UR'),G.GENEALOGY_STRING ,
							  LR = CASE WHEN P.LINK_TYPE = 1 THEN 'REFER' ELSE 'LINK' END,
							  D.IDOC_ID,D.DOC_NO,D.DOC_DESCRIPTION,D.SHEET_NO,D.NO_OF_SHEETS,D.SHEET_SIZE,DSM.SHT_DESC,D.DOC_STATUS,DOC_STATUS_DESC = '', 
							  F.COUT_BY,(CASE ISNULL(F.COUT_BY,'') WHEN '' THEN F.FILE_TYPE ELSE '.CHECKOUTICON' END)AS COUT_ICON ,F.DOC_TYPE,F.FILE_TYPE, 
							  D.INT_REV_NO,D.REV_NO_VALUE,LINKED_REFERED_DESC,LEVEL_DESCRIPTION = G.GENEALOGY_STRING 
						  FROM PART_DOCUMENTS P  
						   INNER JOIN PART_MASTER PM ON P.PART_ID = PM.PART_ID
                           LEFT JOIN DOC_INFO D ON P.IDOC_ID=D.IDOC_ID  
                           LEFT JOIN FILE_INDEX F ON F.FILE_ID = D.FILE_ID  
                           LEFT JOIN DOC_SIZE_MSTR DSM ON DSM.SHT_SIZE = D.SHEET_SIZE  
                           LEFT JOIN GENEALOGY G ON D.GENO_KEY=G.GENO_KEY  
						   OUTER APPLY(SELECT CAST('R' AS NVARCHAR(10)) AS RESRVEGENO FROM DP_LEVEL_LINK_GENO DLG 
								WHERE DLG.OBJECT_GENO_KEY = PM.GENO_KEY AND DLG.OBJECT =  2 AND DLG.LINKED_GENO_KEY = D.GENO_KEY)ResrvedDocGeno
                        WHERE PM.PART_ID=  {0}";
                        break;
                    case 30:
                        // CHOOSE is 1-based, so RELATION_TYPE + 1 maps 0 to 'Accessories', 1 to
                        // 'Substitutes', 2 to 'Tools' and 3 to 'RelatedParts'. Any value outside
                        // 0–3 gives NULL. PM.* follows, so the column count tracks PART_MASTER's
                        // definition.
                        strSQL = @"SELECT RELATION_TYPE AS RELATION_TYPE_ID,CHOOSE(RELATION_TYPE + 1,'Accessories','Substitutes','Tools', 'RelatedParts') AS RELATION_TYPE,
	                                    PRI.RELATED_PART_ID RELATED_PART_ID,PM.*
                                    FROM PART_RELATED_ITEMS PRI
	                                    INNER JOIN PART_MASTER PM ON PRI.RELATED_PART_ID = PM.PART_ID	
                                    WHERE PRI.PART_ID = {0}";
                        break;
                    case 31:
                        // Vendors are matched by VENDOR_CODE, not VENDOR_ID, so a detail row whose
                        // code has no VENDOR_HDR_MST entry is dropped.
                        strSQL = @"SELECT PSV.PART_ID,PSV.PRIORITY,VM.VENDOR_CODE,PSV.VENDOR_REMARKS,VENDOR_NAME,
	                                    VM.ADDR1,VM.ADDR2,VM.ADDR3,VM.CITY,VM.PHONE,VM.MOBILE,VM.FAX,VM.EMAIL 
                                FROM PART_SOURCE_VENDOR_DETAILS PSV
	                                INNER JOIN VENDOR_HDR_MST VM ON PSV.VENDOR_CODE = VM.VENDOR_CODE
                                WHERE PSV.PART_ID = {0}";
                        break;
                    case 32:
                        // Returns every conversion factor of the part. The left joins leave
                        // CON_TYPE and the shape columns NULL when no conversion type matches both
                        // the part's SHAPE_ID and the factor's CON_ID. Ordering by CON_TYPE puts
                        // those NULL rows first, because SQL Server sorts NULL lowest in ascending
                        // order.
                        strSQL = @"SELECT  CTM.CON_ID, CTM.CON_TYPE, CTM.CON_UOM, CTM.CON_FORMULA,SHAPE_CODE,CTM.SHAPE_ID,SHPM.UOM_CODE AS INPUT_UOM,PUCF.CON_FACT   
                                FROM PART_UOM_CONV_FACTOR PUCF INNER JOIN PART_MASTER PM ON PM.PART_ID= PUCF.PART_ID 
                                LEFT OUTER JOIN CONVERSION_TYPE_MASTER CTM ON CTM.SHAPE_ID= PM.SHAPE_ID AND CTM.CON_ID=PUCF.CON_ID  
                                LEFT OUTER JOIN SHAPE_MASTER SHPM ON CTM.SHAPE_ID= SHPM.SHAPE_ID 
                                WHERE  PUCF.PART_ID= {0}
                                ORDER BY  CTM.CON_TYPE";
                        break;
                    case 33:
                        // Starts from PLANT_MASTER, so every plant is listed once per matching
                        // assignment. A plant where part {0} has no PART_PLANTS row still appears
                        // once, with the assignment columns NULL.
                        strSQL = @"SELECT PLM.PLANT_ID,PLM.PLANT_CODE,PLM.PLANT_DESC,PLM.LOCATION,PLM.PLANT_TYPE_ID,PPL.PART_PLANT_ID,PPL.PART_ID	,ERP_STATUS
                                FROM PLANT_MASTER PLM
	                                OUTER APPLY(SELECT PO.* 
									FROM
	                                PART_PLANTS PO  
		                                INNER JOIN  PART_MASTER PM ON PO.PART_ID = PM.PART_ID 
	                                WHERE PM.PART_ID = {0} AND PO.PLANT_ID = PLM.PLANT_ID
		                                )PPL";
                        break;
                    case 34:
                        // Builds a where-used list for part {0} in one shape (OBJECT_ID,
                        // OBJECT_NO, OBJECT_DESC, OBJECT_TYPE) across five branches: parts that
                        // list it as a related item, BOMs it heads, BOMs holding it as a
                        // non-deleted child, factory orders containing it, and tasks linking it.
                        // UNION ALL keeps duplicates. A BOM_CATEGORY_ID other than 0 or 1 gives a
                        // NULL type.
                        strSQL = @"SELECT PM.PART_ID AS OBJECT_ID,PM.PART_NO AS OBJECT_NO,PM.PART_DESC AS OBJECT_DESC,
	                                    CHOOSE(RELATION_TYPE+1,'Accessories','Substitutes','Tools', 'RelatedParts') AS OBJECT_TYPE
                                    FROM PART_RELATED_ITEMS PRI
	                                    INNER JOIN PART_MASTER PM ON PM.PART_ID=PRI.PART_ID  
                                    WHERE PRI.RELATED_PART_ID = {0}
                                    UNION ALL
                                    SELECT BH.BOM_ID AS OBJECT_ID,PM.PART_NO AS OBJECT_NO,PM.PART_DESC AS OBJECT_DESC,
	                                    CASE BH.BOM_CATEGORY_ID WHEN 0 THEN 'Standard BOM'  WHEN 1 THEN 'Material BOM' END AS OBJECT_TYPE
	                                    FROM BOM_HDR BH 
		                                    INNER JOIN PART_MASTER PM ON BH.PARENT_PART_ID = PM.PART_ID
	                                    WHERE BH.PARENT_PART_ID = {0}
                                    UNION ALL
                                    SELECT BH.BOM_ID AS OBJECT_ID,PM.PART_NO AS OBJECT_NO,PM.PART_DESC AS OBJECT_DESC,
	                                    CASE BH.BOM_CATEGORY_ID WHEN 0 THEN 'Standard BOM Item'  WHEN 1 THEN 'Material BOM Item' END AS OBJECT_TYPE
	                                    FROM BOM_HDR BH 
		                                    INNER JOIN BOM_DTL BD ON BH.BOM_ID = BD.BOM_ID AND BD.IS_DELETED = 0
		                                    INNER JOIN PART_MASTER PM ON BH.PARENT_PART_ID = PM.PART_ID
	                                    WHERE BD.CHILD_PART_ID = {0}
                                    UNION ALL
                                    SELECT FH.FO_ID AS OBJECT_ID, FH.FO_NO AS OBJECT_NO, OM.ORDER_NO AS OBJECT_DESC, 'Factory_Order'  AS OBJECT_TYPE
                                    FROM FO_HDR FH INNER JOIN FO_DTL FD ON FD.FO_ID=FH.FO_ID
                                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = FH.ORDER_ID WHERE FD.PART_ID = {0}
                                    UNION ALL
                                    SELECT WD.TASK_ID AS OBJECT_ID, WD.TASK_NAME AS OBJECT_NO,OM.ORDER_NO AS OBJECT_DESC,  'Task'  AS OBJECT_TYPE
                                    FROM WBS_DETAILS WD 
                                    INNER JOIN WBS_OBJECTS WO  ON WD.TASK_ID = WO.TASK_ID AND WD.TASK_REVNO = WO.TASK_REV_NO 
                                    INNER JOIN WBS_HEADER WH ON WH.WBS_ID = WD.WBS_ID
                                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = WH.ORDER_ID
                                    WHERE WO.LINK_TYPE = 0 AND WO.OBJECT_TYPE = 2 AND  WO.OBJECT_ID = {0}";
                        break;
                    case 35:
                        // Returns the revision history from PART_MASTER_REV in INT_REV_NO order.
                        // The change-request apply keeps revisions that have no request, with
                        // those columns NULL, and skips requests with STATUS 3. A revision linked
                        // to two such requests, or a request with two DCN rows, appears more than
                        // once.
                        strSQL = @"SELECT  PART_ID,PART_NO,PART_DESC,PART_LONG_DESC,PMR.GENO_KEY,PMR.REV_SERIES_ID,PMR.INT_REV_NO,PMR.UOM_ID,
                                        UM.UOM_CODE,WUM.UOM_CODE WEIGHT_UOM_CODE,
                                        PMR.SOURCE_ID,PMR.UNIT_WEIGHT,PMR.WEIGHT_UOM_ID,PMR.VALID_FROM,
	                                    PMR.APPROVAL_MODE, PMR.PART_TYPE_ID,PART_STATUS,IS_CONFIGURABLE,IS_APPROVAL_REQD,IS_CIR_REF_REQD,IS_ASSEMBLY,PMR.WORK_FLOW_TEAM_ID,OLD_PART_NO,
	                                    COMMENT_ON_CURRENT_STATUS,END_OF_LIFE,PMR.CREATED_BY,PMR.CREATED_ON,PMR.LAST_EDITED_BY,PMR.LAST_EDITED_ON,APPROVED_BY,APPROVED_ON,REJECTED_BY,REJECTED_ON,RELEASED_BY, 
	                                    RELEASED_ON,REVISED_BY,REVISED_ON,OBSOLETED_BY,OBSOLETED_ON,REVOKED_BY,REVOKED_ON,PMR.SRV_ID,CLBTR_PART_NO,MANUFACTURER_PART_NO,COST,IMAGE_ID,PMR.SHAPE_ID,
	                                    DIM_VALUE_1,DIM_VALUE_2,DIM_VALUE_3,DIM_VALUE_4,DIM_VALUE_5,DIM_VALUE_6,DIM_VALUE_7,DIM_VALUE_8,DIM_VALUE_9,
	                                    RSDM.EXTERNAL_REV_NO as REVISION_NO, RSDM.REV_SERIES_ID ,'' as CHANGES  , CR.CR_REF_NO,CR.DCN_REF_NO 
                                    FROM PART_MASTER_REV PMR 
										INNER JOIN UOM_MSTR UM ON UM.UOM_ID = PMR.UOM_ID
										LEFT JOIN UOM_MSTR WUM ON WUM.UOM_ID = PMR.WEIGHT_UOM_ID
	                                    LEFT JOIN REV_SERIES_DTL_MSTR RSDM ON RSDM.REV_SERIES_ID=PMR.REV_SERIES_ID AND PMR.REV_NO_INDEX=RSDM.INTERNAL_REV_NO 
	                                    OUTER APPLY( SELECT CR.STATUS,CR.CR_REF_NO, DCN_REF_NO 
		                                    FROM CR_MST CR INNER JOIN CR_OBJECTS CRO 
		                                    ON CR.CR_ID = CRO.CR_ID AND CRO.OBJECT_ID = PMR.PART_ID AND CRO.INT_REV_NO = PMR.INT_REV_NO 
			                                    OUTER APPLY( SELECT DM.DCN_REF_NO FROM DCN_MST DM 
				                                    INNER JOIN DCN_OBJECTS DO ON DM.DCN_ID = DO.DCN_ID 
				                                    WHERE DM.CR_ID =CR.CR_ID AND DO.OBJECT_ID =CRO.OBJECT_ID AND DO.OBJECT_TYPE =CRO.OBJECT_TYPE)DM 
										WHERE CR.STATUS <> 3 )CR 
                                    WHERE PMR.PART_ID = {0}
                                    ORDER BY PMR.INT_REV_NO ";
                        break;
                    case 36:
                        // Both branches list document links recorded in PART_DOCUMENTS_REV. The
                        // first takes document data from DOC_INFO_REV; the second takes it from
                        // DOC_INFO where its INT_REV_NO equals the linked revision. The comma join
                        // keeps only document revisions found as INTERNAL_REV_NO in the part's
                        // series. The join to PART_MASTER_REV is on PART_ID alone, and DISTINCT
                        // and UNION merge the resulting repeats.
                        strSQL = @"SELECT DISTINCT  'DOC' AS OBJECT_TYPE ,DIR.IDOC_ID,DIR.DOC_NO,DIR.DOC_DESCRIPTION,PDR.INT_DOC_REV_NO AS REVISION_NO,PDR.INT_PART_REV_NO AS PART_INT_REV_NO,
                                        CASE PDR.LINK_TYPE WHEN 0 THEN 'Linked' WHEN 1 THEN 'Referred' END AS LINK_TYPE,DIR.SHEET_NO,DIR.SHEET_SIZE 
                                    FROM REV_SERIES_DTL_MSTR RSDM ,PART_MASTER_REV PMR   
                                        INNER JOIN PART_DOCUMENTS_REV PDR ON PDR.PART_ID= PMR.PART_ID 
                                        INNER  JOIN DOC_INFO_REV DIR ON PDR.IDOC_ID= DIR.IDOC_ID 
                                        WHERE  PDR.PART_ID= {0}  and RSDM.REV_SERIES_ID=PMR.REV_SERIES_ID  and PDR.INT_DOC_REV_NO=RSDM.INTERNAL_REV_NO 
                                    UNION 
                                    SELECT DISTINCT  'DOC' AS OBJECT_TYPE ,DIR.IDOC_ID,DIR.DOC_NO,DIR.DOC_DESCRIPTION,PDR.INT_DOC_REV_NO AS REVISION_NO,PDR.INT_PART_REV_NO AS PART_INT_REV_NO,
                                        CASE PDR.LINK_TYPE WHEN 0 THEN 'Linked' WHEN 1 THEN 'Referred' END AS LINK_TYPE,DIR.SHEET_NO,DIR.SHEET_SIZE 
                                     FROM REV_SERIES_DTL_MSTR RSDM ,PART_MASTER_REV PMR  
                                         INNER JOIN PART_DOCUMENTS_REV PDR ON PDR.PART_ID= PMR.PART_ID  
                                         INNER JOIN DOC_INFO DIR ON PDR.IDOC_ID= DIR.IDOC_ID  AND DIR.INT_REV_NO=PDR.INT_DOC_REV_NO
                                     WHERE  PDR.PART_ID= {0} AND RSDM.REV_SERIES_ID=PMR.REV_SERIES_ID  and PDR.INT_DOC_REV_NO=RSDM.INTERNAL_REV_NO";
                        break;
                    case 37:
                        // Returns one row for each non-deleted BOM line that uses part {0} as a
                        // child, in a BOM that is under revision or has BOM_STATUS 2. An empty
                        // result means no such BOM exists.
                        strSQL = @"SELECT BD.CHILD_PART_ID
                                    FROM BOM_HDR BH INNER JOIN BOM_DTL BD ON BH.BOM_ID = BD.BOM_ID AND BD.IS_DELETED = 0
                                    WHERE (BH.IS_UNDER_REV = 1 OR BH.BOM_STATUS = 2) AND BD.CHILD_PART_ID = {0}";
                        break;
                    case 1001:
                        // {0} is the whole SET list, for example NEXT_PART_ID = 101. With no WHERE
                        // clause, every SYS_COUNTERS row is updated.
                        strSQL = @"UPDATE SYS_COUNTERS SET {0} ";
                        break;
                    case 1002:
                        // {0} is the complete assignment list and {1} the part ID. The text adds
                        // nothing around the assignments.
                        strSQL = @"UPDATE PART_MASTER SET {0} WHERE PART_ID = {1}";
                        break;
                    case 2001:
                        // Removes one document revision's links from every part, because the part
                        // ID is not part of the filter.
                        strSQL = @"DELETE FROM PART_DOCUMENTS WHERE IDOC_ID={0} AND DOC_REVNO = {1}";
                        break;
                    case 2002:
                        // Same as 2001, but against the revision snapshot table written by case
                        // 3002, keyed on INT_DOC_REV_NO.
                        strSQL = @"DELETE FROM PART_DOCUMENTS_REV WHERE IDOC_ID={0} AND INT_DOC_REV_NO = {1}";
                        break;
                    case 2003:
                        // Unlinks one document from one part, whatever its revision columns hold.
                        strSQL = @"DELETE FROM PART_DOCUMENTS WHERE PART_ID ={0} AND IDOC_ID = {1}";
                        break;
                    case 2004:
                        // Needs all three keys, so the same pair of parts under another relation
                        // type stays in place.
                        strSQL = @"DELETE FROM PART_RELATED_ITEMS WHERE PART_ID = {0} AND RELATED_PART_ID = {1} AND RELATION_TYPE={2}";
                        break;
                    case 2005:
                        // Removes one order from one part revision only; the same order on other
                        // revisions stays.
                        strSQL = @"DELETE FROM PART_ORDER WHERE PART_ID = {0} AND INT_REV_NO = {1} AND ORDER_ID = {2} ";
                        break;
                    case 2006:
                        strSQL = @"DELETE FROM PART_UOM_CONV_FACTOR WHERE PART_ID = {0} AND CON_ID = {1} ";
                        break;
                    case 2007:
                        strSQL = @"DELETE FROM PART_SOURCE_VENDOR_DETAILS WHERE PART_ID = {0} AND VENDOR_ID = {1} ";
                        break;
                    case 2008:
                        // Deletes only the part row. Cases 2009–2014 clear other tables keyed on
                        // the part ID, each as a separate statement.
                        strSQL = @"DELETE FROM PART_MASTER WHERE PART_ID = {0}";
                        break;
                    case 2009:
                        strSQL = @"DELETE FROM PART_DOCUMENTS WHERE PART_ID = {0}";
                        break;
                    case 2010:
                        strSQL = @"DELETE FROM PART_RELATED_ITEMS WHERE PART_ID = {0}";
                        break;
                    case 2011:
                        strSQL = @"DELETE FROM PART_SOURCE_VENDOR_DETAILS WHERE PART_ID = {0}";
                        break;
                    case 2012:
                        strSQL = @"DELETE FROM PART_ORDER WHERE PART_ID {0}";
                        break;
                    case 2013:
                        strSQL = @"DELETE FROM PART_PLANT WHERE PART_ID ={0}";
                        break;
                    case 2014:
                        // {0} is the object kind and {1} its ID, so the caller chooses which kind
                        // of object's shortcuts to clear.
                        strSQL = @"DELETE FROM SHORTCUTS WHERE OBJECT = {0} AND OBJECT_ID = {1}";
                        break;
                    case 3001:
                        // Copies the current PART_MASTER row of part {0} into PART_MASTER_REV. The
                        // last three target columns, COMMENT_ON_CURRENT_STATUS, REVISED_BY and
                        // REVISED_ON, take {1}, {2} and {3} as quoted literals instead of the
                        // stored values. Both column lists must keep the same length and order,
                        // because INSERT…SELECT pairs columns by position.
                        strSQL = @"INSERT INTO PART_MASTER_REV (PART_ID,PART_NO,PART_DESC,PART_LONG_DESC,GENO_KEY,REV_SERIES_ID,INT_REV_NO,REV_NO_INDEX,UOM_ID,SOURCE_ID,
                          PART_TYPE_ID,PART_STATUS,IS_CONFIGURABLE,APPROVAL_MODE,IS_APPROVAL_REQD,IS_CIR_REF_REQD,IS_ASSEMBLY,WORK_FLOW_TEAM_ID,OLD_PART_NO,
                          END_OF_LIFE,CREATED_BY,CREATED_ON,LAST_EDITED_BY,LAST_EDITED_ON,APPROVED_BY,APPROVED_ON,REJECTED_BY,REJECTED_ON,RELEASED_BY,
                          RELEASED_ON,OBSOLETED_BY,OBSOLETED_ON,REVOKED_BY,REVOKED_ON,SRV_ID,CLBTR_PART_NO,MANUFACTURER_PART_NO,COST,IMAGE_ID,SHAPE_ID,DIM_VALUE_1,DIM_VALUE_2,
                          DIM_VALUE_3,DIM_VALUE_4,DIM_VALUE_5,DIM_VALUE_6,DIM_VALUE_7,DIM_VALUE_8,DIM_VALUE_9
                          ,COMMENT_ON_CURRENT_STATUS,REVISED_BY,REVISED_ON)
                          SELECT PART_ID,PART_NO,PART_DESC,PART_LONG_DESC,GENO_KEY,REV_SERIES_ID,INT_REV_NO,REV_NO_INDEX,UOM_ID,SOURCE_ID,
                          PART_TYPE_ID,PART_STATUS,IS_CONFIGURABLE,APPROVAL_MODE,IS_APPROVAL_REQD,IS_CIR_REF_REQD,IS_ASSEMBLY,WORK_FLOW_TEAM_ID,OLD_PART_NO,
                          END_OF_LIFE,CREATED_BY,CREATED_ON,LAST_EDITED_BY,LAST_EDITED_ON,APPROVED_BY,APPROVED_ON,REJECTED_BY,REJECTED_ON,RELEASED_BY,
                          RELEASED_ON,OBSOLETED_BY,OBSOLETED_ON,
                          REVOKED_BY,REVOKED_ON,SRV_ID,CLBTR_PART_NO,MANUFACTURER_PART_NO,COST,IMAGE_ID,SHAPE_ID,DIM_VALUE_1,DIM_VALUE_2,
                          DIM_VALUE_3,DIM_VALUE_4,DIM_VALUE_5,DIM_VALUE_6,DIM_VALUE_7,DIM_VALUE_8,DIM_VALUE_9,
                          '{1}','{2}','{3}' FROM PART_MASTER WHERE PART_ID = {0}";
                        break;
                    case 3002:
                        // Snapshots each document link of part {0} together with the part's
                        // INT_REV_NO and each document's INT_REV_NO, as they stand when the
                        // statement runs. Links to documents with no DOC_INFO row are skipped by
                        // the inner join.
                        strSQL = @"INSERT INTO PART_DOCUMENTS_REV(PART_ID,INT_PART_REV_NO,IDOC_ID,LINK_TYPE,INT_DOC_REV_NO)
                          select PD.PART_ID,PM.INT_REV_NO AS INT_PART_REV_NO,PD.IDOC_ID,PD.LINK_TYPE,DI.INT_REV_NO AS INT_DOC_REV_NO
                          FROM PART_DOCUMENTS PD INNER JOIN PART_MASTER PM ON  PM.PART_ID=PD.PART_ID INNER JOIN DOC_INFO DI ON  DI.IDOC_ID=PD.IDOC_ID WHERE PM.PART_ID={0}";
                        break;
                }
            }
            finally
            {
            }
            return strSQL;
        }
    }
}
