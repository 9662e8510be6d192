/*
 * Maps an integer index to the text of a SQL Server statement for snag, issue and NCR records,
 * their groups, user lists, files, images, documents, tasks and logs. GetSQL is the only member: a
 * single switch assigns one verbatim string per index and returns it, without touching a database
 * or any shared state. Case values 1001 to 1015 hold UPDATE templates, 2001 to 2070 hold DELETE
 * templates, and the lower values hold reads. Every template keeps composite-format items such as
 * {0} and {1} unfilled. Whoever receives the text must substitute each item the chosen case uses
 * before it is valid SQL.
 */
using System;
using System.Linq;

namespace BelvaVia
{
    /// <summary>
    /// Has no fields and no constructor. Each GetSQL call is independent of every earlier call, and
    /// the class needs no instance or set-up before use.
    /// </summary>
    static class CDefectManagement
    {
        /// <summary>
        /// Function will return SQL for Defect Management
        /// </summary>
        /// <param name="iIndex">SQL Index</param>
        /// <returns><see cref="string"/> SQL command</returns>
        public static  string GetSQL(int iIndex)
        {
            // Starts as string.Empty, so an iIndex that no case matches returns an empty string
            // rather than null. Each case assigns this variable once and then breaks.
            string strSQL = string.Empty;

            try
            {
                // The meaning and number of placeholders differ from case to case. {0} may be a
                // bare id after '=', a comma-separated list inside IN ( ), or a whole comparison
                // such as '= 42' placed after ORDER_ID with no operator of its own. A value that
                // suits one shape breaks another, so read the text around each item before
                // changing what is passed for an index.
                switch (iIndex)
                {
                    // Bare header row of one snag group. {0} must be a single group id because the
                    // filter uses '=' rather than IN. Index 2 returns the same key columns plus
                    // the joined display names, and index 61 is the NCR counterpart.
                    case 1: //VW_WRENCH_SNAG_GROUP_HDR
                        strSQL = @"SELECT		SNAG_GROUP_ID,ORDER_ID,GROUP_NAME
			                                ,ORD_AREA_ID,ORIGIN_ID,APPROVER 
                                FROM		SNAG_GROUP_HDR 
                                WHERE		SNAG_GROUP_ID = {0}";
                        break;
                    // Same group as index 1, with display data added. The LEFT JOINs keep the
                    // group row when its area, origin, approver, specialisation or vendor
                    // reference is null or has no match; in that case only the joined columns come
                    // back null.
                    case 2: //VW_WRENCH_SNAG_GROUP_HDR_DTL
                        // ORIGIN is joined twice: as O for the group's own origin and as V for its
                        // vendor. VENDOR_CODE and VENDOR_NAME are aliased so they do not clash
                        // with O.ORIGIN_CODE and O.ORIGIN_NAME in the result set. {0} is one
                        // SNAG_GROUP_ID.
                        strSQL = @"SELECT		SGH.SNAG_GROUP_ID,SGH.ORDER_ID,SGH.GROUP_NAME
			                                ,SGH.ORD_AREA_ID,SGH.ORIGIN_ID,SGH.APPROVER 
			                                ,OA.AREA_DESCRIPTION,OA.AREA_CODE
			                                ,O.ORIGIN_CODE, O.ORIGIN_NAME, UM.USER_NAME APPROVER_NAME
                                            ,SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME
                                            ,SGH.VENDOR_ID,V.ORIGIN_CODE AS VENDOR_CODE, V.ORIGIN_NAME AS VENDOR_NAME
                                FROM		SNAG_GROUP_HDR SGH
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = SGH.ORD_AREA_ID
                                LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = SGH.ORIGIN_ID
                                LEFT JOIN	USER_MSTR UM ON UM.USER_ID = SGH.APPROVER
                                LEFT JOIN	SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = SGH.SPECIALISATION_ID
                                LEFT JOIN	ORIGIN V ON V.ORIGIN_ID = SGH.VENDOR_ID
                                WHERE		SGH.SNAG_GROUP_ID = {0}";
                        break;
                    // Resolve users of one snag group, with login and display name. The INNER JOIN
                    // drops any membership row whose USER_ID has no USER_MSTR entry, so the rows
                    // returned can be fewer than the rows stored. Indexes 4 and 5 use the same
                    // shape for the notification and closure lists.
                    case 3: //VW_WRENCH_SNAG_GROUP_RESOLVE_USERS
                        strSQL = @"SELECT		RU.SNAG_GROUP_ID,RU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		SNAG_GROUP_RESOLVE_USERS RU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = RU.USER_ID
                                WHERE		RU.SNAG_GROUP_ID = {0}";
                        break;
                    // Notification list of one snag group. It has the same columns and the same
                    // INNER JOIN rule as index 3, and {0} is again a single group id compared with
                    // '='.
                    case 4: //VW_WRENCH_SNAG_GROUP_NOTIFICATION_USERS
                        strSQL = @"SELECT		NU.SNAG_GROUP_ID,NU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		SNAG_GROUP_NOTIFICATION_USERS NU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = NU.USER_ID
                                WHERE		NU.SNAG_GROUP_ID = {0}";
                        break;
                    // Closure list of one snag group, read from SNAG_GROUP_CLOSURE_USERS. Unlike
                    // the per-snag closure list in index 13, this table carries no IS_CLOSED or
                    // CLOSED_ON columns here, so only membership is returned.
                    case 5: //VW_WRENCH_SNAG_GROUP_CLOSURE_NOTIFCA
                        strSQL = @"SELECT		CU.SNAG_GROUP_ID,CU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		SNAG_GROUP_CLOSURE_USERS CU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = CU.USER_ID
                                WHERE		CU.SNAG_GROUP_ID = {0}";
                        break;
                    // Lists every snag group of one work order. {0} is an ORDER_ID rather than a
                    // group id, so zero or many rows can come back.
                    case 6: //VW_WRENCH_SNAG_GROUP_HDR_ORDERID
                        // USER_MSTR is joined twice, UM1 for CREATED_BY and UM2 for
                        // LAST_EDITED_BY, to give both audit names. A null LAST_EDITED_BY gives a
                        // null LAST_EDITED_BY_USER rather than dropping the group, because both
                        // joins are LEFT.
                        strSQL = @"SELECT		SGH.SNAG_GROUP_ID,SGH.ORDER_ID,SGH.GROUP_NAME
			                                ,SGH.ORD_AREA_ID,SGH.ORIGIN_ID,SGH.APPROVER 
			                                ,OA.AREA_DESCRIPTION,OA.AREA_CODE
			                                ,O.ORIGIN_CODE, O.ORIGIN_NAME, SGH.CREATED_BY, SGH.CREATED_ON, UM1.USER_NAME CREATED_BY_USER
			                                ,SGH.LAST_EDITED_BY, SGH.LAST_EDITED_ON, UM2.USER_NAME LAST_EDITED_BY_USER
                                FROM		SNAG_GROUP_HDR SGH
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = SGH.ORD_AREA_ID
                                LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = SGH.ORIGIN_ID
                                LEFT JOIN	USER_MSTR UM1 ON UM1.USER_ID = SGH.CREATED_BY
                                LEFT JOIN	USER_MSTR UM2 ON UM2.USER_ID = SGH.LAST_EDITED_BY
                                WHERE		SGH.ORDER_ID = {0}";
                        break;
                    // Raw SNAG_HDR columns for one snag: ids and codes, with no joined names. {0}
                    // is one SNAG_ID compared with '='. Index 10 gives the joined display form and
                    // accepts a list.
                    case 7: //VW_WRENCH_SNAG_HDR
                        strSQL = @"SELECT		SNAG_ID,ORDER_ID,SNAG_REF_NO,SNAG_DESCRIPTION,DEFECT_CATEGORY_ID,ORIGIN_ID
			                                ,ORD_AREA_ID,SNAG_LOCATION,SNAG_PRIORITY,CREATED_BY,CREATED_ON,TARGET_DATE
			                                ,SNAG_REMARKS,SEVERITY,SNAG_STATUS,APPROVER,LAST_EDITED_BY,LAST_EDITED_ON
			                                ,NOTIFICATION_STATUS,NOTIFICATION_SENT_ON,RECTIFICATION_STATUS,RECTIFICATION_REMARKS 
                                FROM		SNAG_HDR
                                WHERE		SNAG_ID = {0}";
                        break;
                    // File ids linked to one snag. Index 16 returns the same link rows for a list
                    // of snags and adds the stored original file name.
                    case 8: //VW_WRENCH_SNAG_FILES
                        strSQL = @"SELECT		SNAG_ID,FILE_ID 
                                FROM		SNAG_FILES 
                                WHERE		SNAG_ID = {0}";
                        break;
                    // Image links of one snag with their IMAGE_TYPE. The mobile lists count
                    // IMAGE_TYPE = 1 rows as OPEN_IMAGE_COUNT. Index 14 is the multi-snag form
                    // with uploader and thumbnail data.
                    case 9: //VW_WRENCH_SNAG_IMAGES
                        strSQL = @"SELECT		SNAG_ID,FILE_ID,IMAGE_TYPE
                                FROM		SNAG_IMAGES 
                                WHERE		SNAG_ID = {0}";
                        break;
                    // Full snag detail for one or more snags. {0} sits inside IN ( ), so it takes
                    // a comma-separated id list such as 12,15,31. {1} is appended after the
                    // closing bracket as extra predicate text, for example an AND clause, or is
                    // left empty.
                    case 10: //VW_WRENCH_SNAG_HDR_DTL
                        // ORDER_MASTER is an INNER JOIN, so a snag whose ORDER_ID has no order row
                        // is left out; every other lookup is LEFT, so a missing reference only
                        // nulls its columns. SNAG_STATUS_STR names statuses 1 to 6 and is null for
                        // other values. RECTIFICATION_STATUS_STR sends null through ISNULL to 0
                        // and so to ''. Example: status 3 with no rectification gives 'Work In
                        // Progress' and ''.
                        strSQL = @"SELECT		SH.SNAG_ID,SH.ORDER_ID,SH.SNAG_REF_NO,SH.SNAG_DESCRIPTION,SH.DEFECT_CATEGORY_ID
			                                ,SH.ORIGIN_ID,SH.ORD_AREA_ID,SH.SNAG_LOCATION,SH.SNAG_PRIORITY,SH.CREATED_BY,SH.CREATED_ON
			                                ,SH.TARGET_DATE,SH.SNAG_REMARKS,SH.SEVERITY,SH.SNAG_STATUS,SH.APPROVER,SH.LAST_EDITED_BY
			                                ,SH.LAST_EDITED_ON,SH.NOTIFICATION_STATUS,SH.NOTIFICATION_SENT_ON,SH.RECTIFICATION_STATUS
			                                ,SH.RECTIFICATION_REMARKS, OM.ORDER_NO, DCM.CATEGORY_CODE,DCM.CATEGORY_DESCRIPTION
			                                ,O.ORIGIN_CODE,O.ORIGIN_NAME, UM1.USER_NAME CREATED_BY_USER, UM2.USER_NAME APPROVER_USER
			                                ,UM3.USER_NAME LAST_EDITED_BY_USER,OA.AREA_CODE, OA.AREA_DESCRIPTION,SH.CREATED_BY 
			                                ,CASE SH.SNAG_STATUS WHEN 1 THEN 'Created' WHEN 2 THEN 'Open' WHEN 3 THEN 'Work In Progress' WHEN 4 THEN 'Completed' WHEN 5 THEN 'Closed' WHEN 6 THEN 'Cancelled' END AS SNAG_STATUS_STR
			                                ,CASE ISNULL(SH.RECTIFICATION_STATUS,0) WHEN 0 THEN '' WHEN 1 THEN 'Rectification Not Required' WHEN 2 THEN 'Rectification Not Possible' WHEN 3 THEN 'Rectified' END AS RECTIFICATION_STATUS_STR
                                            ,SH.APPROVER,UM2.LOGIN_NAME APPROVER_LOGIN
                                            ,SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME
                                            ,SH.VENDOR_ID,V.ORIGIN_CODE AS VENDOR_CODE, V.ORIGIN_NAME AS VENDOR_NAME
                                            ,BOQ.BOQ_ITEM_ID,BOQ.BOQ_ITEM_CODE,BOQ.BOQ_ITEM_DESCRIPTION
                                            ,SH.PENALTY,SH.ROOT_CAUSE,SH.COMPLIANCE_DURATION,SH.COMPLIANCE_DURATION_TYPE
                                            ,SH.PARENT_TASK_ID,SH.ACTUAL_FINISH_DATE,WD.TASK_NAME,WD.TASK_LEVEL,WD.WBS_CODE,WD.WBS_ID
                                FROM		SNAG_HDR SH
                                INNER JOIN	ORDER_MASTER OM ON OM.ORDER_ID = SH.ORDER_ID
                                LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = SH.DEFECT_CATEGORY_ID
                                LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = SH.ORIGIN_ID
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = SH.ORD_AREA_ID
                                LEFT JOIN	USER_MSTR UM1 ON UM1.USER_ID = SH.CREATED_BY
                                LEFT JOIN	USER_MSTR UM2 ON UM2.USER_ID = SH.APPROVER
                                LEFT JOIN	USER_MSTR UM3 ON UM3.USER_ID = SH.LAST_EDITED_BY
                                LEFT JOIN	SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = SH.SPECIALISATION_ID
                                LEFT JOIN	ORIGIN V ON V.ORIGIN_ID = SH.VENDOR_ID
                                LEFT JOIN	BOQ_ITEM_DTL BOQ ON BOQ.BOQ_ITEM_ID = SH.BOQ_ITEM_ID
                                LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = SH.PARENT_TASK_ID
                                WHERE		SH.SNAG_ID IN ( {0}) {1}";
                        break;
                    // Resolve users for a list of snags, with {0} inside IN and {1} as extra
                    // predicate text. Each user's origin comes from USER_MSTR.ORIGIN_ID through a
                    // LEFT JOIN, so a user without an origin still appears, with null ORIGIN_CODE
                    // and ORIGIN_NAME.
                    case 11: //VW_WRENCH_SNAG_RESOLVE_USERS
                        strSQL = @"SELECT		RU.SNAG_ID,RU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME,O.ORIGIN_CODE,O.ORIGIN_NAME 
                                FROM		SNAG_RESOLVE_USERS RU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = RU.USER_ID
								LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
                                WHERE		RU.SNAG_ID  IN ( {0}) {1}";
                        break;
                    // Notification users for a list of snags. It has the same slot layout as index
                    // 11 but joins no origin, and the INNER JOIN again drops links to users
                    // missing from USER_MSTR.
                    case 12: //VW_WRENCH_SNAG_NOTIFICATION_USERS
                        strSQL = @"SELECT		NU.SNAG_ID,NU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		SNAG_NOTIFICATION_USERS NU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = NU.USER_ID
                                WHERE		NU.SNAG_ID IN ( {0}) {1}";
                        break;
                    // Closure users for a list of snags, adding IS_CLOSED and CLOSED_ON. The
                    // result shows, per user, whether that user's closure flag is set and when;
                    // indexes 90 and 109 count the rows whose flag is still 0.
                    case 13://VW_WRENCH_SNAG_CLOSUR_USERS
                        strSQL = @"SELECT		CU.SNAG_ID,CU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME, CU.IS_CLOSED, CU.CLOSED_ON 
                                FROM		SNAG_CLOSURE_USERS CU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = CU.USER_ID
                                WHERE		CU.SNAG_ID  IN ( {0}) {1}";
                        break;
                    // Image rows for a list of snags, with upload metadata and
                    // FILE_THUMBNAIL_INDEX.BASE64_STRING. All three joins are LEFT, so an image
                    // link with no file or thumbnail entry still returns, with nulls. A file that
                    // has several thumbnail rows returns once per thumbnail row.
                    case 14: //VW_WRENCH_SNAG_IMAGES
                        strSQL = @"SELECT		SI.SNAG_ID,SI.FILE_ID,SI.IMAGE_TYPE,FI.UPLOADED_BY,FI.FILE_UPLOADED_ON
			                                ,FI.ORIGINAL_F_NAME, UM.USER_NAME UPLOADED_BY_USER, FTI.BASE64_STRING
                                FROM		SNAG_IMAGES SI 
                                LEFT JOIN	FILE_INDEX FI ON FI.FILE_ID = SI.FILE_ID
                                LEFT JOIN	FILE_THUMBNAIL_INDEX FTI ON FTI.FILE_ID = SI.FILE_ID
                                LEFT JOIN	USER_MSTR UM ON UM.USER_ID = FI.UPLOADED_BY
                                WHERE		SI.SNAG_ID  IN ( {0}) {1}";
                        break;
                    // Linked documents for a list of snags. OM joins the document's own
                    // DI.ORDER_ID, not the snag's order, so ORDER_NO can differ from the snag's
                    // order.
                    case 15: //VW_WERENCH_SNAG_DOCS
                        // CORR_SOURCE is unqualified, so it must exist in exactly one of the
                        // joined tables; adding a column with that name elsewhere would make the
                        // query ambiguous. DOC_CORRESPONDENCE is joined without an alias, and a
                        // document with several correspondence rows appears once per row.
                        strSQL = @"SELECT		SD.SNAG_ID,SD.IDOC_ID,DI.DOC_NO,DI.DOC_DESCRIPTION
                                           ,DI.SHEET_NO,DI.ORDER_ID,DI.CREATED_ON,DI.DOC_STATUS
                                           ,DI.USER_REV_NO_VALUE,DI.INT_REV_NO,OM.ORDER_NO 
                                           ,DI.VERSION_NO,DI.GENO_KEY,CORR_SOURCE
                                FROM		SNAG_DOCS SD 
                                LEFT JOIN	DOC_INFO DI ON DI.IDOC_ID = SD.IDOC_ID 
                                LEFT JOIN	DOC_CORRESPONDENCE ON DI.IDOC_ID = DOC_CORRESPONDENCE.IDOC_ID
                                LEFT JOIN   ORDER_MASTER OM ON OM.ORDER_ID = DI.ORDER_ID 
                                WHERE		SD.SNAG_ID  IN ( {0}) {1}";
                        break;
                    // File links for a list of snags, with the original file name from FILE_INDEX.
                    // The LEFT JOIN keeps a link whose FILE_ID has no index row, giving a null
                    // ORIGINAL_F_NAME.
                    case 16: //VW_WRENCH_SNAG_FILES
                        strSQL = @"SELECT		SF.SNAG_ID,SF.FILE_ID,FI.ORIGINAL_F_NAME 
                                FROM		SNAG_FILES SF 
                                LEFT JOIN	FILE_INDEX FI ON FI.FILE_ID = SF.FILE_ID
                                WHERE		SF.SNAG_ID  IN ( {0}) {1}";
                        break;
                    // Per-status snag counts for a dashboard. The derived table S lists statuses 1
                    // to 6 plus 0, and OUTER APPLY counts the matching snags for each status. All
                    // seven rows come back even when a count is zero, because COUNT without GROUP
                    // BY yields 0 on an empty set. Status 0 matches every snag through the OR
                    // branch, so it carries the total.
                    case 17: //VW_WRENCH_SNAG_DASHBOARD
                        // {0} follows SD.ORDER_ID with no operator, so it must bring its own
                        // comparison, such as '= 42' or 'IN (42,43)'. {1} adds further predicate
                        // text. Example: three open (2) and two closed (5) snags give 2→3, 5→2,
                        // 0→5 and 0 for every other status.
                        strSQL = @"SELECT S.SNAG_STATUS, SH.STATUS_COUNT 
                                FROM		(
			                                    SELECT 1 SNAG_STATUS UNION ALL 
			                                    SELECT 2 SNAG_STATUS UNION ALL 
			                                    SELECT 3 SNAG_STATUS UNION ALL 
			                                    SELECT 4 SNAG_STATUS UNION ALL 
			                                    SELECT 5 SNAG_STATUS UNION ALL 
			                                    SELECT 6 SNAG_STATUS UNION ALL 
			                                    SELECT 0 SNAG_STATUS
			                                ) S
                                OUTER APPLY (
                                                SELECT COUNT(DISTINCT SNAG_ID) STATUS_COUNT 
                                                FROM SNAG_HDR SD 			
                                                WHERE	(SD.SNAG_STATUS = S.SNAG_STATUS  OR S.SNAG_STATUS=0)
						                                AND SD.ORDER_ID  {0} {1}
                                            ) SH ";
                        break;
                    // Newest-first mobile list of snags. {0} brings its own comparison, {1} is
                    // predicate text before ORDER BY, and {2} follows DELAYED in the select list,
                    // so it must be empty or start with a comma. DELAYED is 1 when now is past
                    // RD.STATUS_DATE plus 7 days. RD takes the later of a log date for the current
                    // status (skipped for statuses 5 and 6) and CREATED_ON (offered at statuses 1
                    // and 2). Example: status 3 logged ten days ago gives 1; status 5 leaves RD
                    // null, so DELAYED is 0.
                    case 18: //VW_WRENCH_SNAG_MOBILE
                        // FA is 1 when any file is linked. IC counts type-1 images. RU takes one
                        // resolve user and that user's origin name as AGENT; TOP 1 has no ORDER
                        // BY, so which one is not fixed. UO yields one row per distinct origin
                        // among creator, approver, resolve, closure and notification users, and
                        // the custom-details join adds a row per match. SELECT DISTINCT folds rows
                        // that end up identical. {1} and {2} may refer to UO or
                        // CUSTOM_OBJECT_CHAR_DETAILS.
                        strSQL = @"SELECT DISTINCT SH.ORDER_ID,
			                                    SH.SNAG_ID,SH.SNAG_REF_NO REF_NO,SH.SNAG_DESCRIPTION DESCRIPTION,
			                                    SH.NOTIFICATION_STATUS,SH.CREATED_ON,SH.TARGET_DATE
			                                    , SH.SNAG_STATUS,SH.SNAG_PRIORITY, SH.SEVERITY, SH.SNAG_LOCATION
			                                    , RU.RESOLVE_USER  RESOLVE_USER, DCM.CATEGORY_CODE, DCM.CATEGORY_DESCRIPTION
			                                    , OA.AREA_CODE, OA.AREA_DESCRIPTION,O.ORIGIN_CODE,O.ORIGIN_NAME
			                                    , ISNULL(FA.IS_FILE_ATTACHED,0) IS_FILE_ATTACHED
			                                    ,ISNULL(IC.OPEN_IMAGE_COUNT,0) OPEN_IMAGE_COUNT
			                                    , RU.AGENT AGENT,DBO.fnGetUserName1(SH.CREATED_BY) CREATED_BY_USER_NAME,SH.CREATED_BY,SH.CREATED_ON
                                                ,SH.PENALTY,SH.ROOT_CAUSE,SH.COMPLIANCE_DURATION,SH.COMPLIANCE_DURATION_TYPE
                                                ,SH.PARENT_TASK_ID,SH.ACTUAL_FINISH_DATE,WD.TASK_NAME,OM.ORDER_NO,
                                                CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END AS DELAYED {2}
                                    FROM		  SNAG_HDR SH
                                    OUTER APPLY (SELECT TOP 1 1 IS_FILE_ATTACHED FROM SNAG_FILES SF WHERE SF.SNAG_ID = SH.SNAG_ID) FA
                                    OUTER APPLY (SELECT COUNT(1) OPEN_IMAGE_COUNT FROM SNAG_IMAGES SI WHERE SI.SNAG_ID = SH.SNAG_ID AND SI.IMAGE_TYPE = 1 ) IC
                                    OUTER APPLY (
								                                SELECT TOP 1 UM.USER_NAME RESOLVE_USER,O.ORIGIN_NAME AGENT FROM SNAG_RESOLVE_USERS SRU 
			                                                                LEFT JOIN USER_MSTR UM ON UM.USER_ID = SRU.USER_ID 
										                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
										                                WHERE SRU.SNAG_ID = SH.SNAG_ID
										                                ) RU
                                     LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = SH.DEFECT_CATEGORY_ID
                                    LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = SH.ORD_AREA_ID
                                    LEFT JOIN	ORDER_MASTER OM ON OM.ORDER_ID = SH.ORDER_ID
                                    LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = SH.ORIGIN_ID
                                    OUTER APPLY
		                            (
			                             SELECT OG.ORIGIN_ID,OG.ORIGIN,OG.ORIGIN_STR,OG.ORIGIN_CODE,OG.ORIGIN_NAME FROM 
				                            (
					                            SELECT  USER_ID FROM  SNAG_RESOLVE_USERS  WHERE  SNAG_ID = SH.SNAG_ID 
					                            UNION 
					                            SELECT  USER_ID FROM  SNAG_CLOSURE_USERS  WHERE  SNAG_ID  = SH.SNAG_ID 
					                            UNION 
					                            SELECT  SH.CREATED_BY USER_ID	
					                            UNION 
					                            SELECT  SH.APPROVER USER_ID		
					                            UNION 
					                            SELECT  USER_ID FROM  SNAG_NOTIFICATION_USERS  WHERE  SNAG_ID  = SH.SNAG_ID 
				                            )RU
				                            INNER JOIN USER_MSTR UMO 
							                            ON  UMO.USER_ID=RU.USER_ID
				                            INNER JOIN ORIGIN OG ON OG.ORIGIN_ID=UMO.ORIGIN_ID
		                            )
		                            UO
                                    OUTER APPLY
                                    (
	                                    SELECT TOP(1) STATUS_DATE FROM (
	                                    SELECT TOP(1) LOG_DATE STATUS_DATE FROM SNAG_PROCESS_LOG WHERE SNAG_ID=SH.SNAG_ID AND SNAG_STATUS=SH.SNAG_STATUS
                                                        AND SH.SNAG_STATUS NOT IN (5,6)	
	                                    UNION ALL
	                                    SELECT SH.CREATED_ON WHERE SNAG_STATUS IN(1,2))A ORDER BY STATUS_DATE DESC
                                    )RD	
                                    LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = SH.PARENT_TASK_ID
                                    LEFT JOIN CUSTOM_SNAG_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = SH.SNAG_ID
                                    WHERE		SH.ORDER_ID {0} {1} ORDER BY SH.CREATED_ON DESC";
                        break;
                    // Same list as index 18, limited to snags where user {2} holds a role; the
                    // role names are returned in ROLES. {0} is the order comparison, {1} an extra
                    // predicate, {3} extra select columns starting with a comma, and {4} a
                    // role-filter code. In the EXISTS block, code 1 admits the author, agent,
                    // closure and approver branches, code 2 only the author branch, and code 3 the
                    // agent, closure and approver branches.
                    case 19: //VW_WRENCH_SNAG_MOBILE_ROLE
                        // ROLE joins the role names for user {2} into one string. FOR XML PATH('')
                        // concatenates ',Approver', ',Agent' and so on, .value turns the result
                        // back into NVARCHAR(MAX), and STUFF(…,1,1,'') drops the leading comma.
                        // With no role ROLES is null and the WHERE drops the row. RID maps names
                        // to ids; 'Authorise Closure' is replaced first because 'Author' is a
                        // prefix of 'Authorise'. So 'Approver,Agent' becomes '1,3'. ROLES_IDS is
                        // returned only if {3} names it.
                        strSQL = @"SELECT     SH.SNAG_ID,SH.SNAG_REF_NO REF_NO,SH.SNAG_DESCRIPTION DESCRIPTION,SH.NOTIFICATION_STATUS,SH.CREATED_ON,SH.TARGET_DATE
			                                , SH.SNAG_STATUS,SH.SNAG_PRIORITY, SH.SEVERITY, SH.SNAG_LOCATION
			                                , RU.RESOLVE_USER, DCM.CATEGORY_CODE, DCM.CATEGORY_DESCRIPTION
			                                , OA.AREA_CODE, OA.AREA_DESCRIPTION,O.ORIGIN_CODE,O.ORIGIN_NAME
			                                , ISNULL(FA.IS_FILE_ATTACHED,0) IS_FILE_ATTACHED,ISNULL(IC.OPEN_IMAGE_COUNT,0) OPEN_IMAGE_COUNT
			                                , ROLES, RU.AGENT,DBO.fnGetUserName1(SH.CREATED_BY) CREATED_BY_USER_NAME,SH.CREATED_BY,SH.CREATED_ON
                                            ,SH.PENALTY,SH.ROOT_CAUSE,SH.COMPLIANCE_DURATION,SH.COMPLIANCE_DURATION_TYPE
                                            ,SH.PARENT_TASK_ID,SH.ACTUAL_FINISH_DATE,WD.TASK_NAME,OM.ORDER_NO,SH.ORDER_ID,
                                            CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END AS DELAYED {3}
                                    FROM 
                                SNAG_HDR SH
                                CROSS APPLY
                                (
	                                SELECT 
		                                STUFF
		                                (
			                                ( SELECT ','+ROLES FROM 
				                                (
				                                SELECT N'Approver' Roles,APPROVER USER_ID FROM SNAG_HDR WHERE SH.SNAG_ID =SNAG_ID
				                                UNION ALL
				                                SELECT N'Author',CREATED_BY  FROM SNAG_HDR WHERE SH.SNAG_ID =SNAG_ID
				                                UNION ALL
				                                SELECT N'Agent',USER_ID  FROM 
						                                SNAG_RESOLVE_USERS SRU 
						                                INNER JOIN SNAG_HDR iSH ON SRU.SNAG_ID=iSH.SNAG_ID
						                                WHERE SH.SNAG_ID =SRU.SNAG_ID
				                                UNION ALL
				                                SELECT N'Authorise Closure',USER_ID FROM SNAG_CLOSURE_USERS SCU INNER JOIN SNAG_HDR iSH 
						                                ON SCU.SNAG_ID=iSH.SNAG_ID
				                                WHERE SH.SNAG_ID =SCU.SNAG_ID
                                                )iA
				                                WHERE iA.USER_ID={2}  
				                                FOR XML PATH (''), TYPE).value('.', 'NVARCHAR(MAX)')
				                                , 1, 1, ''
			                                ) AS ROLES
                                )
                                ROLE
                                OUTER APPLY (SELECT TOP 1 1 IS_FILE_ATTACHED FROM SNAG_FILES SF WHERE SF.SNAG_ID = SH.SNAG_ID) FA
                                OUTER APPLY (SELECT COUNT(1) OPEN_IMAGE_COUNT FROM SNAG_IMAGES SI WHERE SI.SNAG_ID = SH.SNAG_ID AND SI.IMAGE_TYPE = 1) IC
                                OUTER APPLY (SELECT TOP 1 UM.USER_NAME RESOLVE_USER,O.ORIGIN_NAME AGENT FROM SNAG_RESOLVE_USERS SRU 
			                                LEFT JOIN USER_MSTR UM ON UM.USER_ID = SRU.USER_ID 
						                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
											                                WHERE SRU.SNAG_ID = SH.SNAG_ID
											                                ) RU
                                LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = SH.DEFECT_CATEGORY_ID
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = SH.ORD_AREA_ID
                                LEFT JOIN	ORDER_MASTER OM ON OM.ORDER_ID = SH.ORDER_ID        
                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = SH.ORIGIN_ID
                                LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = SH.PARENT_TASK_ID
                                LEFT JOIN   CUSTOM_SNAG_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON  CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = SH.SNAG_ID
                                OUTER APPLY
                                (
	                                SELECT TOP(1) STATUS_DATE FROM (
	                                SELECT TOP(1) LOG_DATE STATUS_DATE FROM SNAG_PROCESS_LOG WHERE SNAG_ID=SH.SNAG_ID AND SNAG_STATUS=SH.SNAG_STATUS
                                                AND SH.SNAG_STATUS  NOT IN (5,6)			
	                                UNION ALL
	                                SELECT SH.CREATED_ON WHERE SNAG_STATUS IN(1,2))A ORDER BY STATUS_DATE DESC
                                )RD
                                CROSS APPLY
                                (
								    SELECT REPLACE(REPLACE(REPLACE(REPLACE(ROLES,'Authorise Closure',4),'Approver',1),'Agent',3),'Author',2) AS ROLES_IDS
								) RID	
                                WHERE
                                ROLE.ROLES IS NOT NULL
                                AND EXISTS (
 		                                SELECT 1  FROM SNAG_HDR WHERE SH.SNAG_ID =SNAG_ID AND CREATED_BY={2} AND {4} IN (1,2)
		                                UNION ALL
		                                SELECT 1 FROM SNAG_RESOLVE_USERS WHERE SH.SNAG_ID =SNAG_ID AND USER_ID={2} AND {4} IN (1,3)
		                                UNION ALL
		                                SELECT 1 FROM SNAG_CLOSURE_USERS WHERE SH.SNAG_ID =SNAG_ID AND USER_ID={2} AND {4} IN (1,3)
		                                UNION ALL
		                                SELECT 1  FROM SNAG_HDR WHERE SH.SNAG_ID =SNAG_ID AND APPROVER={2} AND {4} IN (1,3)		
                                )
                                AND 
                                SH.ORDER_ID {0} {1} ORDER BY SH.CREATED_ON DESC";
                        break;
                    // Raw ISSUE_HDR columns. {0} sits inside IN, so a comma-separated list of
                    // issue ids is accepted here, whereas index 7 for snags takes one id with '='.
                    case 20: //VW_WRENCH_ISSUE_HDR
                        strSQL = @"SELECT		ISSUE_ID,ORDER_ID,ISSUE_REF_NO,ISSUE_DESCRIPTION,DEFECT_CATEGORY_ID,ORIGIN_ID
			                                ,ORD_AREA_ID,ISSUE_LOCATION,ISSUE_PRIORITY,CREATED_BY,CREATED_ON,TARGET_DATE
			                                ,ISSUE_REMARKS,SEVERITY,ISSUE_STATUS,APPROVER,LAST_EDITED_BY,LAST_EDITED_ON
			                                ,NOTIFICATION_STATUS,NOTIFICATION_SENT_ON,RECTIFICATION_STATUS,RECTIFICATION_REMARKS 
                                FROM		ISSUE_HDR
                                WHERE		ISSUE_ID IN ({0})";
                        break;
                    // File ids linked to one issue; {0} is a single ISSUE_ID compared with '='.
                    // Index 29 is the list form, with file names.
                    case 21: //VW_WRENCH_ISSUE_FILES
                        strSQL = @"SELECT		ISSUE_ID,FILE_ID 
                                FROM		ISSUE_FILES 
                                WHERE		ISSUE_ID = {0}";
                        break;
                    // Image links of one issue with their IMAGE_TYPE; {0} is one ISSUE_ID. Index
                    // 27 is the list form, with upload and thumbnail data.
                    case 22: //VW_WRENCH_ISSUE_IMAGES
                        strSQL = @"SELECT		ISSUE_ID,FILE_ID,IMAGE_TYPE
                                FROM		ISSUE_IMAGES 
                                WHERE		ISSUE_ID = {0}";
                        break;
                    // Issue counterpart of index 10. It has the same INNER JOIN on ORDER_MASTER
                    // and LEFT joins elsewhere, and the same {0} id list inside IN ( ) and {1}
                    // trailing predicate.
                    case 23: //VW_WRENCH_ISSUE_HDR_DTL
                        // ISSUE_STATUS_STR and RECTIFICATION_STATUS_STR use the same mappings as
                        // the snag detail: statuses 1 to 6 get names and other values give null,
                        // while a null rectification status becomes ''. ORIGIN appears twice, as O
                        // for the issue's origin and as V for the vendor, with the vendor columns
                        // aliased.
                        strSQL = @"SELECT		IH.ISSUE_ID,IH.ORDER_ID,IH.ISSUE_REF_NO,IH.ISSUE_DESCRIPTION,IH.DEFECT_CATEGORY_ID
			                                ,IH.ORIGIN_ID,IH.ORD_AREA_ID,IH.ISSUE_LOCATION,IH.ISSUE_PRIORITY,IH.CREATED_BY,IH.CREATED_ON
			                                ,IH.TARGET_DATE,IH.ISSUE_REMARKS,IH.SEVERITY,IH.ISSUE_STATUS,IH.APPROVER,IH.LAST_EDITED_BY
			                                ,IH.LAST_EDITED_ON,IH.NOTIFICATION_STATUS,IH.NOTIFICATION_SENT_ON,IH.RECTIFICATION_STATUS
			                                ,IH.RECTIFICATION_REMARKS, OM.ORDER_NO, DCM.CATEGORY_CODE,DCM.CATEGORY_DESCRIPTION
			                                ,O.ORIGIN_CODE,O.ORIGIN_NAME, UM1.USER_NAME CREATED_BY_USER, UM2.USER_NAME APPROVER_USER
			                                ,UM3.USER_NAME LAST_EDITED_BY_USER,OA.AREA_CODE, OA.AREA_DESCRIPTION,IH.CREATED_BY  
			                                ,CASE IH.ISSUE_STATUS WHEN 1 THEN 'Created' WHEN 2 THEN 'Open' WHEN 3 THEN 'Work In Progress' WHEN 4 THEN 'Completed' WHEN 5 THEN 'Closed' WHEN 6 THEN 'Cancelled' END AS ISSUE_STATUS_STR
			                                ,CASE ISNULL(IH.RECTIFICATION_STATUS,0) WHEN 0 THEN '' WHEN 1 THEN 'Rectification Not Required' WHEN 2 THEN 'Rectification Not Possible' WHEN 3 THEN 'Rectified' END AS RECTIFICATION_STATUS_STR
                                            ,IH.APPROVER,UM2.LOGIN_NAME APPROVER_LOGIN
                                            ,SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME
                                            ,IH.VENDOR_ID,V.ORIGIN_CODE AS VENDOR_CODE, V.ORIGIN_NAME AS VENDOR_NAME
                                            ,BOQ.BOQ_ITEM_ID,BOQ.BOQ_ITEM_CODE,BOQ.BOQ_ITEM_DESCRIPTION
                                            ,IH.PENALTY,IH.ROOT_CAUSE,IH.COMPLIANCE_DURATION,IH.COMPLIANCE_DURATION_TYPE
                                            ,IH.PARENT_TASK_ID,IH.ACTUAL_FINISH_DATE,WD.TASK_NAME,WD.TASK_LEVEL,WD.WBS_CODE,WD.WBS_ID
                                FROM		ISSUE_HDR IH
                                INNER JOIN	ORDER_MASTER OM ON OM.ORDER_ID = IH.ORDER_ID
                                LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = IH.DEFECT_CATEGORY_ID
                                LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = IH.ORIGIN_ID
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = IH.ORD_AREA_ID
                                LEFT JOIN	USER_MSTR UM1 ON UM1.USER_ID = IH.CREATED_BY
                                LEFT JOIN	USER_MSTR UM2 ON UM2.USER_ID = IH.APPROVER
                                LEFT JOIN	USER_MSTR UM3 ON UM3.USER_ID = IH.LAST_EDITED_BY
                                LEFT JOIN	SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = IH.SPECIALISATION_ID
                                LEFT JOIN	ORIGIN V ON V.ORIGIN_ID = IH.VENDOR_ID
                                LEFT JOIN	BOQ_ITEM_DTL BOQ ON BOQ.BOQ_ITEM_ID = IH.BOQ_ITEM_ID
                                LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = IH.PARENT_TASK_ID
                                WHERE		IH.ISSUE_ID IN ( {0} ) {1}";
                        break;
                    // Resolve users for a list of issues, with each user's origin. LEFT JOIN
                    // ORIGIN keeps users without an origin; INNER JOIN USER_MSTR drops links to
                    // unknown users.
                    case 24: //VW_WRENCH_ISSUE_RESOLVE_USERS
                        strSQL = @"SELECT		IRU.ISSUE_ID,IRU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME,O.ORIGIN_CODE,O.ORIGIN_NAME 
                                FROM		ISSUE_RESOLVE_USERS IRU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = IRU.USER_ID
                                LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
                                WHERE		IRU.ISSUE_ID IN ( {0} ) {1}";
                        break;
                    // Notification users for a list of issues; {0} goes inside IN and {1} is
                    // appended after the closing bracket.
                    case 25: //VW_WRENCH_ISSUE_NOTIFICATION_USERS
                        strSQL = @"SELECT		NU.ISSUE_ID,NU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		ISSUE_NOTIFICATION_USERS NU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = NU.USER_ID
                                WHERE		NU.ISSUE_ID  IN ( {0} ) {1}";
                        break;
                    // Closure users for a list of issues, with IS_CLOSED and CLOSED_ON, so each
                    // user's closure state can be read; indexes 95 and 110 count the rows that are
                    // still open.
                    case 26://VW_WRENCH_ISSUE_CLOSURE_USERS
                        strSQL = @"SELECT		CU.ISSUE_ID,CU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME, CU.IS_CLOSED, CU.CLOSED_ON 
                                FROM		ISSUE_CLOSURE_USERS CU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = CU.USER_ID
                                WHERE		CU.ISSUE_ID IN ( {0} ) {1}";
                        break;
                    // Image rows for a list of issues, with uploader name and thumbnail text. All
                    // joins are LEFT, so an image with no file, thumbnail or uploader match still
                    // returns, with nulls.
                    case 27: //VW_WRENCH_ISSUE_IMAGES
                        strSQL = @"SELECT		II.ISSUE_ID,II.FILE_ID,II.IMAGE_TYPE,FI.UPLOADED_BY,FI.FILE_UPLOADED_ON
			                                ,FI.ORIGINAL_F_NAME, UM.USER_NAME UPLOADED_BY_USER, FTI.BASE64_STRING
                                FROM		ISSUE_IMAGES II 
                                LEFT JOIN	FILE_INDEX FI ON FI.FILE_ID = II.FILE_ID
                                LEFT JOIN	FILE_THUMBNAIL_INDEX FTI ON FTI.FILE_ID = II.FILE_ID
                                LEFT JOIN	USER_MSTR UM ON UM.USER_ID = FI.UPLOADED_BY
                                WHERE		II.ISSUE_ID IN ( {0} ) {1}";
                        break;
                    // Documents linked to a list of issues. As with index 15, CORR_SOURCE is
                    // unqualified, and each correspondence row of a document yields its own result
                    // row.
                    case 28: //VW_WERENCH_ISSUE_DOCS
                        strSQL = @"SELECT		ID.ISSUE_ID,ID.IDOC_ID,DI.DOC_NO,DI.DOC_DESCRIPTION
                                            ,DI.SHEET_NO,DI.ORDER_ID,DI.CREATED_ON,DI.DOC_STATUS
                                            ,DI.USER_REV_NO_VALUE,DI.INT_REV_NO,OM.ORDER_NO 
                                            ,DI.VERSION_NO,DI.GENO_KEY,CORR_SOURCE
                                FROM		ISSUE_DOCS ID 
                                LEFT JOIN	DOC_INFO DI ON DI.IDOC_ID = ID.IDOC_ID 
                                LEFT JOIN	DOC_CORRESPONDENCE ON DI.IDOC_ID = DOC_CORRESPONDENCE.IDOC_ID
                                LEFT JOIN   ORDER_MASTER OM ON OM.ORDER_ID = DI.ORDER_ID 
                                WHERE		ID.ISSUE_ID IN ( {0} ) {1}";
                        break;
                    // File links for a list of issues, with the original file name; a FILE_ID
                    // missing from FILE_INDEX gives a null name rather than dropping the link.
                    case 29: //VW_WRENCH_ISSUE_FILES
                        strSQL = @"SELECT		IFI.ISSUE_ID,IFI.FILE_ID,FI.ORIGINAL_F_NAME 
                                FROM		ISSUE_FILES IFI 
                                LEFT JOIN	FILE_INDEX FI ON FI.FILE_ID = IFI.FILE_ID
                                WHERE		IFI.ISSUE_ID IN ( {0} ) {1}";
                        break;
                    // Issue form of the index 18 list, with the same DISTINCT, the same DELAYED
                    // rule and the same slots: {0} order comparison, {1} predicate, and {2} extra
                    // columns that start with a comma. IH.ORDER_ID and OM.ORDER_NO are returned,
                    // so rows can be matched to their order when {0} is an IN list over several
                    // orders.
                    case 30: //VW_WRENCH_ISSUE_MOBILE
                        // RD reads ISSUE_PROCESS_LOG. At status 4 only the log branch can supply a
                        // date, so a status-4 issue with no log entry for that status gets a null
                        // RD and DELAYED 0. At statuses 1 and 2, CREATED_ON is also a candidate,
                        // and the later of the two dates wins.
                        strSQL = @"SELECT	DISTINCT	IH.ISSUE_ID,IH.ISSUE_REF_NO REF_NO,IH.ISSUE_DESCRIPTION DESCRIPTION,IH.NOTIFICATION_STATUS,IH.CREATED_ON,IH.TARGET_DATE
			                                , IH.ISSUE_STATUS,IH.ISSUE_PRIORITY, IH.SEVERITY, IH.ISSUE_LOCATION
			                                , RU.RESOLVE_USER, DCM.CATEGORY_CODE, DCM.CATEGORY_DESCRIPTION
			                                , OA.AREA_CODE, OA.AREA_DESCRIPTION,O.ORIGIN_CODE,O.ORIGIN_NAME
			                                , ISNULL(FA.IS_FILE_ATTACHED,0) IS_FILE_ATTACHED,ISNULL(IC.OPEN_IMAGE_COUNT,0) OPEN_IMAGE_COUNT
                                            , RU.AGENT,DBO.fnGetUserName1(IH.CREATED_BY) CREATED_BY_USER_NAME,IH.CREATED_BY,IH.CREATED_ON
                                            ,IH.PENALTY,IH.ROOT_CAUSE,IH.COMPLIANCE_DURATION,IH.COMPLIANCE_DURATION_TYPE
                                            ,IH.PARENT_TASK_ID,IH.ACTUAL_FINISH_DATE,WD.TASK_NAME,OM.ORDER_NO,IH.ORDER_ID,CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END AS DELAYED  {2}
                                FROM		ISSUE_HDR IH
                                OUTER APPLY (SELECT TOP 1 1 IS_FILE_ATTACHED FROM ISSUE_FILES SF WHERE SF.ISSUE_ID = IH.ISSUE_ID) FA
                                OUTER APPLY (SELECT COUNT(1) OPEN_IMAGE_COUNT FROM ISSUE_IMAGES SI WHERE SI.ISSUE_ID = IH.ISSUE_ID AND SI.IMAGE_TYPE = 1) IC
                                OUTER APPLY (SELECT TOP 1 UM.USER_NAME RESOLVE_USER,O.ORIGIN_NAME AGENT FROM ISSUE_RESOLVE_USERS SRU 
			                                LEFT JOIN USER_MSTR UM ON UM.USER_ID = SRU.USER_ID 
			                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
			                                WHERE SRU.ISSUE_ID = IH.ISSUE_ID
			                                ) RU
                                LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = IH.DEFECT_CATEGORY_ID
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = IH.ORD_AREA_ID
                                LEFT JOIN	ORDER_MASTER OM ON OM.ORDER_ID = IH.ORDER_ID
                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = IH.ORIGIN_ID
                                OUTER APPLY
		                                (
			                                 SELECT OG.ORIGIN_ID,OG.ORIGIN,OG.ORIGIN_STR,OG.ORIGIN_CODE,OG.ORIGIN_NAME FROM 
				                                (
					                                    SELECT  USER_ID	 FROM  ISSUE_RESOLVE_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID 
						                                UNION 
						                                SELECT  USER_ID	 FROM  ISSUE_CLOSURE_USERS  WHERE  ISSUE_ID  = IH.ISSUE_ID 
						                                UNION 
						                                SELECT  IH.CREATED_BY USER_ID	
						                                UNION 
						                                SELECT  IH.APPROVER USER_ID		
						                                UNION 
						                                SELECT  USER_ID FROM  ISSUE_NOTIFICATION_USERS  WHERE  ISSUE_ID  = IH.ISSUE_ID
				                                )RU
				                                INNER JOIN USER_MSTR UMO 
							                                ON  UMO.USER_ID=RU.USER_ID
				                                INNER JOIN ORIGIN OG ON OG.ORIGIN_ID=UMO.ORIGIN_ID
		                                )
		                                UO
                                  OUTER APPLY
                                        (
	                                        SELECT TOP(1) STATUS_DATE FROM (
	                                        SELECT TOP(1) LOG_DATE STATUS_DATE FROM ISSUE_PROCESS_LOG WHERE ISSUE_ID=IH.ISSUE_ID AND ISSUE_STATUS=IH.ISSUE_STATUS	
                                            AND IH.ISSUE_STATUS   NOT IN (5,6)		
	                                        UNION ALL
	                                        SELECT IH.CREATED_ON  WHERE ISSUE_STATUS IN(1,2))A ORDER BY STATUS_DATE DESC
                                        )RD	
                                        LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = IH.PARENT_TASK_ID
                                        LEFT JOIN CUSTOM_ISSUE_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = IH.ISSUE_ID
                                WHERE		IH.ORDER_ID   {0} {1} ORDER BY IH.CREATED_ON DESC";
                        break;
                    // Issue form of index 19, with the same slots: {0} order comparison, {1}
                    // predicate, {2} user id, {3} extra columns and {4} role-filter code. Code 1
                    // admits all roles, 2 only the author, and 3 agent, closure or approver.
                    // Approver and Author are taken from the outer IH row instead of a second
                    // ISSUE_HDR lookup.
                    case 31: //VW_WRENCH_ISSUE_MOBILE_ROLE
                        // ROLE is a FROM-less select, so CROSS APPLY always yields exactly one row
                        // per issue; filtering comes only from ROLE.ROLES IS NOT NULL and the
                        // EXISTS block. A null APPROVER or CREATED_BY never equals {2}, so it adds
                        // no role. The -- text inside the string is SQL comment that ends at its
                        // line break, so the lines must stay separate.
                        strSQL = @"SELECT     IH.ISSUE_ID,IH.ISSUE_REF_NO REF_NO,IH.ISSUE_DESCRIPTION DESCRIPTION,IH.NOTIFICATION_STATUS,IH.CREATED_ON,IH.TARGET_DATE
			                                , IH.ISSUE_STATUS,IH.ISSUE_PRIORITY, IH.SEVERITY, IH.ISSUE_LOCATION
			                                , RU.RESOLVE_USER, DCM.CATEGORY_CODE, DCM.CATEGORY_DESCRIPTION
			                                , OA.AREA_CODE, OA.AREA_DESCRIPTION,O.ORIGIN_CODE,O.ORIGIN_NAME
			                                , ISNULL(FA.IS_FILE_ATTACHED,0) IS_FILE_ATTACHED,ISNULL(IC.OPEN_IMAGE_COUNT,0) OPEN_IMAGE_COUNT
			                                , ROLES, RU.AGENT,DBO.fnGetUserName1(IH.CREATED_BY) CREATED_BY_USER_NAME,IH.CREATED_BY,IH.CREATED_ON
                                            ,IH.PENALTY,IH.ROOT_CAUSE,IH.COMPLIANCE_DURATION,IH.COMPLIANCE_DURATION_TYPE
                                            ,IH.PARENT_TASK_ID,IH.ACTUAL_FINISH_DATE,WD.TASK_NAME,OM.ORDER_NO,IH.ORDER_ID,CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END AS DELAYED {3}
                                    FROM 
                                ISSUE_HDR IH
                                CROSS APPLY
                                (
	                                SELECT 
		                                STUFF
		                                (
			                                ( SELECT ','+ROLES FROM 
				                                (
				                                SELECT N'Approver' Roles,IH.APPROVER USER_ID --FROM ISSUE_HDR WHERE IH.ISSUE_ID =ISSUE_ID
				                                UNION ALL
				                                SELECT N'Author',IH.CREATED_BY -- FROM ISSUE_HDR WHERE IH.ISSUE_ID =ISSUE_ID
				                                UNION ALL
				                                SELECT N'Agent',USER_ID  FROM 
						                                ISSUE_RESOLVE_USERS SRU 
						                                INNER JOIN ISSUE_HDR iSH ON SRU.ISSUE_ID=iSH.ISSUE_ID
						                                WHERE IH.ISSUE_ID =SRU.ISSUE_ID
				                                UNION ALL
				                                SELECT N'Authorise Closure',USER_ID FROM ISSUE_CLOSURE_USERS SCU INNER JOIN ISSUE_HDR iSH 
						                                ON SCU.ISSUE_ID=iSH.ISSUE_ID
				                                WHERE IH.ISSUE_ID =SCU.ISSUE_ID				                                
				                                )iA
				                                WHERE iA.USER_ID={2}  
				                                FOR XML PATH (''), TYPE).value('.', 'NVARCHAR(MAX)')
				                                , 1, 1, ''
			                                ) AS ROLES
                                )
                                ROLE
                                OUTER APPLY (SELECT TOP 1 1 IS_FILE_ATTACHED FROM ISSUE_FILES SF WHERE SF.ISSUE_ID = IH.ISSUE_ID) FA
                                OUTER APPLY (SELECT COUNT(1) OPEN_IMAGE_COUNT FROM ISSUE_IMAGES SI WHERE SI.ISSUE_ID = IH.ISSUE_ID AND SI.IMAGE_TYPE = 1) IC
                                OUTER APPLY (SELECT TOP 1 UM.USER_NAME RESOLVE_USER,O.ORIGIN_NAME AGENT FROM ISSUE_RESOLVE_USERS SRU 
			                                LEFT JOIN USER_MSTR UM ON UM.USER_ID = SRU.USER_ID 
			                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
			                                WHERE SRU.ISSUE_ID = IH.ISSUE_ID
			                                ) RU
                                LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = IH.DEFECT_CATEGORY_ID
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = IH.ORD_AREA_ID
                                LEFT JOIN	ORDER_MASTER OM ON OM.ORDER_ID = IH.ORDER_ID 
                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = IH.ORIGIN_ID
                                LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = IH.PARENT_TASK_ID
                                LEFT JOIN CUSTOM_ISSUE_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = IH.ISSUE_ID
                                OUTER APPLY
                                (
	                                SELECT TOP(1) STATUS_DATE FROM (
	                                SELECT TOP(1) LOG_DATE STATUS_DATE FROM ISSUE_PROCESS_LOG WHERE ISSUE_ID=IH.ISSUE_ID AND ISSUE_STATUS=IH.ISSUE_STATUS	
                                    AND IH.ISSUE_STATUS   NOT IN (5,6)		
	                                UNION ALL
	                                SELECT IH.CREATED_ON  WHERE ISSUE_STATUS IN(1,2))A ORDER BY STATUS_DATE DESC
                                )RD
                                CROSS APPLY
                                (
								    SELECT REPLACE(REPLACE(REPLACE(REPLACE(ROLES,'Authorise Closure',4),'Approver',1),'Agent',3),'Author',2) AS ROLES_IDS
								) RID	
                                WHERE
                                ROLE.ROLES IS NOT NULL  
                                AND EXISTS (
 		                            SELECT 1  FROM ISSUE_HDR WHERE IH.ISSUE_ID =ISSUE_ID AND CREATED_BY={2} AND {4} IN (1,2)
		                            UNION ALL
		                            SELECT 1 FROM ISSUE_RESOLVE_USERS WHERE IH.ISSUE_ID =ISSUE_ID AND USER_ID={2} AND {4} IN (1,3)
		                            UNION ALL
		                            SELECT 1 FROM ISSUE_CLOSURE_USERS WHERE IH.ISSUE_ID =ISSUE_ID AND USER_ID={2} AND {4} IN (1,3)
		                            UNION ALL
		                            SELECT 1  FROM ISSUE_HDR WHERE IH.ISSUE_ID =ISSUE_ID AND APPROVER={2} AND {4} IN (1,3)		
                                ) AND
                                IH.ORDER_ID {0} {1} ORDER BY IH.CREATED_ON DESC";
                        break;
                    // Issue version of index 17. It returns seven status rows, with 0 carrying the
                    // total; {0} must bring its own comparison after IH.ORDER_ID and {1} is extra
                    // predicate text. Each count uses COUNT(DISTINCT ISSUE_ID), so a zero count
                    // still appears as 0.
                    case 32: //VW_WRENCH_ISSUE_DASHBOARD
                        strSQL = @"SELECT		S.ISSUE_STATUS, SC.STATUS_COUNT 
                                FROM		(
			                                    SELECT 1 ISSUE_STATUS UNION ALL 
			                                    SELECT 2 ISSUE_STATUS UNION ALL 
			                                    SELECT 3 ISSUE_STATUS UNION ALL 
			                                    SELECT 4 ISSUE_STATUS UNION ALL 
			                                    SELECT 5 ISSUE_STATUS UNION ALL 
			                                    SELECT 6 ISSUE_STATUS UNION ALL 
			                                    SELECT 0 ISSUE_STATUS
			                                ) S
                                OUTER APPLY (
                                                SELECT COUNT(DISTINCT ISSUE_ID) STATUS_COUNT 
                                                FROM ISSUE_HDR IH 			
                                                WHERE (IH.ISSUE_STATUS = S.ISSUE_STATUS OR S.ISSUE_STATUS=0)
				                                AND IH.ORDER_ID  {0} {1}
                                            ) SC";
                        break;
                    // Issue group detail for one group id. It has the same LEFT-join layout as
                    // index 2, with O as the group's origin and V as its vendor, so missing
                    // references only null their columns.
                    case 33: //VW_WRENCH_ISSUE_GROUP_HDR_DTL
                        strSQL = @"SELECT		IGH.ISSUE_GROUP_ID,IGH.ORDER_ID,IGH.GROUP_NAME
			                                ,IGH.ORD_AREA_ID,IGH.ORIGIN_ID,IGH.APPROVER 
			                                ,OA.AREA_DESCRIPTION,OA.AREA_CODE
			                                ,O.ORIGIN_CODE, O.ORIGIN_NAME, UM.USER_NAME APPROVER_NAME
                                            ,SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME
                                            ,IGH.VENDOR_ID,V.ORIGIN_CODE AS VENDOR_CODE, V.ORIGIN_NAME AS VENDOR_NAME
                                FROM		ISSUE_GROUP_HDR IGH
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = IGH.ORD_AREA_ID
                                LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = IGH.ORIGIN_ID
                                LEFT JOIN	USER_MSTR UM ON UM.USER_ID = IGH.APPROVER
                                LEFT JOIN	SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = IGH.SPECIALISATION_ID
                                LEFT JOIN	ORIGIN V ON V.ORIGIN_ID = IGH.VENDOR_ID
                                WHERE		IGH.ISSUE_GROUP_ID = {0}";
                        break;
                    // Resolve users of one issue group; the INNER JOIN drops members missing from
                    // USER_MSTR, and {0} is a single group id.
                    case 34: //VW_WRENCH_ISSUE_GROUP_RESOLVE_USERS
                        strSQL = @"SELECT		RU.ISSUE_GROUP_ID,RU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		ISSUE_GROUP_RESOLVE_USERS RU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = RU.USER_ID
                                WHERE		RU.ISSUE_GROUP_ID = {0}";
                        break;
                    // Notification users of one issue group, with the same shape and single-id
                    // rule as index 34.
                    case 35: //VW_WRENCH_ISSUE_GROUP_NOTIFICATION_USERS
                        strSQL = @"SELECT		NU.ISSUE_GROUP_ID,NU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		ISSUE_GROUP_NOTIFICATION_USERS NU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = NU.USER_ID
                                WHERE		NU.ISSUE_GROUP_ID = {0}";
                        break;
                    // Closure users of one issue group. Like the snag group list, it returns only
                    // membership and names, with no closure state.
                    case 36: //VW_WRENCH_ISSUE_GROUP_CLOSURE_NOTIFCA
                        strSQL = @"SELECT		CU.ISSUE_GROUP_ID,CU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		ISSUE_GROUP_CLOSURE_USERS CU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = CU.USER_ID
                                WHERE		CU.ISSUE_GROUP_ID = {0}";
                        break;
                    // Every issue group of one work order; {0} is an ORDER_ID compared with '='.
                    // Unlike the snag equivalent in index 6, this query also returns
                    // specialisation and vendor columns, with ORIGIN joined a second time as V for
                    // the vendor.
                    case 37: //VW_WRENCH_ISSUE_GROUP_HDR_ORDERID
                        strSQL = @"SELECT		IGH.ISSUE_GROUP_ID,IGH.ORDER_ID,IGH.GROUP_NAME
			                                ,IGH.ORD_AREA_ID,IGH.ORIGIN_ID,IGH.APPROVER 
			                                ,OA.AREA_DESCRIPTION,OA.AREA_CODE
			                                ,O.ORIGIN_CODE, O.ORIGIN_NAME, IGH.CREATED_BY, IGH.CREATED_ON, UM1.USER_NAME CREATED_BY_USER
			                                ,IGH.LAST_EDITED_BY, IGH.LAST_EDITED_ON, UM2.USER_NAME LAST_EDITED_BY_USER
                                            ,SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME
                                            ,IGH.VENDOR_ID,V.ORIGIN_CODE AS VENDOR_CODE, V.ORIGIN_NAME AS VENDOR_NAME
                                FROM		ISSUE_GROUP_HDR IGH
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = IGH.ORD_AREA_ID
                                LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = IGH.ORIGIN_ID
                                LEFT JOIN	USER_MSTR UM1 ON UM1.USER_ID = IGH.CREATED_BY
                                LEFT JOIN	USER_MSTR UM2 ON UM2.USER_ID = IGH.LAST_EDITED_BY
                                LEFT JOIN	SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = IGH.SPECIALISATION_ID
                                LEFT JOIN	ORIGIN V ON V.ORIGIN_ID = IGH.VENDOR_ID
                                WHERE		IGH.ORDER_ID = {0}";
                        break;
                    // NCR group detail for one group id, with the same LEFT joins for area,
                    // origin, approver, specialisation and vendor as indexes 2 and 33.
                    case 38: //VW_WRENCH_NCR_GROUP_HDR_DTL
                        strSQL = @"SELECT		NGH.NCR_GROUP_ID,NGH.ORDER_ID,NGH.GROUP_NAME
			                                ,NGH.ORD_AREA_ID,NGH.ORIGIN_ID,NGH.APPROVER 
			                                ,OA.AREA_DESCRIPTION,OA.AREA_CODE
			                                ,O.ORIGIN_CODE, O.ORIGIN_NAME, UM.USER_NAME APPROVER_NAME
                                            ,SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME
                                            ,NGH.VENDOR_ID,V.ORIGIN_CODE AS VENDOR_CODE, V.ORIGIN_NAME AS VENDOR_NAME
                                FROM		NCR_GROUP_HDR NGH
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = NGH.ORD_AREA_ID
                                LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = NGH.ORIGIN_ID
                                LEFT JOIN	USER_MSTR UM ON UM.USER_ID = NGH.APPROVER
                                LEFT JOIN	SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = NGH.SPECIALISATION_ID
                                LEFT JOIN	ORIGIN V ON V.ORIGIN_ID = NGH.VENDOR_ID
                                WHERE		NGH.NCR_GROUP_ID = {0}";
                        break;
                    // Resolve users of one NCR group, joined to USER_MSTR so that only known users
                    // are returned.
                    case 39: //VW_WRENCH_NCR_GROUP_RESOLVE_USERS
                        strSQL = @"SELECT		RU.NCR_GROUP_ID,RU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		NCR_GROUP_RESOLVE_USERS RU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = RU.USER_ID
                                WHERE		RU.NCR_GROUP_ID = {0}";
                        break;
                    // Notification users of one NCR group; {0} is the NCR_GROUP_ID compared with
                    // '='.
                    case 40: //VW_WRENCH_NCR_GROUP_NOTIFICATION_USERS
                        strSQL = @"SELECT		NU.NCR_GROUP_ID,NU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		NCR_GROUP_NOTIFICATION_USERS NU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = NU.USER_ID
                                WHERE		NU.NCR_GROUP_ID = {0}";
                        break;
                    // Closure users of one NCR group, membership only, without closure flags.
                    case 41: //VW_WRENCH_NCR_GROUP_CLOSURE_NOTIFCA
                        strSQL = @"SELECT		CU.NCR_GROUP_ID,CU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		NCR_GROUP_CLOSURE_USERS CU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = CU.USER_ID
                                WHERE		CU.NCR_GROUP_ID = {0}";
                        break;
                    // Every NCR group of one work order, with the NCR type description from
                    // NCR_TYPE_MASTER. Unlike indexes 6 and 37, this text also has a {1} slot
                    // after the order filter, so extra predicate text such as a type condition can
                    // be appended, or {1} can be left empty.
                    case 42: //VW_WRENCH_NCR_GROUP_HDR_ORDERID
                        strSQL = @"SELECT		NGH.NCR_GROUP_ID,NGH.ORDER_ID,NGH.GROUP_NAME
			                                ,NGH.ORD_AREA_ID,NGH.ORIGIN_ID,NGH.APPROVER 
			                                ,OA.AREA_DESCRIPTION,OA.AREA_CODE
			                                ,O.ORIGIN_CODE, O.ORIGIN_NAME, NGH.CREATED_BY, NGH.CREATED_ON, UM1.USER_NAME CREATED_BY_USER
			                                ,NGH.LAST_EDITED_BY, NGH.LAST_EDITED_ON, UM2.USER_NAME LAST_EDITED_BY_USER
                                            ,NTM.NCR_TYPE_DESCRIPTION,NGH.NCR_TYPE_ID
                                FROM		NCR_GROUP_HDR NGH
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = NGH.ORD_AREA_ID
                                LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = NGH.ORIGIN_ID
                                LEFT JOIN	USER_MSTR UM1 ON UM1.USER_ID = NGH.CREATED_BY
                                LEFT JOIN	USER_MSTR UM2 ON UM2.USER_ID = NGH.LAST_EDITED_BY
                                LEFT JOIN   NCR_TYPE_MASTER NTM ON NTM.NCR_TYPE_ID = NGH.NCR_TYPE_ID
                                WHERE		NGH.ORDER_ID = {0} {1}";
                        break;
                    // Raw NCR_HDR columns, including NCR_TYPE_ID. {0} sits inside IN, so it
                    // accepts a comma-separated list of NCR ids.
                    case 43: //VW_WRENCH_NCR_HDR
                        strSQL = @"SELECT      NCR_ID,ORDER_ID,NCR_REF_NO,NCR_DESCRIPTION,DEFECT_CATEGORY_ID,ORIGIN_ID
			                                ,ORD_AREA_ID,NCR_LOCATION,NCR_PRIORITY,CREATED_BY,CREATED_ON,TARGET_DATE
			                                ,NCR_REMARKS,SEVERITY,NCR_STATUS,APPROVER,LAST_EDITED_BY,LAST_EDITED_ON
			                                ,NOTIFICATION_STATUS,NOTIFICATION_SENT_ON,RECTIFICATION_STATUS,RECTIFICATION_REMARKS
                                            ,NCR_TYPE_ID
                                FROM        NCR_HDR
                                WHERE       NCR_ID IN ( {0})";
                        break;
                    // File ids linked to one NCR; {0} is a single NCR_ID. Index 52 is the list
                    // form, with file names.
                    case 44: //VW_WRENCH_NCR_FILES
                        strSQL = @"SELECT		NCR_ID,FILE_ID 
                                FROM		NCR_FILES 
                                WHERE		NCR_ID = {0}";
                        break;
                    // Image links of one NCR with their IMAGE_TYPE; index 50 gives the list form,
                    // with thumbnails.
                    case 45: //VW_WRENCH_NCR_IMAGES
                        strSQL = @"SELECT		NCR_ID,FILE_ID,IMAGE_TYPE
                                FROM		NCR_IMAGES 
                                WHERE		NCR_ID = {0}";
                        break;
                    // Full NCR detail, adding NCR_TYPE_DESCRIPTION from NCR_TYPE_MASTER. {0} is an
                    // id list inside IN ( ) and {1} trailing predicate text. The INNER JOIN on
                    // ORDER_MASTER drops NCRs whose order row is missing.
                    case 46: //VW_WRENCH_NCR_HDR_DTL
                        // Lines starting with -- inside the string are SQL comments that run to
                        // the end of their line, so the BOQ columns and the BOQ join are not part
                        // of this query. The line breaks must stay: joining these lines would turn
                        // following SQL into comment text.
                        strSQL = @"SELECT		NH.NCR_ID,NH.ORDER_ID,NH.NCR_REF_NO,NH.NCR_DESCRIPTION,NH.DEFECT_CATEGORY_ID
			                                ,NH.ORIGIN_ID,NH.ORD_AREA_ID,NH.NCR_LOCATION,NH.NCR_PRIORITY,NH.CREATED_BY,NH.CREATED_ON
			                                ,NH.TARGET_DATE,NH.NCR_REMARKS,NH.SEVERITY,NH.NCR_STATUS,NH.APPROVER,NH.LAST_EDITED_BY
			                                ,NH.LAST_EDITED_ON,NH.NOTIFICATION_STATUS,NH.NOTIFICATION_SENT_ON,NH.RECTIFICATION_STATUS
			                                ,NH.RECTIFICATION_REMARKS, OM.ORDER_NO, DCM.CATEGORY_CODE,DCM.CATEGORY_DESCRIPTION
			                                ,O.ORIGIN_CODE,O.ORIGIN_NAME, UM1.USER_NAME CREATED_BY_USER, UM2.USER_NAME APPROVER_USER
			                                ,UM3.USER_NAME LAST_EDITED_BY_USER,OA.AREA_CODE, OA.AREA_DESCRIPTION,NH.CREATED_BY  
			                                ,CASE NH.NCR_STATUS WHEN 1 THEN 'Created' WHEN 2 THEN 'Open' WHEN 3 THEN 'Work In Progress' WHEN 4 THEN 'Completed' WHEN 5 THEN 'Closed' WHEN 6 THEN 'Cancelled' END AS NCR_STATUS_STR
			                                ,CASE ISNULL(NH.RECTIFICATION_STATUS,0) WHEN 0 THEN '' WHEN 1 THEN 'Rectification Not Required' WHEN 2 THEN 'Rectification Not Possible' WHEN 3 THEN 'Rectified' END AS RECTIFICATION_STATUS_STR
                                            , NTM.NCR_TYPE_DESCRIPTION,NH.NCR_TYPE_ID,NH.APPROVER,UM2.LOGIN_NAME APPROVER_LOGIN
                                            ,SM.SPECIALISATION_ID,SM.SPECIALISATION_NAME
                                            ,NH.VENDOR_ID,V.ORIGIN_CODE AS VENDOR_CODE, V.ORIGIN_NAME AS VENDOR_NAME
                                            --,BOQ.BOQ_ITEM_ID,BOQ.BOQ_ITEM_CODE,BOQ.BOQ_ITEM_DESCRIPTION
                                            ,NH.PENALTY,NH.ROOT_CAUSE,NH.COMPLIANCE_DURATION,NH.COMPLIANCE_DURATION_TYPE
                                            ,NH.PARENT_TASK_ID,NH.ACTUAL_FINISH_DATE,WD.TASK_NAME,WD.TASK_LEVEL,WD.WBS_CODE,WD.WBS_ID
                                FROM		NCR_HDR NH
                                INNER JOIN	ORDER_MASTER OM ON OM.ORDER_ID = NH.ORDER_ID
                                LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = NH.DEFECT_CATEGORY_ID
                                LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = NH.ORIGIN_ID
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = NH.ORD_AREA_ID
                                LEFT JOIN	USER_MSTR UM1 ON UM1.USER_ID = NH.CREATED_BY
                                LEFT JOIN	USER_MSTR UM2 ON UM2.USER_ID = NH.APPROVER
                                LEFT JOIN	USER_MSTR UM3 ON UM3.USER_ID = NH.LAST_EDITED_BY
                                LEFT JOIN   NCR_TYPE_MASTER NTM ON NTM.NCR_TYPE_ID = NH.NCR_TYPE_ID
                                LEFT JOIN	SPECIALISATION_MASTER SM ON SM.SPECIALISATION_ID = NH.SPECIALISATION_ID
                                LEFT JOIN	ORIGIN V ON V.ORIGIN_ID = NH.VENDOR_ID
                                --LEFT JOIN	BOQ_ITEM_DTL BOQ ON BOQ.BOQ_ITEM_ID = NH.BOQ_ITEM_ID
                                LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = NH.PARENT_TASK_ID
                                WHERE		NH.NCR_ID IN ( {0} ) {1}";
                        break;
                    // Resolve users for a list of NCRs, with each user's origin. There is no space
                    // before {1}, which still parses because the closing bracket already separates
                    // tokens.
                    case 47: //VW_WRENCH_NCR_RESOLVE_USERS
                        strSQL = @"SELECT		RU.NCR_ID,RU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME,O.ORIGIN_CODE,O.ORIGIN_NAME 
                                FROM		NCR_RESOLVE_USERS RU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = RU.USER_ID
                                LEFT JOIN	ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
                                WHERE		RU.NCR_ID IN ( {0} ){1}";
                        break;
                    // Notification users for a list of NCRs; {0} goes inside IN and {1} directly
                    // follows the closing bracket.
                    case 48: //VW_WRENCH_NCR_NOTIFICATION_USERS
                        strSQL = @"SELECT		NU.NCR_ID,NU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME 
                                FROM		NCR_NOTIFICATION_USERS NU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = NU.USER_ID
                                WHERE		NU.NCR_ID  IN ( {0} ){1}";
                        break;
                    // Closure users for a list of NCRs, with IS_CLOSED and CLOSED_ON for each
                    // user.
                    case 49://VW_WRENCH_NCR_CLOSURE_USERS
                        strSQL = @"SELECT		CU.NCR_ID,CU.USER_ID, UM.LOGIN_NAME, UM.USER_NAME, CU.IS_CLOSED, CU.CLOSED_ON 
                                FROM		NCR_CLOSURE_USERS CU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = CU.USER_ID
                                WHERE		CU.NCR_ID IN ( {0} ){1}";
                        break;
                    // Image rows for a list of NCRs, with upload metadata and thumbnail text; all
                    // joins are LEFT, so unmatched files or users give nulls.
                    case 50: //VW_WRENCH_NCR_IMAGES
                        strSQL = @"SELECT		NI.NCR_ID,NI.FILE_ID,NI.IMAGE_TYPE,FI.UPLOADED_BY,FI.FILE_UPLOADED_ON
			                                ,FI.ORIGINAL_F_NAME, UM.USER_NAME UPLOADED_BY_USER, FTI.BASE64_STRING
                                FROM		NCR_IMAGES NI 
                                LEFT JOIN	FILE_INDEX FI ON FI.FILE_ID = NI.FILE_ID
                                LEFT JOIN	FILE_THUMBNAIL_INDEX FTI ON FTI.FILE_ID = NI.FILE_ID
                                LEFT JOIN	USER_MSTR UM ON UM.USER_ID = FI.UPLOADED_BY
                                WHERE		NI.NCR_ID IN ( {0} ){1}";
                        break;
                    // Documents linked to a list of NCRs. Each correspondence row of a document
                    // yields its own result row, and the unqualified CORR_SOURCE must stay unique
                    // across the joined tables.
                    case 51: //VW_WERENCH_NCR_DOCS
                        strSQL = @"SELECT		SD.NCR_ID,SD.IDOC_ID,DI.DOC_NO,DI.DOC_DESCRIPTION
                                            ,DI.SHEET_NO,DI.ORDER_ID,DI.CREATED_ON,DI.DOC_STATUS
                                            ,DI.USER_REV_NO_VALUE,DI.INT_REV_NO,OM.ORDER_NO 
                                            ,DI.VERSION_NO,DI.GENO_KEY,CORR_SOURCE
                                FROM		NCR_DOCS SD 
                                LEFT JOIN	DOC_INFO DI ON DI.IDOC_ID = SD.IDOC_ID 
                                LEFT JOIN	DOC_CORRESPONDENCE ON DI.IDOC_ID = DOC_CORRESPONDENCE.IDOC_ID
                                LEFT JOIN   ORDER_MASTER OM ON OM.ORDER_ID = DI.ORDER_ID 
                                WHERE		SD.NCR_ID IN ( {0} ){1}";
                        break;
                    // File links for a list of NCRs, with file names; LEFT JOIN keeps links whose
                    // file entry is missing.
                    case 52: //VW_WRENCH_NCR_FILES
                        strSQL = @"SELECT		SF.NCR_ID,SF.FILE_ID,FI.ORIGINAL_F_NAME 
                                FROM		NCR_FILES SF 
                                LEFT JOIN	FILE_INDEX FI ON FI.FILE_ID = SF.FILE_ID
                                WHERE		SF.NCR_ID IN ( {0} ){1}";
                        break;
                    // NCR mobile list for one NCR type, newest first. {0} is the order comparison,
                    // {1} extra predicate, {2} extra select columns starting with a comma, {3} the
                    // table joined as CUSTOM_OBJECT_CHAR_DETAILS, and {4} the NCR_TYPE_ID value.
                    // Unlike the snag and issue lists, the custom-details source is not fixed in
                    // the text, and its join also tests OBJECT_TYPE against the two values listed.
                    case 53: //VW_WRENCH_NCR_MOBILE REMARKS
                        // DISTINCT again folds the identical rows that UO and the custom-details
                        // join can produce. DELAYED follows the snag rule, read from
                        // NCR_PROCESS_LOG: statuses 5 and 6 give 0 through a null RD, and
                        // CREATED_ON counts only at statuses 1 and 2. Because {4} is compared with
                        // '=', it must be a single type value.
                        strSQL = @"SELECT	DISTINCT	NH.NCR_ID,NH.NCR_REF_NO REF_NO,NH.NCR_DESCRIPTION DESCRIPTION,NH.NOTIFICATION_STATUS,NH.CREATED_ON,NH.TARGET_DATE
			                                , NH.NCR_STATUS,NH.NCR_PRIORITY, NH.SEVERITY, NH.NCR_LOCATION
			                                , RU.RESOLVE_USER, DCM.CATEGORY_CODE, DCM.CATEGORY_DESCRIPTION
			                                , OA.AREA_CODE, OA.AREA_DESCRIPTION,O.ORIGIN_CODE,O.ORIGIN_NAME
			                                , ISNULL(FA.IS_FILE_ATTACHED,0) IS_FILE_ATTACHED,ISNULL(IC.OPEN_IMAGE_COUNT,0) OPEN_IMAGE_COUNT
                                            , NTM.NCR_TYPE_DESCRIPTION,NH.NCR_TYPE_ID,RU.AGENT,DBO.fnGetUserName1(NH.CREATED_BY) CREATED_BY_USER_NAME,NH.CREATED_BY,NH.CREATED_ON 
                                            , NH.PENALTY,NH.ROOT_CAUSE,NH.COMPLIANCE_DURATION,NH.COMPLIANCE_DURATION_TYPE
                                            , NH.PARENT_TASK_ID,NH.ACTUAL_FINISH_DATE,WD.TASK_NAME,OM.ORDER_NO,NH.ORDER_ID,CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END AS DELAYED
                                            {2}
                                FROM		NCR_HDR NH
                                OUTER APPLY (SELECT TOP 1 1 IS_FILE_ATTACHED FROM NCR_FILES SF WHERE SF.NCR_ID = NH.NCR_ID) FA
                                OUTER APPLY (SELECT COUNT(1) OPEN_IMAGE_COUNT FROM NCR_IMAGES SI WHERE SI.NCR_ID = NH.NCR_ID AND SI.IMAGE_TYPE = 1) IC
                                OUTER APPLY (SELECT TOP 1 UM.USER_NAME RESOLVE_USER,O.ORIGIN_NAME AGENT FROM NCR_RESOLVE_USERS SRU 
			                                LEFT JOIN USER_MSTR UM ON UM.USER_ID = SRU.USER_ID 
			                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
			                                WHERE SRU.NCR_ID = NH.NCR_ID
			                                ) RU
                                LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = NH.DEFECT_CATEGORY_ID
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = NH.ORD_AREA_ID
                                LEFT JOIN	ORDER_MASTER OM ON OM.ORDER_ID = NH.ORDER_ID  
                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = NH.ORIGIN_ID
                                LEFT JOIN   NCR_TYPE_MASTER NTM ON NTM.NCR_TYPE_ID = NH.NCR_TYPE_ID
                                LEFT JOIN   {3}  CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_TYPE IN(79,78)
	                                                      AND CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = NH.NCR_ID
                               
                                OUTER APPLY
								(
									 SELECT OG.ORIGIN_ID,OG.ORIGIN,OG.ORIGIN_STR,OG.ORIGIN_CODE,OG.ORIGIN_NAME FROM 
										(
												SELECT  USER_ID FROM  NCR_RESOLVE_USERS  WHERE  NCR_ID = NH.NCR_ID 
												UNION 
												SELECT  USER_ID FROM  NCR_CLOSURE_USERS  WHERE  NCR_ID  = NH.NCR_ID 
												UNION 
												SELECT  NH.CREATED_BY USER_ID	
												UNION 
												SELECT  NH.APPROVER USER_ID		
												UNION 
												SELECT  USER_ID FROM  NCR_NOTIFICATION_USERS  WHERE  NCR_ID  = NH.NCR_ID 
						                
											)RU
											INNER JOIN USER_MSTR UMO 
														ON  UMO.USER_ID=RU.USER_ID
										INNER JOIN ORIGIN OG ON OG.ORIGIN_ID=UMO.ORIGIN_ID
								)
								UO
                                OUTER APPLY
                                (
	                                SELECT TOP(1) STATUS_DATE FROM (
	                                SELECT TOP(1) LOG_DATE STATUS_DATE FROM NCR_PROCESS_LOG WHERE NCR_ID=NH.NCR_ID AND NCR_STATUS=NH.NCR_STATUS	
                                    AND NH.	NCR_STATUS NOT  IN (5,6)
	                                UNION ALL
	                                SELECT NH.CREATED_ON  WHERE NCR_STATUS IN(1,2))A ORDER BY STATUS_DATE DESC
                                )RD
                                LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = NH.PARENT_TASK_ID
                                WHERE		NH.ORDER_ID {0} AND NH.NCR_TYPE_ID={4} {1} ORDER BY NH.CREATED_ON DESC";
                        break;
                    // Role-filtered NCR list. Its placeholder numbering differs from indexes 19
                    // and 31: {2} user id, {3} extra columns, {4} custom-details table, {5} NCR
                    // type id and {6} role-filter code, with {0} and {1} as before. Reusing the
                    // snag or issue layout would put a column list where a table name belongs, and
                    // the statement would not parse.
                    case 54: //VW_WRENCH_NCR_MOBILE REMARKS ROLE
                        // ROLE, RID and the EXISTS filter work as in index 19. Role-filter code 2
                        // keeps only NCRs the user created, code 3 those where the user is agent,
                        // closure authoriser or approver, and code 1 keeps all of them; rows where
                        // the user holds no role at all are dropped first through ROLE.ROLES IS
                        // NOT NULL.
                        strSQL = @"SELECT     NH.NCR_ID,NH.NCR_REF_NO REF_NO,NH.NCR_DESCRIPTION DESCRIPTION,NH.NOTIFICATION_STATUS,NH.CREATED_ON,NH.TARGET_DATE
			                                , NH.NCR_STATUS,NH.NCR_PRIORITY, NH.SEVERITY, NH.NCR_LOCATION
			                                , RU.RESOLVE_USER, DCM.CATEGORY_CODE, DCM.CATEGORY_DESCRIPTION
			                                , OA.AREA_CODE, OA.AREA_DESCRIPTION,O.ORIGIN_CODE,O.ORIGIN_NAME
			                                , ISNULL(FA.IS_FILE_ATTACHED,0) IS_FILE_ATTACHED,ISNULL(IC.OPEN_IMAGE_COUNT,0) OPEN_IMAGE_COUNT
			                                , NTM.NCR_TYPE_DESCRIPTION,NH.NCR_TYPE_ID, ROLES,RU.AGENT,DBO.fnGetUserName1(NH.CREATED_BY) CREATED_BY_USER_NAME,NH.CREATED_BY,NH.CREATED_ON
                                            , NH.PENALTY,NH.ROOT_CAUSE,NH.COMPLIANCE_DURATION,NH.COMPLIANCE_DURATION_TYPE
                                            , NH.PARENT_TASK_ID,NH.ACTUAL_FINISH_DATE,WD.TASK_NAME,OM.ORDER_NO,NH.ORDER_ID,CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END AS DELAYED 
                                            {3}
                                FROM 
                                NCR_HDR NH
                                CROSS APPLY
                                (
	                                SELECT 
		                                STUFF
		                                (
			                                ( SELECT ','+ROLES FROM 
				                                (
				                                SELECT N'Approver' Roles,NH.APPROVER USER_ID 
				                                UNION ALL
				                                SELECT N'Author',NH.CREATED_BY  
				                                UNION ALL
				                                SELECT N'Agent',USER_ID  FROM 
						                                NCR_RESOLVE_USERS SRU 
						                                INNER JOIN NCR_HDR iSH ON SRU.NCR_ID=iSH.NCR_ID
						                                WHERE NH.NCR_ID =SRU.NCR_ID
				                                UNION ALL
				                                SELECT N'Authorise Closure',USER_ID FROM NCR_CLOSURE_USERS SCU INNER JOIN NCR_HDR iSH 
						                                ON SCU.NCR_ID=iSH.NCR_ID
				                                WHERE NH.NCR_ID =SCU.NCR_ID				                               
				                                )iA
				                                WHERE iA.USER_ID={2}  
				                                FOR XML PATH (''), TYPE).value('.', 'NVARCHAR(MAX)')
				                                , 1, 1, ''
			                                ) AS ROLES
                                )
                                ROLE
                                OUTER APPLY (SELECT TOP 1 1 IS_FILE_ATTACHED FROM NCR_FILES SF WHERE SF.NCR_ID = NH.NCR_ID) FA
                                OUTER APPLY (SELECT COUNT(1) OPEN_IMAGE_COUNT FROM NCR_IMAGES SI WHERE SI.NCR_ID = NH.NCR_ID AND SI.IMAGE_TYPE = 1) IC
                                OUTER APPLY (SELECT TOP 1 UM.USER_NAME RESOLVE_USER,O.ORIGIN_NAME AGENT FROM NCR_RESOLVE_USERS SRU 
			                                LEFT JOIN USER_MSTR UM ON UM.USER_ID = SRU.USER_ID 
			                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
			                                WHERE SRU.NCR_ID = NH.NCR_ID
			                                ) RU
                                LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = NH.DEFECT_CATEGORY_ID
                                LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = NH.ORD_AREA_ID
                                LEFT JOIN	ORDER_MASTER OM ON OM.ORDER_ID = NH.ORDER_ID  
                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = NH.ORIGIN_ID
                                LEFT JOIN   NCR_TYPE_MASTER NTM ON NTM.NCR_TYPE_ID = NH.NCR_TYPE_ID
                                LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = NH.PARENT_TASK_ID
                                LEFT JOIN   {4} CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_TYPE IN(79,78)
	                                                      AND CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = NH.NCR_ID
                                OUTER APPLY
                                (
	                                SELECT TOP(1) STATUS_DATE FROM (
	                                SELECT TOP(1) LOG_DATE STATUS_DATE FROM NCR_PROCESS_LOG WHERE NCR_ID=NH.NCR_ID AND NCR_STATUS=NH.NCR_STATUS		
                                    AND NH.	NCR_STATUS NOT  IN (5,6)
	                                UNION ALL
	                                SELECT NH.CREATED_ON  WHERE NCR_STATUS IN(1,2))A ORDER BY STATUS_DATE DESC
                                )RD
                                CROSS APPLY
                                (
								    SELECT REPLACE(REPLACE(REPLACE(REPLACE(ROLES,'Authorise Closure',4),'Approver',1),'Agent',3),'Author',2) AS ROLES_IDS
								) RID
                                WHERE
                                ROLE.ROLES IS NOT NULL
                                AND EXISTS 
                                (
 		                            SELECT 1  FROM NCR_HDR WHERE NH.NCR_ID =NCR_ID AND CREATED_BY={2} AND {6} IN (1,2)
		                            UNION ALL
		                            SELECT 1 FROM NCR_RESOLVE_USERS WHERE NH.NCR_ID =NCR_ID AND USER_ID={2} AND {6} IN (1,3)
		                            UNION ALL
		                            SELECT 1 FROM NCR_CLOSURE_USERS WHERE NH.NCR_ID =NCR_ID AND USER_ID={2} AND {6} IN (1,3)
		                            UNION ALL
		                            SELECT 1  FROM NCR_HDR WHERE NH.NCR_ID =NCR_ID AND APPROVER={2} AND {6} IN (1,3)		
                                )
                                AND 
                                NH.ORDER_ID {0}  AND NH.NCR_TYPE_ID={5} {1}	ORDER BY NH.CREATED_ON DESC";
                        break;
                    // NCR version of the per-status dashboard, with seven rows and 0 as the total.
                    // The template itself has no NCR_TYPE_ID condition, so any restriction to one
                    // type must come in through {1}.
                    case 55: //VW_WRENCH_NCR_DASHBOARD
                        strSQL = @"SELECT		S.NCR_STATUS, SC.STATUS_COUNT 
                                FROM		(
			                                    SELECT 1 NCR_STATUS UNION ALL 
			                                    SELECT 2 NCR_STATUS UNION ALL 
			                                    SELECT 3 NCR_STATUS UNION ALL 
			                                    SELECT 4 NCR_STATUS UNION ALL 
			                                    SELECT 5 NCR_STATUS UNION ALL 
			                                    SELECT 6 NCR_STATUS UNION ALL 
			                                    SELECT 0 NCR_STATUS
			                                ) S
                                OUTER APPLY (
                                                SELECT COUNT(DISTINCT NCR_ID) STATUS_COUNT 
                                                FROM NCR_HDR NH 			
                                                WHERE (NH.NCR_STATUS = S.NCR_STATUS  OR S.NCR_STATUS=0)
				                                AND NH.ORDER_ID  {0} {1}
                                            ) SC";
                        break;
                    // Tells whether a defect category, or any category below it, is used by a
                    // snag, issue or NCR header. {0} is the starting DEFECT_CATEGORY_ID.
                    case 56: //VW_WRENCH_DEFECT_CATEGORY_EXIST
                        // The anchor row is category {0}. The recursive member adds every row
                        // whose PARENT_CATEGORY_ID is already in the CTE, so the whole subtree is
                        // walked. The outer query returns one EXIST row for each category in that
                        // subtree that some header uses; no rows means none is used. A cycle in
                        // parent links makes the recursion fail at SQL Server's recursion limit.
                        strSQL = @"WITH CTE AS
                                (
                                    SELECT	DEFECT_CATEGORY_ID,PARENT_CATEGORY_ID FROM DEFECT_CATEGORY_MASTER WHERE DEFECT_CATEGORY_ID = {0}
                                    UNION ALL
                                    SELECT	DCM.DEFECT_CATEGORY_ID,DCM.PARENT_CATEGORY_ID FROM DEFECT_CATEGORY_MASTER DCM
		                                    INNER JOIN CTE
		                                    ON  DCM.PARENT_CATEGORY_ID  = CTE.DEFECT_CATEGORY_ID
                                )SELECT 1 AS EXIST
                                FROM CTE WHERE
                                EXISTS (
		                                    SELECT  1 FROM SNAG_HDR WHERE DEFECT_CATEGORY_ID = CTE.DEFECT_CATEGORY_ID
		                                    UNION ALL
		                                    SELECT  1 FROM ISSUE_HDR  WHERE DEFECT_CATEGORY_ID = CTE.DEFECT_CATEGORY_ID
		                                    UNION ALL
		                                    SELECT  1 FROM NCR_HDR  WHERE DEFECT_CATEGORY_ID = CTE.DEFECT_CATEGORY_ID
		                                )";
                        break;
                    // Minimal status read for a list of snags ({0} inside IN). It returns only
                    // status, notification status and approver for each row.
                    case 57: //VW_WRENCH_SNAG_HDR
                        strSQL = @"SELECT SNAG_ID,SNAG_STATUS,NOTIFICATION_STATUS,APPROVER FROM SNAG_HDR WHERE SNAG_ID IN ({0})";
                        break;
                    // Per-origin snag dashboard for one order. It returns one row per origin with
                    // TOTAL, CREATED, OPEN, WORKINPROGRESS, COMPLETED, CLOSED and CANCELLED
                    // counts. {0} here is a bare value after '=', not a comparison. {1} appears
                    // twice, both times where the snag alias is SD, so it must use SD or
                    // unqualified names.
                    case 58: //VW_WRENCH_SNAG_DASHBOARD PER AGENCY
                        // ORG lists each distinct origin of any participant, meaning creator,
                        // approver or a resolve, closure or notification user, of the order's
                        // snags. SS crosses that with statuses 0 to 6, and SC counts the snags
                        // with a participant from that origin at each status, 0 meaning any. PIVOT
                        // turns the seven rows into seven columns. MIN just picks the single count
                        // per cell. Example: origin A on three open snags gives TOTAL 3, OPEN 3
                        // and 0 elsewhere.
                        strSQL = @"SELECT ORIGIN_ID,ORIGIN_NAME,ORIGIN, [0] AS TOTAL,[1] CREATED,[2] [OPEN],[3] WORKINPROGRESS,[4] COMPLETED,[5] CLOSED,[6] CANCELLED FROM   
                                (    
                                SELECT ORIGIN_ID,ORIGIN_NAME,ORIGIN ,SS.SNAG_STATUS, STATUS_COUNT 
                                        FROM	(
                                            SELECT  DISTINCT O.ORIGIN_ID,O.ORIGIN_NAME,O.ORIGIN 
			                                    FROM SNAG_HDR SD 
			                                    OUTER APPLY (
							                                    SELECT  USER_ID				FROM  SNAG_RESOLVE_USERS  WHERE  SNAG_ID = SD.SNAG_ID 
							                                    UNION 
							                                    SELECT  USER_ID				FROM  SNAG_CLOSURE_USERS  WHERE  SNAG_ID  = SD.SNAG_ID 
							                                    UNION 
							                                    SELECT  SD.CREATED_BY USER_ID	
							                                    UNION 
							                                    SELECT  SD.APPROVER USER_ID		
							                                    UNION 
							                                    SELECT  USER_ID  		FROM  SNAG_NOTIFICATION_USERS  WHERE  SNAG_ID  = SD.SNAG_ID 
							                                    )RU
			                                    LEFT JOIN       USER_MSTR UM ON UM.USER_ID = RU.USER_ID
			                                    LEFT JOIN       ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
			                                    WHERE			O.ORIGIN_ID IS NOT NULL AND  SD.ORDER_ID = {0} {1}
			                                    ) ORG
                                    OUTER APPLY (
			                                    SELECT 1 SNAG_STATUS UNION ALL 
			                                    SELECT 2 SNAG_STATUS UNION ALL 
			                                    SELECT 3 SNAG_STATUS UNION ALL 
			                                    SELECT 4 SNAG_STATUS UNION ALL 
			                                    SELECT 5 SNAG_STATUS UNION ALL 
			                                    SELECT 6 SNAG_STATUS UNION ALL 
			                                    SELECT 0 SNAG_STATUS  
			      
			                                    ) SS
                                    OUTER APPLY	( 
			                                    SELECT COUNT(DISTINCT SNAG_ID) STATUS_COUNT 
				                                    FROM SNAG_HDR  SD  
				                                    WHERE EXISTS 
				                                    (
					                                    SELECT 1 FROM 
					                                    (
						                                    SELECT  USER_ID FROM  SNAG_RESOLVE_USERS  WHERE  SNAG_ID = SD.SNAG_ID 
						                                    UNION 
						                                    SELECT  USER_ID FROM  SNAG_CLOSURE_USERS  WHERE  SNAG_ID  = SD.SNAG_ID 
						                                    UNION 
						                                    SELECT  SD.CREATED_BY USER_ID	
						                                    UNION 
						                                    SELECT  SD.APPROVER USER_ID		
						                                    UNION 
						                                    SELECT  USER_ID FROM  SNAG_NOTIFICATION_USERS  WHERE  SNAG_ID  = SD.SNAG_ID 
					                                    )RU
					                                    WHERE 
					                                    RU.USER_ID IN (SELECT USER_ID FROM USER_MSTR   WHERE ORIGIN_ID=ORG.ORIGIN_ID)
				                                    )					
				                                    AND SD.ORDER_ID = {0} {1}
				                                    AND (SNAG_STATUS=SS.SNAG_STATUS	OR SS.SNAG_STATUS=0)					                                 
			                                    )SC
                                ) OD 
                                PIVOT(
                                    MIN(STATUS_COUNT) 
                                    FOR SNAG_STATUS IN ([0],[1],[2],[3],[4],[5],[6])
                                ) AS PIVOT_TABLE;";
                        break;
                    case 59: //VW_WRENCH_ISSUE_MOBILE_PAGING
                        strSQL = @"";
                        break;
                    case 60: //VW_WRENCH_ISSUE_MOBILE_ROLE_PAGING
                        strSQL = @"";
                        break;
                    // Raw NCR group header for one group id, including NCR_TYPE_ID; the joined
                    // display form is index 38.
                    case 61: //VW_WRENCH_NCR_GROUP_HDR
                        strSQL = @"SELECT		NCR_GROUP_ID,ORDER_ID,GROUP_NAME,ORD_AREA_ID,ORIGIN_ID,APPROVER,NCR_TYPE_ID
                                FROM		NCR_GROUP_HDR 
                                WHERE		NCR_GROUP_ID = {0}";
                        break;
                    // Issue version of index 58, with one pivoted row of status counts per
                    // participant origin. {0} is a bare order id after '='. {1} appears twice
                    // under the alias IH, so it must use IH or unqualified names.
                    case 62: //VW_WRENCH_ISSUE_DASHBOARD PER AGENCY
                        // The inner OUTER APPLY SS repeats each origin for statuses 0 to 6. Status
                        // 0 counts every issue the origin takes part in, whatever the status, so
                        // TOTAL equals the sum of the other six columns for that origin.
                        strSQL = @"SELECT ORIGIN_ID,ORIGIN_NAME,ORIGIN, [0] AS TOTAL,[1] CREATED,[2] [OPEN],[3] WORKINPROGRESS,[4] COMPLETED,[5] CLOSED,[6] CANCELLED FROM   
                                (    
	                                SELECT ORIGIN_ID,ORIGIN_NAME,ORIGIN ,SS.ISSUE_STATUS, STATUS_COUNT 
	                                FROM	(
		                                    SELECT  DISTINCT O.ORIGIN_ID,O.ORIGIN_NAME,O.ORIGIN 
					                                    FROM ISSUE_HDR IH 
					                                    OUTER APPLY (
									                                    SELECT  USER_ID				FROM  ISSUE_RESOLVE_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID 
									                                    UNION 
									                                    SELECT  USER_ID				FROM  ISSUE_CLOSURE_USERS  WHERE  ISSUE_ID  = IH.ISSUE_ID 
									                                    UNION 
									                                    SELECT  IH.CREATED_BY USER_ID	
									                                    UNION 
									                                    SELECT  IH.APPROVER USER_ID		
									                                    UNION 
									                                    SELECT  USER_ID  		FROM  ISSUE_NOTIFICATION_USERS  WHERE  ISSUE_ID  = IH.ISSUE_ID 
									                                    )RU
					                                    LEFT JOIN       USER_MSTR UM ON UM.USER_ID = RU.USER_ID
					                                    LEFT JOIN       ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
					                                    WHERE			O.ORIGIN_ID IS NOT NULL AND  IH.ORDER_ID = {0} {1}
					                                    ) ORG
	                                OUTER APPLY (
					                                    SELECT 1 ISSUE_STATUS UNION ALL 
					                                    SELECT 2 ISSUE_STATUS UNION ALL 
					                                    SELECT 3 ISSUE_STATUS UNION ALL 
					                                    SELECT 4 ISSUE_STATUS UNION ALL 
					                                    SELECT 5 ISSUE_STATUS UNION ALL 
					                                    SELECT 6 ISSUE_STATUS  UNION ALL 
					                                    SELECT 0 ISSUE_STATUS        
				                                    ) SS
	                                OUTER APPLY	(
					                                    SELECT COUNT(DISTINCT ISSUE_ID) STATUS_COUNT 
						                                FROM ISSUE_HDR  IH 
						                                WHERE EXISTS 
						                                (SELECT 1 FROM 
										                                (
											                                SELECT  USER_ID				FROM  ISSUE_RESOLVE_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID 
											                                UNION 
											                                SELECT  USER_ID				FROM  ISSUE_CLOSURE_USERS  WHERE  ISSUE_ID  = IH.ISSUE_ID 
											                                UNION 
											                                SELECT  IH.CREATED_BY USER_ID	
											                                UNION 
											                                SELECT  IH.APPROVER USER_ID		
											                                UNION 
											                                SELECT  USER_ID  		FROM  ISSUE_NOTIFICATION_USERS  WHERE  ISSUE_ID  = IH.ISSUE_ID 
											                                )RU
											                                WHERE RU.USER_ID IN (SELECT USER_ID FROM USER_MSTR  WHERE ORIGIN_ID=ORG.ORIGIN_ID)
						                                )
						                                AND IH.ORDER_ID = {0} {1} 								 
						                                AND	(ISSUE_STATUS=SS.ISSUE_STATUS OR SS.ISSUE_STATUS=0)	
				                                )SC
                                ) OD 
                                PIVOT(
                                    MIN(STATUS_COUNT) 
                                    FOR ISSUE_STATUS IN ([0],[1],[2],[3],[4],[5],[6])
                                ) AS PIVOT_TABLE;";
                        break;
                    // NCR version of the per-origin dashboard, with all NCR types counted
                    // together; {1}, used twice under the alias NH, is the only place to add a
                    // type filter. {0} is a bare order id after '='.
                    case 63: //VW_WRENCH_NCR_DASHBOARD PER AGENCY
                        strSQL = @"SELECT ORIGIN_ID,ORIGIN_NAME,ORIGIN, [0] AS TOTAL,[1] CREATED,[2] [OPEN],[3] WORKINPROGRESS,[4] COMPLETED,[5] CLOSED,[6] CANCELLED FROM   
                                    (    
	                                    SELECT ORIGIN_ID,ORIGIN_NAME,ORIGIN ,SS.NCR_STATUS, STATUS_COUNT 
                                        FROM	(   
                                        SELECT  DISTINCT O.ORIGIN_ID,O.ORIGIN_NAME,O.ORIGIN 
			                                    FROM NCR_HDR NH 
			                                    OUTER APPLY (
							                                    SELECT  USER_ID FROM  NCR_RESOLVE_USERS  WHERE  NCR_ID = NH.NCR_ID 
							                                    UNION 
							                                    SELECT  USER_ID FROM  NCR_CLOSURE_USERS  WHERE  NCR_ID  = NH.NCR_ID 
							                                    UNION 
							                                    SELECT  NH.CREATED_BY USER_ID	
							                                    UNION 
							                                    SELECT  NH.APPROVER USER_ID		
							                                    UNION 
							                                    SELECT  USER_ID FROM  NCR_NOTIFICATION_USERS  WHERE  NCR_ID  = NH.NCR_ID 
						                                    )RU
			                                    LEFT JOIN       USER_MSTR UM ON UM.USER_ID = RU.USER_ID
			                                    LEFT JOIN       ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
			                                    WHERE			O.ORIGIN_ID IS NOT NULL AND  NH.ORDER_ID = {0} {1}
		                                    ) ORG
	                                    OUTER APPLY (
			                                    SELECT 1 NCR_STATUS UNION ALL 
			                                    SELECT 2 NCR_STATUS UNION ALL 
			                                    SELECT 3 NCR_STATUS UNION ALL 
			                                    SELECT 4 NCR_STATUS UNION ALL 
			                                    SELECT 5 NCR_STATUS UNION ALL 
			                                    SELECT 6 NCR_STATUS  UNION ALL 
			                                    SELECT 0 NCR_STATUS        
		                                    ) SS
	                                    OUTER APPLY	(
			                                    SELECT COUNT(DISTINCT NCR_ID) STATUS_COUNT 
				                                    FROM NCR_HDR  NH 
				                                    WHERE
				                                    EXISTS 
				                                    (
					                                    SELECT 1 FROM 
					                                    (
						                                    SELECT  USER_ID FROM  NCR_RESOLVE_USERS  WHERE  NCR_ID = NH.NCR_ID 
						                                    UNION 
						                                    SELECT  USER_ID FROM  NCR_CLOSURE_USERS  WHERE  NCR_ID  = NH.NCR_ID 
						                                    UNION 
						                                    SELECT  NH.CREATED_BY USER_ID	
						                                    UNION 
						                                    SELECT  NH.APPROVER USER_ID		
						                                    UNION 
						                                    SELECT  USER_ID FROM  NCR_NOTIFICATION_USERS  WHERE  NCR_ID  = NH.NCR_ID 
					                                    )RU
					                                    WHERE RU.USER_ID IN (SELECT USER_ID FROM USER_MSTR WHERE ORIGIN_ID=ORG.ORIGIN_ID)
				                                    ) AND		NH.ORDER_ID =  {0} {1} AND (NCR_STATUS=SS.NCR_STATUS OR SS.NCR_STATUS=0)
		                                    )SC
                                    ) OD 
                                    PIVOT(
                                        MIN(STATUS_COUNT) 
                                        FOR NCR_STATUS IN ([0],[1],[2],[3],[4],[5],[6])
                                    ) AS PIVOT_TABLE;";
                        break;
                    // Operation log entries for one object, selected by both OBJECT_ID {0} and
                    // OBJECT_TYPE {1}. Filtering on OBJECT_ID alone would mix in the entries of
                    // every other OBJECT_TYPE that uses the same number.
                    case 64: //VW_WRENCH_DEFECT_OPERATION_LOG
                        // OPERATION_TYPE_DESCRIPTION names types 0 to 3 and is null for any other
                        // value. DBO.fnGetUserName1 is evaluated in the database for each row, and
                        // its result is returned as USER_NAME beside the raw USER_ID.
                        strSQL = @"SELECT OPERATION_LOG_ID,OPERATION_TYPE,
                                CASE OPERATION_TYPE WHEN 0 THEN 'Create' WHEN 1 THEN 'Update' WHEN 2 THEN 'Remove' WHEN 3 THEN 'Status Updation' END AS OPERATION_TYPE_DESCRIPTION,
                                OBJECT_ID,OBJECT_TYPE,USER_ID,DBO.fnGetUserName1(USER_ID)USER_NAME,LOG_TIME,LOG_DESCRIPTION,IP_ADDRESS
                                FROM  DEFECT_OPERATION_LOG 
                                WHERE OBJECT_ID = {0} AND OBJECT_TYPE = {1}";
                        break;
                    // Export rows for a list of snags ({0} inside IN). The bracketed aliases,
                    // spaces included, are the column headers the export receives.
                    case 65: //VW_WRENCH_SNAG_DETAIL_EXPORT
                        // Status text covers 1 to 6 and rectification text 1 to 3, with no ELSE,
                        // so other values, null included, give null. This rectification wording
                        // uses lower-case 'not', unlike index 10. COMMENTS comes from CM, the
                        // process-log row with the latest LOG_DATE; a snag with no log gets null
                        // Comments. CATEGORY_CODE and COMMENTS are unqualified and must stay
                        // unique among the joined tables.
                        strSQL = @"SELECT     SH.SNAG_REF_NO [Snag Number],SH.SNAG_DESCRIPTION [Description],CATEGORY_CODE [Defect Category]
                                            ,case when SNAG_STATUS=1 then 'Created' when SNAG_STATUS=2 then 'Open'  when SNAG_STATUS=3 then 'Work In Progress'
                                             when SNAG_STATUS=4 then 'Completed' when SNAG_STATUS=5 then 'Closed' when SNAG_STATUS=6 then 'Cancelled' end as [Status]
                                            ,case when SH.RECTIFICATION_STATUS=1 then 'Rectification not required' when SH.RECTIFICATION_STATUS=2 then 'Rectification not possible' when SH.RECTIFICATION_STATUS=3 then 'Rectified' end as [Rectification status]
                                            ,SH.RECTIFICATION_REMARKS [Rectification remarks],SH.TARGET_DATE [Target Date],COMMENTS [Comments]
                                FROM        SNAG_HDR SH 
                                LEFT JOIN   DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID=SH.DEFECT_CATEGORY_ID
                                OUTER APPLY ( 
											  SELECT TOP 1 COMMENTS FROM SNAG_PROCESS_LOG SPL WHERE SPL.SNAG_ID=SH.SNAG_ID ORDER BY LOG_DATE DESC
											)CM
                                WHERE       SH.SNAG_ID IN ({0})";
                        break;
                    // Issue export, with the same headers and CASE mappings as index 65. The alias
                    // SH here stands for ISSUE_HDR, and Comments is taken from the latest
                    // ISSUE_PROCESS_LOG row.
                    case 66: //VW_WRENCH_ISSUE_DETAIL_EXPORT
                        strSQL = @"SELECT     SH.ISSUE_REF_NO [Issue Number],SH.ISSUE_DESCRIPTION [Description],CATEGORY_CODE [Defect Category]
                                            ,case when ISSUE_STATUS=1 then 'Created' when ISSUE_STATUS=2 then 'Open'  when ISSUE_STATUS=3 then 'Work In Progress'
                                             when ISSUE_STATUS=4 then 'Completed' when ISSUE_STATUS=5 then 'Closed' when ISSUE_STATUS=6 then 'Cancelled' end as [Status]
                                            ,case when SH.RECTIFICATION_STATUS=1 then 'Rectification not required' when SH.RECTIFICATION_STATUS=2 then 'Rectification not possible' when SH.RECTIFICATION_STATUS=3 then 'Rectified' end as [Rectification status]
                                            ,SH.RECTIFICATION_REMARKS [Rectification remarks],SH.TARGET_DATE [Target Date],COMMENTS [Comments]
                                FROM        ISSUE_HDR SH 
                                LEFT JOIN   DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID=SH.DEFECT_CATEGORY_ID
                                OUTER APPLY ( 
											  SELECT TOP 1 COMMENTS FROM ISSUE_PROCESS_LOG SPL WHERE SPL.ISSUE_ID=SH.ISSUE_ID ORDER BY LOG_DATE DESC
											)CM
                                WHERE       SH.ISSUE_ID IN ({0})";
                        break;
                    // NCR export, with the same headers and rules as indexes 65 and 66. The alias
                    // SH stands for NCR_HDR, and comments come from NCR_PROCESS_LOG.
                    case 67: //VW_WRENCH_NCR_DETAIL_EXPORT
                        strSQL = @"SELECT     SH.NCR_REF_NO [NCR Number],SH.NCR_DESCRIPTION [Description],CATEGORY_CODE [Defect Category]
                                            ,case when NCR_STATUS=1 then 'Created' when NCR_STATUS=2 then 'Open'  when NCR_STATUS=3 then 'Work In Progress'
                                             when NCR_STATUS=4 then 'Completed' when NCR_STATUS=5 then 'Closed' when NCR_STATUS=6 then 'Cancelled' end as [Status]
                                            ,case when SH.RECTIFICATION_STATUS=1 then 'Rectification not required' when SH.RECTIFICATION_STATUS=2 then 'Rectification not possible' when SH.RECTIFICATION_STATUS=3 then 'Rectified' end as [Rectification status]
                                            ,SH.RECTIFICATION_REMARKS [Rectification remarks],SH.TARGET_DATE [Target Date],COMMENTS [Comments]
                                FROM        NCR_HDR SH 
                                LEFT JOIN   DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID=SH.DEFECT_CATEGORY_ID
                                OUTER APPLY ( 
											  SELECT TOP 1 COMMENTS FROM NCR_PROCESS_LOG SPL WHERE SPL.NCR_ID=SH.NCR_ID ORDER BY LOG_DATE DESC
											)CM
                                WHERE       SH.NCR_ID IN ({0})";
                        break;
                    // Per-status snag counts limited to snags in which user {1} takes part. It
                    // returns seven rows, 0 being the total. {0} brings its own comparison after
                    // SD.ORDER_ID, {2} is extra predicate text, and {3} chooses which kinds of
                    // participation count.
                    case 68: //VW_WRENCH_SNAG_DASHBOARD_AGENCY
                        // {3} gates each membership branch: 1 keeps all four, 2 keeps resolve
                        // users and creator, 3 keeps closure users and approver. Here resolve
                        // users fall under code 2, while the role-filtered lists (indexes 19, 31,
                        // 54) put them under 3. Notification users never count. Example: with
                        // {3}=3, a snag the user only created is not counted.
                        strSQL = @"SELECT		S.SNAG_STATUS, SH.STATUS_COUNT 
                                FROM		(
			                                SELECT 1 SNAG_STATUS UNION ALL 
			                                SELECT 2 SNAG_STATUS UNION ALL 
			                                SELECT 3 SNAG_STATUS UNION ALL 
			                                SELECT 4 SNAG_STATUS UNION ALL 
			                                SELECT 5 SNAG_STATUS UNION ALL 
			                                SELECT 6 SNAG_STATUS UNION ALL 
			                                SELECT 0 SNAG_STATUS
			                                ) S
                                OUTER APPLY ( SELECT COUNT(DISTINCT SNAG_ID) STATUS_COUNT 
                                                FROM SNAG_HDR SD  WHERE EXISTS 
				                                (
					                                SELECT 1 FROM 
					                                (
					                                SELECT  USER_ID FROM  SNAG_RESOLVE_USERS  WHERE  SNAG_ID = SD.SNAG_ID AND {3} IN (1,2)
					                                UNION 
					                                SELECT  USER_ID FROM  SNAG_CLOSURE_USERS  WHERE  SNAG_ID = SD.SNAG_ID AND {3} IN (1,3)
					                                UNION 
					                                SELECT  SD.CREATED_BY USER_ID WHERE {3} IN (1,2)
					                                UNION 
					                                SELECT  SD.APPROVER USER_ID	WHERE {3} IN (1,3)
					                                )RU WHERE RU.USER_ID ={1}
				                                )	AND  (SD.SNAG_STATUS = S.SNAG_STATUS  OR S.SNAG_STATUS=0) 
						                                AND SD.ORDER_ID  {0} {2}
                                            ) SH";
                        break;
                    // Per-status snag counts for every snag in which someone from user {1}'s
                    // origin takes part, notification users included; 0 again carries the total
                    // and {0} brings its own comparison.
                    case 69: //VW_WRENCH_SNAG_DASHBOARD_ORIGIN
                        // The origin is fetched by a scalar subquery compared with '=', so it must
                        // return at most one row for user {1}. If that user's ORIGIN_ID is null,
                        // ORIGIN_ID = NULL matches nothing and every count comes back 0.
                        strSQL = @"SELECT		S.SNAG_STATUS, SH.STATUS_COUNT 
                                FROM		(
			                                SELECT 1 SNAG_STATUS UNION ALL 
			                                SELECT 2 SNAG_STATUS UNION ALL 
			                                SELECT 3 SNAG_STATUS UNION ALL 
			                                SELECT 4 SNAG_STATUS UNION ALL 
			                                SELECT 5 SNAG_STATUS UNION ALL 
			                                SELECT 6 SNAG_STATUS UNION ALL 
			                                SELECT 0 SNAG_STATUS
			                                ) S
                                OUTER APPLY ( 
			                                SELECT COUNT(DISTINCT SNAG_ID) STATUS_COUNT 
                                                FROM SNAG_HDR SD 	
			                                WHERE EXISTS 
			                                ( SELECT  1 FROM 
						                                (
							                                SELECT  USER_ID				FROM  SNAG_RESOLVE_USERS  WHERE  SNAG_ID = SD.SNAG_ID
							                                UNION 
							                                SELECT  USER_ID				FROM  SNAG_CLOSURE_USERS  WHERE  SNAG_ID = SD.SNAG_ID
							                                UNION 
							                                SELECT  SD.CREATED_BY USER_ID	
							                                UNION 
							                                SELECT  SD.APPROVER USER_ID		
							                                UNION 
							                                SELECT  USER_ID  		FROM  SNAG_NOTIFICATION_USERS  WHERE  SNAG_ID = SD.SNAG_ID
						                                )RU WHERE  RU.USER_ID IN 
						                                ( SELECT  USER_ID FROM USER_MSTR   
							                                WHERE	ORIGIN_ID=(SELECT ORIGIN_ID from USER_MSTR   where USER_ID={1})	
						                                )
			                                  ) AND (SD.SNAG_STATUS = S.SNAG_STATUS  OR S.SNAG_STATUS=0)
				                                AND SD.ORDER_ID  {0} {2}
                                            ) SH";
                        break;
                    // Issue form of index 68. {1} is the user id, {0} the order comparison, {2}
                    // extra predicate, and {3} the participation code: 1 counts all four branches,
                    // 2 resolve user or creator, and 3 closure user or approver.
                    case 70: //VW_WRENCH_ISSUE_DASHBOARD_AGENCY
                        strSQL = @"SELECT S.ISSUE_STATUS, SH.STATUS_COUNT 
                                FROM		(
			                                SELECT 1 ISSUE_STATUS UNION ALL 
			                                SELECT 2 ISSUE_STATUS UNION ALL 
			                                SELECT 3 ISSUE_STATUS UNION ALL 
			                                SELECT 4 ISSUE_STATUS UNION ALL 
			                                SELECT 5 ISSUE_STATUS UNION ALL 
			                                SELECT 6 ISSUE_STATUS UNION ALL 
			                                SELECT 0 ISSUE_STATUS
			                                ) S
                                OUTER APPLY ( SELECT COUNT(DISTINCT ISSUE_ID) STATUS_COUNT 
                                                FROM ISSUE_HDR IH 
				                                WHERE EXISTS 
				                                (
					                                SELECT 1 FROM 
					                                (
						                                SELECT  USER_ID FROM  ISSUE_RESOLVE_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID AND {3} IN (1,2)
						                                UNION 
						                                SELECT  USER_ID FROM  ISSUE_CLOSURE_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID AND {3} IN (1,3)
						                                UNION 
						                                SELECT  IH.CREATED_BY USER_ID WHERE	{3} IN (1,2)
						                                UNION 
						                                SELECT  IH.APPROVER USER_ID	WHERE {3} IN (1,3)
						                              )RU WHERE RU.USER_ID={1} 
				                                )
				                                AND  (IH.ISSUE_STATUS = S.ISSUE_STATUS  OR S.ISSUE_STATUS=0)
						                                AND IH.ORDER_ID  {0} {2}
                                            ) SH";
                        break;
                    // Issue form of index 69, counting issues with any participant from user {1}'s
                    // origin. This variant reads the origin with TOP(1), so several USER_MSTR rows
                    // for the id would not raise an error; one of them is picked.
                    case 71: //VW_WRENCH_ISSUE_DASHBOARD_ORIGIN
                        strSQL = @"SELECT		S.ISSUE_STATUS, SH.STATUS_COUNT 
                                FROM		(
			                                SELECT 1 ISSUE_STATUS UNION ALL 
			                                SELECT 2 ISSUE_STATUS UNION ALL 
			                                SELECT 3 ISSUE_STATUS UNION ALL 
			                                SELECT 4 ISSUE_STATUS UNION ALL 
			                                SELECT 5 ISSUE_STATUS UNION ALL 
			                                SELECT 6 ISSUE_STATUS UNION ALL 
			                                SELECT 0 ISSUE_STATUS
			                                ) S
                                OUTER APPLY (
                                                SELECT COUNT(DISTINCT ISSUE_ID) STATUS_COUNT 
                                                FROM ISSUE_HDR IH 				
				                                WHERE EXISTS 
				                                (
					                                SELECT 1  FROM 
					                                (
						                                SELECT  USER_ID				FROM  ISSUE_RESOLVE_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID
						                                UNION 
						                                SELECT  USER_ID				FROM  ISSUE_CLOSURE_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID
						                                UNION 
						                                SELECT  IH.CREATED_BY USER_ID	
						                                UNION 
						                                SELECT  IH.APPROVER USER_ID		
						                                UNION 
						                                SELECT  USER_ID  		FROM  ISSUE_NOTIFICATION_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID
					                                )RU
					                                WHERE RU.USER_ID IN
					                                (					 
						                                SELECT  USER_ID FROM USER_MSTR WHERE	ORIGIN_ID=
						                                (SELECT TOP(1) ORIGIN_ID FROM USER_MSTR   WHERE USER_ID={1})					
					                                )
				                                )AND 	(IH.ISSUE_STATUS = S.ISSUE_STATUS  OR S.ISSUE_STATUS=0)
						                                AND IH.ORDER_ID  {0} {2}
			                                ) SH";
                        break;
                    // NCR form of index 68, with all NCR types counted together. {3} picks the
                    // participation branches in the same way, and notification users are not
                    // considered.
                    case 72: //VW_WRENCH_NCR_DASHBOARD_AGENCY
                        strSQL = @"SELECT		S.NCR_STATUS, SH.STATUS_COUNT 
                                    FROM		(
			                                    SELECT 1 NCR_STATUS UNION ALL 
			                                    SELECT 2 NCR_STATUS UNION ALL 
			                                    SELECT 3 NCR_STATUS UNION ALL 
			                                    SELECT 4 NCR_STATUS UNION ALL 
			                                    SELECT 5 NCR_STATUS UNION ALL 
			                                    SELECT 6 NCR_STATUS UNION ALL 
			                                    SELECT 0 NCR_STATUS
			                                    ) S
                                    OUTER APPLY (
                                                SELECT COUNT(DISTINCT NCR_ID) STATUS_COUNT 
                                                    FROM NCR_HDR NH 				
                                                    WHERE	
				                                    EXISTS 
				                                    (
					                                    SELECT 1 FROM 
					                                    (
						                                    SELECT  USER_ID FROM  NCR_RESOLVE_USERS  WHERE  NCR_ID = NH.NCR_ID  AND {3} IN (1,2)
						                                    UNION 
						                                    SELECT  USER_ID FROM  NCR_CLOSURE_USERS  WHERE  NCR_ID = NH.NCR_ID  AND {3} IN (1,3)
						                                    UNION 
						                                    SELECT  NH.CREATED_BY USER_ID WHERE {3} IN (1,2)
						                                    UNION 
						                                    SELECT  NH.APPROVER USER_ID WHERE {3} IN (1,3)
						                                    )RU
						                                    WHERE  RU.USER_ID={1}				
					                                    )
					                                    AND (NH.NCR_STATUS = S.NCR_STATUS  OR S.NCR_STATUS=0) AND NH.ORDER_ID  {0} {2}
                                                ) SH";
                        break;
                    // NCR form of index 69. A null origin for user {1} yields zeros, and {2} is
                    // the place to add a type or other condition.
                    case 73: //VW_WRENCH_NCR_DASHBOARD_ORIGIN
                        strSQL = @"SELECT		S.NCR_STATUS, SH.STATUS_COUNT 
                                    FROM		(
			                                    SELECT 1 NCR_STATUS UNION ALL 
			                                    SELECT 2 NCR_STATUS UNION ALL 
			                                    SELECT 3 NCR_STATUS UNION ALL 
			                                    SELECT 4 NCR_STATUS UNION ALL 
			                                    SELECT 5 NCR_STATUS UNION ALL 
			                                    SELECT 6 NCR_STATUS UNION ALL 
			                                    SELECT 0 NCR_STATUS
			                                    ) S
                                    OUTER APPLY (
                                                    SELECT COUNT(DISTINCT NCR_ID) STATUS_COUNT 
                                                    FROM NCR_HDR NH
				                                    WHERE EXISTS
				                                    (
					                                    SELECT 1 FROM 
					                                    (
						                                    SELECT USER_ID FROM NCR_RESOLVE_USERS  WHERE  NCR_ID = NH.NCR_ID
						                                    UNION 
						                                    SELECT USER_ID FROM NCR_CLOSURE_USERS  WHERE  NCR_ID = NH.NCR_ID
						                                    UNION 
						                                    SELECT NH.CREATED_BY USER_ID	
						                                    UNION 
						                                    SELECT NH.APPROVER USER_ID		
						                                    UNION 
						                                    SELECT USER_ID FROM NCR_NOTIFICATION_USERS  WHERE  NCR_ID = NH.NCR_ID
					                                    )RU
					                                    WHERE 
					                                    RU.USER_ID IN
							                                    (SELECT USER_ID FROM USER_MSTR  
								                                    WHERE	ORIGIN_ID=(SELECT ORIGIN_ID from USER_MSTR   WHERE USER_ID={1}))
				                                    )
				                                    AND (NH.NCR_STATUS = S.NCR_STATUS  OR S.NCR_STATUS=0)
						                                    AND NH.ORDER_ID   {0} {2}
                                                ) SH";
                        break;
                    // Snag mobile list restricted to snags in which someone from user {1}'s origin
                    // takes part. {0} is the order comparison, {2} predicate text before ORDER BY,
                    // and {3} extra select columns starting with a comma. DELAYED follows the
                    // index 18 rule.
                    case 74: //VW_WRENCH_SNAG_MOBILE_USInG_USER
                        // UO is a CROSS APPLY, so a snag with no participant in that origin yields
                        // no UO row and is dropped. The DISTINCT inside UO collapses the
                        // participants who share an origin into one row per origin. There is no
                        // outer DISTINCT, so each matching custom-details row adds its own result
                        // row.
                        strSQL = @"SELECT SH.ORDER_ID,  SH.SNAG_ID,SH.SNAG_REF_NO REF_NO,SH.SNAG_DESCRIPTION DESCRIPTION, 
			                                    SH.NOTIFICATION_STATUS,SH.CREATED_ON,SH.TARGET_DATE
			                                    , SH.SNAG_STATUS,SH.SNAG_PRIORITY, SH.SEVERITY, SH.SNAG_LOCATION
			                                    , RU.RESOLVE_USER  RESOLVE_USER, DCM.CATEGORY_CODE, DCM.CATEGORY_DESCRIPTION
			                                    , OA.AREA_CODE, OA.AREA_DESCRIPTION,O.ORIGIN_CODE,O.ORIGIN_NAME
			                                    , ISNULL(FA.IS_FILE_ATTACHED,0) IS_FILE_ATTACHED
			                                    ,ISNULL(IC.OPEN_IMAGE_COUNT,0) OPEN_IMAGE_COUNT
			                                    , RU.AGENT AGENT,DBO.fnGetUserName1(SH.CREATED_BY) CREATED_BY_USER_NAME,SH.CREATED_BY,SH.CREATED_ON
                                                ,SH.PENALTY,SH.ROOT_CAUSE,SH.COMPLIANCE_DURATION,SH.COMPLIANCE_DURATION_TYPE
                                                ,SH.PARENT_TASK_ID,SH.ACTUAL_FINISH_DATE,WD.TASK_NAME,OM.ORDER_NO,CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END AS DELAYED  {3}
                                    FROM		  SNAG_HDR SH
										CROSS APPLY
										(
											SELECT DISTINCT OG.ORIGIN_ID,OG.ORIGIN,OG.ORIGIN_STR,OG.ORIGIN_CODE,OG.ORIGIN_NAME FROM    
											(
												SELECT  USER_ID				FROM  SNAG_RESOLVE_USERS  WHERE  SNAG_ID = SH.SNAG_ID
												UNION 
												SELECT  USER_ID				FROM  SNAG_CLOSURE_USERS  WHERE  SNAG_ID = SH.SNAG_ID
												UNION 
												SELECT  SH.CREATED_BY USER_ID	
												UNION 
												SELECT  SH.APPROVER USER_ID		
												UNION 
												SELECT  USER_ID  		FROM  SNAG_NOTIFICATION_USERS  WHERE  SNAG_ID = SH.SNAG_ID
											)RU
											INNER JOIN USER_MSTR IUM ON  RU.USER_ID =IUM.USER_ID
											AND IUM.ORIGIN_ID IN	
												(
													SELECT ORIGIN_ID FROM USER_MSTR WHERE USER_ID= {1}
												)
											INNER JOIN ORIGIN OG 
											on OG.ORIGIN_ID=IUM.ORIGIN_ID
										)
										UO
                                    OUTER APPLY (SELECT TOP 1 1 IS_FILE_ATTACHED FROM SNAG_FILES SF WHERE SF.SNAG_ID = SH.SNAG_ID) FA
                                    OUTER APPLY (SELECT COUNT(1) OPEN_IMAGE_COUNT FROM SNAG_IMAGES SI WHERE SI.SNAG_ID = SH.SNAG_ID AND SI.IMAGE_TYPE = 1 ) IC
                                    OUTER APPLY (
								                                SELECT TOP 1 UM.USER_NAME RESOLVE_USER,O.ORIGIN_NAME AGENT FROM SNAG_RESOLVE_USERS SRU 
			                                                                LEFT JOIN USER_MSTR UM ON UM.USER_ID = SRU.USER_ID 
										                                LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
										                                WHERE SRU.SNAG_ID = SH.SNAG_ID
										                                ) RU
                                    LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = SH.DEFECT_CATEGORY_ID
                                    LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = SH.ORD_AREA_ID
                                    LEFT JOIN	ORDER_MASTER OM ON OM.ORDER_ID = SH.ORDER_ID    
                                    LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = SH.ORIGIN_ID
                                    LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = SH.PARENT_TASK_ID
                                    LEFT JOIN   CUSTOM_SNAG_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON 
                                                CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = SH.SNAG_ID
                                    OUTER APPLY
                                    (           
	                                    SELECT TOP(1) STATUS_DATE FROM (
	                                    SELECT TOP(1) LOG_DATE STATUS_DATE FROM SNAG_PROCESS_LOG WHERE SNAG_ID=SH.SNAG_ID AND SNAG_STATUS=SH.SNAG_STATUS		
                                             AND SH.SNAG_STATUS  NOT IN (5,6)		
	                                    UNION ALL
	                                    SELECT SH.CREATED_ON WHERE SNAG_STATUS IN(1,2))A ORDER BY STATUS_DATE DESC
                                    )RD	
                                    WHERE	SH.ORDER_ID {0} {2} ORDER BY SH.CREATED_ON DESC";
                        break;
                    // Issue form of index 74, with the same slot meanings: {0} order comparison,
                    // {1} user id, {2} predicate and {3} extra columns. The CROSS APPLY UO filter
                    // drops issues in which nobody from the user's origin takes part.
                    case 75: //VW_WRENCH_ISSUE_MOBILE_USING_USER
                        // The custom-details join here is fixed to CUSTOM_ISSUE_CHAR_DETAILS and
                        // tests only OBJECT_ID, so every details row for an issue produces its own
                        // output row. The RD rule matches index 30.
                        strSQL = @"SELECT IH.ISSUE_ID,IH.ISSUE_REF_NO REF_NO,IH.ISSUE_DESCRIPTION DESCRIPTION,IH.NOTIFICATION_STATUS,IH.CREATED_ON,IH.TARGET_DATE
			                                    , IH.ISSUE_STATUS,IH.ISSUE_PRIORITY, IH.SEVERITY, IH.ISSUE_LOCATION
			                                    , RU.RESOLVE_USER, DCM.CATEGORY_CODE, DCM.CATEGORY_DESCRIPTION
			                                    , OA.AREA_CODE, OA.AREA_DESCRIPTION,O.ORIGIN_CODE,O.ORIGIN_NAME
			                                    , ISNULL(FA.IS_FILE_ATTACHED,0) IS_FILE_ATTACHED,ISNULL(IC.OPEN_IMAGE_COUNT,0) OPEN_IMAGE_COUNT
                                                , RU.AGENT,DBO.fnGetUserName1(IH.CREATED_BY) CREATED_BY_USER_NAME,IH.CREATED_BY,IH.CREATED_ON
                                                ,IH.PENALTY,IH.ROOT_CAUSE,IH.COMPLIANCE_DURATION,IH.COMPLIANCE_DURATION_TYPE
                                                ,IH.PARENT_TASK_ID,IH.ACTUAL_FINISH_DATE,WD.TASK_NAME,OM.ORDER_NO,IH.ORDER_ID,CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END AS DELAYED {3}
                                    FROM		ISSUE_HDR IH
                                    CROSS APPLY
										(
											SELECT DISTINCT OG.ORIGIN_ID,OG.ORIGIN,OG.ORIGIN_STR,OG.ORIGIN_CODE,OG.ORIGIN_NAME FROM    
											(
												SELECT  USER_ID				FROM  ISSUE_RESOLVE_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID
			                                    UNION 
			                                    SELECT  USER_ID				FROM  ISSUE_CLOSURE_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID
			                                    UNION 
			                                    SELECT  IH.CREATED_BY USER_ID	
			                                    UNION 
			                                    SELECT  IH.APPROVER USER_ID		
	                                            UNION 
	                                            SELECT  USER_ID  		FROM  ISSUE_NOTIFICATION_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID
											)RU
											INNER JOIN USER_MSTR IUM ON  RU.USER_ID =IUM.USER_ID
											AND IUM.ORIGIN_ID IN	
												(
													SELECT ORIGIN_ID FROM USER_MSTR WHERE USER_ID= {1}
												)
											INNER JOIN ORIGIN OG 
											on OG.ORIGIN_ID=IUM.ORIGIN_ID
										)
										UO
									    OUTER APPLY (SELECT TOP 1 1 IS_FILE_ATTACHED FROM ISSUE_FILES SF WHERE SF.ISSUE_ID = IH.ISSUE_ID) FA
                                    OUTER APPLY (SELECT COUNT(1) OPEN_IMAGE_COUNT FROM ISSUE_IMAGES SI WHERE SI.ISSUE_ID = IH.ISSUE_ID AND SI.IMAGE_TYPE = 1) IC
                                    OUTER APPLY (SELECT TOP 1 UM.USER_NAME RESOLVE_USER,O.ORIGIN_NAME AGENT FROM ISSUE_RESOLVE_USERS SRU 
			                                    LEFT JOIN USER_MSTR UM ON UM.USER_ID = SRU.USER_ID 
			                                    LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
			                                    WHERE SRU.ISSUE_ID = IH.ISSUE_ID
			                                    ) RU
                                    LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = IH.DEFECT_CATEGORY_ID
                                    LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = IH.ORD_AREA_ID
                                    LEFT JOIN	ORDER_MASTER OM ON OM.ORDER_ID = IH.ORDER_ID
                                    LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = IH.ORIGIN_ID
                                    LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = IH.PARENT_TASK_ID
                                    LEFT JOIN   CUSTOM_ISSUE_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON
                                                CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = IH.ISSUE_ID
                                    OUTER APPLY
                                    (
	                                    SELECT TOP(1) STATUS_DATE FROM (
	                                    SELECT TOP(1) LOG_DATE STATUS_DATE FROM ISSUE_PROCESS_LOG WHERE ISSUE_ID=IH.ISSUE_ID AND ISSUE_STATUS=IH.ISSUE_STATUS		
                                        AND IH.ISSUE_STATUS  NOT IN (5,6)	
	                                    UNION ALL
	                                    SELECT IH.CREATED_ON  WHERE ISSUE_STATUS IN(1,2))A ORDER BY STATUS_DATE DESC
                                    )RD	
                                    WHERE IH.ORDER_ID   {0} {2} ORDER BY IH.CREATED_ON DESC";
                        break;
                    // NCR form of index 74. {0} is the order comparison, {1} the user id, {2}
                    // predicate text, {3} extra columns, {4} the custom-details table and {5} the
                    // single NCR_TYPE_ID value.
                    case 76: //VW_WRENCH_NCR_MOBILE_USING_USER
                        // The custom-details join also requires OBJECT_TYPE to be one of the two
                        // listed values, matching indexes 53 and 54. UO still decides membership:
                        // an NCR with no participant from the user's origin never reaches the
                        // output.
                        strSQL = @"SELECT		NH.NCR_ID,NH.NCR_REF_NO REF_NO,NH.NCR_DESCRIPTION DESCRIPTION,NH.NOTIFICATION_STATUS,NH.CREATED_ON,NH.TARGET_DATE
			                                    , NH.NCR_STATUS,NH.NCR_PRIORITY, NH.SEVERITY, NH.NCR_LOCATION
			                                    , RU.RESOLVE_USER, DCM.CATEGORY_CODE, DCM.CATEGORY_DESCRIPTION
			                                    , OA.AREA_CODE, OA.AREA_DESCRIPTION,O.ORIGIN_CODE,O.ORIGIN_NAME
			                                    , ISNULL(FA.IS_FILE_ATTACHED,0) IS_FILE_ATTACHED,ISNULL(IC.OPEN_IMAGE_COUNT,0) OPEN_IMAGE_COUNT
                                                , NTM.NCR_TYPE_DESCRIPTION,NH.NCR_TYPE_ID,RU.AGENT,DBO.fnGetUserName1(NH.CREATED_BY) CREATED_BY_USER_NAME, NH.CREATED_BY,NH.CREATED_ON
                                                ,NH.PENALTY,NH.ROOT_CAUSE,NH.COMPLIANCE_DURATION,NH.COMPLIANCE_DURATION_TYPE
                                                ,NH.PARENT_TASK_ID,NH.ACTUAL_FINISH_DATE,WD.TASK_NAME,OM.ORDER_NO,NH.ORDER_ID,CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END AS DELAYED {3}
                                    FROM		NCR_HDR NH
                                    CROSS APPLY
                                    (
		                                    SELECT DISTINCT OG.ORIGIN_ID,OG.ORIGIN,OG.ORIGIN_STR,OG.ORIGIN_CODE,OG.ORIGIN_NAME FROM    
		                                    (
			                                    SELECT  USER_ID				FROM  NCR_RESOLVE_USERS  WHERE  NCR_ID = NH.NCR_ID
			                                    UNION 
			                                    SELECT  USER_ID				FROM  NCR_CLOSURE_USERS  WHERE  NCR_ID = NH.NCR_ID
			                                    UNION 
			                                    SELECT  NH.CREATED_BY USER_ID	
			                                    UNION 
			                                    SELECT  NH.APPROVER USER_ID		
	                                            UNION 
	                                            SELECT  USER_ID  		FROM  NCR_NOTIFICATION_USERS  WHERE  NCR_ID = NH.NCR_ID
		                                    )RU
		                                    INNER JOIN USER_MSTR IUM ON  RU.USER_ID =IUM.USER_ID
	                                        AND IUM.ORIGIN_ID IN	
		                                        (
			                                        SELECT ORIGIN_ID FROM USER_MSTR WHERE USER_ID= {1}
		                                        )
		                                    INNER JOIN ORIGIN OG 
		                                    on OG.ORIGIN_ID=IUM.ORIGIN_ID
                                    )
                                    UO
                                    OUTER APPLY (SELECT TOP 1 1 IS_FILE_ATTACHED FROM NCR_FILES SF WHERE SF.NCR_ID = NH.NCR_ID) FA
                                    OUTER APPLY (SELECT COUNT(1) OPEN_IMAGE_COUNT FROM NCR_IMAGES SI WHERE SI.NCR_ID = NH.NCR_ID AND SI.IMAGE_TYPE = 1) IC
                                    OUTER APPLY (SELECT TOP 1 UM.USER_NAME RESOLVE_USER,O.ORIGIN_NAME AGENT FROM NCR_RESOLVE_USERS SRU 
			                                    LEFT JOIN USER_MSTR UM ON UM.USER_ID = SRU.USER_ID 
			                                    LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
			                                    WHERE SRU.NCR_ID = NH.NCR_ID
			                                    ) RU
                                    LEFT JOIN	DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID = NH.DEFECT_CATEGORY_ID
                                    LEFT JOIN	ORDER_AREA OA ON OA.ORD_AREA_ID = NH.ORD_AREA_ID
                                    LEFT JOIN	ORDER_MASTER OM ON OM.ORDER_ID = NH.ORDER_ID  
                                    LEFT JOIN   ORIGIN O ON O.ORIGIN_ID = NH.ORIGIN_ID
                                    LEFT JOIN   NCR_TYPE_MASTER NTM ON NTM.NCR_TYPE_ID = NH.NCR_TYPE_ID
                                    LEFT JOIN   WBS_DETAILS WD ON WD.TASK_ID = NH.PARENT_TASK_ID
                                    LEFT JOIN   {4} CUSTOM_OBJECT_CHAR_DETAILS ON CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_TYPE IN(79,78)
	                                                      AND CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = NH.NCR_ID
                                    OUTER APPLY
                                    (
	                                    SELECT TOP(1) STATUS_DATE FROM (
	                                    SELECT TOP(1) LOG_DATE STATUS_DATE FROM NCR_PROCESS_LOG WHERE NCR_ID=NH.NCR_ID AND NCR_STATUS=NH.NCR_STATUS
                                            AND NH.	NCR_STATUS NOT  IN (5,6)		
	                                    UNION ALL
	                                    SELECT NH.CREATED_ON  WHERE NCR_STATUS IN(1,2))A ORDER BY STATUS_DATE DESC
                                    )RD
                                    WHERE NH.ORDER_ID  {0} AND NH.NCR_TYPE_ID={5} {2} ORDER BY NH.CREATED_ON DESC";
                        break;
                    // Ids of every NCR, snag and issue on one work order, for a document
                    // dashboard.
                    case 77: //VW_WRENCH_DEFECT_OBJECT_LIST FOR DOCUMENT DASHBOARD
                        // {0} is a bare order id after '=', used in all three parts. UNION ALL
                        // keeps every row, and the text OBJECT_TYPE column tells which table each
                        // id came from, since the numbers come from three separate tables.
                        strSQL = @"SELECT     DISTINCT NCR_ID OBJECT_ID,'NCR' OBJECT_TYPE FROM NCR_HDR WHERE ORDER_ID={0}
                                UNION ALL
                                SELECT      DISTINCT SNAG_ID OBJECT_ID,'SNAG' OBJECT_TYPE FROM SNAG_HDR  WHERE ORDER_ID={0}
                                UNION ALL
                                SELECT      DISTINCT ISSUE_ID OBJECT_ID,'ISSUE' OBJECT_TYPE FROM ISSUE_HDR  WHERE ORDER_ID={0}";
                        break;
                    // Single-row snag dashboard for the origin of user {1}. {0} is a bare order id
                    // after '=' and {2} extra predicate text.
                    case 78: //VW_WRENCH_SNAG_DASHBOARD_AGENCY
                        // The inner query yields seven (status, count) rows with no grouping
                        // column, so PIVOT collapses them into one row whose [0] to [6] columns
                        // become TOTAL through CANCELLED; MIN picks the single count per status.
                        // OUTER APPLY OG then adds user {1}'s own origin, and those columns stay
                        // null if the user has no origin row.
                        strSQL = @"SELECT OG.ORIGIN_ID,OG.ORIGIN_NAME,OG.ORIGIN,[0] AS TOTAL,[1] CREATED,
                                [2] [OPEN],[3] WORKINPROGRESS,[4] COMPLETED,[5] CLOSED,[6] CANCELLED FROM   
                                (    
                              SELECT		S.SNAG_STATUS, SH.STATUS_COUNT 
                                FROM		(
			                                SELECT 1 SNAG_STATUS UNION ALL 
			                                SELECT 2 SNAG_STATUS UNION ALL 
			                                SELECT 3 SNAG_STATUS UNION ALL 
			                                SELECT 4 SNAG_STATUS UNION ALL 
			                                SELECT 5 SNAG_STATUS UNION ALL 
			                                SELECT 6 SNAG_STATUS UNION ALL 
			                                SELECT 0 SNAG_STATUS
			                                ) S
                                OUTER APPLY ( 
			                                SELECT COUNT(DISTINCT SNAG_ID) STATUS_COUNT 
                                                FROM SNAG_HDR SD 	
			                                WHERE EXISTS 
			                                ( SELECT  1 FROM 
						                                (
							                                SELECT  USER_ID				FROM  SNAG_RESOLVE_USERS  WHERE  SNAG_ID = SD.SNAG_ID
							                                UNION 
							                                SELECT  USER_ID				FROM  SNAG_CLOSURE_USERS  WHERE  SNAG_ID = SD.SNAG_ID
							                                UNION 
							                                SELECT  SD.CREATED_BY USER_ID	
							                                UNION 
							                                SELECT  SD.APPROVER USER_ID		
							                                UNION 
							                                SELECT  USER_ID  		FROM  SNAG_NOTIFICATION_USERS  WHERE  SNAG_ID = SD.SNAG_ID
						                                )RU WHERE  RU.USER_ID IN 
						                                ( SELECT  USER_ID FROM USER_MSTR   
							                                WHERE	ORIGIN_ID=(SELECT ORIGIN_ID from USER_MSTR   where
											                                USER_ID={1}
											                                )	
						                                )
			                                  ) AND (SD.SNAG_STATUS = S.SNAG_STATUS  OR S.SNAG_STATUS=0)
				                                AND SD.ORDER_ID = {0} {2}
                                            ) SH
                                ) OD 
                                PIVOT(
                                    MIN(STATUS_COUNT) 
                                    FOR SNAG_STATUS IN ([0],[1],[2],[3],[4],[5],[6])
                                ) AS PIVOT_TABLE
								OUTER APPLY
								(
									SELECT  OG.ORIGIN_ID,OG.ORIGIN_NAME,OG.ORIGIN FROM	USER_MSTR UM 
															INNER JOIN ORIGIN OG 
															ON OG.ORIGIN_ID=UM.ORIGIN_ID
															WHERE UM.USER_ID={1}
								)OG ;";
                        break;
                    // Issue form of index 78. It returns one pivoted row of counts for user {1}'s
                    // origin, with that origin's id, name and ORIGIN value attached by OUTER
                    // APPLY.
                    case 79: //VW_WRENCH_ISSUE_DASHBOARD_AGENCY
                        strSQL = @"SELECT	OG.ORIGIN_ID,OG.ORIGIN_NAME,OG.ORIGIN,
		                            [0] AS TOTAL,[1] CREATED,[2] [OPEN],[3] WORKINPROGRESS,[4] COMPLETED,[5] CLOSED,[6] CANCELLED FROM   
		                            (    
                                   SELECT		S.ISSUE_STATUS, SH.STATUS_COUNT 
                                                            FROM		(
			                                                            SELECT 1 ISSUE_STATUS UNION ALL 
			                                                            SELECT 2 ISSUE_STATUS UNION ALL 
			                                                            SELECT 3 ISSUE_STATUS UNION ALL 
			                                                            SELECT 4 ISSUE_STATUS UNION ALL 
			                                                            SELECT 5 ISSUE_STATUS UNION ALL 
			                                                            SELECT 6 ISSUE_STATUS UNION ALL 
			                                                            SELECT 0 ISSUE_STATUS
			                                                            ) S
                                                            OUTER APPLY (
                                                                            SELECT COUNT(DISTINCT ISSUE_ID) STATUS_COUNT 
                                                                            FROM ISSUE_HDR IH 				
				                                                            WHERE EXISTS 
				                                                            (
					                                                            SELECT 1  FROM 
					                                                            (
						                                                            SELECT  USER_ID				FROM  ISSUE_RESOLVE_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID
						                                                            UNION 
						                                                            SELECT  USER_ID				FROM  ISSUE_CLOSURE_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID
						                                                            UNION 
						                                                            SELECT  IH.CREATED_BY USER_ID	
						                                                            UNION 
						                                                            SELECT  IH.APPROVER USER_ID		
						                                                            UNION 
						                                                            SELECT  USER_ID  		FROM  ISSUE_NOTIFICATION_USERS  WHERE  ISSUE_ID = IH.ISSUE_ID
					                                                            )RU
					                                                            WHERE RU.USER_ID IN
					                                                            (					 
						                                                            SELECT  USER_ID FROM USER_MSTR WHERE	ORIGIN_ID=
						                                                            (SELECT TOP(1) ORIGIN_ID FROM USER_MSTR   WHERE USER_ID={1})					
					                                                            )
				                                                            )AND 	(IH.ISSUE_STATUS = S.ISSUE_STATUS  OR S.ISSUE_STATUS=0)
						                                                            AND IH.ORDER_ID = {0} {2}
			                                                            ) SH
                                                            ) OD 
                                                            PIVOT(
                                                                MIN(STATUS_COUNT) 
                                                                FOR ISSUE_STATUS IN ([0],[1],[2],[3],[4],[5],[6])
                                                            ) AS PIVOT_TABLE
								                            OUTER APPLY
								                            (
									                            SELECT  OG.ORIGIN_ID,OG.ORIGIN_NAME,OG.ORIGIN FROM	USER_MSTR UM 
															                            INNER JOIN ORIGIN OG 
															                            ON OG.ORIGIN_ID=UM.ORIGIN_ID
															                            WHERE UM.USER_ID={1}
								                            )OG;";
                        break;
                    // NCR form of index 78, with all NCR types counted together; {2} is where a
                    // type filter would go.
                    case 80: //VW_WRENCH_NCR_DASHBOARD_AGENCY
                        strSQL = @"SELECT	OG.ORIGIN_ID,OG.ORIGIN_NAME,OG.ORIGIN,
		                                [0] AS TOTAL,[1] CREATED,[2] [OPEN],[3] WORKINPROGRESS,[4] COMPLETED,[5] CLOSED,[6] CANCELLED FROM   
		                                (    
                                             SELECT		S.NCR_STATUS, SH.STATUS_COUNT 
                                                FROM		
                                                (
			                                    SELECT 1 NCR_STATUS UNION ALL 
			                                    SELECT 2 NCR_STATUS UNION ALL 
			                                    SELECT 3 NCR_STATUS UNION ALL 
			                                    SELECT 4 NCR_STATUS UNION ALL 
			                                    SELECT 5 NCR_STATUS UNION ALL 
			                                    SELECT 6 NCR_STATUS UNION ALL 
			                                    SELECT 0 NCR_STATUS
			                                    ) S
                                    OUTER APPLY (
                                                    SELECT COUNT(DISTINCT NCR_ID) STATUS_COUNT 
                                                    FROM NCR_HDR NH
				                                    WHERE EXISTS 
				                                    (
					                                    SELECT 1 FROM 
					                                    (
						                                    SELECT USER_ID FROM NCR_RESOLVE_USERS  WHERE  NCR_ID = NH.NCR_ID
						                                    UNION 
						                                    SELECT USER_ID FROM NCR_CLOSURE_USERS  WHERE  NCR_ID = NH.NCR_ID
						                                    UNION 
						                                    SELECT NH.CREATED_BY USER_ID	
						                                    UNION 
						                                    SELECT NH.APPROVER USER_ID		
						                                    UNION 
						                                    SELECT USER_ID FROM NCR_NOTIFICATION_USERS  WHERE  NCR_ID = NH.NCR_ID
					                                    )RU
					                                    WHERE 
					                                    RU.USER_ID IN
							                                    (SELECT USER_ID FROM USER_MSTR  
								                                    WHERE	ORIGIN_ID=(SELECT ORIGIN_ID from USER_MSTR   WHERE USER_ID={1}))
				                                    )
				                                    AND (NH.NCR_STATUS = S.NCR_STATUS  OR S.NCR_STATUS=0)
						                                    AND NH.ORDER_ID =  {0} {2}
                                                ) SH
                                ) OD 
                                PIVOT(
                                    MIN(STATUS_COUNT) 
                                    FOR NCR_STATUS IN ([0],[1],[2],[3],[4],[5],[6])
                                ) AS PIVOT_TABLE
								OUTER APPLY
								(
									SELECT  OG.ORIGIN_ID,OG.ORIGIN_NAME,OG.ORIGIN FROM	USER_MSTR UM 
															INNER JOIN ORIGIN OG 
															ON OG.ORIGIN_ID=UM.ORIGIN_ID
															WHERE UM.USER_ID={1}
								)OG  ;";
                        break;
                    // Checks snag group resolve membership. {0} is a comma-separated user id list
                    // inside IN and {1} the group id.
                    case 81: //VW_WRENCH_SNAG_GROUP_RESOLVE_USER_PERM_CHECK
                        // COUNT(1) without GROUP BY always returns one row, 0 when none of the
                        // listed users is in the list. Example: users 7,9 where only 9 is a member
                        // give COUNT 1, so any value above 0 means at least one listed user
                        // belongs.
                        strSQL = @" SELECT  COUNT(1) COUNT FROM SNAG_GROUP_RESOLVE_USERS 
                                  WHERE   USER_ID IN ({0}) AND SNAG_GROUP_ID = {1}";
                        break;
                    // Same membership count as index 81, against the snag group notification list.
                    case 82: //VW_WRENCH_SNAG_GROUP_NOTIFICATION_USER_PERM_CHECK
                        strSQL = @"SELECT  COUNT(1) COUNT FROM SNAG_GROUP_NOTIFICATION_USERS 
                                 WHERE   USER_ID IN ({0}) AND SNAG_GROUP_ID = {1}";
                        break;
                    // Same membership count as index 81, against the snag group closure list.
                    case 83: //VW_WRENCH_SNAG_GROUP_CLOSURE_USER_PERM_CHECK
                        strSQL = @"SELECT  COUNT(1) COUNT FROM SNAG_GROUP_CLOSURE_USERS 
                                 WHERE   USER_ID IN ({0}) AND SNAG_GROUP_ID = {1}";
                        break;
                    // Issue group resolve membership count: {0} is the user id list and {1} the
                    // ISSUE_GROUP_ID.
                    case 84: //VW_WRENCH_ISSUE_GROUP_RESOLVE_USER_PERM_CHECK
                        strSQL = @"SELECT  COUNT(1) COUNT FROM ISSUE_GROUP_RESOLVE_USERS 
                                 WHERE   USER_ID IN ({0}) AND ISSUE_GROUP_ID = {1}";
                        break;
                    // Issue group notification membership count, with the same argument layout.
                    case 85: //VW_WRENCH_ISSUE_GROUP_NOTIFICATION_USER_PERM_CHECK
                        strSQL = @"SELECT  COUNT(1) COUNT FROM ISSUE_GROUP_NOTIFICATION_USERS 
                                 WHERE   USER_ID IN ({0}) AND ISSUE_GROUP_ID = {1}";
                        break;
                    // Issue group closure membership count, with the same argument layout.
                    case 86: //VW_WRENCH_ISSUE_GROUP_CLOSURE_USER_PERM_CHECK
                        strSQL = @"SELECT  COUNT(1) COUNT FROM ISSUE_GROUP_CLOSURE_USERS 
                                 WHERE   USER_ID IN ({0}) AND ISSUE_GROUP_ID = {1}";
                        break;
                    // NCR group resolve membership count: {0} is the user id list and {1} the
                    // NCR_GROUP_ID.
                    case 87: //VW_WRENCH_NCR_GROUP_RESOLVE_USER_PERM_CHECK
                        strSQL = @"SELECT  COUNT(1) COUNT FROM NCR_GROUP_RESOLVE_USERS 
                                 WHERE   USER_ID IN ({0}) AND NCR_GROUP_ID = {1}";
                        break;
                    // NCR group notification membership count, with the same argument layout.
                    case 88: //VW_WRENCH_NCR_GROUP_NOTIFICATION_USER_PERM_CHECK
                        strSQL = @"SELECT  COUNT(1) COUNT FROM NCR_GROUP_NOTIFICATION_USERS 
                                 WHERE   USER_ID IN ({0}) AND NCR_GROUP_ID = {1}";
                        break;
                    // NCR group closure membership count, with the same argument layout.
                    case 89: //VW_WRENCH_NCR_GROUP_CLOSURE_USER_PERM_CHECK
                        strSQL = @"SELECT  COUNT(1) COUNT FROM NCR_GROUP_CLOSURE_USERS 
                                 WHERE   USER_ID IN ({0}) AND NCR_GROUP_ID = {1}";
                        break;
                    // Counts closure users of snag {1} who are not in list {0} and still have
                    // IS_CLOSED = 0. Example: closure users 4, 5 and 6, only 6 closed, and list
                    // '4' give 1, for user 5. If the list contains NULL, NOT IN matches no row and
                    // the count is 0.
                    case 90: //VW_WRENCH_SNAG_CLOSURE_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM SNAG_CLOSURE_USERS 
                                  WHERE   USER_ID NOT IN ({0}) AND SNAG_ID = {1} AND IS_CLOSED = 0";
                        break;
                    // Counts how many users in list {0} already resolve snag {1}; a positive count
                    // means at least one of them is already linked.
                    case 91: //VW_WRENCH_SNAG_RESOLVE_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM SNAG_RESOLVE_USERS 
                                 WHERE   USER_ID  IN ({0}) AND SNAG_ID = {1}";
                        break;
                    // Counts how many users in list {0} are already notification users of snag
                    // {1}.
                    case 92: //VW_WRENCH_SNAG_NOTIFICATION_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM SNAG_NOTIFICATION_USERS 
                                 WHERE   USER_ID IN ({0}) AND SNAG_ID = {1}";
                        break;
                    // Counts how many users in list {0} are closure users of snag {1}, whatever
                    // their IS_CLOSED state, unlike index 90.
                    case 93: //VW_WRENCH_SNAG_CLOSURE_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM SNAG_CLOSURE_USERS 
                                 WHERE   USER_ID IN ({0}) AND SNAG_ID = {1}";
                        break;
                    // Counts how many documents in id list {0} are already linked to snag {1}.
                    case 94: //VW_WRENCH_SNAG_DOCUMENT_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM SNAG_DOCS 
                                 WHERE   IDOC_ID IN ({0}) AND SNAG_ID = {1}";
                        break;
                    // Issue form of index 90: it counts open closure rows of issue {1} for users
                    // outside list {0}, and a NULL inside the list makes the count 0.
                    case 95: //VW_WRENCH_ISSUE_CLOSURE_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM ISSUE_CLOSURE_USERS 
                                  WHERE   USER_ID NOT IN ({0}) AND ISSUE_ID = {1} AND IS_CLOSED = 0";
                        break;
                    // Counts how many users in list {0} already resolve issue {1}.
                    case 96: //VW_WRENCH_ISSUE_RESOLVE_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM ISSUE_RESOLVE_USERS 
                                 WHERE   USER_ID  IN ({0}) AND ISSUE_ID = {1}";
                        break;
                    // Counts how many users in list {0} are already notification users of issue
                    // {1}.
                    case 97: //VW_WRENCH_ISSUE_NOTIFICATION_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM ISSUE_NOTIFICATION_USERS 
                                 WHERE   USER_ID IN ({0}) AND ISSUE_ID = {1}";
                        break;
                    // Counts how many users in list {0} are closure users of issue {1}, whatever
                    // their closure state.
                    case 98: //VW_WRENCH_ISSUE_CLOSURE_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM ISSUE_CLOSURE_USERS 
                                 WHERE   USER_ID IN ({0}) AND ISSUE_ID = {1}";
                        break;
                    // Counts how many documents in id list {0} are already linked to issue {1}.
                    case 99: //VW_WRENCH_ISSUE_DOCUMENT_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM ISSUE_DOCS 
                                 WHERE   IDOC_ID IN ({0}) AND ISSUE_ID = {1}";
                        break;
                    // NCR form of index 90: it counts open closure rows of NCR {1} for users
                    // outside list {0}.
                    case 100: //VW_WRENCH_NCR_CLOSURE_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM NCR_CLOSURE_USERS 
                                  WHERE   USER_ID NOT IN ({0}) AND NCR_ID = {1} AND IS_CLOSED = 0";
                        break;
                    // Counts how many users in list {0} already resolve NCR {1}.
                    case 101: //VW_WRENCH_NCR_RESOLVE_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM NCR_RESOLVE_USERS 
                                 WHERE   USER_ID  IN ({0}) AND NCR_ID = {1}";
                        break;
                    // Counts how many users in list {0} are already notification users of NCR {1}.
                    case 102: //VW_WRENCH_NCR_NOTIFICATION_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM NCR_NOTIFICATION_USERS 
                                 WHERE   USER_ID IN ({0}) AND NCR_ID = {1}";
                        break;
                    // Counts how many users in list {0} are closure users of NCR {1}, whatever
                    // their closure state.
                    case 103: //VW_WRENCH_NCR_CLOSURE_USER_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM NCR_CLOSURE_USERS 
                                 WHERE   USER_ID IN ({0}) AND NCR_ID = {1}";
                        break;
                    // Counts how many documents in id list {0} are already linked to NCR {1}.
                    case 104: //VW_WRENCH_NCR_DOCUMENT_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM NCR_DOCS 
                                 WHERE   IDOC_ID IN ({0}) AND NCR_ID = {1}";
                        break;
                    // Counts how many tasks in id list {0} are already linked to snag {1}.
                    case 106: //VW_WRENCH_SNAG_TASK_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM SNAG_TASKS 
                                 WHERE   TASK_ID IN ({0}) AND SNAG_ID = {1}";
                        break;
                    // Counts how many tasks in id list {0} are already linked to issue {1}.
                    case 107: //VW_WRENCH_ISSUE_TASK_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM ISSUE_TASKS 
                                 WHERE   TASK_ID IN ({0}) AND ISSUE_ID = {1}";
                        break;
                    // Counts how many tasks in id list {0} are already linked to NCR {1}.
                    case 108: //VW_WRENCH_NCR_TASK_UPDATE
                        strSQL = @"SELECT  COUNT(1) COUNT FROM NCR_TASKS 
                                 WHERE   TASK_ID IN ({0}) AND NCR_ID = {1}";
                        break;
                    // Counts the closure users of snag {0} other than user {1} whose IS_CLOSED is
                    // still 0. The argument order is the reverse of index 90: here the item id
                    // comes first and a single user id second. Example: closure users 4 and 5,
                    // both open, and {1}=4 give 1.
                    case 109: //VW_WRENCH_SNAG_CLOSURE_USER_PERM_CHECK
                        strSQL = @"SELECT  COUNT(1) COUNT FROM SNAG_CLOSURE_USERS 
                                 WHERE    SNAG_ID = {0} AND USER_ID <> {1} AND IS_CLOSED =0";
                        break;
                    // Issue form of index 109: {0} is the issue id and {1} the one user left out
                    // of the count.
                    case 110: //VW_WRENCH_ISSUE_CLOSURE_USER_PERM_CHECK
                        strSQL = @"SELECT  COUNT(1) COUNT FROM ISSUE_CLOSURE_USERS 
                                 WHERE    ISSUE_ID = {0} AND USER_ID <> {1} AND IS_CLOSED =0";
                        break;

                    // NCR form of index 109: {0} is the NCR id and {1} the user left out.
                    case 111: //VW_WRENCH_NCR_CLOSURE_USER_PERM_CHECK
                        strSQL = @"SELECT  COUNT(1) COUNT FROM NCR_CLOSURE_USERS 
                                 WHERE    NCR_ID = {0} AND USER_ID <> {1} AND IS_CLOSED =0";
                        break;
                    // Tasks linked to a list of snags, with name and IS_SUMMARY from WBS_DETAILS.
                    // LEFT JOIN keeps a link whose TASK_ID has no WBS row, giving null task
                    // fields.
                    case 112: //VW_WRENCH_SNAG_TASKS
                        strSQL = @"SELECT		ST.SNAG_ID,ST.TASK_ID,WD.TASK_NAME,WD.IS_SUMMARY     
                                FROM		SNAG_TASKS ST 
                                LEFT JOIN	WBS_DETAILS WD ON WD.TASK_ID = ST.TASK_ID  
                                WHERE		ST.SNAG_ID  IN ( {0}) {1}";
                        break;
                    // Tasks linked to a list of issues; {0} goes inside IN and {1} is trailing
                    // predicate text.
                    case 113: //VW_WRENCH_ISSUE_TASKS
                        strSQL = @"SELECT		IT.ISSUE_ID,IT.TASK_ID,WD.TASK_NAME,WD.IS_SUMMARY     
                                FROM		ISSUE_TASKS IT 
                                LEFT JOIN	WBS_DETAILS WD ON WD.TASK_ID = IT.TASK_ID  
                                WHERE		IT.ISSUE_ID  IN ( {0}) {1}";
                        break;
                    // Tasks linked to a list of NCRs, with the same join and slot layout.
                    case 114: //VW_WRENCH_NCR_TASKS
                        strSQL = @"SELECT		NT.NCR_ID,NT.TASK_ID,WD.TASK_NAME,WD.IS_SUMMARY     
                                FROM		NCR_TASKS NT 
                                LEFT JOIN	WBS_DETAILS WD ON WD.TASK_ID = NT.TASK_ID  
                                WHERE		NT.NCR_ID  IN ( {0}) {1}";
                        break;
                    // All snag ids of one work order; {0} is a bare order id after '='.
                    case 115: //VW_WRENCH_WORK_ORDER_SNAG
                        strSQL = @"SELECT SNAG_ID FROM SNAG_HDR WHERE ORDER_ID = {0}";
                        break;
                    // All NCR ids of one work order, with every type included.
                    case 116: //VW_WRENCH_WORK_ORDER_NCR
                        strSQL = @"SELECT NCR_ID FROM NCR_HDR WHERE ORDER_ID = {0}";
                        break;
                    // All issue ids of one work order.
                    case 117: //VW_WRENCH_WORK_ORDER_ISSUE
                        strSQL = @"SELECT ISSUE_ID  FROM ISSUE_HDR  WHERE ORDER_ID = {0}";
                        break;
                    // Pending-work summary for one user, {0}. It always returns four rows, one per
                    // DEFECT_TYPE: 2 from ISSUE_HDR, 1 from SNAG_HDR, and 4 and 3 from NCR_HDR
                    // with NCR_TYPE_ID 2 and 1. Each CROSS APPLY holds an aggregate without GROUP
                    // BY, which yields one row even when nothing matches. The counts are status-1
                    // items the user approves, status-2 or 3 items the user resolves, and status-4
                    // items where the user is a closure user.
                    case 118:
                        // Each _FLAG is 1 when a counted item is over seven days old. Approval
                        // ages from CREATED_ON. Rectification ages from the later of a log date
                        // for the current status and, at status 2, CREATED_ON. Review uses only a
                        // status-4 log date, so an item without one never flags. SUM over no rows
                        // is null, hence ISNULL(…,0). Example: approvals created 3 and 9 days ago
                        // give PENDING_FOR_APPROVAL 2 and PENDING_FOR_APPROVAL_FLAG 1.
                        strSQL = @"SELECT A.DEFECT_TYPE,PFA.PENDING_FOR_APPROVAL,PFR.PENDING_FOR_RECTIFICATION,PREV.PENDING_FOR_REVIEW,
		                            CASE WHEN PFA_DELAY_COUNT>0 THEN 1 ELSE 0 END AS PENDING_FOR_APPROVAL_FLAG,
		                            CASE WHEN PFR_DELAY_COUNT>0 THEN 1 ELSE 0 END AS PENDING_FOR_RECTIFICATION_FLAG,
		                            CASE WHEN PREV_DELAY_COUNT>0 THEN 1 ELSE 0 END AS PENDING_FOR_REVIEW_FLAG		
		                            FROM
		                            (SELECT 2 DEFECT_TYPE)A 		
		                            CROSS APPLY
		                            (
		                               SELECT COUNT(HD.ISSUE_ID) AS PENDING_FOR_APPROVAL,
			                              ISNULL(SUM(CASE WHEN GETDATE()> DATEADD(DD,7,HD.CREATED_ON ) THEN 1 ELSE 0 END ),0) AS PFA_DELAY_COUNT
		                               FROM ISSUE_HDR HD WHERE APPROVER={0} AND HD.ISSUE_STATUS=1
		                            ) PFA
		                            CROSS APPLY
		                            ( 
			                            SELECT	COUNT(HD.ISSUE_ID) AS PENDING_FOR_RECTIFICATION,
				                                ISNULL(SUM(CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END ),0) AS PFR_DELAY_COUNT
			                            FROM ISSUE_HDR HD
			                                OUTER APPLY
			                                (
				                                SELECT TOP(1) STATUS_DATE FROM (
				                                SELECT TOP(1) LOG_DATE STATUS_DATE FROM ISSUE_PROCESS_LOG WHERE ISSUE_ID=HD.ISSUE_ID AND ISSUE_STATUS=HD.ISSUE_STATUS                                                		
				                                UNION ALL
				                                SELECT HD.CREATED_ON  WHERE ISSUE_STATUS IN(2))A ORDER BY STATUS_DATE DESC
			                                )RD	  WHERE  HD.ISSUE_STATUS IN(2,3)
			 	                              AND EXISTS (SELECT 1 FROM ISSUE_RESOLVE_USERS WHERE ISSUE_ID=HD.ISSUE_ID AND USER_ID={0})
		                            ) PFR
		                            CROSS APPLY
		                            ( 
			                            SELECT	COUNT(HD.ISSUE_ID) AS PENDING_FOR_REVIEW,
				                                ISNULL(SUM(CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END ),0) AS PREV_DELAY_COUNT
		                                FROM ISSUE_HDR HD
                                                OUTER APPLY
			                                    (
				                                    SELECT TOP(1) STATUS_DATE FROM (
				                                    SELECT TOP(1) LOG_DATE STATUS_DATE FROM ISSUE_PROCESS_LOG WHERE ISSUE_ID=HD.ISSUE_ID AND ISSUE_STATUS=HD.ISSUE_STATUS
				                                    )A ORDER BY STATUS_DATE DESC
			                                    )RD	  WHERE  HD.ISSUE_STATUS IN(4)
					                            AND EXISTS (SELECT 1 FROM ISSUE_CLOSURE_USERS WHERE ISSUE_ID=HD.ISSUE_ID AND USER_ID={0})
		                            ) PREV
                            UNION ALL
                            SELECT A.DEFECT_TYPE,PFA.PENDING_FOR_APPROVAL,PFR.PENDING_FOR_RECTIFICATION,PREV.PENDING_FOR_REVIEW,
		                            CASE WHEN PFA_DELAY_COUNT>0 THEN 1 ELSE 0 END AS PENDING_FOR_APPROVAL_FLAG,
		                            CASE WHEN PFR_DELAY_COUNT>0 THEN 1 ELSE 0 END AS PENDING_FOR_RECTIFICATION_FLAG,
		                            CASE WHEN PREV_DELAY_COUNT>0 THEN 1 ELSE 0 END AS PENDING_FOR_REVIEW_FLAG		
		                            FROM
		                            (SELECT 1  DEFECT_TYPE)A 		
		                            CROSS APPLY
		                            (
		                               SELECT COUNT(HD.SNAG_ID) AS PENDING_FOR_APPROVAL,
			                             ISNULL( SUM(CASE WHEN GETDATE()> DATEADD(DD,7,HD.CREATED_ON ) THEN 1 ELSE 0 END ),0) AS PFA_DELAY_COUNT
		                               FROM SNAG_HDR HD WHERE APPROVER={0} AND HD.SNAG_STATUS=1
		                            ) PFA
		                            CROSS APPLY
		                            ( 
			                            SELECT	COUNT(HD.SNAG_ID) AS PENDING_FOR_RECTIFICATION,
				                                ISNULL(SUM(CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END ),0) AS PFR_DELAY_COUNT
			                            FROM SNAG_HDR HD
			                            OUTER APPLY
			                            (
				                            SELECT TOP(1) STATUS_DATE FROM (
				                            SELECT TOP(1) LOG_DATE STATUS_DATE FROM SNAG_PROCESS_LOG WHERE SNAG_ID=HD.SNAG_ID AND SNAG_STATUS=HD.SNAG_STATUS		
				                            UNION ALL
				                            SELECT HD.CREATED_ON  WHERE SNAG_STATUS IN(2))A ORDER BY STATUS_DATE DESC
			                            )RD	  WHERE  HD.SNAG_STATUS IN(2,3)
			 	                              AND EXISTS (SELECT 1 FROM SNAG_RESOLVE_USERS WHERE SNAG_ID=HD.SNAG_ID AND USER_ID={0})
		                            ) PFR
		                            CROSS APPLY
		                            ( 
			                            SELECT	COUNT(HD.SNAG_ID) AS PENDING_FOR_REVIEW,
				                                ISNULL(SUM(CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END ),0) AS PREV_DELAY_COUNT
		                                FROM SNAG_HDR HD
			                            OUTER APPLY
			                            (
				                            SELECT TOP(1) STATUS_DATE FROM (
				                            SELECT TOP(1) LOG_DATE STATUS_DATE FROM SNAG_PROCESS_LOG WHERE SNAG_ID=HD.SNAG_ID AND SNAG_STATUS=HD.SNAG_STATUS		
				                            )A ORDER BY STATUS_DATE DESC
			                            )RD	  WHERE  HD.SNAG_STATUS IN(4)
					                            AND EXISTS (SELECT 1 FROM SNAG_CLOSURE_USERS WHERE SNAG_ID=HD.SNAG_ID AND USER_ID={0})
		                            ) PREV

                            UNION ALL
                            SELECT A.DEFECT_TYPE,PFA.PENDING_FOR_APPROVAL,PFR.PENDING_FOR_RECTIFICATION,PREV.PENDING_FOR_REVIEW,
		                            CASE WHEN PFA_DELAY_COUNT>0 THEN 1 ELSE 0 END AS PENDING_FOR_APPROVAL_FLAG,
		                            CASE WHEN PFR_DELAY_COUNT>0 THEN 1 ELSE 0 END AS PENDING_FOR_RECTIFICATION_FLAG,
		                            CASE WHEN PREV_DELAY_COUNT>0 THEN 1 ELSE 0 END AS PENDING_FOR_REVIEW_FLAG		
		                            FROM
		                            (SELECT 4  DEFECT_TYPE,2 as DEFECT_TYPE_ID
		                             UNION ALL
		                             SELECT  3  DEFECT_TYPE,1 as DEFECT_TYPE_ID
		                            )A 		
		                            CROSS APPLY
		                            (
		                               SELECT COUNT(HD.NCR_ID) AS PENDING_FOR_APPROVAL,
			                              ISNULL(SUM(CASE WHEN GETDATE()> DATEADD(DD,7,HD.CREATED_ON ) THEN 1 ELSE 0 END ),0) AS PFA_DELAY_COUNT
		                               FROM NCR_HDR HD WHERE HD.NCR_TYPE_ID=A.DEFECT_TYPE_ID AND APPROVER={0} AND HD.NCR_STATUS=1
		                            ) PFA
		                            CROSS APPLY
		                            ( 
			                            SELECT	COUNT(HD.NCR_ID) AS PENDING_FOR_RECTIFICATION,
				                               ISNULL( SUM(CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END ),0) AS PFR_DELAY_COUNT
			                            FROM NCR_HDR HD 
			                            OUTER APPLY
			                            (
				                            SELECT TOP(1) STATUS_DATE FROM (
				                            SELECT TOP(1) LOG_DATE STATUS_DATE FROM NCR_PROCESS_LOG WHERE NCR_ID=HD.NCR_ID AND NCR_STATUS=HD.NCR_STATUS		
				                            UNION ALL
				                            SELECT HD.CREATED_ON  WHERE NCR_STATUS IN(2))A ORDER BY STATUS_DATE DESC
			                            )RD	  WHERE HD.NCR_TYPE_ID=A.DEFECT_TYPE_ID AND HD.NCR_STATUS IN(2,3)
			 	                              AND EXISTS (SELECT 1 FROM NCR_RESOLVE_USERS WHERE NCR_ID=HD.NCR_ID AND USER_ID={0})
		                            ) PFR
		                            CROSS APPLY
		                            ( 
			                            SELECT	COUNT(HD.NCR_ID) AS PENDING_FOR_REVIEW,
				                                ISNULL(SUM(CASE WHEN GETDATE()> DATEADD(DD,7,RD.STATUS_DATE ) THEN 1 ELSE 0 END ),0) AS PREV_DELAY_COUNT
		                                FROM NCR_HDR HD 
			                            OUTER APPLY
			                            (
				                            SELECT TOP(1) STATUS_DATE FROM (
				                            SELECT TOP(1) LOG_DATE STATUS_DATE FROM NCR_PROCESS_LOG WHERE NCR_ID=HD.NCR_ID AND NCR_STATUS=HD.NCR_STATUS		
				                            )A ORDER BY STATUS_DATE DESC
			                            )RD	  WHERE HD.NCR_TYPE_ID=A.DEFECT_TYPE_ID AND HD.NCR_STATUS IN(4)
					                            AND EXISTS (SELECT 1 FROM NCR_CLOSURE_USERS WHERE NCR_ID=HD.NCR_ID AND USER_ID={0})
		                            ) PREV";
                        break;
                    // {0} is the whole SET list as SQL text, for example 'APPROVER = 12, ORIGIN_ID
                    // = 3', and {1} is one SNAG_GROUP_ID. The template adds no columns of its own,
                    // so audit fields change only if {0} lists them.
                    case 1001: //USP_EDIT_WRENCH_SNAG_GROUP_HDR update command
                        strSQL ="UPDATE SNAG_GROUP_HDR SET {0} WHERE SNAG_GROUP_ID = {1}";
                        break;
                    // Applies the SET text {0} to the single snag {1}; index 1013 applies the same
                    // kind of SET text to a list of snags.
                    case 1002: //USP_EDIT_WRENCH_SNAG_HDR update command
                        strSQL = "UPDATE SNAG_HDR SET {0} WHERE SNAG_ID = {1}";
                        break;
                    // Applies the SET text {0} to one issue group, {1}.
                    case 1003: //USP_EDIT_WRENCH_ISSUE_GROUP_HDR update command
                        strSQL = "UPDATE ISSUE_GROUP_HDR SET {0} WHERE ISSUE_GROUP_ID = {1}";
                        break;
                    // Applies the SET text {0} to one NCR group, {1}.
                    case 1004: //USP_EDIT_WRENCH_NCR_GROUP_HDR update command
                        strSQL = "UPDATE NCR_GROUP_HDR SET {0} WHERE NCR_GROUP_ID = {1}";
                        break;
                    // Applies the SET text {0} to the single issue {1}; index 1014 is the list
                    // form.
                    case 1005: //USP_EDIT_WRENCH_ISSUE_HDR  update command
                        strSQL = "UPDATE ISSUE_HDR SET {0} WHERE ISSUE_ID = {1}";
                        break;
                    // Applies the SET text {0} to the single NCR {1}; index 1015 is the list form.
                    case 1006: //USP_EDIT_WRENCH_NCR_HDR  update command
                        strSQL = "UPDATE NCR_HDR SET {0} WHERE NCR_ID = {1}";
                        break;
                    // Updates one closure user's row for snag {1}; {2} is that user's id. Index
                    // 1008 drops the user condition and changes every closure row of the snag.
                    case 1007: //USP_EDIT_WRENCH_SNAG_CLOSURE_USERS update command
                        strSQL = "UPDATE SNAG_CLOSURE_USERS SET {0} WHERE SNAG_ID = {1} AND USER_ID = {2}";
                        break;
                    // Applies {0} to every closure row of snag {1} at once, for example SET text
                    // that sets IS_CLOSED on all of them.
                    case 1008: //USP_EDIT_WRENCH_SNAG_CLOSURE_USER_GET_ONLY update command
                        strSQL = "UPDATE SNAG_CLOSURE_USERS SET {0} WHERE SNAG_ID = {1}";
                        break;
                    // Updates the closure row of user {2} on issue {1} with the SET text {0}.
                    case 1009: //USP_EDIT_WRENCH_ISSUE_CLOSURE_USERS update command
                        strSQL = "UPDATE ISSUE_CLOSURE_USERS SET {0} WHERE ISSUE_ID = {1} AND USER_ID = {2}";
                        break;
                    // Applies {0} to every closure row of issue {1}, with no user condition.
                    case 1010: //USP_EDIT_WRENCH_ISSUE_CLOSURE_USER_GET_ONLY update command
                        strSQL = "UPDATE ISSUE_CLOSURE_USERS SET {0} WHERE ISSUE_ID = {1}";
                        break;
                    // Updates the closure row of user {2} on NCR {1} with the SET text {0}.
                    case 1011: //USP_EDIT_WRENCH_NCR_CLOSURE_USERS update command
                        strSQL = "UPDATE NCR_CLOSURE_USERS SET {0} WHERE NCR_ID = {1} AND USER_ID = {2}";
                        break;
                    // Applies {0} to every closure row of NCR {1}, with no user condition.
                    case 1012: //USP_EDIT_WRENCH_NCR_CLOSURE_USER_GET_ONLY update command
                        strSQL = "UPDATE NCR_CLOSURE_USERS SET {0} WHERE NCR_ID = {1}";
                        break;
                    // Bulk snag update: {1} goes inside IN, so a list such as 3,8,11 updates three
                    // snags with the same SET text {0}.
                    case 1013: //USP_EDIT_WRENCH_SNAG_HDR_STATUS_CLOSE update command
                        strSQL = "UPDATE SNAG_HDR SET {0} WHERE SNAG_ID IN ({1})";
                        break;
                    // Bulk issue update, applying SET text {0} to every id in list {1}.
                    case 1014: //USP_EDIT_WRENCH_ISSUE_HDR_STATUS_CLOSE update command
                        strSQL = "UPDATE ISSUE_HDR SET {0} WHERE ISSUE_ID IN ({1})";
                        break;
                    // Bulk NCR update, applying SET text {0} to every id in list {1}.
                    case 1015: //USP_EDIT_WRENCH_NCR_HDR_STATUS_CLOSE update command
                        strSQL = "UPDATE NCR_HDR SET {0} WHERE NCR_ID IN ({1})";
                        break;
                    // Removes one user from a snag group's resolve list: {0} is the group id and
                    // {1} the user id. Indexes 2004 to 2006 clear whole lists by group id alone.
                    case 2001: //USP_DELETE_WRENCH_SNAG_GROUP_RESOLVE_USERS delete command
                        strSQL = "DELETE FROM SNAG_GROUP_RESOLVE_USERS WHERE SNAG_GROUP_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes one user, {1}, from snag group {0}'s notification list.
                    case 2002: //USP_DELETE_WRENCH_SNAG_GROUP_NOTIFICATION_USERS delete command
                        strSQL = "DELETE FROM SNAG_GROUP_NOTIFICATION_USERS WHERE SNAG_GROUP_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes one user, {1}, from snag group {0}'s closure list.
                    case 2003: //USP_DELETE_WRENCH_SNAG_GROUP_CLOSURE_USERS delete command
                        strSQL = "DELETE FROM SNAG_GROUP_CLOSURE_USERS WHERE SNAG_GROUP_ID = {0} AND USER_ID = {1}";
                        break;
                    // Clears the entire resolve list of snag group {0}; there is no user condition
                    // here.
                    case 2004: //USP_DELETE_WRENCH_SNAG_GROUP_RESOLVE_USERS delete command
                        strSQL = "DELETE FROM SNAG_GROUP_RESOLVE_USERS WHERE SNAG_GROUP_ID = {0}";
                        break;
                    // Clears the entire notification list of snag group {0}.
                    case 2005: //USP_DELETE_WRENCH_SNAG_GROUP_NOTIFICATION_USERS delete command
                        strSQL = "DELETE FROM SNAG_GROUP_NOTIFICATION_USERS WHERE SNAG_GROUP_ID = {0}";
                        break;
                    // Clears the entire closure list of snag group {0}.
                    case 2006: //USP_DELETE_WRENCH_SNAG_GROUP_CLOSURE_USERS delete command
                        strSQL = "DELETE FROM SNAG_GROUP_CLOSURE_USERS WHERE SNAG_GROUP_ID = {0}";
                        break;
                    // Deletes only the snag group header row. The group's resolve, notification
                    // and closure lists are cleared by the separate commands at indexes 2004 to
                    // 2006.
                    case 2007: //USP_DELETE_WRENCH_SNAG_GROUP_HDR delete command
                        strSQL = "DELETE FROM SNAG_GROUP_HDR WHERE SNAG_GROUP_ID = {0}";
                        break;
                    // Removes user {1} from snag {0}'s resolve list; only that one link row
                    // matches.
                    case 2008: //USP_DELETE_WRENCH_SNAG_RESOLVE_USERS delete command
                        strSQL = "DELETE FROM SNAG_RESOLVE_USERS WHERE SNAG_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes user {1} from snag {0}'s notification list.
                    case 2009: //USP_DELETE_WRENCH_SNAG_NOTIFICATION_USERS delete command
                        strSQL = "DELETE FROM SNAG_NOTIFICATION_USERS WHERE SNAG_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes user {1} from snag {0}'s closure list.
                    case 2010: //USP_DELETE_WRENCH_SNAG_CLOSURE_USERS delete command
                        strSQL = "DELETE FROM SNAG_CLOSURE_USERS WHERE SNAG_ID = {0} AND USER_ID = {1}";
                        break;
                    // Unlinks one image, FILE_ID {1}, from snag {0}; the FILE_INDEX entry is not
                    // touched by this statement.
                    case 2011: //USP_DELETE_WRENCH_SNAG_IMAGES delete command
                        strSQL = "DELETE FROM SNAG_IMAGES WHERE SNAG_ID = {0} AND FILE_ID = {1}";
                        break;
                    // Unlinks document {1} from snag {0}, leaving DOC_INFO untouched.
                    case 2012: //USP_DELETE_WRENCH_SNAG_DOCS delete command
                        strSQL = "DELETE FROM SNAG_DOCS WHERE SNAG_ID = {0} AND IDOC_ID = {1}";
                        break;
                    // Unlinks file {1} from snag {0}, leaving FILE_INDEX untouched.
                    case 2013: //USP_DELETE_WRENCH_SNAG_FILES delete command
                        strSQL = "DELETE FROM SNAG_FILES WHERE SNAG_ID = {0} AND FILE_ID = {1}";
                        break;
                    // Clears every resolve user of snag {0}; indexes 2015 to 2019 clear the other
                    // link tables in the same way, by snag id only.
                    case 2014: //USP_DELETE_WRENCH_SNAG_RESOLVE_USERS_BY_SNAG_ID delete command
                        strSQL = "DELETE FROM SNAG_RESOLVE_USERS WHERE SNAG_ID = {0}";
                        break;
                    // Clears every notification user of snag {0}.
                    case 2015: //USP_DELETE_WRENCH_SNAG_NOTIFICATION_USERS_BY_SNAG_ID delete command
                        strSQL = "DELETE FROM SNAG_NOTIFICATION_USERS WHERE SNAG_ID = {0}";
                        break;
                    // Clears every closure user of snag {0}.
                    case 2016: //USP_DELETE_WRENCH_SNAG_CLOSURE_USERS_BY_SNAG_ID delete command
                        strSQL = "DELETE FROM SNAG_CLOSURE_USERS WHERE SNAG_ID = {0}";
                        break;
                    // Removes every image link of snag {0}.
                    case 2017: //USP_DELETE_WRENCH_SNAG_IMAGES_BY_SNAG_ID delete command
                        strSQL = "DELETE FROM SNAG_IMAGES WHERE SNAG_ID = {0}";
                        break;
                    // Removes every document link of snag {0}.
                    case 2018: //USP_DELETE_WRENCH_SNAG_DOCS_BY_SNAG_ID delete command
                        strSQL = "DELETE FROM SNAG_DOCS WHERE SNAG_ID = {0}";
                        break;
                    // Removes every file link of snag {0}.
                    case 2019: //USP_DELETE_WRENCH_SNAG_FILES_BY_SNAG_ID delete command
                        strSQL = "DELETE FROM SNAG_FILES WHERE SNAG_ID = {0}";
                        break;
                    // Deletes only the SNAG_HDR row; links, tasks and process-log rows are removed
                    // by their own commands (2014 to 2019, 2068, 2064).
                    case 2020: //USP_DELETE_WRENCH_SNAG_HDR delete command
                        strSQL = "DELETE FROM SNAG_HDR WHERE SNAG_ID = {0}";
                        break;
                    // Removes user {1} from issue group {0}'s resolve list.
                    case 2021: //USP_DELETE_WRENCH_ISSUE_GROUP_RESOLVE_USERS delete command
                        strSQL = "DELETE FROM ISSUE_GROUP_RESOLVE_USERS WHERE ISSUE_GROUP_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes user {1} from issue group {0}'s notification list.
                    case 2022: //USP_DELETE_WRENCH_ISSUE_GROUP_NOTIFICATION_USERS delete command
                        strSQL = "DELETE FROM ISSUE_GROUP_NOTIFICATION_USERS WHERE ISSUE_GROUP_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes user {1} from issue group {0}'s closure list.
                    case 2023: //USP_DELETE_WRENCH_ISSUE_GROUP_CLOSURE_USERS delete command
                        strSQL = "DELETE FROM ISSUE_GROUP_CLOSURE_USERS WHERE ISSUE_GROUP_ID = {0} AND USER_ID = {1}";
                        break;
                    // Clears the entire resolve list of issue group {0}.
                    case 2024: //USP_DELETE_WRENCH_ISSUE_GROUP_RESOLVE_USERS delete command
                        strSQL = "DELETE FROM ISSUE_GROUP_RESOLVE_USERS WHERE ISSUE_GROUP_ID = {0}";
                        break;
                    // Clears the entire notification list of issue group {0}.
                    case 2025: //USP_DELETE_WRENCH_ISSUE_GROUP_NOTIFICATION_USERS delete command
                        strSQL = "DELETE FROM ISSUE_GROUP_NOTIFICATION_USERS WHERE ISSUE_GROUP_ID = {0}";
                        break;
                    // Clears the entire closure list of issue group {0}.
                    case 2026: //USP_DELETE_WRENCH_ISSUE_GROUP_CLOSURE_USERS delete command
                        strSQL = "DELETE FROM ISSUE_GROUP_CLOSURE_USERS WHERE ISSUE_GROUP_ID = {0}";
                        break;
                    // Deletes only the issue group header; its three user lists are cleared by
                    // indexes 2024 to 2026.
                    case 2027: //USP_DELETE_WRENCH_ISSUE_GROUP_HDR delete command
                        strSQL = "DELETE FROM ISSUE_GROUP_HDR WHERE ISSUE_GROUP_ID = {0}";
                        break;
                    // Removes user {1} from NCR group {0}'s resolve list.
                    case 2028: //USP_DELETE_WRENCH_NCR_GROUP_RESOLVE_USERS delete command
                        strSQL = "DELETE FROM NCR_GROUP_RESOLVE_USERS WHERE NCR_GROUP_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes user {1} from NCR group {0}'s notification list.
                    case 2029: //USP_DELETE_WRENCH_NCR_GROUP_NOTIFICATION_USERS delete command
                        strSQL = "DELETE FROM NCR_GROUP_NOTIFICATION_USERS WHERE NCR_GROUP_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes user {1} from NCR group {0}'s closure list.
                    case 2030: //USP_DELETE_WRENCH_NCR_GROUP_CLOSURE_USERS delete command
                        strSQL = "DELETE FROM NCR_GROUP_CLOSURE_USERS WHERE NCR_GROUP_ID = {0} AND USER_ID = {1}";
                        break;
                    // Clears the entire resolve list of NCR group {0}.
                    case 2031: //USP_DELETE_WRENCH_NCR_GROUP_RESOLVE_USERS delete command
                        strSQL = "DELETE FROM NCR_GROUP_RESOLVE_USERS WHERE NCR_GROUP_ID = {0}";
                        break;
                    // Clears the entire notification list of NCR group {0}.
                    case 2032: //USP_DELETE_WRENCH_NCR_GROUP_NOTIFICATION_USERS delete command
                        strSQL = "DELETE FROM NCR_GROUP_NOTIFICATION_USERS WHERE NCR_GROUP_ID = {0}";
                        break;
                    // Clears the entire closure list of NCR group {0}.
                    case 2033: //USP_DELETE_WRENCH_NCR_GROUP_CLOSURE_USERS delete command
                        strSQL = "DELETE FROM NCR_GROUP_CLOSURE_USERS WHERE NCR_GROUP_ID = {0}";
                        break;
                    // Deletes only the NCR group header; its user lists are cleared by indexes
                    // 2031 to 2033.
                    case 2034: //USP_DELETE_WRENCH_NCR_GROUP_HDR delete command
                        strSQL = "DELETE FROM NCR_GROUP_HDR WHERE NCR_GROUP_ID = {0}";
                        break;
                    // Removes user {1} from issue {0}'s resolve list.
                    case 2035: //USP_DELETE_WRENCH_ISSUE_RESOLVE_USERS delete command
                        strSQL = "DELETE FROM ISSUE_RESOLVE_USERS WHERE ISSUE_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes user {1} from issue {0}'s notification list.
                    case 2036: //USP_DELETE_WRENCH_ISSUE_NOTIFICATION_USERS delete command
                        strSQL = "DELETE FROM ISSUE_NOTIFICATION_USERS WHERE ISSUE_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes user {1} from issue {0}'s closure list.
                    case 2037: //USP_DELETE_WRENCH_ISSUE_CLOSURE_USERS delete command
                        strSQL = "DELETE FROM ISSUE_CLOSURE_USERS WHERE ISSUE_ID = {0} AND USER_ID = {1}";
                        break;
                    // Unlinks image file {1} from issue {0}.
                    case 2038: //USP_DELETE_WRENCH_ISSUE_IMAGES delete command
                        strSQL = "DELETE FROM ISSUE_IMAGES WHERE ISSUE_ID = {0} AND FILE_ID = {1}";
                        break;
                    // Unlinks document {1} from issue {0}.
                    case 2039: //USP_DELETE_WRENCH_ISSUE_DOCS delete command
                        strSQL = "DELETE FROM ISSUE_DOCS WHERE ISSUE_ID = {0} AND IDOC_ID = {1}";
                        break;
                    // Unlinks file {1} from issue {0}.
                    case 2040: //USP_DELETE_WRENCH_ISSUE_FILES delete command
                        strSQL = "DELETE FROM ISSUE_FILES WHERE ISSUE_ID = {0} AND FILE_ID = {1}";
                        break;
                    // Clears every resolve user of issue {0}.
                    case 2041: //USP_DELETE_WRENCH_ISSUE_RESOLVE_USERS_BY_ISSUE_ID delete command
                        strSQL = "DELETE FROM ISSUE_RESOLVE_USERS WHERE ISSUE_ID = {0}";
                        break;
                    // Clears every notification user of issue {0}.
                    case 2042: //USP_DELETE_WRENCH_ISSUE_NOTIFICATION_USERS_BY_ISSUE_ID delete command
                        strSQL = "DELETE FROM ISSUE_NOTIFICATION_USERS WHERE ISSUE_ID = {0}";
                        break;
                    // Clears every closure user of issue {0}.
                    case 2043: //USP_DELETE_WRENCH_ISSUE_CLOSURE_USERS_BY_ISSUE_ID delete command
                        strSQL = "DELETE FROM ISSUE_CLOSURE_USERS WHERE ISSUE_ID = {0}";
                        break;
                    // Removes every image link of issue {0}.
                    case 2044: //USP_DELETE_WRENCH_ISSUE_IMAGES_BY_ISSUE_ID delete command
                        strSQL = "DELETE FROM ISSUE_IMAGES WHERE ISSUE_ID = {0}";
                        break;
                    // Removes every document link of issue {0}.
                    case 2045: //USP_DELETE_WRENCH_ISSUE_DOCS_BY_ISSUE_ID delete command
                        strSQL = "DELETE FROM ISSUE_DOCS WHERE ISSUE_ID = {0}";
                        break;
                    // Removes every file link of issue {0}.
                    case 2046: //USP_DELETE_WRENCH_ISSUE_FILES_BY_ISSUE_ID delete command
                        strSQL = "DELETE FROM ISSUE_FILES WHERE ISSUE_ID = {0}";
                        break;
                    // Deletes only the ISSUE_HDR row; its links, tasks and process log are removed
                    // by indexes 2041 to 2046, 2069 and 2063.
                    case 2047: //USP_DELETE_WRENCH_ISSUE_HDR delete command
                        strSQL = "DELETE FROM ISSUE_HDR WHERE ISSUE_ID = {0}";
                        break;
                    // Removes user {1} from NCR {0}'s resolve list.
                    case 2048: //USP_DELETE_WRENCH_NCR_RESOLVE_USERS delete command
                        strSQL = "DELETE FROM NCR_RESOLVE_USERS WHERE NCR_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes user {1} from NCR {0}'s notification list.
                    case 2049: //USP_DELETE_WRENCH_NCR_NOTIFICATION_USERS delete command
                        strSQL = "DELETE FROM NCR_NOTIFICATION_USERS WHERE NCR_ID = {0} AND USER_ID = {1}";
                        break;
                    // Removes user {1} from NCR {0}'s closure list.
                    case 2050: //USP_DELETE_WRENCH_NCR_CLOSURE_USERS delete command
                        strSQL = "DELETE FROM NCR_CLOSURE_USERS WHERE NCR_ID = {0} AND USER_ID = {1}";
                        break;
                    // Unlinks image file {1} from NCR {0}.
                    case 2051: //USP_DELETE_WRENCH_NCR_IMAGES delete command
                        strSQL = "DELETE FROM NCR_IMAGES WHERE NCR_ID = {0} AND FILE_ID = {1}";
                        break;
                    // Unlinks document {1} from NCR {0}.
                    case 2052: //USP_DELETE_WRENCH_NCR_DOCS delete command
                        strSQL = "DELETE FROM NCR_DOCS WHERE NCR_ID = {0} AND IDOC_ID = {1}";
                        break;
                    // Unlinks file {1} from NCR {0}.
                    case 2053: //USP_DELETE_WRENCH_NCR_FILES delete command
                        strSQL = "DELETE FROM NCR_FILES WHERE NCR_ID = {0} AND FILE_ID = {1}";
                        break;
                    // Clears every resolve user of NCR {0}.
                    case 2054: //USP_DELETE_WRENCH_NCR_RESOLVE_USERS_BY_NCR_ID delete command
                        strSQL = "DELETE FROM NCR_RESOLVE_USERS WHERE NCR_ID = {0}";
                        break;
                    // Clears every notification user of NCR {0}.
                    case 2055: //USP_DELETE_WRENCH_NCR_NOTIFICATION_USERS_BY_NCR_ID delete command
                        strSQL = "DELETE FROM NCR_NOTIFICATION_USERS WHERE NCR_ID = {0}";
                        break;
                    // Clears every closure user of NCR {0}.
                    case 2056: //USP_DELETE_WRENCH_NCR_CLOSURE_USERS_BY_NCR_ID delete command
                        strSQL = "DELETE FROM NCR_CLOSURE_USERS WHERE NCR_ID = {0}";
                        break;
                    // Removes every image link of NCR {0}.
                    case 2057: //USP_DELETE_WRENCH_NCR_IMAGES_BY_NCR_ID delete command
                        strSQL = "DELETE FROM NCR_IMAGES WHERE NCR_ID = {0}";
                        break;
                    // Removes every document link of NCR {0}.
                    case 2058: //USP_DELETE_WRENCH_NCR_DOCS_BY_NCR_ID delete command
                        strSQL = "DELETE FROM NCR_DOCS WHERE NCR_ID = {0}";
                        break;
                    // Removes every file link of NCR {0}.
                    case 2059: //USP_DELETE_WRENCH_NCR_FILES_BY_NCR_ID delete command
                        strSQL = "DELETE FROM NCR_FILES WHERE NCR_ID = {0}";
                        break;
                    // Deletes only the NCR_HDR row; its links, tasks and process log are removed
                    // by indexes 2054 to 2059, 2070 and 2062.
                    case 2060: //USP_DELETE_WRENCH_NCR_HDR delete command
                        strSQL = "DELETE FROM NCR_HDR WHERE NCR_ID = {0}";
                        break;
                    // Removes all operation-log entries of one object. Both OBJECT_ID {0} and
                    // OBJECT_TYPE {1} are required, so entries of other object types with the same
                    // id stay.
                    case 2061: //USP_DELETE_WRENCH_DEFECT_OPERATION_LOG delete command
                        strSQL = "DELETE FROM DEFECT_OPERATION_LOG WHERE OBJECT_ID = {0} AND OBJECT_TYPE ={1}";
                        break;
                    // Removes the whole process log of NCR {0}. Later DELAYED values for that NCR
                    // then fall back to CREATED_ON, or to null.
                    case 2062: //USP_DELETE_WRENCH_NCR_PROCESS_LOG delete command
                        strSQL = "DELETE FROM NCR_PROCESS_LOG WHERE NCR_ID = {0} ";
                        break;
                    // Removes the whole process log of issue {0}.
                    case 2063: //USP_DELETE_WRENCH_ISSUE_PROCESS_LOG delete command
                        strSQL = "DELETE FROM ISSUE_PROCESS_LOG WHERE ISSUE_ID = {0} ";
                        break;
                    // Removes the whole process log of snag {0}.
                    case 2064: //USP_DELETE_WRENCH_SNAG_PROCESS_LOG delete command
                        strSQL = "DELETE FROM SNAG_PROCESS_LOG WHERE SNAG_ID = {0} ";
                        break;
                    // Unlinks task {1} from snag {0}.
                    case 2065: //USP_DELETE_WRENCH_SNAG_TASK delete command
                        strSQL = "DELETE FROM SNAG_TASKS WHERE SNAG_ID = {0} AND TASK_ID = {1}";
                        break;
                    // Unlinks task {1} from issue {0}.
                    case 2066: //USP_DELETE_WRENCH_ISSUE_TASK delete command
                        strSQL = "DELETE FROM ISSUE_TASKS WHERE ISSUE_ID = {0} AND TASK_ID = {1}";
                        break;
                    // Unlinks task {1} from NCR {0}.
                    case 2067: //USP_DELETE_WRENCH_NCR_TASK delete command
                        strSQL = "DELETE FROM NCR_TASKS WHERE NCR_ID = {0} AND TASK_ID = {1}";
                        break;
                    // Removes every task link of snag {0}.
                    case 2068: //USP_DELETE_WRENCH_SNAG_TASK_ALL delete command
                        strSQL = "DELETE FROM SNAG_TASKS WHERE SNAG_ID = {0} ";
                        break;
                    // Removes every task link of issue {0}.
                    case 2069: //USP_DELETE_WRENCH_ISSUE_TASK_ALL delete command
                        strSQL = "DELETE FROM ISSUE_TASKS WHERE ISSUE_ID = {0}";
                        break;
                    // Removes every task link of NCR {0}.
                    case 2070: //USP_DELETE_WRENCH_NCR_TASK_ALL delete command
                        strSQL = "DELETE FROM NCR_TASKS WHERE NCR_ID = {0}";
                        break;
                    case 3001://VW_WRENCH_SNAG_DASHBOARD_AGENCY
                        strSQL = @"";
                        break;

                   
                }
            }
            finally
            {
            }

            // The returned text still holds its placeholders; this method only selects the text
            // and does not format, check or run it.
            return strSQL;
        }


    }
}
