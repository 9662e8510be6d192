/*
 * Returns SQL Server statement templates for the mail features, one per integer index. The
 * templates touch the mailbox, recipient, workflow routing, timesheet and mail configuration
 * tables. Indexes below 1000 are SELECTs, the 1000s are UPDATEs, 2001 and 2002 are DELETEs, and
 * 3001 to 3003 are INSERTs or an insert-or-update. CEnumerator values are concatenated in as
 * integer literals while each string is built. {0}, {1} and the like stay in the returned text as
 * composite-format placeholders. Nothing is executed here and no state is kept between calls.
 */
using System;
using Wrench_Shared;

namespace BelvaVia
{
    /// <summary>
    /// Static and stateless: every call builds a fresh string from literals and enum casts, so
    /// concurrent callers share nothing.
    /// </summary>
    static class CMail
    {
        /// <summary>
        /// Picks the template for iIndex through a single switch and returns it unformatted. Quoted
        /// placeholders such as '{0}' expect a bare value, because the template already supplies
        /// the quotes. Unquoted ones inside IN ( ), such as {0}, expect a ready-made comma list
        /// like 12,15,19. Placeholders used as SET lists or trailing filters expect whole SQL
        /// fragments.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // Starts empty, so an index that no case matches comes back as string.Empty rather
            // than raising an error; the switch has no default branch.
            string sSQL = string.Empty;

