/*
 * Builds the SQL text for notification configuration, recipient lookup, scheduled reminders and
 * cleanup, and picks each statement by an integer key. GetSQL maps each key to one string. Most
 * strings keep composite placeholders such as {0} and {1}, to be filled with ids, lists or SQL
 * fragments. Enum members are cast to int and concatenated in as literal numbers when the string
 * is built. Some keys return fragments rather than statements: 19 to 21 give a display expression
 * for key 10, and 28 to 31 give join or filter text for key 25. Reminder queries skip work already
 * logged in NOTIFICATION_PROCESS, and recipient queries take a process id to stamp onto every
 * recipient row.
 */
namespace BelvaVia
{
    /// <summary>
    /// A static class with no fields and a single method, so it keeps no state between calls and
    /// gives the same result for the same key every time.
    /// </summary>
    internal static class CNotifications
    {
        #region GetSQL
        /// <summary>
        /// Returns the statement or fragment for iIndex by assigning it inside a switch and handing
        /// it back. Nothing is executed here and no placeholder is filled. A key with no case, such
        /// as 0, 69 or 2016, leaves the initial value, so the caller receives string.Empty and must
        /// test for that before running the text. Each string's placeholders must be filled in the
        /// order the case expects, and some fragments must be filled before they are embedded in
        /// another statement.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // Starting from string.Empty rather than null is what gives unknown keys an empty
            // string as their result.
            string strRetVal = string.Empty;
            try
            {
                // Keys are matched exactly and there is no default branch. 1 to 68 are queries or
                // fragments, 1001 is the only UPDATE, and 2001 to 2015 are DELETE statements.
                // Several neighbouring keys form sets, for example 37 and 38 select due snags
                // while 39 lists the recipients for one of them, so their column names line up.
                switch (iIndex)
                {
                    // Recipients of type User for the configs of one object, object type and sub
                    // type; keys 2 and 3 give the same shape for groups and external addresses.
                    case 1:
                        // NR rows are limited to the User resource type, then joined to USER_MSTR
                        // on USER_ID, so a resource row whose id matches no user drops out. The
                        // CASE turns RESOURCE_MODE into To, Cc or Bcc, and any other mode number
                        // gives NULL for NOTIFICATION_RECIPIENT_NAME. The enum numbers are fixed
                        // into the text when it is built, so changing those enum values changes
                        // the SQL without touching this string. {0}, {1} and {2} go in unquoted,
                        // so each must be a number.
                        strRetVal = "SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID"
                                     + @"
                                                ,NR.RESOURCE_TYPE,NR.RESOURCE_ID,NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,NR.RESOURCE_MODE
                                                ,CASE NR.RESOURCE_MODE WHEN "
                                                    + (int)EnumLib.NotificationRecipientType.To + @"  THEN 'To'
                                                     WHEN " + (int)EnumLib.NotificationRecipientType.Cc + @" THEN 'Cc' WHEN "
                                                     + (int)EnumLib.NotificationRecipientType.Bcc + @" THEN 'Bcc' 
                                                END NOTIFICATION_RECIPIENT_NAME
                                                ,UM.USER_NAME,UM.LOGIN_NAME
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_RESOURCE NR ON NR.NOTIFICATION_ID = NC.NOTIFICATION_ID AND NR.RESOURCE_TYPE ="
                                     + (int)EnumLib.NotificationResourceType.User
                                     + @"
                                    INNER JOIN  USER_MSTR UM ON UM.USER_ID = NR.RESOURCE_ID
                                    WHERE       NC.OBJECT_ID = {0} AND NC.OBJECT_TYPE ={1} AND NC.OBJECT_SUB_TYPE ={2} ";
                        /*
                         Description     : ORDER_ID, OBJECT_TYPE AND OBJECT_SUB_TYPE USERS
                         Parameter       : {0} => ORDER_ID
                                           {1} => OBJECT_TYPE
                                           {2} => OBJECT_SUB_TYPE
                         */
                        break;

                    // Group counterpart of key 1, with the same object filter and the same To, Cc
                    // and Bcc labelling of RESOURCE_MODE.
                    case 2:
                        // RESOURCE_ID is matched to USER_GROUP_MSTR.GROUP_CODE and GROUP_DESC is
                        // returned. The group is not expanded into its members here. Unlike key 1,
                        // the select list has no NC.OBJECT_SUB_ID, so a reader expecting that
                        // column in this result will not find it.
                        strRetVal = "SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE"
                                    + @"
                                                ,NR.RESOURCE_TYPE,NR.RESOURCE_ID,NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,NR.RESOURCE_MODE
                                                ,CASE  NR.RESOURCE_MODE WHEN "
                                        + (int)EnumLib.NotificationRecipientType.To + @"  THEN 'To'
                                                    WHEN " + (int)EnumLib.NotificationRecipientType.Cc + @" THEN 'Cc' WHEN "
                                                        + (int)EnumLib.NotificationRecipientType.Bcc + @" THEN 'Bcc' 
                                                END NOTIFICATION_RECIPIENT_NAME
                                                ,UGM.GROUP_DESC
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_RESOURCE NR ON NR.NOTIFICATION_ID = NC.NOTIFICATION_ID AND NR.RESOURCE_TYPE ="
                                    + (int)EnumLib.NotificationResourceType.Group
                                    + @"
                                    INNER JOIN  USER_GROUP_MSTR UGM ON UGM.GROUP_CODE = NR.RESOURCE_ID
                                    WHERE       NC.OBJECT_ID = {0} AND NC.OBJECT_TYPE = {1} AND NC.OBJECT_SUB_TYPE ={2} ";
                        /*
                         Description     : ORDER_ID, OBJECT_TYPE AND OBJECT_SUB_TYPE GROUP
                         Parameter       : {0} => ORDER_ID
                                           {1} => OBJECT_TYPE
                                           {2} => OBJECT_SUB_TYPE
                         */
                        break;

                    // External recipient counterpart of keys 1 and 2, drawing names and addresses
                    // from the email address book.
                    case 3:
                        // NR rows of the ExtUser resource type are joined to
                        // EMAIL_ADDRESS_BOOK_MST by EMAIL_ADDRESS_ID, so a resource id missing
                        // from the address book gives no row. Each row carries the address and
                        // display name in place of user names, and, as in key 2, there is no
                        // OBJECT_SUB_ID column.
                        strRetVal = "SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE"
                                    + @"
                                                ,NR.RESOURCE_TYPE,NR.RESOURCE_ID,NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,NR.RESOURCE_MODE
                                                ,CASE NR.RESOURCE_MODE WHEN "
                                        + (int)EnumLib.NotificationRecipientType.To + @"  THEN 'To'
                                                    WHEN " + (int)EnumLib.NotificationRecipientType.Cc + @" THEN 'Cc' WHEN "
                                                        + (int)EnumLib.NotificationRecipientType.Bcc + @" THEN 'Bcc' 
                                                END NOTIFICATION_RECIPIENT_NAME
                                                ,EABM.EMAIL_ADDRESS,EABM.EMAIL_NAME
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_RESOURCE NR ON NR.NOTIFICATION_ID = NC.NOTIFICATION_ID AND NR.RESOURCE_TYPE ="
                                             + (int)EnumLib.NotificationResourceType.ExtUser
                                             + @"
                                    INNER JOIN  EMAIL_ADDRESS_BOOK_MST EABM ON EABM.EMAIL_ADDRESS_ID =NR.RESOURCE_ID
                                    WHERE       NC.OBJECT_ID = {0} AND NC.OBJECT_TYPE = {1}  AND NC.OBJECT_SUB_TYPE ={2} ";
                        /*
                        Description     : ORDER_ID, OBJECT_TYPE AND OBJECT_SUB_TYPE EXT_USERS
                        Parameter       : {0} => ORDER_ID
                                          {1} => OBJECT_TYPE
                                          {2} => OBJECT_SUB_TYPE
                        */
                        break;

                    // Lists every project id that has at least one notification config.
                    case 4:
                        // DISTINCT collapses several configs on the same project into one row, and
                        // OBJECT_ID is renamed ORDER_ID. The string has no placeholders and can be
                        // run as built.
                        strRetVal = "SELECT DISTINCT OBJECT_ID ORDER_ID FROM NOTIFICATION_CONFIG WHERE OBJECT_TYPE = "
                                     + (int)EnumLib.NotificationObjectType.Project;
                        /*
                        Description     : ORDER_ID FROM NOTIFICATION CONFIG
                        */
                        break;
                    // WBS task rows linked to the object ids in {0}, with their group and origin
                    // names. {0} is placed inside IN(...), so it must hold at least one
                    // comma-separated value; an empty list leaves IN() and SQL Server rejects the
                    // statement.
                    case 5:
                        // DOC_ORGIN_CODE picks which master supplies ORGIN_NAME_CODE: 0 the
                        // customer name, 1 the vendor name, 2 the other unit name and 3 the
                        // discipline name; any other code gives NULL. All four masters are LEFT
                        // joined on the same WD.ORGIN_NAME_CODE, and only the one chosen by the
                        // CASE reaches the output. The RIGHT OUTER JOIN keeps WBS detail rows even
                        // when no header or order system matches, and their group columns then
                        // come back NULL.
                        strRetVal = @"SELECT WD.TASK_NAME,WO.OBJECT_ID,PGM.GROUP_DESC,OS.SYSTEM_CODE AS GROUP_CODE,
                                DM.DESCR AS DOC_ORGIN_CODE,
                                CASE  DOC_ORGIN_CODE WHEN 0 THEN CM.NAME WHEN 1 THEN VM.VENDOR_NAME WHEN 2 THEN OM.OTHER_UNIT_NAME  WHEN 3 THEN   DMS.DISPLN_NAME
                                END AS ORGIN_NAME_CODE FROM
                                WBS_HEADER WH LEFT OUTER JOIN ORDER_SYSTEM OS ON WH.ORDER_ID=OS.ORDER_ID
                                RIGHT  OUTER JOIN  WBS_DETAILS WD ON WH.WBS_ID=WD.WBS_ID AND WD.SYSTEM_ID=OS.ORD_SYS_ID
                                INNER JOIN WBS_OBJECTS WO ON WD.TASK_ID = WO.TASK_ID
                                LEFT JOIN DOC_ORG_MSTR DM ON DM.ID=WD.DOC_ORGIN_CODE
                                LEFT JOIN  DISCIPLINE_MSTR DMS ON DMS.DISPLN_CODE = WD.ORGIN_NAME_CODE
                                LEFT JOIN  VENDOR_HDR_MST VM ON VM.VENDOR_CODE = WD.ORGIN_NAME_CODE
                                LEFT JOIN  CUSTOMER_MSTR CM ON CM.CUSTOMER_CODE = WD.ORGIN_NAME_CODE
                                LEFT JOIN  OTHUNIT_HDR_MSTR OM ON OM.OTHER_UNIT_CODE = WD.ORGIN_NAME_CODE
                                LEFT OUTER JOIN PART_GROUP_MSTR PGM ON  OS.SYSTEM_CODE = PGM.GROUP_CODE
                                WHERE WO.OBJECT_ID IN({0}) AND OBJECT_TYPE =0 AND LINK_TYPE = 0";
                        /*
                        Description     : WBS NOTIFICATION RECIPIENT DATA
                        Parameter       : OBJECT_ID
                        */
                        break;
                    // Order number and order description for each document id in the {0} list.
                    case 6:
                        // The INNER JOIN drops any id in {0} that has no DOC_INFO row or whose
                        // ORDER_ID has no ORDER_MASTER row. {0} sits inside IN(...), so it must be
                        // a non-empty comma-separated list.
                        strRetVal = @"SELECT OM.ORDER_NO,OM.ORDER_DESCRIPTION AS ORDER_NAME,DI.IDOC_ID FROM ORDER_MASTER OM
                                INNER JOIN DOC_INFO DI ON DI.ORDER_ID = OM.ORDER_ID
                                WHERE DI.IDOC_ID IN({0})";
                        /*
                        Description     : NOTIFICATION RECIPIENT DATA
                        Parameter       : IDOC_ID
                        */
                        break;
                    // Client reference for each document sent in transmittal {0}. The current
                    // value comes first, and revision history is the fallback.
                    case 7:
                        // ISNULL takes DOC_INFO.CLIENT_REF when it is not null. Otherwise it takes
                        // the value from DOC_INFO_REV at revision A.INT_REV_NO. A is the highest
                        // internal revision of the document among documents that also appear in
                        // some other transmittal. Example: current ref NULL and revision rows 0, 1
                        // and 2 give revision 2's ref. A document found in no other transmittal
                        // has no A row, so its ref stays NULL. {0} appears three times and every
                        // occurrence takes the same id.
                        strRetVal = @"SELECT    TD.IDOC_ID,ISNULL(DI1.CLIENT_REF , DI2.CLIENT_REF ) CLIENT_REF
                                FROM TRANS_DOC_DET  TD
                                INNER JOIN DOC_INFO DI1 ON  DI1.IDOC_ID=TD.IDOC_ID
                                LEFT JOIN (
                                SELECT DIR.IDOC_ID,MAX(DIR.INT_REV_NO) INT_REV_NO FROM DOC_INFO_REV DIR
                                INNER JOIN TRANS_DOC_DET TD1 ON TD1.IDOC_ID=DIR.IDOC_ID
                                INNER JOIN TRANSMITTAL_MST TM1 ON  TM1.TRANS_ID = TD1.TRANS_ID
                                WHERE TM1.TRANS_ID<>{0} AND
                                DIR.IDOC_ID IN (SELECT IDOC_ID FROM TRANS_DOC_DET WHERE TRANS_ID={0})
                                GROUP BY DIR.IDOC_ID 
                                ) A ON A.IDOC_ID=TD.IDOC_ID
                                LEFT JOIN DOC_INFO_REV DI2 ON  DI2.IDOC_ID=A.IDOC_ID  AND DI2.INT_REV_NO=A.INT_REV_NO
                                WHERE  TD.TRANS_ID= {0}";
                        /*
                        Description     : TRANSMITTAL DOCUMENT CLIENT REFERENCES
                        Parameter       : TRANS_ID
                        */
                        break;

                    // Connection details of one server: description, vault path, URLs, internal
                    // and external IPs, and the ATOM and web API service addresses.
                    case 8:
                        // {0} is inserted unquoted, so it must be a numeric SERVER_ID. An unknown
                        // id returns an empty result rather than an error.
                        strRetVal = @"SELECT SERVER_DESC,SERVER_VAULT_PATH,SERVER_URL,SERVER_INTERNAL_IP,SERVER_EXTERNAL_IP,INTERNAL_ATOM_URL,EXTERNAL_ATOM_URL,ATOM_SERVICE_URL,WEB_API_SERVER_URL,EXTERNAL_ATOM_SERVICE_URL FROM SERVER_MST WHERE SERVER_ID={0}";
                        /*
                        Description     : SERVER DETAILS
                        Parameter       : SERVER_ID
                        */
                        break;

                    // Custom characteristic values for every document revision in transmittal {0},
                    // read from both the current and the revision characteristic tables.
                    case 9:
                        // {1} is the column list to read from alias C and must name columns
                        // present in both CUSTOM_DOC_CHAR_DETAILS and CUSTOM_DOC_CHAR_DETAILS_REV,
                        // since the two halves must match. Rows are matched on document id and
                        // revision number with the DocumentInfo object type. Because UNION removes
                        // duplicates, a revision whose values are identical in both tables yields
                        // one row.
                        strRetVal = @" SELECT DISTINCT TD.IDOC_ID, TD.INT_REV_NO, {1} 
				                FROM TRANS_DOC_DET TD 
				                INNER JOIN CUSTOM_DOC_CHAR_DETAILS C 
				                ON TD.IDOC_ID = C.OBJECT_ID 
				                AND TD.INT_REV_NO = C.OBJECT_REV_NO 
				                AND C.OBJECT_TYPE = " + (int)EnumLib.CustomCharObjectType.DocumentInfo + @" WHERE TD.TRANS_ID= {0} 
				                UNION 
				                SELECT DISTINCT TD.IDOC_ID, TD.INT_REV_NO, {1} 
				                FROM TRANS_DOC_DET TD 
				                INNER JOIN CUSTOM_DOC_CHAR_DETAILS_REV C 
				                ON TD.IDOC_ID  = C.OBJECT_ID 
				                AND TD.INT_REV_NO = C.OBJECT_REV_NO 
				                AND C.OBJECT_TYPE = " + (int)EnumLib.CustomCharObjectType.DocumentInfo + @" WHERE TD.TRANS_ID= {0}";
                        //Get IDOC_ID,REV_NO AND CUSTOM_COLUMNS 
                        /*
                        Description     : TRANSMITTAL CUSTOM COLUMNS CHARACTERSTICS
                        Parameter       : TRANS_ID
                        */
                        break;
                    // Builds one row per document revision of transmittal {0}, with one column per
                    // list-of-values characteristic holding the chosen values as a comma list.
                    case 10:
                        // CHARID becomes 'CHAR_' plus the characteristic id, so {1} must list the
                        // wanted pivot columns in brackets, such as [CHAR_5],[CHAR_9]. An id left
                        // out of {1} is dropped, and a listed id with no value gives NULL. {2} is
                        // the per-value expression over alias CM1, such as the text of keys 19 to
                        // 21. STUFF(...,1,1,'') removes the leading comma: values A and B build
                        // ',A,B' and end as 'A,B'. DISTINCT leaves one row per revision and
                        // characteristic, so MAX in the PIVOT only selects that single string.
                        strRetVal = @"SELECT  * FROM 
                                ( 
                                SELECT DISTINCT CV1.OBJECT_ID IDOC_ID,CV1.OBJECT_REV_NO,'CHAR_' + CAST(CV1.CHAR_ID AS NVARCHAR(400)) CHARID,
                                STUFF(
                                (SELECT (',' + {2}) 
                                FROM  CUSTOM_OBJECT_CHAR_LOV_VALUES  CV 
								INNER JOIN CUSTOM_LOV_MSTR CM1 ON CV.CHAR_ID = CM1.CHAR_ID AND CV.LOV_ID= CM1.LOV_ID 
                                WHERE CV.OBJECT_ID = TDD1.IDOC_ID AND CV.OBJECT_REV_NO = TDD1.INT_REV_NO 
                                AND CV.OBJECT_TYPE = " + (int)EnumLib.CustomCharObjectType.DocumentInfo + @" AND CV.CHAR_ID = CV1.CHAR_ID


                                FOR XML PATH ('')),1,1,'') AS LOV_DESCRIPTION 
                                FROM CUSTOM_OBJECT_CHAR_LOV_VALUES CV1 
                                INNER JOIN CUSTOM_LOV_MSTR C1 ON CV1.CHAR_ID = C1.CHAR_ID AND CV1.LOV_ID = C1.LOV_ID 
                                INNER JOIN TRANS_DOC_DET TDD1 ON CV1.OBJECT_ID = TDD1.IDOC_ID 
                                AND CV1.OBJECT_REV_NO = TDD1.INT_REV_NO AND CV1.OBJECT_TYPE = " + (int)EnumLib.CustomCharObjectType.DocumentInfo + @" INNER JOIN TRANSMITTAl_MST TM1 ON TDD1.TRANS_ID = TM1.TRANS_ID 
                                WHERE TM1.TRANS_ID = {0} )S
                                PIVOT
                                (
                                  MAX(LOV_DESCRIPTION) FOR [CHARID] IN ({1})
                                ) as Pv ";
                        /*
                        Description     : TRANSMITTAL CHARSET COLUMN LOV BASED ON CHARSET      
                        Parameter       : TRANS_ID,IN CLAUSE,LOV DISPLAY COLUMN
                        */
                        break;
                    // Lifecycle status code and description for each document id in the {0} list.
                    case 11:
                        // Documents are matched to LIFECYCLE_STATUS_MASTER through DI.LCS_CODE. An
                        // id without a DOC_INFO row, or whose code has no master entry, is left
                        // out. {0} must be a non-empty list for IN(...).
                        strRetVal = @"SELECT IDOC_ID,STATUS_CODE,STATUS_DESC FROM DOC_INFO DI
                               INNER JOIN LIFECYCLE_STATUS_MASTER LSI ON DI.LCS_CODE=STATUS_CODE
                               WHERE IDOC_ID IN({0})";
                        /*
                        Description     : DOCUMENT LSTATUS
                        Parameter       : IDOC_ID
                        */
                        break;

                    // Comma-joined list-of-values display text per characteristic of one object
                    // revision.
                    case 12:
                        // {0} is the object type, {1} the object id and {2} the revision number.
                        // Each is used twice: once in the correlated subquery that builds the list
                        // and once in the outer filter, so both must receive the same values. The
                        // outer query yields one row per chosen value. DISTINCT folds these to one
                        // row per characteristic, because the STUFF list is the same for all of
                        // them.
                        strRetVal = @"SELECT  DISTINCT  CCCLV1.OBJECT_ID, CCCLV1.CHAR_ID,
                                STUFF((SELECT (','+ CLM.LOV_DISPLAY) FROM CUSTOM_OBJECT_CHAR_LOV_VALUES CCCLV
                                INNER JOIN CUSTOM_LOV_MSTR CLM ON CCCLV.CHAR_ID= CLM.CHAR_ID AND CCCLV.LOV_ID= CLM.LOV_ID   
                                WHERE CCCLV.OBJECT_ID  ={1}  and   CCCLV.OBJECT_REV_NO={2}  AND CCCLV.OBJECT_TYPE={0}   AND CCCLV.CHAR_ID=CCCLV1.CHAR_ID
                                FOR XML PATH ('')),1,1,'') AS LOV_DESCRIPTION  FROM CUSTOM_OBJECT_CHAR_LOV_VALUES CCCLV1 
                                INNER JOIN CUSTOM_LOV_MSTR CLM1 ON CCCLV1.CHAR_ID= CLM1.CHAR_ID AND CCCLV1.LOV_ID= CLM1.LOV_ID 
                                WHERE CCCLV1.OBJECT_ID  = {1}  and   CCCLV1.OBJECT_REV_NO={2}  AND CCCLV1.OBJECT_TYPE={0}";
                        /* 
                        
                            Description     : CUSTOM COLUMNS CHARSTIC LOV COLUMNS

                           Params           : CUSTOM_OBJECT_TYPE,DOC_ID,DOC_REV_NO
                        
                        */
                        break;
                    // Finds the documents of issued document transmittals on project {0} that are
                    // due a reminder, with one row per recipient. A document qualifies while it
                    // has no approval status (APP_STAT_CODE empty) and has an expected
                    // receive-back date D. For BeforeEvent the trigger day is D minus DURATION
                    // calendar days; for every other triggering type it is D plus DURATION.
                    // Example: D on the 20th with DURATION 3 and BeforeEvent triggers from the
                    // 17th, and AfterEvent from the 23rd. There is no upper bound, so a row stays
                    // eligible until it is logged or given a status.
                    case 13:
                        // This query takes the recipient type and id from the config row itself
                        // (NOTIFICATION_RESOURCE_TYPE and NOTIFICATION_RESOURCE_ID), not from
                        // NOTIFICATION_RESOURCE. WN resolves them as follows: a user must be
                        // listed in ORDER_RESOURCES for the project; a group yields the members
                        // who are also project resources assigned that group in ORDER_RES_GROUP;
                        // an external entry must be in ORDER_RESOURCES_EXT. In the external
                        // branch, LOGIN_NAME, USER_NAME and USER_ID carry the address, name and
                        // address-book id, since UNION ALL takes column names from the first
                        // branch. The NOT EXISTS test skips any user already logged for this
                        // notification, transmittal and document. RNK groups rows that share an
                        // expected date.
                        strRetVal = @"SELECT  DENSE_RANK() OVER(ORDER BY TDD.EXPECTED_RECEIVE_BACK_DATE) AS RNK,
                                    TDD.EXPECTED_RECEIVE_BACK_DATE,TDD.TRANS_ID,TDD.IDOC_ID ,WN.LOGIN_NAME,NC.NOTIFICATION_RESOURCE_TYPE,TMTM.SUBJECT,TMTM.HEADER_MESSGE,
                                    NC.MAIL_TEMPLATE_ID,NC.NOTIFICATION_ID,NC.NOTIFICATION_RECIPIENT_TYPE,NC.NOTIFICATION_RESOURCE_ID,WN.USER_ID,NC.NOTIFICATION_RESOURCE_TYPE,NC.NOTIFICATION_EVENT_TYPE  
                                    FROM TRANS_DOC_DET  TDD
                                    INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID 
                                    INNER JOIN NOTIFICATION_CONFIG NC ON NC.OBJECT_ID = TM.PROJECT_ID AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + @"
                                    INNER JOIN TRANS_MAIL_TMPL_MSTR TMTM ON TMTM.TRANS_MAIL_TMPL_ID = NC.MAIL_TEMPLATE_ID
                                    INNER JOIN TRANSMITTAL_TYPE_MSTR TTM ON 
			                                    TTM.TRANSMITTAL_CODE_ID = NC.OBJECT_SUB_ID AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.NotificationObjectSubType.TransmittalType + @"
			                                    AND TTM.TRANS_CODE = TM.TRANS_TYPE_CODE 
                                    CROSS APPLY
                                    (
		                                    SELECT  USER_MSTR.LOGIN_NAME,USER_NAME,USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE FROM USER_MSTR 
                                            INNER JOIN ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND USER_MSTR.LOGIN_NAME = ORE.LOGIN_NAME
                                            WHERE NC.NOTIFICATION_RESOURCE_TYPE= " + (int)EnumLib.NotificationResourceType.User + @" AND USER_ID = NC.NOTIFICATION_RESOURCE_ID
		                                    UNION ALL
		                                    SELECT  UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.Group + @" AS RESOURCE_TYPE FROM USERS_IN_GROUP U 
											                                    INNER JOIN 
											                                    USER_MSTR UM ON
											                                    U.LOGIN_NAME=UM.LOGIN_NAME
											                                    AND 
											                                    U.GROUP_CODE=NC.NOTIFICATION_RESOURCE_ID
                                             INNER JOIN ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND UM.LOGIN_NAME = ORE.LOGIN_NAME
                                             INNER JOIN ORDER_RES_GROUP ORG ON ORG.ORDER_ID  = ORE.ORDER_ID AND ORG.LOGIN_NAME = ORE.LOGIN_NAME AND ORG.USER_GROUP_ID = U.GROUP_CODE
		                                     WHERE NC.NOTIFICATION_RESOURCE_TYPE = " + (int)EnumLib.NotificationResourceType.Group + @"
		                                     UNION ALL
		                                     SELECT EMAIL_ADDRESS , EMAIL_NAME,EMAIL_ADDRESS_BOOK_MST.EMAIL_ADDRESS_ID ," + (int)EnumLib.NotificationResourceType.ExtUser + @" AS RESOURCE_TYPE FROM EMAIL_ADDRESS_BOOK_MST 
                                             INNER JOIN ORDER_RESOURCES_EXT ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND EMAIL_ADDRESS_BOOK_MST.EMAIL_ADDRESS_ID = ORE.EMAIL_ADDRESS_ID
		                                     WHERE   NC.NOTIFICATION_RESOURCE_TYPE = " + (int)EnumLib.NotificationResourceType.ExtUser + @"  AND EMAIL_ADDRESS_BOOK_MST.EMAIL_ADDRESS_ID=NC.NOTIFICATION_RESOURCE_ID
                                    )
                                    WN
                                    INNER JOIN 
		                                    (
		                                    SELECT IDOC_ID,INT_REV_NO,RECIVE_BACK_ON,APP_STAT_CODE FROM DOC_INFO 
		                                    UNION 
		                                    SELECT IDOC_ID,INT_REV_NO,RECIVE_BACK_ON,APP_STAT_CODE FROM DOC_INFO_REV
		                                    )DC_INFO
		                                    ON DC_INFO.IDOC_ID = TDD.IDOC_ID 
		                                    AND DC_INFO.INT_REV_NO = TDD.INT_REV_NO
                                    WHERE 
                                    NOT EXISTS 
                                    (
	                                    SELECT  * FROM NOTIFICATION_PROCESS NP WHERE NP.OBJECT_TYPE =" + (int)EnumLib.NotificationObjectType.Transmittal + @"
	                                     AND NP.OBJECT_ID = TDD.TRANS_ID
	                                     AND NP.OBJECT_SUB_TYPE =" + (int)EnumLib.NotificationObjectSubType.Document + @" 
	                                     AND NP.OBJECT_SUB_ID = TDD.IDOC_ID
	                                     AND NP.NOTIFICATION_RESOURCE_TYPE = NC.NOTIFICATION_RESOURCE_TYPE 
	                                     AND NP.USER_ID = WN.USER_ID
                                         AND NP.NOTIFICATION_ID = NC.NOTIFICATION_ID
                                    ) AND 
                                    TM.TRANS_CATEGORY = " + (int)EnumLib.TransmittalCategory.Document + @"  AND TM.TRANS_STATUS = " + (int)EnumLib.TransmittalStatus.Issued + @" AND ISNULL(DC_INFO.APP_STAT_CODE,'') = '' 
                                    AND ISNULL(TDD.EXPECTED_RECEIVE_BACK_DATE,'') <> '' 
                                    AND TM.PROJECT_ID  = {0}  
                                    and CAST(GETDATE() AS DATE) >=  CASE NC.NOTIFICATION_TRIGGERING_TYPE WHEN " + (int)EnumLib.NotificationTriggeringType.BeforeEvent + @" THEN  CAST(DATEADD(dd,-NC.DURATION,TDD.EXPECTED_RECEIVE_BACK_DATE) AS DATE) ELSE CAST(DATEADD(dd,NC.DURATION,TDD.EXPECTED_RECEIVE_BACK_DATE) AS DATE)  END
                                    ORDER BY TDD.TRANS_ID";
                        /* 
                                TRANSMITTAL DOCUMENT NOTIFICATION USERS

                                Description     : TRANSMITTAL DOCUMENT NOTIFICATION USERS
                        
                                Parameter       : PROJECT_ID

                        */
                        break;
                    // Fields of mail template {0} with their captions, names and column lengths.
                    case 14:
                        // ORDER BY SLNO returns the fields in their sequence-number order, which
                        // is the only ordering given. A template id with no detail rows, or whose
                        // field ids have no field definition, returns nothing.
                        strRetVal = @"SELECT TMD.FIELD_ID,SLNO,TMTFD.FIELD_CAPTION,TMTFD.FIELD_NAME,TMTFD.COLUMN_LENGTH
                                FROM TRANS_MAIL_TMPL_DTLS TMD 
								INNER JOIN TRANS_MAIL_TMPL_FIELD_DTLS TMTFD ON TMD.FIELD_ID = TMTFD.FIELD_ID
								WHERE TMD.TRANS_MAIL_TMPL_ID ={0} ORDER BY SLNO";
                        /* 
                        
                            Description     : TRANSMITTAL DOCUMNET IDOC MAIL TEMPLATE DETAILS
                           Params           : TRANS_MAIL_TMPL_ID
                        
                        */
                        break;
                    // The IF EXISTS test looks for a project-level template for order {2},
                    // operation {3} and type code {4} with MAIL_TMPL_ID above zero. {4} is placed
                    // inside quotes and the others are not. When one exists, the first SELECT
                    // reads fields through ORDER_TRANS_TYPE_MAIL_TMPL, but it joins on transmittal
                    // {0}'s own type code, so that code must equal {4} for rows to come back.
                    // Otherwise the ELSE branch uses the type-level template in
                    // TYPE_MAIL_TEMP_DTLS for operation {1}. Both branches return the same columns
                    // ordered by SLNO.
                    case 15:
                        /* 
                        
                            Description     : TRANSMITTAL DOCUMNET IDOC MAIL TEMPLATE DETAILS BASED ON PROJECT
                           Params           : TRANS_ID,OPERATION_ID,ORDER_ID,OPERATION_ID,TRANS_TYPE_CODE
                        
                        */
                        strRetVal = @"IF EXISTS (SELECT 1 FROM ORDER_TRANS_TYPE_MAIL_TMPL WHERE ORDER_ID={2} AND OPERATION_ID ={3} AND TRANS_TYPE_CODE='{4}' AND MAIL_TMPL_ID > 0)
                                SELECT TMD.FIELD_ID,SLNO,TMTFD.FIELD_CAPTION,TMTFD.FIELD_NAME,TMTFD.COLUMN_LENGTH
                                FROM TRANSMITTAL_MST TM 
								INNER JOIN TRANSMITTAL_TYPE_MSTR TT ON TM.TRANS_TYPE_CODE=TT.TRANS_CODE
                                INNER JOIN  ORDER_TRANS_TYPE_MAIL_TMPL OTTMT on TT.TRANS_CODE  = OTTMT.TRANS_TYPE_CODE AND ORDER_ID ={2}  AND OPERATION_ID ={3}
								INNER JOIN TRANS_MAIL_TMPL_MSTR TMT ON TMT.TRANS_MAIL_TMPL_ID  = OTTMT.MAIL_TMPL_ID
								INNER JOIN TRANS_MAIL_TMPL_DTLS TMD ON TMT.TRANS_MAIL_TMPL_ID = TMD.TRANS_MAIL_TMPL_ID 
								INNER JOIN TRANS_MAIL_TMPL_FIELD_DTLS TMTFD ON TMD.FIELD_ID = TMTFD.FIELD_ID
								WHERE TM.TRANS_ID={0}  ORDER BY SLNO

                                ELSE

                                SELECT TMD.FIELD_ID,SLNO,TMTFD.FIELD_CAPTION,TMTFD.FIELD_NAME,TMTFD.COLUMN_LENGTH
                                FROM TRANSMITTAL_MST TM 
								INNER JOIN TRANSMITTAL_TYPE_MSTR TT ON TM.TRANS_TYPE_CODE=TT.TRANS_CODE
								INNER JOIN TYPE_MAIL_TEMP_DTLS TMTD ON TT.TRANS_TYPE_ID =  TMTD.TRANS_TYPE_ID AND TMTD.OPERATION_ID = {1}
								INNER JOIN TRANS_MAIL_TMPL_DTLS TMD ON TMTD.MAIL_TMPL_ID = TMD.TRANS_MAIL_TMPL_ID 
								INNER JOIN TRANS_MAIL_TMPL_FIELD_DTLS TMTFD ON TMD.FIELD_ID = TMTFD.FIELD_ID
								WHERE TM.TRANS_ID={0}  ORDER BY SLNO";
                        break;
                    // Everyone a time log operation has been sent to with status Submitted or
                    // Rejected.
                    case 16:
                        // Any operation whose type is Submitted or Rejected counts. DISTINCT gives
                        // each SENT_TO value once, and a NULL SENT_TO is returned as a single NULL
                        // row. The string has no placeholders.
                        strRetVal = @"SELECT DISTINCT SENT_TO FROM TSHT_TIME_LOG_OPERATIONS WHERE OPERATION_TYPE = " + (int)EnumLib.TimeSheetStatus.Submitted + " OR OPERATION_TYPE = " + (int)EnumLib.TimeSheetStatus.Rejected + "";

                        /* 
                            Description     : GET REJECTED USERS
                        */
                        break;
                    // Timesheet approver mail settings together with the subject and header of the
                    // configured template.
                    case 17:
                        // The LEFT JOIN keeps each CONFIG_TIMESHEET row even when
                        // APPROVER_MAIL_TEMPLATE_ID matches no template; SUBJECT and HEADER_MESSGE
                        // are then NULL. With no WHERE clause, every configuration row is
                        // returned.
                        strRetVal = @"SELECT IS_DISCIPLINE_BASED_APPROVER,APPROVER_MAIL_DURATION,APPROVER_MAIL_TEMPLATE_ID,TMTM.SUBJECT,TMTM.HEADER_MESSGE FROM CONFIG_TIMESHEET CT
                                                        LEFT JOIN TRANS_MAIL_TMPL_MSTR TMTM ON CT.APPROVER_MAIL_TEMPLATE_ID = TMTM.TRANS_MAIL_TMPL_ID";

                        /* 
                            Description     : CONFIG TIMESHEET
                        */

                        break;
                    // Time logs with status Submitted or Rejected awaiting login {0} (quoted).
                    // {2}, 0 or 1, picks the branches: with 0, the latest such operation sent to
                    // or by {0}, or with no SENT_TO; with 1, the latest whose user shares the
                    // log's discipline plus the latest whose user does not. The calendar is
                    // SENT_TO's own, or SYS_CONFIG's when that is NULL. A log qualifies once the
                    // {1}th working day (DAY_STATUS 1) after SENT_ON is today or earlier; with
                    // {1}=2, a Friday send qualifies from Tuesday if Monday and Tuesday are
                    // working days.
                    case 18:
                        /*
                                TIMESHEET APPROVERS
                                Description     : TIMESHEET APPROVERS
                        */
                        strRetVal = @" SELECT  DISTINCT TL_ID, SENT_ON,APPROVER_NOTIFIED_ON,ID,CALENDAR_ID
                                            FROM 				
								            (
                                            SELECT TSHT.TL_ID, TSHT.TL_DATE,SENT_ON,APPROVER_NOTIFIED_ON,ID,ISNULL(UC.CALENDAR_ID, SC.CALENDAR_ID)CALENDAR_ID
                                            FROM TSHT_TIME_LOGS TSHT 
                                            INNER JOIN USER_MSTR ON USER_MSTR.LOGIN_NAME=TSHT.LOGIN_NAME 
							            CROSS APPLY 
								            (
										            SELECT  TOP(1) TL_ID,OPERATION_ID,OPERATION_TYPE,PRE_OPERATION_ID,SENT_TO,SENT_BY,SENT_ON,ID,APPROVER_NOTIFIED_ON   FROM TSHT_TIME_LOG_OPERATIONS 
										            WHERE TL_ID = TSHT.TL_ID	AND (ISNULL(SENT_TO,SENT_BY) = '{0}' OR SENT_TO IS NULL)
										            AND (OPERATION_TYPE = "+(int)EnumLib.TimeSheetStatus.Rejected + "  OR OPERATION_TYPE = "+ (int)EnumLib.TimeSheetStatus.Submitted + @")	
                                                    and  {2} = 0 
										            ORDER BY 	OPERATION_ID DESC
                                                 UNION ALL
				                                        SELECT  TOP(1) TL_ID,OPERATION_ID,OPERATION_TYPE,PRE_OPERATION_ID,SENT_TO,SENT_BY,SENT_ON,ID,APPROVER_NOTIFIED_ON   
				                                        FROM TSHT_TIME_LOG_OPERATIONS  iT
					                                         left JOIN USER_MSTR UM 
					                                         ON
					                                         UM.LOGIN_NAME=ISNULL(iT.SENT_TO,iT.SENT_BY) 
				                                        WHERE iT.TL_ID = TSHT.TL_ID	AND (ISNULL(iT.SENT_TO,iT.SENT_BY) ='{0}' OR iT.SENT_TO IS NULL)
				                                        AND (iT.OPERATION_TYPE = "+ (int)EnumLib.TimeSheetStatus.Rejected + "  OR iT.OPERATION_TYPE = "+ (int)EnumLib.TimeSheetStatus.Submitted + @")	
				                                        AND UM.DISPLN_CODE=TSHT.DISCIPLINE_CODE		
				                                        AND {2} = 1 
				                                        ORDER BY 	OPERATION_ID DESC	
				                                  UNION ALL
				
				                                        SELECT  TOP(1) TL_ID,OPERATION_ID,OPERATION_TYPE,PRE_OPERATION_ID,SENT_TO,SENT_BY,SENT_ON,ID,APPROVER_NOTIFIED_ON   
				                                        FROM TSHT_TIME_LOG_OPERATIONS  iT
					                                         left JOIN USER_MSTR UM 
					                                         ON
					                                         UM.LOGIN_NAME=ISNULL(iT.SENT_TO,iT.SENT_BY) 
				                                        WHERE iT.TL_ID = TSHT.TL_ID	AND (ISNULL(iT.SENT_TO,iT.SENT_BY) = '{0}' OR iT.SENT_TO IS NULL)
				                                        AND (iT.OPERATION_TYPE = "+ (int)EnumLib.TimeSheetStatus.Rejected + "  OR iT.OPERATION_TYPE = "+ (int)EnumLib.TimeSheetStatus.Submitted + @")					
				                                        AND NOT EXISTS 
				                                        (
					                                        SELECT 1 FROM TSHT_TIME_LOG_OPERATIONS kT
						                                           LEFT JOIN USER_MSTR UM 
						                                         ON
						                                         UM.LOGIN_NAME=ISNULL(kT.SENT_TO,kT.SENT_BY) 
						                                         WHERE TL_ID = TSHT.TL_ID	
						                                           AND TSHT.DISCIPLINE_CODE=UM.DISPLN_CODE
						                                           AND (kT.OPERATION_TYPE = "+ (int)EnumLib.TimeSheetStatus.Rejected + "   OR kT.OPERATION_TYPE = " + (int)EnumLib.TimeSheetStatus.Submitted + @")	
											                                        and iT.OPERATION_ID=kT.OPERATION_ID
				                                        )			
				                                        and   {2} =1
				                                        ORDER BY 	OPERATION_ID DESC								
								            )
							            TTLO 
                                            LEFT JOIN USER_MSTR UM ON UM.LOGIN_NAME=TSHT.APPROVED_BY   
                                            LEFT JOIN USER_MSTR UM1 ON UM1.LOGIN_NAME = TSHT.REJECTED_BY 
                                            LEFT JOIN TSHT_ACTIVITY_DETAILS ON TSHT_ACTIVITY_DETAILS.SUB_ACTIVITY_ID=TSHT.SUB_ACTIVITY_ID 
								
                                             CROSS APPLY (SELECT TOP 1 CALENDAR_ID FROM (SELECT LOGIN_NAME, CALENDAR_ID FROM USER_MSTR          
                                             UNION SELECT LOGIN_NAME, CALENDAR_ID FROM USER_GROUP_MSTR UG          
                                             INNER JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = UG.GROUP_CODE) AA           
                                             WHERE AA.LOGIN_NAME =TTLO.SENT_TO ) UC 
								             CROSS APPLY ( SELECT TOP 1 CALENDAR_ID FROM 
                                             (SELECT CALENDAR_ID FROM SYS_CONFIG) CC) SC
                                            WHERE ((TSHT.STATUS = " + (int)EnumLib.TimeSheetStatus.Rejected + " OR TSHT.STATUS = " + (int)EnumLib.TimeSheetStatus.Submitted + @")
                                           AND( TSHT.APPROVED_BY= '{0}' OR TSHT.APPROVED_BY IS NULL OR TSHT.APPROVED_BY= '')
							               )
								           ) APPROVEL_LIST 
								             WHERE 
											EXISTS 
											(
											SELECT A.CALENDAR_DATE FROM 
												(
												SELECT ROW_NUMBER()OVER(ORDER BY CALENDAR_DATE) AS CSID,CALENDAR_DATE 
														FROM CALENDAR_DETAILS WHERE CALENDAR_ID=APPROVEL_LIST.CALENDAR_ID AND CAST(CALENDAR_DATE AS DATE)> CAST(SENT_ON AS DATE)
														AND DAY_STATUS=1
												)A
												WHERE A.CSID={1}
												AND CAST(GETDATE() AS DATE) >= CAST(A.CALENDAR_DATE AS DATE))";
                        /*
                         Params     : LOGIN_NAME,OPERATION_CODE,NOT_DAY_ADDITION
                         */
                        break;
                    // A display expression for key 10's {2} that shows the value first and the
                    // description in brackets.
                    case 19:
                        // It refers to alias CM1, which exists only inside key 10's correlated
                        // subquery, so the text works only when placed there. Example: value A1
                        // with description Alpha gives A1(Alpha). A NULL in either column makes
                        // the whole result NULL.
                        strRetVal = @"CM1.LOV_VALUE+'('+CM1.LOV_DESCRIPTION+')'";
                        /*
                                LOV BASED ON LANGUAGE CODE
                               Description     : LOV BASED ON LANGUAGE CODE
                        */
                        break;
                    // The reverse ordering of key 19, with the description first and the value in
                    // brackets.
                    case 20:
                        // It uses the same CM1 alias. Example: value A1 with description Alpha
                        // gives Alpha(A1), and a NULL in either column again makes the result
                        // NULL.
                        strRetVal = @"CM1.LOV_DESCRIPTION+'('+CM1.LOV_VALUE+')'";
                        /*
                                LOV BASED ON LANGUAGE CODE
                               Description     : LOV BASED ON LANGUAGE CODE
                        */
                        break;
                    // Gives exactly the same text as key 19, so the two keys are interchangeable
                    // for key 10's {2}.
                    case 21:
                        // Value first, description in brackets, built from alias CM1 as in key 19.
                        strRetVal = @"CM1.LOV_VALUE+'('+CM1.LOV_DESCRIPTION+')'";
                        /*
                                LOV BASED ON LANGUAGE CODE
                               Description     : LOV BASED ON LANGUAGE CODE
                        */
                        break;
                    // Every resource row of notification {0}, giving its type, its To, Cc or Bcc
                    // mode, and its id.
                    case 22:
                        // The rows are returned raw, with no join to users, groups or the address
                        // book, so ids whose master row is missing are still listed. {0} must be
                        // numeric.
                        strRetVal = @"SELECT NOTIFICATION_ID,RESOURCE_TYPE,RESOURCE_MODE,RESOURCE_ID 
                                FROM    NOTIFICATION_RESOURCE 
                                WHERE   NOTIFICATION_ID ={0}";
                        /*
                                NOTIFICATION CONFIG RESOURCES
                               Description     : NOTIFICATION CONFIG RESOURCES
                               Parameter       : NOTIFICATION_ID

                        */
                        break;
                    // The actionee types attached to notification {0}; keys 2010 and 2012 delete
                    // these rows.
                    case 23:
                        // The result has one row per stored actionee type. An id with no actionee
                        // types gives an empty result.
                        strRetVal = @"SELECT NOTIFICATION_ID,ACTIONEE_TYPE 
                                FROM    NOTIFICATION_ACTIONEE_TYPE 
                                WHERE   NOTIFICATION_ID ={0}";
                        /*
                                NOTIFICATION CONFIG ACTIONEES
                               Description     : NOTIFICATION CONFIG ACTIONEES
                               Parameter       : NOTIFICATION_ID

                        */
                        break;
                    // One notification config by id, with its triggering type labelled and its
                    // mail template description.
                    case 24:
                        // The CASE labels BeforeEvent, AfterEvent and OnEvent as Before, After and
                        // On, and any other number gives NULL. The LEFT JOIN keeps a config whose
                        // MAIL_TEMPLATE_ID matches no template, with MAIL_TEMPLATE_DESCRIPTION
                        // NULL.
                        strRetVal = @"SELECT   NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID,NC.DURATION,NC.MAIL_TEMPLATE_ID,
                                                        NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,
                                                        CASE NC.NOTIFICATION_TRIGGERING_TYPE WHEN  " + (int)EnumLib.NotificationTriggeringType.BeforeEvent + @" THEN 'Before' WHEN  " + (int)EnumLib.NotificationTriggeringType.AfterEvent + @" THEN 'After' WHEN  " + (int)EnumLib.NotificationTriggeringType.OnEvent + @" THEN 'On' END NOTIFICATION_TRIGGERING_NAME
                                                        ,TMTM.DESCRIPTION MAIL_TEMPLATE_DESCRIPTION 
                                    FROM                NOTIFICATION_CONFIG NC
                                    LEFT JOIN           TRANS_MAIL_TMPL_MSTR TMTM ON TMTM.TRANS_MAIL_TMPL_ID = NC.MAIL_TEMPLATE_ID
                                    WHERE               NC.NOTIFICATION_ID = {0} ";
                        /*
                                NOTIFICATION CONFIGURATIONS
                               Description     : NOTIFICATION CONFIGURATIONS
                               Parameter       : {0} => NOTIFICATION_ID
                        */
                        break;
                    // The configs of one object and object type, with three optional slots. Keys
                    // 28 to 31 supply the fragment texts for those slots.
                    case 25:
                        // {3} follows NC.DESCRIPTION directly, so extra columns must start with a
                        // comma, for example ", OM.ORDER_NO". {2} sits between the template join
                        // and WHERE and takes whole JOIN clauses such as key 28 or key 30; columns
                        // in {3} may refer to OM, TTM or OTT only when that fragment is used. {4}
                        // follows the OBJECT_TYPE test, so its text must begin with AND or be
                        // empty. Each slot may be left as an empty string.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID,NC.DURATION,NC.MAIL_TEMPLATE_ID,
                                    NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,
                                    CASE NC.NOTIFICATION_TRIGGERING_TYPE WHEN  " + (int)EnumLib.NotificationTriggeringType.BeforeEvent + @" THEN 'Before' WHEN  " + (int)EnumLib.NotificationTriggeringType.AfterEvent + @" THEN 'After' WHEN  " + (int)EnumLib.NotificationTriggeringType.OnEvent + @" THEN 'On' END NOTIFICATION_TRIGGERING_NAME,
                                    TMTM.DESCRIPTION MAIL_TEMPLATE_DESCRIPTION ,NC.DESCRIPTION 
                                    {3}
                                    FROM        NOTIFICATION_CONFIG NC
                                    LEFT JOIN  TRANS_MAIL_TMPL_MSTR TMTM ON TMTM.TRANS_MAIL_TMPL_ID = NC.MAIL_TEMPLATE_ID
                                    {2}
                                    WHERE       NC.OBJECT_ID = {0} AND NC.OBJECT_TYPE = {1} {4} ";
                        /*
                                NOTIFICATION CONFIGURATIONS
                               Description     : NOTIFICATION CONFIGURATIONS
                               Parameters      : {0} => OBJECT_ID
                                                {1} => OBJECT_TYPE
                                                {2} => JOIN CONDITION ( IF REQUIRED )
                                                {3} => INNER QUERY COLUMNS ( IF REQUIRED )
                                                {4} => WHERE CONDITION ( IF REQUIRED )
                        */
                        break;
                    // Actionee types of every config on one object, object type and sub type, with
                    // one row per config and actionee type.
                    case 26:
                        // The INNER JOIN drops configs that have no actionee type. {0}, {1} and
                        // {2} go in unquoted as numbers.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID
                                                ,NCT.ACTIONEE_TYPE
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_ACTIONEE_TYPE NCT ON NCT.NOTIFICATION_ID=NC.NOTIFICATION_ID
                                    WHERE       NC.OBJECT_ID = {0} AND NC.OBJECT_TYPE = {1}  AND NC.OBJECT_SUB_TYPE ={2} ";
                        /*
                                NOTIFICATION CONFIGURATIONS
                               Description     : NOTIFICATION CONFIGURATIONS ACTIONEE TYPES BASED ON OBJECT
                               Parameters      : {0} => OBJECT_ID
                                                {1} => OBJECT_TYPE
                                                {2} => OBJECT_SUB_TYPE
                        */
                        break;

                    // Every config on project {0}, with the project's order number and the trigger
                    // and template labels used by keys 24 and 25.
                    case 27:
                        // OBJECT_TYPE is fixed to Project by the concatenated enum value, so only
                        // {0} is filled. The LEFT JOINs keep a config when the order, the
                        // transmittal type or the template is missing, leaving those columns NULL.
                        // TTM matches only when OBJECT_SUB_TYPE is TransmittalType.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,OM.ORDER_NO,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID,NC.DURATION,NC.MAIL_TEMPLATE_ID,
                                    NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,
                                    CASE NC.NOTIFICATION_TRIGGERING_TYPE WHEN  " + (int)EnumLib.NotificationTriggeringType.BeforeEvent + @" THEN 'Before' WHEN  " + (int)EnumLib.NotificationTriggeringType.AfterEvent + @" THEN 'After' WHEN  " + (int)EnumLib.NotificationTriggeringType.OnEvent + @" THEN 'On' END NOTIFICATION_TRIGGERING_NAME,
                                    TMTM.DESCRIPTION MAIL_TEMPLATE_DESCRIPTION ,NC.DESCRIPTION 
                                    FROM        NOTIFICATION_CONFIG NC
                                    LEFT JOIN  ORDER_MASTER OM ON OM.ORDER_ID = NC.OBJECT_ID AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + @"
                                    LEFT JOIN  TRANSMITTAL_TYPE_MSTR TTM ON TTM.TRANSMITTAL_CODE_ID = NC.OBJECT_SUB_ID AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.NotificationObjectSubType.TransmittalType + @"
                                    LEFT JOIN  ORDER_TRANSMITTAL_TYPES OTT ON OTT.ORDER_ID = OM.ORDER_ID AND OTT.TRANS_TYPE_CODE = TTM.TRANS_CODE
                                    LEFT JOIN  TRANS_MAIL_TMPL_MSTR TMTM ON TMTM.TRANS_MAIL_TMPL_ID = NC.MAIL_TEMPLATE_ID
                                    WHERE       NC.OBJECT_ID = {0} AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project;
                        /*
                                TRANSMITTAL NOTIFICATION CONFIGURATIONS DETAILS
                               Description     : TRANSMITTAL NOTIFICATION CONFIGURATIONS DETAILS
                               Parameter       : ORDER_ID (OBJECT_ID)
                        */
                        break;
                    // A join fragment for key 25's {2} that exposes the project row as alias OM.
                    case 28:
                        // Its condition includes the Project object type, so configs of other
                        // object types keep NULL in OM columns rather than being removed. Key 30
                        // already contains this same join, so pass one or the other; two OM
                        // aliases in one FROM clause are rejected by SQL Server.
                        strRetVal = @" LEFT JOIN  ORDER_MASTER OM ON OM.ORDER_ID = NC.OBJECT_ID AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + @"  ";
                        /*
                         TRANSMITTAL JOIN CONDITION
                        */
                        break;
                    // A filter fragment for key 25's {4} on the config sub type.
                    case 29:
                        // It has its own {0}, the sub type number, which must be filled before the
                        // text is placed into key 25. Otherwise the outer fill would put key 25's
                        // {0}, the object id, in its place. There is no leading AND, so the text
                        // put into {4} must add one.
                        strRetVal = @" NC.OBJECT_SUB_TYPE = {0} ";
                        /*
                        TRANSMITTAL OBJECT SUB TYPE
                       */
                        break;
                    // A join fragment for key 25's {2} that adds the project (OM), the transmittal
                    // type (TTM) and the project's transmittal type link (OTT).
                    case 30:
                        // TTM joins only when OBJECT_SUB_TYPE is TransmittalType, and OTT needs
                        // both OM and TTM, so a config of another sub type keeps NULL in all
                        // three. All joins are LEFT, so no config is removed by this fragment.
                        strRetVal = @" LEFT JOIN  ORDER_MASTER OM ON OM.ORDER_ID = NC.OBJECT_ID AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + @"
                                    LEFT JOIN  TRANSMITTAL_TYPE_MSTR TTM ON TTM.TRANSMITTAL_CODE_ID = NC.OBJECT_SUB_ID AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.NotificationObjectSubType.TransmittalType + @"
                                    LEFT JOIN  ORDER_TRANSMITTAL_TYPES OTT ON OTT.ORDER_ID = OM.ORDER_ID AND OTT.TRANS_TYPE_CODE = TTM.TRANS_CODE 
                                ";
                        /*
                         TRANSMITTAL JOIN CONDITION
                        */
                        break;
                    // A filter fragment on the triggering type, for key 25's {4} or the {1} slot
                    // of keys 32 to 36 and 51.
                    case 31:
                        // Like key 29, its {0} must be filled first and the text needs a leading
                        // AND added. Example: BeforeEvent's number with AND in front narrows key
                        // 25 to before-event configs.
                        strRetVal = @" NC.NOTIFICATION_TRIGGERING_TYPE = {0} ";
                        /*
                        NOTIFICATION TRIGGERING TYPE
                       */
                        break;
                    // Config details for a list of notification ids, with the same columns as key
                    // 25 but without its extra slots.
                    case 32:
                        // {0} is the id list inside IN ( ), so it must hold at least one value.
                        // {1} is appended after the list and must be empty or start with AND, for
                        // example key 31's text with AND in front. The trigger label and the
                        // template LEFT JOIN behave as in key 24.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID,NC.DURATION,NC.MAIL_TEMPLATE_ID,
                                                NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,
                                                CASE NC.NOTIFICATION_TRIGGERING_TYPE WHEN  " + (int)EnumLib.NotificationTriggeringType.BeforeEvent + @" THEN 'Before' 
                                                    WHEN  " + (int)EnumLib.NotificationTriggeringType.AfterEvent + @" THEN 'After' 
                                                    WHEN  " + (int)EnumLib.NotificationTriggeringType.OnEvent + @" THEN 'On' END NOTIFICATION_TRIGGERING_NAME,
                                                TMTM.DESCRIPTION MAIL_TEMPLATE_DESCRIPTION ,NC.DESCRIPTION 
                                    FROM        NOTIFICATION_CONFIG NC
                                    LEFT JOIN  TRANS_MAIL_TMPL_MSTR TMTM ON TMTM.TRANS_MAIL_TMPL_ID = NC.MAIL_TEMPLATE_ID
                                    WHERE       NC.NOTIFICATION_ID IN ( {0} ) {1}";
                        /*
                        MULTIPLE NOTIFICATIONS IDS RETRIEVE 
                        */
                        break;

                    // User recipients for a list of notification ids. The join, mode labelling and
                    // columns match key 1, with the object filter replaced by the id list.
                    case 33:
                        // {0} must be a non-empty id list, and {1} must be empty or start with
                        // AND. A resource whose id has no USER_MSTR row is dropped by the INNER
                        // JOIN.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID
                                                ,NR.RESOURCE_TYPE,NR.RESOURCE_ID,NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,NR.RESOURCE_MODE
                                                ,CASE NR.RESOURCE_MODE WHEN " + (int)EnumLib.NotificationRecipientType.To + @"  THEN 'To'
                                                     WHEN " + (int)EnumLib.NotificationRecipientType.Cc + @" THEN 'Cc' WHEN " + (int)EnumLib.NotificationRecipientType.Bcc + @" THEN 'Bcc' 
                                                END NOTIFICATION_RECIPIENT_NAME
                                                ,UM.USER_NAME,UM.LOGIN_NAME
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_RESOURCE NR ON NR.NOTIFICATION_ID = NC.NOTIFICATION_ID AND NR.RESOURCE_TYPE =" + (int)EnumLib.NotificationResourceType.User + @"
                                    INNER JOIN  USER_MSTR UM ON UM.USER_ID = NR.RESOURCE_ID
                                    WHERE       NC.NOTIFICATION_ID IN ( {0} ) {1}";
                        /*
                        NOTIFICATION RESOURCES USERS RETRIEVE 
                        */
                        break;
                    // Group recipients for a list of notification ids, matching key 2's shape,
                    // including the absence of OBJECT_SUB_ID.
                    case 34:
                        // {0} fills IN ( ) and {1} adds an optional AND clause. The group code is
                        // returned with its description and is not expanded into members.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE
                                                ,NR.RESOURCE_TYPE,NR.RESOURCE_ID,NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,NR.RESOURCE_MODE
                                                ,CASE  NR.RESOURCE_MODE WHEN " + (int)EnumLib.NotificationRecipientType.To + @"  THEN 'To'
                                                    WHEN " + (int)EnumLib.NotificationRecipientType.Cc + @" THEN 'Cc' WHEN " + (int)EnumLib.NotificationRecipientType.Bcc + @" THEN 'Bcc' 
                                                END NOTIFICATION_RECIPIENT_NAME
                                                ,UGM.GROUP_DESC
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_RESOURCE NR ON NR.NOTIFICATION_ID = NC.NOTIFICATION_ID AND NR.RESOURCE_TYPE =" + (int)EnumLib.NotificationResourceType.Group + @"
                                    INNER JOIN  USER_GROUP_MSTR UGM ON UGM.GROUP_CODE = NR.RESOURCE_ID
                                    WHERE       NC.NOTIFICATION_ID IN ( {0} ) {1}";
                        /*
                        NOTIFICATION RESOURCES GROUPS RETRIEVE 
                        */
                        break;
                    // External recipients for a list of notification ids, matching key 3's shape.
                    case 35:
                        // The address book join drops resource rows whose id has no entry. {0}
                        // must be a non-empty list, and {1} must be empty or start with AND.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE
                                                ,NR.RESOURCE_TYPE,NR.RESOURCE_ID,NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,NR.RESOURCE_MODE
                                                ,CASE NR.RESOURCE_MODE WHEN " + (int)EnumLib.NotificationRecipientType.To + @"  THEN 'To'
                                                    WHEN " + (int)EnumLib.NotificationRecipientType.Cc + @" THEN 'Cc' WHEN " + (int)EnumLib.NotificationRecipientType.Bcc + @" THEN 'Bcc' 
                                                END NOTIFICATION_RECIPIENT_NAME
                                                ,EABM.EMAIL_ADDRESS,EABM.EMAIL_NAME
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_RESOURCE NR ON NR.NOTIFICATION_ID = NC.NOTIFICATION_ID AND NR.RESOURCE_TYPE =" + (int)EnumLib.NotificationResourceType.ExtUser + @"
                                    INNER JOIN  EMAIL_ADDRESS_BOOK_MST EABM ON EABM.EMAIL_ADDRESS_ID =NR.RESOURCE_ID
                                    WHERE       NC.NOTIFICATION_ID IN ( {0} ) {1}";
                        /*
                        NOTIFICATION RESOURCES EXT USERS RETRIEVE 
                        */
                        break;
                    // Actionee types for a list of notification ids, one row per config and type.
                    case 36:
                        // {0} fills IN ( ) and {1} appends an optional AND clause. Configs with no
                        // actionee type are dropped by the INNER JOIN.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID
                                                ,NCT.ACTIONEE_TYPE
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_ACTIONEE_TYPE NCT ON NCT.NOTIFICATION_ID=NC.NOTIFICATION_ID
                                    WHERE       NC.NOTIFICATION_ID IN ( {0} ) {1} ";
                        /*
                                NOTIFICATION MULTIPLE CONFIGURATIONS ACTIONEE TYPES 
                               Description     : NOTIFICATION MULTIPLE CONFIGURATIONS ACTIONEE TYPES 
                        */
                        break;
                    // Open or overdue snags on projects with a BeforeEvent snag config whose
                    // target date has come within the configured lead time. PROCESS_ID numbers
                    // every row, and RNK is equal for all rows of one notification. Example:
                    // notification 7 with three snags and notification 9 with one give PROCESS_ID
                    // 1 to 4 and RNK 1, 1, 1, 2. Within one notification the order of PROCESS_ID
                    // is not fixed. The NOT EXISTS test skips a snag already logged in
                    // NOTIFICATION_PROCESS for this notification with the Snag sub type, so each
                    // snag fires once per config.
                    case 37:
                        // The trigger day is a working day counted back from TARGET_DATE in the
                        // SYS_CONFIG calendar, skipping HOLIDAY_CALENDER dates.
                        // TOP(CEILING(DURATION)) takes the latest N calendar dates before the
                        // target, and the outer TOP(1) ascending picks the earliest of them, the
                        // Nth working day back. Example: DURATION 1.5 rounds up to 2, so a Friday
                        // target with working Wednesday and Thursday triggers on Wednesday.
                        // DURATION 0 uses the target day itself when it is a non-holiday calendar
                        // date. A snag stays eligible until its target date.
                        strRetVal = @"SELECT        ROW_NUMBER() OVER(ORDER BY NC.NOTIFICATION_ID) AS PROCESS_ID,
                                            DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID) AS RNK,NC.NOTIFICATION_ID,SH.SNAG_ID 
                                            ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.NOTIFICATION_EVENT_TYPE,SH.SNAG_ID AS SUB_OBJECT_ID
                              FROM          NOTIFICATION_CONFIG NC
                              CROSS APPLY  (
                                                SELECT TOP 1 CALENDAR_ID 
                                                FROM (SELECT CALENDAR_ID FROM SYS_CONFIG) CC
                                            ) SC  
                              CROSS APPLY(
                                         SELECT     SH.SNAG_ID,SH.ORDER_ID  
                                         FROM       SNAG_HDR SH 
                                         INNER JOIN   ORDER_MASTER OM ON OM.ORDER_ID=SH.ORDER_ID 
                                         CROSS APPLY
                                         (
                                                    SELECT TOP(1) CALENDAR_DATE FROM 
                                                                    (
                                                                    SELECT TOP(CAST(CEILING(NC.DURATION) AS INT))        CALENDAR_DATE FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)<CAST(SH.TARGET_DATE AS DATE)
                                                                                            AND  NC.DURATION>0
                                                                                            ORDER BY CD.CALENDAR_DATE DESC
                                                                    UNION 
                                                                    SELECT         TOP(1) CALENDAR_DATE        FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)=CAST(SH.TARGET_DATE AS DATE)
                                                                                            AND NC.DURATION=0
                                                                    )A ORDER BY CALENDAR_DATE ASC
                                            ) CD

