/*
 * Supplies the SQL Server statements behind transmittals, their document rows, queue entries,
 * recipients, attachments and distribution options. GetSQL maps an integer index to one statement
 * text: reads use indexes 1–89, updates 1001–1018, deletes 2001–2020, and inserts that copy rows
 * into archive tables use 3001–3002. Enum values and CSQLManager object type codes are
 * concatenated into the text each time a string is built. Caller values stay as {0}, {1}, …
 * composite-format placeholders, to be filled in before execution. Nothing is stored between
 * calls, so statements that work as a pair, such as a copy followed by a delete, depend on the
 * order in which the caller runs them.
 */
namespace BelvaVia
{
    using System;
    using System.Collections.Generic;
    using Wrench_Shared;
    using Wrench_MessageBank;
    
    /// <summary>
    /// Has no fields and GetSQL is its only member. Nothing is cached between calls, and every call
    /// concatenates the current enum values into the text again.
    /// </summary>
    internal static class CTransmittal
    {
        /// <summary>
        /// Returns the statement template for iIndex with its placeholders still unfilled. A
        /// placeholder written between single quotes expects bare text. An unquoted one expects a
        /// number, a comma-separated list or a SQL fragment, depending on where it sits. Several
        /// templates repeat one placeholder, for example {0} in cases 20, 39 and 68, so a single
        /// argument feeds every occurrence.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // This starting value is also the result for any index that matches no case label, so
            // an unknown index returns an empty string rather than throwing.
            string sSQL = string.Empty;

            try
            {
                // Labels are grouped by range: reads 1–89, updates 1001–1018 (there is no 1015),
                // deletes 2001–2020 and inserts 3001–3002. Check that a number is free in the
                // right range before adding a new label.
                switch (iIndex)
                {
                    // {0} is the run ID and {1} the next routing ID. The left outer joins keep
                    // queue rows that no transmittal document references yet; for those rows
                    // TRANS_ID, CREATED_BY and RELEASED_BY come back NULL. DISTINCT collapses the
                    // repeats that appear when several documents of one transmittal share a queue
                    // entry.
                    case 1:
                        //To get Queue Info
                        sSQL = @"SELECT DISTINCT TQ.QUEUE_ID,TDD.TRANS_ID,TQ.STATUS,TM.CREATED_BY,TM.RELEASED_BY 
                               FROM TRANS_QUEUE TQ 
                               LEFT OUTER JOIN TRANS_DOC_DET TDD on TQ.QUEUE_ID=TDD.QUEUE_ID 
                               LEFT OUTER JOIN TRANSMITTAL_MST TM ON  TM.TRANS_ID = TDD.TRANS_ID 
                               WHERE TQ.RUN_ID ={0} AND TQ.NEXT_ROUTING_ID ={1} ";

                        if (CConstants.miDBType == (int)CEnumerator.DBType.Oracle)
                            sSQL = "";
                        break;
                    // {0} is a WBS task ID. A document contributes a row only if all of these
                    // hold: it is linked to the task with OBJECT_TYPE and LINK_TYPE 0, its origin
                    // type equals the EXT_AGENCY module value, and its DP_LEVEL_DOC row has
                    // RECEIPT_DETAILS = 1. A task with no such document returns an empty result,
                    // not a row of NULLs.
                    case 2:
                        //To get receipt details from Document
                        sSQL = @"SELECT EXT_AGENCY_TRN_NO,EXT_AGENCY_TRN_RCPT_DATE FROM WBS_OBJECTS WBDOBJ 
                                INNER JOIN DOC_INFO DOC ON DOC.IDOC_ID = WBDOBJ.OBJECT_ID 
                                INNER JOIN DP_LEVEL_DOC ON  DP_LEVEL_DOC.GENO_KEY=  DOC.GENO_KEY 
                                AND DOC.DOC_ORIGIN_TYPE=" + (int)CEnumerator.Modules.EXT_AGENCY + @" AND DP_LEVEL_DOC.RECEIPT_DETAILS=1 
                                WHERE WBDOBJ.TASK_ID = {0} AND WBDOBJ.OBJECT_TYPE = 0 AND WBDOBJ.LINK_TYPE = 0";
                        break;
                    // Single-document version of case 2. {0} is an IDOC_ID and the same origin and
                    // receipt filters apply, so a document of another origin returns no row. Cases
                    // 6 and 7 read the same receipt columns without these filters and also return
                    // LCS_CODE.
                    case 3:
                        //To get receipt details from Drawing
                        sSQL = @"SELECT EXT_AGENCY_TRN_NO,EXT_AGENCY_TRN_RCPT_DATE FROM DOC_INFO 
                                INNER JOIN DP_LEVEL_DOC ON  DP_LEVEL_DOC.GENO_KEY=  DOC_INFO.GENO_KEY 
                                WHERE DOC_INFO.IDOC_ID={0} AND DOC_INFO.DOC_ORIGIN_TYPE= " + (int)CEnumerator.Modules.EXT_AGENCY + @" AND DP_LEVEL_DOC.RECEIPT_DETAILS=1 ";
                        break;
                    // {0} is the TRANS_ID. The LEFT JOIN keeps the master row when LCS_CODE is
                    // NULL or unknown, leaving LCS_TYPE NULL. REPORT_FILE_ID is returned twice,
                    // the second time as TRANS_REPORT_FILE_ID, so readers may use either column
                    // name.
                    case 4:
                        // To get the Transmittal Master details by ID 
                        sSQL = @"SELECT TM.TRANS_ID, TM.TRANS_REF_NO, TM.TRANS_CATEGORY, TM.TRANS_TYPE_CODE, TM.PROJECT_ID, TM.TRANS_DESC, 
                                TM.TRANS_STATUS, TM.CREATED_BY, TM.CREATED_ON, TM.RELEASED_BY, TM.RELEASED_ON, TM.SERVER_ID, TM.LAST_EDITED_BY, 
                                TM.LAST_EDITED_ON, TM.ACKNOWLEDGE_BY, TM.ACKNOWLEDGE_ON, TM.ACK_REMARKS, TM.ACK_REF, TM.ACK_BY_SYS, TM.ACK_ON_SYS, TM.LOCKED_BY, 
                                TM.LOCKED_ON, TM.LCS_CODE, TM.RELEASED_ON_SYS, TM.CREATED_ON_SYS, LSM.STATUS_TYPE AS LCS_TYPE,
                                TM.REPORT_FILE_ID, TM.REPORT_FILE_ID AS TRANS_REPORT_FILE_ID,TM.REMARKS,TRANSMIT_OLD_REVISION 
                                FROM TRANSMITTAL_MST TM LEFT JOIN
                                LIFECYCLE_STATUS_MASTER LSM ON TM.LCS_CODE = LSM.STATUS_CODE WHERE TM.TRANS_ID = {0}";
                        break;
                    // {0} is the run ID and {1} the stage the history row was sent to. Only
                    // pending rows count: queue STATUS 0 and stage status 0. As an aggregate
                    // without GROUP BY it always returns one row; with no match USER_COUNT is 0
                    // and ROUTING_SUB_ID is NULL. Update 1001 selects queue rows by the same run,
                    // stage and STATUS 0 conditions, but without the stage-status join.
                    case 5:
                        //To get Queue Info
                        sSQL = @"SELECT MIN(WRRH.ROUTING_SUB_ID) ROUTING_SUB_ID,COUNT (WRRH.ROUTING_SUB_ID) USER_COUNT FROM WF_RUN_ROUTING_HISTORY WRRH 
                               INNER JOIN TRANS_QUEUE TQ ON WRRH.RUN_ID = TQ.RUN_ID AND WRRH.ROUTING_ID = TQ.NEXT_ROUTING_ID INNER JOIN WF_RUN_STAGE_STATUS WRSS 
                               ON WRSS.ROUTING_ID = TQ.NEXT_ROUTING_ID WHERE TQ.STATUS = 0 AND WRSS.STATUS = 0 AND WRRH.RUN_ID = {0} AND WRRH.SENT_TO_STAGE_ID = {1} ";
                        break;
                    // {0} is a WBS task ID. Unlike case 2 there is no origin or receipt filter.
                    // Every document linked to the task with OBJECT_TYPE and LINK_TYPE 0 returns a
                    // row, including documents whose receipt columns are NULL.
                    case 6:
                        //To get receipt details from Document
                        sSQL = @"SELECT EXT_AGENCY_TRN_NO,EXT_AGENCY_TRN_RCPT_DATE,LCS_CODE FROM WBS_OBJECTS WBDOBJ 
                                INNER JOIN DOC_INFO DOC ON DOC.IDOC_ID = WBDOBJ.OBJECT_ID 
                                WHERE WBDOBJ.TASK_ID = {0} AND WBDOBJ.OBJECT_TYPE = 0 AND WBDOBJ.LINK_TYPE = 0";
                        break;
                    // {0} is an IDOC_ID. Returns that document's DOC_INFO row, if one exists,
                    // whatever its origin.
                    case 7:
                        //To get receipt details from Drawing
                        sSQL = @"SELECT EXT_AGENCY_TRN_NO,EXT_AGENCY_TRN_RCPT_DATE,LCS_CODE FROM DOC_INFO 
                                WHERE DOC_INFO.IDOC_ID={0}";
                        break;
                    // {0} is a run ID. There is no DISTINCT, so a draft transmittal appears once
                    // per document row whose queue entry belongs to the run.
                    case 8:
                        //To get the existing draft transmittal list 
                        sSQL = @"SELECT TM.TRANS_ID FROM TRANSMITTAL_MST TM INNER JOIN TRANS_DOC_DET TDD ON TM.TRANS_ID=TDD.TRANS_ID 
                                INNER JOIN TRANS_QUEUE TQ ON  TQ.QUEUE_ID = TDD.QUEUE_ID WHERE TM.TRANS_STATUS=0 AND TQ.RUN_ID = {0}";
                        break;
                    // {0} is an IDOC_ID. Both joins are inner, so a detail row whose queue entry
                    // was removed (for example by 2005) drops out. The result lists every
                    // transmittal holding the document, in no set order.
                    case 9:
                        // To get the document details by DOCUMENT ID (Part of Transmittal Details)
                        sSQL = @"SELECT TDD.IDOC_ID,TDD.INT_REV_NO,TDD.QUEUE_ID,TDD.DOC_NO,TM.TRANS_REF_NO,TM.TRANS_STATUS,
                                TQ.NEXT_ROUTING_ID, TQ.OBJECT_ID, TQ.OBJECT_TYPE 
                                FROM TRANS_DOC_DET TDD INNER JOIN TRANSMITTAL_MST TM ON TDD.TRANS_ID=TM.TRANS_ID 
                                INNER JOIN TRANS_QUEUE TQ ON TQ.QUEUE_ID=TDD.QUEUE_ID
                                WHERE TDD.IDOC_ID={0}";
                        break;
                    case 10:
                        break;
                    // {0} is the IDOC_ID and {1} the internal revision number. Only MAIL-category
                    // transmittals in APPROVED status count. The IF EXISTS … ELSE form always
                    // returns exactly one row, with CNT 1 or 0, so the caller can read the first
                    // row without checking for an empty result.
                    case 11:
                        // To Check for the Drawing attached in other approve/Recall Transmittal for same Rev No 
                        sSQL = @"IF EXISTS(SELECT 1 FROM TRANS_DOC_DET TDE 
                                INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDE.TRANS_ID  
                                WHERE IDOC_ID= {0}
                                AND  TDE.INT_REV_NO = {1}
                                AND  TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.MAIL + @"
                                AND TM.TRANS_STATUS=" + (int)CEnumerator.TransStatus.APPROVED + @")SELECT 1 CNT ELSE SELECT 0 CNT";
                        break;
                    case 12:
                        break;
                    // {0} is the IDOC_ID; the revision is ignored. CNT is 1 when any detail row of
                    // the document has STATUS equal to TransMainStatus.RELEASED in a DOCUMENT or
                    // MAIL transmittal, otherwise 0. The result is always a single row.
                    case 13:
                        // To INCLUDE THE RESTRICTION ONLY DRAWING SELECTION, DELETE SHOULD NOT HAPPEN
                        sSQL = @"IF EXISTS(SELECT 1 FROM TRANS_DOC_DET TDE 
                                INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDE.TRANS_ID 
                                WHERE IDOC_ID= {0} AND (TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.DOCUMENT + @" OR TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.MAIL + @") and TDE.STATUS = " + (int)CEnumerator.TransMainStatus.RELEASED + @")SELECT 1 CNT ELSE SELECT 0 CNT";
                        break;
                    // Returns one IDOC_ID row for each DRAFT, non-DISTRIBUTION transmittal that
                    // already holds document {0}, so an empty result means no such draft exists.
                    // The category and status numbers are concatenated in, so a change to
                    // CEnumerator changes this SQL on the next call.
                    case 14:
                        // To INCLUDE THE RESTRICTION DRAWING SHOULD BE ADDED ONLY ONCE (MODIFY OTHERWISE)
                        sSQL = @"SELECT IDOC_ID FROM TRANS_DOC_DET TD 
                                INNER JOIN TRANSMITTAL_MST TM ON TD.TRANS_ID = TM.TRANS_ID WHERE TD.IDOC_ID = {0}
                                AND TM.TRANS_STATUS =" + (int)CEnumerator.TransStatus.DRAFT + " AND  TM.TRANS_CATEGORY <>" + (int)CEnumerator.TransCategory.DISTRIBUTION;
                        break;
                    // {0} is the TRANS_ID, and only detail rows with STATUS 0 are listed.
                    // Revision, number and sheet columns come from the live DOC_INFO row, not from
                    // the copy kept in TRANS_DOC_DET. The inner joins drop any document that has
                    // no DP_LEVEL_DOC or FILE_INDEX match.
                    case 15:
                        // To Get the Document Details for the Transmittal
                        sSQL = @"SELECT TDD.TRANS_ID, TDD.IDOC_ID, DI.INT_REV_NO, TDD.COPIES, TDD.REMARKS, TDD.LAST_EDITED_BY, TDD.LAST_EDITED_ON, 
                                DI.INT_APPR_STATUS_CODE, TDD.QUEUE_ID, DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE, 
                                TDD.USER_REV_NO_VALUE, DI.VERSION_NO, TDD.ROUTE_ON_RELEASE, TDD.SL_NO, TDD.USER_REV_NO_STATUS, TDD.OVERRIDEN_BY, 
                                TDD.PRINT_SIZE, DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, TDD.EXPECTED_RCPT_DATE, 
                                DI.VENDOR_DOC_NO, TDD.ORIGIN_TYPE, TDD.ORIGIN_NAME, TDD.EXPECTED_RECEIVE_BACK_DATE, DI.APP_STAT_CODE, DI.CLIENT_REF, 
                                TDD.RECIVE_BACK_ON, TDD.PREV_REV_NO_VALUE, TDD.PREV_CLIENT_APPROVAL_STATUS_CODE,DLD.SPECTER_DISPOSITION, DI.CLIENT_DOC_NO, 
                                DLD.DOC_ORIGIN_CODE, DLD.RECEIPT_DETAILS, DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE, FI.IS_CHECKEDOUT,
                                TDD.USER_REV_NO_INDEX, TDD.USER_REV_SERIES_ID, DI.DOC_STATUS, DI.FILE_ID,TDD.IS_OLD_REVISION
                                FROM TRANS_DOC_DET TDD INNER JOIN DOC_INFO DI ON TDD.IDOC_ID = DI.IDOC_ID  
                                INNER JOIN DP_LEVEL_DOC  DLD ON DI.GENO_KEY = DLD.GENO_KEY 
                                INNER JOIN FILE_INDEX FI ON DI.FILE_ID = FI.FILE_ID
                                WHERE TDD.TRANS_ID = {0} AND TDD.STATUS = 0";
                        break;