            // The try has only an empty finally. Any exception raised while a string is built, for
            // example inside CSQLManager.GetObjectTypeCode, passes straight to the caller.
            try
            {

                // Cases match exact values only. Numbers between the groups, such as 66 or 1018,
                // fall through to the empty result.
                switch (iIndex)
                {
                    case 1:
                        // Reads the next-id counters from CONFIG_MAIL, each defaulting to 1
                        // through ISNULL when the column is NULL. If the table has no row at all,
                        // the result set is empty rather than a row of 1s.
                        sSQL = " SELECT ISNULL(NEXT_MAIL_ID,1) AS NEXT_MAIL_ID, ISNULL(NEXT_EXT_MAIL_LOG_ID,1) AS NEXT_EXT_MAIL_LOG_ID, EXT_MAIL_EXPIRY_DAYS FROM CONFIG_MAIL";
                        break;
                    case 2:
                        // Returns the system switches for internal and external mail of one
                        // operation. {0} is placed unquoted, so it must be numeric text.
                        sSQL = @"SELECT OPERATION_NAME,MODULE_ID,ENABLE_INT_MAIL,ENABLE_EXT_MAIL,IMMEDIATE_EXT_MAIL_REQD FROM MAIL_SETTINGS_SYS 
                                  WHERE OPERATION_ID = {0}";
                        break;
                    case 3:
                        // Lists the mail rules a user created for one sender: {0} is the rule
                        // owner's login and {1} the FROM_LOGIN to match, both inside quotes.
                        sSQL = @" SELECT RULE_ID,FOLDER_ID FROM MAIL_RULES WHERE CREATED_BY = '{0}' AND FROM_LOGIN = '{1}'";
                        break;
                    case 4:
                        // Returns the user-level values of the switches case 2 reads, keyed by
                        // login '{0}' and operation {1}. No row comes back when the user has none
                        // for that operation.
                        sSQL = @"SELECT ENABLE_INT_MAIL, ENABLE_EXT_MAIL FROM MAIL_SETTINGS_USR 
                                WHERE LOGIN_NAME = '{0}' AND OPERATION_ID = {1}";
                        break;
                    case 5:
                        // Reads the SMTP sending and mail-fetch server settings from SYS_CONFIG
                        // with no filter, so every row of that table comes back. Case 25 reads a
                        // similar column set per origin.
                        sSQL = @"  SELECT SMTP_SERVER_NAME, SMTP_PORT, SMTP_SENDER_ID,EMAIL_PASSWORD,IS_SMTP_AUTH_ENABLED,MAIL_SERVER_TYPE, MAIL_FETCH_SERVER_NAME, MAIL_FETCH_PORT,SSL_MODE FROM SYS_CONFIG";
                        break;
                    // Sender details come from a LEFT JOIN on MAIL_FROM, so a sender with no
                    // USER_MSTR row still yields rows, with FROM_EXT_MAIL_ID, FROM_EXT_MAIL_PWD
                    // and FROM_USER_ID all NULL. The OUTER APPLY with TOP 1 attaches one
                    // USER_AUTHENTICATION_DETAILS row, or NULLs. UNION drops rows that are
                    // identical in every column.
                    case 6:
                        // Produces one row per recipient of mail {0} whose EXT_MAIL_PENDING is 1
                        // or 2. The first half takes internal recipients, inner-joined to
                        // USER_MSTR so that only users whose USERDISABLED is 0 or NULL remain, and
                        // flags them 1. The second half takes external addresses, flags them 0,
                        // and uses the raw address as both TO_EXT_MAIL_ID and TO_USER_NAME. Mails
                        // with a BATCH_MAIL_ID are left out of both halves. The outer query drops
                        // MESSAGE and sorts by SL_NO, then MAIL_TO.
                        sSQL = @"SELECT MAIL_ID, MAIL_TO, MAIL_MODE, SUBJECT, MESSAGE_FILE_ID, HAS_ATTACHMENT
                                , MAIL_FROM, EXT_MAIL_PENDING, FROM_EXT_MAIL_ID,TO_EXT_MAIL_ID,IS_WRENCH_USER
                                ,FROM_EXT_MAIL_PWD,OPERATION_ID,WINDOWS_USER_NAME,DOMAIN_MACID,OBJECT_ID
                                ,OBJECT_TYPE,EXT_ATTEMPT_COUNT,FROM_USER_ID,TO_USER_NAME
                                 FROM (
                                        SELECT      MAIL_RECIPIENTS.MAIL_ID, MAIL_RECIPIENTS.MAIL_TO, MAIL_RECIPIENTS.MAIL_MODE, 
                                                    MAIL_BOX.SUBJECT, MAIL_BOX.MESSAGE, MAIL_BOX.HAS_ATTACHMENT, MAIL_BOX.MAIL_FROM, 
                                                    MAIL_RECIPIENTS.EXT_MAIL_PENDING, UM_FROM.EXT_MAIL_ID FROM_EXT_MAIL_ID,UM_TO.EXT_MAIL_ID TO_EXT_MAIL_ID, 1 AS IS_WRENCH_USER, UM_FROM.EXT_MAIL_PWD FROM_EXT_MAIL_PWD,
                                                    MAIL_BOX.OPERATION_ID,UAD.WINDOWS_USER_NAME,UAD.DOMAIN_MACID,MAIL_BOX.OBJECT_ID,MAIL_BOX.OBJECT_TYPE,
                                                    MAIL_RECIPIENTS.EXT_ATTEMPT_COUNT, UM_FROM.USER_ID FROM_USER_ID ,UM_TO.USER_NAME TO_USER_NAME
			                                                    ,MAIL_BOX.MESSAGE_FILE_ID,MAIL_RECIPIENTS.SL_NO 
                                        FROM        MAIL_RECIPIENTS 
				                        INNER JOIN  MAIL_BOX ON MAIL_RECIPIENTS.MAIL_ID = MAIL_BOX.MAIL_ID 
                                        LEFT JOIN   USER_MSTR UM_FROM ON UM_FROM.LOGIN_NAME = MAIL_BOX.MAIL_FROM 
                                        OUTER APPLY
                                        ( 
	                                        SELECT TOP 1 DOMAIN_MACID, WINDOWS_USER_NAME FROM USER_AUTHENTICATION_DETAILS UAD WHERE UAD.LOGIN_NAME = UM_FROM.LOGIN_NAME
                                        ) UAD 
                                        INNER JOIN  USER_MSTR UM_TO ON UM_TO.LOGIN_NAME = MAIL_RECIPIENTS.MAIL_TO AND ISNULL(UM_TO.USERDISABLED,0) = 0 
                                        WHERE       MAIL_BOX.MAIL_ID = {0} AND MAIL_BOX.BATCH_MAIL_ID IS NULL
                                                    AND (MAIL_RECIPIENTS.EXT_MAIL_PENDING = 1 OR MAIL_RECIPIENTS.EXT_MAIL_PENDING = 2) 
                                        UNION 
                                        SELECT      MAIL_RECIPIENTS_EXTERNAL.MAIL_ID, MAIL_RECIPIENTS_EXTERNAL.EXTERNAL_EMAIL_ID MAIL_TO, MAIL_RECIPIENTS_EXTERNAL.MAIL_MODE, 
                                                    MAIL_BOX.SUBJECT, MAIL_BOX.MESSAGE, MAIL_BOX.HAS_ATTACHMENT, MAIL_BOX.MAIL_FROM,  
                                                    MAIL_RECIPIENTS_EXTERNAL.EXT_MAIL_PENDING, UM_FROM.EXT_MAIL_ID FROM_EXT_MAIL_ID, MAIL_RECIPIENTS_EXTERNAL.EXTERNAL_EMAIL_ID TO_EXT_MAIL_ID, 0 AS IS_WRENCH_USER, UM_FROM.EXT_MAIL_PWD FROM_EXT_MAIL_PWD,
                                                    MAIL_BOX.OPERATION_ID,UAD.WINDOWS_USER_NAME,UAD.DOMAIN_MACID,MAIL_BOX.OBJECT_ID,MAIL_BOX.OBJECT_TYPE,
                                                    MAIL_RECIPIENTS_EXTERNAL.EXT_ATTEMPT_COUNT, UM_FROM.USER_ID FROM_USER_ID ,MAIL_RECIPIENTS_EXTERNAL.EXTERNAL_EMAIL_ID TO_USER_NAME,MAIL_BOX.MESSAGE_FILE_ID 
			                                                    ,MAIL_RECIPIENTS_EXTERNAL.SL_NO
                                        FROM        MAIL_RECIPIENTS_EXTERNAL 
				                        INNER JOIN  MAIL_BOX ON MAIL_RECIPIENTS_EXTERNAL.MAIL_ID = MAIL_BOX.MAIL_ID 
                                        LEFT JOIN   USER_MSTR UM_FROM ON UM_FROM.LOGIN_NAME = MAIL_BOX.MAIL_FROM 
                                        OUTER APPLY
                                        ( 
	                                        SELECT TOP 1 DOMAIN_MACID, WINDOWS_USER_NAME FROM USER_AUTHENTICATION_DETAILS UAD WHERE UAD.LOGIN_NAME = UM_FROM.LOGIN_NAME
                                        ) UAD 
                                        WHERE       MAIL_BOX.MAIL_ID = {0} AND 
				                                    MAIL_BOX.BATCH_MAIL_ID IS NULL
                                                    AND (MAIL_RECIPIENTS_EXTERNAL.EXT_MAIL_PENDING = 1 OR MAIL_RECIPIENTS_EXTERNAL.EXT_MAIL_PENDING = 2)
			                                )A ORDER BY SL_NO,MAIL_TO ASC";
                        break;
                    // Builds the attachment list for the mails in {0}. Rows with WRENCH_DOC 0 are
                    // tagged 'MAIN_DOC': their IDOC_ID is looked up in DOC_INFO, and its FILE_ID
                    // in FILE_INDEX. Rows with WRENCH_DOC 1 are tagged 'ASSO_FILE' and treat
                    // IDOC_ID as a FILE_INDEX file id. For those, DOC_INFO is only left-joined, so
                    // a file with no document still appears, with DOC_NO NULL.
                    case 7:
                        // A WRENCH_DOC 1 file is kept only if at least one of five UNION ALL
                        // branches returns a row. First, its DOC_TYPE is outside the listed
                        // FileTypes. Second, it has no FILE_ORIGIN row whose share type differs
                        // from RestrictedOrigins. Third, it is shared restricted to the origin of
                        // user {1}. Fourth, it has a non-restricted FILE_ORIGIN row for that
                        // origin. Fifth, the user's origin and one of the file's origins are both
                        // Primary. {1} is an unquoted numeric user id.
                        sSQL = @"SELECT MAIL_BOX.MAIL_ID, MAIL_ATTACHMENTS.IDOC_ID, MAIL_ATTACHMENTS.REV_NO,DOC_INFO.FILE_ID,'MAIN_DOC' AS DOC_TYPE , DOC_NO, DOC_INFO.DOC_DESCRIPTION AS DOC_DESCRIPTION, FILE_INDEX.ORIGINAL_F_NAME, MAIL_ATTACHMENTS.WRENCH_DOC,DOC_INFO.VERSION_NO
                                FROM MAIL_BOX INNER JOIN MAIL_ATTACHMENTS ON MAIL_BOX.MAIL_ID = MAIL_ATTACHMENTS.MAIL_ID
                                INNER JOIN DOC_INFO ON DOC_INFO.IDOC_ID=MAIL_ATTACHMENTS.IDOC_ID
                                INNER JOIN FILE_INDEX  ON DOC_INFO.FILE_ID =FILE_INDEX.FILE_ID 
                                WHERE MAIL_BOX.MAIL_ID IN ({0}) AND MAIL_ATTACHMENTS.WRENCH_DOC = 0
                                UNION                            
                                SELECT MAIL_BOX.MAIL_ID, MAIL_ATTACHMENTS.IDOC_ID, MAIL_ATTACHMENTS.REV_NO,FILE_INDEX.FILE_ID,'ASSO_FILE' AS DOC_TYPE,DOC_INFO.DOC_NO, DOC_INFO.DOC_DESCRIPTION AS DOC_DESCRIPTION, ORIGINAL_F_NAME, MAIL_ATTACHMENTS.WRENCH_DOC,DOC_INFO.VERSION_NO
                                FROM MAIL_BOX INNER JOIN MAIL_ATTACHMENTS ON MAIL_BOX.MAIL_ID = MAIL_ATTACHMENTS.MAIL_ID
                                LEFT JOIN DOC_INFO ON DOC_INFO.FILE_ID=MAIL_ATTACHMENTS.IDOC_ID
                                INNER JOIN FILE_INDEX  ON FILE_INDEX.FILE_ID=MAIL_ATTACHMENTS.IDOC_ID
                                WHERE MAIL_BOX.MAIL_ID  IN ({0}) AND MAIL_ATTACHMENTS.WRENCH_DOC = 1 AND EXISTS ( SELECT 1 EXIST WHERE FILE_INDEX.DOC_TYPE NOT IN (" + (int)CEnumerator.FileTypes.DocRef + "," + (int)CEnumerator.FileTypes.TestData + "," + (int)CEnumerator.FileTypes.Design + "," + (int)CEnumerator.FileTypes.Transmittal + "," + (int)CEnumerator.FileTypes.Design + "," + (int)CEnumerator.FileTypes.Correspondence + "," + (int)CEnumerator.FileTypes.Comments + "," + (int)CEnumerator.FileTypes.EMaintenance + "," + (int)CEnumerator.FileTypes.POMS + "," + (int)CEnumerator.FileTypes.EBaa + @")
				                                                    UNION ALL
                                                                    SELECT 1 EXIST WHERE  NOT EXISTS (SELECT 1 FROM FILE_ORIGIN where FILE_ID =FILE_INDEX.FILE_ID AND SHARE_TYPE<>" + (int)CEnumerator.ShareTypes.RestrictedOrigins + @")
				                                                    UNION ALL
                                                                    SELECT 1 EXIST WHERE  EXISTS (SELECT 1 FROM FILE_ORIGIN where FILE_ID =FILE_INDEX.FILE_ID AND ORIGIN_ID IN (SELECT ORIGIN_ID FROM USER_MSTR WHERE USER_ID={1}) AND SHARE_TYPE=" + (int)CEnumerator.ShareTypes.RestrictedOrigins + @")
				                                                    UNION ALL
				                                                    SELECT 1 EXIST FROM FILE_ORIGIN where FILE_ID =FILE_INDEX.FILE_ID AND ORIGIN_ID IN (SELECT ORIGIN_ID FROM USER_MSTR WHERE USER_ID={1})
					                                                AND SHARE_TYPE<>" + (int)CEnumerator.ShareTypes.RestrictedOrigins + @" UNION ALL
                                                              SELECT 1 EXIST WHERE
                                                            (SELECT ORIGIN FROM ORIGIN WHERE ORIGIN_ID IN(SELECT  ORIGIN_ID FROM USER_MSTR UML WHERE UML.USER_ID ={1} )) = " + (int)CEnumerator.Origin.Primary + @" AND
                                                             EXISTS(SELECT ORIGIN FROM ORIGIN WHERE ORIGIN_ID IN(SELECT  ORIGIN_ID FROM FILE_ORIGIN  WHERE FILE_ID = FILE_INDEX.FILE_ID) AND ORIGIN = " + (int)CEnumerator.Origin.Primary + "))";
                        break;
                    case 8:
                        // Returns the distinct ids of mails sent by login '{0}' after '{1}' that
                        // still have a recipient with EXT_MAIL_PENDING exactly 1 and whose
                        // operation has IMMEDIATE_EXT_MAIL_REQD set. The two halves check internal
                        // and external recipients, and UNION keeps each id once. The strict >
                        // leaves out a mail sent exactly at '{1}'.
                        sSQL = @"SELECT DISTINCT MB.MAIL_ID FROM MAIL_BOX MB INNER JOIN MAIL_RECIPIENTS MR ON MB.MAIL_ID = MR.MAIL_ID                                 
                                INNER JOIN MAIL_SETTINGS_SYS MSS ON MSS.OPERATION_ID = MB.OPERATION_ID
                                WHERE MR.EXT_MAIL_PENDING =1 AND MAIL_FROM = '{0}' AND MSS.IMMEDIATE_EXT_MAIL_REQD = 1 AND MB.DATE_SENT > '{1}'
                                UNION
                                SELECT DISTINCT MB.MAIL_ID FROM MAIL_BOX MB INNER JOIN MAIL_RECIPIENTS_EXTERNAL MR ON MB.MAIL_ID = MR.MAIL_ID                                 
                                INNER JOIN MAIL_SETTINGS_SYS MSS ON MSS.OPERATION_ID = MB.OPERATION_ID
                                WHERE MR.EXT_MAIL_PENDING =1 AND MAIL_FROM = '{0}' AND MSS.IMMEDIATE_EXT_MAIL_REQD = 1 AND MB.DATE_SENT > '{1}'";
                        break;
                    case 9:
                        // Case 8 without the MAIL_SETTINGS_SYS join: mails from '{0}' are returned
                        // whatever their operation's immediate flag. An operation with no settings
                        // row is included here but dropped by case 8.
                        sSQL = @"SELECT DISTINCT MB.MAIL_ID FROM MAIL_BOX MB INNER JOIN MAIL_RECIPIENTS MR ON MB.MAIL_ID = MR.MAIL_ID                                
                                WHERE MR.EXT_MAIL_PENDING =1 AND MAIL_FROM = '{0}' AND MB.DATE_SENT > '{1}' 
                                UNION
                                SELECT DISTINCT MB.MAIL_ID FROM MAIL_BOX MB INNER JOIN MAIL_RECIPIENTS_EXTERNAL MR ON MB.MAIL_ID = MR.MAIL_ID                                
                                WHERE MR.EXT_MAIL_PENDING =1 AND MAIL_FROM = '{0}' AND MB.DATE_SENT > '{1}'";
                        break;
                    case 10:
                        // Returns mails addressed to login '{0}' with EXT_MAIL_PENDING 1 or 2,
                        // sent after '{1}'. MAIL_BOX is left-joined, but the DATE_SENT test is
                        // unknown when no mail row exists, so such recipient rows drop out just as
                        // with an inner join. External recipients are not searched.
                        sSQL = @"SELECT DISTINCT MR.MAIL_ID FROM MAIL_RECIPIENTS MR LEFT JOIN MAIL_BOX MB ON MB.MAIL_ID = MR.MAIL_ID  
                                WHERE (MR.EXT_MAIL_PENDING = 1 OR MR.EXT_MAIL_PENDING = 2) AND MR.MAIL_TO='{0}' AND MB.DATE_SENT > '{1}'";
                        break;
                    case 11:
                        // Reads the global mail policy from CONFIG_MAIL: recipient and send-rate
                        // limits, authentication flags, and the OAuth and EWS settings. Case 25
                        // returns the per-origin counterpart of the server and authentication
                        // columns.
                        sSQL = @"SELECT  CC_USER_SUBJECT, NEXT_MAIL_ID, ALLOW_INTERNAL_MAIL, ALLOW_EXTERNAL_MAIL,USER_AUTH_REQUIRED
                                        ,USE_ORG_MAIL_ID_ONLY,MAX_NO_OF_RECIPIENTS,NO_OF_MAIL_PER_DAY,NO_OF_MAIL_PER_HOUR,AUTH_USING_WINDOWS_LOGIN
                                        ,EXT_ATTEMPT_COUNT,SMTP_FRIENDLY_FROM_EMAIL_ID,AUTHENTICATION_PROTOCOL, CLIENT_ID, TENANT_ID, CLIENT_SECRET 
                                        ,LOGIN_URL,REPLY_URL, SCOPE, EWS_SERVER_URL, OAUTH_TOKEN_URL
                                FROM    CONFIG_MAIL";
                        break;
                    case 12:
                        // Returns the default intimation setting for workflow team {0} at stage
                        // {1}; both are unquoted numbers.
                        sSQL = @"SELECT DEF_MAIL_INTIMATE FROM WF_TEAM_STAGE_DET WHERE WF_TEAM_ID = {0} AND STAGE_ID = {1}";
                        break;
                    case 13:
                        // Returns the pending routing entries (STATUS 0) of run {0} sent to stage
                        // {1} for login '{2}' with route sub-type {3}. The comment comes from
                        // MESSAGE_CONTENT_MASTER when ROUTING_COMMENTS_ID finds a row; otherwise
                        // ISNULL falls back to the ROUTING_COMMENTS column.
                        sSQL = @"SELECT WRRH.SENT_BY, WRRH.REASSIGNED_USER, ISNULL(MCM.MESSAGE_CONTENT,WRRH.ROUTING_COMMENTS) ROUTING_COMMENTS  
                                FROM WF_RUN_ROUTING_HISTORY WRRH
                                LEFT JOIN MESSAGE_CONTENT_MASTER MCM ON MCM.MESSAGE_CONTENT_ID=WRRH.ROUTING_COMMENTS_ID
                                WHERE WRRH.RUN_ID = {0} AND WRRH.STATUS = 0 AND WRRH.SENT_TO_STAGE_ID = {1} AND WRRH.SENT_TO = '{2}' AND WRRH.ROUTE_SUB_TYPE = {3}";
                        break;
                    case 14:
                        // Returns the subject and message mapped for one workflow transition. The
                        // five arguments are team {0}, source stage {1}, destination stage {2},
                        // object type {3} and mail type {4}, all unquoted numbers.
                        sSQL = @"SELECT SUBJECT,MESSAGE FROM WF_TEAM_MAIL_MAPPING_DTLS WHERE WF_TEAM_ID={0} AND SOURCE_STAGE_ID={1} 
                                                      AND DESTINATION_STAGE_ID={2} AND OBJECT_TYPE={3} AND WF_MAIL_TYPE = {4} ";
                        break;
                    case 15:
                        // Returns ids of mails sent after '{0}' with a recipient pending 1 or 2,
                        // whose operation requires immediate external mail. {1} is inserted
                        // verbatim at the end of both WHERE clauses, so it must be empty or start
                        // with AND, and it filters both halves alike. UNION ALL keeps duplicates,
                        // and the first half has no DISTINCT. A mail with three pending internal
                        // recipients therefore yields its id three times, plus once more if it
                        // also has pending external ones.
                        sSQL = @"SELECT MB.MAIL_ID FROM MAIL_BOX MB INNER JOIN MAIL_RECIPIENTS MR ON MB.MAIL_ID = MR.MAIL_ID                                 
                                INNER JOIN MAIL_SETTINGS_SYS MSS ON MSS.OPERATION_ID = MB.OPERATION_ID
                                WHERE (MR.EXT_MAIL_PENDING =1 OR MR.EXT_MAIL_PENDING = 2) AND MSS.IMMEDIATE_EXT_MAIL_REQD = 1 AND MB.DATE_SENT > '{0}'
                                {1}
                                UNION ALL
                                SELECT DISTINCT MB.MAIL_ID FROM MAIL_BOX MB INNER JOIN MAIL_RECIPIENTS_EXTERNAL MR ON MB.MAIL_ID = MR.MAIL_ID                                 
                                INNER JOIN MAIL_SETTINGS_SYS MSS ON MSS.OPERATION_ID = MB.OPERATION_ID
                                WHERE (MR.EXT_MAIL_PENDING =1 OR MR.EXT_MAIL_PENDING = 2) AND MSS.IMMEDIATE_EXT_MAIL_REQD = 1 AND MB.DATE_SENT > '{0}'
                                {1}";
                        break;
                    case 16:
                        // Case 15 without the MAIL_SETTINGS_SYS join. It applies the same pending
                        // and date tests and the same verbatim {1} suffix, and returns mails
                        // regardless of their operation's immediate flag, duplicates included.
                        sSQL = @"SELECT MB.MAIL_ID FROM MAIL_BOX MB INNER JOIN MAIL_RECIPIENTS MR ON MB.MAIL_ID = MR.MAIL_ID                                
                                WHERE (MR.EXT_MAIL_PENDING =1 OR MR.EXT_MAIL_PENDING = 2)  AND MB.DATE_SENT > '{0}' 
                                {1}
                                UNION ALL
                                SELECT DISTINCT MB.MAIL_ID FROM MAIL_BOX MB INNER JOIN MAIL_RECIPIENTS_EXTERNAL MR ON MB.MAIL_ID = MR.MAIL_ID                                
                                WHERE (MR.EXT_MAIL_PENDING =1 OR MR.EXT_MAIL_PENDING = 2)  AND MB.DATE_SENT > '{0}'
                                {1}";
                        break;
                    case 17:
                        // Reaches case 2's columns through a mail: mail {0} supplies OPERATION_ID,
                        // which selects the settings row. A mail whose operation has no settings
                        // row returns nothing.
                        sSQL = @"SELECT MSS.OPERATION_NAME,MSS.MODULE_ID,MSS.ENABLE_INT_MAIL,MSS.ENABLE_EXT_MAIL,MSS.IMMEDIATE_EXT_MAIL_REQD 
                                 FROM MAIL_SETTINGS_SYS MSS
                                 INNER JOIN MAIL_BOX MB ON  MB.OPERATION_ID=MSS.OPERATION_ID 
                                 WHERE MB.MAIL_ID= {0}";
                        break;
                    case 18:
                        // Returns the child mails of batch {0}, each with its recipients flattened
                        // into one string. FOR XML PATH('') concatenates ', '+MAIL_TO over rows
                        // ordered by mode, then login, and SUBSTRING from position 3 drops the
                        // leading separator. For example, 'ann' and 'bob' become ', ann, bob' and
                        // then 'ann, bob'. Text beyond 10000 characters after the separator is
                        // cut. BATCH_EXIST is 1 when the batch mail itself exists and NULL
                        // otherwise. BATCH_RECIPIENTS lists the batch mail's own recipients the
                        // same way.
                        sSQL = @"SELECT MB.MAIL_ID,MB.MESSAGE_FILE_ID,MB.MAIL_FROM, MB.SUBJECT,MB.MESSAGE, MB.PRIORITY, MB.OPERATION_ID, MB.OBJECT_TYPE,MB.OBJECT_ID,MB.OBJECT_SUB_ID ,MB.SUB_OPERATION_ID
                                ,SUBSTRING((SELECT (', '+MR.MAIL_TO)  FROM MAIL_RECIPIENTS MR 
                                 WHERE MR.MAIL_ID = MB.MAIL_ID ORDER BY  MR.MAIL_MODE, MR.MAIL_TO FOR XML PATH (''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),3,10000) AS RECIPIENTS
                                ,(SELECT COUNT (1) FROM MAIL_ATTACHMENTS WHERE MAIL_ATTACHMENTS.MAIL_ID = MB.MAIL_ID) AS ATTACHMENT_COUNT
                                ,(SELECT 1 FROM MAIL_BOX WHERE MAIL_BOX.MAIL_ID = MB.BATCH_MAIL_ID) AS BATCH_EXIST,SUBSTRING((SELECT (', '+MR.MAIL_TO)  FROM MAIL_RECIPIENTS MR 
                                 WHERE MR.MAIL_ID = MB.BATCH_MAIL_ID ORDER BY  MR.MAIL_MODE, MR.MAIL_TO FOR XML PATH (''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),3,10000) AS BATCH_RECIPIENTS
                                FROM MAIL_BOX MB WHERE BATCH_MAIL_ID = {0}";
                        break;
                    case 19:
                        // Counts EXT_MAIL_LOG rows whose SEND_DATE falls on day '{0}'. The cast to
                        // DATE ignores the time part, so '{0}' should be a date literal SQL Server
                        // can convert.
                        sSQL = @"SELECT COUNT(1) DAY_COUNT FROM EXT_MAIL_LOG WHERE CAST(SEND_DATE AS DATE) = '{0}'";
                        break;
                    case 20:
                        // Counts log rows between '{0}' and '{1}' with both bounds inclusive. A
                        // send stamped exactly on a shared endpoint is counted by both of two
                        // adjacent windows.
                        sSQL = @"SELECT COUNT(1) HOUR_COUNT FROM EXT_MAIL_LOG WHERE SEND_DATE >= '{0}' AND SEND_DATE <= '{1}'";
                        break;
                    // Returns workflow context for the mails in {0}. The CASE maps
                    // MAIL_BOX.OBJECT_TYPE to WF_RUN's text code; any type other than Documents,
                    // Tasks or DCR gives NULL and joins nothing. WRRH is the run's pending entry,
                    // and WRRH_FROM is the approved entry it came from, matched on FROM_ROUTING_ID
                    // and FROM_ROUTING_SUB_ID. When there is no such entry, the WRRH_FROM columns
                    // are NULL.
                    case 21:
                        // The returned OPERATION_ID is chosen in order. A mail operation of
                        // Reassign gives the literal 11, and a pending entry with OPERATION_ID 9
                        // keeps 9. Anything else takes the source entry's operation, or None when
                        // there is no source. Rows pass only when the mail operation is in the
                        // first list, the source operation (None if absent) is in the second list,
                        // and ROUTE_SUB_TYPE is Main. SOURCE_STAGE_ID becomes -1 when
                        // FROM_STAGE_ID is NULL.
                        sSQL = @"SELECT DISTINCT WR.WF_TEAM_ID, MB.OBJECT_TYPE, MB.OPERATION_ID MAIL_OPERATION_ID, 
                                CASE WHEN MB.OPERATION_ID = " + (int)CEnumerator.Operations.Reassign + " THEN 11 WHEN WRRH.OPERATION_ID = 9 THEN WRRH.OPERATION_ID ELSE ISNULL(WRRH_FROM.OPERATION_ID, " + (int)CEnumerator.Operations.None + ") END OPERATION_ID, " +
                                @"ISNULL(WRRH.FROM_STAGE_ID, -1) SOURCE_STAGE_ID, WRRH.SENT_TO_STAGE_ID DESTINATION_STAGE_ID, WRRH.RESPONSE, MB.PRIORITY
                                ,MB.SUB_OPERATION_ID
                                FROM MAIL_BOX MB
                                INNER JOIN WF_RUN WR ON MB.OBJECT_ID = WR.OBJECT_ID AND(WR.OBJECT_TYPE = CASE WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Documents + " THEN 'DOC' WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Tasks + " THEN 'TSK'  WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.DCR + " THEN 'DCR' END)" +
                            @" INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON WRRH.RUN_ID = WR.RUN_ID AND WRRH.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Pending + @"
                                LEFT JOIN WF_RUN_ROUTING_HISTORY WRRH_FROM ON WRRH.RUN_ID = WRRH_FROM.RUN_ID AND WRRH_FROM.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Approved + @" AND WRRH.FROM_ROUTING_ID = WRRH_FROM.ROUTING_ID AND WRRH.FROM_ROUTING_SUB_ID = WRRH_FROM.ROUTING_SUB_ID
                                WHERE MB.OPERATION_ID IN (" + (int)CEnumerator.Operations.Approve + "," + (int)CEnumerator.Operations.SendBack + "," + (int)CEnumerator.Operations.ReassignApproval + "," + (int)CEnumerator.Operations.ReassignEditor + "," + (int)CEnumerator.Operations.WorkRequestAssignEditor + "," + (int)CEnumerator.Operations.Reassign + "," + (int)CEnumerator.Operations.TeamRemovalApproval + "," + (int)CEnumerator.Operations.VoidApprove + "," + (int)CEnumerator.Operations.VoidSendBack + "," + (int)CEnumerator.Operations.MailNotificationReplyAction + @") 
                                AND ISNULL(WRRH_FROM.OPERATION_ID, " + (int)CEnumerator.Operations.None + ") IN (" + (int)CEnumerator.Operations.Edit + "," + (int)CEnumerator.Operations.Checker + "," + (int)CEnumerator.Operations.None + ",4," + (int)CEnumerator.Operations.Assign + @",9) 
                                AND WRRH.ROUTE_SUB_TYPE = " + (int)CEnumerator.WFRoutingHistorySubType.Main + " AND MB.MAIL_ID IN ({0})";
                        break;
                    case 22:
                        // Uses case 21's joins and filters but returns routing keys. These are the
                        // source ROUTING_ID and ROUTING_SUB_ID of each pending entry, each -1 when
                        // absent, plus the entry's own ROUTING_ID as CUR_ROUTING_ID. If the filter
                        // lists of cases 21 and 22 are changed separately, they pick different
                        // pending entries for the same mail ids.
                        sSQL = @"SELECT DISTINCT MB.OBJECT_ID, ISNULL(WRRH.FROM_ROUTING_ID, -1) ROUTING_ID, ISNULL(WRRH.FROM_ROUTING_SUB_ID, -1) ROUTING_SUB_ID,WRRH.ROUTING_ID CUR_ROUTING_ID
                                FROM MAIL_BOX MB
                                INNER JOIN WF_RUN WR ON MB.OBJECT_ID = WR.OBJECT_ID AND(WR.OBJECT_TYPE = CASE WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Documents + " THEN 'DOC' WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Tasks + " THEN 'TSK'  WHEN MB.OBJECT_TYPE =  " + (int)CEnumerator.Objects.DCR + " THEN 'DCR' END)" +
                            @" INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON WRRH.RUN_ID = WR.RUN_ID AND WRRH.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Pending + @"
                                LEFT JOIN WF_RUN_ROUTING_HISTORY WRRH_FROM ON WRRH.RUN_ID = WRRH_FROM.RUN_ID AND WRRH_FROM.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Approved + @" AND WRRH.FROM_ROUTING_ID = WRRH_FROM.ROUTING_ID AND WRRH.FROM_ROUTING_SUB_ID = WRRH_FROM.ROUTING_SUB_ID
                                WHERE MB.OPERATION_ID in (" + (int)CEnumerator.Operations.Approve + "," + (int)CEnumerator.Operations.SendBack + "," + (int)CEnumerator.Operations.ReassignApproval + "," + (int)CEnumerator.Operations.ReassignEditor + "," + (int)CEnumerator.Operations.WorkRequestAssignEditor + "," + (int)CEnumerator.Operations.Reassign + "," + (int)CEnumerator.Operations.TeamRemovalApproval + "," + (int)CEnumerator.Operations.VoidApprove + "," + (int)CEnumerator.Operations.VoidSendBack + "," + (int)CEnumerator.Operations.MailNotificationReplyAction + @") 
                                    AND ISNULL(WRRH_FROM.OPERATION_ID, " + (int)CEnumerator.Operations.None + ") IN (" + (int)CEnumerator.Operations.Edit + "," + (int)CEnumerator.Operations.Checker + "," + (int)CEnumerator.Operations.None + ",4," + (int)CEnumerator.Operations.Assign + @",9) 
                                    AND WRRH.ROUTE_SUB_TYPE = " + (int)CEnumerator.WFRoutingHistorySubType.Main + " AND MB.MAIL_ID IN ({0})";
                        break;
                    case 23:
                        // Returns the distinct WEEK_YEAR values of calendar {1} that cover the
                        // time logs pointed to by child mails of batch {0}. Only mails with
                        // OBJECT_TYPE TimesheetActivity join. TL_DATE is cast to DATE so its time
                        // is ignored, and a date with no CALENDAR_DETAILS row in that calendar
                        // drops out.
                        sSQL = @"SELECT DISTINCT CD.WEEK_YEAR AS WEEK_NUMBER FROM MAIL_BOX MB 
                                INNER JOIN  TSHT_TIME_LOGS TSHT ON	MB.OBJECT_ID = TSHT.TL_ID 
												                    AND OBJECT_TYPE=" + (int)CEnumerator.Objects.TimesheetActivity + @"
                                INNER JOIN CALENDAR_DETAILS CD ON CD.CALENDAR_DATE =CAST(TSHT.TL_DATE AS DATE)
                                WHERE BATCH_MAIL_ID = {0} AND CD.CALENDAR_ID = {1}";
                        break;
                    case 24:
                        // Uses case 23's joins but sums DURATION instead. With no matching logs,
                        // SUM returns one row holding NULL, not 0.
                        sSQL = @"SELECT SUM(TSHT.DURATION) AS DURATION FROM MAIL_BOX MB 
                                INNER JOIN TSHT_TIME_LOGS TSHT ON MB.OBJECT_ID = TSHT.TL_ID 
                                                AND OBJECT_TYPE=" + (int)CEnumerator.Objects.TimesheetActivity + @"
                                INNER JOIN CALENDAR_DETAILS CD ON CD.CALENDAR_DATE =CAST(TSHT.TL_DATE AS DATE)
                                WHERE BATCH_MAIL_ID = {0} AND CD.CALENDAR_ID = {1}";
                        break;
                    case 25:
                        // Returns the mail server and authentication settings for the origin of
                        // login '{0}', found through USER_MSTR.ORIGIN_ID. The result is empty when
                        // the login is unknown or its origin has no CONFIG_MAIL_ORIGIN row.
                        sSQL = @"SELECT			CMO.SMTP_SERVER_NAME, CMO.SMTP_PORT, CMO.SMTP_SENDER_ID, CMO.EMAIL_PASSWORD, CMO.IS_SMTP_AUTH_ENABLED
				                                , CMO.MAIL_FETCH_SERVER_NAME, CMO.MAIL_SERVER_TYPE, MAIL_FETCH_PORT, CMO.SSL_MODE, CMO.USER_AUTH_REQUIRED, CMO.USE_ORG_MAIL_ID_ONLY 
                                                , CMO.AUTH_USING_WINDOWS_LOGIN,CMO.AUTHENTICATION_PROTOCOL, CMO.CLIENT_ID, CMO.TENANT_ID, CMO.CLIENT_SECRET
                                                , CMO.LOGIN_URL, CMO.REPLY_URL, CMO.SCOPE, CMO.EWS_SERVER_URL, CMO.OAUTH_TOKEN_URL
                                FROM			CONFIG_MAIL_ORIGIN CMO 
                                INNER JOIN		USER_MSTR UM ON UM.ORIGIN_ID = CMO.ORIGIN_ID
                                WHERE			UM.LOGIN_NAME = '{0}'";
                        break;
                    case 26:
                        // Returns header rows for the mail ids in {0} with the sender's USER_NAME.
                        // The LEFT JOIN keeps mails whose MAIL_FROM matches no user, with
                        // USER_NAME NULL.
                        sSQL = @"SELECT MAIL_ID,MAIL_FROM,USER_NAME,SUBJECT,MESSAGE,DATE_SENT,PRIORITY,OBJECT_ID,OBJECT_TYPE,	
                                 OPERATION_ID,MAIL_ORIGIN,BATCH_MAIL_ID ,SUB_OPERATION_ID,MB.MESSAGE_FILE_ID
                                 FROM MAIL_BOX MB 
                                 LEFT JOIN USER_MSTR UM ON UM.LOGIN_NAME= MB.MAIL_FROM 
                                 WHERE MAIL_ID IN ({0})";
                        break;
                    case 27:
                        // Returns internal recipient rows of the mails in {0}, with USER_NAME and
                        // USER_ID (NULL when MAIL_TO is not a login). Rows are sorted by SL_NO
                        // across all listed mails, not grouped per mail.
                        sSQL = @"SELECT MAIL_ID,MAIL_TO,USER_NAME,FOLDER_ID,DATE_READ,MAIL_MODE,MAIL_STATUS,EXT_MAIL_PENDING,DELETED_BY
                                ,EXT_MAIL_STATUS,REMARKS,UM.USER_ID,SL_NO
                                FROM MAIL_RECIPIENTS MR
                                LEFT JOIN USER_MSTR UM ON UM.LOGIN_NAME= MR.MAIL_TO
                                WHERE MAIL_ID IN ({0})  ORDER BY SL_NO ASC";
                        break;
                    case 28:
                        // Returns external recipient rows for the same kind of id list, also in
                        // SL_NO order, so case 27 and this case give both recipient kinds in entry
                        // order.
                        sSQL = @"SELECT MAIL_ID,EXTERNAL_EMAIL_ID,EXT_MAIL_PENDING,MAIL_STATUS,	MAIL_MODE,REMARKS ,SL_NO
                                FROM MAIL_RECIPIENTS_EXTERNAL
                                WHERE MAIL_ID IN ({0})  ORDER BY SL_NO ASC";
                        break;
                    case 29:
                        // Returns inbox rows for login '{0}': mails where it is an internal
                        // recipient and whose OPERATION_ID is in {1}. {1} sits inside IN( ), so it
                        // must not be empty. A batch child appears only when its batch mail no
                        // longer exists, which shows as NULL from the OUTER APPLY. {2} is appended
                        // verbatim, for example ' AND MB.PRIORITY = 2', or left empty.
                        sSQL = @"SELECT DISTINCT MR.MAIL_ID,SUBJECT,MESSAGE,DATE_SENT,PRIORITY,OBJECT_ID,OBJECT_TYPE,HAS_ATTACHMENT,OPERATION_ID,MAIL_FROM,
                                UM.USER_NAME AS MAIL_FROM_USER_NAME,MAIL_STATUS AS READ_UNREAD_STATUS,MB.MESSAGE_FILE_ID,MR.SL_NO
                                FROM MAIL_RECIPIENTS MR 
                                INNER JOIN MAIL_BOX MB ON MR.MAIL_ID = MB.MAIL_ID
                                INNER JOIN USER_MSTR UM ON MB.MAIL_FROM = UM.LOGIN_NAME
                                OUTER APPLY (SELECT BATCH_MB.MAIL_ID FROM MAIL_BOX BATCH_MB WHERE MB.BATCH_MAIL_ID = BATCH_MB.MAIL_ID) BATCH_MB
                                WHERE MR.MAIL_TO = '{0}' AND (MB.BATCH_MAIL_ID IS NULL OR (MB.BATCH_MAIL_ID IS NOT NULL AND BATCH_MB.MAIL_ID IS NULL)) 
                                AND OPERATION_ID IN({1}) {2}";
                        break;
                    case 30:
                        // Counts the rows case 29 would list (without its {2} suffix) whose
                        // MAIL_STATUS is New. WITH (NOLOCK) reads without shared locks, so
                        // uncommitted rows can be counted.
                        sSQL = @"SELECT COUNT(1) COUNT
                                 FROM MAIL_RECIPIENTS MR WITH (NOLOCK) 
                                 INNER JOIN MAIL_BOX MB WITH (NOLOCK) ON MR.MAIL_ID = MB.MAIL_ID
                                 OUTER APPLY (SELECT BATCH_MB.MAIL_ID FROM MAIL_BOX BATCH_MB WITH (NOLOCK) WHERE MB.BATCH_MAIL_ID = BATCH_MB.MAIL_ID) BATCH_MB
                                 WHERE MR.MAIL_TO = '{0}' AND (MB.BATCH_MAIL_ID IS NULL OR (MB.BATCH_MAIL_ID IS NOT NULL AND BATCH_MB.MAIL_ID IS NULL)) 
                                 AND OPERATION_ID IN({1}) AND MR.MAIL_STATUS = " + (int)CEnumerator.MailRecipientStatus.New;
                        break;
                    case 31:
                        // The same count as case 30, tested on NOTIFICATION_STATUS instead of
                        // MAIL_STATUS. A mail whose MAIL_STATUS has left New still counts here
                        // while its NOTIFICATION_STATUS stays New.
                        sSQL = @"SELECT COUNT(1) COUNT
                                 FROM MAIL_RECIPIENTS MR WITH (NOLOCK)
                                 INNER JOIN MAIL_BOX MB WITH (NOLOCK) ON MR.MAIL_ID = MB.MAIL_ID
                                 OUTER APPLY (SELECT BATCH_MB.MAIL_ID FROM MAIL_BOX BATCH_MB WITH (NOLOCK) WHERE MB.BATCH_MAIL_ID = BATCH_MB.MAIL_ID) BATCH_MB
                                 WHERE MR.MAIL_TO = '{0}' AND (MB.BATCH_MAIL_ID IS NULL OR (MB.BATCH_MAIL_ID IS NOT NULL AND BATCH_MB.MAIL_ID IS NULL)) 
                                 AND OPERATION_ID IN({1}) AND MR.NOTIFICATION_STATUS = " + (int)CEnumerator.MailRecipientStatus.New;
                        break;
                    case 32:
                        // Reads the subject prefix from CONFIG_MAIL, with no filter, so one row
                        // per configuration row.
                        sSQL = @"SELECT SUBJECT_PREFIX FROM CONFIG_MAIL";
                        break;
                    // Returns the distinct workflow transitions of the child mails in batch {0}.
                    // CSQLManager.GetObjectTypeCode is called while the string is built, and its
                    // result is quoted into the CASE, so only Documents and Tasks map; other
                    // object types join nothing.
                    case 33:
                        // Unlike case 21, the source entry is inner-joined with the literal STATUS
                        // 1, so a pending entry without such a source is skipped. Mail operations
                        // are limited to 0 to 4 plus WorkRequestResponse. ROW_NUMBER over
                        // WF_TEAM_ID numbers the distinct rows from 1 as PROCESS_ID. The inner ''
                        // MESSAGE column is not returned.
                        sSQL = @"SELECT ROW_NUMBER() OVER (ORDER BY WF_TEAM_ID) PROCESS_ID,  OBJECT_TYPE, WF_TEAM_ID, OPERATION, SOURCE_STAGE_ID, DESTINATION_STAGE_ID, RESPONSE FROM 
                                (
                                SELECT DISTINCT WR.WF_TEAM_ID, MB.OBJECT_TYPE, WRRH_FROM.OPERATION_ID OPERATION, ISNULL(WRRH.FROM_STAGE_ID, -1) SOURCE_STAGE_ID, WRRH.SENT_TO_STAGE_ID DESTINATION_STAGE_ID, WRRH.RESPONSE, '' MESSAGE
                                FROM MAIL_BOX MB 
                                INNER JOIN WF_RUN WR ON MB.OBJECT_ID = WR.OBJECT_ID AND (WR.OBJECT_TYPE = CASE WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Documents + " THEN '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.Documents, CEnumerator.Modules.Wrench) +
                             "' WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Tasks + " THEN '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.Tasks, CEnumerator.Modules.Wrench) + @"' END)
                                INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON WRRH.RUN_ID = WR.RUN_ID AND WRRH.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Pending + @"
                                INNER JOIN WF_RUN_ROUTING_HISTORY WRRH_FROM ON WRRH.RUN_ID = WRRH_FROM.RUN_ID AND WRRH_FROM.STATUS = 1 AND WRRH.FROM_ROUTING_ID = WRRH_FROM.ROUTING_ID AND WRRH.FROM_ROUTING_SUB_ID = WRRH_FROM.ROUTING_SUB_ID 
                                WHERE MB.OPERATION_ID IN (0,1,2,3,4," + (int)CEnumerator.Operations.WorkRequestResponse + ") AND MB.BATCH_MAIL_ID = {0}" +
                                @") Q";
                        break;
                    case 34:
                        // Applies case 33's batch filter and returns, per object, the source
                        // routing id and sub id (-1 when NULL) and the pending entry's target
                        // stage as NEXT_STAGE_ID. Rows are numbered by ROW_NUMBER over OBJECT_ID,
                        // so an object with two pending entries gets two PROCESS_ID values.
                        sSQL = @"SELECT ROW_NUMBER() OVER (ORDER BY OBJECT_ID) PROCESS_ID, OBJECT_ID, ROUTING_ID, ROUTING_SUB_ID, NEXT_STAGE_ID FROM 
                                (
                                SELECT DISTINCT MB.OBJECT_ID, ISNULL(WRRH.FROM_ROUTING_ID, -1) ROUTING_ID, ISNULL(WRRH.FROM_ROUTING_SUB_ID, -1) ROUTING_SUB_ID, WRRH.SENT_TO_STAGE_ID NEXT_STAGE_ID
                                FROM MAIL_BOX MB 
                                INNER JOIN WF_RUN WR ON MB.OBJECT_ID = WR.OBJECT_ID AND (WR.OBJECT_TYPE = CASE WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Documents + " THEN '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.Documents, CEnumerator.Modules.Wrench) +
                             "' WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Tasks + " THEN '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.Tasks, CEnumerator.Modules.Wrench) + @"' END)
                                INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON WRRH.RUN_ID = WR.RUN_ID AND WRRH.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Pending + @"
                                INNER JOIN WF_RUN_ROUTING_HISTORY WRRH_FROM ON WRRH.RUN_ID = WRRH_FROM.RUN_ID AND WRRH_FROM.STATUS = 1 AND WRRH.FROM_ROUTING_ID = WRRH_FROM.ROUTING_ID AND WRRH.FROM_ROUTING_SUB_ID = WRRH_FROM.ROUTING_SUB_ID 
                                WHERE MB.OPERATION_ID IN (0,1,2,3,4," + (int)CEnumerator.Operations.WorkRequestResponse + ") AND MB.BATCH_MAIL_ID = {0}" +
                                @") Q";
                        break;
                    // Returns the external addresses of mail {0}, trimmed of surrounding spaces,
                    // but only if the sender is login {1}, compared case-insensitively through
                    // UPPER. An address drops out when it equals a USER_MSTR.LOGIN_NAME. It also
                    // drops out when it already appears among the sender's EMAIL_ADDRESS_BOOK_MST
                    // entries of sub-type {2}.
                    case 35:
                        // Document mails must also have a DOC_CORRESPONDENCE row for the document
                        // with CORR_SOURCE CCTab, or nothing is returned; mails of other object
                        // types skip that test. Each OUTER APPLY yields 1 or NULL, and
                        // ISNULL(...,0) turns NULL into 0 for the comparisons.
                        sSQL = @"SELECT MAIL_BOX.MAIL_ID,RTRIM(LTRIM(EXTERNAL_EMAIL_ID)) EMAIL_ADDRESS 
                                FROM MAIL_RECIPIENTS_EXTERNAL MAIL_RES
                                INNER JOIN MAIL_BOX ON MAIL_BOX.MAIL_ID = MAIL_RES.MAIL_ID 
                                OUTER APPLY 
                                (
	                                SELECT 1 AS IS_WRENCH_USER FROM USER_MSTR WHERE LOGIN_NAME = MAIL_RES.EXTERNAL_EMAIL_ID
                                )USER_MSTR
                                OUTER APPLY 
                                (
	                                SELECT 1 AS EXIST FROm EMAIL_ADDRESS_BOOK_MST EABM
	                                INNER JOIN USER_MSTR UM ON EABM.OBJECT_ID = UM.LOGIN_ID
	                                WHERE UM.LOGIN_NAME = MAIL_BOX.MAIL_FROM AND RTRIM(LTRIM(EXTERNAL_EMAIL_ID)) = EABM.EMAIL_ADDRESS AND EABM.OBJECT_SUB_TYPE = {2} 
                                )USER_ADDRESS_BOOK
                                OUTER APPLY 
                                (
	                                SELECT 1 AS IS_WRENCH_CORR FROM DOC_CORRESPONDENCE WHERE IDOC_ID = MAIL_BOX.OBJECT_ID AND MAIL_BOX.OBJECT_TYPE = " + (int)CEnumerator.Objects.Documents + " AND CORR_SOURCE = " + (int)CEnumerator.MailSource.CCTab + @"
                                )CORRESPONDENCE
                                WHERE MAIL_BOX.MAIL_ID = {0} AND UPPER(MAIL_BOX.MAIL_FROM) = UPPER('{1}') AND 
                                ISNULL(USER_MSTR.IS_WRENCH_USER, 0) = 0 AND ISNULL(USER_ADDRESS_BOOK.EXIST, 0) = 0 AND (MAIL_BOX.OBJECT_TYPE <> " + (int)CEnumerator.Objects.Documents + " OR (MAIL_BOX.OBJECT_TYPE = " + (int)CEnumerator.Objects.Documents + " AND ISNULL(CORRESPONDENCE.IS_WRENCH_CORR, 0) = 1) )";
                        break;
                    case 36:
                        // Returns the system mail settings for operation {1}, or for every
                        // operation when {1} is -1, because -1 = {1} then holds on each row. Only
                        // {1} appears, so a composite-format call still needs an argument at
                        // position 0, which goes unused.
                        sSQL = @"SELECT OPERATION_ID,OPERATION_NAME,MODULE_ID,
                                        ENABLE_INT_MAIL,
                                        ENABLE_EXT_MAIL,
                                        IMMEDIATE_EXT_MAIL_REQD,
                                        ENABLE_SMS,ENABLE_SUBJECT_PREFIX,
                                        ENABLE_LINK_IN_INT_MAIL,
                                        ENABLE_LINK_IN_EXT_MAIL
                                    FROM MAIL_SETTINGS_SYS M
                                    WHERE (OPERATION_ID = {1} OR -1 = {1})";
                        break;
                    case 37:
                        // Returns user settings joined to their system rows. {0} follows
                        // M.LOGIN_NAME directly, so it must carry the operator as well as the
                        // value, such as = 'user1' or IN ('a','b'). {1} works as in case 36, with
                        // -1 meaning all operations.
                        sSQL = @"SELECT MS.OPERATION_NAME,MS.MODULE_ID,MS.OPERATION_ID,M.ENABLE_INT_MAIL,M.ENABLE_EXT_MAIL,M.ENABLE_SMS 
                                    FROM MAIL_SETTINGS_USR M 
                                            INNER JOIN MAIL_SETTINGS_SYS MS ON M.OPERATION_ID = MS.OPERATION_ID
                                    WHERE M.LOGIN_NAME {0} AND (MS.OPERATION_ID = {1} OR -1 = {1})";
                        break;
                    case 38:
                        // For the ids in {0}, keeps the timesheet-submit mails and returns the
                        // TL_ID and LOGIN_NAME of the time log each one points to. Mails of other
                        // object types or operations are filtered out.
                        sSQL = @"SELECT MB.MAIL_ID, TTL.TL_ID, TTL.LOGIN_NAME
                                FROM MAIL_BOX MB
                                INNER JOIN TSHT_TIME_LOGS TTL ON MB.OBJECT_ID = TTL.TL_ID
                                WHERE MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.TimesheetActivity + @" AND OPERATION_ID = " + (int)CEnumerator.Operations.TimesheetSubmitForApproval + @" AND MB.MAIL_ID IN ({0})";
                        break;
                    case 39:
                        // Returns time log rows for the TL_ID list in {0}, under bracketed aliases
                        // that contain spaces. Logs whose ACTIVITY_ID has no TSHT_ACTIVITY_MASTER
                        // row are dropped by the inner join.
                        sSQL = @"SELECT ACTIVITY_DESCRIPTION [Activity], REMARKS [Description], DBO.FORMATDATE(TTl.TL_DATE,'WOT') [Date], DURATION [Duration], APPROVER_REMARKS [Comments on rejection]
                                FROM TSHT_TIME_LOGS TTL
                                INNER JOIN TSHT_ACTIVITY_MASTER TAM ON TTl.ACTIVITY_ID = TAM.ACTIVITY_ID
                                WHERE TL_ID IN ({0})";
                        break;
                    case 40:
                        // Returns 1 when all child mails of batch {0} carry the same recipient
                        // set, and 0 otherwise. For each recipient row, the correlated FOR XML
                        // subquery rebuilds its mail's whole string as ','+MAIL_TO+MAIL_MODE per
                        // row. For example, 'ann' in mode 0 and 'bob' in mode 1 give ',ann0,bob1'.
                        // More than one distinct string gives 0; a batch with one child, or none,
                        // gives 1.
                        sSQL = @"SELECT CASE WHEN COUNT(DISTINCT  G)>1 THEN  0 ELSE 1 END AS BATCH_RECIPIENTS_MATCH
                                FROM
                                (
		                            SELECT 
		                            (
			                            SELECT ','+ MAIL_TO+CAST(MAIL_MODE  AS NVARCHAR(500))
			                            FROM MAIL_RECIPIENTS WHERE MAIL_ID=M.MAIL_ID FOR XML PATH('')
		                            )
		                            AS G
		                            FROM MAIL_RECIPIENTS M WHERE MAIL_ID IN
                                        (SELECT MAIL_ID 
			                            FROM MAIL_BOX 
			                            WHERE BATCH_MAIL_ID = {0}) 
                                ) A";
                        break;
                    case 41:
                        // Returns every recipient, internal and external, of the mails tied to
                        // object {0} of type {1} and operation {2}. External rows carry
                        // IS_EXTERNAL 1. For an address with no USER_MSTR row, MAIL_USER_ID and
                        // USER_NAME fall back to the address and the user flag is 0. USER_ID is
                        // cast to nvarchar so both kinds fit one column. Rows sort by SL_NO across
                        // all matched mails.
                        sSQL = @"SELECT   MB.MAIL_ID,
                                                        MB.OBJECT_ID,
                                                        MB.OBJECT_TYPE,
                                                        MAIL_USER.MAIL_TO AS MAIL_TO,
	                                                    MAIL_USER.MAIL_MODE,
	                                                    MAIL_USER.IS_EXTERNAL,
                                                        ISNULL(cast(UM.USER_ID as nvarchar),MAIL_USER.MAIL_TO) AS MAIL_USER_ID,
                                                        ISNULL(UM.USER_NAME,MAIL_USER.MAIL_TO) AS USER_NAME,
                                                        CASE WHEN UM .LOGIN_NAME IS NULL THEN 0 ELSE 1 END AS IS_WRENCH_USER 
                                                        ,MAIL_USER.SL_NO
                                                    FROM MAIL_BOX MB 
                                                    INNER JOIN 
                                                    (
	                                                    SELECT MAIL_TO,MAIL_ID,MAIL_MODE,0 IS_EXTERNAL,SL_NO  
                                                        FROM MAIL_RECIPIENTS MR 
                                                        UNION ALL
                                                        SELECT EXTERNAL_EMAIL_ID MAIL_TO,MAIL_ID,MAIL_MODE,1 IS_EXTERNAL,SL_NO  
	                                                    FROM  MAIL_RECIPIENTS_EXTERNAL
	                                                ) MAIL_USER ON MAIL_USER.MAIL_ID =MB.MAIL_ID
                                                    LEFT JOIN USER_MSTR UM ON UM.LOGIN_NAME=MAIL_USER.MAIL_TO 
                                                    WHERE OBJECT_ID={0} AND OBJECT_TYPE={1} AND OPERATION_ID={2} ORDER BY SL_NO ASC ";
                        break;
                    case 42:
                        // Returns the sender of mail {0} with its CAN_SEND_EXT_MAIL flag, and
                        // attaches CONFIG_MAIL's USER_AUTH_REQUIRED through OUTER APPLY. A sender
                        // missing from USER_MSTR gives no row because of the inner join.
                        sSQL = @"SELECT	MB.MAIL_FROM,
		                                                UM.CAN_SEND_EXT_MAIL,
		                                                CM.USER_AUTH_REQUIRED 
                                                FROM MAIL_BOX MB INNER JOIN 
                                                USER_MSTR UM ON MB.MAIL_FROM=UM.LOGIN_NAME 
                                                OUTER APPLY ( SELECT USER_AUTH_REQUIRED FROM CONFIG_MAIL) CM
                                                WHERE MAIL_ID={0}";
                        break;
                    // Builds a grouping key per mail in {0}: OPERATION_ID, '_', SUB_OPERATION_ID
                    // and '__', followed by mode_recipient pairs from both recipient tables. The
                    // pairs are ordered by mode, then address, and joined with commas, and STUFF
                    // removes the leading comma. For example, operation 5, sub-operation 2, 'ann'
                    // in mode 0 and 'bob' in mode 1 give '5_2__0_ann,1_bob'.
                    case 43:
                        // DENSE_RANK over that key gives identical keys the same RNK and numbers
                        // distinct keys 1, 2, 3 without gaps. Under the default
                        // CONCAT_NULL_YIELDS_NULL setting, a NULL SUB_OPERATION_ID makes the whole
                        // key NULL, and all such mails share one rank.
                        sSQL = @"SELECT DENSE_RANK()OVER(ORDER BY MAIL_TO) AS RNK, MAIL_ID,MAIL_TO FROM 
                                            (
                                             SELECT MB.MAIL_ID, CAST(MB.OPERATION_ID AS NVARCHAR(3)) + '_'+ CAST(MB.SUB_OPERATION_ID AS NVARCHAR(3)) + '__'+
                                            STUFF(
		                                            (SELECT  ',' 
		                                            + CAST(MAIL_INFO.MAIL_MODE AS NVARCHAR(2)) +'_'
		                                            +	MAIL_INFO.MAIL_TO 
		                                            FROM (	
			                                            SELECT MAIL_ID, MAIL_TO,MAIL_MODE, 1 MAIL_INTERNAL 
			                                            FROM MAIL_RECIPIENTS
			                                            UNION ALL
			                                            SELECT MAIL_ID, EXTERNAL_EMAIL_ID MAIL_TO,MAIL_MODE,0 MAIL_INTERNAL 
			                                            FROM MAIL_RECIPIENTS_EXTERNAL
			                                            )MAIL_INFO  
			                                            WHERE MAIL_INFO.MAIL_ID = MB.MAIL_ID 
			                                            ORDER BY MAIL_INFO.MAIL_MODE,MAIL_INFO.MAIL_TO 
		                                            FOR XML PATH(''),TYPE
	                                               )
			                                            .value('.','NVARCHAR(MAX)')
                                            ,1,1,'')
                                            AS MAIL_TO 
                                            FROM MAIL_BOX MB WHERE MB.MAIL_ID IN ( {0} )
                                            )A";
                        break;
                    case 44:
                        // Prefixes case 43's key with the mail's WF_TEAM_ID, so team 7 gives
                        // '7_5_2__0_ann,1_bob', and mails group only within one team. This join
                        // maps WF_RUN's codes back to numbers: 'DOC' to 0, 'TSK' to 1 and 'DCR' to
                        // 3. DISTINCT folds rows repeated through several identical WF_RUN
                        // matches.
                        sSQL = @"SELECT DISTINCT DENSE_RANK()OVER(ORDER BY MAIL_TO) AS RNK, MAIL_ID,MAIL_TO FROM 
                                            (
                                                SELECT MB.MAIL_ID,CAST(WR.WF_TEAM_ID AS NVARCHAR(10))+'_'+ CAST(MB.OPERATION_ID AS NVARCHAR(3)) + '_'+ CAST(MB.SUB_OPERATION_ID AS NVARCHAR(3)) + '__'+
                                            STUFF(
		                                            (SELECT  ','
		                                            + CAST(MAIL_INFO.MAIL_MODE AS NVARCHAR(2)) +'_'
		                                            +	MAIL_INFO.MAIL_TO 
		                                            FROM (	
			                                            SELECT MAIL_ID, MAIL_TO,MAIL_MODE, 1 MAIL_INTERNAL 
			                                            FROM MAIL_RECIPIENTS
			                                            UNION ALL
			                                            SELECT MAIL_ID, EXTERNAL_EMAIL_ID MAIL_TO,MAIL_MODE,0 MAIL_INTERNAL 
			                                            FROM MAIL_RECIPIENTS_EXTERNAL
			                                            )MAIL_INFO  
			                                            WHERE MAIL_INFO.MAIL_ID = MB.MAIL_ID 
			                                            ORDER BY MAIL_INFO.MAIL_MODE,MAIL_INFO.MAIL_TO 
		                                            FOR XML PATH(''),TYPE
	                                                )
			                                            .value('.','NVARCHAR(MAX)')
                                            ,1,1,'')
                                            AS MAIL_TO 
                                            FROM        MAIL_BOX MB
		                                    INNER JOIN  WF_RUN WR ON MB.OBJECT_ID=WR.OBJECT_ID
		                                        AND MB.OBJECT_TYPE=CASE WHEN  WR.OBJECT_TYPE='DOC' THEN 0 WHEN  WR.OBJECT_TYPE='TSK' THEN 1 WHEN  WR.OBJECT_TYPE='DCR' THEN 3  END
		                                    WHERE MB.MAIL_ID IN ({0})
                                            )A";
                        break;
                    case 45:
                        // Ranks the mails in {0} by operation, sub-operation and destination
                        // stage. For example, (1,0,4), (1,0,4) and (2,0,4) get RNK 1, 1 and 2.
                        // Unlike case 21, the pending entry must also have ROUTING_ID equal to the
                        // mail's OBJECT_SUB_ID, and MailNotificationReplyAction is not in the
                        // operation list.
                        sSQL = @"SELECT DISTINCT  DENSE_RANK()OVER(ORDER BY MB.OPERATION_ID,MB.SUB_OPERATION_ID,WRRH.SENT_TO_STAGE_ID) AS RNK
                                                        ,MB.MAIL_ID, WR.WF_TEAM_ID, MB.OPERATION_ID MAIL_OPERATION_ID ,MB.SUB_OPERATION_ID
                                                        ,ISNULL(WRRH.FROM_STAGE_ID, -1) SOURCE_STAGE_ID, WRRH.SENT_TO_STAGE_ID DESTINATION_STAGE_ID
                                            FROM        MAIL_BOX MB
                                            INNER JOIN  WF_RUN WR ON MB.OBJECT_ID = WR.OBJECT_ID AND(WR.OBJECT_TYPE = CASE WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Documents + " THEN 'DOC' WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Tasks + " THEN 'TSK'   WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.DCR +
                        @" THEN 'DCR' END)
                                            INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON WRRH.RUN_ID = WR.RUN_ID AND MB.OBJECT_SUB_ID=WRRH.ROUTING_ID AND WRRH.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Pending + @"                                            
                                            LEFT JOIN   WF_RUN_ROUTING_HISTORY WRRH_FROM ON WRRH.RUN_ID = WRRH_FROM.RUN_ID AND WRRH_FROM.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Approved + @" AND WRRH.FROM_ROUTING_ID = WRRH_FROM.ROUTING_ID AND WRRH.FROM_ROUTING_SUB_ID = WRRH_FROM.ROUTING_SUB_ID
                                            WHERE       MB.OPERATION_ID IN (" + (int)CEnumerator.Operations.Approve + "," + (int)CEnumerator.Operations.SendBack + "," + (int)CEnumerator.Operations.ReassignApproval + "," + (int)CEnumerator.Operations.ReassignEditor + "," + (int)CEnumerator.Operations.WorkRequestAssignEditor + "," + (int)CEnumerator.Operations.Reassign + "," + (int)CEnumerator.Operations.TeamRemovalApproval + "," + (int)CEnumerator.Operations.VoidApprove + "," + (int)CEnumerator.Operations.VoidSendBack + @") 
                                                        AND ISNULL(WRRH_FROM.OPERATION_ID, " + (int)CEnumerator.Operations.None + ") IN (" + (int)CEnumerator.Operations.Edit + "," + (int)CEnumerator.Operations.Checker + "," + (int)CEnumerator.Operations.None + ",4," + (int)CEnumerator.Operations.Assign + @",9) 
                                                        AND WRRH.ROUTE_SUB_TYPE = " + (int)CEnumerator.WFRoutingHistorySubType.Main + " AND MB.MAIL_ID IN ({0})";
                        break;
                    case 46:
                        // Returns operation details of the mails in {2}, limited to object type
                        // {0} and operation {1}; the id list is the third argument, not the first.
                        sSQL = @"SELECT  MB.OBJECT_TYPE, MB.OPERATION_ID MAIL_OPERATION_ID, MB.PRIORITY,MB.SUB_OPERATION_ID
                                FROM MAIL_BOX MB
                                WHERE MB.OBJECT_TYPE = {0} AND OPERATION_ID = {1} AND MB.MAIL_ID IN ({2})";
                        break;
                    case 47:
                        // Returns the header row of transaction mail template {0}; case 48 returns
                        // its field lines.
                        sSQL = @"SELECT     TRANS_MAIL_TMPL_ID,CODE,DESCRIPTION,SUBJECT,HEADER_MESSGE,CATEGORY
                              FROM       TRANS_MAIL_TMPL_MSTR TMTM 
                              WHERE      TRANS_MAIL_TMPL_ID = {0}";
                        break;
                    case 48:
                        // Returns the field lines of template {0} in SLNO order, with captions
                        // trimmed of spaces. FIELD_NAME_DESC is an empty string here, while case
                        // 53 fills a column of that name for default templates.
                        sSQL = @"SELECT	 TMD.FIELD_ID,SLNO,LTRIM (RTRIM(TMTFD.FIELD_CAPTION)) FIELD_CAPTION,TMTFD.FIELD_NAME,TMTFD.COLUMN_LENGTH,TMD.ALIGNMENT
                                         ,'' FIELD_NAME_DESC
                            FROM		 TRANS_MAIL_TMPL_DTLS TMD 
                            INNER JOIN	 TRANS_MAIL_TMPL_FIELD_DTLS TMTFD ON TMD.FIELD_ID = TMTFD.FIELD_ID
                            WHERE		 TMD.TRANS_MAIL_TMPL_ID  = {0}  ORDER BY SLNO";
                        break;
                    // Returns mails of object type {0}, each with the sender's USER_NAME and two
                    // comma lists built from both recipient tables: TO_USERS from MAIL_MODE 0 and
                    // CC_USERS from MAIL_MODE 1. STUFF drops the leading comma of each list. {1}
                    // is appended verbatim, so it must be empty or begin with AND.
                    case 49:
                        // READ_UNREAD_STATUS is the MAIL_STATUS of the recipient row for login
                        // '{2}', or NULL when that login is not an internal recipient. The inner
                        // join to USER_MSTR drops mails whose MAIL_FROM matches no user.
                        sSQL = @"SELECT  MB.MAIL_ID,
                                                MB.OBJECT_ID,
                                                MB.OBJECT_TYPE,
                                                SUBJECT,MESSAGE,DATE_SENT,PRIORITY,OBJECT_ID,OBJECT_TYPE,HAS_ATTACHMENT,OPERATION_ID,MAIL_FROM,
                                                UM1.USER_NAME AS MAIL_FROM_USER_NAME,
		                                        MAIL_TO_USERS,	MAIL_CC_USERS,
		                                        TO_USERS,CC_USERS,SUB_OPERATION_ID
                                                ,(SELECT TOP 1 MAIL_STATUS FROM MAIL_RECIPIENTS WHERE MAIL_TO='{2}' AND MAIL_RECIPIENTS.MAIL_ID = MB.MAIL_ID) READ_UNREAD_STATUS,MB.MESSAGE_FILE_ID
		                                        FROM MAIL_BOX MB 		
		                                        OUTER APPLY 
		                                        ( SELECT  STUFF((select ','+MAIL_TO from 
		
			                                        (
				                                        SELECT mail_id,MAIL_MODE,MAIL_TO FROM MAIL_RECIPIENTS
				                                        UNION ALL
				                                        SELECT mail_id,MAIL_MODE,EXTERNAL_EMAIL_ID  FROM MAIL_RECIPIENTS_EXTERNAL				
			                                        )
			                                        MR  where mail_id=mb.mail_id AND MAIL_MODE=0
			                                        FOR XML PATH(''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'')AS TO_USERS
                                                )T
		                                        OUTER APPLY 
		                                        ( SELECT  STUFF((select ','+MAIL_TO from 
		                                        (
				                                        SELECT mail_id,MAIL_MODE,MAIL_TO FROM MAIL_RECIPIENTS
				                                        UNION ALL
				                                        SELECT mail_id,MAIL_MODE,EXTERNAL_EMAIL_ID  FROM MAIL_RECIPIENTS_EXTERNAL				
			                                        )
			                                        MR   where mail_id=mb.mail_id AND MAIL_MODE=1 
			                                        FOR XML PATH(''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'')AS CC_USERS
                                                )C
		                                        INNER JOIN USER_MSTR UM1 ON MB.MAIL_FROM = UM1.LOGIN_NAME
                                                    WHERE  OBJECT_TYPE={0} {1}";
                        break;
                    case 50:
                        // Case 49 narrowed to one object: {0} is the object type, {1} the object
                        // id and {2} the verbatim suffix. This moves the reader login to '{3}'.
                        sSQL = @"SELECT  MB.MAIL_ID,
                                                MB.OBJECT_ID,
                                                MB.OBJECT_TYPE,
                                                SUBJECT,MESSAGE,DATE_SENT,PRIORITY,OBJECT_ID,OBJECT_TYPE,HAS_ATTACHMENT,OPERATION_ID,MAIL_FROM,
                                                UM1.USER_NAME AS MAIL_FROM_USER_NAME,
		                                        MAIL_TO_USERS,	MAIL_CC_USERS,
		                                        TO_USERS,CC_USERS,SUB_OPERATION_ID
                                                ,(SELECT TOP 1 MAIL_STATUS FROM MAIL_RECIPIENTS WHERE MAIL_TO='{3}' AND MAIL_RECIPIENTS.MAIL_ID = MB.MAIL_ID) READ_UNREAD_STATUS,MB.MESSAGE_FILE_ID
		                                        FROM MAIL_BOX MB 		
		                                        OUTER APPLY 
		                                        ( SELECT  STUFF((select ','+MAIL_TO from 
		
			                                        (
				                                        SELECT mail_id,MAIL_MODE,MAIL_TO FROM MAIL_RECIPIENTS
				                                        UNION ALL
				                                        SELECT mail_id,MAIL_MODE,EXTERNAL_EMAIL_ID  FROM MAIL_RECIPIENTS_EXTERNAL				
			                                        )
			                                        MR  where mail_id=mb.mail_id AND MAIL_MODE=0
			                                        FOR XML PATH(''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'')AS TO_USERS
                                                )T
		                                        OUTER APPLY 
		                                        ( SELECT  STUFF((select ','+MAIL_TO from 
		                                        (
				                                        SELECT mail_id,MAIL_MODE,MAIL_TO FROM MAIL_RECIPIENTS
				                                        UNION ALL
				                                        SELECT mail_id,MAIL_MODE,EXTERNAL_EMAIL_ID  FROM MAIL_RECIPIENTS_EXTERNAL				
			                                        )
			                                        MR   where mail_id=mb.mail_id AND MAIL_MODE=1 
			                                        FOR XML PATH(''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'')AS CC_USERS
                                                )C
		                                        INNER JOIN USER_MSTR UM1 ON MB.MAIL_FROM = UM1.LOGIN_NAME
                                                        WHERE  OBJECT_TYPE={0} AND MB.OBJECT_ID= {1} {2}";
                        break;
                    case 51:
                        // Returns the newest fetch log id for unique mail id {0} that has a
                        // FETCHED_ON value and is still InProgress. TOP 1 with FETCHED_ON DESC
                        // picks the latest of several such rows.
                        sSQL = @"SELECT		TOP 1 MAIL_FETCH_LOG_ID 
                                FROM		MAIL_FETCH_LOG 
                                WHERE		UNIQUE_MAIL_ID = {0} AND FETCHED_ON IS NOT NULL AND PROCESS_STATUS = " + (int)CEnumerator.ProcessStatus.InProgress + @"
                                ORDER BY	FETCHED_ON DESC";
                        break;
                    case 52:
                        // Returns the header of default mail template {0}: operation,
                        // sub-operation, subject and content type.
                        sSQL = @"SELECT     TEMPLATE_DEFAULT_ID,OPERATION_ID,SUB_OPERATION_ID,SUBJECT,CONTENT_TYPE
                              FROM       MAIL_TEMPLATE_DEFAULT MTD 
                              WHERE      TEMPLATE_DEFAULT_ID = {0}";
                        break;
                    case 53:
                        // Returns the property lines of default template {0}, ordered by SL_NO.
                        // FIELD_NAME_DESC prefixes the field with TABLE_ALIAS when one is set, so
                        // alias 'MB' and field 'SUBJECT' give 'MB.SUBJECT', while a NULL alias
                        // leaves 'SUBJECT'. COLUMN_LENGTH is the constant 100. Lines whose
                        // property has no OBJECT_PROPERTIES row are dropped.
                        sSQL = @"SELECT	 OP.PROPERTY_ID AS FIELD_ID,MTDD.SL_NO ASSLNO,LTRIM (RTRIM(MTDP.DESCRIPTION)) FIELD_CAPTION,OP.FIELD_NAME, 100 AS COLUMN_LENGTH,MTDD.ALIGNMENT
                                        ,CASE WHEN MTDP.TABLE_ALIAS IS NULL THEN OP.FIELD_NAME ELSE MTDP.TABLE_ALIAS + '.' + OP.FIELD_NAME END AS FIELD_NAME_DESC
                                        ,MTDD.USE_ONLY_WHEN_DATA_EXIST
                            FROM		 MAIL_TEMPLATE_DEFAULT_DTL MTDD
                            INNER JOIN	 MAIL_TEMPLATE_DEFAULT_PROPERTIES MTDP ON MTDP.DEFAULT_PROPERTY_ID = MTDD.DEFAULT_PROPERTY_ID
                            INNER JOIN   OBJECT_PROPERTIES OP ON OP.PROPERTY_ID=MTDP.PROPERTY_ID
                            WHERE		 MTDD.TEMPLATE_DEFAULT_ID  = {0}  ORDER BY MTDD.SL_NO";
                        break;
                    case 54:
                        // Returns the highest UNIQUE_MAIL_ID recorded for object {0} of type {1}.
                        // With no rows, MAX returns a single NULL row rather than an empty result.
                        sSQL = @"SELECT MAX(UNIQUE_MAIL_ID) UNIQUE_MAIL_ID FROM FETCH_MAIL_UNIQUE_IDS WHERE OBJECT_ID={0} AND OBJECT_TYPE = {1}";
                        break;
                    case 55:
                        // Returns the next FETCH_MAIL_UNIQUE_ID as the current maximum plus one;
                        // ISNULL makes an empty table start at 1. The value is only read, not
                        // reserved, so two reads before an insert return the same number.
                        sSQL = @"SELECT ISNULL(MAX(FETCH_MAIL_UNIQUE_ID),0) + 1 FETCH_MAIL_UNIQUE_ID FROM FETCH_MAIL_UNIQUE_IDS";
                        break;
                    case 56:
                        sSQL = @"SELECT MAIL_FOLDER_ID FROM  OBJECT_MAIL_FOLDER WHERE OBJECT_ID = {0} AND OBJECT_TYPE = {1} AND FOLDER_NAME = '{2}'";
                        break;
                    // Builds the grouping key for work-request workflow mails in {0}: team,
                    // operation, sub-operation and the pending entry's SENT_TO_STAGE_ID, then '__'
                    // and the recipient list as in case 43. For example, '7_5_2_4__0_ann'.
                    // DENSE_RANK over the key numbers the groups from 1.
                    case 57:
                        // A mail qualifies only if all of these hold: its operation is Approve or
                        // SendBack, its SUB_OPERATION_ID is WorkRequest or a listed
                        // WorkRequestStatus value, its pending entry's ROUTING_ID equals
                        // OBJECT_SUB_ID, and its source operation is Edit or Checker. None is not
                        // in that last list, so an entry without an approved source is excluded
                        // even though WRRH_FROM is left-joined.
                        sSQL = @"SELECT DISTINCT DENSE_RANK()OVER(ORDER BY MAIL_TO) AS RNK, MAIL_ID,MAIL_TO FROM 
                                            (
                                                SELECT MB.MAIL_ID,CAST(WR.WF_TEAM_ID AS NVARCHAR(10))+'_'+ CAST(MB.OPERATION_ID AS NVARCHAR(3)) 
                                                        + '_'+ CAST(MB.SUB_OPERATION_ID AS NVARCHAR(3)) + '_' + CAST(WRRH.SENT_TO_STAGE_ID AS NVARCHAR(3)) + '__'+
                                            STUFF(
		                                            (SELECT  ','
		                                            + CAST(MAIL_INFO.MAIL_MODE AS NVARCHAR(2)) +'_'
		                                            +	MAIL_INFO.MAIL_TO 
		                                            FROM (	
			                                            SELECT MAIL_ID, MAIL_TO,MAIL_MODE, 1 MAIL_INTERNAL 
			                                            FROM MAIL_RECIPIENTS
			                                            UNION ALL
			                                            SELECT MAIL_ID, EXTERNAL_EMAIL_ID MAIL_TO,MAIL_MODE,0 MAIL_INTERNAL 
			                                            FROM MAIL_RECIPIENTS_EXTERNAL
			                                            )MAIL_INFO  
			                                            WHERE MAIL_INFO.MAIL_ID = MB.MAIL_ID 
			                                            ORDER BY MAIL_INFO.MAIL_MODE,MAIL_INFO.MAIL_TO 
		                                            FOR XML PATH(''),TYPE
	                                                )
			                                            .value('.','NVARCHAR(MAX)')
                                            ,1,1,'')
                                            AS MAIL_TO 
                                            FROM        MAIL_BOX MB
		                                    INNER JOIN  WF_RUN WR ON MB.OBJECT_ID=WR.OBJECT_ID
		                                        AND MB.OBJECT_TYPE=CASE WHEN  WR.OBJECT_TYPE='DOC' THEN 0 WHEN  WR.OBJECT_TYPE='TSK' THEN 1 WHEN  WR.OBJECT_TYPE='DCR' THEN 3  END
		                                    INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON WRRH.RUN_ID = WR.RUN_ID AND WRRH.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Pending + @"
                                                AND WRRH.ROUTING_ID=MB.OBJECT_SUB_ID
                                            LEFT JOIN WF_RUN_ROUTING_HISTORY WRRH_FROM ON WRRH.RUN_ID = WRRH_FROM.RUN_ID AND WRRH_FROM.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Approved + @" 
                                                AND WRRH.FROM_ROUTING_ID = WRRH_FROM.ROUTING_ID AND WRRH.FROM_ROUTING_SUB_ID = WRRH_FROM.ROUTING_SUB_ID
                                            WHERE MB.OPERATION_ID IN (" + (int)CEnumerator.Operations.Approve + "," + (int)CEnumerator.Operations.SendBack + @") 
                                            AND MB.SUB_OPERATION_ID IN (" + (int)CEnumerator.Operations.WorkRequest + "," + (int)CEnumerator.WorkRequestStatus.Process + "," + (int)CEnumerator.WorkRequestStatus.Discuss + "," + (int)CEnumerator.WorkRequestStatus.Ready + "," + (int)CEnumerator.WorkRequestStatus.Editing + "," + (int)CEnumerator.WorkRequestStatus.Response + "," + (int)CEnumerator.WorkRequestStatus.Completed + @") 
                                            AND ISNULL(WRRH_FROM.OPERATION_ID, " + (int)CEnumerator.Operations.None + ") IN (" + (int)CEnumerator.Operations.Edit + "," + (int)CEnumerator.Operations.Checker + @") 
                                            AND WRRH.ROUTE_SUB_TYPE = " + (int)CEnumerator.WFRoutingHistorySubType.Main + " AND MB.MAIL_ID IN ({0})" +
                                            @")A";
                        break;
                    case 58:
                        // Returns case 21's workflow columns under case 57's filter. It uses the
                        // same OPERATION_ID choice: literal 11 for Reassign, 9 kept, otherwise the
                        // source operation or None. Only Approve or SendBack mails with
                        // work-request sub-operations and a pending entry matched to OBJECT_SUB_ID
                        // are returned.
                        sSQL = @"SELECT DISTINCT WR.WF_TEAM_ID, MB.OBJECT_TYPE, MB.OPERATION_ID MAIL_OPERATION_ID, 
                                CASE WHEN MB.OPERATION_ID = " + (int)CEnumerator.Operations.Reassign + " THEN 11 WHEN WRRH.OPERATION_ID = 9 THEN WRRH.OPERATION_ID ELSE ISNULL(WRRH_FROM.OPERATION_ID, " + (int)CEnumerator.Operations.None + ") END OPERATION_ID, " +
                                @"ISNULL(WRRH.FROM_STAGE_ID, -1) SOURCE_STAGE_ID, WRRH.SENT_TO_STAGE_ID DESTINATION_STAGE_ID, WRRH.RESPONSE, MB.PRIORITY
                                ,MB.SUB_OPERATION_ID
                                FROM MAIL_BOX MB
                                INNER JOIN WF_RUN WR ON MB.OBJECT_ID = WR.OBJECT_ID AND(WR.OBJECT_TYPE = CASE WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Documents + " THEN 'DOC' WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Tasks + " THEN 'TSK' WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.DCR + " THEN 'DCR' END)" +
                            @" INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON WRRH.RUN_ID = WR.RUN_ID AND WRRH.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Pending + @"
                                    AND WRRH.ROUTING_ID=MB.OBJECT_SUB_ID
                                LEFT JOIN WF_RUN_ROUTING_HISTORY WRRH_FROM ON WRRH.RUN_ID = WRRH_FROM.RUN_ID AND WRRH_FROM.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Approved + @" AND WRRH.FROM_ROUTING_ID = WRRH_FROM.ROUTING_ID AND WRRH.FROM_ROUTING_SUB_ID = WRRH_FROM.ROUTING_SUB_ID
                                WHERE MB.OPERATION_ID IN (" + (int)CEnumerator.Operations.Approve + "," + (int)CEnumerator.Operations.SendBack + @") 
                                      AND MB.SUB_OPERATION_ID  IN (" + (int)CEnumerator.Operations.WorkRequest + "," + (int)CEnumerator.WorkRequestStatus.Process + "," + (int)CEnumerator.WorkRequestStatus.Discuss + "," + (int)CEnumerator.WorkRequestStatus.Ready + "," + (int)CEnumerator.WorkRequestStatus.Editing + "," + (int)CEnumerator.WorkRequestStatus.Response + "," + (int)CEnumerator.WorkRequestStatus.Completed + @")   
                                    AND ISNULL(WRRH_FROM.OPERATION_ID, " + (int)CEnumerator.Operations.None + ") IN (" + (int)CEnumerator.Operations.Edit + "," + (int)CEnumerator.Operations.Checker + @") 
                                    AND WRRH.ROUTE_SUB_TYPE = " + (int)CEnumerator.WFRoutingHistorySubType.Main + " AND MB.MAIL_ID IN ({0})";
                        break;
                    case 59:
                        // Returns routing keys as in case 22 for the mails case 58 selects: source
                        // ROUTING_ID and ROUTING_SUB_ID (-1 when absent) and the pending entry's
                        // own ROUTING_ID.
                        sSQL = @"SELECT DISTINCT MB.OBJECT_ID, ISNULL(WRRH.FROM_ROUTING_ID, -1) ROUTING_ID, ISNULL(WRRH.FROM_ROUTING_SUB_ID, -1) ROUTING_SUB_ID,WRRH.ROUTING_ID CUR_ROUTING_ID
                                FROM MAIL_BOX MB
                                INNER JOIN WF_RUN WR ON MB.OBJECT_ID = WR.OBJECT_ID AND(WR.OBJECT_TYPE = CASE WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Documents + " THEN 'DOC' WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Tasks + " THEN 'TSK'  WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.DCR + " THEN 'DCR' END)" +
                            @" INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON WRRH.RUN_ID = WR.RUN_ID AND WRRH.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Pending + @"
                                    AND WRRH.ROUTING_ID=MB.OBJECT_SUB_ID      
                                LEFT JOIN WF_RUN_ROUTING_HISTORY WRRH_FROM ON WRRH.RUN_ID = WRRH_FROM.RUN_ID AND WRRH_FROM.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Approved + @" AND WRRH.FROM_ROUTING_ID = WRRH_FROM.ROUTING_ID AND WRRH.FROM_ROUTING_SUB_ID = WRRH_FROM.ROUTING_SUB_ID
                                WHERE MB.OPERATION_ID IN (" + (int)CEnumerator.Operations.Approve + "," + (int)CEnumerator.Operations.SendBack + @") 
                                      AND MB.SUB_OPERATION_ID IN (" + (int)CEnumerator.Operations.WorkRequest + "," + (int)CEnumerator.WorkRequestStatus.Process + "," + (int)CEnumerator.WorkRequestStatus.Discuss + "," + (int)CEnumerator.WorkRequestStatus.Ready + "," + (int)CEnumerator.WorkRequestStatus.Editing + "," + (int)CEnumerator.WorkRequestStatus.Response + "," + (int)CEnumerator.WorkRequestStatus.Completed + @") 
                                    AND ISNULL(WRRH_FROM.OPERATION_ID, " + (int)CEnumerator.Operations.None + ") IN (" + (int)CEnumerator.Operations.Edit + "," + (int)CEnumerator.Operations.Checker + @") 
                                    AND WRRH.ROUTE_SUB_TYPE = " + (int)CEnumerator.WFRoutingHistorySubType.Main + " AND MB.MAIL_ID IN ({0})";
                        break;
                    case 60:
                        // Returns only the distinct mail ids in {0} that pass the work-request
                        // filter of cases 57 to 59. The pending entry is not matched to
                        // OBJECT_SUB_ID here, so any pending Main entry of the run can qualify the
                        // mail.
                        sSQL = @"SELECT DISTINCT MB.MAIL_ID
                                            FROM        MAIL_BOX MB
		                                    INNER JOIN  WF_RUN WR ON MB.OBJECT_ID=WR.OBJECT_ID
		                                        AND MB.OBJECT_TYPE=CASE WHEN  WR.OBJECT_TYPE='DOC' THEN 0 WHEN  WR.OBJECT_TYPE='TSK' THEN 1 WHEN  WR.OBJECT_TYPE='DCR' THEN 3   END
		                                    INNER JOIN  WF_RUN_ROUTING_HISTORY WRRH ON WRRH.RUN_ID = WR.RUN_ID AND WRRH.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Pending + @"
                                            LEFT JOIN   WF_RUN_ROUTING_HISTORY WRRH_FROM ON WRRH.RUN_ID = WRRH_FROM.RUN_ID AND WRRH_FROM.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Approved + @" AND WRRH.FROM_ROUTING_ID = WRRH_FROM.ROUTING_ID AND WRRH.FROM_ROUTING_SUB_ID = WRRH_FROM.ROUTING_SUB_ID
                                            WHERE MB.OPERATION_ID IN (" + (int)CEnumerator.Operations.Approve + "," + (int)CEnumerator.Operations.SendBack + @") 
                                            AND MB.SUB_OPERATION_ID  IN (" + (int)CEnumerator.Operations.WorkRequest + "," + (int)CEnumerator.WorkRequestStatus.Process + "," + (int)CEnumerator.WorkRequestStatus.Discuss + "," + (int)CEnumerator.WorkRequestStatus.Ready + "," + (int)CEnumerator.WorkRequestStatus.Editing + "," + (int)CEnumerator.WorkRequestStatus.Response + "," + (int)CEnumerator.WorkRequestStatus.Completed + @") 
                                            AND ISNULL(WRRH_FROM.OPERATION_ID, " + (int)CEnumerator.Operations.None + ") IN (" + (int)CEnumerator.Operations.Edit + "," + (int)CEnumerator.Operations.Checker + @") 
                                            AND WRRH.ROUTE_SUB_TYPE = " + (int)CEnumerator.WFRoutingHistorySubType.Main + " AND MB.MAIL_ID IN ({0})" +
                                            @"
                                            ";
                        break;
                    case 61:
                        // Returns the receiver comments of routing entries whose ROUTING_ID is in
                        // {0} and that were sent to login '{1}'. MESSAGE_CONTENT is NULL where
                        // RECEIVERS_COMMENTS_ID has no master row.
                        sSQL = @"
                                    SELECT MCM.MESSAGE_CONTENT,WRRH.ROUTING_SUB_ID,WRRH.ROUTING_ID 
                                    FROM WF_RUN_ROUTING_HISTORY WRRH
                                    LEFT JOIN MESSAGE_CONTENT_MASTER MCM ON MCM.MESSAGE_CONTENT_ID=WRRH.RECEIVERS_COMMENTS_ID
                                    WHERE ROUTING_ID IN ({0}) AND SENT_TO='{1}' ";
                        break;
                    case 62:
                        // Returns, for each workflow mail in {0}, a comma list of its To
                        // recipients' USER_NAME, under case 21's joins and filters with the
                        // literal 5 added to the source-operation list. Recipients come only from
                        // MAIL_RECIPIENTS, inner-joined to USER_MSTR, so external addresses and
                        // unknown logins never appear. A mail with none gives TO_USERS NULL.
                        sSQL = @"SELECT T.TO_USERS
                                FROM MAIL_BOX MB
                                INNER JOIN WF_RUN WR ON MB.OBJECT_ID = WR.OBJECT_ID AND(WR.OBJECT_TYPE = CASE WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Documents + " THEN 'DOC' WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.Tasks + " THEN 'TSK' WHEN MB.OBJECT_TYPE = " + (int)CEnumerator.Objects.DCR + " THEN 'DCR' END)" +
                            @" INNER JOIN WF_RUN_ROUTING_HISTORY WRRH ON WRRH.RUN_ID = WR.RUN_ID AND WRRH.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Pending + @"
                                LEFT JOIN WF_RUN_ROUTING_HISTORY WRRH_FROM ON WRRH.RUN_ID = WRRH_FROM.RUN_ID AND WRRH_FROM.STATUS = " + (int)CEnumerator.WFRoutingHistoryStatus.Approved + @" AND WRRH.FROM_ROUTING_ID = WRRH_FROM.ROUTING_ID AND WRRH.FROM_ROUTING_SUB_ID = WRRH_FROM.ROUTING_SUB_ID
                                OUTER APPLY 
		                        ( SELECT  STUFF((select ','+ USER_NAME from 
			                        (
				                        SELECT mail_id,MAIL_MODE,MAIL_TO,UM.USER_NAME FROM MAIL_RECIPIENTS	
			                            INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = MAIL_TO
			                        )
			                        MR  where mail_id=mb.mail_id AND MAIL_MODE=0
			                        FOR XML PATH(''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),1,1,'')AS TO_USERS
                                )T
                                WHERE MB.OPERATION_ID IN (" + (int)CEnumerator.Operations.Approve + "," + (int)CEnumerator.Operations.SendBack + "," + (int)CEnumerator.Operations.ReassignApproval + "," + (int)CEnumerator.Operations.ReassignEditor + "," + (int)CEnumerator.Operations.WorkRequestAssignEditor + "," + (int)CEnumerator.Operations.Reassign + "," + (int)CEnumerator.Operations.TeamRemovalApproval + "," + (int)CEnumerator.Operations.VoidApprove + "," + (int)CEnumerator.Operations.VoidSendBack + @") 
                                AND ISNULL(WRRH_FROM.OPERATION_ID, " + (int)CEnumerator.Operations.None + ") IN (" + (int)CEnumerator.Operations.Edit + "," + (int)CEnumerator.Operations.Checker + "," + (int)CEnumerator.Operations.None + ",4," + (int)CEnumerator.Operations.Assign + @",9,5) 
                                AND WRRH.ROUTE_SUB_TYPE = " + (int)CEnumerator.WFRoutingHistorySubType.Main + " AND MB.MAIL_ID IN ({0})";
                        break;
                    // Returns one row per snag id in {0}. {1} is spliced in right after the SL_NO
                    // column, so it must be empty or a column list that starts with a comma. That
                    // list can refer to SH, DCM, CM.COMMENTS and the DRV columns. The lines
                    // beginning with -- are SQL comments and add nothing.
                    case 63:
                        // DENSE_RANK over SNAG_ID numbers the snags 1..n in id order, so ids 40,
                        // 12 and 27 get SL_NO 3, 1 and 2. CM holds the newest SNAG_PROCESS_LOG
                        // comment by LOG_DATE, or NULL. DRV turns SNAG_STATUS 1-6 and
                        // RECTIFICATION_STATUS 1-3 into text; other values give NULL. DRV also
                        // adds empty link columns.
                        sSQL = @"SELECT     DISTINCT SH.SNAG_ID OBJECT_ID 
                                            ,DENSE_RANK() OVER(ORDER BY  SH.SNAG_ID) SL_NO 
                                            {1}
                                            --SH.SNAG_REF_NO [Snag Number],SH.SNAG_DESCRIPTION [Description],CATEGORY_CODE [Defect Category]
                                            --,case when SNAG_STATUS=1 then 'Created' when SNAG_STATUS=2 then 'Open'  when SNAG_STATUS=3 then 'Work In Progress'
                                            -- when SNAG_STATUS=4 then 'Completed' when SNAG_STATUS=5 then 'Closed' when SNAG_STATUS=6 then 'Cancelled' end as [Status]
                                            --,case when SH.RECTIFICATION_STATUS=1 then 'Rectification not required' when SH.RECTIFICATION_STATUS=2 then 'Rectification not possible' when SH.RECTIFICATION_STATUS=3 then 'Rectified' end as [Rectification status]
                                            --,SH.RECTIFICATION_REMARKS [Rectification remarks],SH.TARGET_DATE [Target Date],COMMENTS [Comments]
                                FROM        SNAG_HDR SH 
                                LEFT JOIN   DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID=SH.DEFECT_CATEGORY_ID
                                OUTER APPLY ( 
											  SELECT TOP 1 COMMENTS FROM SNAG_PROCESS_LOG SPL WHERE SPL.SNAG_ID=SH.SNAG_ID ORDER BY LOG_DATE DESC
											)CM
                                OUTER APPLY (
                                                SELECT '' EXTERNAL_WEB_LINK,'' INTERNAL_WEB_LINK
                                                 ,CASE WHEN SH.SNAG_STATUS=1 THEN 'Created'   WHEN SH.SNAG_STATUS=2 then 'Open'   WHEN SH.SNAG_STATUS=3 THEN 'Work In Progress'
                                                       WHEN SH.SNAG_STATUS=4 THEN 'Completed' WHEN SH.SNAG_STATUS=5 THEN 'Closed' WHEN SH.SNAG_STATUS=6 THEN 'Cancelled' END AS SNAG_STATUS
                                                ,CASE WHEN SH.RECTIFICATION_STATUS=1 THEN 'Rectification not required' WHEN SH.RECTIFICATION_STATUS=2 THEN 'Rectification not possible' 
                                                      WHEN SH.RECTIFICATION_STATUS=3 THEN 'Rectified' END AS RECTIFICATION_STATUS
                                            )DRV
                                WHERE       SH.SNAG_ID IN ({0})";
                        break;
                    case 64:
                        // Applies the same pattern to ISSUE_HDR: ids in {0}, extra columns in {1}
                        // after SL_NO, and the latest ISSUE_PROCESS_LOG comment. ISSUE_STATUS and
                        // RECTIFICATION_STATUS become the same texts as in case 63.
                        sSQL = @"SELECT     DISTINCT IH.ISSUE_ID OBJECT_ID 
                                            ,DENSE_RANK() OVER(ORDER BY  IH.ISSUE_ID) SL_NO 
                                            {1}
                                FROM        ISSUE_HDR IH 
                                LEFT JOIN   DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID=IH.DEFECT_CATEGORY_ID
                                OUTER APPLY ( 
											  SELECT TOP 1 COMMENTS FROM ISSUE_PROCESS_LOG SPL WHERE SPL.ISSUE_ID=IH.ISSUE_ID ORDER BY LOG_DATE DESC
											)CM
								OUTER APPLY (
                                                SELECT '' EXTERNAL_WEB_LINK,'' INTERNAL_WEB_LINK
											,case when ISSUE_STATUS=1 then 'Created' when ISSUE_STATUS=2 then 'Open'  when ISSUE_STATUS=3 then 'Work In Progress'
												when ISSUE_STATUS=4 then 'Completed' when ISSUE_STATUS=5 then 'Closed' when ISSUE_STATUS=6 then 'Cancelled' end 
												as ISSUE_STATUS
												,case when IH.RECTIFICATION_STATUS=1 then 'Rectification not required' when IH.RECTIFICATION_STATUS=2 then 'Rectification not possible' when IH.RECTIFICATION_STATUS=3 then 'Rectified' end 
												as RECTIFICATION_STATUS
                                            )DRV
                                WHERE       IH.ISSUE_ID IN ({0})";
                        break;
                    case 65:
                        // Applies the same pattern to NCR_HDR, reading the latest NCR_PROCESS_LOG
                        // comment and returning NCR_STATUS and RECTIFICATION_STATUS as text.
                        sSQL = @"SELECT     DISTINCT NH.NCR_ID OBJECT_ID 
                                            ,DENSE_RANK() OVER(ORDER BY  NH.NCR_ID) SL_NO 
                                            {1}
                                FROM        NCR_HDR NH 
                                LEFT JOIN   DEFECT_CATEGORY_MASTER DCM ON DCM.DEFECT_CATEGORY_ID=NH.DEFECT_CATEGORY_ID
                                OUTER APPLY ( 
											  SELECT TOP 1 COMMENTS FROM NCR_PROCESS_LOG SPL WHERE SPL.NCR_ID=NH.NCR_ID ORDER BY LOG_DATE DESC
											)CM
                                OUTER APPLY (
                                                SELECT '' EXTERNAL_WEB_LINK,'' INTERNAL_WEB_LINK
											,case when NCR_STATUS=1 then 'Created' when NCR_STATUS=2 then 'Open'  when NCR_STATUS=3 then 'Work In Progress'
                                             when NCR_STATUS=4 then 'Completed' when NCR_STATUS=5 then 'Closed' when NCR_STATUS=6 then 'Cancelled' end as NCR_STATUS
                                            ,case when NH.RECTIFICATION_STATUS=1 then 'Rectification not required' when NH.RECTIFICATION_STATUS=2 then 'Rectification not possible' 
                                                when NH.RECTIFICATION_STATUS=3 then 'Rectified' end as RECTIFICATION_STATUS
                                            	
                                            )DRV
                                WHERE       NH.NCR_ID IN ({0})";
                        break;
                    case 1001:
                        // Applies the whole SET list given as {0}, such as NEXT_MAIL_ID = 42, to
                        // CONFIG_MAIL. There is no WHERE clause, so every row of the table
                        // changes.
                        sSQL = @"UPDATE CONFIG_MAIL SET {0} ";
                        break;
                    case 1002:
                        // Applies SET list {0} to every internal recipient row of the mails listed
                        // in {1}.
                        sSQL = @"UPDATE MAIL_RECIPIENTS SET {0} WHERE MAIL_ID IN ( {1} )";
                        break;
                    case 1003:
                        // Applies SET list {0} to the single mail {1}.
                        sSQL = @"UPDATE MAIL_BOX SET {0} WHERE MAIL_ID = {1} ";
                        break;
                    case 1004:
                        // Applies SET list {0} to every external recipient of mail {1}; case 1008
                        // narrows it to one address.
                        sSQL = @"UPDATE MAIL_RECIPIENTS_EXTERNAL SET {0} WHERE MAIL_ID = {1}";
                        break;
                    case 1005:
                        // Marks mail {0} as deleted by its sender. The MAIL_FROM = '{1}' test
                        // means nothing changes when {1} is not that mail's sender.
                        sSQL = @"UPDATE MAIL_BOX SET SENTUSERDELETED = 1 WHERE MAIL_ID = {0} AND MAIL_FROM = '{1}' ";
                        break;
                    case 1006:
                        // Sets FOLDER_ID to 3 on login {1}'s copy of mail {0} and records {1} in
                        // DELETED_BY. The CASE remaps MAIL_STATUS: 0 and 1 become 2, 2 becomes 4,
                        // and any other value becomes NULL because there is no ELSE. {1} is used
                        // twice, so one argument fills both places.
                        sSQL = @"UPDATE MAIL_RECIPIENTS SET FOLDER_ID = 3, DELETED_BY = '{1}', 
                               MAIL_STATUS = CASE MAIL_STATUS WHEN  0 THEN 2 WHEN 1 THEN 2 WHEN 2 THEN 4 END 
                               WHERE MAIL_ID = {0} AND MAIL_TO = '{1}'";
                        break;
                    case 1007:
                        // Applies SET list {0} to login '{2}''s recipient row of mail {1}.
                        sSQL = @"UPDATE MAIL_RECIPIENTS SET {0} WHERE MAIL_ID = {1} AND MAIL_TO='{2}'";
                        break;
                    case 1008:
                        // Applies SET list {0} to external address '{2}' of mail {1}; the address
                        // must match exactly, as no trimming is applied.
                        sSQL = @"UPDATE MAIL_RECIPIENTS_EXTERNAL SET {0} WHERE MAIL_ID = {1} AND EXTERNAL_EMAIL_ID= '{2}'";
                        break;
                    case 1009:
                        // Applies SET list {0} to one EXT_MAIL_LOG row, chosen by LOG_ID.
                        sSQL = @"UPDATE EXT_MAIL_LOG SET {0} WHERE LOG_ID = {1} ";
                        break;
                    case 1010:
                        // Applies SET list {0} to every child mail of batch {1}. The batch mail
                        // itself is untouched unless its own BATCH_MAIL_ID equals {1}.
                        sSQL = @"UPDATE MAIL_BOX SET {0} WHERE BATCH_MAIL_ID = {1} ";
                        break;
                    case 1011:
                        // Applies SET list {0} to all of login '{1}''s recipient rows, across
                        // every mail.
                        sSQL = @"UPDATE MAIL_RECIPIENTS SET {0} WHERE MAIL_TO='{1}'";
                        break;
                    // Each list uses DISTINCT, so repeated names appear once. The BCC list keeps
                    // only MAIL_INTERNAL 1 rows, so external BCC addresses never reach
                    // MAIL_BCC_USERS. A mode with no recipients stores NULL.
                    case 1012:
                        // Stores display strings of mail {0}'s recipients in MAIL_TO_USERS,
                        // MAIL_CC_USERS and MAIL_BCC_USERS. Each OUTER APPLY gathers both
                        // recipient tables for one MailRecipientMode. It shows USER_NAME where the
                        // address is a known login and the raw address otherwise, and STUFF strips
                        // the leading comma. For example, login 'ann' named 'Ann' and external
                        // 'ext1' give 'Ann,ext1'.
                        sSQL = @"
				                UPDATE MB SET MB.MAIL_TO_USERS = MAIL_TO_DETAILS.MAIL_TO,MB.MAIL_CC_USERS = MAIL_CC_DETAILS.MAIL_CC,MB.MAIL_BCC_USERS = MAIL_BCC_DETAILS.MAIL_BCC
				                FROM MAIL_BOX MB
			                  OUTER APPLY 
			                  (
			                SELECT 
				                STUFF(
						                (SELECT DISTINCT ',' +	isnull(UM.USER_NAME,MAIL_INFO.MAIL_TO) FROM (SELECT MAIL_ID, MAIL_TO,MAIL_MODE, 1 MAIL_INTERNAL 
				                FROM MAIL_RECIPIENTS
				                UNION ALL
				                SELECT MAIL_ID, EXTERNAL_EMAIL_ID MAIL_TO,MAIL_MODE,0 MAIL_INTERNAL 
				                FROM MAIL_RECIPIENTS_EXTERNAL)MAIL_INFO  
				                LEFT JOIN USER_MSTR UM ON UM.LOGIN_NAME = MAIL_INFO.MAIL_TO  WHERE MAIL_INFO.MAIL_ID = MB.MAIL_ID AND MAIL_INFO.MAIL_MODE = " + (int)CEnumerator.MailRecipientMode.To + @"
					                FOR XML PATH(''),TYPE
						                )
							                .value('.','NVARCHAR(MAX)')
					                 ,1,1,'')
				                AS MAIL_TO ) MAIL_TO_DETAILS  
		                  OUTER APPLY 
			                  (
			                SELECT 
				                STUFF(
						                (SELECT DISTINCT ',' +	isnull(UM.USER_NAME,MAIL_INFO.MAIL_TO) FROM (SELECT MAIL_ID, MAIL_TO,MAIL_MODE, 1 MAIL_INTERNAL 
				                FROM MAIL_RECIPIENTS
				                UNION ALL
				                SELECT MAIL_ID, EXTERNAL_EMAIL_ID MAIL_TO,MAIL_MODE,0 MAIL_INTERNAL 
				                FROM MAIL_RECIPIENTS_EXTERNAL)MAIL_INFO  
				                LEFT JOIN USER_MSTR UM ON UM.LOGIN_NAME = MAIL_INFO.MAIL_TO  WHERE MAIL_INFO.MAIL_ID = MB.MAIL_ID AND  MAIL_INFO.MAIL_MODE = " + (int)CEnumerator.MailRecipientMode.CC + @"
					                FOR XML PATH(''),TYPE
						                )
							                .value('.','NVARCHAR(MAX)')
					                 ,1,1,'')
				                AS MAIL_CC ) MAIL_CC_DETAILS  
		                OUTER APPLY 
			                  (
			                SELECT 
				                STUFF(
						                (SELECT DISTINCT ',' +	isnull(UM.USER_NAME,MAIL_INFO.MAIL_TO) FROM (SELECT MAIL_ID, MAIL_TO,MAIL_MODE, 1 MAIL_INTERNAL 
				                FROM MAIL_RECIPIENTS
				                UNION ALL
				                SELECT MAIL_ID, EXTERNAL_EMAIL_ID MAIL_TO,MAIL_MODE,0 MAIL_INTERNAL 
				                FROM MAIL_RECIPIENTS_EXTERNAL)MAIL_INFO  
				                LEFT JOIN USER_MSTR UM ON UM.LOGIN_NAME = MAIL_INFO.MAIL_TO  WHERE MAIL_INFO.MAIL_ID = MB.MAIL_ID  AND MAIL_INFO.MAIL_INTERNAL = 1 AND  MAIL_INFO.MAIL_MODE = " + (int)CEnumerator.MailRecipientMode.BCC + @"
					                FOR XML PATH(''),TYPE
						                )
							                .value('.','NVARCHAR(MAX)')
					                 ,1,1,'')
				                AS MAIL_BCC ) MAIL_BCC_DETAILS 
				                WHERE MAIL_ID = {0}";
                        break;
                    case 1013:
                        // Applies SET list {0} to the system settings row of operation {1}.
                        sSQL = @"UPDATE MAIL_SETTINGS_SYS SET {0} WHERE OPERATION_ID = {1}";
                        break;
                    case 1014:
                        // Applies SET list {0} to each mail in list {1}.
                        sSQL = @"UPDATE MAIL_BOX SET {0} WHERE MAIL_ID IN ({1})";
                        break;
                    case 1015:
                        // Applies SET list {0} to all internal recipient rows of the mails in {1}.
                        sSQL = @"UPDATE MAIL_RECIPIENTS SET {0} WHERE MAIL_ID IN ({1})";
                        break;
                    case 1016:
                        // Sets EXT_MAIL_PENDING to 1 on recipients of mail {0} whose STATUS is
                        // Read or Replied. The pending tests of cases 6, 8 and 9 then match those
                        // rows.
                        sSQL = @"UPDATE MAIL_RECIPIENTS SET EXT_MAIL_PENDING = 1 WHERE STATUS IN (" + (int)CEnumerator.MailRecipientStatus.Read + "," + (int)CEnumerator.MailRecipientStatus.Replied + @") AND MAIL_ID = {0}";
                        break;
                    case 1017:
                        // Does the same as case 1016 for the external recipients of mail {0}.
                        sSQL = @"UPDATE MAIL_RECIPIENTS_EXTERNAL SET EXT_MAIL_PENDING = 1 WHERE STATUS IN (" + (int)CEnumerator.MailRecipientStatus.Read + "," + (int)CEnumerator.MailRecipientStatus.Replied + @") AND MAIL_ID = {0}";
                        break;
                    case 2001:
                        // Deletes only mail {0}'s MAIL_BOX row; recipient rows are removed
                        // separately, by case 2002.
                        sSQL = @"DELETE FROM MAIL_BOX WHERE MAIL_ID = {0}";
                        break;
                    case 2002:
                        // Deletes every internal recipient row of mail {0}; external recipients
                        // are not touched.
                        sSQL = @"DELETE FROM MAIL_RECIPIENTS WHERE MAIL_ID = {0}";
                        break;
                    case 3001:
                        // Copies every internal recipient row of mail {1} to mail {0}, keeping
                        // folder, status, pending flags and SL_NO, so the copy lists recipients in
                        // the same order. The target id is {0} and the source is {1}.
                        sSQL = @"INSERT INTO MAIL_RECIPIENTS (MAIL_ID, MAIL_TO, FOLDER_ID, DATE_READ, MAIL_MODE, MAIL_STATUS, 
                            EXT_MAIL_PENDING, DELETED_BY, EXT_MAIL_STATUS, REMARKS,SL_NO)
                            SELECT {0}, MAIL_TO, FOLDER_ID, DATE_READ, MAIL_MODE, MAIL_STATUS, 
                            EXT_MAIL_PENDING, DELETED_BY, EXT_MAIL_STATUS, REMARKS,SL_NO FROM MAIL_RECIPIENTS WHERE MAIL_ID = {1}";
                        break;
                    case 3002:
                        // Saves a user's switches for operation {0}. When login '{1}' already has
                        // a row, it sets ENABLE_INT_MAIL to {3} and ENABLE_EXT_MAIL to {4};
                        // otherwise it inserts a row with user id {2}. {2} is used only on insert,
                        // so an existing row keeps its USER_ID. The existence check and the write
                        // are separate statements.
                        sSQL = @"IF EXISTS(SELECT 1 FROM MAIL_SETTINGS_USR M WHERE M.OPERATION_ID = {0} AND M.LOGIN_NAME = '{1}')
                            BEGIN
	                            UPDATE MAIL_SETTINGS_USR SET ENABLE_INT_MAIL = {3},ENABLE_EXT_MAIL = {4} WHERE OPERATION_ID = {0} AND LOGIN_NAME = '{1}'
                            END
                            ELSE
                            BEGIN
	                            INSERT INTO MAIL_SETTINGS_USR(OPERATION_ID,LOGIN_NAME,USER_ID,ENABLE_INT_MAIL,ENABLE_EXT_MAIL)
	                            VALUES({0},'{1}',{2},{3},{4})
                            END";
                        break;
                    case 3003:
                        // Copies recipient rows from every mail in list {1} to mail {0}. SL_NO is
                        // left out of the column list, so the new rows get whatever the table
                        // supplies for it. A login present on two source mails is inserted twice.
                        sSQL = @"INSERT INTO MAIL_RECIPIENTS (MAIL_ID, MAIL_TO, FOLDER_ID, DATE_READ, MAIL_MODE, MAIL_STATUS, 
                            EXT_MAIL_PENDING, DELETED_BY, EXT_MAIL_STATUS, REMARKS)
                            SELECT {0}, MAIL_TO, FOLDER_ID, DATE_READ, MAIL_MODE, MAIL_STATUS, 
                            EXT_MAIL_PENDING, DELETED_BY, EXT_MAIL_STATUS, REMARKS FROM MAIL_RECIPIENTS WHERE MAIL_ID IN ({1})";
                        break;
                }

            }
            finally { }
            return sSQL;
        }
    }
}