                                            WHERE   SH.ORDER_ID=NC.OBJECT_ID 
                                                    AND SH.SNAG_STATUS  IN (" + (int)EnumLib.JobExeStatus.Overdue + "," + (int)EnumLib.JobExeStatus.Open + @")
                                                    AND CAST(GETDATE() AS DATE) >= CAST(CD.CALENDAR_DATE AS DATE)
                                                    AND CAST(GETDATE() AS DATE) <= CAST(SH.TARGET_DATE AS DATE)

                                       ) SH
                             WHERE NOT EXISTS 
                                    (
	                                    SELECT  * FROM NOTIFICATION_PROCESS NP 
                                        WHERE NP.OBJECT_TYPE =" + (int)EnumLib.NotificationObjectType.Project + @"
	                                        AND SH.ORDER_ID=NC.OBJECT_ID AND NP.OBJECT_SUB_TYPE =" + (int)EnumLib.NotificationObjectSubType.Snag + @"
                                            AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID AND NP.OBJECT_SUB_ID = SH.SNAG_ID    
                                    )       
                                    AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + " AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.NotificationObjectSubType.Snag + @"
                                    AND NC.NOTIFICATION_TRIGGERING_TYPE = " + (int)EnumLib.NotificationTriggeringType.BeforeEvent;
                        /*
                                SNAG OVERDUE NOTIFICATIONS
                               Description     : SNAG OVERDUE NOTIFICATIONS
                        */
                        break;