                    // {0} is the TRANS_ID being saved and {1} the reference number text, placed
                    // inside quotes. Excluding the transmittal's own ID lets it keep its current
                    // number. TRANS_COUNT 1 means another transmittal already uses the number.
                    // Example: checking 'T-01' for ID 7 returns 0 when only ID 7 carries 'T-01'.
                    case 16:
                        //To Get the Transmittal By Transmnittal Ref No
                        sSQL = @"IF EXISTS(SELECT 1 FROM TRANSMITTAL_MST WHERE TRANS_ID <> {0} AND TRANS_REF_NO = '{1}')SELECT 1 TRANS_COUNT ELSE SELECT 0 TRANS_COUNT";
                        break;
                    // {0} is the type code text and {1} the ORDER_ID, and together they select the
                    // project-level type row. Its START_SERIAL_NO and LAST_GENERATED_NO columns
                    // live in the same table that update 1011 rewrites for a given order, code and
                    // numbering template.
                    case 17:
                        // To get the Transmittal Type details by Transmittal Type Alias Code
                        sSQL = @"SELECT ORDER_ID, TRANS_TYPE_CODE,  
                                 NUM_TEMPLATE_ID,  REV_REQ_EXT_AGENCY_DOCS, IS_CLIENT_DOC_NO_MANDATORY, 
                                CONVERT_RPT_TO_PDF, START_SERIAL_NO, LAST_GENERATED_NO, IS_LCS_MANDATORY, 
                                OVERRIDE_DISTR_OPTION, REQ_MAIL_ATTCH_DISTR_USERS,IS_TRANS_REPORT_MANDATORY,RELEASE_MAIL_MODE
                                ,ALLOW_DOC_WITH_TRANS_LCS,ALLOW_DOC_WITH_SAME_LCS,ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK 
                                FROM ORDER_TRANSMITTAL_TYPES 
                                WHERE TRANS_TYPE_CODE = '{0}' AND ORDER_ID = {1} ";
                        break;
                    // {0} is the IDOC_ID. Rows come newest first by TRANS_ID, then by release
                    // time, so the first row is the latest sent transmittal.
                    // PREV_CLIENT_APPROVAL_STATUS_CODE comes from the genealogy map when
                    // DOC_INFO.ORDER_ID is NULL or -2, and from the project's status table
                    // otherwise. An unmatched code yields NULL because both lookups are left
                    // joins.
                    case 18:
                        // To get the older released doc details  by DOCUMENT ID (Part of Transmittal Details)
                        sSQL = @"SELECT DI.INT_REV_NO, TD.PREV_REV_NO_VALUE,TD.REV_NO_VALUE,CASE WHEN ISNULL(DI.ORDER_ID,-2)=-2 THEN DM.CLIENT_CODE ELSE OAM.CLIENT_CODE END 
	                            AS PREV_CLIENT_APPROVAL_STATUS_CODE,TD.USER_REV_NO_VALUE 
                                FROM TRANS_DOC_DET TD 
                                INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID=TD.TRANS_ID AND(TM.TRANS_STATUS=1 OR TM.TRANS_STATUS=2)AND TM.TRANS_CATEGORY=2
                                INNER JOIN DOC_INFO DI ON DI.IDOC_ID = TD.IDOC_ID 
                                LEFT JOIN ORDER_APP_STATUS_CODES OAM ON TD.APP_STAT_CODE = OAM.APP_STAT_CODE AND DI.ORDER_ID = OAM.ORDER_ID 
                                LEFT JOIN DP_LEVEL_DOC_APPR_MAP DM ON DI.GENO_KEY = DM.GENO_KEY AND DM.APP_STAT_CODE = TD.APP_STAT_CODE  
                                WHERE TD.IDOC_ID = {0}
                                ORDER BY TD.TRANS_ID DESC,TM.RELEASED_ON DESC";
                        break;
                    // Reads the ID counters from CONFIG_TRANSMITTAL. Update 1003 writes the same
                    // table with no WHERE clause, so every row of that table receives whatever SET
                    // list the caller passes there.
                    case 19:
                        //To Get the Transmittal Sequence
                        sSQL = @"SELECT NEXT_TRANS_ID, NEXT_QUEUE_ID,NEXT_OPERATION_LOG_ID FROM CONFIG_TRANSMITTAL";
                        break;
                    // {0} is an IDOC_ID used twice, {1} the queue type and {2} the queue status.
                    // The first branch counts queue rows filed directly against the document under
                    // the DOC object code. The second counts rows filed under the DRW code against
                    // any WBS task the document is linked to. Both branches count only queue rows
                    // that have a routing-history entry. UNION ALL keeps duplicates so the counts
                    // add up, and the grouping gives one row per object type and object ID.
                    case 20:
                        // Get the Object Queue count
                        sSQL = @"SELECT COUNT(OBJECT_ID) QUEUE_COUNT, OBJECT_TYPE,OBJECT_ID 
                                               FROM 
                                                (
	                                                SELECT OBJECT_TYPE,OBJECT_ID  
	                                                FROM TRANS_QUEUE
                                                        WHERE EXISTS 
		                                                (
			                                                SELECT 1 FROM  WF_RUN_ROUTING_HISTORY 
			                                                WHERE ROUTING_ID = TRANS_QUEUE .ROUTING_ID 
		                                                ) 
		                                                AND OBJECT_ID  = {0}   
		                                                AND OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.DOC, CEnumerator.Modules.TOM) + @"' 
		                                                AND QUEUE_TYPE = {1} 
		                                                AND TRANS_QUEUE.STATUS = {2} 
                                                  UNION ALL
                                                  SELECT OBJECT_TYPE,OBJECT_ID 
		                                                FROM TRANS_QUEUE
                                                        WHERE 
		                                                EXISTS 
		                                                (
		                                                 SELECT 1 FROM WF_RUN_ROUTING_HISTORY WHERE ROUTING_ID = TRANS_QUEUE .ROUTING_ID 
                                                        ) 
		                                                AND OBJECT_ID IN 
		                                                (
		                                                SELECT	TASK_ID FROM WBS_OBJECTS WHERE OBJECT_ID = {0} 
			                                                AND OBJECT_TYPE = " + (int)CEnumerator.Objects.DOC + @" 
			                                                AND LINK_TYPE = " + (int)CEnumerator.Objects.DOC + @"
		                                                ) 
                                                        AND OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.DRW, CEnumerator.Modules.TOM) + @"'
                                                        AND QUEUE_TYPE = {1} AND TRANS_QUEUE.STATUS = {2}
                                                )		
                                                A	
                                                GROUP BY OBJECT_TYPE,OBJECT_ID ";
                        break;
                    // Uses the same two sources as case 20, limited to RELEASED queue rows. {0} is
                    // the IDOC_ID and {1} the queue type. Queue IDs come newest first by
                    // CREATED_DATE, so the first row is the most recent entry. UNION removes a
                    // queue ID and date pair repeated by several routing-history rows.
                    case 21:
                        //To get Queue Id
                        sSQL = @"SELECT QUEUE_ID FROM (SELECT QUEUE_ID,CREATED_DATE FROM TRANS_QUEUE
                                INNER JOIN WF_RUN_ROUTING_HISTORY ON WF_RUN_ROUTING_HISTORY.ROUTING_ID = TRANS_QUEUE .ROUTING_ID 
                                WHERE OBJECT_ID  = {0}  AND OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.DOC, CEnumerator.Modules.TOM) + @"' AND QUEUE_TYPE = {1} AND TRANS_QUEUE.STATUS = " + (int)CEnumerator.QueueStatus.RELEASED + @" 
                                UNION
                                SELECT QUEUE_ID,CREATED_DATE FROM TRANS_QUEUE
                                INNER JOIN WF_RUN_ROUTING_HISTORY ON WF_RUN_ROUTING_HISTORY.ROUTING_ID = TRANS_QUEUE .ROUTING_ID 
                                WHERE OBJECT_ID IN (SELECT TASK_ID FROM WBS_OBJECTS WHERE OBJECT_ID = {0} AND OBJECT_TYPE = " + (int)CEnumerator.Objects.DOC + @" AND LINK_TYPE = " + (int)CEnumerator.Objects.DOC + @") 
                                AND OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.DRW, CEnumerator.Modules.TOM) + @"'
                                AND QUEUE_TYPE = {1} AND TRANS_QUEUE.STATUS = " + (int)CEnumerator.QueueStatus.RELEASED + @") D ORDER BY CREATED_DATE DESC";
                        break;
                    // {0} is the IDOC_ID. Returns a row for each APPROVED DOCUMENT transmittal
                    // whose detail row has no approval-status code; ISNULL(…,'') = '' treats NULL
                    // and empty text alike.
                    case 22:
                        // To INCLUDE THE RESTRICTION NOT ALLOWING ADDING DRAWING HAVING ENDORSED
                        sSQL = @"SELECT IDOC_ID FROM TRANS_DOC_DET TD 
                                INNER JOIN TRANSMITTAL_MST TM ON TD.TRANS_ID = TM.TRANS_ID WHERE TD.IDOC_ID = {0}
                                AND TM.TRANS_STATUS =" + (int)CEnumerator.TransStatus.APPROVED +
                                    " AND  TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.DOCUMENT + "AND ISNULL(TD.APP_STAT_CODE,'') = ''";
                        break;
                    // {1} is the TRANS_ID. {0} sits inside IN (…), so the caller supplies the user
                    // IDs as a comma-separated list, each already quoted. USER_COUNT is the number
                    // of matching recipient rows; any value above 0 means at least one listed user
                    // is already a recipient.
                    case 23:
                        // To get resource exist count
                        sSQL = "SELECT ISNULL(COUNT(USER_ID),0) AS USER_COUNT FROM TRANS_TO_CC_DL_DET WHERE USER_ID IN({0}) AND TRANS_ID={1}";
                        break;
                    // Same pattern as case 23 for attachments. {0} is a comma-separated list of
                    // file IDs and {1} the TRANS_ID; FILE_COUNT above 0 means a listed file is
                    // already attached.
                    case 24:
                        //To get attachment file already in transmittal 
                        sSQL = "SELECT ISNULL(COUNT(FILE_ID),0) AS FILE_COUNT FROM TRANSMITTAL_ATTACHMENT WHERE FILE_ID IN({0}) AND TRANS_ID={1}";
                        break;
                    // USER_ID is renamed LOGIN_NAME and TO_CC_DL becomes USER_CATEGORY here,
                    // whereas cases 36 and 86 keep the raw column names. Code reading this result
                    // must use the aliases.
                    case 25:
                        //To get the TO/CC Details by "TransID" 
                        sSQL = "SELECT TRANS_ID, USER_ID AS LOGIN_NAME, TO_CC_DL AS USER_CATEGORY, NO_OF_COPIES FROM TRANS_TO_CC_DL_DET WHERE TRANS_ID={0}";
                        break;
                    // {0} is the TRANS_ID. MAX over no rows is NULL, which ISNULL turns into 1. So
                    // an empty transmittal yields 1, and one whose highest SL_NO is 4 yields 4.
                    // Any step to the next serial number is left to the caller.
                    case 26:
                        //To get the Max Attachment Detail Serial No 
                        sSQL = "SELECT ISNULL(MAX(SL_NO),1)SL_NO FROM TRANS_DOC_DET WHERE TRANS_ID = {0}";
                        break;
                    // Reads the stored snapshot columns of every detail row for {0} straight from
                    // TRANS_DOC_DET. There is no STATUS filter and no join, unlike case 15, which
                    // takes the document fields from DOC_INFO.
                    case 27:
                        //To get the Transmittal Document Details by "TransID" 
                        sSQL = @"SELECT TRANS_ID, IDOC_ID, INT_REV_NO, COPIES, REMARKS, LAST_EDITED_BY, LAST_EDITED_ON, INT_APPR_STATUS_CODE, 
                                QUEUE_ID, APR_REQ_CODE, DOC_NO, DOC_DESCRIPTION, REV_NO_VALUE, USER_REV_NO_VALUE, VERSION_NO, 
                                ROUTE_ON_RELEASE, SL_NO, USER_REV_NO_STATUS, OVERRIDEN_BY, PRINT_SIZE, SHEET_SIZE, 
                                SHEET_NO, NO_OF_SHEETS, EXPECTED_RCPT_DATE, CLIENT_DOC_NO, VENDOR_DOC_NO,  
                                ORIGIN_TYPE, ORIGIN_NAME, EXPECTED_RECEIVE_BACK_DATE, APP_STAT_CODE, CLIENT_REF, RECIVE_BACK_ON, 
                                PREV_REV_NO_VALUE, PREV_CLIENT_APPROVAL_STATUS_CODE, USER_REV_NO_INDEX, USER_REV_SERIES_ID 
                                FROM TRANS_DOC_DET WHERE TRANS_ID = {0}";
                        break;
                    // {0} is a QUEUE_ID. Returns one IDOC_ID row per detail row that references
                    // that queue entry, and those rows may belong to several transmittals.
                    case 28:
                        // To get the Transmittal for the Document 
                        sSQL = "SELECT IDOC_ID FROM TRANS_DOC_DET WHERE QUEUE_ID ={0}";
                        break;
                    // {0} is a comma-separated list of TRANS_IDs placed inside IN (…). Each
                    // transmittal contributes one row per detail row. A transmittal with no detail
                    // rows contributes nothing, because the join is inner.
                    case 29:
                        sSQL = @"SELECT TM.TRANS_ID, TRANS_REF_NO, IDOC_ID, DOC_NO, INT_REV_NO FROM TRANSMITTAL_MST TM
                                INNER JOIN TRANS_DOC_DET TDD ON TM.TRANS_ID = TDD.TRANS_ID
                                WHERE TM.TRANS_ID IN ({0})";
                        break;
                    #region RestrictionScenarios Query

                    // Like case 14 but without the category filter: a DRAFT transmittal of any
                    // category holding document {0} returns a row.
                    case 30:
                        sSQL = @"SELECT IDOC_ID FROM TRANS_DOC_DET TD 
                                INNER JOIN TRANSMITTAL_MST TM ON TD.TRANS_ID = TM.TRANS_ID WHERE TD.IDOC_ID = {0}
                                AND TM.TRANS_STATUS =" + (int)CEnumerator.TransStatus.DRAFT;
                        break;
                    // {0} is the TRANS_ID. Returns the distinct queue entries behind the
                    // transmittal's documents that are not COMPLETED, with their run, routing and
                    // object IDs. An empty result means every linked entry is completed or no
                    // entry exists.
                    case 31:
                        sSQL = @"SELECT DISTINCT TQ.QUEUE_ID,TQ.RUN_ID, TQ.NEXT_ROUTING_ID, TQ.OBJECT_ID, TQ.OBJECT_TYPE 
                                FROM TRANS_QUEUE TQ INNER JOIN TRANS_DOC_DET TDD ON TDD.QUEUE_ID = TQ.QUEUE_ID
                                WHERE TDD.TRANS_ID = {0} AND TQ.STATUS <> " + (int)CEnumerator.QueueStatus.COMPLETED;
                        break;

                    #endregion RestrictionScenarios Query

                    // {0} is the TRANS_ID. Through ISNULL, the project-level ORDER_LCS row (alias
                    // OL) overrides LIFECYCLE_STATUS_MASTER for STATUS_DESC, USE_EXT_REV_SERIES
                    // and RESTRICT_OVERRIDING_ON_TRANSMITTAL. The master values apply only when
                    // the project has no row for the code. The inner join to TRANSMITTAL_TYPE_MSTR
                    // returns nothing when the type code is missing there. ORDER_LCS is joined a
                    // second time to supply PROJ_REV_SERIES_ID.
                    case 32:
                        // To dermine the flow of getting data : GetTrans 
                        sSQL = @"SELECT TRANS_REF_NO,TRANS_ID,ORDER_NO,ORDER_DESCRIPTION,PROJECT_ID,DISTRIBUTION_LIST_ID, DIST_LIST_DESC,
                                TRANS_DESC,REPORT_FILE_ID, TRANS_CATEGORY,TRANS_TYPE_CODE,TRANS_TYPE_ID,
                                RELEASED_BY,RELEASED_BY_USER,RELEASED_ON,RELEASED_ON_SYS,TRANS_STATUS,CREATED_BY,CREATED_BY_USER, CREATED_ON,CREATED_ON_SYS,
                                LCS_CODE,STATUS_DESC,REV_SERIES_ID,STATUS_TYPE, ACKNOWLEDGE_BY, ACKNOWLEDGE_ON, ACK_REMARKS, ACK_REF,
                                PROJ_REV_SERIES_ID,USE_EXT_REV_SERIES,REMARKS ,TRANSMIT_OLD_REVISION,RESTRICT_OVERRIDING_ON_TRANSMITTAL
                                from ( SELECT TRANSMITTAL_MST.TRANS_REF_NO,
                                TRANSMITTAL_MST.TRANS_ID, ORDER_MASTER.ORDER_NO,ORDER_MASTER.ORDER_DESCRIPTION, TRANSMITTAL_MST.DISTRIBUTION_LIST_ID, 
                                DISTRIBUTION_LIST_MSTR.DIST_LIST_DESC, TRANSMITTAL_MST.PROJECT_ID,TRANSMITTAL_MST.TRANS_DESC, 
                                TRANSMITTAL_MST.ACKNOWLEDGE_BY, TRANSMITTAL_MST.ACKNOWLEDGE_ON, TRANSMITTAL_MST.ACK_REMARKS, TRANSMITTAL_MST.ACK_REF,
                                TRANSMITTAL_MST.TRANS_CATEGORY, TRANSMITTAL_MST.TRANS_TYPE_CODE,TRANS_TYPE_ID,
                                TRANSMITTAL_MST.RELEASED_BY,UM2.USER_NAME AS RELEASED_BY_USER,TRANSMITTAL_MST.REPORT_FILE_ID, TRANSMITTAL_MST.CREATED_BY, UM1.USER_NAME AS CREATED_BY_USER,
                                TRANSMITTAL_MST.CREATED_ON,TRANSMITTAL_MST.CREATED_ON_SYS,TRANSMITTAL_MST.RELEASED_ON,TRANSMITTAL_MST.RELEASED_ON_SYS,  
                                TRANSMITTAL_MST.TRANS_STATUS,  TRANSMITTAL_MST.LCS_CODE,
                                ISNULL(OL.STATUS_DESC,LIFECYCLE_STATUS_MASTER.STATUS_DESC) STATUS_DESC, LIFECYCLE_STATUS_MASTER.REV_SERIES_ID,
                                LIFECYCLE_STATUS_MASTER.STATUS_TYPE, ORDER_LCS.REV_SERIES_ID AS PROJ_REV_SERIES_ID,
                                ISNULL(OL.USE_EXISTING_REV_SERIES,LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES)USE_EXT_REV_SERIES,TRANSMITTAL_MST.REMARKS,TRANSMITTAL_MST.TRANSMIT_OLD_REVISION 
                                ,ISNULL(OL.RESTRICT_OVERRIDING_ON_TRANSMITTAL,LIFECYCLE_STATUS_MASTER.RESTRICT_OVERRIDING_ON_TRANSMITTAL) RESTRICT_OVERRIDING_ON_TRANSMITTAL    
                                FROM TRANSMITTAL_MST 
                                INNER JOIN TRANSMITTAL_TYPE_MSTR TTM ON TTM.TRANS_CODE=TRANSMITTAL_MST.TRANS_TYPE_CODE 
                                LEFT JOIN DISTRIBUTION_LIST_MSTR ON TRANSMITTAL_MST.DISTRIBUTION_LIST_ID=DISTRIBUTION_LIST_MSTR.DIST_LIST_ID 
                                LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID 
                                LEFT JOIN ORDER_LCS OL ON OL.ORDER_ID = ORDER_MASTER.ORDER_ID AND OL.STATUS_CODE = TRANSMITTAL_MST.LCS_CODE
                                LEFT JOIN USER_MSTR UM1 ON UM1.LOGIN_NAME=TRANSMITTAL_MST.CREATED_BY
                                LEFT JOIN USER_MSTR UM2 ON UM2.LOGIN_NAME=TRANSMITTAL_MST.RELEASED_BY
                                LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE 
                                LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID
                                WHERE (TRANSMITTAL_MST.TRANS_ID = {0})) TRANSMITTAL_MASTER ";
                        break;
                    // {0} is the TRANS_ID. {1} is spliced in after OBJECT_TYPE in the
                    // custom-characteristics subquery, so it must be empty or start with a comma
                    // and column names; those columns reach the result through D.*. The first
                    // branch covers current detail rows (STATUS 0 and not an old revision). It
                    // prefers values stored in TRANS_DOC_DET and falls back to live DOC_INFO
                    // through ISNULL. The second branch covers released or old-revision rows. The
                    // whole union is sorted by SL_NO.
                    case 33:
                            // In the second branch the DOC_INFO alias is rebuilt from DOC_INFO,
                            // DOC_INFO_REV and DOC_INFO_VER. Version rows get their remaining
                            // fields by joining back to the first two tables on IDOC_ID and
                            // INT_REV_NO. Matching the detail row on IDOC_ID, INT_REV_NO and
                            // VERSION_NO picks the record as it was when sent. EXT_USER_RENO shows
                            // the user revision value when it is not empty, else REV_NO_VALUE.
                            // IS_CLIENT_COMMENT_ATTACHED is 1 when any COM association exists,
                            // else 0 through ISNULL.
                            sSQL = @"(SELECT								
								TRANS_DOC_DET.TRANS_ID, TRANS_DOC_DET.IDOC_ID,
                                ISNULL(TRANS_DOC_DET.INT_REV_NO,DOC_INFO.INT_REV_NO)INT_REV_NO, 
                                ISNULL(TRANS_DOC_DET.ORIGIN_TYPE,DOM.DESCR)ORIGIN_TYPE,
                                ISNULL(TRANS_DOC_DET.ORIGIN_NAME,ORIGIN.ORIGIN_NAME)ORIGIN_NAME,  
                                ISNULL(TRANS_DOC_DET.INT_APPR_STATUS_CODE,DOC_INFO.INT_APPR_STATUS_CODE)INT_APPR_STATUS_CODE,
                                ISNULL(TRANS_DOC_DET.SHEET_NO,DOC_INFO.SHEET_NO)SHEET_NO,
                                ISNULL(TRANS_DOC_DET.SHEET_SIZE,DOC_INFO.SHEET_SIZE)SHEET_SIZE,
                                ISNULL(TRANS_DOC_DET.NO_OF_SHEETS,DOC_INFO.NO_OF_SHEETS)NO_OF_SHEETS,
                                ISNULL(TRANS_DOC_DET.APR_REQ_CODE,DOC_INFO.APR_REQ_CODE)APR_REQ_CODE,
                                ISNULL(TRANS_DOC_DET.REV_NO_VALUE,DOC_INFO.REV_NO_VALUE)REV_NO_VALUE, 
                                ISNULL(TRANS_DOC_DET.DOC_DESCRIPTION,DOC_INFO.DOC_DESCRIPTION)DOC_DESCRIPTION, 
                                ISNULL(TRANS_DOC_DET.CLIENT_DOC_NO,DOC_INFO.CLIENT_DOC_NO)CLIENT_DOC_NO, 
                                ISNULL(TRANS_DOC_DET.VENDOR_DOC_NO,DOC_INFO.VENDOR_DOC_NO)VENDOR_DOC_NO,
                                ISNULL(TRANS_DOC_DET.DOC_NO,DOC_INFO.DOC_NO)DOC_NO,
                                ISNULL(TRANS_DOC_DET.VERSION_NO,DOC_INFO.VERSION_NO)VERSION_NO,
                                ISNULL(TRANS_DOC_DET.USER_REV_NO_STATUS,0) AS USER_REV_NO_STATUS,
                                ISNULL(TRANS_DOC_DET.DOC_STATUS,DOC_INFO.DOC_STATUS) AS DOC_STATUS,
                                ISM.INTR_STAT_DESC,
                                CASE WHEN ISNULL(DOC_INFO.USER_REV_NO_VALUE,'')='' THEN DOC_INFO.REV_NO_VALUE ELSE DOC_INFO.USER_REV_NO_VALUE END AS EXT_USER_RENO,
                                CASE ISNULL( TRANS_DOC_DET.USER_REV_NO_VALUE,'')WHEN '' THEN ISNULL(TRANS_DOC_DET.REV_NO_VALUE,DOC_INFO.REV_NO_VALUE)
                                ELSE TRANS_DOC_DET.USER_REV_NO_VALUE END AS USER_REV_NO_VALUE,
                                TRANS_DOC_DET.USER_REV_NO_INDEX,
                                CASE WHEN ISNULL(TRANS_DOC_DET.USER_REV_SERIES_ID,'')='' THEN ISNULL(DOC_INFO.USER_REV_SERIES_ID,DOC_INFO.REV_SERIES_ID) ELSE TRANS_DOC_DET.USER_REV_SERIES_ID END AS USER_REV_SERIES_ID,
                                DOC_INFO.EXT_AGENCY_TRN_NO,DOC_INFO.EXT_AGENCY_TRN_RCPT_DATE,TRANS_DOC_DET.COPIES, 
                                TRANS_DOC_DET.PRINT_SIZE,TRANS_DOC_DET.REMARKS, TRANS_DOC_DET.LAST_EDITED_BY, UM1.USER_NAME AS LAST_EDITED_BY_USER,TRANS_DOC_DET.LAST_EDITED_ON, 
                                TRANS_DOC_DET.OVERRIDEN_BY,  TRANS_DOC_DET.QUEUE_ID,(SELECT DOC_SIZE_MSTR.SHT_DESC FROM DOC_SIZE_MSTR 
                                WHERE DOC_SIZE_MSTR.SHT_SIZE = TRANS_DOC_DET.PRINT_SIZE)AS PRINT_DESC,(SELECT DOC_SIZE_MSTR.SHT_DESC FROM 
                                DOC_SIZE_MSTR WHERE DOC_SIZE_MSTR.SHT_SIZE =ISNULL(TRANS_DOC_DET.SHEET_SIZE,DOC_INFO.SHEET_SIZE))AS SHEET_DESC,DOC_INFO.FILE_ID,FILE_INDEX.ORIGINAL_F_NAME,FILE_INDEX.FILE_SIZE_B,
                                GENEALOGY.GENEALOGY_STRING, TRANS_DOC_DET.ROUTE_ON_RELEASE,TRANS_DOC_DET.SL_NO,TRANS_DOC_DET.EXPECTED_RCPT_DATE,  
                                TRANS_DOC_DET.EXPECTED_RECEIVE_BACK_DATE,TRANS_DOC_DET.PREV_REV_NO_VALUE,TRANS_DOC_DET.PREV_CLIENT_APPROVAL_STATUS_CODE, DOC_INFO.ORDER_ID ,
                                ISNULL(( SELECT TOP 1 1 FROM DOC_INFO_ASSO WHERE LINK_OBJECT_ID =DOC_INFO.IDOC_ID AND ASSOCIATION_TYPE = " + (int)CEnumerator.AssoDocType.COM + @"),0)AS IS_CLIENT_COMMENT_ATTACHED,
                                DOC_INFO.APP_STAT_CODE,
                                TM_PRE.TRANS_REF_NO PREV_TRANS_REF_NO,PGM.GROUP_DESC,ORDER_SYSTEM.SYSTEM_CODE AS GROUP_CODE,
                                (SELECT  CASE  DOC_INFO.DOC_ORIGIN_TYPE   
                                WHEN 0 THEN (SELECT NAME  FROM CUSTOMER_MSTR WHERE CUSTOMER_CODE = DOC_INFO.DOC_ORIGIN) 
                                WHEN 1  THEN (SELECT VENDOR_NAME   FROM VENDOR_HDR_MST WHERE VENDOR_CODE = DOC_INFO.DOC_ORIGIN) 
                                WHEN 2  THEN (SELECT OTHER_UNIT_NAME    FROM OTHUNIT_HDR_MSTR WHERE OTHER_UNIT_CODE =        DOC_INFO.DOC_ORIGIN) 
                                WHEN 3  THEN (SELECT DISPLN_NAME    FROM DISCIPLINE_MSTR  WHERE DISPLN_CODE = DOC_INFO.DOC_ORIGIN) 
                                END )AS ORGIN_NAME_CODE,DOM1.DESCR AS DOC_ORGIN_CODE,
                                D.*
                                FROM TRANS_DOC_DET 
                                INNER JOIN DOC_INFO ON  TRANS_DOC_DET.IDOC_ID = DOC_INFO.IDOC_ID 
                                INNER JOIN FILE_INDEX ON DOC_INFO.FILE_ID = FILE_INDEX.FILE_ID  
                                INNER JOIN  GENEALOGY ON DOC_INFO.GENO_KEY = GENEALOGY.GENO_KEY  
                                LEFT JOIN TRANS_QUEUE ON TRANS_DOC_DET.QUEUE_ID = TRANS_QUEUE.QUEUE_ID
                                LEFT JOIN USER_MSTR UM1 ON UM1.LOGIN_NAME=TRANS_DOC_DET.LAST_EDITED_BY
                                LEFT JOIN WBS_DETAILS ON TRANS_QUEUE.OBJECT_ID = WBS_DETAILS.TASK_ID AND TRANS_QUEUE.OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.DRW, CEnumerator.Modules.TOM) + @"'
                                LEFT JOIN ORIGIN ON WBS_DETAILS.DOC_ORGIN_CODE = ORIGIN.ORIGIN AND  WBS_DETAILS.ORGIN_NAME_CODE = ORIGIN.ORIGIN_CODE 
                                LEFT JOIN DOC_ORG_MSTR DOM ON WBS_DETAILS.DOC_ORGIN_CODE = DOM.ID
                                LEFT JOIN DOC_ORG_MSTR DOM1 ON DOC_INFO.DOC_ORIGIN_TYPE = DOM1.ID
                                LEFT JOIN ORDER_SYSTEM ON ORDER_SYSTEM.ORD_SYS_ID =  DOC_INFO.SYSTEM_ID AND ORDER_SYSTEM.ORDER_ID = DOC_INFO.ORDER_ID
                                LEFT JOIN PART_GROUP_MSTR PGM ON PGM.GROUP_CODE=ORDER_SYSTEM.SYSTEM_CODE  
                                LEFT JOIN ( SELECT OBJECT_ID,OBJECT_REV_NO,OBJECT_TYPE {1} FROM CUSTOM_DOC_CHAR_DETAILS
                                            UNION  
                                            SELECT OBJECT_ID,OBJECT_REV_NO,OBJECT_TYPE {1} FROM CUSTOM_DOC_CHAR_DETAILS_REV) D 
                                            ON  D.OBJECT_ID = TRANS_DOC_DET.IDOC_ID AND D.OBJECT_REV_NO = ISNULL(TRANS_DOC_DET.INT_REV_NO,DOC_INFO.INT_REV_NO)
                                LEFT JOIN INT_STAT_MSTR ISM ON ISM.INTR_STAT_CODE = ISNULL(TRANS_DOC_DET.INT_APPR_STATUS_CODE,DOC_INFO.INT_APPR_STATUS_CODE)
                                LEFT JOIN TRANSMITTAL_MST TM_PRE ON TM_PRE.TRANS_ID = DOC_INFO.PREV_TRANS_ID
                                WHERE TRANS_DOC_DET.TRANS_ID = {0} AND (TRANS_DOC_DET.STATUS = 0 AND TRANS_DOC_DET.IS_OLD_REVISION = 0)
								UNION ALL
								SELECT 
								TRANS_DOC_DET.TRANS_ID, TRANS_DOC_DET.IDOC_ID,
                                TRANS_DOC_DET.INT_REV_NO, 
                                DOM.DESCR ORIGIN_TYPE,
                                ORIGIN.ORIGIN_NAME,
                                TRANS_DOC_DET.INT_APPR_STATUS_CODE,
                                TRANS_DOC_DET.SHEET_NO,
                                TRANS_DOC_DET.SHEET_SIZE,
                                TRANS_DOC_DET.NO_OF_SHEETS,
                                TRANS_DOC_DET.APR_REQ_CODE,
                                TRANS_DOC_DET.REV_NO_VALUE,
                                TRANS_DOC_DET.DOC_DESCRIPTION,
                                ISNULL(TRANS_DOC_DET.CLIENT_DOC_NO,DOC_INFO.CLIENT_DOC_NO)CLIENT_DOC_NO, 
                                ISNULL(TRANS_DOC_DET.VENDOR_DOC_NO,DOC_INFO.VENDOR_DOC_NO)VENDOR_DOC_NO,
                                TRANS_DOC_DET.DOC_NO,
                                TRANS_DOC_DET.VERSION_NO,
                                ISNULL(TRANS_DOC_DET.USER_REV_NO_STATUS,0) AS USER_REV_NO_STATUS,
                                TRANS_DOC_DET.DOC_STATUS,                                
                                ISM.INTR_STAT_DESC,
                                CASE WHEN ISNULL(DOC_INFO.USER_REV_NO_VALUE,'')='' THEN DOC_INFO.REV_NO_VALUE ELSE DOC_INFO.USER_REV_NO_VALUE END AS EXT_USER_RENO,
                                CASE ISNULL( TRANS_DOC_DET.USER_REV_NO_VALUE,'')WHEN '' THEN ISNULL(TRANS_DOC_DET.REV_NO_VALUE,DOC_INFO.REV_NO_VALUE)
                                ELSE TRANS_DOC_DET.USER_REV_NO_VALUE END AS USER_REV_NO_VALUE,
                                TRANS_DOC_DET.USER_REV_NO_INDEX,
                                CASE WHEN ISNULL(TRANS_DOC_DET.USER_REV_SERIES_ID,'')='' THEN ISNULL(DOC_INFO.USER_REV_SERIES_ID,DOC_INFO.REV_SERIES_ID) ELSE TRANS_DOC_DET.USER_REV_SERIES_ID END AS USER_REV_SERIES_ID,
                                DOC_INFO.EXT_AGENCY_TRN_NO,DOC_INFO.EXT_AGENCY_TRN_RCPT_DATE,TRANS_DOC_DET.COPIES, 
                                TRANS_DOC_DET.PRINT_SIZE,TRANS_DOC_DET.REMARKS, TRANS_DOC_DET.LAST_EDITED_BY, UM1.USER_NAME AS LAST_EDITED_BY_USER,TRANS_DOC_DET.LAST_EDITED_ON, 
                                TRANS_DOC_DET.OVERRIDEN_BY,  TRANS_DOC_DET.QUEUE_ID,(SELECT DOC_SIZE_MSTR.SHT_DESC FROM DOC_SIZE_MSTR 
                                WHERE DOC_SIZE_MSTR.SHT_SIZE = TRANS_DOC_DET.PRINT_SIZE)AS PRINT_DESC,(SELECT DOC_SIZE_MSTR.SHT_DESC FROM 
                                DOC_SIZE_MSTR WHERE DOC_SIZE_MSTR.SHT_SIZE = TRANS_DOC_DET.SHEET_SIZE)AS SHEET_DESC,DOC_INFO.FILE_ID,FILE_INDEX.ORIGINAL_F_NAME,FILE_INDEX.FILE_SIZE_B,
                                GENEALOGY.GENEALOGY_STRING, TRANS_DOC_DET.ROUTE_ON_RELEASE,TRANS_DOC_DET.SL_NO,TRANS_DOC_DET.EXPECTED_RCPT_DATE,  
                                TRANS_DOC_DET.EXPECTED_RECEIVE_BACK_DATE,TRANS_DOC_DET.PREV_REV_NO_VALUE,TRANS_DOC_DET.PREV_CLIENT_APPROVAL_STATUS_CODE, DOC_INFO.ORDER_ID ,
                                ISNULL(( SELECT TOP 1 1 FROM DOC_INFO_ASSO WHERE LINK_OBJECT_ID =DOC_INFO.IDOC_ID AND ASSOCIATION_TYPE = " + (int)CEnumerator.AssoDocType.COM + @"),0)AS IS_CLIENT_COMMENT_ATTACHED,
                                DOC_INFO.APP_STAT_CODE,
                                DOC_INFO.PREV_TRANS_REF_NO,PGM.GROUP_DESC,ORDER_SYSTEM.SYSTEM_CODE AS GROUP_CODE, 
                               (SELECT  CASE  DOC_INFO.DOC_ORIGIN_TYPE 
                                WHEN 0 THEN (SELECT NAME  FROM CUSTOMER_MSTR WHERE CUSTOMER_CODE = DOC_INFO.DOC_ORIGIN) 
                                WHEN 1  THEN (SELECT VENDOR_NAME   FROM VENDOR_HDR_MST WHERE VENDOR_CODE = DOC_INFO.DOC_ORIGIN) 
                                WHEN 2  THEN (SELECT OTHER_UNIT_NAME    FROM OTHUNIT_HDR_MSTR WHERE OTHER_UNIT_CODE = DOC_INFO.DOC_ORIGIN) 
                                WHEN 3  THEN (SELECT DISPLN_NAME    FROM DISCIPLINE_MSTR  WHERE DISPLN_CODE = DOC_INFO.DOC_ORIGIN) 
                                END )AS ORGIN_NAME_CODE,DOM1.CODE AS DOC_ORGIN_CODE,
                                D.*
                                FROM TRANS_DOC_DET 
                                INNER JOIN
								(
												SELECT	DI.IDOC_ID,DI.INT_REV_NO,DI.VERSION_NO,DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE
														,DI.USER_REV_SERIES_ID,DI.REV_SERIES_ID,DI.EXT_AGENCY_TRN_NO,DI.EXT_AGENCY_TRN_RCPT_DATE,DI.FILE_ID
														,DI.ORDER_ID ,DI.APP_STAT_CODE,DI.GENO_KEY,DI.INT_APPR_STATUS_CODE,TM_PRE1.TRANS_REF_NO PREV_TRANS_REF_NO
			                                            ,DI.SYSTEM_ID,DI.DOC_ORIGIN_TYPE,DI.DOC_ORIGIN,DI.CLIENT_DOC_NO,DI.VENDOR_DOC_NO
												FROM	DOC_INFO DI 
                                                        LEFT JOIN TRANSMITTAL_MST TM_PRE1 ON TM_PRE1.TRANS_ID = DI.PREV_TRANS_ID
												UNION ALL
												SELECT	DIR.IDOC_ID,DIR.INT_REV_NO,DIR.VERSION_NO,DIR.USER_REV_NO_VALUE,DIR.REV_NO_VALUE
														,DIR.USER_REV_SERIES_ID,DIR.REV_SERIES_ID,DIR.EXT_AGENCY_TRN_NO,DIR.EXT_AGENCY_TRN_RCPT_DATE,DIR.FILE_ID
														,DIR.ORDER_ID ,DIR.APP_STAT_CODE,DIR.GENO_KEY,DIR.INT_APPR_STATUS_CODE,TM_PRE2.TRANS_REF_NO PREV_TRANS_REF_NO,
			                                             DIR.SYSTEM_ID,DIR.DOC_ORIGIN_TYPE,DIR.DOC_ORIGIN,DIR.CLIENT_DOC_NO,DIR.VENDOR_DOC_NO   
												FROM	DOC_INFO_REV DIR
                                                        LEFT JOIN TRANSMITTAL_MST TM_PRE2 ON TM_PRE2.TRANS_ID = DIR.PREV_TRANS_ID
												UNION ALL
												SELECT	DIV.IDOC_ID,DIV.INT_REV_NO,DIV.VERSION_NO,D.USER_REV_NO_VALUE,D.REV_NO_VALUE
														,D.USER_REV_SERIES_ID,D.REV_SERIES_ID,D.EXT_AGENCY_TRN_NO,D.EXT_AGENCY_TRN_RCPT_DATE,DIV.FILE_ID
														,D.ORDER_ID ,D.APP_STAT_CODE,D.GENO_KEY,D.INT_APPR_STATUS_CODE,D.PREV_TRANS_REF_NO,
			                                             D.SYSTEM_ID,D.DOC_ORIGIN_TYPE,D.DOC_ORIGIN,D.CLIENT_DOC_NO,D.VENDOR_DOC_NO  
												FROM	DOC_INFO_VER DIV
												INNER JOIN
														(
															SELECT	DI.IDOC_ID,DI.INT_REV_NO,DI.VERSION_NO,DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE
																	,DI.USER_REV_SERIES_ID,DI.REV_SERIES_ID,DI.EXT_AGENCY_TRN_NO,DI.EXT_AGENCY_TRN_RCPT_DATE,DI.FILE_ID
																	,DI.ORDER_ID ,DI.APP_STAT_CODE,DI.GENO_KEY,DI.INT_APPR_STATUS_CODE,TM_PRE3.TRANS_REF_NO PREV_TRANS_REF_NO
			                                                        ,DI.SYSTEM_ID,DI.DOC_ORIGIN_TYPE,DI.DOC_ORIGIN,DI.CLIENT_DOC_NO,DI.VENDOR_DOC_NO
															FROM	DOC_INFO DI 
                                                                    LEFT JOIN TRANSMITTAL_MST TM_PRE3 ON TM_PRE3.TRANS_ID = DI.PREV_TRANS_ID 
															UNION ALL
															SELECT	DIR.IDOC_ID,DIR.INT_REV_NO,DIR.VERSION_NO,DIR.USER_REV_NO_VALUE,DIR.REV_NO_VALUE
																	,DIR.USER_REV_SERIES_ID,DIR.REV_SERIES_ID,DIR.EXT_AGENCY_TRN_NO,DIR.EXT_AGENCY_TRN_RCPT_DATE,DIR.FILE_ID
																	,DIR.ORDER_ID ,DIR.APP_STAT_CODE,DIR.GENO_KEY,DIR.INT_APPR_STATUS_CODE,TM_PRE4.TRANS_REF_NO PREV_TRANS_REF_NO,
			                                                         DIR.SYSTEM_ID,DIR.DOC_ORIGIN_TYPE,DIR.DOC_ORIGIN,DIR.CLIENT_DOC_NO,DIR.VENDOR_DOC_NO  
															FROM	DOC_INFO_REV DIR
                                                                    LEFT JOIN TRANSMITTAL_MST TM_PRE4 ON TM_PRE4.TRANS_ID = DIR.PREV_TRANS_ID
														)	D ON D.IDOC_ID = DIV.IDOC_ID AND D.INT_REV_NO = DIV.INT_REV_NO
											)DOC_INFO ON  TRANS_DOC_DET.IDOC_ID = DOC_INFO.IDOC_ID AND TRANS_DOC_DET.INT_REV_NO = DOC_INFO.INT_REV_NO AND TRANS_DOC_DET.VERSION_NO = DOC_INFO.VERSION_NO
                                INNER JOIN FILE_INDEX ON DOC_INFO.FILE_ID = FILE_INDEX.FILE_ID  
                                INNER JOIN  GENEALOGY ON DOC_INFO.GENO_KEY = GENEALOGY.GENO_KEY  
                                LEFT JOIN TRANS_QUEUE ON TRANS_DOC_DET.QUEUE_ID = TRANS_QUEUE.QUEUE_ID
                                LEFT JOIN USER_MSTR UM1 ON UM1.LOGIN_NAME=TRANS_DOC_DET.LAST_EDITED_BY
                                LEFT JOIN WBS_DETAILS ON TRANS_QUEUE.OBJECT_ID = WBS_DETAILS.TASK_ID AND TRANS_QUEUE.OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.DRW, CEnumerator.Modules.TOM) + @"'
                                LEFT JOIN ORIGIN ON WBS_DETAILS.DOC_ORGIN_CODE = ORIGIN.ORIGIN AND  WBS_DETAILS.ORGIN_NAME_CODE = ORIGIN.ORIGIN_CODE 
                                LEFT JOIN DOC_ORG_MSTR DOM ON WBS_DETAILS.DOC_ORGIN_CODE = DOM.ID 
                                LEFT JOIN DOC_ORG_MSTR DOM1 ON DOC_INFO.DOC_ORIGIN_TYPE = DOM1.ID
                                LEFT JOIN ORDER_SYSTEM ON ORDER_SYSTEM.ORD_SYS_ID =  DOC_INFO.SYSTEM_ID AND ORDER_SYSTEM.ORDER_ID = DOC_INFO.ORDER_ID
                                LEFT JOIN PART_GROUP_MSTR PGM ON PGM.GROUP_CODE=ORDER_SYSTEM.SYSTEM_CODE 
                                LEFT JOIN ( SELECT OBJECT_ID,OBJECT_REV_NO,OBJECT_TYPE {1} FROM CUSTOM_DOC_CHAR_DETAILS
                                            UNION  
                                            SELECT OBJECT_ID,OBJECT_REV_NO,OBJECT_TYPE {1} FROM CUSTOM_DOC_CHAR_DETAILS_REV) D 
                                            ON  D.OBJECT_ID = TRANS_DOC_DET.IDOC_ID AND D.OBJECT_REV_NO = ISNULL(TRANS_DOC_DET.INT_REV_NO,DOC_INFO.INT_REV_NO)
                                LEFT JOIN INT_STAT_MSTR ISM ON ISM.INTR_STAT_CODE = ISNULL(TRANS_DOC_DET.INT_APPR_STATUS_CODE,DOC_INFO.INT_APPR_STATUS_CODE)
                                WHERE TRANS_DOC_DET.TRANS_ID = {0} AND (TRANS_DOC_DET.STATUS = 1 OR TRANS_DOC_DET.IS_OLD_REVISION = 1)
                                )ORDER BY SL_NO";
                        break;
                    // {0} is the TRANS_ID. The inner join returns no row when REPORT_FILE_ID is
                    // NULL or has no FILE_INDEX entry, so an empty result means there is no report
                    // file. The report's ID is returned as FILE_ID.
                    case 34:
                        //To get the Report File Id From the Transmittal Master ID 
                        sSQL = @"SELECT FILE_INDEX.ORIGINAL_F_NAME,TRANSMITTAL_MST.TRANS_ID,TRANSMITTAL_MST.REPORT_FILE_ID AS FILE_ID 
                                FROM TRANSMITTAL_MST  
                                INNER JOIN FILE_INDEX ON TRANSMITTAL_MST.REPORT_FILE_ID = FILE_INDEX.FILE_ID 
                                WHERE TRANSMITTAL_MST.TRANS_ID = {0}";
                        break;
                    // {0} is the TRANS_ID. The inner join drops attachment rows whose file has no
                    // FILE_INDEX entry.
                    case 35:
                        // To get the Transmittal attachment file details for the Transmittal
                        sSQL = @"SELECT TA.TRANS_ID,TA.FILE_ID,TA.DESCRIPTION,FI.ORIGINAL_F_NAME, FI.FILE_UPLOADED_ON FROM TRANSMITTAL_ATTACHMENT TA
                                INNER JOIN FILE_INDEX FI ON TA.FILE_ID=FI.FILE_ID WHERE TA.TRANS_ID = {0} ";
                        break;
                    // {0} is the TRANS_ID, and rows come in SL_NO order. A recipient with no
                    // matching USER_MSTR login shows its raw USER_ID as the name and 0 in the user
                    // flag column. A matched recipient shows USER_NAME and 1. Case 86 returns the
                    // same columns without the ordering.
                    case 36:
                        //To get the resource for the transmittal 
                        sSQL = @"SELECT     TTC.TRANS_ID,TTC.USER_ID,ISNULL(UM.USER_NAME,TTC.USER_ID) AS USER_ID_USER,TTC.TO_CC_DL,TTC.NO_OF_COPIES,ISNULL(UM.USER_NAME,TTC.USER_ID) AS USER_NAME
                                            , CASE WHEN ISNULL(UM .LOGIN_NAME,'') ='' THEN 0 ELSE 1 END AS IS_WRENCH_USER 
                                FROM        TRANS_TO_CC_DL_DET TTC 
                                LEFT JOIN   USER_MSTR UM ON UM.LOGIN_NAME=TTC.USER_ID 
                                WHERE       TRANS_ID= {0}  ORDER BY SL_NO ASC";
                        break;
                    // {0} is the IDOC_ID and {1} the internal revision. Draft and DISTRIBUTION
                    // transmittals are excluded. Rows come newest release first; a NULL
                    // RELEASED_ON sorts last because SQL Server treats NULL as the lowest value.
                    case 37:
                        sSQL = @"SELECT TM.TRANS_ID,TM.TRANS_STATUS FROM TRANS_DOC_DET TDD 
                                INNER JOIN TRANSMITTAL_MST TM ON TDD.TRANS_ID = TM.TRANS_ID 
                                WHERE TM.TRANS_CATEGORY <> " + (int)CEnumerator.TransCategory.DISTRIBUTION + @" AND TDD.IDOC_ID = {0} 
                                AND TDD.INT_REV_NO = {1} AND TM.TRANS_STATUS <>" + (int)CEnumerator.TransStatus.DRAFT + " ORDER BY RELEASED_ON DESC";
                        break;
                    // {0} is a comma-separated IDOC_ID list and {1} the TRANS_ID. Returns the
                    // revision stored for each listed document in that transmittal; a listed
                    // document the transmittal does not hold gets no row.
                    case 38:
                        //To get the other Level Tran Details
                        sSQL = "SELECT IDOC_ID,INT_REV_NO,USER_REV_NO_VALUE FROM TRANS_DOC_DET WHERE IDOC_ID IN({0}) AND TRANS_ID={1}";
                        break;
                    // {0} comes back as a constant PROCESS_ID column, {1} is a comma-separated
                    // IDOC_ID list used twice, and {2} is the TRANS_ID. The inner query collects
                    // the queue entries of the listed documents in that transmittal. The outer
                    // query returns every other document that shares one of those entries, in any
                    // transmittal. Example: if documents 5 and 6 share an entry and {1} is 5, the
                    // result holds 6.
                    case 39:
                        sSQL = @"SELECT {0} AS PROCESS_ID,IDOC_ID FROM TRANS_DOC_DET WHERE QUEUE_ID IN(SELECT DISTINCT TD.QUEUE_ID FROM  TRANS_DOC_DET TD 
                            INNER JOIN TRANS_QUEUE TQ ON TD.QUEUE_ID=TQ.QUEUE_ID WHERE IDOC_ID IN({1}) and TRANS_ID={2})
                            AND IDOC_ID NOT IN({1})";
                        break;
                    // The lookup key is the report file, not the transmittal: {0} is a FILE_ID. A
                    // transmittal without a matching project returns no row because the join is
                    // inner.
                    case 40:
                        //To get the order details
                        sSQL = @"SELECT OM.BLOCK_MANUAL_REPLICATION FROM TRANSMITTAL_MST TM INNER JOIN ORDER_MASTER OM
                            ON OM.ORDER_ID = TM.PROJECT_ID WHERE TM.REPORT_FILE_ID = {0}";
                        break;
                    // The left join keeps the transmittal when its type code has no
                    // TRANSMITTAL_TYPE_MSTR entry, returning one NULL TEMPLATE_ID instead of no
                    // row.
                    case 41:
                        //To get the Transmittal Template
                        sSQL = @"SELECT TTM.TEMPLATE_ID FROM TRANSMITTAL_MST TM LEFT JOIN TRANSMITTAL_TYPE_MSTR TTM ON TM.TRANS_TYPE_CODE=TTM.TRANS_CODE
                               WHERE TRANS_ID = {0}";
                        break;
                    // {0} is the TRANS_ID; returns one row per distribution option saved for the
                    // transmittal. Case 69 merges these rows with the per-file options, and
                    // deletes 2011 and 2013 remove them.
                    case 42:
                        sSQL = "SELECT TRANS_ID, TRANS_TYPE_CODE, DOC_TYPE, NEED_REF_DOC  FROM DISTRIBUTION_OPTION_TRANSMITTAL WHERE TRANS_ID = {0}";
                        break;
                    // Unlike case 41 the join is inner, so an unknown type code gives no row.
                    // PROJECT_ID is returned under the name ORDER_ID.
                    case 43:
                        //To get the Transmittal Template
                        sSQL = @"SELECT TTM.TRANS_TYPE_ID,TM.PROJECT_ID AS ORDER_ID FROM TRANSMITTAL_MST  TM INNER JOIN TRANSMITTAL_TYPE_MSTR TTM
                                ON TM.TRANS_TYPE_CODE = TTM.TRANS_CODE WHERE TM.TRANS_ID = {0}";
                        break;
                    // {0} is a comma-separated IDOC_ID list. For each document, CROSS APPLY picks
                    // one transmittal: the latest RELEASED_ON, or CREATED_ON when it is
                    // unreleased, with ties going to the higher TRANS_ID. A document in no
                    // transmittal drops out. Example: released at 10:00 in 12 and a draft created
                    // at 11:00 in 15 gives 15.
                    case 44:
                        //To get the Trans ID of Document
                        sSQL = @"SELECT DI.IDOC_ID,DD.TRANS_ID,dd.RELEASED_ON FROM DOC_INFO DI CROSS APPLY
                                (SELECT TOP 1 TDD.IDOC_ID, TDD.TRANS_ID,tm.RELEASED_ON FROM TRANS_DOC_DET TDD 
                                INNER JOIN TRANSMITTAL_MST TM ON TDD.TRANS_ID = TM.TRANS_ID
                                WHERE TDD.IDOC_ID=DI.IDOC_ID 
                                ORDER BY ISNULL(TM.RELEASED_ON,TM.CREATED_ON) DESC,TDD.TRANS_ID DESC)DD WHERE  DI.IDOC_ID IN ({0})";
                        break;
                    // {0} is the QUEUE_ID. The first branch returns the users the routing history
                    // sent to directly. The second returns every login on the resource list of the
                    // stage sent to. Both branches keep only history rows of the To sub-type and
                    // only enabled users, and UNION removes a login found by both.
                    case 45:
                        //Get Resource Details之 block Email of User by Team Edit/Add/Ren 
                        sSQL = @"SELECT DISTINCT SENT_TO_STAGE_ID STAGE_ID,SENT_TO LOGIN_NAME, TQ.ROUTING_ID AS ROUTING_ID 
                                FROM  TRANS_QUEUE TQ 
                                INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON TQ.RUN_ID = WRRH.RUN_ID AND TQ.ROUTING_ID = WRRH.FROM_ROUTING_ID AND WRRH.ROUTE_SUB_TYPE = " + (int)CEnumerator.ResourceType.To + @"
                                INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = WRRH.SENT_TO AND UM.USERDISABLED = 0 
                                WHERE TQ.QUEUE_ID = {0}
                                UNION 
                                SELECT DISTINCT SENT_TO_STAGE_ID STAGE_ID,WRSRL.LOGIN_NAME, TQ.ROUTING_ID AS ROUTING_ID 
                                FROM  TRANS_QUEUE TQ 
                                INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON TQ.RUN_ID = WRRH.RUN_ID AND TQ.ROUTING_ID = WRRH.FROM_ROUTING_ID AND WRRH.ROUTE_SUB_TYPE = " + (int)CEnumerator.ResourceType.To + @"
                                INNER JOIN WF_RUN_STAGE_RES_LIST WRSRL ON WRSRL.RUN_ID = WRRH.RUN_ID AND WRSRL.STAGE_ID = WRRH.SENT_TO_STAGE_ID
                                INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = WRSRL.LOGIN_NAME AND UM.USERDISABLED = 0 
                                WHERE TQ.QUEUE_ID = {0}";
                        break;
                    // {0} is the QUEUE_ID, and only stages in CURRENT status are read. The
                    // routing-history join uses ROUTING_ID alone and adds FROM_ROUTING_ID, so one
                    // current stage can appear once per history row. DISTINCT removes only exact
                    // repeats.
                    case 46:
                        //To get the current wf run details to release 
                        sSQL = @"SELECT DISTINCT WRSS.RUN_ID,WRSS.ROUTING_ID,WR.OBJECT_ID,WR.OBJECT_TYPE,WRSS.STAGE_ID, WRRH.FROM_ROUTING_ID FROM TRANS_QUEUE TQ 
                                INNER JOIN WF_RUN WR ON TQ.RUN_ID = WR.RUN_ID
                                INNER JOIN WF_RUN_STAGE_STATUS WRSS ON TQ.RUN_ID = WRSS.RUN_ID
                                INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON WRSS.ROUTING_ID = WRRH.ROUTING_ID
                                WHERE QUEUE_ID = {0} AND WRSS.STATUS = " + (int)CEnumerator.StageStatus.CURRENT;
                        break;
                    // {0} is the TRANS_ID. A transmittal with PROJECT_ID above 0 takes the flag
                    // from its project type row; otherwise it uses the global type master, with
                    // NULL PROJECT_ID counted as 0. When the chosen left join finds no row, the
                    // flag comes back NULL.
                    case 47:
                        //To get the transmittal report conversion flag from transmittal master 
                        sSQL = @"SELECT	CASE WHEN ISNULL(TM.PROJECT_ID,0)>0 THEN OTT.CONVERT_RPT_TO_PDF ELSE TTM.IS_CONVERT_RPT_TO_PDF END CONVERT_RPT_TO_PDF 
                                FROM	TRANSMITTAL_MST TM
		                                LEFT JOIN	ORDER_TRANSMITTAL_TYPES OTT 
			                                   ON	OTT.ORDER_ID = TM.PROJECT_ID AND OTT.TRANS_TYPE_CODE = TM.TRANS_TYPE_CODE
		                                LEFT JOIN	TRANSMITTAL_TYPE_MSTR TTM 
			                                   ON	TTM.TRANS_CODE = TM.TRANS_TYPE_CODE
                                WHERE	TRANS_ID = {0}";
                        break;
                    // {0} is the TRANS_ID. Only detail rows whose queue entry is filed against a
                    // WBS task under the DRW code count. TRANS_DOC_COUNT counts the distinct
                    // documents of those rows, and TASK_DOC_COUNT counts the distinct documents
                    // linked to the same tasks. Example: a task with documents 1, 2 and 3, and a
                    // transmittal holding 1 and 2 through it, gives 2 and 3.
                    case 48:
                        //To get the document count 
                        sSQL = @"SELECT	COUNT(DISTINCT TDD.IDOC_ID) TRANS_DOC_COUNT, COUNT(DISTINCT WO.OBJECT_ID) TASK_DOC_COUNT   
                                FROM	TRANS_DOC_DET TDD
		                                INNER JOIN	TRANS_QUEUE TQ 
		                                ON			TDD.QUEUE_ID = TQ.QUEUE_ID AND TQ.OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.DRW, CEnumerator.Modules.TOM) + @"'
		                                INNER JOIN	WBS_OBJECTS WO 
		                                ON			WO.TASK_ID = TQ.OBJECT_ID AND WO.LINK_TYPE = " + (int)CEnumerator.Objects.DOC + @" 
                                                    AND WO.OBJECT_TYPE = " + (int)CEnumerator.Objects.DOC + @"
                                WHERE TRANS_ID = {0}";
                        break;
                    // {0} is the TRANS_ID; lists acknowledgement attachments with their original
                    // file names. Delete 2006 removes all of them and 2010 removes one file.
                    case 49:
                        sSQL = @"SELECT TRANS_ID, ACK_FILE_ID, ACK_FILE_REMARKS, FI.ORIGINAL_F_NAME  
                                FROM TRANS_ACK_ATTACHMENT 
                                INNER JOIN FILE_INDEX FI 
                                ON FI.FILE_ID = TRANS_ACK_ATTACHMENT.ACK_FILE_ID 
                                WHERE TRANS_ACK_ATTACHMENT.TRANS_ID ={0}";
                        break;
                    // {0} is an object type code placed in quotes and {1} an object ID. The first
                    // branch finds DOCUMENT or MAIL transmittals through queue entries of that
                    // object. The second looks the ID up directly as an IDOC_ID, and its 1 = CASE
                    // test lets it return rows only when {0} is 'DOC'. Rows come newest release
                    // first.
                    case 50:
                        sSQL = @"SELECT TRANS_ID,TRANS_STATUS,TRANS_CATEGORY FROM(
                                                SELECT TM.TRANS_ID,TM.TRANS_STATUS,TRANS_CATEGORY,TM.RELEASED_ON FROM TRANSMITTAL_MST TM
                                                INNER JOIN TRANS_DOC_DET TD ON TM.TRANS_ID = TD.TRANS_ID
                                                INNER JOIN TRANS_QUEUE TQ ON TQ.QUEUE_ID = TD.QUEUE_ID WHERE TQ.OBJECT_TYPE = '{0}' AND TQ.OBJECT_ID = {1}  AND (TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.DOCUMENT + @" OR TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.MAIL + @") UNION 
                                                SELECT TM.TRANS_ID,TM.TRANS_STATUS,TRANS_CATEGORY,TM.RELEASED_ON FROM TRANSMITTAL_MST TM
                                                INNER JOIN TRANS_DOC_DET TD ON TM.TRANS_ID = TD.TRANS_ID
                                                WHERE   TD.IDOC_ID = {1} AND (TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.DOCUMENT + @" OR TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.MAIL + @") AND 1 = (SELECT CASE '{0}' WHEN 'DOC' THEN 1 ELSE 0 END))TRANS_INFO
                                                ORDER BY RELEASED_ON DESC";
                        break;
                    // Returns a row when the user {1}, placed in quotes, is a recipient of
                    // transmittal {0} with any TO_CC_DL code other than 2.
                    case 51:
                        //To get the TO user Details by "TransID" 
                        sSQL = @"SELECT USER_ID FROM TRANS_TO_CC_DL_DET  WHERE TO_CC_DL<>2 AND TRANS_ID={0} AND USER_ID='{1}'";
                        break;
                    // {0} is the IDOC_ID and {1} the TRANS_ID. Returns the transmittal status and
                    // queue ID for each detail row of that document in that transmittal.
                    case 52:
                        sSQL = @"SELECT TM.TRANS_STATUS, TDD.QUEUE_ID FROM TRANSMITTAL_MST TM INNER JOIN TRANS_DOC_DET TDD ON TDD.TRANS_ID = TM.TRANS_ID WHERE TDD.IDOC_ID = {0} AND TDD.TRANS_ID = {1}";
                        break;
                    // TRANS_STATUS > DRAFT relies on the numeric order of the status values: every
                    // status numbered above DRAFT counts. {0} is the IDOC_ID, and any revision
                    // matches.
                    case 53:
                        sSQL = @"SELECT IDOC_ID FROM TRANS_DOC_DET TDD
                                                INNER JOIN TRANSMITTAL_MST TM ON TDD.TRANS_ID = TM.TRANS_ID 
                                                WHERE TM.TRANS_STATUS > " + (int)CEnumerator.TransStatus.DRAFT + @" AND (TM.TRANS_CATEGORY =  " + (int)CEnumerator.TransCategory.DOCUMENT + @" OR TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.MAIL + ") AND IDOC_ID = {0}";
                        break;

                    // {0} is a login in quotes, {1} the IDOC_ID, {2} and {3} comma-separated lists
                    // of category and TO/CC codes, and {4} the version. CNT is 1 when login {0}
                    // received version {4} in a sent transmittal, or shares discipline and origin
                    // code (other than 'I') with such a recipient. The second branch applies the
                    // same test to the user who uploaded the document's file. The result is always
                    // one row.
                    case 54:
                        sSQL = @"IF EXISTS(SELECT 1 FROM TRANS_DOC_DET TDD
                                    INNER JOIN TRANSMITTAL_MST TM ON TDD.TRANS_ID = TM.TRANS_ID
                                    INNER JOIN TRANS_TO_CC_DL_DET TTCDD ON TM.TRANS_ID = TTCDD.TRANS_ID
                                    INNER JOIN USER_MSTR UM  ON TTCDD.USER_ID = UM.LOGIN_NAME
						            LEFT JOIN USER_MSTR UM1  ON UM1.DISPLN_CODE = UM.DISPLN_CODE AND UM1.ORIGIN_CODE = UM.ORIGIN_CODE AND UM1.ORIGIN_CODE <> 'I'
                                    WHERE 
                                    TDD.IDOC_ID = {1} AND 
                                    TM.TRANS_STATUS > " + (int)CEnumerator.TransMainStatus.DRAFT + @" AND TM.TRANS_CATEGORY IN({2}) AND TTCDD.TO_CC_DL IN ({3})
                                    AND ISNULL(UM1.LOGIN_NAME,UM.LOGIN_NAME) = '{0}' AND TDD.VERSION_NO = {4}
                                    UNION 
                                    SELECT 1 FROM DOC_INFO DI 
                                    INNER JOIN FILE_INDEX FI ON FI.FILE_ID = DI.FILE_ID
							        INNER JOIN USER_MSTR UM  ON FI.LOGIN_NAME = UM.LOGIN_NAME
							        LEFT JOIN USER_MSTR UM1  ON UM1.DISPLN_CODE = UM.DISPLN_CODE AND UM1.ORIGIN_CODE = UM.ORIGIN_CODE AND UM1.ORIGIN_CODE <> 'I'
							        WHERE IDOC_ID = {1} AND ISNULL(UM1.LOGIN_NAME,UM.LOGIN_NAME) = '{0}'
                                    )SELECT 1 CNT ELSE SELECT 0 CNT";
                        break;

                    // {0} is the IDOC_ID. CNT is 1 once the document sits in any DOCUMENT
                    // transmittal whose status is RELEASED or numbered higher, whatever the
                    // revision.
                    case 55:
                        sSQL = @" IF EXISTS(SELECT 1 FROM TRANS_DOC_DET TDD 
                                                INNER JOIN TRANSMITTAL_MST TM ON TDD.TRANS_ID = TM.TRANS_ID WHERE TDD.IDOC_ID = {0} AND TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.DOCUMENT + @" 
                                                AND TM.TRANS_STATUS >=" + (int)CEnumerator.TransMainStatus.RELEASED + @")SELECT 1 CNT ELSE SELECT 0 CNT ";

                        // TO INCLUDE THE RESTRICTIONS SINCE DOUMENT IS ATTACHEMHNT WITH RELEASED TRANSMITTAL MUST GENERATE A REF TRANS
                        break;

                    #region GetTransDocuments SCREEN(ALL/REV/DOC)

                    // {0} is the TRANS_ID. ALLOW stays 1 unless a row forbids multiple
                    // transmittals for the same document revision. That row is the project type
                    // row for PROJECT_ID or, when PROJECT_ID is NULL or not positive, the global
                    // type row. Both subqueries keep only rows whose flag is 0, so any hit returns
                    // 0. Example: a project type whose flag is NULL counts as allowing.
                    case 56:
                        sSQL = @"SELECT ISNULL (TRANS_RESTRICT.ALLOW, 1) AS ALLOW FROM TRANSMITTAL_MST TM 
                                                OUTER APPLY (
	                                                SELECT TOP 1 ALLOW FROM (
		                                                SELECT ISNULL (ALLOW_MULT_TRANS_FOR_SAME_DOC_REV, 1) AS ALLOW FROM ORDER_TRANSMITTAL_TYPES 
			                                                WHERE ISNULL(ALLOW_MULT_TRANS_FOR_SAME_DOC_REV, 1) = 0 AND ORDER_ID = TM.PROJECT_ID AND 
                                                                TRANS_TYPE_CODE = TM.TRANS_TYPE_CODE
		                                                UNION  
		                                                SELECT ISNULL (ALLOW_MULT_TRANS_FOR_SAME_DOC_REV, 1) AS ALLOW FROM TRANSMITTAL_TYPE_MSTR 
			                                                WHERE ISNULL(ALLOW_MULT_TRANS_FOR_SAME_DOC_REV, 1) = 0  AND TRANS_CODE = TM.TRANS_TYPE_CODE
									                                AND ISNULL(TM.PROJECT_ID, -1) <= 0
	                                                ) Q 
                                                ) TRANS_RESTRICT
                                                WHERE TM.TRANS_ID = {0}";
                        break;

                    // {0} is the IDOC_ID. {1}, {3}, {5}, {7} and {9} take comparison operators,
                    // each paired with a value: {2}, quoted {4}, {6}, quoted {8} and quoted {10}.
                    // {11} appends any further condition and may be empty. For a DRAFT transmittal
                    // the number, description, sheet and revision columns come from the current
                    // DOC_INFO revision; otherwise they come from the stored detail row. A NULL
                    // recipient from the left join fails any comparison on USER_ID, so a
                    // transmittal with no recipients never matches.
                    case 57:
                        //CHECK WHETHER DOC IS PRESENT IN ACTIVE TRANSMITTAL 
                        sSQL = @"SELECT DISTINCT TM.TRANS_ID, TRANS_TYPE_CODE, PROJECT_ID, TRANS_CATEGORY, TDD.IDOC_ID, 
						                CASE when TRANS_STATUS = " + (int)CEnumerator.TransMainStatus.DRAFT + @" then DI_REV.DOC_NO ELSE TDD.DOC_NO end AS DOC_NO, 
						                CASE when TRANS_STATUS = " + (int)CEnumerator.TransMainStatus.DRAFT + @" then DI_REV.DOC_DESCRIPTION ELSE TDD.DOC_DESCRIPTION end AS DOC_DESCRIPTION, 
						                CASE when TRANS_STATUS = " + (int)CEnumerator.TransMainStatus.DRAFT + @" then DI_REV.SHEET_NO ELSE TDD.SHEET_NO end AS SHEET_NO, 
						                CASE when TRANS_STATUS = " + (int)CEnumerator.TransMainStatus.DRAFT + @" then DI_REV.INT_REV_NO ELSE TDD.INT_REV_NO end AS INT_REV_NO,
						                CASE when TRANS_STATUS = " + (int)CEnumerator.TransMainStatus.DRAFT + @" then DI_REV.REV_NO_VALUE ELSE TDD.REV_NO_VALUE end AS REV_NO_VALUE,
						                ISNULL(TDD.VERSION_NO, DI_VER.VERSION_NO) AS VERSION_NO, ISNULL(TDD.USER_REV_NO_VALUE, ISNULL(DI_REV.USER_REV_NO_VALUE, DI_REV.REV_NO_VALUE)) AS USER_REV_NO_VALUE,
                        TM.TRANS_REF_NO, TRANS_STATUS
                        FROM TRANS_DOC_DET TDD
		                INNER JOIN TRANSMITTAL_MST TM ON TDD.TRANS_ID = TM.TRANS_ID
                        LEFT JOIN DOC_INFO DI_REV ON TDD.IDOC_ID = DI_REV.IDOC_ID AND TDD.INT_REV_NO = DI_REV.INT_REV_NO
                        LEFT JOIN DOC_INFO DI_VER ON TDD.IDOC_ID = DI_VER.IDOC_ID
						LEFT JOIN TRANS_TO_CC_DL_DET TTCDD ON TTCDD.TRANS_ID=TM.TRANS_ID
		                WHERE TDD.IDOC_ID = {0} AND ISNULL(DI_REV.INT_REV_NO, TDD.INT_REV_NO) {1} {2} AND 
                        ISNULL(TDD.USER_REV_NO_VALUE, ISNULL(DI_REV.USER_REV_NO_VALUE, DI_REV.REV_NO_VALUE)) {3} '{4}' 
                        AND ISNULL(TDD.VERSION_NO, DI_VER.VERSION_NO) {5} {6} AND TTCDD.USER_ID {7} '{8}' AND TM.TRANS_TYPE_CODE {9} '{10}' {11}";
                        break;

                    // Uses the same slots as case 57, without {11}. The user test in {7} and {8}
                    // applies to ISNULL(UM1.LOGIN_NAME, UM.LOGIN_NAME). It therefore matches a
                    // recipient, or any user who shares discipline and origin code (other than
                    // 'I') with one. The inner join to USER_MSTR drops recipients that are not
                    // registered users.
                    case 58:
                        //CHECK WHETHER DOC IS PRESENT IN ACTIVE TRANSMITTAL 
                        sSQL = @"SELECT DISTINCT TM.TRANS_ID, TRANS_TYPE_CODE, PROJECT_ID, TRANS_CATEGORY, TDD.IDOC_ID, 
						                CASE when TRANS_STATUS = " + (int)CEnumerator.TransMainStatus.DRAFT + @" then DI_REV.DOC_NO ELSE TDD.DOC_NO end AS DOC_NO, 
						                CASE when TRANS_STATUS = " + (int)CEnumerator.TransMainStatus.DRAFT + @" then DI_REV.DOC_DESCRIPTION ELSE TDD.DOC_DESCRIPTION end AS DOC_DESCRIPTION, 
						                CASE when TRANS_STATUS = " + (int)CEnumerator.TransMainStatus.DRAFT + @" then DI_REV.SHEET_NO ELSE TDD.SHEET_NO end AS SHEET_NO, 
						                CASE when TRANS_STATUS = " + (int)CEnumerator.TransMainStatus.DRAFT + @" then DI_REV.INT_REV_NO ELSE TDD.INT_REV_NO end AS INT_REV_NO,
						                CASE when TRANS_STATUS = " + (int)CEnumerator.TransMainStatus.DRAFT + @" then DI_REV.REV_NO_VALUE ELSE TDD.REV_NO_VALUE end AS REV_NO_VALUE,
						                ISNULL(TDD.VERSION_NO, DI_VER.VERSION_NO) AS VERSION_NO, ISNULL(TDD.USER_REV_NO_VALUE, ISNULL(DI_REV.USER_REV_NO_VALUE, DI_REV.REV_NO_VALUE)) AS USER_REV_NO_VALUE,
                        TM.TRANS_REF_NO, TRANS_STATUS
                        FROM TRANS_DOC_DET TDD
		                INNER JOIN TRANSMITTAL_MST TM ON TDD.TRANS_ID = TM.TRANS_ID
                        LEFT JOIN DOC_INFO DI_REV ON TDD.IDOC_ID = DI_REV.IDOC_ID AND TDD.INT_REV_NO = DI_REV.INT_REV_NO
                        LEFT JOIN DOC_INFO DI_VER ON TDD.IDOC_ID = DI_VER.IDOC_ID
						LEFT JOIN TRANS_TO_CC_DL_DET TTCDD ON TTCDD.TRANS_ID=TM.TRANS_ID
                        INNER JOIN USER_MSTR UM  ON TTCDD.USER_ID = UM.LOGIN_NAME
						LEFT JOIN USER_MSTR UM1  ON UM1.DISPLN_CODE = UM.DISPLN_CODE AND UM1.ORIGIN_CODE = UM.ORIGIN_CODE AND UM1.ORIGIN_CODE <> 'I'
		                WHERE TDD.IDOC_ID = {0} AND ISNULL(DI_REV.INT_REV_NO, TDD.INT_REV_NO) {1} {2} AND 
                        ISNULL(TDD.USER_REV_NO_VALUE, ISNULL(DI_REV.USER_REV_NO_VALUE, DI_REV.REV_NO_VALUE)) {3} '{4}' 
                        AND ISNULL(TDD.VERSION_NO, DI_VER.VERSION_NO) {5} {6} AND ISNULL(UM1.LOGIN_NAME,UM.LOGIN_NAME) {7} '{8}' AND TM.TRANS_TYPE_CODE {9} '{10}'";
                        break;

                    // {0} is the IDOC_ID. Rows are sent DOCUMENT transmittals (RELEASED or
                    // ACKNOWLEDGED), newest release first. ALLOW_MULT_DOC_REV comes from the
                    // document's project when ORDER_ID is above 0, defaulting to 1 if the project
                    // flag is NULL. Otherwise it comes from CONFIG_DOC, whose subquery must yield
                    // at most one row. REVISION_STATUS is NULL when no LCS history row matches
                    // both the revision and the user revision value.
                    case 59:
                        //CHECK WHETHER DOC IS PRESENT IN ACTIVE TRANSMITTAL 
                        sSQL = @"SELECT		DLH.REVISION_STATUS,TDD.TRANS_ID, TDD.APP_STAT_CODE, TDD.USER_REV_NO_VALUE USER_REV_NO_VALUE_TRANS ,OM.ORDER_ID
			                                ,  CASE WHEN DI.ORDER_ID > 0 THEN ISNULL(OM.ALLOW_MULT_DOC_REV, 1)  ELSE (SELECT ALLOW_MULT_DOC_REV FROM CONFIG_DOC) END ALLOW_MULT_DOC_REV
			                                , DI.USER_REV_NO_VALUE USER_REV_NO_VALUE_DOC, DI.DOC_STATUS,TDD.INT_REV_NO INT_REV_NO_TRANS,DI.INT_REV_NO INT_REV_NO_DOC,DI.REV_NO_INDEX 
                                FROM		TRANSMITTAL_MST TM 
                                INNER JOIN	TRANS_DOC_DET TDD ON TM.TRANS_ID = TDD.TRANS_ID
                                INNER JOIN	DOC_INFO DI ON DI.IDOC_ID = TDD.IDOC_ID
                                LEFT JOIN	ORDER_MASTER OM ON OM.ORDER_ID = DI.ORDER_ID
                                LEFT JOIN	DOC_LCS_HISTORY DLH ON DLH.IDOC_ID=TDD.IDOC_ID AND DLH.INT_REV_NO=TDD.INT_REV_NO 
															AND DLH.USER_REV_NO_VALUE=TDD.USER_REV_NO_VALUE
                                WHERE		TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.DOCUMENT + @" 
                                            AND TM.TRANS_STATUS IN (" + (int)CEnumerator.TransStatus.RELEASED + "," + (int)CEnumerator.TransStatus.ACKNOWLEDGED + ") AND TDD.IDOC_ID = {0}" +
                                @" ORDER BY	TM.RELEASED_ON DESC";
                        break;

                    // Returns case 15's columns plus the stored status code (as
                    // TRANS_INT_APPR_STATUS_CODE) and IS_OLD_REVISION. It omits the DP_LEVEL_DOC
                    // and FILE_INDEX joins, so documents lacking those rows still appear. The
                    // NOLOCK hints read without shared locks, so rows from uncommitted
                    // transactions can be returned.
                    case 60:
                        //CHECK WHETHER DOC IS PRESENT IN ACTIVE TRANSMITTAL 
                        sSQL = @"SELECT TDD.TRANS_ID, TDD.IDOC_ID, DI.INT_REV_NO, TDD.COPIES, TDD.REMARKS, TDD.LAST_EDITED_BY, TDD.LAST_EDITED_ON, 
                                DI.INT_APPR_STATUS_CODE, TDD.INT_APPR_STATUS_CODE TRANS_INT_APPR_STATUS_CODE, TDD.QUEUE_ID, DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE, 
                                TDD.USER_REV_NO_VALUE, DI.VERSION_NO, TDD.ROUTE_ON_RELEASE, TDD.SL_NO, TDD.USER_REV_NO_STATUS, TDD.OVERRIDEN_BY, 
                                TDD.PRINT_SIZE, DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, TDD.EXPECTED_RCPT_DATE, 
                                DI.VENDOR_DOC_NO, TDD.ORIGIN_TYPE, TDD.ORIGIN_NAME, TDD.EXPECTED_RECEIVE_BACK_DATE, DI.APP_STAT_CODE, DI.CLIENT_REF, 
                                TDD.RECIVE_BACK_ON, TDD.PREV_REV_NO_VALUE, TDD.PREV_CLIENT_APPROVAL_STATUS_CODE,DI.CLIENT_DOC_NO, 
                                DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE,TDD.IS_OLD_REVISION,
                                TDD.USER_REV_NO_INDEX, TDD.USER_REV_SERIES_ID, DI.DOC_STATUS, DI.FILE_ID
                                FROM TRANS_DOC_DET TDD WITH(NOLOCK) INNER JOIN DOC_INFO DI WITH(NOLOCK) ON TDD.IDOC_ID = DI.IDOC_ID  
                                WHERE TDD.TRANS_ID = {0} AND TDD.STATUS = 0";
                        break;

                    // {0}, {1} and {2} are the linked document's ID, internal revision and
                    // version. SPECTER_COUNT is 1 when a SPECTER-type association exists for
                    // exactly that version with the document link type, a NULL link type being
                    // read as 0. Otherwise it is 0, and the result is always one row.
                    case 61:
                        //CHECK WHETHER DOC IS PRESENT IN ACTIVE TRANSMITTAL 
                        sSQL = @"IF EXISTS( SELECT TOP 1 1  FROM DOC_INFO_ASSO WHERE DOC_INFO_ASSO.LINK_OBJECT_ID = {0} AND 
                                DOC_INFO_ASSO.LINK_OBJECT_INT_REV_NO = {1}  AND DOC_INFO_ASSO.LINK_OBJECT_VER_NO = {2} AND DOC_INFO_ASSO.ASSOCIATION_TYPE = " + (int)CEnumerator.AssoDocType.SPECTER + @" AND 
                                ISNULL(DOC_INFO_ASSO.LINK_OBJECT_TYPE,0) = " + (int)CEnumerator.ObjTypeBased.DOC + @") 
                                SELECT 1 AS SPECTER_COUNT ELSE SELECT 0 AS SPECTER_COUNT";
                        break;

                    // {0} is the TRANS_ID. {1} is spliced in just before FROM, so it must be empty
                    // or start with a comma. The derived DOC_INFO combines three sources: current
                    // DOC_INFO for active rows and for released rows still at the same revision
                    // and version, DOC_INFO_REV for released or old-revision rows, and
                    // DOC_INFO_VER for superseded versions. CROSS APPLY fills the version rows'
                    // other fields from DOC_INFO or from a DOC_INFO_REV row of a different
                    // version.
                    case 62:
                        //Query for the Revision & Doc Screen to get the Transmittal Document Details                      
                        sSQL = @"SELECT	DISTINCT 
		                TDDM.TRANS_ID, TDDM.IDOC_ID, DOC_INFO.INT_REV_NO, DOM.DESCR ORIGIN_TYPE	, ISNULL(TDDM.ORIGIN_NAME, ORIGIN.ORIGIN_NAME) ORIGIN_NAME, ISNULL(TDDM.INT_APPR_STATUS_CODE, DOC_INFO.INT_APPR_STATUS_CODE) INT_APPR_STATUS_CODE, DOC_INFO.SHEET_NO
		                , DOC_INFO.SHEET_SIZE	, DOC_INFO.NO_OF_SHEETS	, DOC_INFO.APR_REQ_CODE	, DOC_INFO.REV_NO_VALUE	, DOC_INFO.DOC_DESCRIPTION, ISNULL(TDDM.CLIENT_DOC_NO, DOC_INFO.CLIENT_DOC_NO) CLIENT_DOC_NO
		                , ISNULL(TDDM.VENDOR_DOC_NO, DOC_INFO.VENDOR_DOC_NO) VENDOR_DOC_NO	, DOC_INFO.DOC_NO	, DOC_INFO.VERSION_NO	, ISNULL(TDDM.USER_REV_NO_STATUS, 0) AS USER_REV_NO_STATUS
		                , DOC_INFO.DOC_STATUS	, ISM.INTR_STAT_DESC,		CASE 	WHEN ISNULL(DOC_INFO.USER_REV_NO_VALUE,'')='' THEN DOC_INFO.REV_NO_VALUE ELSE DOC_INFO.USER_REV_NO_VALUE 	END AS EXT_USER_RENO
		                ,CASE ISNULL( TDDM.USER_REV_NO_VALUE,'')		WHEN '' THEN ISNULL(TDDM.REV_NO_VALUE, DOC_INFO.REV_NO_VALUE)	ELSE TDDM.USER_REV_NO_VALUE   END AS USER_REV_NO_VALUE		
		                , TDDM.USER_REV_NO_INDEX	, CASE 	WHEN ISNULL(TDDM.USER_REV_SERIES_ID, '')='' THEN ISNULL(DOC_INFO.USER_REV_SERIES_ID, DOC_INFO.REV_SERIES_ID) ELSE TDDM.USER_REV_SERIES_ID  END AS USER_REV_SERIES_ID
		                , DOC_INFO.EXT_AGENCY_TRN_NO	, DOC_INFO.EXT_AGENCY_TRN_RCPT_DATE	, TDDM.COPIES, TDDM.PRINT_SIZE, TDDM.REMARKS, TDDM.LAST_EDITED_BY
		                , DBO.FNGETUSERNAME(TDDM.LAST_EDITED_BY) AS LAST_EDITED_BY_USER
		                , TDDM.LAST_EDITED_ON, TDDM.OVERRIDEN_BY	, TDDM.QUEUE_ID	, PRINT_SIZE.SHT_DESC AS PRINT_DESC	, SHEET_SIZE.SHT_DESC AS SHEET_DESC	, DOC_INFO.FILE_ID
		                , FILE_INDEX.ORIGINAL_F_NAME	, FILE_INDEX.FILE_SIZE_B	, GENEALOGY.GENEALOGY_STRING		, TDDM.ROUTE_ON_RELEASE	, TDDM.SL_NO, TDDM.EXPECTED_RCPT_DATE
		                , TDDM.EXPECTED_RECEIVE_BACK_DATE	, TDDM.PREV_REV_NO_VALUE,TDDM.PREV_USER_REV_NO_VALUE ,TDDM.PREV_CLIENT_APPROVAL_STATUS_CODE	, DOC_INFO.ORDER_ID 	
		                , CASE 			WHEN ISNULL(DOC_INFO_ASSO.DOC_ID_ASSO, 0) = 0 THEN 0		ELSE 1		END AS IS_CLIENT_COMMENT_ATTACHED
		                ,DOC_INFO.APP_STAT_CODE	, TM_PRE.TRANS_REF_NO 	PREV_TRANS_REF_NO, PGM.GROUP_DESC, ORDER_SYSTEM.SYSTEM_CODE AS GROUP_CODE, DO.ORIGIN_NAME AS ORGIN_NAME_CODE
		                , DOM1.DESCR AS DOC_ORGIN_CODE,  COCD.OBJECT_ID, COCD.OBJECT_REV_NO, COCD.OBJECT_TYPE,DOC_INFO.LCS_CODE AS STATUS_CODE,ISNULL(OL.STATUS_DESC,LSM.STATUS_DESC) STATUS_DESC, TDDM.STATUS TRANS_DOC_STATUS
                        ,TM_PRE.TRANSMIT_OLD_REVISION,Upper(CASE Isnull(FILE_INDEX.COUT_BY, '')  		
                                WHEN '' THEN ( CASE Isnull(FILE_INDEX.FILE_TYPE, '')  		WHEN '' THEN '.UNKNOWN' ELSE CASE DOC_INFO.FILE_COMPOSITION 
									                                WHEN 1 THEN '.FOLDER' 
									                                ELSE FILE_INDEX.FILE_TYPE 
									                                END  END ) 
                                ELSE '.CHECKOUTICON' END)      		AS FILE_ICONS
                        ,CASE WHEN ISNULL(DOC_INFO.ORDER_ID,-2)=-2 
			                              THEN CASE WHEN ISNULL(DM.CLIENT_CODE,'')='' THEN '' ELSE  DM.CLIENT_CODE END 
			                            ELSE CASE WHEN ISNULL(ORDER_APP_STATUS_CODES.CLIENT_CODE,'')='' THEN '' ELSE ORDER_APP_STATUS_CODES.CLIENT_CODE END 
                        END AS CLIENT_APP_STATUS_CODE ,DOC_INFO.PREV_APP_STAT_CODE,DOC_INFO.PREV_CLIENT_CODE,DOC_INFO.PREV_DESCRIPTION,TDDM.IS_OLD_REVISION
		                {1}
		                FROM	
		                TRANS_DOC_DET TDDM
						INNER JOIN 
						(
										SELECT TDD.IDOC_ID,PREV_TRANS_ID ,D.LCS_CODE,TDD.INT_REV_NO,D.FILE_ID,GENO_KEY,D.ORDER_ID,DOC_ORIGIN_TYPE,DOC_ORIGIN,SYSTEM_ID,D.INT_APPR_STATUS_CODE
											,D.SHEET_NO,D.SHEET_SIZE,D.APR_REQ_CODE,D.REV_NO_VALUE,D.DOC_DESCRIPTION,D.CLIENT_DOC_NO,D.VENDOR_DOC_NO,D.DOC_NO,D.DOC_STATUS
											,D.USER_REV_NO_VALUE,D.USER_REV_SERIES_ID,D.REV_SERIES_ID,D.EXT_AGENCY_TRN_NO,D.EXT_AGENCY_TRN_RCPT_DATE,D.APP_STAT_CODE,
											D.NO_OF_SHEETS,D.VERSION_NO,D.FILE_COMPOSITION,D.PREV_APP_STAT_CODE
                                        ,(CASE WHEN D.ORDER_ID=-2 THEN (SELECT DM.CLIENT_CODE FROM DP_LEVEL_DOC_APPR_MAP DM WHERE D.GENO_KEY = DM.GENO_KEY  
                                        AND DM.APP_STAT_CODE = D.PREV_APP_STAT_CODE) ELSE (SELECT CLIENT_CODE FROM ORDER_APP_STATUS_CODES WHERE D.ORDER_ID = ORDER_APP_STATUS_CODES.ORDER_ID 
                                        AND D.PREV_APP_STAT_CODE = ORDER_APP_STATUS_CODES.APP_STAT_CODE ) END)  PREV_CLIENT_CODE
                                        ,ISNULL(PREV_ORDER_APP_STATUS_CODES.DESCRIPTION, PREV_APPROV_STAT_MSTR.DESCRIPTION) PREV_DESCRIPTION		
										FROM TRANS_DOC_DET TDD 
                                        LEFT JOIN	TRANSMITTAL_MST TM	ON TM.TRANS_ID = TDD.TRANS_ID
										JOIN		DOC_INFO D  ON  TDD.IDOC_ID = D.IDOC_ID
										AND 
										(
											(TDD.STATUS = 0 AND TDD.IS_OLD_REVISION <> 1)	OR ((TDD.STATUS = 1 OR TDD.IS_OLD_REVISION = 1) AND   TDD.INT_REV_NO = D .INT_REV_NO AND TDD.VERSION_NO = D.VERSION_NO  )
										)
                                        LEFT OUTER JOIN ORDER_APP_STATUS_CODES PREV_ORDER_APP_STATUS_CODES ON PREV_ORDER_APP_STATUS_CODES.ORDER_ID=D.ORDER_ID 
                                                        AND PREV_ORDER_APP_STATUS_CODES.APP_STAT_CODE=D.PREV_APP_STAT_CODE
								        LEFT OUTER JOIN APPROV_STAT_MSTR  PREV_APPROV_STAT_MSTR ON PREV_APPROV_STAT_MSTR.APP_STAT_CODE =D.PREV_APP_STAT_CODE 
										WHERE  
										TDD.TRANS_ID={0}
										UNION ALL
										SELECT  TDD.IDOC_ID,PREV_TRANS_ID ,D.LCS_CODE,TDD.INT_REV_NO,D.FILE_ID,GENO_KEY,D.ORDER_ID,DOC_ORIGIN_TYPE,DOC_ORIGIN,SYSTEM_ID,D.INT_APPR_STATUS_CODE
											,D.SHEET_NO,D.SHEET_SIZE,D.APR_REQ_CODE,D.REV_NO_VALUE,D.DOC_DESCRIPTION,D.CLIENT_DOC_NO,D.VENDOR_DOC_NO,D.DOC_NO,D.DOC_STATUS
											,D.USER_REV_NO_VALUE,D.USER_REV_SERIES_ID,D.REV_SERIES_ID,D.EXT_AGENCY_TRN_NO,D.EXT_AGENCY_TRN_RCPT_DATE,D.APP_STAT_CODE,
											D.NO_OF_SHEETS,D.VERSION_NO,D.FILE_COMPOSITION ,D.PREV_APP_STAT_CODE
                                        ,(CASE WHEN D.ORDER_ID=-2 THEN (SELECT DM.CLIENT_CODE FROM DP_LEVEL_DOC_APPR_MAP DM WHERE D.GENO_KEY = DM.GENO_KEY  
                                        AND DM.APP_STAT_CODE = D.PREV_APP_STAT_CODE) ELSE (SELECT CLIENT_CODE FROM ORDER_APP_STATUS_CODES WHERE D.ORDER_ID = ORDER_APP_STATUS_CODES.ORDER_ID 
                                        AND D.PREV_APP_STAT_CODE = ORDER_APP_STATUS_CODES.APP_STAT_CODE ) END)  PREV_CLIENT_CODE
                                        ,ISNULL(PREV_ORDER_APP_STATUS_CODES.DESCRIPTION, PREV_APPROV_STAT_MSTR.DESCRIPTION) PREV_DESCRIPTION																			
										FROM 
										TRANS_DOC_DET TDD 
                                        LEFT JOIN	TRANSMITTAL_MST TM				ON TM.TRANS_ID = TDD.TRANS_ID
                                        JOIN DOC_INFO_REV  D				
												ON  TDD.IDOC_ID = D.IDOC_ID AND TDD.INT_REV_NO = D.INT_REV_NO AND TDD.VERSION_NO = D.VERSION_NO		AND (TDD.STATUS=1 OR TDD.IS_OLD_REVISION = 1)
                                        LEFT OUTER JOIN ORDER_APP_STATUS_CODES PREV_ORDER_APP_STATUS_CODES ON PREV_ORDER_APP_STATUS_CODES.ORDER_ID=D.ORDER_ID 
                                                        AND PREV_ORDER_APP_STATUS_CODES.APP_STAT_CODE=D.PREV_APP_STAT_CODE
								        LEFT OUTER JOIN APPROV_STAT_MSTR  PREV_APPROV_STAT_MSTR ON PREV_APPROV_STAT_MSTR.APP_STAT_CODE =D.PREV_APP_STAT_CODE 
										
										WHERE 	TDD.TRANS_ID={0}
										UNION ALL
										SELECT  DIV.IDOC_ID,PREV_TRANS_ID ,D.LCS_CODE,DIV.INT_REV_NO,DIV.FILE_ID,GENO_KEY,ORDER_ID,DOC_ORIGIN_TYPE
											,DOC_ORIGIN,SYSTEM_ID,D.INT_APPR_STATUS_CODE
											,TDD.SHEET_NO,TDD.SHEET_SIZE,APR_REQ_CODE,REV_NO_VALUE,DOC_DESCRIPTION,D.CLIENT_DOC_NO,D.VENDOR_DOC_NO
											,DIV.DOC_NO,DIV.DOC_STATUS,D.USER_REV_NO_VALUE,D.USER_REV_SERIES_ID,REV_SERIES_ID,
											D.EXT_AGENCY_TRN_NO,D.EXT_AGENCY_TRN_RCPT_DATE,D.APP_STAT_CODE,TDD.NO_OF_SHEETS,DIV.VERSION_NO,D.FILE_COMPOSITION
                                        ,D.PREV_APP_STAT_CODE
                                        ,D.PREV_CLIENT_CODE
                                        ,D. PREV_DESCRIPTION																				
											
										FROM
										TRANS_DOC_DET TDD 
                                        LEFT JOIN	TRANSMITTAL_MST TM	ON TM.TRANS_ID = TDD.TRANS_ID
										JOIN DOC_INFO_VER DIV ON 
										TDD.IDOC_ID = DIV.IDOC_ID AND TDD.INT_REV_NO = DIV.INT_REV_NO AND TDD.VERSION_NO = DIV.VERSION_NO 	AND (TDD.STATUS=1  OR TDD.IS_OLD_REVISION = 1)
										CROSS APPLY	
													(
																SELECT		DI.IDOC_ID,DI.INT_REV_NO, DI.GENO_KEY, DI.DOC_ORIGIN_TYPE, DI.DOC_ORIGIN, DI.ORDER_ID, DI.SYSTEM_ID,
																			DI.INT_APPR_STATUS_CODE, DI.CLIENT_DOC_NO, DI.VENDOR_DOC_NO, DI.USER_REV_NO_VALUE,
																			DI.USER_REV_SERIES_ID, DI.REV_SERIES_ID, DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE, DI.APP_STAT_CODE,
																			DI.LCS_CODE AS STATUS_CODE,PREV_TRANS_ID,LCS_CODE,FILE_COMPOSITION,DI.PREV_APP_STAT_CODE
                                                                            ,(CASE WHEN DI.ORDER_ID=-2 THEN (SELECT DM.CLIENT_CODE FROM DP_LEVEL_DOC_APPR_MAP DM WHERE DI.GENO_KEY = DM.GENO_KEY  
                                                                                AND DM.APP_STAT_CODE = DI.PREV_APP_STAT_CODE) ELSE (SELECT CLIENT_CODE FROM ORDER_APP_STATUS_CODES WHERE DI.ORDER_ID = ORDER_APP_STATUS_CODES.ORDER_ID 
                                                                                AND DI.PREV_APP_STAT_CODE = ORDER_APP_STATUS_CODES.APP_STAT_CODE ) END)  PREV_CLIENT_CODE
                                                                            ,ISNULL(PREV_ORDER_APP_STATUS_CODES.DESCRIPTION, PREV_APPROV_STAT_MSTR.DESCRIPTION) PREV_DESCRIPTION																				
																			FROM		DOC_INFO DI	
                                                                 LEFT OUTER JOIN ORDER_APP_STATUS_CODES PREV_ORDER_APP_STATUS_CODES ON PREV_ORDER_APP_STATUS_CODES.ORDER_ID=DI.ORDER_ID 
                                                                                AND PREV_ORDER_APP_STATUS_CODES.APP_STAT_CODE=DI.PREV_APP_STAT_CODE
								                                LEFT OUTER JOIN APPROV_STAT_MSTR  PREV_APPROV_STAT_MSTR ON PREV_APPROV_STAT_MSTR.APP_STAT_CODE =DI.PREV_APP_STAT_CODE 
																	WHERE		TDD.IDOC_ID=DI.IDOC_ID AND DI.INT_REV_NO = DIV.INT_REV_NO
																	UNION ALL
																	SELECT		DIR.IDOC_ID,DIR.INT_REV_NO, DIR.GENO_KEY, DIR.DOC_ORIGIN_TYPE, DIR.DOC_ORIGIN, DIR.ORDER_ID, DIR.SYSTEM_ID,
																			DIR.INT_APPR_STATUS_CODE, DIR.CLIENT_DOC_NO, DIR.VENDOR_DOC_NO, DIR.USER_REV_NO_VALUE,
																			DIR.USER_REV_SERIES_ID, DIR.REV_SERIES_ID, DIR.EXT_AGENCY_TRN_NO, DIR.EXT_AGENCY_TRN_RCPT_DATE, DIR.APP_STAT_CODE,
																			DIR.LCS_CODE AS STATUS_CODE,PREV_TRANS_ID,LCS_CODE,FILE_COMPOSITION,DIR.PREV_APP_STAT_CODE
                                                                            ,(CASE WHEN DIR.ORDER_ID=-2 THEN (SELECT DM.CLIENT_CODE FROM DP_LEVEL_DOC_APPR_MAP DM WHERE DIR.GENO_KEY = DM.GENO_KEY  
                                                                                AND DM.APP_STAT_CODE = DIR.PREV_APP_STAT_CODE) 
                                                                                ELSE (SELECT CLIENT_CODE FROM ORDER_APP_STATUS_CODES WHERE DIR.ORDER_ID = ORDER_APP_STATUS_CODES.ORDER_ID 
                                                                                AND DIR.PREV_APP_STAT_CODE = ORDER_APP_STATUS_CODES.APP_STAT_CODE ) END)  PREV_CLIENT_CODE
                                                                            ,ISNULL(PREV_ORDER_APP_STATUS_CODES.DESCRIPTION, PREV_APPROV_STAT_MSTR.DESCRIPTION) PREV_DESCRIPTION
																			FROM		DOC_INFO_REV DIR
                                                                LEFT OUTER JOIN ORDER_APP_STATUS_CODES PREV_ORDER_APP_STATUS_CODES ON PREV_ORDER_APP_STATUS_CODES.ORDER_ID=DIR.ORDER_ID 
                                                                                AND PREV_ORDER_APP_STATUS_CODES.APP_STAT_CODE=DIR.PREV_APP_STAT_CODE
								                                LEFT OUTER JOIN APPROV_STAT_MSTR  PREV_APPROV_STAT_MSTR ON PREV_APPROV_STAT_MSTR.APP_STAT_CODE =DIR.PREV_APP_STAT_CODE          
																	WHERE		TDD.IDOC_ID = DIR.IDOC_ID 	AND DIR.INT_REV_NO = DIV.INT_REV_NO  AND DIR.VERSION_NO <> DIV.VERSION_NO 	   	 

													) D  	
										WHERE 	TDD.TRANS_ID={0}				
						)	DOC_INFO 	
						ON DOC_INFO.IDOC_ID = TDDM.IDOC_ID
						INNER JOIN	FILE_INDEX					ON DOC_INFO.FILE_ID = FILE_INDEX.FILE_ID
						INNER JOIN	GENEALOGY					ON DOC_INFO.GENO_KEY = GENEALOGY.GENO_KEY
						LEFT JOIN	TRANSMITTAL_MST TM_PRE				ON TM_PRE.TRANS_ID = DOC_INFO.PREV_TRANS_ID 
						LEFT JOIN	CUSTOM_DOC_CHAR_DETAILS COCD		ON COCD.OBJECT_TYPE = 0 AND COCD.OBJECT_ID = TDDM.IDOC_ID AND COCD.OBJECT_REV_NO=DOC_INFO.INT_REV_NO
						LEFT JOIN   LIFECYCLE_STATUS_MASTER LSM         ON LSM.STATUS_CODE = DOC_INFO.LCS_CODE
						LEFT JOIN   ORDER_LCS OL                        ON OL.ORDER_ID = DOC_INFO.ORDER_ID AND DOC_INFO.LCS_CODE = OL.STATUS_CODE
						LEFT JOIN	TRANS_QUEUE					ON TDDM.QUEUE_ID = TRANS_QUEUE.QUEUE_ID
						LEFT JOIN	USER_MSTR UM1				ON UM1.LOGIN_NAME=TDDM.LAST_EDITED_BY
						LEFT JOIN	WBS_DETAILS					ON TRANS_QUEUE.OBJECT_ID = WBS_DETAILS.TASK_ID AND TRANS_QUEUE.OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.DRW, CEnumerator.Modules.TOM) + @"'
						LEFT JOIN	ORIGIN						ON WBS_DETAILS.DOC_ORGIN_CODE = ORIGIN.ORIGIN AND  WBS_DETAILS.ORGIN_NAME_CODE = ORIGIN.ORIGIN_CODE 
						LEFT JOIN	DOC_ORG_MSTR DOM			ON WBS_DETAILS.DOC_ORGIN_CODE = DOM.ID 
						LEFT JOIN	ORIGIN DO					ON DOC_INFO.DOC_ORIGIN_TYPE = DO.ORIGIN AND  DOC_INFO.DOC_ORIGIN = DO.ORIGIN_CODE 
						LEFT JOIN	DOC_ORG_MSTR DOM1			ON DOC_INFO.DOC_ORIGIN_TYPE = DOM1.ID
						LEFT JOIN	ORDER_SYSTEM				ON ORDER_SYSTEM.ORD_SYS_ID =  DOC_INFO.SYSTEM_ID AND ORDER_SYSTEM.ORDER_ID = DOC_INFO.ORDER_ID
						LEFT JOIN	PART_GROUP_MSTR PGM			ON PGM.GROUP_CODE=ORDER_SYSTEM.SYSTEM_CODE 
						LEFT JOIN	DOC_SIZE_MSTR PRINT_SIZE	ON PRINT_SIZE.SHT_SIZE = TDDM.PRINT_SIZE
						LEFT JOIN	DOC_SIZE_MSTR SHEET_SIZE	ON SHEET_SIZE.SHT_SIZE = TDDM.SHEET_SIZE
						LEFT JOIN	DOC_INFO_ASSO ON LINK_OBJECT_ID = DOC_INFO.IDOC_ID AND ASSOCIATION_TYPE = " + (int)CEnumerator.AssoDocType.COM + @"
						LEFT JOIN	INT_STAT_MSTR ISM ON ISM.INTR_STAT_CODE = ISNULL(TDDM.INT_APPR_STATUS_CODE,DOC_INFO.INT_APPR_STATUS_CODE)  
                        LEFT JOIN   ORDER_APP_STATUS_CODES ON  DOC_INFO.APP_STAT_CODE = ORDER_APP_STATUS_CODES.APP_STAT_CODE 
	                                   AND DOC_INFO.ORDER_ID = ORDER_APP_STATUS_CODES.ORDER_ID
                        LEFT JOIN   DP_LEVEL_DOC_APPR_MAP DM ON GENEALOGY.GENO_KEY = DM.GENO_KEY 
	                                   AND DM.APP_STAT_CODE = DOC_INFO.APP_STAT_CODE 
						WHERE						
						TDDM.TRANS_ID = {0}";
                        break;

                    // {0} is an IDOC_ID. The inner join gives no row for a document without a
                    // matching ORDER_MASTER project, so the caller sees an empty result rather
                    // than a NULL flag.
                    case 63:
                        //To GET RESTRICT_EDIT_RECEIVE_BACK_DATE FLAG BY DOCUMENT ID
                        sSQL = @"SELECT RESTRICT_EDIT_RECEIVE_BACK_DATE FROM
                                DOC_INFO DI
                                INNER JOIN ORDER_MASTER OM ON DI.ORDER_ID = OM.ORDER_ID
                                WHERE DI.IDOC_ID = {0}";
                        break;

                    // {0} is a WBS TASK_ID, and the project is reached through the task's WBS
                    // header. A task without a header or project returns no row.
                    case 64:
                        //To GET RESTRICT_EDIT_RECEIVE_BACK_DATE FLAG BY DRAWING ID
                        sSQL = @"SELECT RESTRICT_EDIT_RECEIVE_BACK_DATE FROM
                                 WBS_DETAILS WD 
                                 INNER JOIN WBS_HEADER  WH ON WH.WBS_ID  = WD.WBS_ID
                                 INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = WH.ORDER_ID
                                 WHERE WD.TASK_ID = {0}";
                        break;

                    // {0} is an IDOC_ID. Returns one date for each transmittal holding the
                    // document, in no set order, since there is no TRANS_ID or status filter.
                    case 65:
                        //To GET Expiry DATE FLAG BY DOCUMENT ID
                        sSQL = @"SELECT TDD.EXPECTED_RECEIVE_BACK_DATE 
                                FROM TRANS_DOC_DET TDD 
                                INNER JOIN DOC_INFO DI ON DI.IDOC_ID = TDD.IDOC_ID 
                                WHERE DI.IDOC_ID = {0}";
                        break;
                    // {0} is the TRANS_ID. For each detail row, COALESCE takes the receive-back
                    // date, else the expected receipt date, else 86399 seconds after release, one
                    // second short of a day. MAX then takes the latest across rows. Example: rows
                    // with both dates NULL and a release at 00:00 give 23:59:59 that day.
                    case 66:
                        //To GET Expiry DATE FLAG BY DRAWING ID
                        sSQL = @"SELECT TDD.TRANS_ID,  MAX(COALESCE(TDD.EXPECTED_RECEIVE_BACK_DATE, TDD.EXPECTED_RCPT_DATE
                                        ,DateAdd(SECOND, 86399,TM.RELEASED_ON))) AS EXPIRY_DATE
                                FROM        TRANS_DOC_DET TDD
                                INNER JOIN  TRANSMITTAL_MST TM ON TM.TRANS_ID=TDD.TRANS_ID
                                WHERE       TDD.TRANS_ID = {0} GROUP BY TDD.TRANS_ID";
                        break;

                    // {0} is the TRANS_ID; returns the saved per-file distribution choices
                    // unfiltered. Deletes 2014–2018 remove these rows by type, document and file.
                    case 67:
                        //Operation File Details
                        sSQL = "SELECT TRANS_ID, DOC_TYPE, IDOC_ID, FILE_ID, IS_CHECKED, REMARKS FROM TRANSMITTAL_DISTRIBUTION_OPTION_FILES WHERE TRANS_ID = {0}";
                        break;

                    // {0} is a comma-separated TRANS_ID list used in every branch, and {1} is the
                    // viewer's numeric USER_ID. The first half joins detail rows to
                    // ATTACHMENT_DET, a union of candidate files. These are the document's own
                    // file (ASSOCIATION_TYPE -1) from DOC_INFO or, for old revisions, DOC_INFO_REV
                    // in preference to DOC_INFO_VER. Added to them are associated files from
                    // DOC_INFO_ASSO and DOC_INFO_ASSO_VER, and reference documents from
                    // DOC_REF_DOC, read through current, revision and version records.
                    case 68:
                        //Operation File Details
                        sSQL = @"SELECT DISTINCT OBJECT_ID, OBJECT_DESC, FI.FILE_ID, TDOF.DOC_TYPE, ASSOCIATION_TYPE, LINK_OBJECT_ID, LINK_OBJECT_INT_REV_NO, LINK_OBJECT_VER_NO, TDOF.IS_CHECKED, TDOF.REMARKS,FORG.SHARE_TYPE,ORIGIN_ID
                                FROM TRANS_DOC_DET TDD 
                                INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID
                                INNER JOIN TRANSMITTAL_DISTRIBUTION_OPTION_FILES TDOF ON TDD.TRANS_ID = TDOF.TRANS_ID     
                                INNER JOIN
                                (
	                                SELECT DI.IDOC_ID OBJECT_ID, DI.DOC_NO OBJECT_DESC,DI.FILE_ID, -1 AS ASSOCIATION_TYPE, DI.IDOC_ID AS LINK_OBJECT_ID, DI.INT_REV_NO AS LINK_OBJECT_INT_REV_NO, DI.VERSION_NO AS LINK_OBJECT_VER_NO,NULL ORIGIN_ID
	                                FROM TRANS_DOC_DET TDD 
                                    INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID
	                                INNER JOIN DOC_INFO DI ON TDD.IDOC_ID = DI.IDOC_ID AND (TDD.STATUS = 0 OR ( TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO ))
	                                WHERE TDD.TRANS_ID IN ({0}) AND IS_OLD_REVISION = 0
	                                UNION ALL
                                    SELECT  
                                     DD.IDOC_ID OBJECT_ID,DD.DOC_NO  OBJECT_DESC,DD.FILE_ID FILE_ID,-1 ASSOCIATION_TYPE, DD.IDOC_ID  LINK_OBJECT_ID, DD.INT_REV_NO  LINK_OBJECT_INT_REV_NO,  
                                     DD.VERSION_NO LINK_OBJECT_VER_NO ,NULL ORIGIN_ID
                                       FROM TRANS_DOC_DET TDD 	
		                                    CROSS APPLY 
		                                    (
			                                    SELECT TOP(1) * FROM (
			                                    SELECT DI.IDOC_ID, DI.INT_REV_NO, DI.VERSION_NO, DI.DOC_NO, DI.FILE_ID,0 AS ORDER_N1 
			                                    FROM  DOC_INFO_REV DI  WHERE TDD.IDOC_ID = DI.IDOC_ID AND TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO 
			                                     AND IS_OLD_REVISION = 1				
			                                    UNION ALL
			                                    SELECT DI.IDOC_ID, DI.INT_REV_NO, DI.VERSION_NO, DI.DOC_NO, DI.FILE_ID,1 AS ORDER_N1 
			                                    FROM DOC_INFO_VER DI WHERE  TDD.IDOC_ID = DI.IDOC_ID AND TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO 
			                                    ) A ORDER BY ORDER_N1 asc
		                                    )DD
		                                    WHERE TDD.TRANS_ID IN ({0})
	                                UNION ALL
	                                SELECT ISNULL(DI_ASSO.IDOC_ID, DIA.ASSO_ID) OBJECT_ID, ISNULL(DI_ASSO.DOC_NO, DI.DOC_NO) OBJECT_DESC, DIA.FILE_ID, DIA.ASSOCIATION_TYPE, DIA.LINK_OBJECT_ID, LINK_OBJECT_INT_REV_NO, LINK_OBJECT_VER_NO,UMR.ORIGIN_ID
	                                FROM TRANS_DOC_DET TDD 
                                    INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID
	                                INNER JOIN 
	                                (
		                                SELECT DI.IDOC_ID, DI.INT_REV_NO, DI.VERSION_NO, DI.DOC_NO, DI.FILE_ID
		                                FROM TRANS_DOC_DET TDD
                                        INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID
		                                INNER JOIN DOC_INFO DI  ON TDD.IDOC_ID = DI.IDOC_ID AND (TDD.STATUS = 0 OR ( TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO ))
		                                WHERE TDD.TRANS_ID IN ({0}) AND IS_OLD_REVISION = 0
		                                UNION ALL
                                        SELECT TDD.IDOC_ID, DD.INT_REV_NO,DD.VERSION_NO, DD.DOC_NO, DD.FILE_ID  FROM TRANS_DOC_DET TDD 	
	                                    CROSS APPLY 
	                                    (
		                                    SELECT TOP(1) * FROM (
		                                    SELECT DI.IDOC_ID, DI.INT_REV_NO, DI.VERSION_NO, DI.DOC_NO, DI.FILE_ID,0 AS ORDER_N1 
		                                    FROM  DOC_INFO_REV DI  WHERE TDD.IDOC_ID = DI.IDOC_ID AND TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO 
		                                     AND IS_OLD_REVISION = 1			
		                                    UNION ALL
		                                    SELECT DI.IDOC_ID, DI.INT_REV_NO, DI.VERSION_NO, DI.DOC_NO, DI.FILE_ID,1 AS ORDER_N1 
		                                    FROM DOC_INFO_VER DI WHERE  TDD.IDOC_ID = DI.IDOC_ID AND TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO 
		                                    ) A ORDER BY ORDER_N1 asc
	                                    )DD
	                                    WHERE TDD.TRANS_ID IN ({0})
	                                ) DI ON TDD.IDOC_ID = DI.IDOC_ID AND (TDD.STATUS = 0 OR (TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO))
	                                INNER JOIN DOC_INFO_ASSO DIA ON DI.IDOC_ID = DIA.LINK_OBJECT_ID AND DI.INT_REV_NO = DIA.LINK_OBJECT_INT_REV_NO AND DIA.LINK_OBJECT_TYPE = " + (int)CEnumerator.ObjTypeBased.DOC + @" AND
		                                DIA.LINK_OBJECT_VER_NO = CASE WHEN DIA.ASSOCIATION_TYPE IN (1,4) THEN DI.VERSION_NO ELSE DIA.LINK_OBJECT_VER_NO END
	                                LEFT JOIN DOC_INFO DI_ASSO ON DIA.DOC_ID_ASSO = DI_ASSO.IDOC_ID AND DIA.ASSOCIATION_TYPE IN (10,11)
                                    LEFT JOIN USER_MSTR UMR ON UMR.LOGIN_NAME=DIA.CREATED_BY
	                                WHERE TDD.TRANS_ID IN ({0})
	                                UNION ALL
	                                SELECT ISNULL(DI_ASSO.IDOC_ID, DIA.ASSO_ID) OBJECT_ID, ISNULL(DI_ASSO.DOC_NO, DI.DOC_NO) OBJECT_DESC, DIA_VER.FILE_ID, DIA.ASSOCIATION_TYPE, DIA.LINK_OBJECT_ID, DIA.LINK_OBJECT_INT_REV_NO, DIA.LINK_OBJECT_VER_NO,UMR.ORIGIN_ID
	                                FROM TRANS_DOC_DET TDD 
	                                INNER JOIN 
	                                (
		                                SELECT DI.IDOC_ID, DI.INT_REV_NO, DI.VERSION_NO, DI.DOC_NO, DI.FILE_ID
		                                FROM TRANS_DOC_DET TDD
                                        INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID
		                                INNER JOIN DOC_INFO DI  ON TDD.IDOC_ID = DI.IDOC_ID AND (TDD.STATUS = 0 OR ( TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO ))
		                                WHERE TDD.TRANS_ID IN ({0}) AND IS_OLD_REVISION = 0
		                                UNION ALL                                        
                                        SELECT TDD.IDOC_ID, DD.INT_REV_NO,DD.VERSION_NO, DD.DOC_NO, DD.FILE_ID  FROM TRANS_DOC_DET TDD 	
	                                    CROSS APPLY 
	                                    (
		                                    SELECT TOP(1) * FROM (
		                                    SELECT DI.IDOC_ID, DI.INT_REV_NO, DI.VERSION_NO, DI.DOC_NO, DI.FILE_ID,0 AS ORDER_N1 
		                                    FROM  DOC_INFO_REV DI  WHERE TDD.IDOC_ID = DI.IDOC_ID AND TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO 
		                                     AND IS_OLD_REVISION = 1			
		                                    UNION ALL
		                                    SELECT DI.IDOC_ID, DI.INT_REV_NO, DI.VERSION_NO, DI.DOC_NO, DI.FILE_ID,1 AS ORDER_N1 
		                                    FROM DOC_INFO_VER DI WHERE  TDD.IDOC_ID = DI.IDOC_ID AND TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO 
		                                    ) A ORDER BY ORDER_N1 asc
	                                    )DD
	                                    WHERE TDD.TRANS_ID IN ({0})
	                                ) DI ON TDD.IDOC_ID = DI.IDOC_ID AND TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO 
	                                INNER JOIN DOC_INFO_ASSO DIA ON DI.IDOC_ID = DIA.LINK_OBJECT_ID AND DIA.LINK_OBJECT_TYPE = " + (int)CEnumerator.ObjTypeBased.DOC + @"
	                                INNER JOIN DOC_INFO_ASSO_VER DIA_VER ON DIA.ASSO_ID = DIA_VER.ASSO_ID AND DI.INT_REV_NO = DIA.LINK_OBJECT_INT_REV_NO AND
		                                DIA.LINK_OBJECT_VER_NO = CASE WHEN DIA.ASSOCIATION_TYPE IN (1,4) THEN DI.VERSION_NO ELSE DIA.LINK_OBJECT_VER_NO END
	                                LEFT JOIN DOC_INFO DI_ASSO ON DIA.DOC_ID_ASSO = DI_ASSO.IDOC_ID AND DIA.ASSOCIATION_TYPE IN (10,11)
                                    LEFT JOIN USER_MSTR UMR ON UMR.LOGIN_NAME=DIA_VER.CREATED_BY
	                                WHERE TDD.TRANS_ID IN ({0})
	                                UNION ALL
	                                SELECT DI_REF.IDOC_ID OBJECT_ID, DI_REF.DOC_NO OBJECT_DESC, CASE WHEN SHOW_REF_DOC_LATEST_VER = 1 THEN DI_REF.FILE_ID ELSE DRD.REF_FILE_ID END FILE_ID, " + (int)CEnumerator.AssoDocType.UDocument + @" AS ASSOCIATION_TYPE, DI.IDOC_ID AS LINK_OBJECT_ID, DI.INT_REV_NO AS LINK_OBJECT_INT_REV_NO, DI.VERSION_NO AS LINK_OBJECT_VER_NO ,NULL ORIGIN_ID
	                                FROM TRANS_DOC_DET TDD 
                                    INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID
	                                INNER JOIN DOC_INFO DI ON TDD.IDOC_ID = DI.IDOC_ID AND (TDD.STATUS = 0 OR ( TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO ))
                                    INNER JOIN DOC_REF_DOC DRD ON DI.IDOC_ID = DRD.IDOC_ID AND DRD.DOC_INT_REV_NO = DI.INT_REV_NO
                                    INNER JOIN 
	                                (
		                                SELECT IDOC_ID, INT_REV_NO, VERSION_NO, DOC_NO, FILE_ID FROM DOC_INFO
		                                UNION 
		                                SELECT IDOC_ID, INT_REV_NO, VERSION_NO, DOC_NO, FILE_ID FROM DOC_INFO_REV
	                                ) DI_REF ON DRD.REF_IDOC_ID=DI_REF.IDOC_ID AND DRD.REF_INT_REV_NO = DI_REF.INT_REV_NO
	                                OUTER APPLY
	                                (
		                                SELECT ISNULL(SHOW_REF_DOC_LATEST_VER, 0) SHOW_REF_DOC_LATEST_VER FROM CONFIG_DOC
	                                ) REF_DOC_CONFIG
	                                WHERE TDD.TRANS_ID IN ({0})
	                                UNION ALL
	                                SELECT DI_REF.IDOC_ID OBJECT_ID, DI_REF.DOC_NO OBJECT_DESC, CASE WHEN SHOW_REF_DOC_LATEST_VER = 1 THEN DI_REF.FILE_ID ELSE DRD.REF_FILE_ID END FILE_ID, " + (int)CEnumerator.AssoDocType.UDocument + @" AS ASSOCIATION_TYPE, DI.IDOC_ID AS LINK_OBJECT_ID, DI.INT_REV_NO AS LINK_OBJECT_INT_REV_NO, DI.VERSION_NO AS LINK_OBJECT_VER_NO ,NULL ORIGIN_ID
	                                FROM TRANS_DOC_DET TDD 
	                                INNER JOIN DOC_INFO_REV DI ON TDD.IDOC_ID = DI.IDOC_ID AND TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO 
                                    INNER JOIN DOC_REF_DOC DRD ON DI.IDOC_ID = DRD.IDOC_ID AND DRD.DOC_INT_REV_NO = DI.INT_REV_NO
                                    INNER JOIN 
	                                (
		                                SELECT IDOC_ID, INT_REV_NO, VERSION_NO, DOC_NO, FILE_ID FROM DOC_INFO
		                                UNION 
		                                SELECT IDOC_ID, INT_REV_NO, VERSION_NO, DOC_NO, FILE_ID FROM DOC_INFO_REV
	                                ) DI_REF ON DRD.REF_IDOC_ID=DI_REF.IDOC_ID AND DRD.REF_INT_REV_NO = DI_REF.INT_REV_NO
	                                OUTER APPLY
	                                (
		                                SELECT ISNULL(SHOW_REF_DOC_LATEST_VER, 0) SHOW_REF_DOC_LATEST_VER FROM CONFIG_DOC
	                                ) REF_DOC_CONFIG
	                                WHERE TDD.TRANS_ID IN ({0})
	                                UNION ALL
	                                SELECT DI_REF.IDOC_ID OBJECT_ID, DI_REF.DOC_NO OBJECT_DESC, CASE WHEN SHOW_REF_DOC_LATEST_VER = 1 THEN DI_REF.FILE_ID ELSE DRD.REF_FILE_ID END FILE_ID, " + (int)CEnumerator.AssoDocType.UDocument + @" AS ASSOCIATION_TYPE, DI.IDOC_ID AS LINK_OBJECT_ID, DI.INT_REV_NO AS LINK_OBJECT_INT_REV_NO, DI.VERSION_NO AS LINK_OBJECT_VER_NO ,NULL ORIGIN_ID
	                                FROM TRANS_DOC_DET TDD 
	                                INNER JOIN DOC_INFO_VER DI ON TDD.IDOC_ID = DI.IDOC_ID AND TDD.INT_REV_NO = DI.INT_REV_NO AND TDD.VERSION_NO = DI.VERSION_NO 
                                    INNER JOIN DOC_REF_DOC DRD ON DI.IDOC_ID = DRD.IDOC_ID AND DRD.DOC_INT_REV_NO = DI.INT_REV_NO
                                    INNER JOIN 
	                                (
		                                SELECT IDOC_ID, INT_REV_NO, VERSION_NO, DOC_NO, FILE_ID FROM DOC_INFO
		                                UNION 
		                                SELECT IDOC_ID, INT_REV_NO, VERSION_NO, DOC_NO, FILE_ID FROM DOC_INFO_REV
	                                ) DI_REF ON DRD.REF_IDOC_ID=DI_REF.IDOC_ID AND DRD.REF_INT_REV_NO = DI_REF.INT_REV_NO
	                                OUTER APPLY
	                                (
		                                SELECT ISNULL(SHOW_REF_DOC_LATEST_VER, 0) SHOW_REF_DOC_LATEST_VER FROM CONFIG_DOC
	                                ) REF_DOC_CONFIG
	                                WHERE TDD.TRANS_ID IN ({0})

                                ) ATTACHMENT_DET ON TDD.IDOC_ID = ATTACHMENT_DET.LINK_OBJECT_ID AND TDD.INT_REV_NO = CASE WHEN (TDD.STATUS <> 0 AND ATTACHMENT_DET.ASSOCIATION_TYPE NOT IN (1,4)) THEN ATTACHMENT_DET.LINK_OBJECT_INT_REV_NO ELSE TDD.INT_REV_NO END
                                    AND ISNULL(TDD.VERSION_NO,-1) = CASE WHEN (TDD.STATUS <> 0 AND ATTACHMENT_DET.ASSOCIATION_TYPE IN (1,4)) THEN ATTACHMENT_DET.LINK_OBJECT_VER_NO ELSE ISNULL(TDD.VERSION_NO,-1) END
                                    AND TDOF.IDOC_ID = ATTACHMENT_DET.LINK_OBJECT_ID AND ATTACHMENT_DET.FILE_ID = CASE WHEN ASSOCIATION_TYPE = -1 THEN ATTACHMENT_DET.FILE_ID ELSE TDOF.FILE_ID END
                                INNER JOIN FILE_INDEX FI ON FI.FILE_ID = CASE WHEN ASSOCIATION_TYPE = -1 THEN ATTACHMENT_DET.FILE_ID ELSE TDOF.FILE_ID END
	                                AND TDOF.DOC_TYPE = CASE WHEN ASSOCIATION_TYPE = 13 THEN 33 WHEN ASSOCIATION_TYPE = -1 THEN 1 WHEN ASSOCIATION_TYPE = 11 THEN 5 WHEN ASSOCIATION_TYPE = 10 THEN 3 WHEN ASSOCIATION_TYPE = 1 THEN 7 ELSE FI.DOC_TYPE END                                 
                                OUTER APPLY( SELECT TOP 1 SHARE_TYPE FROM FILE_ORIGIN FO WHERE FO.FILE_ID=FI.FILE_ID ) FORG
                                WHERE TDD.TRANS_ID IN ({0}) AND EXISTS ( SELECT 1 EXIST WHERE TDOF.DOC_TYPE NOT IN (9,7,34,42,34,35,45,46,64,36) UNION ALL
			                                                    SELECT 1 EXIST WHERE NOT EXISTS (SELECT 1 FROM FILE_ORIGIN where FILE_ID =FI.FILE_ID AND SHARE_TYPE<>" + (int)CEnumerator.ShareOption.Restricted + @")				
			                                                    UNION ALL
                                                                SELECT 1 EXIST WHERE  EXISTS (SELECT 1 FROM FILE_ORIGIN where FILE_ID =FI.FILE_ID AND ORIGIN_ID IN (SELECT ORIGIN_ID FROM USER_MSTR WHERE USER_ID={1}) AND SHARE_TYPE=" + (int)CEnumerator.ShareOption.Restricted + @")				
			                                                    UNION ALL
			                                                    SELECT 1 EXIST FROM FILE_ORIGIN where FILE_ID =FI.FILE_ID AND ORIGIN_ID IN (SELECT ORIGIN_ID FROM USER_MSTR WHERE USER_ID={1})		
			                                                AND SHARE_TYPE<>" + (int)CEnumerator.ShareOption.Restricted + @" UNION ALL
                                                              SELECT 1 EXIST WHERE
                                                            (SELECT ORIGIN FROM ORIGIN WHERE ORIGIN_ID IN(SELECT  ORIGIN_ID FROM USER_MSTR UML WHERE UML.USER_ID ={1} )) = " + (int)CEnumerator.UserOrigin.INT + @" AND
                                                             EXISTS(SELECT ORIGIN FROM ORIGIN WHERE ORIGIN_ID IN(SELECT  ORIGIN_ID FROM FILE_ORIGIN  WHERE FILE_ID = FI.FILE_ID) AND ORIGIN = " + (int)CEnumerator.UserOrigin.INT + @"))
                                UNION ALL
                                SELECT OBJECT_ID, OBJECT_DESC, FI.FILE_ID, TDOF.DOC_TYPE, ASSOCIATION_TYPE, LINK_OBJECT_ID, LINK_OBJECT_INT_REV_NO, LINK_OBJECT_VER_NO, TDOF.IS_CHECKED, TDOF.REMARKS,FORG.SHARE_TYPE,NULL ORIGIN_ID
                                FROM TRANSMITTAL_MST TM
                                INNER JOIN
                                (
                                    SELECT TM.TRANS_ID OBJECT_ID, TM.TRANS_REF_NO OBJECT_DESC, TM.REPORT_FILE_ID AS FILE_ID, 17 AS DOC_TYPE, 101 AS ASSOCIATION_TYPE, TM.TRANS_ID AS LINK_OBJECT_ID, 0 AS LINK_OBJECT_INT_REV_NO, 0 AS LINK_OBJECT_VER_NO
                                    FROM TRANSMITTAL_MST TM
                                    UNION ALL
                                    SELECT TM.TRANS_ID OBJECT_ID, TM.TRANS_REF_NO OBJECT_DESC, TA.FILE_ID, 18 AS DOC_TYPE, 102 AS ASSOCIATION_TYPE, TM.TRANS_ID AS LINK_OBJECT_ID, 0 AS LINK_OBJECT_INT_REV_NO, 0 AS LINK_OBJECT_VER_NO
                                    FROM TRANSMITTAL_MST TM
                                    INNER JOIN TRANSMITTAL_ATTACHMENT TA ON TM.TRANS_ID = TA.TRANS_ID
                                )   TRANSMITTAL_ATTACHMENT_DET ON TRANSMITTAL_ATTACHMENT_DET.LINK_OBJECT_ID = TM.TRANS_ID
                                INNER JOIN FILE_INDEX FI ON TRANSMITTAL_ATTACHMENT_DET.FILE_ID = FI.FILE_ID 
                                INNER JOIN TRANSMITTAL_DISTRIBUTION_OPTION_FILES TDOF ON TM.TRANS_ID = TDOF.TRANS_ID AND TDOF.DOC_TYPE = TRANSMITTAL_ATTACHMENT_DET.DOC_TYPE AND TDOF.FILE_ID = FI.FILE_ID AND TDOF.IDOC_ID IS NULL
                                OUTER APPLY( SELECT TOP 1 SHARE_TYPE FROM FILE_ORIGIN FO WHERE FO.FILE_ID=FI.FILE_ID ) FORG
                                WHERE TM.TRANS_ID IN ({0}) AND EXISTS ( SELECT 1 EXIST WHERE TDOF.DOC_TYPE NOT IN (9,7,34,42,34,35,45,46,64,36) UNION ALL
			                                                    SELECT 1 EXIST WHERE NOT EXISTS (SELECT 1 FROM FILE_ORIGIN where FILE_ID =FI.FILE_ID AND SHARE_TYPE<>" + (int)CEnumerator.ShareOption.Restricted + @")				
			                                                    UNION ALL
                                                                SELECT 1 EXIST WHERE  EXISTS (SELECT 1 FROM FILE_ORIGIN where FILE_ID =FI.FILE_ID AND ORIGIN_ID IN (SELECT ORIGIN_ID FROM USER_MSTR WHERE USER_ID={1}) AND SHARE_TYPE=" + (int)CEnumerator.ShareOption.Restricted + @")				
			                                                    UNION ALL
			                                                    SELECT 1 EXIST FROM FILE_ORIGIN where FILE_ID =FI.FILE_ID AND ORIGIN_ID IN (SELECT ORIGIN_ID FROM USER_MSTR WHERE USER_ID={1})		
			                                                AND SHARE_TYPE<>" + (int)CEnumerator.ShareOption.Restricted + @" UNION ALL
                                                              SELECT 1 EXIST WHERE
                                                            (SELECT ORIGIN FROM ORIGIN WHERE ORIGIN_ID IN(SELECT  ORIGIN_ID FROM USER_MSTR UML WHERE UML.USER_ID ={1} )) = " + (int)CEnumerator.UserOrigin.INT + @" AND
                                                             EXISTS(SELECT ORIGIN FROM ORIGIN WHERE ORIGIN_ID IN(SELECT  ORIGIN_ID FROM FILE_ORIGIN  WHERE FILE_ID = FI.FILE_ID) AND ORIGIN = " + (int)CEnumerator.UserOrigin.INT + @"))";
                        // After the document half, a second branch adds the transmittal's own
                        // files. The report file appears as DOC_TYPE 17 with ASSOCIATION_TYPE 101,
                        // and each attachment as 18 with 102. Each is kept only when a TDOF row
                        // with NULL IDOC_ID names the same type and file, and it passes the same
                        // visibility filter. UNION ALL keeps every row from both halves.
                        break;

                    // {0} is the TRANS_ID. Option rows with DOC_TYPE -1 and NEED_REF_DOC = 1 are
                    // reported as the UDocument association value, the same value case 68 assigns
                    // to reference-document files. DISTINCT across both tables returns each type
                    // once.
                    case 69:
                        //Attachment Types
                        sSQL = @"SELECT DISTINCT DOC_TYPE FROM
                                (
                                    SELECT CASE WHEN DOC_TYPE = -1 AND NEED_REF_DOC = 1 THEN " + (int)CEnumerator.AssoDocType.UDocument + @" ELSE DOC_TYPE END DOC_TYPE FROM DISTRIBUTION_OPTION_TRANSMITTAL WHERE TRANS_ID = {0}
                                    UNION ALL
                                    SELECT DOC_TYPE FROM TRANSMITTAL_DISTRIBUTION_OPTION_FILES WHERE TRANS_ID = {0}
                                ) A";
                        break;
                    // The inner joins need a project type row matching the transmittal's
                    // PROJECT_ID and type code, so a transmittal without one returns no row. Case
                    // 71 reads the same flags from the global type master.
                    case 70:
                        sSQL = @"SELECT ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE,ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK 
                                FROM ORDER_TRANSMITTAL_TYPES ORT
                                INNER JOIN TRANSMITTAL_MST TM ON ORT.TRANS_TYPE_CODE=TM.TRANS_TYPE_CODE AND ORT.ORDER_ID=TM.PROJECT_ID
                                WHERE TM.TRANS_ID ={0}";
                        break;
                    // {0} is the TRANS_ID. Also returns TRANS_CATEGORY, and yields no row when the
                    // type code is missing from TRANSMITTAL_TYPE_MSTR.
                    case 71:
                        sSQL = @"SELECT ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE,TM.TRANS_CATEGORY,ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK
                                FROM TRANSMITTAL_TYPE_MSTR TTM
                                INNER JOIN TRANSMITTAL_MST TM ON TTM.TRANS_CODE=TM.TRANS_TYPE_CODE
                                WHERE TM.TRANS_ID={0}";
                        break;
                    // {0} is the TRANS_ID, and only active rows are read. Document fields come
                    // from DOC_INFO or DOC_INFO_REV, matched on both IDOC_ID and INT_REV_NO. A
                    // detail row pinned to an older revision therefore shows that revision's
                    // values instead of the current ones.
                    case 72:
                        sSQL = @"SELECT			TDD.TRANS_ID, TDD.IDOC_ID,TDD.COPIES, TDD.REMARKS, TDD.LAST_EDITED_BY, TDD.LAST_EDITED_ON, 
				                                TDD.QUEUE_ID, TDD.USER_REV_NO_VALUE, DI.VERSION_NO, TDD.ROUTE_ON_RELEASE, TDD.SL_NO, TDD.USER_REV_NO_STATUS, TDD.OVERRIDEN_BY, 
				                                TDD.PRINT_SIZE, TDD.EXPECTED_RCPT_DATE, 
				                                TDD.ORIGIN_TYPE, TDD.ORIGIN_NAME, TDD.EXPECTED_RECEIVE_BACK_DATE, TDD.RECIVE_BACK_ON, TDD.PREV_REV_NO_VALUE, 
				                                TDD.PREV_CLIENT_APPROVAL_STATUS_CODE,DLD.SPECTER_DISPOSITION, 
				                                DLD.DOC_ORIGIN_CODE, DLD.RECEIPT_DETAILS, FI.IS_CHECKEDOUT,
				                                TDD.USER_REV_NO_INDEX, TDD.USER_REV_SERIES_ID
				                                , DI.DOC_STATUS, DI.FILE_ID,DI.INT_REV_NO,DI.INT_APPR_STATUS_CODE
                                                , TDD.INT_APPR_STATUS_CODE TRANS_INT_APPR_STATUS_CODE
				                                , DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE
				                                , DI.VENDOR_DOC_NO, DI.APP_STAT_CODE, DI.CLIENT_REF
				                                , DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, DI.CLIENT_DOC_NO
				                                , DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE,TDD.IS_OLD_REVISION
                                FROM			TRANS_DOC_DET TDD 
                                INNER JOIN		(SELECT		DI.IDOC_ID,DI.GENO_KEY,DI.VERSION_NO,DI.DOC_STATUS
							                                , DI.FILE_ID,DI.INT_REV_NO,DI.INT_APPR_STATUS_CODE
							                                , DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE
							                                , DI.VENDOR_DOC_NO, DI.APP_STAT_CODE, DI.CLIENT_REF
							                                , DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, DI.CLIENT_DOC_NO
							                                , DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE 
				                                FROM DOC_INFO DI
				                                UNION ALL
				                                SELECT		DI.IDOC_ID,DI.GENO_KEY,DI.VERSION_NO,DI.DOC_STATUS
							                                , DI.FILE_ID,DI.INT_REV_NO,DI.INT_APPR_STATUS_CODE
							                                , DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE
							                                , DI.VENDOR_DOC_NO, DI.APP_STAT_CODE, DI.CLIENT_REF
							                                , DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, DI.CLIENT_DOC_NO
							                                , DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE 
				                                FROM DOC_INFO_REV DI) DI ON TDD.IDOC_ID = DI.IDOC_ID  AND TDD.INT_REV_NO = DI.INT_REV_NO
                                INNER JOIN		DP_LEVEL_DOC  DLD ON DI.GENO_KEY = DLD.GENO_KEY 
                                INNER JOIN		FILE_INDEX FI ON DI.FILE_ID = FI.FILE_ID
                                WHERE			TDD.TRANS_ID = {0} AND TDD.STATUS = 0";
                        break;
                    // {0} is the IDOC_ID, {1} the internal revision, {2} the user revision text in
                    // quotes and {3} the version. The history row must share its file ID with a
                    // current, revision or version record at that version. TOP 1 without ORDER BY
                    // returns whichever match comes first, so only the presence of a row carries
                    // meaning.
                    case 73:
                        sSQL = @"SELECT		TOP 1 DLH.IDOC_ID 
                                FROM		DOC_LCS_HISTORY DLH 
                                INNER JOIN 
			                                (
                                                SELECT IDOC_ID,INT_REV_NO,FILE_ID,VERSION_NO FROM DOC_INFO DI
				                                UNION ALL
				                                SELECT IDOC_ID,INT_REV_NO,FILE_ID,VERSION_NO FROM DOC_INFO_REV DIR
				                                UNION ALL
				                                SELECT IDOC_ID,INT_REV_NO,FILE_ID,VERSION_NO FROM DOC_INFO_VER DIV
			                                )DI ON DI.IDOC_ID = DLH.IDOC_ID AND DI.FILE_ID = DLH.FILE_ID
                                WHERE		DLH.IDOC_ID = {0} AND DLH.INT_REV_NO = {1} 
			                                AND DLH.USER_REV_NO_VALUE = '{2}' AND DI.VERSION_NO = {3}";
                        break;
                    // {0} is the object ID and {1} its type code, in quotes. Returns RELEASED or
                    // ONHOLD queue entries filed against the object. Through WBS_OBJECTS it also
                    // returns entries filed under the DRW code against tasks the ID is linked to
                    // as a document. UNION drops repeats caused by several history rows.
                    case 74:
                        sSQL = @"SELECT QUEUE_ID,TRANS_QUEUE.STATUS,QUEUE_TYPE FROM TRANS_QUEUE
                                INNER JOIN WF_RUN_ROUTING_HISTORY ON WF_RUN_ROUTING_HISTORY.ROUTING_ID = TRANS_QUEUE .ROUTING_ID 
                                WHERE OBJECT_ID  = {0}  AND OBJECT_TYPE = '{1}' AND TRANS_QUEUE.STATUS IN ( " + (int)CEnumerator.QueueStatus.RELEASED + "," + (int)CEnumerator.QueueStatus.ONHOLD + @")
                                UNION
                                SELECT QUEUE_ID,TRANS_QUEUE.STATUS,QUEUE_TYPE FROM TRANS_QUEUE
                                INNER JOIN WF_RUN_ROUTING_HISTORY ON WF_RUN_ROUTING_HISTORY.ROUTING_ID = TRANS_QUEUE .ROUTING_ID 
                                WHERE OBJECT_ID IN (SELECT TASK_ID FROM WBS_OBJECTS WHERE OBJECT_ID = {0} AND OBJECT_TYPE = " + (int)CEnumerator.Objects.DOC + @" AND LINK_TYPE = " + (int)CEnumerator.Objects.DOC + @") 
                                AND OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.DRW, CEnumerator.Modules.TOM) + @"'
                                AND TRANS_QUEUE.STATUS IN ( " + (int)CEnumerator.QueueStatus.RELEASED + "," + (int)CEnumerator.QueueStatus.ONHOLD + @")";
                        break;
                    // {0} is the IDOC_ID. Returns the TRANS_ID of the DOCUMENT transmittal with
                    // the latest RELEASED_ON. Unreleased ones (NULL) sort last, so one is returned
                    // only when no released transmittal exists.
                    case 75:
                        sSQL = @"SELECT TOP 1 TM.TRANS_ID  FROM TRANSMITTAL_MST TM
                                INNER JOIN TRANS_DOC_DET TDD ON TDD.TRANS_ID=TM.TRANS_ID
                                WHERE TDD.IDOC_ID={0} AND TM.TRANS_CATEGORY= " + (int)CEnumerator.TransCategory.DOCUMENT + @"
                                ORDER BY  TM.RELEASED_ON DESC";
                        break;
                    // {0} is the TRANS_ID. For each document flagged ROUTE_ON_RELEASE, it finds
                    // workflow runs on that document that have a CURRENT stage. It then lists the
                    // destination stages linked from that stage in the run's team, one row per
                    // destination.
                    case 76:
                        sSQL = @"SELECT	DISTINCT  WR.RUN_ID, WTL.DESTINATION_STAGE_ID STAGE_ID,WRSS.ROUTING_ID,TDD.IDOC_ID
		                                          FROM	  WF_RUN WR
			                                          INNER JOIN WF_RUN_STAGE_STATUS WRSS
			                                          ON WR.RUN_ID=WRSS.RUN_ID AND WRSS.STATUS=" + (int)CEnumerator.StageStatus.CURRENT + @"
			                                          INNER JOIN   WF_TEAM_STAGE_DET WTSD
			                                          ON WTSD.WF_TEAM_ID =WR.WF_TEAM_ID  AND WRSS.STAGE_ID=WTSD.STAGE_ID 
			                                          INNER JOIN  WF_TEAM_LINK_DET WTL 
			                                          ON WTL.WF_TEAM_ID=WR.WF_TEAM_ID AND SOURCE_STAGE_ID=WRSS.STAGE_ID
			                                          INNER JOIN TRANS_DOC_DET TDD ON TDD.IDOC_ID=WR.OBJECT_ID
						                                      WHERE TDD.ROUTE_ON_RELEASE = 1 AND TRANS_ID={0}";
                        break;
                    // {0} is the run ID, {1} the stage ID and {2} the TRANS_ID. Each registered
                    // recipient becomes a candidate with ROUTE_SUB_TYPE 2 when TO_CC_DL is 0, 1
                    // when it is 1, and NULL otherwise. NOT EXISTS drops candidates already listed
                    // for the stage as enabled users: sub-type 2 on the resource list, sub-type 1
                    // on the CC list. Example: a code-0 recipient already on WF_RUN_STAGE_RES_LIST
                    // is dropped; a code-1 recipient stays unless it is on the CC list.
                    case 77:
                        sSQL = @"SELECT RUN_ID,STAGE_ID,LOGIN_NAME,ROUTE_SUB_TYPE  FROM 
                                                (
                                                SELECT	CAST({0} AS INT) RUN_ID,{1} STAGE_ID, 
				                                                TTC.USER_ID LOGIN_NAME ,CASE TO_CC_DL WHEN  0 THEN  2 WHEN 1 THEN 1  END   ROUTE_SUB_TYPE 
		                                                FROM	TRANS_TO_CC_DL_DET TTC 
				                                                INNER JOIN	USER_MSTR UM 
							                                                ON UM.LOGIN_NAME=TTC.USER_ID 
		                                                WHERE		TRANS_ID= {2} 
                                                )A
                                                WHERE
                                                NOT EXISTS 
                                                (
	                                                SELECT 1 FROM 
	                                                (
	                                                SELECT WRRL.RUN_ID ,WRRL.STAGE_ID, WRRL.LOGIN_NAME , 2 ROUTE_SUB_TYPE
	                                                FROM WF_RUN_STAGE_RES_LIST WRRL
	                                                INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = WRRL.LOGIN_NAME AND UM.USERDISABLED = 0 
	                                                WHERE WRRL.RUN_ID = {0} AND WRRL.STAGE_ID ={1}
	                                                UNION
	                                                SELECT WRRL.RUN_ID ,WRRL.STAGE_ID, WRRL.LOGIN_NAME , 1 ROUTE_SUB_TYPE 
	                                                FROM WF_RUN_STAGE_CC_RES_LIST WRRL
	                                                INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = WRRL.LOGIN_NAME AND UM.USERDISABLED = 0 
	                                                WHERE WRRL.RUN_ID ={0} AND WRRL.STAGE_ID = {1}
	                                                )B where A.LOGIN_NAME=B.LOGIN_NAME AND A.ROUTE_SUB_TYPE=B.ROUTE_SUB_TYPE
                                                )";
                        break;

                    // {0} is the IDOC_ID. Lists transmittals holding the document at its current
                    // revision with the same user revision value, both compared against DOC_INFO.
                    // Rows at older revisions, or with a NULL user value, are left out.
                    case 78:
                        sSQL = @"SELECT TDD.IDOC_ID,TDD.TRANS_ID,TDD.INT_REV_NO FROM TRANS_DOC_DET TDD 
                                                INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID 
                                                INNER JOIN DOC_INFO DI ON DI.IDOC_ID = TDD.IDOC_ID AND DI.INT_REV_NO = TDD.INT_REV_NO
                                                AND DI.USER_REV_NO_VALUE = TDD.USER_REV_NO_VALUE  
                                                WHERE DI.IDOC_ID = {0}";
                        break;

                    // {0} is the source stage and {1} the team. The left joins keep the team row
                    // when nothing matches, and OUTER APPLY turns a missing auto-route stage into
                    // 0. The DISTINCT result holds 1 when a linked destination auto-routes, 0 when
                    // none does, and both values when some links match and others do not.
                    case 79:
                        sSQL = @"SELECT DISTINCT STAGE_DET.AUTO_ROUTE 
                                            FROM WF_TEAM_MST WTM
                                            LEFT JOIN WF_LINK_DET WLD ON WTM.WF_ID = WLD.WF_ID AND SOURCE_STAGE_ID = {0} 
                                            LEFT JOIN WF_TEAM_STAGE_DET WTSD ON WTSD.WF_TEAM_ID = WTM.WF_TEAM_ID 
	                                            AND STAGE_ID = WLD.DESTINATION_STAGE_ID AND WTSD.AUTO_ROUTE = 1
                                            OUTER APPLY
                                            ( 
	                                            SELECT CASE WHEN WTSD.AUTO_ROUTE IS NULL THEN 0 ELSE WTSD.AUTO_ROUTE END AS AUTO_ROUTE 
                                            ) STAGE_DET
                                            WHERE WTM.WF_TEAM_ID = {1} ";
                        break;

                    // {0} is the IDOC_ID, {1} the internal revision and {2} the user revision text
                    // in quotes. Unlike case 78 it does not consult DOC_INFO, so it finds rows at
                    // any stored revision.
                    case 80:
                        sSQL = @"SELECT TDD.IDOC_ID,TDD.INT_REV_NO,TM.TRANS_REF_NO,TDD.USER_REV_NO_VALUE FROM TRANS_DOC_DET TDD
                                                INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID 
                                                WHERE TDD.IDOC_ID = {0} AND TDD.INT_REV_NO = {1} AND USER_REV_NO_VALUE = '{2}'";
                        break;

                    // {0} is the TRANS_ID, and {1} is a login compared case-insensitively with the
                    // creator and last editor; any other user gets no rows. Returns trimmed
                    // recipient addresses that are not user logins, not in the creator's personal
                    // address book and not in the project's address book. OUTER APPLY leaves EXIST
                    // NULL when nothing matches, and ISNULL turns that into 0.
                    case 81:
                        //To get the Transmittal Based Resources 
                        sSQL = @"SELECT TRANS_MST.TRANS_ID,RTRIM(LTRIM(TRANS_RES.USER_ID)) EMAIL_ADDRESS 
                            FROM TRANS_TO_CC_DL_DET TRANS_RES
                            INNER JOIN TRANSMITTAL_MST AS TRANS_MST ON TRANS_MST.TRANS_ID = TRANS_RES.TRANS_ID 
                            OUTER APPLY 
                            (
	                            SELECT 1 AS IS_WRENCH_USER FROM USER_MSTR WHERE TRANS_RES.USER_ID = LOGIN_NAME
                            )USER_MSTR
                            OUTER APPLY 
                            (
	                            SELECT 1 AS EXIST FROM EMAIL_ADDRESS_BOOK_MST EABM
	                            INNER JOIN USER_MSTR UM ON EABM.OBJECT_ID = UM.LOGIN_ID
	                            WHERE UM.LOGIN_NAME = TRANS_MST.CREATED_BY AND RTRIM(LTRIM(TRANS_RES.USER_ID)) = EABM.EMAIL_ADDRESS AND EABM.OBJECT_SUB_TYPE = " + (int)CEnumerator.MailBoxAddressType.USER + @"  
                            )USER_ADDRESS_BOOK
                            OUTER APPLY 
                            (
	                            SELECT 1 AS EXIST FROM ORDER_RESOURCES_EXT ORE
	                            INNER JOIN EMAIL_ADDRESS_BOOK_MST EABM ON EABM.EMAIL_ADDRESS_ID = ORE.EMAIL_ADDRESS_ID
	                            WHERE EABM.OBJECT_TYPE = " + (int)CEnumerator.MailBoxAddressType.ORDER + @" AND OBJECT_ID = ISNULL(TRANS_MST.PROJECT_ID, -1) AND RTRIM(LTRIM(TRANS_RES.USER_ID)) = EABM.EMAIL_ADDRESS 
                            )PROJECT_ADDRESS_BOOK
                            WHERE TRANS_MST.TRANS_ID = {0} AND (UPPER(TRANS_MST.CREATED_BY) = UPPER('{1}') OR UPPER(TRANS_MST.LAST_EDITED_BY) = UPPER('{1}')) AND 
                            ISNULL(USER_MSTR.IS_WRENCH_USER, 0) = 0 AND ISNULL(USER_ADDRESS_BOOK.EXIST, 0) = 0 AND ISNULL(PROJECT_ADDRESS_BOOK.EXIST, 0) = 0";
                        break;

                    //To Get Upload Info
                    case 82:
                        // {0} is the object ID. Only rows in the ProcessStatus.Upload state for
                        // the TOM_DOC menu item are returned. STATUS_DESC maps the codes 0–5 to
                        // text inside the query. DISTINCT collapses the copies the second
                        // USER_MSTR join creates, one per user sharing the uploader's origin and
                        // discipline codes.
                        sSQL = @"SELECT DISTINCT UD.FILE_UPLOAD_ID,UD.ORIGINAL_F_NAME,UD.FILE_URL,UD.STATUS,UD.ERROR
	                                , UD.REMARKS, UD.FILE_ID, UD.LOGIN_NAME,UD.SERVER_ID, UD.UPLOADED_ON
	                                , CASE UD.STATUS WHEN 0 THEN 'Uploading' WHEN 1 THEN 'Uploded' 
	                                  WHEN 2 THEN 'Failed' WHEN 3 THEN 'Cancelled' 
	                                  WHEN 4 THEN 'Registered' WHEN 5 THEN 'Deleted' END STATUS_DESC
                                        , UD.LOGIN_NAME, UM1.USER_NAME,UM1.ORIGIN_CODE,UM1.DESIGNATION,UM1.DISPLN_CODE
                                        , UD.REGISTERED_BY, UD.REGISTERED_ON
                                FROM	UPLOAD_DETAILS UD
								INNER JOIN USER_MSTR UM1 ON UM1.LOGIN_NAME = UD.LOGIN_NAME
								INNER JOIN USER_MSTR UM2 ON UM2.ORIGIN_CODE = UM1.ORIGIN_CODE AND UM2.DISPLN_CODE = UM1.DISPLN_CODE
                                WHERE UD.STATUS =" + (int)ProcessStatus.Upload + @" AND UD.OBJECT_ID ={0} AND UD.OBJECT_TYPE= " + (int)CEnumerator.MenuItem.TOM_DOC;

                        break;

                    // Like case 30 but limited to DOCUMENT-category transmittals; {0} is the
                    // IDOC_ID.
                    case 83:
                        //To check whether a drawing is Sent under drawing Transmittal which is in draft status
                        sSQL = @"SELECT IDOC_ID FROM TRANS_DOC_DET TD 
                                INNER JOIN TRANSMITTAL_MST TM ON TD.TRANS_ID = TM.TRANS_ID WHERE TD.IDOC_ID = {0}
                                AND  TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.DOCUMENT + "AND TM.TRANS_STATUS =" + (int)CEnumerator.TransStatus.DRAFT;
                        break;

                    // {0} is the TRANS_ID. The first branch matches active rows to DOC_INFO or
                    // DOC_INFO_REV by revision, and the second matches them to DOC_INFO by ID
                    // only. UNION removes rows identical in every column. A row at the current
                    // revision therefore appears once, while a row pinned to an older revision can
                    // appear twice with different document values.
                    case 84:
                        sSQL = @"SELECT			TDD.TRANS_ID, TDD.IDOC_ID,TDD.COPIES, TDD.REMARKS, TDD.LAST_EDITED_BY, TDD.LAST_EDITED_ON, 
				                                TDD.QUEUE_ID, TDD.USER_REV_NO_VALUE, DI.VERSION_NO, TDD.ROUTE_ON_RELEASE, TDD.SL_NO, TDD.USER_REV_NO_STATUS, TDD.OVERRIDEN_BY, 
				                                TDD.PRINT_SIZE, TDD.EXPECTED_RCPT_DATE, 
				                                TDD.ORIGIN_TYPE, TDD.ORIGIN_NAME, TDD.EXPECTED_RECEIVE_BACK_DATE, TDD.RECIVE_BACK_ON, TDD.PREV_REV_NO_VALUE, 
				                                TDD.PREV_CLIENT_APPROVAL_STATUS_CODE,DLD.SPECTER_DISPOSITION, 
				                                DLD.DOC_ORIGIN_CODE, DLD.RECEIPT_DETAILS, FI.IS_CHECKEDOUT,
				                                TDD.USER_REV_NO_INDEX, TDD.USER_REV_SERIES_ID
				                                , DI.DOC_STATUS, DI.FILE_ID,DI.INT_REV_NO,DI.INT_APPR_STATUS_CODE
                                                , TDD.INT_APPR_STATUS_CODE TRANS_INT_APPR_STATUS_CODE
				                                , DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE
				                                , DI.VENDOR_DOC_NO, DI.APP_STAT_CODE, DI.CLIENT_REF
				                                , DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, DI.CLIENT_DOC_NO,DI.INT_REV_NO
				                                , DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE,TDD.IS_OLD_REVISION
                                FROM			TRANS_DOC_DET TDD 
                                INNER JOIN		(SELECT		DI.IDOC_ID,DI.GENO_KEY,DI.VERSION_NO,DI.DOC_STATUS
							                                , DI.FILE_ID,DI.INT_REV_NO,DI.INT_APPR_STATUS_CODE
							                                , DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE
							                                , DI.VENDOR_DOC_NO, DI.APP_STAT_CODE, DI.CLIENT_REF
							                                , DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, DI.CLIENT_DOC_NO
							                                , DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE 
				                                FROM DOC_INFO DI
				                                UNION ALL
				                                SELECT		DI.IDOC_ID,DI.GENO_KEY,DI.VERSION_NO,DI.DOC_STATUS
							                                , DI.FILE_ID,DI.INT_REV_NO,DI.INT_APPR_STATUS_CODE
							                                , DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE
							                                , DI.VENDOR_DOC_NO, DI.APP_STAT_CODE, DI.CLIENT_REF
							                                , DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, DI.CLIENT_DOC_NO
							                                , DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE 
				                                FROM DOC_INFO_REV DI) 
											DI ON TDD.IDOC_ID = DI.IDOC_ID  AND TDD.INT_REV_NO = DI.INT_REV_NO
                                INNER JOIN		DP_LEVEL_DOC  DLD ON DI.GENO_KEY = DLD.GENO_KEY 
                                INNER JOIN		FILE_INDEX FI ON DI.FILE_ID = FI.FILE_ID
                                WHERE			TDD.TRANS_ID = {0} AND TDD.STATUS = 0

							    UNION

								SELECT		TDD.TRANS_ID, TDD.IDOC_ID,TDD.COPIES, TDD.REMARKS, TDD.LAST_EDITED_BY, TDD.LAST_EDITED_ON, 
				                                TDD.QUEUE_ID, TDD.USER_REV_NO_VALUE, DI.VERSION_NO, TDD.ROUTE_ON_RELEASE, TDD.SL_NO, TDD.USER_REV_NO_STATUS, TDD.OVERRIDEN_BY, 
				                                TDD.PRINT_SIZE, TDD.EXPECTED_RCPT_DATE, 
				                                TDD.ORIGIN_TYPE, TDD.ORIGIN_NAME, TDD.EXPECTED_RECEIVE_BACK_DATE, TDD.RECIVE_BACK_ON, TDD.PREV_REV_NO_VALUE, 
				                                TDD.PREV_CLIENT_APPROVAL_STATUS_CODE,DLD.SPECTER_DISPOSITION, 
				                                DLD.DOC_ORIGIN_CODE, DLD.RECEIPT_DETAILS, FI.IS_CHECKEDOUT,
				                                TDD.USER_REV_NO_INDEX, TDD.USER_REV_SERIES_ID
				                                , DI.DOC_STATUS, DI.FILE_ID,DI.INT_REV_NO,DI.INT_APPR_STATUS_CODE
                                                , TDD.INT_APPR_STATUS_CODE TRANS_INT_APPR_STATUS_CODE
				                                , DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE
				                                , DI.VENDOR_DOC_NO, DI.APP_STAT_CODE, DI.CLIENT_REF
				                                , DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, DI.CLIENT_DOC_NO,DI.INT_REV_NO
				                                , DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE,TDD.IS_OLD_REVISION
                                FROM TRANS_DOC_DET TDD INNER JOIN DOC_INFO DI ON TDD.IDOC_ID = DI.IDOC_ID  
                                INNER JOIN DP_LEVEL_DOC  DLD ON DI.GENO_KEY = DLD.GENO_KEY 
                                INNER JOIN FILE_INDEX FI ON DI.FILE_ID = FI.FILE_ID
                                WHERE TDD.TRANS_ID = {0} AND TDD.STATUS = 0";
                        break;

                    // Same two-branch shape as case 84, minus the SPECTER_DISPOSITION, origin
                    // code, receipt and checkout columns. The second branch also drops the
                    // DP_LEVEL_DOC and FILE_INDEX joins and reads with NOLOCK, so a document
                    // lacking those rows still appears through it.
                    case 85:
                        sSQL = @"SELECT	TDD.TRANS_ID, TDD.IDOC_ID,TDD.COPIES, TDD.REMARKS, TDD.LAST_EDITED_BY, TDD.LAST_EDITED_ON, 
                    TDD.QUEUE_ID, TDD.USER_REV_NO_VALUE, DI.VERSION_NO, TDD.ROUTE_ON_RELEASE, TDD.SL_NO, TDD.USER_REV_NO_STATUS, TDD.OVERRIDEN_BY, 
                    TDD.PRINT_SIZE, TDD.EXPECTED_RCPT_DATE, 
                    TDD.ORIGIN_TYPE, TDD.ORIGIN_NAME, TDD.EXPECTED_RECEIVE_BACK_DATE, TDD.RECIVE_BACK_ON, TDD.PREV_REV_NO_VALUE, 
                    TDD.PREV_CLIENT_APPROVAL_STATUS_CODE,
                    TDD.USER_REV_NO_INDEX, TDD.USER_REV_SERIES_ID
                    , DI.DOC_STATUS, DI.FILE_ID,DI.INT_REV_NO,DI.INT_APPR_STATUS_CODE
                    , TDD.INT_APPR_STATUS_CODE TRANS_INT_APPR_STATUS_CODE
                    , DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE
                    , DI.VENDOR_DOC_NO, DI.APP_STAT_CODE, DI.CLIENT_REF
                    , DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, DI.CLIENT_DOC_NO
                    , DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE,TDD.IS_OLD_REVISION
                    FROM	TRANS_DOC_DET TDD 
                    INNER JOIN	 (SELECT		DI.IDOC_ID,DI.GENO_KEY,DI.VERSION_NO,DI.DOC_STATUS
                            , DI.FILE_ID,DI.INT_REV_NO,DI.INT_APPR_STATUS_CODE
                            , DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE
                            , DI.VENDOR_DOC_NO, DI.APP_STAT_CODE, DI.CLIENT_REF
                            , DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, DI.CLIENT_DOC_NO
                            , DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE 
                            FROM DOC_INFO DI
                            UNION ALL
                            SELECT		DI.IDOC_ID,DI.GENO_KEY,DI.VERSION_NO,DI.DOC_STATUS
                            , DI.FILE_ID,DI.INT_REV_NO,DI.INT_APPR_STATUS_CODE
                            , DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE
                            , DI.VENDOR_DOC_NO, DI.APP_STAT_CODE, DI.CLIENT_REF
                            , DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, DI.CLIENT_DOC_NO
                            , DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE 
                            FROM DOC_INFO_REV DI)
                            DI ON TDD.IDOC_ID = DI.IDOC_ID  AND TDD.INT_REV_NO = DI.INT_REV_NO
                    INNER JOIN		DP_LEVEL_DOC  DLD ON DI.GENO_KEY = DLD.GENO_KEY 
                    INNER JOIN		FILE_INDEX FI ON DI.FILE_ID = FI.FILE_ID
                    WHERE			TDD.TRANS_ID = {0} AND TDD.STATUS = 0

                    UNION

                    SELECT TDD.TRANS_ID, TDD.IDOC_ID,TDD.COPIES, TDD.REMARKS, TDD.LAST_EDITED_BY, TDD.LAST_EDITED_ON, 
                    TDD.QUEUE_ID, TDD.USER_REV_NO_VALUE, DI.VERSION_NO, TDD.ROUTE_ON_RELEASE, TDD.SL_NO, TDD.USER_REV_NO_STATUS, TDD.OVERRIDEN_BY, 
                    TDD.PRINT_SIZE, TDD.EXPECTED_RCPT_DATE, 
                    TDD.ORIGIN_TYPE, TDD.ORIGIN_NAME, TDD.EXPECTED_RECEIVE_BACK_DATE, TDD.RECIVE_BACK_ON, TDD.PREV_REV_NO_VALUE, 
                    TDD.PREV_CLIENT_APPROVAL_STATUS_CODE,
                    TDD.USER_REV_NO_INDEX, TDD.USER_REV_SERIES_ID
                    , DI.DOC_STATUS, DI.FILE_ID,DI.INT_REV_NO,DI.INT_APPR_STATUS_CODE
                    , TDD.INT_APPR_STATUS_CODE TRANS_INT_APPR_STATUS_CODE
                    , DI.APR_REQ_CODE, DI.DOC_NO, DI.DOC_DESCRIPTION, DI.REV_NO_VALUE
                    , DI.VENDOR_DOC_NO, DI.APP_STAT_CODE, DI.CLIENT_REF
                    , DI.SHEET_SIZE, DI.SHEET_NO, DI.NO_OF_SHEETS, DI.CLIENT_DOC_NO
                    , DI.EXT_AGENCY_TRN_NO, DI.EXT_AGENCY_TRN_RCPT_DATE,TDD.IS_OLD_REVISION
                    FROM TRANS_DOC_DET TDD 
                    WITH(NOLOCK) INNER JOIN DOC_INFO DI WITH(NOLOCK) ON TDD.IDOC_ID = DI.IDOC_ID  
                    WHERE TDD.TRANS_ID = {0} AND TDD.STATUS = 0";
                        break;
                    #region Distribution Formatting.

                    // Same rows as case 36 but without ORDER BY, so the row order is not defined.
                    case 86:
                        //To get the Transmittal IDS 
                        sSQL = @"SELECT     TTC.TRANS_ID,TTC.USER_ID,ISNULL(UM.USER_NAME,TTC.USER_ID) AS USER_ID_USER,TTC.TO_CC_DL,TTC.NO_OF_COPIES,ISNULL(UM.USER_NAME,TTC.USER_ID) AS USER_NAME
                                            , CASE WHEN ISNULL(UM .LOGIN_NAME,'') ='' THEN 0 ELSE 1 END AS IS_WRENCH_USER 
                                FROM        TRANS_TO_CC_DL_DET TTC 
                                LEFT JOIN   USER_MSTR UM ON UM.LOGIN_NAME=TTC.USER_ID 
                                WHERE       TRANS_ID= {0} ";
                        break;

                    // {0} is the TRANS_ID and {1} a numeric USER_ID. Collects the origin IDs of
                    // registered recipients, of the creator and of that user. NULLs are dropped,
                    // as are origins already recorded in TRANS_ORIGIN for the transmittal, so the
                    // result lists only origins not yet recorded.
                    case 87:
                        sSQL = @"SELECT DISTINCT ORIGIN_ID FROM ( SELECT  UM.ORIGIN_ID  
                                FROM    TRANS_TO_CC_DL_DET TTC 
                                INNER JOIN   USER_MSTR UM ON UM.LOGIN_NAME=TTC.USER_ID 
                                WHERE   TTC.TRANS_ID= {0} 
                                UNION
                                SELECT  UM.ORIGIN_ID  
                                FROM    TRANSMITTAL_MST TM 
                                INNER JOIN   USER_MSTR UM ON UM.LOGIN_NAME=TM.CREATED_BY 
                                WHERE   TM.TRANS_ID= {0}
                                UNION 
                                SELECT UM.ORIGIN_ID  
                                FROM   USER_MSTR UM
                                WHERE  UM.USER_ID= {1}) T WHERE T.ORIGIN_ID IS NOT NULL AND NOT EXISTS(SELECT 1 FROM TRANS_ORIGIN TRO WHERE TRO.ORIGIN_ID=T.ORIGIN_ID AND TRO.TRANS_ID={0})";
                        break;

                    // Returns one IS_VALID row, or none, for transmittal {0} and user {1}. It
                    // returns the row when any of these holds: the user's origin is recorded for
                    // the transmittal and restriction is on; restriction is off or unset; the
                    // user's login is 'ADMIN'; or the transmittal has no recorded origins. An
                    // empty result means none of these holds, so the caller must test for a row,
                    // not read a value.
                    case 88:
                        sSQL = @"SELECT 1 IS_VALID 
                                    WHERE EXISTS(
                                                  SELECT 1 FROM TRANS_ORIGIN TRO 
                                                  WHERE TRO.TRANS_ID={0} 
                                                  AND EXISTS(SELECT 1 FROM USER_MSTR UM WHERE UM.USER_ID={1} AND UM.ORIGIN_ID=TRO.ORIGIN_ID)
                                                  AND EXISTS(SELECT 1 FROM CONFIG_TRANSMITTAL WHERE ISNULL(RESTRICT_TRANSMITTAL_VISIBLITY_TO_USER,0)=1)
                                                  UNION
                                                  SELECT 1 FROM CONFIG_TRANSMITTAL WHERE ISNULL(RESTRICT_TRANSMITTAL_VISIBLITY_TO_USER,0)=0
                                                  UNION
                                                  SELECT 1 FROM USER_MSTR UM WHERE UM.USER_ID={1} AND UM.LOGIN_NAME='ADMIN'
                                                  UNION
                                                  SELECT 1 WHERE NOT EXISTS(SELECT 1 FROM TRANS_ORIGIN TRO WHERE TRO.TRANS_ID={0})) ";
                        break;

                    // A subset of case 87 limited to the creator. Returns the creator's origin ID
                    // when it is set and not yet recorded in TRANS_ORIGIN for transmittal {0};
                    // otherwise returns nothing.
                    case 89:
                        sSQL = @"SELECT UM.ORIGIN_ID  
                                    FROM    TRANSMITTAL_MST TM 
                                    INNER JOIN   USER_MSTR UM ON UM.LOGIN_NAME=TM.CREATED_BY 
                                WHERE   TM.TRANS_ID= {0} 
                                AND     UM.ORIGIN_ID IS NOT NULL    
                                AND NOT EXISTS(SELECT 1 FROM TRANS_ORIGIN TRO WHERE TRO.ORIGIN_ID=UM.ORIGIN_ID AND TRO.TRANS_ID=TM.TRANS_ID)";
                        break;

                    #endregion Distribution Formatting.
                    #endregion SELECT

                    #region UPDATE

                    // {0} is a complete list of column assignments written by the caller, {1} the
                    // run ID and {2} the stage. Only pending queue rows (STATUS 0) whose next
                    // routing matches a history row of that run sent to that stage are changed.
                    case 1001:
                        //To Update Queue Info
                        sSQL = @"UPDATE TRANS_QUEUE SET {0} FROM WF_RUN_ROUTING_HISTORY WRRH WHERE WRRH.RUN_ID = TRANS_QUEUE.RUN_ID AND WRRH.ROUTING_ID = 
                        TRANS_QUEUE.NEXT_ROUTING_ID AND TRANS_QUEUE.STATUS = 0 AND WRRH.RUN_ID = {1}  AND WRRH.SENT_TO_STAGE_ID = {2}";
                        break;
                    // {0} is the SET list. The row is identified by TRANS_ID {1}, IDOC_ID {2} and
                    // revision {3}, so the same document at another revision in the transmittal is
                    // untouched. Update 1008 drops the revision test.
                    case 1002:
                        // To set the Drawing Transmittal Details. 
                        sSQL = @"UPDATE TRANS_DOC_DET SET {0} WHERE TRANS_ID = {1}  AND IDOC_ID = {2}  AND INT_REV_NO = {3}";
                        break;
                    // There is no WHERE clause, so the caller's SET list applies to every row of
                    // CONFIG_TRANSMITTAL, the table case 19 reads.
                    case 1003:
                        // To set the Transmittal Sequence. 
                        sSQL = @"UPDATE CONFIG_TRANSMITTAL SET {0}";
                        break;
                    // Changes the single queue entry with QUEUE_ID {1}; {0} is the SET list.
                    case 1004:
                        //To Update Queue Info
                        sSQL = @"UPDATE TRANS_QUEUE SET {0} WHERE QUEUE_ID = {1}";
                        break;
                    // ROWLOCK asks SQL Server to lock only the affected row. {0} is the SET list
                    // and {1} the TRANS_ID.
                    case 1005:
                        // To set the Transmittal Master Details. 
                        sSQL = @"UPDATE TRANSMITTAL_MST WITH(ROWLOCK) SET {0} WHERE TRANS_ID = {1}";
                        break;
                    // {1} is the login text, placed in quotes, and {3} the TO/CC code. The row is
                    // matched on TRANS_ID, USER_ID and TO_CC_DL, the same key delete 2002 uses.
                    case 1006:
                        // To set the Transmittal Master Details. 
                        sSQL = @"UPDATE TRANS_TO_CC_DL_DET SET {0} WHERE TRANS_ID = {1} AND USER_ID= '{2}' AND TO_CC_DL= {3}";
                        break;
                    // {0} is the TRANS_ID and {1} the IDOC_ID. Copies the current DOC_INFO values
                    // into a detail row whose status is DRAFT, a NULL status being compared as 0,
                    // and sets it to RELEASED in the same statement. APP_STAT_CODE is refreshed
                    // only for transmittals outside the DOCUMENT category; DOCUMENT transmittals
                    // keep the code already stored.
                    case 1007:
                        // To Update the Document from the Document Info, iff anythig changes during document transmital 
                        sSQL = @"UPDATE TDD SET
                                TDD.APR_REQ_CODE = DI.APR_REQ_CODE ,
                                TDD.DOC_NO = DI.DOC_NO,
                                TDD.INT_REV_NO = DI.INT_REV_NO,
                                TDD.REV_NO_VALUE = DI.REV_NO_VALUE,
                                TDD.DOC_DESCRIPTION = DI.DOC_DESCRIPTION,                                
                                TDD.VERSION_NO=DI.VERSION_NO,
                                TDD.SHEET_SIZE = DI.SHEET_SIZE,
                                TDD.SHEET_NO = DI.SHEET_NO,
                                TDD.NO_OF_SHEETS = DI.NO_OF_SHEETS,
                                TDD.INT_APPR_STATUS_CODE = DI.INT_APPR_STATUS_CODE,
                                TDD.CLIENT_DOC_NO = DI.CLIENT_DOC_NO, 
                                TDD.VENDOR_DOC_NO = DI.VENDOR_DOC_NO,
                                TDD.DOC_STATUS = DI.DOC_STATUS,
                                TDD.ORIGIN_TYPE = DI.DOC_ORIGIN_TYPE,
                                TDD.ORIGIN_NAME = DI.DOC_ORIGIN, 
                                TDD.APP_STAT_CODE = CASE WHEN TM.TRANS_CATEGORY != " + (int)CEnumerator.TransCategory.DOCUMENT + @" THEN DI.APP_STAT_CODE ELSE TDD.APP_STAT_CODE END,
                                STATUS = " + (int)CEnumerator.TransMainStatus.RELEASED + @"
                                FROM TRANS_DOC_DET TDD INNER JOIN DOC_INFO DI ON DI.IDOC_ID  = TDD.IDOC_ID
                                INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID
                                WHERE TDD.TRANS_ID = {0} AND TDD.IDOC_ID = {1} AND ISNULL(TDD.STATUS,0) = " + (int)CEnumerator.TransMainStatus.DRAFT;
                        break;
                    // Matches every revision of document {2} in transmittal {1}, with a row-lock
                    // hint; {0} is the SET list.
                    case 1008:
                        // To set the Transmittal Document Details. 
                        sSQL = @"UPDATE TRANS_DOC_DET WITH (ROWLOCK) SET {0} WHERE TRANS_ID = {1}  AND IDOC_ID = {2}";
                        break;
                    case 1009:
                        break;
                    // Changes every queue entry referenced by any detail row of transmittal {1},
                    // once per entry even when several documents share it; {0} is the SET list.
                    case 1010:
                        //To Update Queue Info
                        sSQL = @"UPDATE TRANS_QUEUE SET {0} FROM TRANS_QUEUE INNER JOIN TRANS_DOC_DET 
                                ON TRANS_QUEUE.QUEUE_ID = TRANS_DOC_DET.QUEUE_ID
                                WHERE TRANS_DOC_DET.TRANS_ID = {1}";
                        break;
                    // {0} is the SET list, {1} the ORDER_ID, {2} the type code in quotes and {3}
                    // the numbering template ID. It changes the project-level type row that case
                    // 17 reads.
                    case 1011:
                        sSQL = @"UPDATE	ORDER_TRANSMITTAL_TYPES 
                                SET		{0}
                                WHERE	ORDER_ID = {1} 
		                                AND TRANS_TYPE_CODE = '{2}'  
		                                AND NUM_TEMPLATE_ID = {3} ";
                        break;
                    // {0} is the TRANS_ID. While the transmittal is DRAFT, current-revision rows
                    // (IS_OLD_REVISION 0 or NULL) take the document's present revision and user
                    // revision fields. A document revised after it was added is therefore carried
                    // at its new revision.
                    case 1012:
                        sSQL = @"UPDATE		TDD 
                                SET			TDD.INT_REV_NO = DI.INT_REV_NO 
			                                ,TDD.USER_REV_SERIES_ID = DI.USER_REV_SERIES_ID
			                                ,TDD.USER_REV_NO_INDEX = DI.USER_REV_NO_INDEX
			                                ,TDD.USER_REV_NO_VALUE = DI.USER_REV_NO_VALUE
			                                ,TDD.USER_REV_NO_STATUS = DI.USER_REV_NO_STATUS
                                FROM		TRANS_DOC_DET TDD INNER JOIN DOC_INFO DI ON DI.IDOC_ID = TDD.IDOC_ID AND ISNULL(TDD.IS_OLD_REVISION,0) = 0
                                INNER JOIN	TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID
                                WHERE		TDD.TRANS_ID = {0} AND TM.TRANS_STATUS = " + (int)CEnumerator.TransMainStatus.DRAFT;
                        break;
                    // {0} is the TRANS_ID. For each current-revision document at the revision
                    // DOC_INFO holds, moves CUR_TRANS_ID into PREV_TRANS_ID and makes this
                    // transmittal current. Both assignments read the old row values, so the shift
                    // happens in one statement. Example: CUR 12 becomes PREV 12 and CUR 20.
                    // Running it twice for the same transmittal leaves PREV_TRANS_ID equal to that
                    // transmittal.
                    case 1013:
                        sSQL = @"UPDATE     DI 
                                SET         DI.PREV_TRANS_ID=DI.CUR_TRANS_ID, 
                                            DI.CUR_TRANS_ID = TM.TRANS_ID 
                                FROM        DOC_INFO DI
                                INNER JOIN  TRANS_DOC_DET TDD ON TDD.IDOC_ID=DI.IDOC_ID AND TDD.INT_REV_NO=DI.INT_REV_NO
                                INNER JOIN  TRANSMITTAL_MST TM ON TM.TRANS_ID=TDD.TRANS_ID
                                WHERE       TM.TRANS_ID={0} AND TDD.IS_OLD_REVISION = 0";
                        break;

                    // {0} is the TRANS_ID, used twice. LCS_CODE is cleared only when the code's
                    // revision series is above 0. That series comes from project-level ORDER_LCS
                    // when PROJECT_ID is positive and from LIFECYCLE_STATUS_MASTER otherwise,
                    // missing values counting as 0. In every other case the statement changes
                    // nothing.
                    case 1014:
                        sSQL = @"IF EXISTS (SELECT TOP 1 1 FROM TRANSMITTAL_MST TM 
                                            LEFT JOIN ORDER_LCS OL ON OL.ORDER_ID = TM.PROJECT_ID AND OL.STATUS_CODE = TM.LCS_CODE
                                            LEFT JOIN LIFECYCLE_STATUS_MASTER LSM ON TM.LCS_CODE = LSM.STATUS_CODE
                                            WHERE CASE WHEN ISNULL(TM.PROJECT_ID,0) <=0 THEN ISNULL(LSM.REV_SERIES_ID,0) ELSE ISNULL(OL.REV_SERIES_ID,0) END > 0
                                            AND TRANS_ID = {0})
                                UPDATE      TRANSMITTAL_MST SET LCS_CODE = NULL WHERE TRANS_ID = {0}";
                        break;
                    // Like 1007, but the values come from DOC_INFO or DOC_INFO_REV at the detail
                    // row's own revision, so a row pinned to an older revision gets that
                    // revision's data. VERSION_NO and APP_STAT_CODE are not touched.
                    case 1016:
                        sSQL = @"UPDATE		TDD SET
			                                TDD.APR_REQ_CODE		= DI.APR_REQ_CODE ,
			                                TDD.DOC_NO				= DI.DOC_NO,
			                                TDD.INT_REV_NO			= DI.INT_REV_NO,
			                                TDD.REV_NO_VALUE		= DI.REV_NO_VALUE,
			                                TDD.DOC_DESCRIPTION		= DI.DOC_DESCRIPTION,                                
			                                TDD.SHEET_SIZE			= DI.SHEET_SIZE,
			                                TDD.SHEET_NO			= DI.SHEET_NO,
			                                TDD.NO_OF_SHEETS		= DI.NO_OF_SHEETS,
			                                TDD.INT_APPR_STATUS_CODE = DI.INT_APPR_STATUS_CODE,
			                                TDD.CLIENT_DOC_NO		= DI.CLIENT_DOC_NO, 
			                                TDD.VENDOR_DOC_NO		= DI.VENDOR_DOC_NO,
			                                TDD.DOC_STATUS			= DI.DOC_STATUS,
			                                TDD.ORIGIN_TYPE			= DI.DOC_ORIGIN_TYPE,
			                                TDD.ORIGIN_NAME			= DI.DOC_ORIGIN, 
			                                STATUS					= " + (int)CEnumerator.TransMainStatus.RELEASED + @"
                                FROM		TRANS_DOC_DET TDD 
                                INNER JOIN	(
				                                SELECT		IDOC_ID,INT_REV_NO,DOC_NO,APR_REQ_CODE,REV_NO_VALUE
					                                , DOC_DESCRIPTION,SHEET_SIZE,SHEET_NO, NO_OF_SHEETS,INT_APPR_STATUS_CODE
					                                , CLIENT_DOC_NO,VENDOR_DOC_NO,DOC_STATUS,DOC_ORIGIN_TYPE,DOC_ORIGIN 
				                                FROM		DOC_INFO
				                                UNION ALL
				                                SELECT		IDOC_ID,INT_REV_NO,DOC_NO,APR_REQ_CODE,REV_NO_VALUE
					                                , DOC_DESCRIPTION,SHEET_SIZE,SHEET_NO, NO_OF_SHEETS,INT_APPR_STATUS_CODE
					                                , CLIENT_DOC_NO,VENDOR_DOC_NO,DOC_STATUS,DOC_ORIGIN_TYPE,DOC_ORIGIN 
				                                FROM		DOC_INFO_REV
			                                )   DI ON DI.IDOC_ID  = TDD.IDOC_ID AND DI.INT_REV_NO = TDD.INT_REV_NO
                                WHERE		TDD.TRANS_ID = {0} AND TDD.IDOC_ID = {1} AND ISNULL(TDD.STATUS,0) = " + (int)CEnumerator.TransMainStatus.DRAFT;
                        break;
                    // Keyed by document, revision and user revision text {3} across all
                    // transmittals, not by TRANS_ID; {0} is the SET list.
                    case 1017:
                        sSQL = @"UPDATE TRANS_DOC_DET SET {0} WHERE IDOC_ID = {1}   AND INT_REV_NO = {2}  AND  USER_REV_NO_VALUE = '{3}'";
                        break;
                    // {3} is the approval status code, in quotes. Applies to DISTRIBUTION
                    // transmittals that are not DRAFT and whose TRANS_ID is above {0}. Example:
                    // {0} = 20 updates 21 and 30 but not 20.
                    case 1018:
                        //{0}-Trans Id {1} IDOC_ID AND {2} INT_REV_NO 
                        sSQL = @"UPDATE TDD SET TDD.APP_STAT_CODE = '{3}' FROM TRANS_DOC_DET TDD 
                                    INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID
                                    WHERE TDD.IDOC_ID = {1} AND TDD.INT_REV_NO = {2} AND TM.TRANS_CATEGORY = " + (int)CEnumerator.TransCategory.DISTRIBUTION + @" 
                                    AND TM.TRANS_ID > {0} AND TM.TRANS_STATUS <> " + (int)CEnumerator.TransStatus.DRAFT;
                        break;
                    #endregion UPDATE
                    #region DELETE

                    // {0} is the object ID, {1} the object type code in quotes and {2} the next
                    // routing ID. Removes every queue entry matching all three, whatever its
                    // status.
                    case 2001:
                        // To Remove the Document Entry in Transmittal Queue 
                        sSQL = @"DELETE  FROM TRANS_QUEUE WHERE OBJECT_ID = {0} AND OBJECT_TYPE ='{1}' AND NEXT_ROUTING_ID = {2}";
                        break;
                    // Deletes one recipient entry, matched on the same three keys as update 1006;
                    // {1} goes in quotes.
                    case 2002:
                        // To Delete the TO/CC Details 
                        sSQL = @"DELETE  FROM TRANS_TO_CC_DL_DET WHERE TRANS_ID = {0} AND USER_ID= '{1}' AND TO_CC_DL= {2}";
                        break;
                    // {0} is the TRANS_ID and {1} the FILE_ID. Delete 2007 removes all attachments
                    // of the transmittal instead.
                    case 2003:
                        // To Delete the TO/CC Details 
                        sSQL = @"DELETE  FROM TRANSMITTAL_ATTACHMENT WHERE TRANS_ID = {0} AND FILE_ID= {1}";
                        break;
                    // Removes every revision row of document {0} in transmittal {1}. Insert 3002
                    // copies the same rows, keyed by IDOC_ID {3} and TRANS_ID {4}, into
                    // TRANS_DOC_DET_DEL, so it has to run first if the copy is wanted.
                    case 2004:
                        // To Remove the Document From the Transmittal
                        sSQL = @"DELETE FROM TRANS_DOC_DET WHERE IDOC_ID = {0} AND TRANS_ID = {1}";
                        break;
                    case 2005:
                        // To Remove the Queue Entry
                        sSQL = @"DELETE FROM TRANS_QUEUE WHERE QUEUE_ID = {0}";
                        break;
                    // Removes all acknowledgement attachments of the transmittal; 2010 removes a
                    // single file.
                    case 2006:
                        // To delete the Attachments
                        sSQL = @"DELETE FROM TRANS_ACK_ATTACHMENT WHERE TRANS_ID = {0}";
                        break;
                    case 2007:
                        // To Delete the Attachment in Transmittal
                        sSQL = @"DELETE FROM TRANSMITTAL_ATTACHMENT WHERE TRANS_ID = {0}";
                        break;
                    // Insert 3001 copies this row into TRANSMITTAL_MST_DEL by the same TRANS_ID
                    // and finds nothing once this delete has run, so the copy must come first.
                    case 2008:
                        // To Delete the Transmittal
                        sSQL = @"DELETE FROM TRANSMITTAL_MST WHERE TRANS_ID = {0}";
                        break;
                    // Clears RELEASED queue entries filed under the DOC object code for document
                    // {0}. Entries filed against the document's WBS tasks under the DRW code,
                    // which cases 20, 21 and 74 also read, are left in place.
                    case 2009:
                        // To Remove the Transmittal Queue 
                        sSQL = @"DELETE FROM TRANS_QUEUE WHERE OBJECT_ID={0} AND OBJECT_TYPE='" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.DOC, CEnumerator.Modules.TOM) + @"' AND STATUS=" + (int)CEnumerator.QueueStatus.RELEASED;
                        break;
                    case 2010:
                        // To delete the Attachments file
                        sSQL = @"DELETE FROM TRANS_ACK_ATTACHMENT WHERE TRANS_ID = {0} AND ACK_FILE_ID = {1}";
                        break;
                    // Removes all distribution options of the transmittal, while 2013 removes one
                    // DOC_TYPE. The per-file rows in TRANSMITTAL_DISTRIBUTION_OPTION_FILES are
                    // cleared separately by 2014–2018.
                    case 2011:
                        // To delete the transmittal type details
                        sSQL = @"DELETE FROM DISTRIBUTION_OPTION_TRANSMITTAL WHERE TRANS_ID = {0} ";
                        break;
                    // Not limited to one transmittal: removes document {0} at revision {1} from
                    // every transmittal, drafts and released ones alike.
                    case 2012:
                        // To Remove the Document From the Transmittal for the specified Revision
                        sSQL = @"DELETE FROM TRANS_DOC_DET WHERE IDOC_ID={0} AND INT_REV_NO = {1}";
                        break;
                    case 2013:
                        sSQL = @"DELETE FROM DISTRIBUTION_OPTION_TRANSMITTAL WHERE TRANS_ID = {0} AND DOC_TYPE ={1} ";
                        break;
                    // Deletes 2014–2018 narrow the same table in different ways: 2014 by type;
                    // 2015 by type and file for transmittal-level rows (NULL IDOC_ID); 2016
                    // everything; 2017 by type, document and file; 2018 document rows with NULL
                    // FILE_ID.
                    case 2014:
                        sSQL = @"DELETE FROM TRANSMITTAL_DISTRIBUTION_OPTION_FILES WHERE TRANS_ID = {0} AND DOC_TYPE = {1}";
                        break;
                    case 2015:
                        sSQL = @"DELETE FROM TRANSMITTAL_DISTRIBUTION_OPTION_FILES WHERE TRANS_ID = {0} AND DOC_TYPE = {1} AND IDOC_ID IS NULL AND FILE_ID = {2}";
                        break;
                    case 2016:
                        sSQL = @"DELETE FROM TRANSMITTAL_DISTRIBUTION_OPTION_FILES WHERE TRANS_ID = {0} ";
                        break;
                    case 2017:
                        sSQL = @"DELETE FROM TRANSMITTAL_DISTRIBUTION_OPTION_FILES WHERE TRANS_ID = {0} AND DOC_TYPE = {1} AND IDOC_ID = {2} AND FILE_ID = {3}";
                        break;
                    case 2018:
                        sSQL = @"DELETE FROM TRANSMITTAL_DISTRIBUTION_OPTION_FILES WHERE TRANS_ID = {0} AND DOC_TYPE = {1} AND IDOC_ID = {2} AND FILE_ID IS NULL";
                        break;
                    // Removes every recipient of the transmittal; 2002 removes one.
                    case 2019:
                        // To Delete the TO/CC Details 
                        sSQL = @"DELETE  FROM TRANS_TO_CC_DL_DET WHERE TRANS_ID = {0}";
                        break;
                    // Clears the origins that cases 87 and 89 compare against and case 88 checks.
                    // Afterwards case 88 grants the row through its no-recorded-origins branch
                    // until origins are recorded again.
                    case 2020:
                         sSQL = @"DELETE  FROM TRANS_ORIGIN WHERE TRANS_ID = {0}";
                        break;
                    #endregion DELETE

                    #region INSERT
                    // Copies the listed master columns for {0} from TRANSMITTAL_MST into the
                    // archive table; a TRANS_ID with no row inserts nothing.
                    case 3001:
                        sSQL = @"INSERT INTO TRANSMITTAL_MST_DEL (TRANS_ID, TRANS_REF_NO, TRANS_CATEGORY, TRANS_TYPE_CODE, 
                                PROJECT_ID, TRANS_DESC, TRANS_STATUS, CREATED_BY, CREATED_ON, RELEASED_BY, RELEASED_ON, SERVER_ID, 
                                LAST_EDITED_BY, LAST_EDITED_ON, ACKNOWLEDGE_BY, ACKNOWLEDGE_ON, ACK_REMARKS, ACK_REF, ACK_BY_SYS, 
                                ACK_ON_SYS, LOCKED_BY, LOCKED_ON, LCS_CODE, RELEASED_ON_SYS, CREATED_ON_SYS, 
                                REPORT_FILE_ID)
                                SELECT TRANS_ID, TRANS_REF_NO, TRANS_CATEGORY, TRANS_TYPE_CODE, 
                                PROJECT_ID, TRANS_DESC, TRANS_STATUS, CREATED_BY, CREATED_ON, RELEASED_BY, RELEASED_ON, SERVER_ID, 
                                LAST_EDITED_BY, LAST_EDITED_ON, ACKNOWLEDGE_BY, ACKNOWLEDGE_ON, ACK_REMARKS, ACK_REF, ACK_BY_SYS, 
                                ACK_ON_SYS, LOCKED_BY, LOCKED_ON, LCS_CODE, RELEASED_ON_SYS, CREATED_ON_SYS, 
                                REPORT_FILE_ID 
                                FROM TRANSMITTAL_MST WHERE TRANS_ID={0}";
                        break;
                    // {0} is the new TRANS_DOC_DET_DEL_ID. {1} is the detaching user, inserted
                    // without quotes, so the caller supplies a complete SQL literal. {2} is the
                    // detach time text in quotes, {3} the IDOC_ID and {4} the TRANS_ID. Every
                    // revision row of the document in that transmittal receives the same {0}.
                    case 3002:
                        sSQL = @"INSERT INTO TRANS_DOC_DET_DEL (TRANS_DOC_DET_DEL_ID,TRANS_ID,IDOC_ID,INT_REV_NO,COPIES,REMARKS
                                ,LAST_EDITED_BY,LAST_EDITED_ON,INT_APPR_STATUS_CODE,QUEUE_ID,APR_REQ_CODE
                                ,DOC_NO,DOC_DESCRIPTION,REV_NO_VALUE,VERSION_NO,USER_REV_NO_VALUE,ROUTE_ON_RELEASE
                                ,SL_NO,USER_REV_NO_STATUS,OVERRIDEN_BY,PRINT_SIZE,SHEET_SIZE,SHEET_NO,NO_OF_SHEETS
                                ,EXPECTED_RCPT_DATE,CLIENT_DOC_NO,VENDOR_DOC_NO,ORIGIN_TYPE,ORIGIN_NAME
                                ,EXPECTED_RECEIVE_BACK_DATE,APP_STAT_CODE,CLIENT_REF,RECIVE_BACK_ON
                                ,PREV_REV_NO_VALUE,PREV_CLIENT_APPROVAL_STATUS_CODE,USER_REV_NO_INDEX,USER_REV_SERIES_ID
                                ,STATUS,DOC_STATUS,DETACHED_BY,DETACHED_ON)
                                SELECT {0} TRANS_DOC_DET_DEL_ID,TRANS_ID,IDOC_ID,INT_REV_NO,COPIES,REMARKS
                                ,LAST_EDITED_BY,LAST_EDITED_ON,INT_APPR_STATUS_CODE,QUEUE_ID,APR_REQ_CODE
                                ,DOC_NO,DOC_DESCRIPTION,REV_NO_VALUE,VERSION_NO,USER_REV_NO_VALUE,ROUTE_ON_RELEASE
                                ,SL_NO,USER_REV_NO_STATUS,OVERRIDEN_BY,PRINT_SIZE,SHEET_SIZE,SHEET_NO,NO_OF_SHEETS
                                ,EXPECTED_RCPT_DATE,CLIENT_DOC_NO,VENDOR_DOC_NO,ORIGIN_TYPE,ORIGIN_NAME
                                ,EXPECTED_RECEIVE_BACK_DATE,APP_STAT_CODE,CLIENT_REF,RECIVE_BACK_ON
                                ,PREV_REV_NO_VALUE,PREV_CLIENT_APPROVAL_STATUS_CODE,USER_REV_NO_INDEX,USER_REV_SERIES_ID
                                ,STATUS,DOC_STATUS,{1} DETACHED_BY,'{2}' DETACHED_ON
                                FROM TRANS_DOC_DET WHERE IDOC_ID = {3} AND TRANS_ID = {4}";
                        break;
                    #endregion INSERT
                }

            }
            finally
            {
            }

            // Hands back the template with its placeholders still in place; the caller formats and
            // runs it, and a fresh string is built on every call.
            return sSQL;
        }

    }
}