                    // The AfterEvent counterpart of key 37 for snags. It also requires the snag's
                    // priority to match one of the priority levels configured for the
                    // notification.
                    case 38:
                        // NC_PRIORITY gives one row per Top, High or Low more-info entry, mapping
                        // each to the matching job priority, and a snag is kept when its
                        // SNAG_PRIORITY equals any of them. The trigger day counts forward: the N
                        // dates after TARGET_DATE in ascending order, then the latest of them.
                        // Example: a Monday target with DURATION 2 and working Tuesday and
                        // Wednesday triggers on Wednesday. There is no upper date bound, so the
                        // NOT EXISTS log is what stops repeats.
                        strRetVal = @"SELECT ROW_NUMBER() OVER(ORDER BY NC.NOTIFICATION_ID) AS PROCESS_ID,
                                    DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID) AS RNK,NC.NOTIFICATION_ID,SH.SNAG_ID 
                                    ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.NOTIFICATION_EVENT_TYPE,SH.SNAG_ID AS SUB_OBJECT_ID
                            FROM   NOTIFICATION_CONFIG NC
                            CROSS APPLY  (
                                    SELECT TOP 1 CALENDAR_ID 
                                    FROM (SELECT CALENDAR_ID FROM SYS_CONFIG) CC
                                        ) SC  
                            CROSS APPLY(
                                        SELECT     SH.SNAG_ID,SH.ORDER_ID  
                                        FROM       SNAG_HDR SH 
                                        INNER JOIN   ORDER_MASTER OM ON OM.ORDER_ID=SH.ORDER_ID 
                                        CROSS APPLY(
                                                SELECT CASE WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.Top + " THEN " + (int)EnumLib.JobPriority.Top + " WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.High + " THEN " + (int)EnumLib.JobPriority.High + " WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.Low + " THEN " + (int)EnumLib.JobPriority.Low + @" END AS PRIORITY
                                                    FROM   NOTIFICATION_MORE_INFO NMI 
                                                    WHERE  NMI.NOTIFICATION_ID=NC.NOTIFICATION_ID 
                                                        AND NMI.MORE_INFO_TYPE IN (" + (int)EnumLib.NotificationMoreInfoType.Top + "," + (int)EnumLib.NotificationMoreInfoType.Low + "," + (int)EnumLib.NotificationMoreInfoType.High + @")
                                                )NC_PRIORITY
                                         CROSS APPLY
                                         (
                                                    SELECT TOP(1) CALENDAR_DATE FROM 
                                                                    (
                                                                    SELECT TOP(CAST(CEILING(NC.DURATION) AS INT))        CALENDAR_DATE FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)>CAST(SH.TARGET_DATE AS DATE)
                                                                                            AND  NC.DURATION>0
                                                                                            ORDER BY CD.CALENDAR_DATE ASC
                                                                    UNION 
                                                                    SELECT         TOP(1) CALENDAR_DATE        FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)=CAST(SH.TARGET_DATE AS DATE)
                                                                                            AND NC.DURATION=0
                                                                    )A ORDER BY CALENDAR_DATE DESC
                                            ) CD
                                        WHERE   SH.ORDER_ID=NC.OBJECT_ID 
                                                AND NC_PRIORITY.PRIORITY =SH.SNAG_PRIORITY
                                                AND SH.SNAG_STATUS  IN (" + (int)EnumLib.JobExeStatus.Overdue + "," + (int)EnumLib.JobExeStatus.Open + @")
                                                AND CAST(GETDATE() AS DATE) >= CAST(CD.CALENDAR_DATE AS DATE)
                                    ) SH
                            WHERE NOT EXISTS 
                                (
	                                SELECT  * FROM NOTIFICATION_PROCESS NP 
                                    WHERE NP.OBJECT_TYPE =" + (int)EnumLib.NotificationObjectType.Project + @"
	                                    AND SH.ORDER_ID=NC.OBJECT_ID AND NP.OBJECT_SUB_TYPE =" + (int)EnumLib.NotificationObjectSubType.Snag + @"
                                        AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID AND NP.OBJECT_SUB_ID = SH.SNAG_ID    
                                ) 
                                AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + " AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.NotificationObjectSubType.Snag + @"
                                AND NC.NOTIFICATION_TRIGGERING_TYPE =  " + (int)EnumLib.NotificationTriggeringType.AfterEvent;
                        /*
                               SNAG OVERDUE NOTIFICATIONS ON MORE INFO CONFIGURATIONS
                              Description     : SNAG OVERDUE NOTIFICATIONS ON MORE INFO CONFIGURATIONS
                       */
                        break;
                    // Recipients of notification {0} for snag {1}, with process id {2} on every
                    // row. Three sources are combined. First, users named directly who are project
                    // resources. Second, members of named groups who are project resources and
                    // assigned that group on the project. Third, users reached through actionee
                    // types: Carbon from SNAG_CLOSURE_USERS, Distribution from
                    // SNAG_NOTIFICATION_USERS, NotificationResolver from SNAG_RESOLVE_USERS and
                    // Issuer from SNAG_HDR.APPROVER. {1} and {2} go in unquoted and must be
                    // numeric.
                    case 39:
                        // Actionee rows always get the User resource type, the To mode and the
                        // user's own id as RESOURCE_ID. DISTINCT removes only rows that are
                        // identical in every column. A user who is reached both directly and
                        // through a group therefore appears twice, because RESOURCE_TYPE differs,
                        // while the same actionee found under two types collapses to one row.
                        strRetVal = @"SELECT DISTINCT {2} AS PROCESS_ID,LOGIN_NAME,USER_NAME,USER_ID,RESOURCE_TYPE,RESOURCE_MODE,{1} AS SUB_OBJECT_ID,RESOURCE_ID 
                                               FROM ( 
                                            SELECT  UM.LOGIN_NAME,USER_NAME,USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE
                                                        ,NR.RESOURCE_MODE,NR.RESOURCE_ID 
                                            FROM        NOTIFICATION_RESOURCE NR
											INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NR.NOTIFICATION_ID
                                            INNER JOIN  USER_MSTR UM ON UM.USER_ID=NR.RESOURCE_ID
                                            INNER JOIN  ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND UM.LOGIN_NAME = ORE.LOGIN_NAME
                                            WHERE       NR.NOTIFICATION_ID ={0} AND  NR.RESOURCE_TYPE= " + (int)EnumLib.NotificationResourceType.User + @" 
                                            UNION ALL
                                            SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.Group + @" AS RESOURCE_TYPE 
                                                        ,NR.RESOURCE_MODE ,NR.RESOURCE_ID 
                                            FROM        NOTIFICATION_RESOURCE NR
                                            INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NR.NOTIFICATION_ID
                                            INNER JOIN  USERS_IN_GROUP UIG ON UIG.GROUP_CODE=NR.RESOURCE_ID
                                            INNER JOIN  USER_MSTR UM ON UIG.LOGIN_NAME=UM.LOGIN_NAME 
                                            INNER JOIN  ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND UM.LOGIN_NAME = ORE.LOGIN_NAME
                                            INNER JOIN  ORDER_RES_GROUP ORG ON ORG.ORDER_ID  = ORE.ORDER_ID AND ORG.LOGIN_NAME = ORE.LOGIN_NAME AND ORG.USER_GROUP_ID = UIG.GROUP_CODE
                                            WHERE       NR.NOTIFICATION_ID ={0} AND NR.RESOURCE_TYPE = " + (int)EnumLib.NotificationResourceType.Group + @"
                                            UNION ALL
                                            SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE
                                                        ," + (int)EnumLib.NotificationRecipientType.To + @" AS RESOURCE_MODE ,UM.USER_ID AS RESOURCE_ID  
                                            FROM        NOTIFICATION_ACTIONEE_TYPE NAT
                                            INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NAT.NOTIFICATION_ID
                                            CROSS APPLY(
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        SNAG_CLOSURE_USERS SCU
                                                    INNER JOIN  USER_MSTR UM ON SCU.USER_ID=UM.USER_ID 
                                                    WHERE       SNAG_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.Carbon + @"
                                                    UNION
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        SNAG_NOTIFICATION_USERS SNU
                                                    INNER JOIN  USER_MSTR UM ON SNU.USER_ID=UM.USER_ID 
                                                    WHERE       SNAG_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.Distribution + @"
                                                    UNION
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        SNAG_RESOLVE_USERS SRU
                                                    INNER JOIN  USER_MSTR UM ON SRU.USER_ID=UM.USER_ID 
                                                    WHERE       SNAG_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.NotificationResolver + @"
                                                    UNION
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        SNAG_HDR SH
                                                    INNER JOIN  USER_MSTR UM ON SH.APPROVER=UM.USER_ID 
                                                    WHERE       SNAG_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.Issuer + @"
                                            )UM
                                            WHERE NC.NOTIFICATION_ID ={0} )NC_ESC ";
                        /*
                        NOTIFICATION SNAG RESOURCES AND ACTIONEES USERS RETRIVE
                        */
                        break;
                    // Issue version of key 37. It selects open or overdue issues whose BeforeEvent
                    // lead time has arrived, and keeps only those not yet logged with the Issue
                    // sub type for this notification.
                    case 40:
                        // The working-day rule is the same as key 37, measured back from
                        // IH.TARGET_DATE: take the latest CEILING(DURATION) non-holiday dates
                        // before the target and pick the earliest of them. If the calendar holds
                        // fewer dates than that before the target, the earliest one available is
                        // used. The issue drops out once today passes its target date. PROCESS_ID
                        // and RNK are numbered as in key 37.
                        strRetVal = @"SELECT ROW_NUMBER() OVER(ORDER BY NC.NOTIFICATION_ID) AS PROCESS_ID,
                                     DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID) AS RNK,NC.NOTIFICATION_ID,IH.ISSUE_ID 
                                               ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.NOTIFICATION_EVENT_TYPE,IH.ISSUE_ID AS SUB_OBJECT_ID
                                                FROM NOTIFICATION_CONFIG NC
                            CROSS APPLY  (
                                            SELECT TOP 1 CALENDAR_ID 
                                            FROM (SELECT CALENDAR_ID FROM SYS_CONFIG) CC
                                        ) SC  
                            CROSS APPLY(
                                        SELECT     IH.ISSUE_ID,IH.ORDER_ID  
                                        FROM       ISSUE_HDR IH 
                                        INNER JOIN   ORDER_MASTER OM ON OM.ORDER_ID=IH.ORDER_ID 
                                        CROSS APPLY
                                         (
                                                    SELECT TOP(1) CALENDAR_DATE FROM 
                                                                    (
                                                                    SELECT TOP(CAST(CEILING(NC.DURATION) AS INT))        CALENDAR_DATE FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)<CAST(IH.TARGET_DATE AS DATE)
                                                                                            AND  NC.DURATION>0
                                                                                            ORDER BY CD.CALENDAR_DATE DESC
                                                                    UNION 
                                                                    SELECT         TOP(1) CALENDAR_DATE        FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)=CAST(IH.TARGET_DATE AS DATE)
                                                                                            AND NC.DURATION=0
                                                                    )A ORDER BY CALENDAR_DATE ASC
                                            ) CD
                                        WHERE   IH.ORDER_ID=NC.OBJECT_ID 
                                                AND IH.ISSUE_STATUS  IN (" + (int)EnumLib.JobExeStatus.Overdue + "," + (int)EnumLib.JobExeStatus.Open + @")
                                                AND CAST(GETDATE() AS DATE) >= CAST(CD.CALENDAR_DATE AS DATE)
                                                 AND CAST(GETDATE() AS DATE) <= CAST(IH.TARGET_DATE AS DATE)
                                    ) IH
                            WHERE NOT EXISTS 
                                (
	                                SELECT  * FROM NOTIFICATION_PROCESS NP 
                                    WHERE NP.OBJECT_TYPE =" + (int)EnumLib.NotificationObjectType.Project + @"
	                                    AND IH.ORDER_ID=NC.OBJECT_ID AND NP.OBJECT_SUB_TYPE =" + (int)EnumLib.NotificationObjectSubType.Issue + @"
                                        AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID AND NP.OBJECT_SUB_ID = IH.ISSUE_ID    
                                )
                                AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + " AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.NotificationObjectSubType.Issue + @"
                                AND NC.NOTIFICATION_TRIGGERING_TYPE = " + (int)EnumLib.NotificationTriggeringType.BeforeEvent + @"";
                        /*
                                ISSUE OVERDUE NOTIFICATIONS
                               Description     : ISSUE OVERDUE NOTIFICATIONS
                        */
                        break;
                    // Issue version of key 38: AfterEvent reminders for open or overdue issues
                    // whose ISSUE_PRIORITY matches a configured Top, High or Low more-info entry.
                    case 41:
                        // The trigger day is the Nth working day after IH.TARGET_DATE, with N
                        // being CEILING(DURATION), or the target day itself when DURATION is 0.
                        // With no upper bound on the date, only the NOTIFICATION_PROCESS check
                        // keeps an issue from being returned on every later run. A negative
                        // DURATION matches neither branch of A, so no date is found and the issue
                        // is not selected.
                        strRetVal = @"SELECT ROW_NUMBER() OVER(ORDER BY NC.NOTIFICATION_ID) AS PROCESS_ID,
                                     DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID) AS RNK,NC.NOTIFICATION_ID,IH.ISSUE_ID
                                    ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.NOTIFICATION_EVENT_TYPE,IH.ISSUE_ID AS SUB_OBJECT_ID 
                            FROM NOTIFICATION_CONFIG NC
                            CROSS APPLY  (
                                    SELECT TOP 1 CALENDAR_ID 
                                    FROM (SELECT CALENDAR_ID FROM SYS_CONFIG) CC
                                        ) SC  
                            CROSS APPLY(
                                        SELECT     IH.ISSUE_ID,IH.ORDER_ID  
                                        FROM       ISSUE_HDR IH 
                                        INNER JOIN   ORDER_MASTER OM ON OM.ORDER_ID=IH.ORDER_ID 
                                        CROSS APPLY(
                                                SELECT CASE WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.Top + " THEN " + (int)EnumLib.JobPriority.Top + " WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.High + " THEN " + (int)EnumLib.JobPriority.High + " WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.Low + " THEN " + (int)EnumLib.JobPriority.Low + @" END AS PRIORITY
                                                    FROM   NOTIFICATION_MORE_INFO NMI 
                                                    WHERE  NMI.NOTIFICATION_ID=NC.NOTIFICATION_ID 
                                                        AND NMI.MORE_INFO_TYPE IN (" + (int)EnumLib.NotificationMoreInfoType.Top + "," + (int)EnumLib.NotificationMoreInfoType.Low + "," + (int)EnumLib.NotificationMoreInfoType.High + @")
                                                )NC_PRIORITY
                                         CROSS APPLY
                                         (
                                                    SELECT TOP(1) CALENDAR_DATE FROM 
                                                                    (
                                                                    SELECT TOP(CAST(CEILING(NC.DURATION) AS INT))        CALENDAR_DATE FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE) > CAST(IH.TARGET_DATE AS DATE)
                                                                                            AND  NC.DURATION>0
                                                                                            ORDER BY CD.CALENDAR_DATE ASC
                                                                    UNION 
                                                                    SELECT         TOP(1) CALENDAR_DATE        FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)=CAST(IH.TARGET_DATE AS DATE)
                                                                                            AND NC.DURATION=0
                                                                    )A ORDER BY CALENDAR_DATE DESC
                                            ) CD
                                        WHERE   IH.ORDER_ID=NC.OBJECT_ID 
                                                AND NC_PRIORITY.PRIORITY =IH.ISSUE_PRIORITY
                                                AND IH.ISSUE_STATUS  IN (" + (int)EnumLib.JobExeStatus.Overdue + "," + (int)EnumLib.JobExeStatus.Open + @")
                                                AND CAST(GETDATE() AS DATE) >= CAST(CD.CALENDAR_DATE AS DATE)
                                    ) IH
                            WHERE NOT EXISTS 
                                (
	                                SELECT  * FROM NOTIFICATION_PROCESS NP 
                                    WHERE NP.OBJECT_TYPE =" + (int)EnumLib.NotificationObjectType.Project + @"
	                                    AND IH.ORDER_ID=NC.OBJECT_ID AND NP.OBJECT_SUB_TYPE =" + (int)EnumLib.NotificationObjectSubType.Issue + @"
                                        AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID AND NP.OBJECT_SUB_ID = IH.ISSUE_ID    
                                ) 
                                            AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + " AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.NotificationObjectSubType.Issue + @"
                                            AND NC.NOTIFICATION_TRIGGERING_TYPE =  " + (int)EnumLib.NotificationTriggeringType.AfterEvent + @"";
                        /*
                               ISSUE OVERDUE NOTIFICATIONS ON MORE INFO CONFIGURATIONS
                              Description     : ISSUE OVERDUE NOTIFICATIONS ON MORE INFO CONFIGURATIONS
                       */
                        break;
                    // Recipients of notification {0} for issue {1}, with process id {2}, built in
                    // the same three parts as key 39.
                    case 42:
                        // The actionee sources are ISSUE_CLOSURE_USERS for Carbon,
                        // ISSUE_NOTIFICATION_USERS for Distribution, ISSUE_RESOLVE_USERS for
                        // NotificationResolver and ISSUE_HDR.APPROVER for Issuer. Direct and group
                        // rows keep their configured mode and resource id, while actionee rows are
                        // forced to User type, the To mode and the user's id. The DISTINCT behaves
                        // as described for key 39.
                        strRetVal = @"SELECT DISTINCT {2} AS PROCESS_ID,LOGIN_NAME,USER_NAME,USER_ID,RESOURCE_TYPE,RESOURCE_MODE,{1} AS SUB_OBJECT_ID,RESOURCE_ID 
                                               FROM ( 
                                            SELECT  UM.LOGIN_NAME,USER_NAME,USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                        ,NR.RESOURCE_MODE,NR.RESOURCE_ID
                                            FROM        NOTIFICATION_RESOURCE NR
											INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NR.NOTIFICATION_ID
                                            INNER JOIN  USER_MSTR UM ON UM.USER_ID=NR.RESOURCE_ID
                                            INNER JOIN  ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND UM.LOGIN_NAME = ORE.LOGIN_NAME
                                            WHERE       NC.NOTIFICATION_ID ={0} AND  NR.RESOURCE_TYPE= " + (int)EnumLib.NotificationResourceType.User + @" 
                                            UNION ALL
                                            SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.Group + @" AS RESOURCE_TYPE 
                                                        ,NR.RESOURCE_MODE,NR.RESOURCE_ID
                                            FROM        NOTIFICATION_RESOURCE NR
                                            INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NR.NOTIFICATION_ID
                                            INNER JOIN  USERS_IN_GROUP UIG ON UIG.GROUP_CODE=NR.RESOURCE_ID
                                            INNER JOIN  USER_MSTR UM ON UIG.LOGIN_NAME=UM.LOGIN_NAME 
                                            INNER JOIN  ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND UM.LOGIN_NAME = ORE.LOGIN_NAME
                                            INNER JOIN  ORDER_RES_GROUP ORG ON ORG.ORDER_ID  = ORE.ORDER_ID AND ORG.LOGIN_NAME = ORE.LOGIN_NAME AND ORG.USER_GROUP_ID = UIG.GROUP_CODE
                                            WHERE       NR.NOTIFICATION_ID ={0} AND NR.RESOURCE_TYPE = " + (int)EnumLib.NotificationResourceType.Group + @"
                                            UNION ALL
                                            SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                        ," + (int)EnumLib.NotificationRecipientType.To + @" AS RESOURCE_MODE ,UM.USER_ID AS RESOURCE_ID
                                            FROM        NOTIFICATION_ACTIONEE_TYPE NAT
                                            INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NAT.NOTIFICATION_ID
                                            CROSS APPLY(
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        ISSUE_CLOSURE_USERS SCU
                                                    INNER JOIN  USER_MSTR UM ON SCU.USER_ID=UM.USER_ID 
                                                    WHERE       ISSUE_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.Carbon + @"
                                                    UNION
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        ISSUE_NOTIFICATION_USERS SNU
                                                    INNER JOIN  USER_MSTR UM ON SNU.USER_ID=UM.USER_ID 
                                                    WHERE       ISSUE_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.Distribution + @"
                                                    UNION
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        ISSUE_RESOLVE_USERS SRU
                                                    INNER JOIN  USER_MSTR UM ON SRU.USER_ID=UM.USER_ID 
                                                    WHERE       ISSUE_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.NotificationResolver + @"
                                                    UNION
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        ISSUE_HDR SH
                                                    INNER JOIN  USER_MSTR UM ON SH.APPROVER=UM.USER_ID 
                                                    WHERE       ISSUE_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.Issuer + @"
                                            )UM
                                            WHERE NC.NOTIFICATION_ID ={0}   )NC_ESC";
                        /*
                        NOTIFICATION ISSUE RESOURCES AND ACTIONEES USERS RETRIVE
                        */
                        break;
                    // NCR version of key 37: BeforeEvent reminders for open or overdue NCRs of one
                    // NCR type.
                    case 43:
                        // {0} is the NCR type id tested on NCR_HDR, and {1} is the object sub type
                        // number. {1} is used both for the config filter and for the
                        // NOTIFICATION_PROCESS check, so the same value must fill both roles. The
                        // lead time counts back CEILING(DURATION) working days from
                        // NH.TARGET_DATE, and an NCR stays eligible from that day until its target
                        // date.
                        strRetVal = @"SELECT ROW_NUMBER() OVER(ORDER BY NC.NOTIFICATION_ID) AS PROCESS_ID
                                    ,DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID) AS RNK,NC.NOTIFICATION_ID,NH.NCR_ID 
                                               ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.NOTIFICATION_EVENT_TYPE,NH.NCR_ID AS SUB_OBJECT_ID
                                                FROM NOTIFICATION_CONFIG NC
                            CROSS APPLY  (
                                            SELECT TOP 1 CALENDAR_ID 
                                            FROM (SELECT CALENDAR_ID FROM SYS_CONFIG) CC
                                        ) SC  
                            CROSS APPLY(
                                        SELECT     NH.NCR_ID,NH.ORDER_ID  
                                        FROM       NCR_HDR NH 
                                        INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID=NH.ORDER_ID 
                                        CROSS APPLY
                                         (
                                                    SELECT TOP(1) CALENDAR_DATE FROM 
                                                                    (
                                                                    SELECT TOP(CAST(CEILING(NC.DURATION) AS INT))        CALENDAR_DATE FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE) < CAST(NH.TARGET_DATE AS DATE)
                                                                                            AND  NC.DURATION>0
                                                                                            ORDER BY CD.CALENDAR_DATE DESC
                                                                    UNION 
                                                                    SELECT         TOP(1) CALENDAR_DATE        FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)=CAST(NH.TARGET_DATE AS DATE)
                                                                                            AND NC.DURATION=0
                                                                    )A ORDER BY CALENDAR_DATE ASC
                                            ) CD
                                        WHERE   NH.ORDER_ID=NC.OBJECT_ID 
                                                AND NH.NCR_TYPE_ID={0}
                                                AND NH.NCR_STATUS  IN (" + (int)EnumLib.JobExeStatus.Overdue + "," + (int)EnumLib.JobExeStatus.Open + @")
                                                AND CAST(GETDATE() AS DATE) >= CAST(CD.CALENDAR_DATE AS DATE)
                                                AND CAST(GETDATE() AS DATE) <= CAST(NH.TARGET_DATE AS DATE)
                                    ) NH
                            WHERE NOT EXISTS 
                                (
	                                SELECT  * FROM NOTIFICATION_PROCESS NP 
                                    WHERE NP.OBJECT_TYPE =" + (int)EnumLib.NotificationObjectType.Project + @"
	                                    AND NH.ORDER_ID=NC.OBJECT_ID AND NP.OBJECT_SUB_TYPE ={1}
                                        AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID AND NP.OBJECT_SUB_ID = NH.NCR_ID    
                                )
                                AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + @" AND NC.OBJECT_SUB_TYPE = {1}
                                AND NC.NOTIFICATION_TRIGGERING_TYPE = " + (int)EnumLib.NotificationTriggeringType.BeforeEvent;
                        /*
                                NCR OVERDUE NOTIFICATIONS
                               Description     : NCR OVERDUE NOTIFICATIONS
                        */
                        break;
                    // NCR version of key 38: AfterEvent reminders for open or overdue NCRs of type
                    // {0} whose NCR_PRIORITY matches a configured Top, High or Low more-info
                    // entry.
                    case 44:
                        // The placeholders are as in key 43: {0} is the NCR type and {1} is the
                        // sub type used for both the config match and the processed-row check. The
                        // trigger day is the Nth working day after NH.TARGET_DATE. Once that day
                        // is reached, an NCR keeps qualifying on later runs until a
                        // NOTIFICATION_PROCESS row is logged for it under this notification.
                        strRetVal = @"SELECT ROW_NUMBER() OVER(ORDER BY NC.NOTIFICATION_ID) AS PROCESS_ID,DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID) AS RNK,NC.NOTIFICATION_ID,NH.NCR_ID
                                    ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.NOTIFICATION_EVENT_TYPE,NH.NCR_ID AS SUB_OBJECT_ID
                            FROM NOTIFICATION_CONFIG NC
                            CROSS APPLY  (
                                        SELECT TOP 1 CALENDAR_ID 
                                        FROM (SELECT CALENDAR_ID FROM SYS_CONFIG) CC
                                        ) SC  
                            CROSS APPLY(
                                        SELECT     NH.NCR_ID,NH.ORDER_ID  
                                        FROM       NCR_HDR NH 
                                        INNER JOIN   ORDER_MASTER OM ON OM.ORDER_ID=NH.ORDER_ID 
                                        CROSS APPLY(
                                                SELECT CASE WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.Top + " THEN " + (int)EnumLib.JobPriority.Top + " WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.High + " THEN " + (int)EnumLib.JobPriority.High + " WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.Low + " THEN " + (int)EnumLib.JobPriority.Low + @" END AS PRIORITY
                                                    FROM   NOTIFICATION_MORE_INFO NMI 
                                                    WHERE  NMI.NOTIFICATION_ID=NC.NOTIFICATION_ID 
                                                        AND NMI.MORE_INFO_TYPE IN (" + (int)EnumLib.NotificationMoreInfoType.Top + "," + (int)EnumLib.NotificationMoreInfoType.Low + "," + (int)EnumLib.NotificationMoreInfoType.High + @")
                                                )NC_PRIORITY
                                                CROSS APPLY
                                                (
                                                    SELECT TOP(1) CALENDAR_DATE FROM 
                                                                    (
                                                                    SELECT TOP(CAST(CEILING(NC.DURATION) AS INT))        CALENDAR_DATE FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE) > CAST(NH.TARGET_DATE AS DATE)
                                                                                            AND  NC.DURATION>0
                                                                                            ORDER BY CD.CALENDAR_DATE ASC
                                                                    UNION 
                                                                    SELECT         TOP(1) CALENDAR_DATE        FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)=CAST(NH.TARGET_DATE AS DATE)
                                                                                            AND NC.DURATION=0
                                                                    )A ORDER BY CALENDAR_DATE DESC
                                            ) CD
                                        WHERE   NH.ORDER_ID=NC.OBJECT_ID 
                                                AND NC_PRIORITY.PRIORITY =NH.NCR_PRIORITY
                                                AND NH.NCR_TYPE_ID={0}
                                                AND NH.NCR_STATUS  IN (" + (int)EnumLib.JobExeStatus.Overdue + "," + (int)EnumLib.JobExeStatus.Open + @")
                                                AND CAST(GETDATE() AS DATE) >= CAST(CD.CALENDAR_DATE AS DATE)
                                    ) NH
                            WHERE NOT EXISTS 
                                (
	                                SELECT  * FROM NOTIFICATION_PROCESS NP 
                                    WHERE NP.OBJECT_TYPE =" + (int)EnumLib.NotificationObjectType.Project + @"
	                                    AND NH.ORDER_ID=NC.OBJECT_ID AND NP.OBJECT_SUB_TYPE ={1}
                                        AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID AND NP.OBJECT_SUB_ID = NH.NCR_ID    
                                ) 
                                AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + @" AND NC.OBJECT_SUB_TYPE = {1}
                                AND NC.NOTIFICATION_TRIGGERING_TYPE =  " + (int)EnumLib.NotificationTriggeringType.AfterEvent;
                        /*
                               NCR OVERDUE NOTIFICATIONS ON MORE INFO CONFIGURATIONS
                              Description     : NCR OVERDUE NOTIFICATIONS ON MORE INFO CONFIGURATIONS
                       */
                        break;

                    // Recipients of notification {0} for NCR {1}, with process id {2}, built like
                    // key 39.
                    case 45:
                        // The actionee sources are NCR_CLOSURE_USERS for Carbon,
                        // NCR_NOTIFICATION_USERS for Distribution, NCR_RESOLVE_USERS for
                        // NotificationResolver and NCR_HDR.APPROVER for Issuer. Every source joins
                        // USER_MSTR by USER_ID, so an id without a user row is dropped. Actionee
                        // rows use the To mode, and DISTINCT merges only rows that are identical
                        // in every column.
                        strRetVal = @"SELECT DISTINCT {2} AS PROCESS_ID,LOGIN_NAME,USER_NAME,USER_ID,RESOURCE_TYPE,RESOURCE_MODE,{1} AS SUB_OBJECT_ID,RESOURCE_ID 
                                               FROM ( 
                                             SELECT  UM.LOGIN_NAME,USER_NAME,USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                        ,NR.RESOURCE_MODE ,NR.RESOURCE_ID
                                            FROM        NOTIFICATION_RESOURCE NR
											INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NR.NOTIFICATION_ID
                                            INNER JOIN  USER_MSTR UM ON UM.USER_ID=NR.RESOURCE_ID
                                            INNER JOIN  ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND UM.LOGIN_NAME = ORE.LOGIN_NAME
                                            WHERE       NC.NOTIFICATION_ID ={0} AND  NR.RESOURCE_TYPE= " + (int)EnumLib.NotificationResourceType.User + @" 
                                            UNION ALL
                                            SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.Group + @" AS RESOURCE_TYPE 
                                                        ,NR.RESOURCE_MODE,NR.RESOURCE_ID
                                            FROM        NOTIFICATION_RESOURCE NR
                                            INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NR.NOTIFICATION_ID
                                            INNER JOIN  USERS_IN_GROUP UIG ON UIG.GROUP_CODE=NR.RESOURCE_ID
                                            INNER JOIN  USER_MSTR UM ON UIG.LOGIN_NAME=UM.LOGIN_NAME 
                                            INNER JOIN  ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND UM.LOGIN_NAME = ORE.LOGIN_NAME
                                            INNER JOIN  ORDER_RES_GROUP ORG ON ORG.ORDER_ID  = ORE.ORDER_ID AND ORG.LOGIN_NAME = ORE.LOGIN_NAME AND ORG.USER_GROUP_ID = UIG.GROUP_CODE
                                            WHERE       NR.NOTIFICATION_ID ={0} AND NR.RESOURCE_TYPE = " + (int)EnumLib.NotificationResourceType.Group + @"
                                            UNION ALL
                                            SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                        ," + (int)EnumLib.NotificationRecipientType.To + @" AS RESOURCE_MODE ,UM.USER_ID AS RESOURCE_ID
                                            FROM        NOTIFICATION_ACTIONEE_TYPE NAT
                                            INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NAT.NOTIFICATION_ID
                                            CROSS APPLY(
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        NCR_CLOSURE_USERS SCU
                                                    INNER JOIN  USER_MSTR UM ON SCU.USER_ID=UM.USER_ID 
                                                    WHERE       NCR_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.Carbon + @"
                                                    UNION
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        NCR_NOTIFICATION_USERS SNU
                                                    INNER JOIN  USER_MSTR UM ON SNU.USER_ID=UM.USER_ID 
                                                    WHERE       NCR_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.Distribution + @"
                                                    UNION
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        NCR_RESOLVE_USERS SRU
                                                    INNER JOIN  USER_MSTR UM ON SRU.USER_ID=UM.USER_ID 
                                                    WHERE       NCR_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.NotificationResolver + @"
                                                    UNION
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        NCR_HDR SH
                                                    INNER JOIN  USER_MSTR UM ON SH.APPROVER=UM.USER_ID 
                                                    WHERE       NCR_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.Issuer + @"
                                            )UM
                                            WHERE NC.NOTIFICATION_ID ={0}  )NC_ESC ";
                        /*
                        NOTIFICATION NCR RESOURCES AND ACTIONEES USERS RETRIVE
                        */
                        break;
                    // Risk version of key 37: BeforeEvent reminders for open risk actions on
                    // project risk registers.
                    case 46:
                        // Risk actions are reached through RISK_REGISTER_DTL and RISK_REGISTER,
                        // which supply the project id compared with NC.OBJECT_ID. Only the
                        // RiskActionStatus.Open value is accepted. The working-day lead counts
                        // back from RISK_ACTION_DUE_DATE, and an action stays eligible until that
                        // date. An action already logged with the Risk sub type for this
                        // notification is skipped.
                        strRetVal = @"SELECT ROW_NUMBER() OVER(ORDER BY NC.NOTIFICATION_ID) AS PROCESS_ID,DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID) AS RNK,NC.NOTIFICATION_ID,RD.RISK_ACTION_ID 
                                               ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.NOTIFICATION_EVENT_TYPE,RD.RISK_ACTION_ID AS SUB_OBJECT_ID
                              FROM          NOTIFICATION_CONFIG NC
                              CROSS APPLY(
                                            SELECT TOP 1 CALENDAR_ID 
                                            FROM (SELECT CALENDAR_ID FROM SYS_CONFIG) CC
                                          ) SC  
                              CROSS APPLY(
                                            SELECT RA.RISK_ACTION_ID,RR.ORDER_ID 
                                            FROM        RISK_REGISTER_DTL RRD 
                                            INNER JOIN  RISK_REGISTER RR ON RR.RISK_REGISTER_ID=RRD.RISK_REGISTER_ID
                                            INNER JOIN  RISK_ACTION RA ON RA.RISK_ID=RRD.RISK_ID
                                            INNER JOIN  ORDER_MASTER OM ON OM.ORDER_ID=RR.ORDER_ID 
                                            CROSS APPLY
                                                (
                                                    SELECT TOP(1) CALENDAR_DATE FROM 
                                                                    (
                                                                    SELECT TOP(CAST(CEILING(NC.DURATION) AS INT))        CALENDAR_DATE FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)<CAST(RA.RISK_ACTION_DUE_DATE AS DATE)
                                                                                            AND  NC.DURATION>0
                                                                                            ORDER BY CD.CALENDAR_DATE DESC
                                                                    UNION 
                                                                    SELECT         TOP(1) CALENDAR_DATE        FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)=CAST(RA.RISK_ACTION_DUE_DATE AS DATE)
                                                                                            AND NC.DURATION=0
                                                                    )A ORDER BY CALENDAR_DATE ASC
                                            ) CD
                                            WHERE       RR.ORDER_ID=NC.OBJECT_ID 
                                                        AND RA.RISK_ACTION_STATUS  IN (" + (int)EnumLib.RiskActionStatus.Open + @")
                                                        AND CAST(GETDATE() AS DATE) >= CAST(CD.CALENDAR_DATE AS DATE)
                                                        AND CAST(GETDATE() AS DATE) <= CAST(RA.RISK_ACTION_DUE_DATE AS DATE)

                                            ) RD
                                            WHERE NOT EXISTS 
                                            (
	                                            SELECT  * FROM NOTIFICATION_PROCESS NP WHERE NP.OBJECT_TYPE =" + (int)EnumLib.NotificationObjectType.Project + @"
	                                                AND RD.ORDER_ID=NC.OBJECT_ID AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID
	                                                AND NP.OBJECT_SUB_TYPE =" + (int)EnumLib.NotificationObjectSubType.Risk + @"
                                                    AND NP.OBJECT_SUB_ID = RD.RISK_ACTION_ID    
                                            )       
                                            AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + " AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.NotificationObjectSubType.Risk + @"
                                            AND NC.NOTIFICATION_TRIGGERING_TYPE = " + (int)EnumLib.NotificationTriggeringType.BeforeEvent + @"";
                        /*
                                RISK OVERDUE NOTIFICATIONS
                               Description     : RISK OVERDUE NOTIFICATIONS
                        */
                        break;
                    // Risk version of key 38: AfterEvent reminders for open risk actions whose
                    // priority matches a configured more-info entry.
                    case 47:
                        // Here NC_PRIORITY returns the more-info type number itself (Top, High or
                        // Low) rather than a job priority, so RISK_ACTION_PRIORITY must hold those
                        // same numbers to match. The trigger day is the Nth working day after
                        // RISK_ACTION_DUE_DATE. Repeats are stopped only by the
                        // NOTIFICATION_PROCESS check.
                        strRetVal = @"SELECT ROW_NUMBER() OVER(ORDER BY NC.NOTIFICATION_ID) AS PROCESS_ID,DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID) AS RNK,NC.NOTIFICATION_ID,RD.RISK_ACTION_ID  
                                     ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.NOTIFICATION_EVENT_TYPE,RD.RISK_ACTION_ID AS SUB_OBJECT_ID
                              FROM  NOTIFICATION_CONFIG NC
                              CROSS APPLY(
                                            SELECT TOP 1 CALENDAR_ID 
                                            FROM (SELECT CALENDAR_ID FROM SYS_CONFIG) CC
                                          ) SC  
                              CROSS APPLY(
                                            SELECT RA.RISK_ACTION_ID,RR.ORDER_ID 
                                            FROM        RISK_REGISTER_DTL RRD 
                                            INNER JOIN  RISK_REGISTER RR ON RR.RISK_REGISTER_ID=RRD.RISK_REGISTER_ID
                                            INNER JOIN  RISK_ACTION RA ON RA.RISK_ID=RRD.RISK_ID
                                            INNER JOIN  ORDER_MASTER OM ON OM.ORDER_ID=RR.ORDER_ID 
                                            CROSS APPLY(
                                                    SELECT CASE WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.Top + " THEN " + (int)EnumLib.NotificationMoreInfoType.Top + " WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.High + " THEN " + (int)EnumLib.NotificationMoreInfoType.High + " WHEN NMI.MORE_INFO_TYPE =" + (int)EnumLib.NotificationMoreInfoType.Low + " THEN " + (int)EnumLib.NotificationMoreInfoType.Low + @" END AS PRIORITY
                                                        FROM   NOTIFICATION_MORE_INFO NMI 
                                                        WHERE  NMI.NOTIFICATION_ID=NC.NOTIFICATION_ID 
                                                            AND NMI.MORE_INFO_TYPE IN (" + (int)EnumLib.NotificationMoreInfoType.Top + "," + (int)EnumLib.NotificationMoreInfoType.Low + "," + (int)EnumLib.NotificationMoreInfoType.High + @")
                                                )NC_PRIORITY
                                               CROSS APPLY
                                                (
                                                    SELECT TOP(1) CALENDAR_DATE FROM 
                                                                    (
                                                                    SELECT TOP(CAST(CEILING(NC.DURATION) AS INT))        CALENDAR_DATE FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE) > CAST(RA.RISK_ACTION_DUE_DATE AS DATE)
                                                                                            AND  NC.DURATION>0
                                                                                            ORDER BY CD.CALENDAR_DATE ASC
                                                                    UNION 
                                                                    SELECT         TOP(1) CALENDAR_DATE        FROM CALENDAR_DETAILS CD 
                                                                                            WHERE 
                                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)=CAST(RA.RISK_ACTION_DUE_DATE AS DATE)
                                                                                            AND NC.DURATION=0
                                                                    )A ORDER BY CALENDAR_DATE DESC
                                            ) CD
                                            WHERE       RR.ORDER_ID=NC.OBJECT_ID AND NC_PRIORITY.PRIORITY =RA.RISK_ACTION_PRIORITY
                                                        AND RA.RISK_ACTION_STATUS  IN (" + (int)EnumLib.RiskActionStatus.Open + @")
                                                        AND CAST(GETDATE() AS DATE) >= CAST(CD.CALENDAR_DATE AS DATE)
                                            ) RD
                                            WHERE NOT EXISTS 
                                            (
	                                            SELECT  * FROM NOTIFICATION_PROCESS NP WHERE NP.OBJECT_TYPE =" + (int)EnumLib.NotificationObjectType.Project + @"
	                                                AND RD.ORDER_ID=NC.OBJECT_ID AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID
	                                                AND NP.OBJECT_SUB_TYPE =" + (int)EnumLib.NotificationObjectSubType.Risk + @"
                                                    AND NP.OBJECT_SUB_ID = RD.RISK_ACTION_ID    
                                            )   
                                            AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + " AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.NotificationObjectSubType.Risk + @"
                                            AND NC.NOTIFICATION_TRIGGERING_TYPE =  " + (int)EnumLib.NotificationTriggeringType.AfterEvent;
                        /*
                               RISK OVERDUE NOTIFICATIONS ON MORE INFO CONFIGURATIONS
                              Description     : RISK OVERDUE NOTIFICATIONS ON MORE INFO CONFIGURATIONS
                       */
                        break;
                    // Recipients of notification {0} for risk action {1}, with process id {2}.
                    // Direct users and group members are found as in key 39.
                    case 48:
                        // Only two actionee types are resolved here. Carbon reads
                        // RISK_ACTION_NOTIFICATION through NOTIFY_USER_ID, and Distribution reads
                        // RISK_ACTIONEE through ACTIONEE. Other actionee types set on the config
                        // add no rows for risk actions. Actionee rows are forced to User type and
                        // the To mode.
                        strRetVal = @"SELECT DISTINCT {2} AS PROCESS_ID,LOGIN_NAME,USER_NAME,USER_ID,RESOURCE_TYPE,RESOURCE_MODE,{1} AS SUB_OBJECT_ID,RESOURCE_ID
                                               FROM ( 
                                            SELECT  UM.LOGIN_NAME,USER_NAME,USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                        ,NR.RESOURCE_MODE,NR.RESOURCE_ID
                                            FROM        NOTIFICATION_RESOURCE NR
											INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NR.NOTIFICATION_ID
                                            INNER JOIN  USER_MSTR UM ON UM.USER_ID=NR.RESOURCE_ID
                                            INNER JOIN  ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND UM.LOGIN_NAME = ORE.LOGIN_NAME
                                            WHERE       NR.NOTIFICATION_ID ={0} AND  NR.RESOURCE_TYPE= " + (int)EnumLib.NotificationResourceType.User + @" 
                                            UNION ALL
                                            SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.Group + @" AS RESOURCE_TYPE 
                                                        ,NR.RESOURCE_MODE,NR.RESOURCE_ID
                                            FROM        NOTIFICATION_RESOURCE NR
                                            INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NR.NOTIFICATION_ID
                                            INNER JOIN  USERS_IN_GROUP UIG ON UIG.GROUP_CODE=NR.RESOURCE_ID
                                            INNER JOIN  USER_MSTR UM ON UIG.LOGIN_NAME=UM.LOGIN_NAME 
                                            INNER JOIN  ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND UM.LOGIN_NAME = ORE.LOGIN_NAME
                                            INNER JOIN  ORDER_RES_GROUP ORG ON ORG.ORDER_ID  = ORE.ORDER_ID AND ORG.LOGIN_NAME = ORE.LOGIN_NAME AND ORG.USER_GROUP_ID = UIG.GROUP_CODE
                                            WHERE       NR.NOTIFICATION_ID ={0} AND NR.RESOURCE_TYPE = " + (int)EnumLib.NotificationResourceType.Group + @"
                                            UNION ALL
                                            SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                        ," + (int)EnumLib.NotificationRecipientType.To + @" AS RESOURCE_MODE,UM.USER_ID AS RESOURCE_ID
                                            FROM        NOTIFICATION_ACTIONEE_TYPE NAT
                                            INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NAT.NOTIFICATION_ID
                                            CROSS APPLY(
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        RISK_ACTION_NOTIFICATION SCU
                                                    INNER JOIN  USER_MSTR UM ON SCU.NOTIFY_USER_ID=UM.USER_ID 
                                                    WHERE       RISK_ACTION_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.Carbon + @"
                                                    UNION
                                                    SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                                    FROM        RISK_ACTIONEE SNU
                                                    INNER JOIN  USER_MSTR UM ON SNU.ACTIONEE=UM.USER_ID 
                                                    WHERE       RISK_ACTION_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.Distribution + @"
                                                    
                                            )UM
                                            WHERE NC.NOTIFICATION_ID ={0}  )NC_ESC";
                        /*
                        NOTIFICATION RISK RESOURCES AND ACTIONEES USERS RETRIVE
                        */
                        break;

                    // Due document reminders across all projects, one row per notification,
                    // transmittal and document. The recipients are resolved later through keys
                    // such as 52.
                    case 49:
                        // PROCESS_ID and RNK are the same DENSE_RANK over notification,
                        // transmittal and type code, so every document of one transmittal under
                        // one notification shares an id. Example: transmittal 5 with documents 11
                        // and 12 under notification 3 gets one PROCESS_ID. AfterEvent triggers
                        // from D plus DURATION days, and every other type from D minus DURATION,
                        // so OnEvent with DURATION 0 triggers on D. The NOT EXISTS check works per
                        // document and notification, without any user.
                        strRetVal = @"SELECT DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID,TDD.TRANS_ID,TTM.TRANSMITTAL_CODE_ID) AS PROCESS_ID,
                                    DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID,TDD.TRANS_ID,TTM.TRANSMITTAL_CODE_ID) AS RNK, NC.NOTIFICATION_ID,
                                    TDD.EXPECTED_RECEIVE_BACK_DATE,TDD.TRANS_ID,TDD.IDOC_ID 
                                    ,TDD.TRANS_ID AS OBJECT_ID," + (int)EnumLib.NotificationObjectType.Transmittal + @" AS OBJECT_TYPE
                                    ," + (int)EnumLib.NotificationObjectSubType.Document + @" AS OBJECT_SUB_TYPE,NC.NOTIFICATION_EVENT_TYPE
                                    ,TDD.IDOC_ID AS SUB_OBJECT_ID,TTM.TRANSMITTAL_CODE_ID
                                    FROM TRANS_DOC_DET  TDD
                                    INNER JOIN TRANSMITTAL_MST TM ON TM.TRANS_ID = TDD.TRANS_ID 
                                    INNER JOIN NOTIFICATION_CONFIG NC ON NC.OBJECT_ID = TM.PROJECT_ID AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + @"
                                    INNER JOIN TRANSMITTAL_TYPE_MSTR TTM ON 
			                                    TTM.TRANSMITTAL_CODE_ID = NC.OBJECT_SUB_ID AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.NotificationObjectSubType.TransmittalType + @"
			                                    AND TTM.TRANS_CODE = TM.TRANS_TYPE_CODE 
                                    WHERE 
                                    NOT EXISTS 
                                    (
	                                    SELECT  * FROM NOTIFICATION_PROCESS NP WHERE NP.OBJECT_TYPE =" + (int)EnumLib.NotificationObjectType.Transmittal + @"
	                                     AND NP.OBJECT_ID = TDD.TRANS_ID
	                                     AND NP.OBJECT_SUB_TYPE =" + (int)EnumLib.NotificationObjectSubType.Document + @" 
	                                     AND NP.OBJECT_SUB_ID = TDD.IDOC_ID
                                         AND NP.NOTIFICATION_ID = NC.NOTIFICATION_ID
                                    ) 
                                    AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.Project + " AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.NotificationObjectSubType.TransmittalType + @"
                                    AND TM.TRANS_CATEGORY = " + (int)EnumLib.TransmittalCategory.Document + @"  AND TM.TRANS_STATUS = " + (int)EnumLib.TransmittalStatus.Issued + @"  AND ISNULL(TDD.APP_STAT_CODE,'') = '' 
                                    AND ISNULL(TDD.EXPECTED_RECEIVE_BACK_DATE,'') <> ''  
                                    AND CAST(GETDATE() AS DATE) >=  CASE NC.NOTIFICATION_TRIGGERING_TYPE WHEN " + (int)EnumLib.NotificationTriggeringType.AfterEvent + @" THEN  CAST(DATEADD(dd,NC.DURATION,TDD.EXPECTED_RECEIVE_BACK_DATE) AS DATE) ELSE CAST(DATEADD(dd,-NC.DURATION,TDD.EXPECTED_RECEIVE_BACK_DATE) AS DATE)  END
                                    ORDER BY TDD.TRANS_ID";
                        /* 
                                TRANSMITTAL DOCUMENT NOTIFICATION USERS

                                Description     : TRANSMITTAL DOCUMENT NOTIFICATION USERS after and before and on
                        
                                Parameter       : PROJECT_ID

                        */
                        break;

                    // More-info entries, such as the priority levels read by keys 38, 41, 44 and
                    // 47, stored for notification {0}.
                    case 50:
                        // Returns one row per stored MORE_INFO_TYPE. An id with none gives an
                        // empty result, which leaves those priority-matching queries with nothing
                        // to match.
                        strRetVal = @"SELECT NOTIFICATION_ID,MORE_INFO_TYPE FROM NOTIFICATION_MORE_INFO WHERE NOTIFICATION_ID ={0}";
                        /*
                                NOTIFICATION MORE INFO CONFIG BASED ON NOTIFICATION_ID
 
                               Description     : NOTIFICATION MORE INFO CONFIG BASED ON NOTIFICATION_ID


                                Parameter       : NOTIFICATION_ID

                        */
                        break;
                    // More-info entries for a list of notification ids, one row per config and
                    // entry.
                    case 51:
                        // {0} must be a non-empty id list and {1} must be empty or start with AND.
                        // Configs with no more-info rows are dropped by the INNER JOIN.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID
                                                ,NCT.MORE_INFO_TYPE
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_MORE_INFO NCT ON NCT.NOTIFICATION_ID=NC.NOTIFICATION_ID
                                    WHERE       NC.NOTIFICATION_ID IN ( {0} ) {1} ";
                        /*
                                NOTIFICATION MULTIPLE MORE INFO DETAILS ON NOTIFICATION IDS 
                               Description     : NOTIFICATION MULTIPLE MORE INFO DETAILS ON  NOTIFICATION IDS
                        */
                        break;
                    // Recipients of notification {0} for sub object {1}, with process id {2}. Only
                    // the config whose OBJECT_SUB_ID equals {3} contributes. Users must be project
                    // resources, group members must also be assigned that group on the project,
                    // and external addresses must be listed in ORDER_RESOURCES_EXT.
                    case 52:
                        // RESOURCE_TYPE is taken from NR rather than fixed, and the external
                        // branch puts the address, name and address-book id into the LOGIN_NAME,
                        // USER_NAME and USER_ID columns. DISTINCT drops rows that repeat in every
                        // column. A config whose OBJECT_SUB_ID differs from {3} returns nothing,
                        // even when {0} matches.
                        strRetVal = @"SELECT   DISTINCT {2} AS PROCESS_ID,WN.LOGIN_NAME,WN.USER_NAME,WN.USER_ID,WN.RESOURCE_TYPE 
                                                        ,NC.NOTIFICATION_ID,WN.RESOURCE_MODE,WN.RESOURCE_ID 
                                                        ,WN.USER_ID,WN.RESOURCE_TYPE ,NC.NOTIFICATION_EVENT_TYPE 
                                                        ,{1} AS SUB_OBJECT_ID
                                            FROM NOTIFICATION_CONFIG NC 
                                            CROSS APPLY
                                            (                
                                                SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID,NR.RESOURCE_TYPE AS RESOURCE_TYPE,NR.RESOURCE_MODE,NR.RESOURCE_ID
                                                FROM        NOTIFICATION_RESOURCE NR
                                                INNER JOIN  USER_MSTR UM ON UM.USER_ID=NR.RESOURCE_ID
                                                INNER JOIN  ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND UM.LOGIN_NAME = ORE.LOGIN_NAME
                                                WHERE       NC.NOTIFICATION_ID =NR.NOTIFICATION_ID AND NR.RESOURCE_TYPE= " + (int)EnumLib.NotificationResourceType.User + @"
                                                            AND  NC.OBJECT_SUB_ID ={3}
                                                UNION ALL
                                                SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID,NR.RESOURCE_TYPE AS RESOURCE_TYPE ,NR.RESOURCE_MODE,NR.RESOURCE_ID
                                                FROM        NOTIFICATION_RESOURCE NR 
                                                INNER JOIN  USERS_IN_GROUP U ON U.GROUP_CODE=NR.RESOURCE_ID 
                                                            AND NR.RESOURCE_TYPE =" + (int)EnumLib.NotificationResourceType.Group + @"
                                                INNER JOIN  USER_MSTR UM ON U.LOGIN_NAME=UM.LOGIN_NAME                                                        
                                                INNER JOIN  ORDER_RESOURCES ORE ON ORE.ORDER_ID = NC.OBJECT_ID AND UM.LOGIN_NAME = ORE.LOGIN_NAME
                                                INNER JOIN  ORDER_RES_GROUP ORG ON ORG.ORDER_ID  = ORE.ORDER_ID 
                                                            AND ORG.LOGIN_NAME = ORE.LOGIN_NAME AND ORG.USER_GROUP_ID = U.GROUP_CODE 
                                                WHERE       NC.NOTIFICATION_ID =NR.NOTIFICATION_ID AND NR.RESOURCE_TYPE =" + (int)EnumLib.NotificationResourceType.Group + @" 
                                                            AND  NC.OBJECT_SUB_ID ={3}
                                                UNION ALL
                                                SELECT      EMAIL_ADDRESS , EMAIL_NAME,EAB.EMAIL_ADDRESS_ID ,NR.RESOURCE_TYPE AS RESOURCE_TYPE,NR.RESOURCE_MODE,NR.RESOURCE_ID 
                                                FROM        NOTIFICATION_RESOURCE NR 
                                                INNER JOIN  EMAIL_ADDRESS_BOOK_MST  EAB ON EAB.EMAIL_ADDRESS_ID=NR.RESOURCE_ID 
                                                            AND NR.RESOURCE_TYPE = " + (int)EnumLib.NotificationResourceType.ExtUser + @"  
                                                INNER JOIN ORDER_RESOURCES_EXT ORE ON ORE.ORDER_ID = NC.OBJECT_ID 
                                                            AND EAB.EMAIL_ADDRESS_ID = ORE.EMAIL_ADDRESS_ID
                                                WHERE       NC.NOTIFICATION_ID =NR.NOTIFICATION_ID AND NR.RESOURCE_TYPE =" + (int)EnumLib.NotificationResourceType.ExtUser + @" 
                                                            AND  NC.OBJECT_SUB_ID ={3} 
                                            )
                                            WN
                                            WHERE NC.NOTIFICATION_ID ={0} ";
                        /*
                        NOTIFICATION SNAG RESOURCES AND ACTIONEES RESOURCES USERS RETRIVE
                        */
                        break;
                    // Resolver users of the snags in {0}, each as a To recipient of User type
                    // under process id {1}.
                    case 53:
                        // SUB_OBJECT_ID is the snag id, so one call can cover several snags and
                        // the rows can be split apart afterwards. A resolver whose USER_ID has no
                        // USER_MSTR row is dropped. {0} must be a non-empty list.
                        strRetVal = @"SELECT  {1} PROCESS_ID,UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID 
                                                   ," + (int)EnumLib.NotificationResourceType.User + @" RESOURCE_TYPE 
                                                   ," + (int)EnumLib.NotificationRecipientType.To + @" RESOURCE_MODE
                                                   ,UM.USER_ID AS RESOURCE_ID ,RU.SNAG_ID SUB_OBJECT_ID                    
                                FROM		SNAG_RESOLVE_USERS RU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = RU.USER_ID
                                WHERE		RU.SNAG_ID  IN ({0}) ";
                        break;
                    // Issue counterpart of key 53, reading ISSUE_RESOLVE_USERS.
                    case 54:
                        // Each row carries process id {1}, the User type, the To mode and the
                        // issue id as SUB_OBJECT_ID, for every issue listed in {0}.
                        strRetVal = @"SELECT		{1} PROCESS_ID,UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID 
                                            ," + (int)EnumLib.NotificationResourceType.User + @" RESOURCE_TYPE 
                                            ," + (int)EnumLib.NotificationRecipientType.To + @" RESOURCE_MODE
                                            ,UM.USER_ID AS RESOURCE_ID,IRU.ISSUE_ID SUB_OBJECT_ID  
                                FROM		ISSUE_RESOLVE_USERS IRU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = IRU.USER_ID
                                WHERE		IRU.ISSUE_ID IN ( {0} ) ";
                        break;
                    // NCR counterpart of key 53, reading NCR_RESOLVE_USERS.
                    case 55:
                        // The ids in {0} are matched against RU.NCR_ID. Every resolver row becomes
                        // a To recipient of User type under process id {1}.
                        strRetVal = @"SELECT {1} PROCESS_ID,UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID
                                            ," + (int)EnumLib.NotificationResourceType.User + @" RESOURCE_TYPE
                                            ," + (int)EnumLib.NotificationRecipientType.To + @" RESOURCE_MODE
                                            ,UM.USER_ID AS RESOURCE_ID,RU.NCR_ID SUB_OBJECT_ID
                                FROM		NCR_RESOLVE_USERS RU 
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = RU.USER_ID
                                WHERE		RU.NCR_ID IN ( {0} )";
                        break;
                    // Risk counterpart of key 53: the actionees of the risk actions in {0}.
                    case 56:
                        // RISK_ACTIONEE is joined to RISK_ACTION so that only actions that exist
                        // are kept, and ACTIONEE is matched to USER_MSTR.USER_ID. SUB_OBJECT_ID is
                        // the risk action id, and process id {1} is stamped on every row.
                        strRetVal = @"SELECT {1} PROCESS_ID,UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID
                                            ," + (int)EnumLib.NotificationResourceType.User + @" RESOURCE_TYPE
                                            ," + (int)EnumLib.NotificationRecipientType.To + @" RESOURCE_MODE
                                            ,UM.USER_ID AS RESOURCE_ID,RAD.RISK_ACTION_ID SUB_OBJECT_ID
                                            FROM RISK_ACTIONEE RA 
                                            INNER JOIN RISK_ACTION RAD ON RA.RISK_ACTION_ID = RAD.RISK_ACTION_ID 
                                            INNER JOIN	USER_MSTR UM ON UM.USER_ID = RA.ACTIONEE
                                            WHERE RAD.RISK_ACTION_ID IN ({0})";
                        break;

                    // Every config of object type {0}, whatever the object id, with its triggering
                    // label.
                    case 57:
                        // Unlike key 25, this query has no template join, so it returns no
                        // template description. The trigger CASE gives NULL for any type outside
                        // Before, After and On.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID
                                    ,NC.DURATION,NC.MAIL_TEMPLATE_ID,
                                    NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,
                                    CASE NC.NOTIFICATION_TRIGGERING_TYPE WHEN  " + (int)EnumLib.NotificationTriggeringType.BeforeEvent + @" THEN 'Before' WHEN  " + (int)EnumLib.NotificationTriggeringType.AfterEvent + @" THEN 'After' WHEN  " + (int)EnumLib.NotificationTriggeringType.OnEvent + @" THEN 'On' END NOTIFICATION_TRIGGERING_NAME
                                    ,NC.DESCRIPTION 
                                    FROM        NOTIFICATION_CONFIG NC
                                    WHERE       NC.OBJECT_TYPE = {0} ";
                        /*
                                NOTIFICATION CONFIGURATIONS
                               Description     : NOTIFICATION CONFIGURATIONS
                               Parameters      : {0} => OBJECT_TYPE
                        */
                        break;
                    // User recipients of all configs of object type {0}, in the same shape as key
                    // 1.
                    case 58:
                        // Only the object type is filtered, so users of every object id of that
                        // type come back together. OBJECT_ID identifies which object each row
                        // belongs to.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID
                                                ,NR.RESOURCE_TYPE,NR.RESOURCE_ID,NC.NOTIFICATION_EVENT_TYPE,NC.NOTIFICATION_TRIGGERING_TYPE,NR.RESOURCE_MODE
                                                ,CASE NR.RESOURCE_MODE WHEN " + (int)EnumLib.NotificationRecipientType.To + @"  THEN 'To'
                                                     WHEN " + (int)EnumLib.NotificationRecipientType.Cc + @" THEN 'Cc' WHEN " + (int)EnumLib.NotificationRecipientType.Bcc + @" THEN 'Bcc' 
                                                END NOTIFICATION_RECIPIENT_NAME
                                                ,UM.USER_NAME,UM.LOGIN_NAME
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_RESOURCE NR ON NR.NOTIFICATION_ID = NC.NOTIFICATION_ID AND NR.RESOURCE_TYPE =" + (int)EnumLib.NotificationResourceType.User + @"
                                    INNER JOIN  USER_MSTR UM ON UM.USER_ID = NR.RESOURCE_ID
                                    WHERE       NC.OBJECT_TYPE ={0} ";
                        /*
                        NOTIFICATION RESOURCES USERS RETRIEVE 
                        */
                        break;
                    // Actionee types of all configs of object type {0}, one row per config and
                    // type.
                    case 59:
                        // Configs without any actionee type are left out by the INNER JOIN. {0}
                        // goes in unquoted as a number.
                        strRetVal = @"SELECT NC.NOTIFICATION_ID,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE,NC.OBJECT_SUB_ID
                                                ,NCT.ACTIONEE_TYPE
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_ACTIONEE_TYPE NCT ON NCT.NOTIFICATION_ID=NC.NOTIFICATION_ID
                                    WHERE       NC.OBJECT_TYPE = {0}";
                        /*
                                NOTIFICATION CONFIGURATIONS ACTIONEE TYPES BASED ON OBJECT
                               Description     : NOTIFICATION CONFIGURATIONS ACTIONEE TYPES BASED ON OBJECT
                               Parameters      : {0} => OBJECT_TYPE
                        */
                        break;
                    // Finds the users whose login expiry (VALID_TO) is within a BeforeEvent lead
                    // time, for configs of the User object type. The mode depends on the config.
                    // If it has any NOTIFICATION_RESOURCE row, it runs in user mode, with
                    // GROUP_CODE and SUB_OBJECT_ID set to the user id and the User sub type.
                    // Otherwise it runs in group mode, with one row per group membership, or a
                    // NULL group for a user with no group, and the Group sub type. In group mode
                    // GCS lists the user's groups in order, so groups G1 and G2 give G1,G2.
                    case 60:
                        // PROCESS_ID and RNK rank by notification and GROUP_CODEZ, so users with
                        // the same group list share an id. In user mode GROUP_CODEZ is NULL, so
                        // all users of a notification share one. The trigger is the Nth working
                        // day before VALID_TO, and a user stays eligible until VALID_TO; a NULL
                        // VALID_TO matches nothing. The NOT EXISTS test skips a user only when the
                        // trigger day is on or before the latest PROCESSED_ON for that
                        // notification and user. Extending VALID_TO moves the trigger past that
                        // date, so the user qualifies again.
                        strRetVal = @"SELECT     DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID,UGD.GROUP_CODEZ) AS PROCESS_ID
                                         ,DENSE_RANK() OVER(ORDER BY NC.NOTIFICATION_ID,UGD.GROUP_CODEZ) AS RNK
                                         ,NC.NOTIFICATION_ID,UGD.GROUP_CODE,UGD.USER_ID,UGD.USER_TYPE
                                         ,UGD.USER_ID OBJECT_ID,NC.OBJECT_TYPE,UGD.USER_SUB_TYPE AS OBJECT_SUB_TYPE
                                         ,NC.NOTIFICATION_EVENT_TYPE,UGD.USER_ID_GROUP_CODE AS SUB_OBJECT_ID
                            FROM         NOTIFICATION_CONFIG NC
                            CROSS APPLY (
                                           SELECT TOP 1 CALENDAR_ID FROM (SELECT CALENDAR_ID FROM SYS_CONFIG) CC
                                        ) SC  
                            CROSS APPLY(
                                        SELECT       UM.USER_ID 
                                                     ,CASE WHEN (SELECT COUNT(1) FROM NOTIFICATION_RESOURCE WHERE NOTIFICATION_ID=NC.NOTIFICATION_ID)>0
					                                    THEN UM.USER_ID ELSE UIG.GROUP_CODE END GROUP_CODE	
                                                     ,CASE WHEN (SELECT COUNT(1) FROM NOTIFICATION_RESOURCE WHERE NOTIFICATION_ID=NC.NOTIFICATION_ID)>0
					                                    THEN 'USER'	ELSE 'GROUP' END USER_TYPE
                                                     ,CD.CALENDAR_DATE,GCS.GROUP_CODEZ
                                                     ,CASE WHEN (SELECT COUNT(1) FROM NOTIFICATION_RESOURCE WHERE NOTIFICATION_ID=NC.NOTIFICATION_ID)>0
					                                    THEN UM.USER_ID ELSE UIG.GROUP_CODE END USER_ID_GROUP_CODE	
                                                     ,CASE WHEN (SELECT COUNT(1) FROM NOTIFICATION_RESOURCE WHERE NOTIFICATION_ID=NC.NOTIFICATION_ID)>0
					                                    THEN " + (int)EnumLib.NotificationObjectType.User + @"	ELSE " + (int)EnumLib.NotificationObjectType.Group + @" END USER_SUB_TYPE
                                        FROM        USER_MSTR UM 
	                                    LEFT JOIN   USERS_IN_GROUP UIG ON UIG.USER_ID=UM.USER_ID 
														AND (CASE WHEN (SELECT COUNT(1) FROM NOTIFICATION_RESOURCE WHERE NOTIFICATION_ID=NC.NOTIFICATION_ID)>0
					                                    THEN 'USER'	ELSE 'GROUP' END)='GROUP'
	                                    OUTER APPLY(
				                                    SELECT STUFF((
					                                    SELECT ',' + CAST(ISNULL(UIG1.GROUP_CODE,UM.USER_ID) AS NVARCHAR) FROM USERS_IN_GROUP UIG1 
														WHERE UIG1.USER_ID=UM.USER_ID 
															AND (CASE WHEN (SELECT COUNT(1) FROM NOTIFICATION_RESOURCE WHERE NOTIFICATION_ID=NC.NOTIFICATION_ID)>0
					                                    THEN 'USER'	ELSE 'GROUP' END)='GROUP'
														ORDER BY UIG1.GROUP_CODE FOR XML PATH('')
				                                        ),1,1,'') AS GROUP_CODEZ 
			                                       )GCS
                                        CROSS APPLY(
                                                    SELECT TOP(1) CALENDAR_DATE FROM 
                                                    (
                                                    SELECT TOP(CAST(CEILING(NC.DURATION) AS INT))        CALENDAR_DATE FROM CALENDAR_DETAILS CD 
                                                                            WHERE 
                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)<CAST(UM.VALID_TO AS DATE)
                                                                            AND  NC.DURATION>0
                                                                            ORDER BY CD.CALENDAR_DATE DESC
                                                    UNION 
                                                    SELECT         TOP(1) CALENDAR_DATE        FROM CALENDAR_DETAILS CD 
                                                                            WHERE 
                                                                            NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                            AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                            AND CAST(CD.CALENDAR_DATE AS DATE)=CAST(UM.VALID_TO AS DATE)
                                                                            AND NC.DURATION=0
                                                    )A ORDER BY CALENDAR_DATE ASC
                                                ) CD
                                  WHERE CAST(GETDATE() AS DATE) >= CAST(CD.CALENDAR_DATE AS DATE)
                                        AND CAST(GETDATE() AS DATE) <= CAST(UM.VALID_TO AS DATE)
                            ) UGD
                            WHERE NOT EXISTS 
                            (
                            SELECT  * FROM NOTIFICATION_PROCESS NP 
                            WHERE NP.OBJECT_TYPE =" + (int)EnumLib.NotificationObjectType.User + @"
	                                AND Np.OBJECT_ID = UGD.USER_ID
                                AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID 
	                            AND CAST(UGD.CALENDAR_DATE AS DATE) <=
	                                (SELECT TOP 1   CAST(PROCESSED_ON AS DATE) FROM NOTIFICATION_PROCESS 
	                                WHERE NOTIFICATION_ID=NP.NOTIFICATION_ID AND NP.OBJECT_ID = OBJECT_ID
	                                ORDER BY PROCESSED_ON DESC) 
                            )       
                            AND NC.OBJECT_TYPE = " + (int)EnumLib.NotificationObjectType.User + @"
                            AND NC.NOTIFICATION_TRIGGERING_TYPE = " + (int)EnumLib.NotificationTriggeringType.BeforeEvent;

                        /*
                                 USER LOGIN EXPIRY NOTIFICATIONS
                                Description     : USER LOGIN EXPIRY NOTIFICATIONS
                         */
                        break;
                    // Expands a user list or a group list into To recipients of User type under
                    // process id {2}, with SUB_OBJECT_ID fixed at -1.
                    case 61:
                        // {0} is placed in quotes and compared with the literals USER and GROUP,
                        // so only one of the two UNION halves can produce rows. With USER, {1}
                        // lists notification ids and their resource rows are matched to users.
                        // With GROUP, {1} lists group codes looked up in USER_GROUP_ACCESS. UNION
                        // drops duplicate rows, so a user matched twice appears once.
                        strRetVal = @"SELECT  {2} PROCESS_ID,UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID 
                                            ," + (int)EnumLib.NotificationResourceType.User + @" RESOURCE_TYPE 
                                            ," + (int)EnumLib.NotificationRecipientType.To + @" RESOURCE_MODE
                                            ,UM.USER_ID AS RESOURCE_ID ,-1 SUB_OBJECT_ID                    
                                FROM		 USER_MSTR UM
								INNER JOIN   NOTIFICATION_RESOURCE NR ON N'USER' ='{0}' AND NR.NOTIFICATION_ID IN ( {1} ) AND NR.RESOURCE_ID=UM.USER_ID
                                UNION 
								SELECT  {2} PROCESS_ID,UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID 
                                            ," + (int)EnumLib.NotificationResourceType.User + @" RESOURCE_TYPE 
                                            ," + (int)EnumLib.NotificationRecipientType.To + @" RESOURCE_MODE
                                            ,UM.USER_ID AS RESOURCE_ID ,-1 SUB_OBJECT_ID                    
                                FROM		USER_MSTR UM
								INNER JOIN  USER_GROUP_ACCESS URA ON  'GROUP' ='{0}' AND URA.GROUP_CODE IN ( {1} ) AND URA.USER_ID=UM.USER_ID                             
                            ";
                        break;
                    // Tender vendors due a bid submission reminder, one row per config and vendor,
                    // for Tender configs of the TenderVendorsSelection event.
                    case 62:
                        // The trigger is the Nth working day before BID_SUBMISSION_DATE, as in key
                        // 37, and a vendor stays eligible until that date. Only vendors with
                        // status BidNotCloased on tenders whose TENDER_SETTINGS has
                        // REMINDER_MAIL_REQUIRED set to 1 are taken. A vendor already logged with
                        // the Vendors sub type for this notification and event is skipped, so each
                        // vendor gets one reminder. SUB_OBJECT_ID and TENDER_VENDOR_ID both carry
                        // the vendor row id.
                        strRetVal = @"SELECT
                                ROW_NUMBER() OVER(ORDER BY TDR.TENDER_VENDOR_ID,NC.OBJECT_ID) AS PROCESS_ID
                                ,DENSE_RANK() OVER(ORDER BY TDR.TENDER_VENDOR_ID,NC.OBJECT_ID) AS RNK
                                ,NC.NOTIFICATION_ID,NC.NOTIFICATION_EVENT_TYPE
                                ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE
                                ,TDR.TENDER_VENDOR_ID AS SUB_OBJECT_ID,TDR.TENDER_VENDOR_ID,TDR.ORIGIN_ID
                                FROM		NOTIFICATION_CONFIG NC
                                CROSS APPLY (
                                           SELECT TOP 1 CALENDAR_ID FROM (SELECT CALENDAR_ID FROM SYS_CONFIG) CC
                                        ) SC 
                                CROSS APPLY (
                                            SELECT		TD.TENDER_ID,TV.ORIGIN_ID,TV.TENDER_VENDOR_ID
                                            FROM		TENDER_SETTINGS TS
                                            INNER JOIN	TENDER_DTL TD ON TD.TENDER_ID=TS.TENDER_ID
                                            INNER JOIN  TENDER_VENDORS TV ON TV.TENDER_ID=TS.TENDER_ID
                                            CROSS APPLY(
                                                        SELECT TOP(1) CALENDAR_DATE FROM 
                                                        (
                                                        SELECT TOP(CAST(CEILING(NC.DURATION) AS INT)) CALENDAR_DATE FROM CALENDAR_DETAILS CD 
                                                                                WHERE 
                                                                                NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                AND CAST(CD.CALENDAR_DATE AS DATE)<CAST(TD.BID_SUBMISSION_DATE AS DATE)
                                                                                AND  NC.DURATION>0
                                                                                ORDER BY CD.CALENDAR_DATE DESC
                                                        UNION 
                                                        SELECT         TOP(1) CALENDAR_DATE FROM CALENDAR_DETAILS CD 
                                                                                WHERE 
                                                                                NOT EXISTS (SELECT  DATE FROM HOLIDAY_CALENDER WHERE DATE=CD.CALENDAR_DATE)
                                                                                AND CD.CALENDAR_ID=SC.CALENDAR_ID
                                                                                AND CAST(CD.CALENDAR_DATE AS DATE)=CAST(TD.BID_SUBMISSION_DATE AS DATE)
                                                                                AND NC.DURATION=0
                                                        )A ORDER BY CALENDAR_DATE ASC
                                                    ) CD
                                           WHERE CAST(GETDATE() AS DATE) >= CAST(CD.CALENDAR_DATE AS DATE)
                                                 AND CAST(GETDATE() AS DATE) <= CAST(TD.BID_SUBMISSION_DATE AS DATE)
                                                 AND TV.VENDOR_STATUS IN (" + (int)EnumLib.TenderVendorsStatus.BidNotCloased + @")
                                                 AND NC.OBJECT_TYPE = " + (int)EnumLib.TenderObjectType.Tender + @"                                	             
                                                 AND  TD.TENDER_ID = NC.OBJECT_ID AND TS.REMINDER_MAIL_REQUIRED=1 
                                        )TDR
							    WHERE  NOT EXISTS 
                                    (
	                                    SELECT  * FROM NOTIFICATION_PROCESS NP 
                                        WHERE NP.OBJECT_TYPE =" + (int)EnumLib.TenderObjectType.Tender + @"
	                                        AND NC.OBJECT_ID = TDR.TENDER_ID AND NP.OBJECT_SUB_TYPE =" + (int)EnumLib.TenderObjectSubType.Vendors + @"
                                            AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID AND NP.OBJECT_SUB_ID = TDR.TENDER_VENDOR_ID   
                                            AND NP.NOTIFICATION_EVENT_TYPE = " + (int)EnumLib.NotificationEventType.TenderVendorsSelection + @" 
                                    )       
                                    AND NC.OBJECT_TYPE = " + (int)EnumLib.TenderObjectType.Tender + @" 
                                    AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.TenderObjectSubType.Vendors + @"
                                    AND NC.NOTIFICATION_TRIGGERING_TYPE = " + (int)EnumLib.NotificationTriggeringType.BeforeEvent + @" 
                                    AND NC.NOTIFICATION_EVENT_TYPE = " + (int)EnumLib.NotificationEventType.TenderVendorsSelection + @"            
                               ";
                        break;
                    // Recipient for one tender vendor row {1}: the default user of the vendor's
                    // origin, under notification {0} and process id {2}.
                    case 63:
                        // A row comes back only when the config has the OriginDefaultUser actionee
                        // type. The chain TENDER_VENDORS, ORIGIN and USER_MSTR must all match, so
                        // an origin without a default user gives nothing. The user is always the
                        // To recipient of User type.
                        strRetVal = @"SELECT  {2} PROCESS_ID,UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID 
                                                   ," + (int)EnumLib.NotificationResourceType.User + @" RESOURCE_TYPE 
                                                   ," + (int)EnumLib.NotificationRecipientType.To + @" RESOURCE_MODE
                                                   ,UM.USER_ID AS RESOURCE_ID ,{1} SUB_OBJECT_ID 
                                FROM        NOTIFICATION_ACTIONEE_TYPE NAT
                                INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NAT.NOTIFICATION_ID
                                CROSS APPLY (
                                            SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                            FROM        TENDER_VENDORS TV 
                                            INNER JOIN  ORIGIN ORG_TV ON TV.ORIGIN_ID=ORG_TV.ORIGIN_ID
                                            INNER JOIN	USER_MSTR UM ON UM.USER_ID = ORG_TV.DEFAULT_USER_ID
                                            WHERE       TV.TENDER_VENDOR_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.OriginDefaultUser + @" 
                                                        --AND TV.VENDOR_STATUS IN (" + (int)EnumLib.TenderVendorsStatus.BidNotCloased + @")
                                )UM
                                WHERE       NC.NOTIFICATION_ID = {0} ";
                        break;
                    // Tender price notifications due after bid opening, one row per config.
                    // SUB_OBJECT_ID is NULL because the config applies to the whole tender.
                    case 64:
                        // The time test casts to DATETIME rather than DATE, so it fires as soon as
                        // the opening moment passes, not at the start of that day. The tender must
                        // be in BidStarted or BidNotCloased status and have a BID_SUBMISSION_DATE.
                        // Any processed row for this notification with the same object type, sub
                        // type and TenderPrice event stops it, so each config fires once.
                        strRetVal = @"SELECT  ROW_NUMBER() OVER(ORDER BY NC.OBJECT_ID) AS PROCESS_ID
                                        ,DENSE_RANK() OVER(ORDER BY NC.OBJECT_ID) AS RNK
                                        ,NC.NOTIFICATION_ID,NC.NOTIFICATION_EVENT_TYPE
                                        ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE
                                        ,NULL AS SUB_OBJECT_ID,TD.TENDER_ID
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  TENDER_DTL TD ON TD.TENDER_ID = NC.OBJECT_ID AND NC.OBJECT_TYPE = " + (int)EnumLib.TenderObjectType.Tender + @"
                                    WHERE  NOT EXISTS 
                                    (
	                                    SELECT  1 FROM NOTIFICATION_PROCESS NP 
                                        WHERE NP.OBJECT_TYPE = NC.OBJECT_TYPE
	                                        AND NC.OBJECT_ID = TD.TENDER_ID AND NP.OBJECT_SUB_TYPE =  NC.OBJECT_SUB_TYPE
                                            AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID 
                                            AND NP.NOTIFICATION_EVENT_TYPE = " + (int)EnumLib.NotificationEventType.TenderPrice + @"
                                    )       
                                    AND NC.OBJECT_TYPE = " + (int)EnumLib.TenderObjectType.Tender + @" 
                                    AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.TenderObjectSubType.Settings + @"
                                    AND NC.NOTIFICATION_TRIGGERING_TYPE = " + (int)EnumLib.NotificationTriggeringType.AfterEvent + @"
                                    AND NC.NOTIFICATION_EVENT_TYPE = " + (int)EnumLib.NotificationEventType.TenderPrice + @"
                                    AND CAST(GETDATE() AS DATETIME) >= CAST(TD.BID_OPENING_DATE AS DATETIME)
                                    AND TD.TENDER_STATUS IN (" + (int)EnumLib.TenderStatus.BidStarted + "," + (int)EnumLib.TenderStatus.BidNotCloased + @")
                                    AND TD.BID_SUBMISSION_DATE IS NOT NULL";
                        break;
                    // Internal distribution list users of tender {1} for notification {0}, as To
                    // recipients under process id {2}.
                    case 65:
                        // Rows appear only when the config carries the InternalDistributionUser
                        // actionee type. {1} serves as both the tender id filter and
                        // SUB_OBJECT_ID, so the recipients are tied to the tender itself rather
                        // than to one vendor.
                        strRetVal = @"SELECT  {2} PROCESS_ID,UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID 
                                                   ," + (int)EnumLib.NotificationResourceType.User + @" RESOURCE_TYPE 
                                                   ," + (int)EnumLib.NotificationRecipientType.To + @" RESOURCE_MODE
                                                   ,UM.USER_ID AS RESOURCE_ID ,{1} SUB_OBJECT_ID 
                                FROM        NOTIFICATION_ACTIONEE_TYPE NAT
                                INNER JOIN  NOTIFICATION_CONFIG NC ON NC.NOTIFICATION_ID=NAT.NOTIFICATION_ID
                                CROSS APPLY (
                                            SELECT      UM.LOGIN_NAME,UM.USER_NAME,UM.USER_ID," + (int)EnumLib.NotificationResourceType.User + @" AS RESOURCE_TYPE 
                                            FROM        TENDER_INT_DISTRIBUTION_LIST TDL
                                            INNER JOIN  USER_MSTR UM ON TDL.USER_ID=UM.USER_ID 
                                            WHERE       TENDER_ID={1} AND NAT.ACTIONEE_TYPE=" + (int)EnumLib.NotificationActioneeType.InternalDistributionUser + @"
                                )UM
                                WHERE       NC.NOTIFICATION_ID = {0} ";
                        break;
                    // Technical response notifications due after bid submission, one row per
                    // config, actionee type and vendor where vendors apply.
                    case 66:
                        // Vendors are attached only for the OriginDefaultUser actionee type and
                        // only in the NotResponded, ProceededToBid or RejectedTheBid statuses.
                        // Because the join is LEFT, any other actionee type still yields one row
                        // with NULL vendor columns. The test uses DATETIME, so it fires once
                        // BID_SUBMISSION_DATE has passed. Any processed row for this notification
                        // and the TenderTechnicalResponse event stops the whole config.
                        strRetVal = @"SELECT  ROW_NUMBER() OVER(ORDER BY NC.OBJECT_ID,NAT.ACTIONEE_TYPE,TV.TENDER_VENDOR_ID) AS PROCESS_ID
                                        ,DENSE_RANK() OVER(ORDER BY NC.OBJECT_ID,NAT.ACTIONEE_TYPE,TV.TENDER_VENDOR_ID) AS RNK
                                        ,NC.NOTIFICATION_ID,NC.NOTIFICATION_EVENT_TYPE
                                        ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE
                                        ,NULL AS SUB_OBJECT_ID,TD.TENDER_ID,NAT.ACTIONEE_TYPE,TV.TENDER_VENDOR_ID,TV.ORIGIN_ID
                                    FROM        NOTIFICATION_CONFIG NC
                                    INNER JOIN  NOTIFICATION_ACTIONEE_TYPE NAT ON NAT.NOTIFICATION_ID=NC.NOTIFICATION_ID
                                    INNER JOIN  TENDER_DTL TD ON TD.TENDER_ID = NC.OBJECT_ID AND NC.OBJECT_TYPE = " + (int)EnumLib.TenderObjectType.Tender + @"
                                    LEFT JOIN   TENDER_VENDORS TV ON TV.TENDER_ID=TD.TENDER_ID AND  NAT.ACTIONEE_TYPE =" + (int)EnumLib.NotificationActioneeType.OriginDefaultUser + @"
                                                AND TV.VENDOR_STATUS IN (" + (int)EnumLib.TenderVendorsStatus.NotResponded + "," + (int)EnumLib.TenderVendorsStatus.ProceededToBid + "," + (int)EnumLib.TenderVendorsStatus.RejectedTheBid + @")
                                    WHERE  NOT EXISTS 
                                    (
	                                    SELECT  1 FROM NOTIFICATION_PROCESS NP 
                                        WHERE NP.OBJECT_TYPE =NC.OBJECT_TYPE
	                                        AND NC.OBJECT_ID = TD.TENDER_ID AND NP.OBJECT_SUB_TYPE =NC.OBJECT_SUB_TYPE
                                            AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID 
                                            AND NP.NOTIFICATION_EVENT_TYPE = " + (int)EnumLib.NotificationEventType.TenderTechnicalResponse + @"
                                    )       
                                    AND NC.OBJECT_TYPE = " + (int)EnumLib.TenderObjectType.Tender + @" 
                                    AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.TenderObjectSubType.Vendors + @"
                                    AND NC.NOTIFICATION_TRIGGERING_TYPE = " + (int)EnumLib.NotificationTriggeringType.AfterEvent + @"
                                    AND NC.NOTIFICATION_EVENT_TYPE = " + (int)EnumLib.NotificationEventType.TenderTechnicalResponse + @"
                                    AND CAST(GETDATE() AS DATETIME) >= CAST(TD.BID_SUBMISSION_DATE AS DATETIME)
                                    AND TD.TENDER_STATUS IN (" + (int)EnumLib.TenderStatus.BidStarted + "," + (int)EnumLib.TenderStatus.BidNotCloased + @")
                                    AND TD.BID_SUBMISSION_DATE IS NOT NULL";
                        break;
                    // Returns a single CNT of 1 or 0 for object type {0}, object id {1}, sub type
                    // {2} and event type {3}, each used twice.
                    case 67:
                        // The first branch gives one row for each matching config that already has
                        // a processed row for the same key. The second gives one row when no
                        // config matches at all. CNT is therefore 1 when there is no config or
                        // when at least one config has been processed, and 0 only when configs
                        // exist but none has been processed. Example: two matching configs,
                        // neither logged, give no rows and CNT 0.
                        strRetVal = @"SELECT CASE WHEN  COUNT(CNT)>=1 THEN 1 ELSE 0 END  CNT FROM
                                        (
	                                         SELECT 1 AS CNT
	                                         FROM NOTIFICATION_CONFIG NC
		                                        WHERE EXISTS 
		                                        (
		                                        SELECT 1 FROM NOTIFICATION_PROCESS NP
		                                        WHERE    NP.OBJECT_TYPE =NC.OBJECT_TYPE
			                                        AND NP.OBJECT_ID = NC.OBJECT_ID AND NP.OBJECT_SUB_TYPE = NC.OBJECT_SUB_TYPE
			                                        AND NP.NOTIFICATION_EVENT_TYPE = NC.NOTIFICATION_EVENT_TYPE
		                                        ) 
		                                        AND NC.OBJECT_TYPE ={0}
			                                        AND NC.OBJECT_ID = {1} AND NC.OBJECT_SUB_TYPE = {2}
			                                        AND NC.NOTIFICATION_EVENT_TYPE = {3} 
		                                        UNION ALL
		                                        SELECT 1 CNT WHERE NOT EXISTS  (SELECT 1 FROM NOTIFICATION_CONFIG NC
			                                         WHERE  NC.OBJECT_TYPE ={0}
				                                        AND NC.OBJECT_ID = {1} AND NC.OBJECT_SUB_TYPE = {2}
					                                        AND NC.NOTIFICATION_EVENT_TYPE = {3} 
									                                        )

                                         )A";
                        break;
                    // Tender vendors due a reminder before bidding starts, for Tender configs of
                    // the TenderResponseDueDateReminder event.
                    case 68:
                        // Here DURATION counts minutes, not working days. A vendor qualifies from
                        // BID_START_DATE minus DURATION minutes until just before the start.
                        // Example: DURATION 30 with a 10:00 start gives a window from 9:30 up to,
                        // but not including, 10:00. Only BidNotCloased vendors are taken, and a
                        // vendor already logged for this notification, the Vendors sub type and
                        // this event is skipped. Unlike key 62, no tender settings flag is
                        // checked.
                        strRetVal = @"SELECT
                                ROW_NUMBER() OVER(ORDER BY TDR.TENDER_VENDOR_ID,NC.OBJECT_ID) AS PROCESS_ID
                                ,DENSE_RANK() OVER(ORDER BY TDR.TENDER_VENDOR_ID,NC.OBJECT_ID) AS RNK
                                ,NC.NOTIFICATION_ID,NC.NOTIFICATION_EVENT_TYPE
                                ,NC.OBJECT_ID,NC.OBJECT_TYPE,NC.OBJECT_SUB_TYPE
                                ,TDR.TENDER_VENDOR_ID AS SUB_OBJECT_ID,TDR.TENDER_VENDOR_ID,TDR.ORIGIN_ID
                                FROM		NOTIFICATION_CONFIG NC
                                CROSS APPLY (
                                           SELECT TOP 1 CALENDAR_ID FROM (SELECT CALENDAR_ID FROM SYS_CONFIG) CC
                                        ) SC 
                                CROSS APPLY (
                                            SELECT		TD.TENDER_ID,TV.ORIGIN_ID,TV.TENDER_VENDOR_ID
                                            FROM		TENDER_DTL TD
                                            INNER JOIN  TENDER_VENDORS TV ON TV.TENDER_ID=TD.TENDER_ID 
                                            WHERE GETDATE()  >= DATEADD(MINUTE,-NC.DURATION,TD.BID_START_DATE)
                                                 AND  GETDATE() < TD.BID_START_DATE
                                                 AND TV.VENDOR_STATUS IN (" + (int)EnumLib.TenderVendorsStatus.BidNotCloased + @")
                                                 AND NC.OBJECT_TYPE = " + (int)EnumLib.TenderObjectType.Tender + @"                                	             
                                                 AND  TD.TENDER_ID = NC.OBJECT_ID  
                                        )TDR
							    WHERE  NOT EXISTS 
                                    (
	                                    SELECT  * FROM NOTIFICATION_PROCESS NP 
                                        WHERE NP.OBJECT_TYPE =" + (int)EnumLib.TenderObjectType.Tender + @"
	                                        AND NC.OBJECT_ID = TDR.TENDER_ID AND NP.OBJECT_SUB_TYPE =" + (int)EnumLib.TenderObjectSubType.Vendors + @"
                                            AND NC.NOTIFICATION_ID = NP.NOTIFICATION_ID AND NP.OBJECT_SUB_ID = TDR.TENDER_VENDOR_ID   
                                            AND NP.NOTIFICATION_EVENT_TYPE = " + (int)EnumLib.NotificationEventType.TenderResponseDueDateReminder + @" 
                                    )       
                                    AND NC.OBJECT_TYPE = " + (int)EnumLib.TenderObjectType.Tender + @" 
                                    AND NC.OBJECT_SUB_TYPE = " + (int)EnumLib.TenderObjectSubType.Vendors + @"
                                    AND NC.NOTIFICATION_TRIGGERING_TYPE = " + (int)EnumLib.NotificationTriggeringType.BeforeEvent + @" 
                                    AND NC.NOTIFICATION_EVENT_TYPE = " + (int)EnumLib.NotificationEventType.TenderResponseDueDateReminder + @"            
                               ";
                        break;
                    // {0} is the full SET list, such as DURATION = 3, MAIL_TEMPLATE_ID = 7. Each
                    // value must already be written as a SQL literal, with text values in quotes,
                    // because it is inserted as written. {1} must be a single numeric id; the
                    // statement touches at most the rows with that id.
                    case 1001:
                        /*
                         Description     : Update Notification Config 
                         Parameter       : {0} => COLUMN VALUES EQUAL ASSIGNMENT
                                           {1} => NOTIFICATION_ID
                         */
                        strRetVal = "UPDATE NOTIFICATION_CONFIG SET {0} WHERE NOTIFICATION_ID = {1}";
                        break;

                    // Deletes one config row. Its resource, actionee, more-info and process rows
                    // are separate tables handled by keys 2011, 2012, 2014, 2002 and 2015.
                    case 2001:
                        /*
                         Description     : DELETE NOTIFICATION CONFIGURATIONS
                         Parameter       : {0} => NOTIFICATION_ID
                         */
                        strRetVal = "DELETE FROM NOTIFICATION_CONFIG WHERE NOTIFICATION_ID={0}";
                        break;

                    // Removes every processed-log row of notification {0}, which makes the
                    // reminder queries treat that config's objects as not yet notified. Key 2015
                    // joins through these rows, so it has to run before this key, or it finds
                    // nothing to delete.
                    case 2002:
                        /*
                         Description     : DELETE NOTIFICATION PROCESS ON NOTIFICATION ID
                         Parameter       : {0} => NOTIFICATION_ID
                         */
                        strRetVal = "DELETE FROM NOTIFICATION_PROCESS WHERE NOTIFICATION_ID={0}";
                        break;

                    // Deletes the configs of order {0} whose sub id is a transmittal type with
                    // code {1}, quoted here. Key 2004 finds its process rows through these same
                    // configs, so 2004 must run first; after this delete its subquery matches
                    // nothing.
                    case 2003:
                        /*
                         Description     : DELETE NOTIFICATION CONFIGURATIONS FOR TRANSMITTAL
                         Parameter       : {0} => ORDER_ID
                                           {1} => TRANS_CODE
                                           {2} => OBJECT_TYPE
                                           {3} => OBJECT_SUB_TYPE
                         */
                        strRetVal = @"DELETE NOTIFICATION_CONFIG 
                                WHERE OBJECT_ID = {0}
                                AND OBJECT_TYPE = {2}
                                AND OBJECT_SUB_TYPE = {3}
                                AND OBJECT_SUB_ID in (SELECT TRANSMITTAL_CODE_ID FROM  TRANSMITTAL_TYPE_MSTR WHERE TRANS_CODE = '{1}')";
                        break;

                    // Removes the processed-log rows of the configs that key 2003 deletes, using
                    // the same four placeholders. It selects those configs through
                    // NOTIFICATION_CONFIG, so it must run while the configs still exist.
                    case 2004:
                        /*
                         Description     : DELETE NOTIFICATION PROCESS FOR TRANSMITTAL
                         Parameter       : {0} => ORDER_ID
                                           {1} => TRANS_CODE
                                           {2} => OBJECT_TYPE
                                           {3} => OBJECT_SUB_TYPE
                         */
                        strRetVal = @"DELETE NOTIFICATION_PROCESS 
                                 WHERE NOTIFICATION_ID
                                 IN(
                                   SELECT NOTIFICATION_ID FROM  NOTIFICATION_CONFIG 
                                    WHERE 
								    OBJECT_ID = {0} AND OBJECT_TYPE = {2}
                                    AND OBJECT_SUB_TYPE =  {3}
                                    AND OBJECT_SUB_ID IN 
								    (SELECT TRANSMITTAL_CODE_ID FROM  TRANSMITTAL_TYPE_MSTR WHERE TRANS_CODE = '{1}')
								  )";
                        break;

                    // Removes the resource rows linking user {2}, given as a quoted login name, to
                    // the configs of object {0} and object type {1}. The subquery must return one
                    // USER_ID; an unknown login yields NULL and deletes nothing, and a login held
                    // by two users makes SQL Server raise an error.
                    case 2005:
                        /*
                         Description     : DELETE NOTIFICATION CONFIGURATIONS FOR SINGLE USER
                         Parameter       : {0} => OBJECT_ID
                                           {1} => OBJECT_TYPE
                                           {2} => LOGIN_NAME
                                           {3} => RESOURCE_TYPE
                         */
                        strRetVal = @"DELETE  NR  FROM NOTIFICATION_RESOURCE NR
                                INNER JOIN  NOTIFICATION_CONFIG  NC ON NR.NOTIFICATION_ID=NC.NOTIFICATION_ID
                                WHERE        NC.OBJECT_ID = {0}
                                AND NC.OBJECT_TYPE = {1} 
                                                AND NR.RESOURCE_ID = (SELECT USER_ID FROM USER_MSTR WHERE LOGIN_NAME='{2}')
                                AND NR.RESOURCE_TYPE ={3} ";

                        break;

                    // Removes the processed-log rows of every config that lists login {2} as a
                    // resource under object {0} and type {1}. It finds them through
                    // NOTIFICATION_RESOURCE, so it must run before key 2005 removes those rows. It
                    // clears the whole log of each such config, not only that user's entries.
                    case 2006:
                        /*
                         Description     : DELETE NOTIFICATION PROCESS FOR SINGLE USER
                         Parameter       : {0} => OBJECT_ID
                                           {1} => OBJECT_TYPE
                                           {2} => LOGIN_NAME
                                           {3} => RESOURCE_TYPE
                         */
                        strRetVal = @"DELETE NOTIFICATION_PROCESS
                                WHERE NOTIFICATION_ID
                                    IN(
                                    SELECT NC.NOTIFICATION_ID FROM NOTIFICATION_RESOURCE NR
                                                INNER JOIN  NOTIFICATION_CONFIG  NC ON NR.NOTIFICATION_ID=NC.NOTIFICATION_ID
                                                WHERE        NC.OBJECT_ID = {0} AND NC.OBJECT_TYPE = {1} 
                                                                AND NR.RESOURCE_ID = (SELECT USER_ID FROM USER_MSTR WHERE LOGIN_NAME='{2}')
                                                                AND NR.RESOURCE_TYPE ={3}
                                                )";

                        break;

                    // Same as key 2005, but {2} is a user id or a group code used as written, and
                    // {3} says which kind it is. Key 2008 depends on the same resource rows and
                    // must run first.
                    case 2007:
                        /*
                         Description     : DELETE NOTIFICATION CONFIGURATIONS FOR  SINGLE USER BY USER ID OR GROUP CODE ON RESOURCE TYPE
                         Parameter       : {0} => OBJECT_ID
                                           {1} => OBJECT_TYPE
                                           {2} => USER_ID/GROUP_CODE
                                           {3} => RESOURCE_TYPE
                         */
                        strRetVal = @"DELETE  NR  FROM NOTIFICATION_RESOURCE NR
                                INNER JOIN  NOTIFICATION_CONFIG  NC ON NR.NOTIFICATION_ID=NC.NOTIFICATION_ID
                                WHERE        NC.OBJECT_ID = {0} AND NC.OBJECT_TYPE = {1} 
                                              AND NR.RESOURCE_ID = {2} AND NR.RESOURCE_TYPE ={3}";
                        break;
                    // Removes the processed-log rows of every config on object {0} and type {1}
                    // that has resource {2} of type {3}. It joins through the resource rows, so it
                    // must run before key 2007 deletes them.
                    case 2008:
                        /*
                         Description     : DELETE NOTIFICATION PROCESS DETAILS FOR  SINGLE USER BY USER ID OR GROUP CODE ON RESOURCE TYPE
                         Parameter       : {0} => OBJECT_ID
                                           {1} => OBJECT_TYPE
                                           {2} => USER_ID/GROUP_CODE
                                           {3} => RESOURCE_TYPE
                         */
                        strRetVal = @"DELETE NOTIFICATION_PROCESS
        WHERE NOTIFICATION_ID
            IN(
            SELECT NC.NOTIFICATION_ID FROM NOTIFICATION_RESOURCE NR
                        INNER JOIN  NOTIFICATION_CONFIG  NC ON NR.NOTIFICATION_ID=NC.NOTIFICATION_ID
                        WHERE        NC.OBJECT_ID = {0} AND NC.OBJECT_TYPE = {1} 
                                        AND NR.RESOURCE_ID = {2} AND NR.RESOURCE_TYPE ={3})";
                        break;
                    // Deletes the single resource row of notification {0} that matches type {1},
                    // mode {2} and id {3}. The same resource under another mode, for example Cc
                    // instead of To, is kept.
                    case 2009:
                        /*
                         Description     : Delete Notification config resource
                         Parameter       : {0} => NOTIFICATION_ID
                                           {1} => RESOURCE_TYPE
                                              {2} => RESOURCE_MODE
                                              {3} => RESOURCE_ID
                         */
                        strRetVal = @"DELETE FROM NOTIFICATION_RESOURCE 
                                WHERE   NOTIFICATION_ID ={0} AND RESOURCE_TYPE ={1} 
                                        AND RESOURCE_MODE={2} AND RESOURCE_ID ={3}";
                                
                        break;

                    // Deletes one actionee type {1} from notification {0}. Other actionee types
                    // and the config itself are untouched.
                    case 2010:
                        /*
                         Description     : Delete Notification config resource
                         Parameter       : {0} => NOTIFICATION_ID
                                           {1} => ACTIONEE_TYPE
                                              
                         */
                        strRetVal = @"DELETE FROM NOTIFICATION_ACTIONEE_TYPE       
                                 WHERE   NOTIFICATION_ID ={0} AND ACTIONEE_TYPE={1}";
                        break;

                    // Deletes every resource row of notification {0}. Under key 60's rule this
                    // turns a user-mode expiry config into group mode, because the mode depends on
                    // whether any resource row exists.
                    case 2011:
                        /*
                         Description     : Delete Notification config resources
                         Parameter       : {0} => NOTIFICATION_ID
                                           
                                              
                         */
                        strRetVal = @"DELETE FROM NOTIFICATION_RESOURCE 
                                WHERE   NOTIFICATION_ID ={0} ";
                        break;

                    // Deletes every actionee type of notification {0}. After this, the actionee
                    // branches of the recipient queries return no users for that config.
                    case 2012:
                        /*
                         Description     : Delete Notification config actionee types
                         Parameter       : {0} => NOTIFICATION_ID
                                           
                                              
                         */
                        strRetVal = @"DELETE FROM NOTIFICATION_ACTIONEE_TYPE       
                                 WHERE   NOTIFICATION_ID ={0} ";
                        break;

                    // Deletes one more-info entry {1} of notification {0}. The after-event
                    // priority queries then stop matching objects of that level.
                    case 2013:
                        /*
                         Description     : Delete Notification config more info detail
                         Parameter       : {0} => NOTIFICATION_ID
                                           {1} => MORE_INFO_TYPE
                                              
                         */
                        strRetVal = @"DELETE FROM NOTIFICATION_MORE_INFO       
                                 WHERE   NOTIFICATION_ID ={0} AND MORE_INFO_TYPE={1}";
                        break;

                    // Deletes every more-info entry of notification {0}. After this, the
                    // after-event queries in keys 38, 41, 44 and 47 return nothing for that
                    // config, since NC_PRIORITY yields no rows.
                    case 2014:
                        /*
                         Description     : Delete Notification config more infos
                         Parameter       : {0} => NOTIFICATION_ID
                                            
                                              
                         */
                        strRetVal = @"DELETE FROM NOTIFICATION_MORE_INFO       
                                 WHERE   NOTIFICATION_ID ={0} ";
                        break;
                    // Deletes the per-recipient process rows of every processed run of
                    // notification {0}. It reaches them through NOTIFICATION_PROCESS, so run it
                    // before key 2002 removes those parent rows.
                    case 2015:
                        /*
                         Description       : DELETE NOTIFICATION PROCESS RESOURCE ON NOTIFICATION ID
                         Parameter         : {0} => NOTIFICATION_ID
                         */
                        strRetVal = @"DELETE NPR FROM NOTIFICATION_PROCESS_RESOURCE NPR
                                INNER JOIN NOTIFICATION_PROCESS NP ON NP.NOTIFICATION_PROCESS_ID=NPR.NOTIFICATION_PROCESS_ID
                                WHERE NP.NOTIFICATION_ID={0} ";
                        break;

                }
            }
            finally
            {

            }
            // Hands back the text exactly as assigned, with its placeholders still unfilled, or
            // string.Empty when the key matched no case.
            return strRetVal;
        }
        #endregion GetSQL
    }
}
