/*
 * Maps integer query identifiers to SQL Server statement templates for the meeting module. It
 * covers meeting headers, participants, minutes and their actionees and notified users,
 * attachments, agendas, escalations, comments and mail templates. A caller passes one of the
 * private constants to GetSQL, which returns a fresh string; the numbered {n} markers stay in the
 * text and must be substituted before the statement can run. Depending on the query, a marker
 * expects a bare number, raw text that the template already wraps in quotes, a comma-separated
 * list for IN, or a whole SQL fragment. Status and type numbers come from CConstants enums cast to
 * int while the string is built, though some CASE labels hard-code their numbers. No state is kept
 * between calls.
 */
using System;
using Wrench_Shared;

namespace BelvaVia
{
    /// <summary>
    /// Stateless static holder for the query templates. The constants carry no access modifier, so
    /// they are private to this class. Code elsewhere must pass the matching integer itself, which
    /// means renumbering a constant silently changes which statement such a caller receives.
    /// </summary>
    internal static class CMeeting
    {
                #region SQL Counter
                /// <summary>
                /// The counter query is value 1. Every constant in all regions is a case label in
                /// one switch, so each value must be unique; a repeated value would fail to compile
                /// rather than shadow another query.
                /// </summary>
                const int SQL_COUNTER_GET_NEXT_MEETING = 1;
                #endregion

                #region SQL Get
                /// <summary>
                /// Read queries use values from 2 to 94. Most return rows for one meeting ({0} as
                /// MEETING_ID) or one minute item ({0} as MINUTES_ID), and a few return only a
                /// WHERE or UNION fragment meant to be spliced into another template.
                /// </summary>
                const int SQL_GET_MEETING_HEADER = 2;
                const int SQL_GET_MEETING_USERS = 3;
                const int SQL_GET_MEETING_ATTACHMENT = 4;
                const int SQL_GET_MEETING_MINUTES_ATTACHMENT = 5;
                const int SQL_GET_MEETING_USERS_BASED_ON_TYPE = 6;
                const int SQL_GET_MEETING_USERS_LIST = 7;        
                const int SQL_GET_MEETING_MINUTES = 8;
                const int SQL_GET_MEETING_MINUTES_ACTIONES = 9;
                const int SQL_GET_ALL_ACTIONS_CLOSED = 10;
                const int SQL_GET_ALL_ACTIONS_CLOSED_FOR_ACTIONEE = 11;               
                const int SQL_GET_MEETING_MINUTES_FROM_ACTIONEE = 12;
                const int SQL_GET_MEETING_MINUTES_USER_LIST = 13;
                const int SQL_GET_MEETING_USERS_BASED_ON_STATUS = 14;
                const int SQL_GET_MEETING_MINUTES_BASED_ON_ROLE = 15;
                /// <summary>
                /// This one returns the wide header with display names, status label, order and
                /// meeting type, whereas SQL_GET_MEETING_HEADER_INFO (41) returns only order,
                /// approval flag, status and reference number; the two differ only in the doubled
                /// prefix of the name.
                /// </summary>
                const int SQL_GET_SQL_GET_MEETING_HEADER_INFO = 16;
                const int SQL_GET_MEETING_DELIVERABLES = 17;
                const int SQL_GET_MEETING_ATTACHMENTS = 18;
                const int SQL_GET_MEETING_USERS_LIST_WITH_DETAILS = 19;
                const int SQL_GET_MEETING_MINUTES_ACTIONEERS = 20;
                const int SQL_GET_MEETING_MINUTES_NON_INVITEE = 21;
                const int SQL_GET_MEETING_MINUTES_ATTACHMENTS = 22;
                const int SQL_GET_MINUTES_INFO = 23;
                const int SQL_GET_MEETING_MINUTES_ACTIONEE_INFO = 24;
                const int SQL_GET_MEETING_MINUTES_NON_INVITEE_INFO = 25;
                const int SQL_GET_MEETING_OWNER_INFO = 26;
                const int SQL_GET_MINUTES_HEADER_STATUS = 27;
                const int SQL_GET_MINUTES_ACTIONEE_INFO = 28;
                const int SQL_GET_MINUTES_ITEM_STATUS = 29;
                const int SQL_GET_MEETING_PARTICIPANTS = 30;
                const int SQL_GET_MEETING_DELIVERABLE_INFO = 31;
                const int SQL_GET_ONLY_ACTION_ITEM_FILTER = 32;
                const int SQL_GET_ALL_PARTICIPANTS = 33;
                /// <summary>
                /// Values 34 and 35 produce bare " AND ..." fragments, not whole statements, and
                /// are spliced into another template's filter marker.
                /// </summary>
                const int SQL_GET_MEETING_MINUTES_ACTIONERS_SINGLE_USER = 34;
                const int SQL_GET_MEETING_MINUTES_NON_INVITEE_SINGLE_USER = 35;
                const int SQL_GET_MEETING_USER_COMMENTS = 36;
                const int SQL_GET_MEETING_MINUTES_NON_INVITEE_INFO_COMPLETED = 37;
                const int SQL_GET_MEETING_MINUTES_ATTACHMENTS_COMPLETED = 38;
                const int SQL_GET_MEETING_OWNER_STATUS = 39;
                const int SQL_GET_MINUTE_ITEMS_FROM_MEETING = 40;
                const int SQL_GET_MEETING_HEADER_INFO = 41;
                const int SQL_GET_MEETING_HEADER_BASIC_INFO = 42;
                const int SQL_GET_MEETING_LIST_CANCEL_ALL = 43;
                const int SQL_GET_MEETING_LIST_FOR_PERMISION = 44;
                const int SQL_GET_IS_MEETING_PERMISSIBLE = 45;
                const int SQL_GET_USER_OWN_IN_MEETING = 46;
                const int SQL_GET_MYAPPROVAL_MEETING = 47;
                /// <summary>
                /// Despite the name, this query yields at most one row holding 1, not a count.
                /// </summary>
                const int SQL_MEETING_REJECTION_COUNT = 48;
                const int SQL_GET_ALL_ACTIONS_CLOSED_C = 49;
                const int SQL_GET_MINUTES_COLUMNS_DATA = 50;
                /// <summary>
                /// Values 51 and 52 are fragments: 51 filters on MMA.MINUTES_ID and 52 on
                /// MMNI.MINUTES_ID, so each fits only a query that defines that alias.
                /// </summary>
                const int SQL_GET_MINUTES_NON_INVITEE_INFO_BASED_ON_MINUTE_FOR_COLUMN = 51;
                const int SQL_GET_MINUTES_COLUMN_WHERE_CONDITION_SINGLE_USER = 52;
                const int SQL_GET_MEETING_OWNER = 53;
                const int SQL_GET_MEETING_MINUTES_ID_FROM_HEADER = 54;
                const int SQL_GET_MEETING_EXT_USERS_LIST_WITH_DETAILS = 55;
                const int SQL_GET_MINUTE_ITEMS_NOT_CLOSE_OR_CANCEL = 56;
                const int SQL_GET_ACTIONEE_COUNT_IN_MINUTES = 57;
                const int SQL_GET_MINUTES_AGENDA = 58;
                const int SQL_GET_MINUTES_AGENDA_DEPENDANT_MINUTES = 59;
                const int SQL_GET_MINUTES_MINUTES_INVITEES_EXTERNAL_USERS = 60;
                const int SQL_GET_MEETING_ESCALATION_USERS = 61;
                const int SQL_GET_MEETING_MINUTES_ESCALATION_BASED_ON_MINUTES = 62;
                const int SQL_GET_HEADER_DETAILS_OF_MINUTE_ACTIONEE = 63;
                const int SQL_GET_MEETING_MINUTES_ESCALATION_USERS = 64;
                const int SQL_GET_COUNT_FOR_ACTIONEE_ON_MINUTES = 65;
                const int SQL_GET_MEETING_MINUTES_ACTIONEE_INFO_WITH_ACTION_COUNT = 67;
                const int SQL_GET_COMMENT_FOR_MINUTE_ITEM = 68;
                const int SQL_GET_COMMENT_FOR_MEETING = 69;
                const int SQL_GET_COMPLETE_ON_DEFAULT_COUNT = 70;
                const int SQL_GET_IS_OUTSIDE_ACTIONEE_EXIST = 71;
                const int SQL_GET_IS_MEETING_ACTION_ITEMS_PENDING = 72;
                const int SQL_GET_MEETING_DASHBOARD_ACTION_ITEM = 73;
                const int SQL_GET_MEETING_REF_NO = 74;
                /// <summary>
                /// Value 75 is a fragment that starts with UNION and is meant to be appended to a
                /// SELECT with the same two columns.
                /// </summary>
                const int SQL_GET_MEETING_ENBLE_WITH_ORDER = 75;
                const int SQL_GET_MEETING_MINUTE_ACTIONEES_WITH_ORDER = 76;
                const int SQL_GET_MEETING_MINUTE_ACTIONEES_WITH_MEETING_PARTICIPANTS = 77;
                const int SQL_GET_MEETING_NON_ACTIONEES_WITH_MEETING_PARTICIPANTS = 78;
                const int SQL_GET_ACTIVE_EMAIL_TEMPLATE = 79;
                const int SQL_GET_ACTIVE_EMAIL_TEMPLATE_WITH_FILTERS = 80;
                const int SQL_GET_MEETING_TYPE_MASTER = 81;
                const int SQL_GET_TRANS_MAIL_TMPL_MASTER = 82;
                const int SQL_GET_MEETING_MAIL_PROPERTIES = 83;
                const int SQL_GET_MEETING_MAIL_HEADER_DETAILS = 84;
                const int SQL_GET_MEETING_MAIL_HEADER_DETAILS_MINUTE_FIELDS =85 ;
                const int SQL_GET_MEETING_MAIL_HEADER_DETAILS_FOR_TASK = 86;
                const int SQL_GET_MEETING_MAIL_HEADER_DETAILS_FOR_TASK_AFTER_COMPLETION = 87;
                const int SQL_GET_MEETING_MAIL_HEADER_DETAILS_MEETING_OPERATION = 88;
                const int SQL_GET_MEETING_MAIL_HEADER_DETAILS_MINUTE_FIELDS_MEETING_OPERATION = 89;
                const int SQL_GET_MEETING_MAIL_MINUTES_DETAILS = 90;
                /// <summary>
                /// Despite its name, value 91 is a SELECT that lists attachments already present on
                /// a minute.
                /// </summary>
                const int SQL_GET_INSERT_EXISTING_ATTACHMENT = 91;
                const int SQL_GET_IS_ATTACHMENT_ALREADY_EXIST = 92;
                const int SQL_GET_MEETING_MINUTES_ACTIONES_ORDERED = 93;
                const int SQL_GET_MEETING_MINUTES_ATTACHMENTS_ORDERED = 94;

                #endregion

                #region SQL Update
                /// <summary>
                /// Update templates use values 1001 to 1023. Most take a caller-built SET list in
                /// {0}, so the column names and quoting of new values are entirely up to the
                /// caller.
                /// </summary>
                const int SQL_UPDATE_MEETING_COUNTERS = 1001;
                const int SQL_UPDATE_MEETING_HEADER = 1002;
                const int SQL_UPDATE_USERS_INFO = 1003;
                const int SQL_UPDATE_MEETING_MINUTES = 1004;
                const int SQL_UPDATE_MEETING_ACTIONEE_INFO = 1005;
                const int SQL_UPDATE_USERS_INFO_BASED_ON_SATATUS = 1006;
                const int SQL_UPDATE_MEETING_STATUS_WHEN_NO_ACTION_ITEM = 1007;
                const int SQL_UPDATE_MEETING_HEADER_STATUS_BASED_ON_MINUTES = 1008;
                const int SQL_UPDATE_MEETING_HEADER_STATUS_BASED_ON_MINUTES_ACTIONEE = 1009;
                const int SQL_UPDATE_MEETING_STATUS_BASED_ON_CANCEL = 1010;
                const int SQL_UPDATE_MEETING_ITEMS_STATUS_BASED_ON_CANCEL = 1011;
                const int SQL_UPDATE_MEETING_MINUTES_ACTIONEE_INFO_FORWARDACTION = 1012;
                const int SQL_UPDATE_USERS_INFO_BASED_ON_SATATUS_AND_TYPE = 1013;
                const int SQL_UPDATE_USERS_INFO_BASED_ON_USER_TYPE = 1014;
                const int SQL_UPDATE_EXT_USER = 1015;
                const int SQL_UPDATE_MEETING_AGENDA = 1016;
                const int SQL_UPDATE_USERS_INFO_WITH_REMARKS = 1017;
                const int SQL_UPDATE_EXT_USER_WITH_REMARKS = 1018;
                const int SQL_UPDATE_ESCALATION_COMPLETED = 1019;
                const int SQL_UPDATE_ESCALATION_COMPLETED_BY_ID = 1020;
                const int SQL_UPDATE_MEETING_MINUTES_ACTIONEE_USERS_INFO_WITH_REMARKS = 1021;
                const int SQL_UPDATE_MEETING_STATUS_WHEN_NO_ACTION_ITEM_MINUTES_ON_HOLD = 1022;
                const int SQL_UPDATE_MINUTES_WHEN_APPROVAL_ACTIONEE_REJECTED = 1023;
            #endregion

            #region SQL Delete
            /// <summary>
            /// Delete templates use values 2001 to 2027. Each is a single DELETE with no cascade,
            /// so child rows in other tables are removed only if the caller also runs their own
            /// delete statements.
            /// </summary>
            const int SQL_DELETE_MEETING_DELIVERABLE = 2001;
                const int SQL_DELETE_MEETING_USER = 2002;
                const int SQL_DELETE_MEETING_ATTACHMENT = 2003;
                const int SQL_DELETE_MEETING_MINUTES_ATTACHMENT = 2004;
                const int SQL_DELETE_MEETING_MINUTES_ACTIONEE = 2005;
                const int SQL_DELETE_MEETING_MINUTES_NON_INVITEE = 2006;
                const int SQL_DELETE_MEETING_MINUTES = 2007;
                const int SQL_DELETE_MEETING_USERS = 2008;
                const int SQL_DELETE_MEETING_ATTACHMENTS = 2009;
                const int SQL_DELETE_MEETING_DELIVERABLES = 2010;
                const int SQL_DELETE_MEETING_HEADER = 2011;
                const int SQL_DELETE_MINUTES_ATTACHMENT = 2012;
                const int SQL_DELETE_MINUTES_ACTIONEE_SINGLE_USER = 2013;
                const int SQL_DELETE_MINUTES_NON_INVITEE_SINGLE_USER = 2014;
                const int SQL_DELETE_MINUTES = 2015;
                const int SQL_DELETE_MINUTES_ATTACHMENTS = 2016;
                const int SQL_DELETE_MINUTES_ACTIONEE = 2017;
                const int SQL_DELETE_MINUTES_NON_INVITEE = 2018;
                const int SQL_DELETE_MEETING_EXT_USERS = 2019;
                const int SQL_DELETE_MEETING_SINGLE_EXT_USERS = 2020;
                const int SQL_DELETE_MEETING_SINGLE_AGENDA = 2021;
                const int SQL_DELETE_MEETING_ALL_AGENDA = 2022;
                const int SQL_DELETE_MEETING_MINUTES_ESCALATION = 2023;
                const int SQL_DELETE_MINUTES_ESCALATION = 2024;
                const int SQL_DELETE_MEETING_MINUTES_COMMENTS = 2025;
                const int SQL_DELETE_MINUTES_COMMENTS = 2026;
                const int SQL_DELETE_MEETING_MAIL_PROPER = 2027;

                #endregion
        /// <summary>
        /// Returns the template text for iIndex. When no case matches, strSQL keeps its
        /// String.Empty start value and the empty string is returned, so an empty result means the
        /// index was unknown. The try has only an empty finally block and no catch, so it changes
        /// no outcome.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // This start value is what an unmatched index returns.
            string strSQL = String.Empty;
            try
            {
                // Each case assigns one literal, sometimes with enum values concatenated in, and
                // then breaks; there is no default branch.
                switch (iIndex)
                {
                    //Counter
                    case SQL_COUNTER_GET_NEXT_MEETING:
                        // Reads the next-id counters. ISNULL makes a NULL counter read as 1; for
                        // example, a NULL NEXT_AGENDA value comes back as 1. The query returns one
                        // row per row of COUNTERS_MEETING, and an empty table returns no rows at
                        // all, because ISNULL cannot create a row. The matching write is
                        // SQL_UPDATE_MEETING_COUNTERS.
                        strSQL =    "SELECT     ISNULL(NEXT_MEETING_ID,1) AS NEXT_MEETING_ID\r\n " +
                                            ",ISNULL(NEXT_MINUTES_ID,1) AS NEXT_MINUTES_ID \r\n " +
                                            ",ISNULL(NEXT_OPERATION_LOG_ID,1) AS NEXT_OPERATION_LOG_ID\r\n " +
                                            ",ISNULL(NEXT_MEETING_EXT_USER_ID,1) AS NEXT_MEETING_EXT_USER_ID\r\n " +
                                            ",ISNULL(NEXT_MEETING_AGENDA_ID,1) AS NEXT_MEETING_AGENDA_ID\r\n " +
                                "FROM        COUNTERS_MEETING";
                        break;

                    #region Get
                    case SQL_GET_MEETING_HEADER:
                        // Returns the raw header row for meeting {0}, or no row if the id is
                        // absent. Tabs and CR/LF inside the literal only lay out the text and do
                        // not change the result.
                        strSQL = "SELECT\t\tMEETING_ID,MEETING_REF_NO,ORDER_ID,CREATED_ON,CREATED_BY,SUBJECT,ADDL_DETAILS\r\n " +
                                            ",STATUS,VENUE,START_TIME,END_TIME,CLOSED_ON,CLOSED_BY,SCHEDULED_BY,SCHEDULED_ON\r\n " +
										    ",APROVED_BY,APROVED_ON,REJECTED_BY,REJECTED_ON,CLOSE_ON_ALL_ITEM_CLOSE,MEETING_ACCESS_TYPE   \r\n " +
                                "FROM\t\tMEETING_HEADER\r\n " +
                                "WHERE\t\tMEETING_ID = {0}";
                        break;

                    case SQL_GET_MEETING_USERS:
                        // Lists the meeting's users with the meeting creator repeated on every
                        // row. Because of the INNER JOIN, the query returns nothing when
                        // MEETING_USERS has rows but the header row is missing.
                        strSQL = "SELECT\tMU.MEETING_ID,LOGIN_NAME,USER_TYPE,MU.STATUS,COMMENTS,BOARD_ID,ATTENDED,MH.CREATED_BY   \r\n " +
                                        "FROM\tMEETING_USERS MU\r\n " +
                                        "INNER JOIN MEETING_HEADER MH ON MU.MEETING_ID = MH.MEETING_ID \r\n " +
                                        "WHERE\tMU.MEETING_ID = {0} ";                       
                        break;

                    case SQL_GET_MEETING_ATTACHMENT:
                        // Returns the attachment file ids of meeting {0} with no file details;
                        // SQL_GET_MEETING_ATTACHMENTS adds the FILE_INDEX columns.
                        strSQL = "SELECT     MEETING_ID,FILE_ID FROM MEETING_ATTACHMENTS WHERE MEETING_ID = {0}";
                        break;

                    case SQL_GET_MEETING_MINUTES_ATTACHMENT:
                        // Filters on MEETING_ID, so it returns the attachments of every minute in
                        // the meeting, not just one minute's attachments.
                        strSQL = "SELECT     MEETING_ID,MINUTES_ID,FILE_ID FROM MEETING_MINUTES_ATTACHMENTS WHERE MEETING_ID = {0}";
                        break;

                    case SQL_GET_MEETING_USERS_BASED_ON_TYPE:
                        // {1} sits outside quotes and must be the numeric user type.
                        strSQL = "SELECT     MEETING_ID, LOGIN_NAME, USER_TYPE, STATUS, COMMENTS, BOARD_ID FROM MEETING_USERS WHERE MEETING_ID = {0} AND USER_TYPE = {1}";
                        break;

                    case SQL_GET_MEETING_USERS_LIST:
                        // Same columns as value 6, but with no filter on user type.
                        strSQL = "SELECT     MEETING_ID, LOGIN_NAME, USER_TYPE, STATUS, COMMENTS, BOARD_ID FROM MEETING_USERS WHERE MEETING_ID = {0}";
                        break;

                    case SQL_GET_MEETING_MINUTES:
                        // Loads one minute item in full. The self-join MMU supplies the
                        // description of the minute it refers to, and MG supplies the agenda text.
                        // The first OUTER APPLY picks the later minute with the highest MINUTES_ID
                        // that refers back to this one and returns its meeting id and status, so
                        // if minutes 40 and 55 both point here, 55's meeting is reported. The
                        // second OUTER APPLY makes COMPLETION_TYPE NULL whenever the minute has no
                        // actionee row.
                        strSQL = "SELECT MM.MINUTES_ID,MM.MEETING_ID,MM.TITLE,MM.DESCRIPTION,MM.REMARKS,MM.DUE_DATE,MM.PRIORITY,\r\n" +
                                "MM.STATUS,MM.COMPLETED_ON,MM.CREATED_ON,MM.CREATED_BY,MM.REF_MINUTES_ID,MMU.DESCRIPTION REF_MINUTES_DESCRIPTION,\r\n" +
										"MM.AGENDA_ID,MG.DESCRIPTION MEETING_AGENDA,MINUTES_REF.MEETING_ID LAST_REFERRED_MEETING_ID,MINUTES_REF.STATUS LAST_REFERRED_MEETING_STATUS,\r\n" +
                                "CASE WHEN MMA.MINUTES_ID IS NOT NULL THEN MM.COMPLETION_TYPE  END COMPLETION_TYPE \r\n" +                   
                                "FROM MEETING_MINUTES MM " +
                                " LEFT JOIN MEETING_MINUTES MMU ON MM.REF_MINUTES_ID =MMU.MINUTES_ID\r\n" +
										"LEFT JOIN MEETING_AGENDA MG ON MM.AGENDA_ID =MG.AGENDA_ID\r\n" +
                                "OUTER APPLY(SELECT TOP 1 MHR.MEETING_ID,MHR.STATUS FROM  MEETING_MINUTES MMR \r\n" +
										"LEFT JOIN  MEETING_HEADER MHR  ON MHR.MEETING_ID = MMR.MEETING_ID  WHERE MMR.REF_MINUTES_ID = MM.MINUTES_ID ORDER BY MMR.MINUTES_ID DESC)MINUTES_REF \r\n" +
                                "OUTER APPLY(SELECT TOP 1 MINUTES_ID FROM MEETING_MINUTES_ACTIONEE MMA WHERE MMA.MEETING_ID = MM.MEETING_ID \r\n" +
                                "AND MMA.MINUTES_ID = MM.MINUTES_ID)  MMA" +
                                " WHERE MM.MINUTES_ID = {0}";
                        break;

                    case SQL_GET_MEETING_MINUTES_ACTIONES:
                        // Actionees of minute {0} with user and origin details. The INNER JOIN
                        // drops any actionee whose login has no USER_MSTR row, while the LEFT JOIN
                        // keeps users with no origin, leaving the ORG columns NULL.
                        strSQL = " SELECT MEETING_ID,MINUTES_ID,ACTIONEE,STATUS,\r\n" +
                                "ACTION_TAKEN,ACTION_TAKEN_ON,UM.USER_NAME,UM.USERDISABLED\r\n" +
                                ",UM.EXT_MAIL_ID,UM.DESIGNATION,UM.USER_ID\r\n" +
                                ",ORG.ORIGIN_ID, ORG.ORIGIN, ORG.ORIGIN_TYPE,ORG.ORIGIN_NAME\r\n" +
                                "FROM  MEETING_MINUTES_ACTIONEE " +
                                "INNER JOIN USER_MSTR UM  ON UM.LOGIN_NAME = MEETING_MINUTES_ACTIONEE.ACTIONEE \r\n" +
                                "LEFT JOIN ORIGIN ORG ON ORG.ORIGIN_ID = UM.ORIGIN_ID\r\n" +
                                "WHERE MINUTES_ID = {0}";
                        break;

                    case SQL_GET_ALL_ACTIONS_CLOSED:
                        // CNT is 1 when at least one actionee row with OPEN status exists anywhere
                        // in the meeting that owns minute {0}, and 0 otherwise. The meeting is
                        // found through the actionee table, so a minute with no actionees gives an
                        // empty IN list and CNT 0.
                        strSQL =   "IF EXISTS (" + "SELECT 1\r\n" +
                                "FROM  MEETING_MINUTES_ACTIONEE WHERE MEETING_ID IN (SELECT MEETING_ID FROM MEETING_MINUTES_ACTIONEE WHERE MINUTES_ID = {0})\r\n" +
                                 "AND STATUS = " + (int)(CConstants.ACTION_ITEM_STATUS.OPEN) +
                                ") SELECT 1 CNT ELSE SELECT 0 CNT";
                        break;

                    case SQL_GET_ALL_ACTIONS_CLOSED_FOR_ACTIONEE:
                        // Same test as value 10, narrowed to minute {0} alone: 1 when any of its
                        // actionee rows is still OPEN.
                        strSQL = "IF EXISTS (" +
                                "SELECT 1\r\n" +
                                "FROM  MEETING_MINUTES_ACTIONEE WHERE MINUTES_ID = {0}\r\n" +
                                 "AND STATUS = " + (int)(CConstants.ACTION_ITEM_STATUS.OPEN) +
                                ") SELECT 1 CNT ELSE SELECT 0 CNT";
                        break;

                    case SQL_GET_MEETING_MINUTES_FROM_ACTIONEE:                       
                            // Returns the minute's meeting and status, or no row if minute {0}
                            // does not exist.
                            strSQL =    "SELECT MEETING_ID,MINUTES_ID,STATUS FROM MEETING_MINUTES WHERE MINUTES_ID = {0}";                                              
                        break;

                    case SQL_GET_MEETING_MINUTES_USER_LIST:
                        // Lists every user tied to a minute in meeting {0}, with the ACTIONEE
                        // column set to 1 for actionees and 0 for notified users. UNION ALL keeps
                        // duplicates, so a user in both tables for the same minute appears twice.
                        strSQL = "SELECT      MINUTES_ID,ACTIONEE LOGIN_NAME,1 ACTIONEE FROM MEETING_MINUTES_ACTIONEE WHERE MEETING_ID = {0}\r\n" +
                                "UNION ALL\r\n" +
                                "SELECT       MINUTES_ID,LOGIN_NAME, 0 ACTIONEE FROM MEETING_MINUTES_NON_INVITEE WHERE MEETING_ID = {0}";
                        break;

                    case SQL_GET_MEETING_USERS_BASED_ON_STATUS:
                        // Despite the name, this returns the minute items of meeting {0}, not
                        // users.
                        strSQL = "SELECT MEETING_ID,MINUTES_ID,TITLE,DESCRIPTION,REMARKS,DUE_DATE,PRIORITY,STATUS,COMPLETED_ON,\r\n" +
                                  "CREATED_ON,CREATED_BY FROM MEETING_MINUTES WHERE MEETING_ID = {0}";
                        break;

                    case SQL_GET_MEETING_MINUTES_BASED_ON_ROLE:
                        // Returns the minutes of meeting {0} visible to login {1}. A user listed
                        // in MEETING_USERS sees every minute of the meeting through the LEFT JOIN
                        // branch; anyone else sees only minutes where they are an actionee or
                        // notified. UNION removes duplicates, so each minute appears once. ISNULL
                        // turns a meeting with no minutes into id 0, which the outer join then
                        // matches only if a minute has id 0. STATUS_DISPLAY maps 0 to 6 to labels,
                        // and any other status gives NULL.
                        strSQL = "SELECT MEETING_ID,MD.MINUTES_ID,TITLE,DESCRIPTION,REMARKS,DUE_DATE,PRIORITY,STATUS,\r\n" +
                                 "COMPLETED_ON,CREATED_ON,CREATED_BY,CASE \r\n" +
                                 "WHEN STATUS = 0 THEN 'Created' \r\n" +
                                 "WHEN STATUS = 1 THEN 'Closed' \r\n" +
                                 "WHEN STATUS = 2 THEN 'Completed' \r\n" +
                                 "WHEN STATUS = 3 THEN 'Reopen' \r\n" +
                                 "WHEN STATUS = 4 THEN 'Approved' \r\n" +
                                 "WHEN STATUS = 5 THEN 'Rejected'  \r\n" +
                                 "WHEN STATUS = 6 THEN 'Cancelled' END STATUS_DISPLAY FROM MEETING_MINUTES MD\r\n" +
                                 "INNER JOIN(\r\n" +
                                 "SELECT ISNULL(MD.MINUTES_ID,0)MINUTES_ID FROM MEETING_USERS MU \r\n" +
                                 "LEFT JOIN MEETING_MINUTES MD ON MD.MEETING_ID = MU.MEETING_ID\r\n" +
                                 "WHERE LOGIN_NAME = '{1}' AND MU.MEETING_ID = {0}\r\n" +
                                 "UNION\r\n" +
                                 "SELECT ISNULL(MA.MINUTES_ID,0)MINUTES_ID FROM MEETING_MINUTES_ACTIONEE MA WHERE MA.ACTIONEE = '{1}' " +
                                 "AND MA.MEETING_ID = {0}\r\n" +
                                 "UNION\r\n" +
                                 "SELECT ISNULL(MA.MINUTES_ID,0)MINUTES_ID FROM MEETING_MINUTES_NON_INVITEE MA WHERE MA.LOGIN_NAME = '{1}' " +
                                 "AND MA.MEETING_ID = {0})" +
                                 "LM ON (LM.MINUTES_ID = MD.MINUTES_ID) WHERE MD.MEETING_ID = {0}";
                        break;

                    case SQL_GET_SQL_GET_MEETING_HEADER_INFO:
                        // Detailed header: five separate USER_MSTR aliases turn the creator,
                        // closer, scheduler, approver and rejecter logins into names, and each is
                        // a LEFT JOIN so an empty login leaves the name NULL. The status labels
                        // here differ from the minute labels: for example, 1 means Scheduled here
                        // but Closed for minutes. MTM_P resolves the parent meeting type's name.
                        strSQL = "SELECT MEETING_ID,MEETING_REF_NO,MH.ORDER_ID,MH.CREATED_ON,MH.CREATED_BY,UM1.USER_NAME CREATED_BY_USER,SUBJECT,ADDL_DETAILS,\r\n" +
                                 "STATUS,VENUE,START_TIME,END_TIME,CLOSED_ON,CLOSED_BY,UM2.USER_NAME CLOSED_BY_USER,SCHEDULED_BY,UM3.USER_NAME SCHEDULED_BY_USER,SCHEDULED_ON,APROVED_BY,UM4.USER_NAME APROVED_BY_USER,\r\n" +
                                 "APROVED_ON,REJECTED_BY,UM5.USER_NAME REJECTED_BY_USER,REJECTED_ON,CLOSE_ON_ALL_ITEM_CLOSE,OM.ORDER_NO,OM.ORDER_DESCRIPTION,\r\n" +
                                 "CASE \r\n" +
                                 "WHEN STATUS = 0 THEN 'Created' \r\n" +
                                 "WHEN STATUS = 1 THEN 'Scheduled' \r\n" +
                                 "WHEN STATUS = 2 THEN 'Rejected' \r\n" +
                                 "WHEN STATUS = 3 THEN 'Approved' \r\n" +
                                 "WHEN STATUS = 4 THEN 'Follow Up' \r\n" +
                                 "WHEN STATUS = 5 THEN 'Closed'\r\n" +
                                 "WHEN STATUS = 6 THEN 'Cancelled'  \r\n" +
                                 "END STATUS_DISPLAY,MH.MEETING_ACCESS_TYPE, MTM.MEETING_TYPE_ID,MTM.MEETING_TYPE_NAME,MTM.MEETING_TYPE_PARENT_ID,MTM_P.MEETING_TYPE_NAME MEETING_TYPE_PARENT_NAME\r\n" +
                                 "FROM MEETING_HEADER MH \r\n" +
                                 "LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = MH.ORDER_ID\r\n" +
                                 "LEFT JOIN USER_MSTR UM1 ON UM1.LOGIN_NAME = MH.CREATED_BY \r\n" +
                                 "LEFT JOIN USER_MSTR UM2 ON UM2.LOGIN_NAME = MH.CLOSED_BY \r\n" +
                                 "LEFT JOIN USER_MSTR UM3 ON UM3.LOGIN_NAME = MH.SCHEDULED_BY\r\n" +
                                 "LEFT JOIN USER_MSTR UM4 ON UM4.LOGIN_NAME = MH.APROVED_BY\r\n" +
                                 "LEFT JOIN USER_MSTR UM5 ON UM5.LOGIN_NAME = MH.REJECTED_BY\r\n" +
                                 "LEFT JOIN MEETING_TYPE_MASTER MTM ON MTM.MEETING_TYPE_ID = MH.MEETING_TYPE_ID\r\n" +
                                 "LEFT JOIN MEETING_TYPE_MASTER MTM_P ON MTM_P.MEETING_TYPE_ID = MTM.MEETING_TYPE_PARENT_ID\r\n" +
                                 "WHERE MH.MEETING_ID = {0}";
                        break;

                    case SQL_GET_MEETING_DELIVERABLES:
                        // Each deliverable joins to DOC_INFO or WBS_DETAILS depending on its
                        // OBJECT_TYPE. The other join finds nothing, so DOC_NO is NULL for tasks
                        // and TASK_NAME is NULL for documents.
                        strSQL = "SELECT MEETING_ID,OBJECT_ID,OBJECT_TYPE,OBJECT_REV_NO,DI.DOC_NO,WD.TASK_NAME FROM MEETING_DELIVERABLES MD\r\n" +
                                 "LEFT JOIN DOC_INFO DI ON MD.OBJECT_ID = DI.IDOC_ID AND MD.OBJECT_TYPE = " + (int)(CConstants.COMPANY_OBJECT_TYPE.OBJ_DOCUMENT) + "\r\n" +
                                 "LEFT JOIN WBS_DETAILS WD ON MD.OBJECT_ID = WD.TASK_ID AND MD.OBJECT_TYPE = " + (int)(CConstants.COMPANY_OBJECT_TYPE.OBJ_WBS)+ "\r\n" +
                                 "WHERE MD.MEETING_ID = {0}";
                        break;

                    case SQL_GET_MEETING_ATTACHMENTS:
                        // The INNER JOIN drops any attachment row whose FILE_ID has no FILE_INDEX
                        // entry.
                        strSQL = "SELECT MA.MEETING_ID,MA.FILE_ID,FI.ORIGINAL_F_NAME,FI.FILE_TYPE,MA.REMARKS  FROM MEETING_ATTACHMENTS MA  \r\n" +
                                 "INNER JOIN FILE_INDEX FI ON FI.FILE_ID = MA.FILE_ID \r\n" +
                                 "WHERE MA.MEETING_ID = {0}";
                        break;

                    case SQL_GET_MEETING_USERS_LIST_WITH_DETAILS:
                        // Participants with labels: user types 0 to 3 and statuses 0 to 3 map to
                        // text, and any other value gives NULL. INVITED_ON is the row's own
                        // CREATED_ON when the user added themselves. Otherwise it is whichever is
                        // later of the schedule time and the row time; for example, a row added on
                        // day 1 to a meeting scheduled on day 3 reports day 3. The INNER JOIN to
                        // USER_MSTR drops participants with no user record.
                        strSQL = "SELECT MU.MEETING_ID,MU.LOGIN_NAME,MU.USER_TYPE,MU.STATUS,MU.BOARD_ID,\r\n" +
                                    "UM.USER_NAME, CASE WHEN USER_TYPE = 0 THEN 'Organizer' WHEN  USER_TYPE = 1 THEN 'Invitee'  WHEN  USER_TYPE = 2 THEN 'Approver' \r\n" +
                                    "WHEN  USER_TYPE = 3 THEN 'Chairperson' END USER_TYPE_NAME,\r\n" +
                                    "CASE WHEN MU.STATUS = 0 THEN 'None' WHEN  MU.STATUS = 1 THEN 'Accept'  WHEN  MU.STATUS = 2 THEN 'Decline' \r\n" +
                                    "WHEN  MU.STATUS = 3 THEN 'Close' END STATUS_DESC,ATTENDED,OUTLOOK_CALENDAR_ID ,REMARKS \r\n" +
                                    ",UM.EXT_MAIL_ID,UM.DESIGNATION,UM.USER_ID\r\n" +
                                    ",ORG.ORIGIN_ID, ORG.ORIGIN, ORG.ORIGIN_TYPE,ORG.ORIGIN_NAME\r\n" +
                                    ",MU.CREATED_BY ,DBO.fnGetUserName(MU.CREATED_BY) CREATED_BY_USER,MU.CREATED_ON\r\n" +
                                    ",CASE WHEN  MU.CREATED_BY=MU.LOGIN_NAME  THEN  MU.CREATED_ON\r\n" +
										"WHEN  MH.SCHEDULED_ON > MU.CREATED_ON  THEN  MH.SCHEDULED_ON ELSE MU.CREATED_ON END  " +
										"INVITED_ON  \r\n" +
                                    ",MU.ACKNOWLEDGE_ON\r\n" +
                                    "FROM MEETING_USERS MU\r\n" +
                                    "INNER JOIN USER_MSTR UM ON MU.LOGIN_NAME = UM.LOGIN_NAME\r\n" +
                                    "LEFT JOIN ORIGIN ORG ON ORG.ORIGIN_ID = UM.ORIGIN_ID\r\n" +
									" LEFT JOIN MEETING_HEADER MH ON MH.MEETING_ID=MU.MEETING_ID\r\n" +
                                    "WHERE MU.MEETING_ID = {0}";
                        break;

                    case SQL_GET_MEETING_MINUTES_ACTIONEERS:
                        // Actionees across all minutes of meeting {0}; statuses 0 to 2 are
                        // labelled Open, Completed and Terminated. Unlike value 9, the LEFT JOIN
                        // keeps actionees whose login has no USER_MSTR row, with the user columns
                        // NULL.
                        strSQL = "SELECT MA.MEETING_ID,MA.MINUTES_ID,MA.ACTIONEE,MA.STATUS,MA.ACTION_TAKEN,MA.ACTION_TAKEN_ON,\r\n" +
                                 "CASE WHEN STATUS = 0 THEN 'Open' WHEN  STATUS = 1 THEN 'Completed'  WHEN  STATUS = 2 THEN 'Terminated' \r\n" +
                                 "END STATUS_DESC,UM.USER_NAME,UM.USERDISABLED \r\n" +
                                 ",UM.EXT_MAIL_ID,UM.DESIGNATION,UM.USER_ID\r\n" +
                                 ",ORG.ORIGIN_ID, ORG.ORIGIN, ORG.ORIGIN_TYPE,ORG.ORIGIN_NAME\r\n" +
                                 "FROM MEETING_MINUTES_ACTIONEE MA \r\n" +
                                 "LEFT JOIN USER_MSTR UM ON UM.LOGIN_NAME = MA.ACTIONEE \r\n" +
                                 "LEFT JOIN ORIGIN ORG ON ORG.ORIGIN_ID = UM.ORIGIN_ID\r\n" +
                                 "WHERE MA.MEETING_ID = {0}";
                        break;
                    case SQL_GET_MEETING_MINUTES_NON_INVITEE:
                        // Notified users across all minutes of meeting {0}; the INNER JOIN drops
                        // logins that are missing from USER_MSTR.
                        strSQL = "SELECT MEETING_ID,MINUTES_ID,MNI.LOGIN_NAME,UM.USER_NAME,UM.USERDISABLED \r\n" +
                                 ",UM.EXT_MAIL_ID,UM.DESIGNATION,UM.USER_ID\r\n" +
                                 ",ORG.ORIGIN_ID, ORG.ORIGIN, ORG.ORIGIN_TYPE,ORG.ORIGIN_NAME \r\n" +
                                 "FROM MEETING_MINUTES_NON_INVITEE MNI \r\n" +
                                 "INNER JOIN USER_MSTR UM ON MNI.LOGIN_NAME = UM.LOGIN_NAME \r\n" +
                                 "LEFT JOIN ORIGIN ORG ON ORG.ORIGIN_ID = UM.ORIGIN_ID\r\n" +
                                 "WHERE MNI.MEETING_ID = {0}";
                        break;
                    // Values 22, 38 and 94 share one body. They differ only in the filter (meeting
                    // or minute) and in whether an outer ATT wrapper orders the rows, so a column
                    // change must be made in all three.
                    case SQL_GET_MEETING_MINUTES_ATTACHMENTS:
                        // The DI derived table unions current documents, revisions and versions.
                        // Version rows take their user and revision values and their description
                        // from the matching current or revision row on IDOC_ID and INT_REV_NO. A
                        // document attachment matches on id, internal revision and version. The
                        // second branch returns plain-file attachments with IDOC_ID set to -1 and
                        // OBJECT_ID reported as FILE_ID. Both branches must keep the same column
                        // order for UNION ALL, and both keep only MINUTES and DISCUSSION
                        // attachment types. The creator is looked up by USER_ID, not by login.
                        strSQL = "\r\n" +
                        "SELECT IDOC_ID,DI.INT_REV_NO,DI.VERSION_NO,USER_REV_NO_VALUE,REV_NO_VALUE,DI.FILE_ID,UM.USER_NAME CREATED_BY_USER_NAME ,MA.CREATED_BY  CREATED_BY_USER_ID\r\n" +
                        ",MA.ATTACHMENT_DESCRIPTION,MA.ATTACHMENT_TYPE,MA.OBJECT_TYPE,MA.CREATED_ON,MA.MEETING_ID,MA.MINUTES_ID ,DI.DOC_NO,DI.DOC_DESCRIPTION,DI.ORIGINAL_F_NAME,FILE_TYPE\r\n" +
                        ",UM.LOGIN_NAME CREATED_BY_LOGIN_NAME\r\n" +
                        "FROM (\r\n" +
                            "SELECT\tDI.IDOC_ID,DI.INT_REV_NO,DI.VERSION_NO,DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE,DI.FILE_ID,DI.DOC_NO,DI.DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE\r\n" +
                            "FROM\tDOC_INFO DI \r\n" +
                            "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=DI.FILE_ID\r\n" +
                            "UNION ALL\r\n" +
                            "SELECT\tDIR.IDOC_ID,DIR.INT_REV_NO,DIR.VERSION_NO,DIR.USER_REV_NO_VALUE,DIR.REV_NO_VALUE,DIR.FILE_ID ,DIR.DOC_NO,DIR.DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE\r\n" +
                            "FROM\tDOC_INFO_REV DIR\r\n" +
                            "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=DIR.FILE_ID\r\n" +
                            "UNION ALL\r\n" +
                            "SELECT\tDIV.IDOC_ID,DIV.INT_REV_NO,DIV.VERSION_NO,D.USER_REV_NO_VALUE,D.REV_NO_VALUE,DIV.FILE_ID ,DIV.DOC_NO,D.DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE\r\n" +
                            "FROM\tDOC_INFO_VER DIV\r\n" +
                            "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=DIV.FILE_ID\r\n" +
                            "INNER JOIN\r\n" +
                            "(\r\n" +
                                "SELECT\tDI.IDOC_ID,DI.INT_REV_NO,DI.VERSION_NO,DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE,DI.DOC_NO,DI.DOC_DESCRIPTION\t\r\n" +
                                "FROM\tDOC_INFO DI \r\n" +
                                "UNION ALL\r\n" +
                                "SELECT\tDIR.IDOC_ID,DIR.INT_REV_NO,DIR.VERSION_NO,DIR.USER_REV_NO_VALUE,DIR.REV_NO_VALUE,DIR.DOC_NO,DIR.DOC_DESCRIPTION\r\n" +
                                "FROM\tDOC_INFO_REV DIR\r\n" +
                            ")\tD ON D.IDOC_ID = DIV.IDOC_ID AND D.INT_REV_NO = DIV.INT_REV_NO\r\n" +
                        ")DI\r\n" +
                        "INNER JOIN MEETING_MINUTES_ATTACHMENTS MA ON MA.OBJECT_ID=DI.IDOC_ID AND MA.OBJECT_TYPE= " + (int)(CConstants.COMPANY_OBJECT_TYPE.OBJ_DOCUMENT) + "\r\n" +
                        "AND DI.INT_REV_NO=MA.INT_REV_NO AND DI.VERSION_NO=MA.VERSION_NO \r\n" +
                        "LEFT JOIN USER_MSTR  UM ON UM.USER_ID=MA.CREATED_BY                            \r\n" +
                        "WHERE MA.ATTACHMENT_TYPE IN(" + (int)(CConstants.ATTACHMENT_TYPE.MINUTES) + "," + (int)(CConstants.ATTACHMENT_TYPE.DISCUSSION) + ")\r\n" +
                        "AND MA.MEETING_ID={0}\r\n" +
                        "UNION ALL\r\n" +
                        "SELECT -1 IDOC_ID,MA.INT_REV_NO,MA.VERSION_NO,''  USER_REV_NO_VALUE,'' REV_NO_VALUE,MA.OBJECT_ID FILE_ID,UM.USER_NAME CREATED_BY_USER_NAME,MA.CREATED_BY  CREATED_BY_USER_ID\r\n" +
                        ",MA.ATTACHMENT_DESCRIPTION,MA.ATTACHMENT_TYPE,MA.OBJECT_TYPE,MA.CREATED_ON,MA.MEETING_ID,MA.MINUTES_ID,NULL DOC_NO,NULL DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE,UM.LOGIN_NAME CREATED_BY_LOGIN_NAME\r\n" +
                        "FROM MEETING_MINUTES_ATTACHMENTS MA\r\n" +
                        "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=MA.OBJECT_ID AND MA.OBJECT_TYPE = "+(int)(CConstants.COMPANY_OBJECT_TYPE.OBJ_FILE)+ " \r\n" +
                        "LEFT JOIN USER_MSTR  UM ON UM.USER_ID=MA.CREATED_BY                            \r\n" +
                        "WHERE MA.ATTACHMENT_TYPE IN(" + (int)(CConstants.ATTACHMENT_TYPE.MINUTES) + "," + (int)(CConstants.ATTACHMENT_TYPE.DISCUSSION) + ") AND MA.MEETING_ID={0} ";
                        break;

                    case SQL_GET_MINUTES_INFO:
                        // Combines header and minute fields for minute {0}; the INNER JOIN returns
                        // nothing if the minute's meeting header is missing.
                        strSQL = "SELECT MH.STATUS,MH.MEETING_ID,MH.CLOSE_ON_ALL_ITEM_CLOSE,MD.STATUS MINUTES_STATUS,MD.REMARKS,MH.MEETING_ACCESS_TYPE,\r\n" +
                                    "MD.DUE_DATE,MD.DESCRIPTION, MH.START_TIME,MD.COMPLETION_TYPE   \r\n" +
                                    "FROM MEETING_HEADER MH\r\n"+
                                    "INNER JOIN MEETING_MINUTES MD ON MH.MEETING_ID = MD.MEETING_ID \r\n" +
                                    "WHERE MD.MINUTES_ID = {0}";
                        break;
                    case SQL_GET_MEETING_MINUTES_ACTIONEE_INFO:
                        // {0} must be a ready-made list of quoted logins for IN. The query returns
                        // one row with CNT 1 and the status for each matching actionee, and an
                        // empty result when none match.
                        strSQL = "SELECT 1 AS CNT,STATUS FROM MEETING_MINUTES_ACTIONEE WHERE ACTIONEE IN({0}) AND MINUTES_ID = {1}";
                        break;

                    case SQL_GET_MEETING_MINUTES_NON_INVITEE_INFO:
                        // {0} is a list of quoted logins; any returned row means at least one of
                        // them is notified on minute {1}.
                        strSQL = "SELECT 1 FROM MEETING_MINUTES_NON_INVITEE WHERE LOGIN_NAME IN ({0}) AND MINUTES_ID = {1}";
                        break;
                    case SQL_GET_MEETING_OWNER_INFO:
                        // Unlike most login markers, {1} is not wrapped in quotes here, so the
                        // caller must supply the quotes. The query returns a row for each
                        // organiser or chairperson role that login holds in the minute's meeting.
                        strSQL = "SELECT 1 USER_COUT FROM MEETING_USERS MU INNER JOIN MEETING_HEADER MH ON MU.MEETING_ID = MH.MEETING_ID\r\n" +
                                    "INNER JOIN MEETING_MINUTES MD ON MD.MEETING_ID = MH.MEETING_ID WHERE MD.MINUTES_ID = {0} AND\r\n" +
                                    "MU.LOGIN_NAME = {1} AND MU.USER_TYPE IN(" + (int)(CConstants.CONFERANCE_USER_TYPE.ORGANISER) + "," + (int)(CConstants.CONFERANCE_USER_TYPE.CHAIRPERSON) + ")";
                        break;
                    case SQL_GET_MINUTES_HEADER_STATUS:
                        // Returns the header status, id and close-on-all flag of the meeting that
                        // owns minute {0}.
                        strSQL = "SELECT MH.STATUS,MH.MEETING_ID,MH.CLOSE_ON_ALL_ITEM_CLOSE FROM MEETING_HEADER MH INNER JOIN MEETING_MINUTES MD\r\n" +
                                    "ON MD.MEETING_ID = MH.MEETING_ID WHERE MD.MINUTES_ID = {0}";
                        break;
                    case SQL_GET_MINUTES_ACTIONEE_INFO:
                        // Returns at most the rows for one actionee on one minute; {1} is placed
                        // inside quotes.
                        strSQL = "SELECT MEETING_ID,MINUTES_ID,STATUS FROM MEETING_MINUTES_ACTIONEE " +
                                "WHERE MINUTES_ID = {0} " +
                                "AND ACTIONEE = '{1}'";
                        break;
                    case SQL_GET_MINUTES_ITEM_STATUS:
                        // Returns every minute, minute {0} included, of the meeting that owns
                        // minute {0}.
                        strSQL = "SELECT MEETING_ID,MINUTES_ID,STATUS\r\n" +
                                    "FROM  MEETING_MINUTES MD WHERE MD.MEETING_ID IN (SELECT MEETING_ID FROM MEETING_MINUTES WHERE MINUTES_ID = {0})";
                                        break;
                    case SQL_GET_MEETING_PARTICIPANTS:
                        // Builds the full participant list: meeting users with MINUTES_ID 0, and
                        // actionees and notified users typed with the ACTIONEE and NON_INVITIES
                        // enum values. {1} must hold the operator and operand for MINUTES_ID, for
                        // example "= 12" or "IN (3,4)". UNION drops identical rows, so the same
                        // person on the same minute in both tables still appears twice, because
                        // the two rows differ in USER_TYPE.
                        strSQL = "SELECT MU.MEETING_ID,MU.LOGIN_NAME,MU.USER_TYPE,0 MINUTES_ID FROM MEETING_USERS MU WHERE MU.MEETING_ID = {0} \r\n" +
                                    "UNION \r\n" +
                                    "SELECT MMA.MEETING_ID,MMA.ACTIONEE LOGIN_NAME," + (int)(CConstants.CONFERANCE_USER_TYPE.ACTIONEE) + " USER_TYPE,MMA.MINUTES_ID FROM MEETING_MINUTES_ACTIONEE MMA WHERE MMA.MEETING_ID = {0} AND MMA.MINUTES_ID {1}\r\n" +
                                    "UNION\r\n" +
                                    "SELECT MMNI.MEETING_ID,MMNI.LOGIN_NAME," + (int)(CConstants.CONFERANCE_USER_TYPE.NON_INVITIES) + " USER_TYPE,MMNI.MINUTES_ID FROM MEETING_MINUTES_NON_INVITEE MMNI WHERE MMNI.MEETING_ID = {0} AND MMNI.MINUTES_ID {1}";
                        break;
                    case SQL_GET_MEETING_DELIVERABLE_INFO:
                        // Labels deliverables for display. Object types are written here as the
                        // literals 0 (Document) and 1 (Task) rather than taken from CConstants, so
                        // a change to those enum values would not reach this query.
                        strSQL = "SELECT CASE OBJECT_TYPE WHEN  0 THEN 'Document' WHEN 1 THEN 'Task' END [Object Type],  \r\n" +
                                 "CASE OBJECT_TYPE WHEN  0 THEN DI.DOC_NO WHEN 1 THEN WD.TASK_NAME END [Object Number]\r\n" +
                                 " FROM MEETING_DELIVERABLES MD\r\n" +
                                 "LEFT JOIN DOC_INFO DI ON MD.OBJECT_TYPE = 0 AND MD.OBJECT_ID = DI.IDOC_ID\r\n"+
                                 "LEFT JOIN WBS_DETAILS WD ON MD.OBJECT_TYPE = 1 AND MD.OBJECT_ID = WD.TASK_ID WHERE MD.MEETING_ID = {0}";
                                        break;
                    case SQL_GET_ONLY_ACTION_ITEM_FILTER:
                        // Action-item report for meeting {0}. Line breaks in the agenda text
                        // become <br>. Actionee names are joined with ", " through FOR XML PATH,
                        // and STUFF removes the first two characters, so ", A, B" becomes "A, B".
                        // DISTINCT collapses the duplicate rows that the actionee and
                        // notified-user joins create. {1} is appended to the WHERE and must start
                        // with AND or be empty. The outer query numbers the rows by creation time.
                        strSQL = "SELECT   ROW_NUMBER() OVER (ORDER BY CREATED_ON) [Sl. No], Agenda, Minutes, [Action On], [Due Date] FROM  (\r\n" +
                                 "SELECT DISTINCT REPLACE(REPLACE(MA.DESCRIPTION, CHAR(13)+CHAR(10), '<br>'), CHAR(10), '<br>') Agenda, MM.DESCRIPTION [Minutes]\r\n" +
                                 ",(STUFF((SELECT ', '+ UM.USER_NAME AS NVARCHAR FROM MEETING_MINUTES_ACTIONEE MMA\r\n" +
                                "INNER JOIN USER_MSTR UM ON MMA.ACTIONEE = UM.LOGIN_NAME AND MMA.MINUTES_ID = MM.MINUTES_ID\r\n" +
                                 "WHERE MMA.MEETING_ID = {0}\r\n" +
                                 "FOR XML PATH(''), type).value('.', 'nvarchar(max)'), 1, 2, ''))[Action On], MM.CREATED_ON,\r\n" +
                                  "DBO.FORMATDATE(MM.DUE_DATE,'WT') [Due Date]\r\n" +
                                     "FROM  MEETING_MINUTES MM   \r\n" +
                                     "left JOIN MEETING_MINUTES_ACTIONEE MMA ON MMA.MINUTES_ID = MM.MINUTES_ID\r\n" +
                                     "left join MEETING_MINUTES_NON_INVITEE MMNI ON MMNI.MINUTES_ID= MM.MINUTES_ID \r\n" +
                                     "LEFT JOIN MEETING_AGENDA MA ON MA.AGENDA_ID=MM.AGENDA_ID\r\n" +
                                     "WHERE MM.MEETING_ID = {0} {1} \r\n"+
                                     ")A";
                        break;
                    case SQL_GET_ALL_PARTICIPANTS:
                        // Same shape as value 30 with an extra INVITATION_ACCEPTED column. Here
                        // USER_TYPE is the literal 4 or 5 instead of the enum, and the OPEN action
                        // status fills that column for users who are not meeting participants. {1}
                        // again supplies the MINUTES_ID comparison.
                        strSQL = "SELECT MU.MEETING_ID,MU.LOGIN_NAME,MU.USER_TYPE,0 MINUTES_ID, STATUS INVITATION_ACCEPTED FROM MEETING_USERS MU WHERE MU.MEETING_ID = {0} \r\n" +
                                    "UNION \r\n" +
                                    "SELECT MMA.MEETING_ID,MMA.ACTIONEE LOGIN_NAME,4 USER_TYPE,MMA.MINUTES_ID, " + (int)(CConstants.ACTION_ITEM_STATUS.OPEN) + " INVITATION_ACCEPTED FROM MEETING_MINUTES_ACTIONEE MMA WHERE MMA.MEETING_ID = {0} AND MMA.MINUTES_ID {1}\r\n" +
                                    "UNION\r\n" +
                                    "SELECT MMNI.MEETING_ID,MMNI.LOGIN_NAME,5 USER_TYPE,MMNI.MINUTES_ID, " + (int)(CConstants.ACTION_ITEM_STATUS.OPEN) + " INVITATION_ACCEPTED FROM MEETING_MINUTES_NON_INVITEE MMNI WHERE MMNI.MEETING_ID = {0} AND MMNI.MINUTES_ID {1}";
                        break;

                    case SQL_GET_MEETING_MINUTES_ACTIONERS_SINGLE_USER:
                        // Fragment with an unqualified ACTIONEE column, so it fits only a query
                        // where that name is unambiguous.
                        strSQL = " AND ACTIONEE = '{0}'";
                        break;

                    case SQL_GET_MEETING_MINUTES_NON_INVITEE_SINGLE_USER:
                        // Fragment using the MMNI alias, which values 30, 32 and 33 define.
                        strSQL = " AND MMNI.LOGIN_NAME = '{0}'";
                        break;

                    case SQL_GET_MEETING_USER_COMMENTS:
                        // A login that holds several roles in the meeting returns one row per
                        // role.
                        strSQL = "SELECT COMMENTS,USER_TYPE FROM MEETING_USERS " +
                                   " WHERE MEETING_ID = {0} " +
                                   "AND LOGIN_NAME = '{1}'";
                        break;
                    case SQL_GET_MEETING_MINUTES_NON_INVITEE_INFO_COMPLETED:
                        // Notified users of one minute with user and origin details; the INNER
                        // JOIN drops logins missing from USER_MSTR.
                        strSQL = "SELECT MINUTES_ID,MMNI.LOGIN_NAME,UM.USER_NAME,UM.USERDISABLED\r\n "+
                                     ",UM.EXT_MAIL_ID,UM.DESIGNATION,UM.USER_ID\r\n " +
                                     ",ORG.ORIGIN_ID, ORG.ORIGIN, ORG.ORIGIN_TYPE,ORG.ORIGIN_NAME \r\n " +
                                    "FROM MEETING_MINUTES_NON_INVITEE MMNI\r\n" +
                                    "INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = MMNI.LOGIN_NAME \r\n" +
                                    "LEFT JOIN ORIGIN ORG ON ORG.ORIGIN_ID = UM.ORIGIN_ID\r\n" +
                                    "WHERE MMNI.MINUTES_ID = {0}";
                        break;
                    case SQL_GET_MEETING_MINUTES_ATTACHMENTS_COMPLETED:
                        // Same attachment union as value 22, filtered by MINUTES_ID. The whole
                        // union is wrapped in ATT so that one ORDER BY can sort both branches
                        // newest first by CREATED_ON.
                        strSQL = " \r\n" +
                        "SELECT IDOC_ID,INT_REV_NO,VERSION_NO,USER_REV_NO_VALUE,REV_NO_VALUE,FILE_ID,CREATED_BY_USER_NAME , CREATED_BY_USER_ID\r\n" +
                        ",ATTACHMENT_DESCRIPTION,ATTACHMENT_TYPE,OBJECT_TYPE,CREATED_ON,MEETING_ID,MINUTES_ID ,DOC_NO,DOC_DESCRIPTION,ORIGINAL_F_NAME,FILE_TYPE \r\n" +
                        ",CREATED_BY_LOGIN_NAME\r\n" +
                        "FROM (" +
                        "SELECT IDOC_ID,DI.INT_REV_NO,DI.VERSION_NO,USER_REV_NO_VALUE,REV_NO_VALUE,DI.FILE_ID,UM.USER_NAME CREATED_BY_USER_NAME ,MA.CREATED_BY  CREATED_BY_USER_ID\r\n" +
                        ",MA.ATTACHMENT_DESCRIPTION,MA.ATTACHMENT_TYPE,MA.OBJECT_TYPE,MA.CREATED_ON,MA.MEETING_ID,MA.MINUTES_ID ,DI.DOC_NO,DI.DOC_DESCRIPTION,DI.ORIGINAL_F_NAME,FILE_TYPE\r\n" +
                        ",UM.LOGIN_NAME CREATED_BY_LOGIN_NAME\r\n" +
                        "FROM (\r\n" +
                            "SELECT\tDI.IDOC_ID,DI.INT_REV_NO,DI.VERSION_NO,DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE,DI.FILE_ID,DI.DOC_NO,DI.DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE\r\n" +
                            "FROM\tDOC_INFO DI \r\n" +
                            "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=DI.FILE_ID\r\n" +
                            "UNION ALL\r\n" +
                            "SELECT\tDIR.IDOC_ID,DIR.INT_REV_NO,DIR.VERSION_NO,DIR.USER_REV_NO_VALUE,DIR.REV_NO_VALUE,DIR.FILE_ID ,DIR.DOC_NO,DIR.DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE\r\n" +
                            "FROM\tDOC_INFO_REV DIR\r\n" +
                            "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=DIR.FILE_ID\r\n" +
                            "UNION ALL\r\n" +
                            "SELECT\tDIV.IDOC_ID,DIV.INT_REV_NO,DIV.VERSION_NO,D.USER_REV_NO_VALUE,D.REV_NO_VALUE,DIV.FILE_ID ,DIV.DOC_NO,D.DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE\r\n" +
                            "FROM\tDOC_INFO_VER DIV\r\n" +
                            "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=DIV.FILE_ID\r\n" +
                            "INNER JOIN\r\n" +
                            "(\r\n" +
                                "SELECT\tDI.IDOC_ID,DI.INT_REV_NO,DI.VERSION_NO,DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE,DI.DOC_NO,DI.DOC_DESCRIPTION\t\r\n" +
                                "FROM\tDOC_INFO DI \r\n" +
                                "UNION ALL\r\n" +
                                "SELECT\tDIR.IDOC_ID,DIR.INT_REV_NO,DIR.VERSION_NO,DIR.USER_REV_NO_VALUE,DIR.REV_NO_VALUE,DIR.DOC_NO,DIR.DOC_DESCRIPTION\r\n" +
                                "FROM\tDOC_INFO_REV DIR\r\n" +
                            ")\tD ON D.IDOC_ID = DIV.IDOC_ID AND D.INT_REV_NO = DIV.INT_REV_NO\r\n" +
                        ")DI\r\n" +
                        "INNER JOIN MEETING_MINUTES_ATTACHMENTS MA ON MA.OBJECT_ID=DI.IDOC_ID AND MA.OBJECT_TYPE= " + (int)(CConstants.COMPANY_OBJECT_TYPE.OBJ_DOCUMENT) + "\r\n" +
                        "AND DI.INT_REV_NO=MA.INT_REV_NO AND DI.VERSION_NO=MA.VERSION_NO \r\n" +
                        "LEFT JOIN USER_MSTR  UM ON UM.USER_ID=MA.CREATED_BY                            \r\n" +
                        "WHERE MA.ATTACHMENT_TYPE IN(" + (int)(CConstants.ATTACHMENT_TYPE.MINUTES) + "," + (int)(CConstants.ATTACHMENT_TYPE.DISCUSSION) + ")\r\n" +
                        "AND MA.MINUTES_ID={0}\r\n" +
                        "UNION ALL\r\n" +
                        "SELECT -1 IDOC_ID,MA.INT_REV_NO,MA.VERSION_NO,''  USER_REV_NO_VALUE,'' REV_NO_VALUE,MA.OBJECT_ID FILE_ID,UM.USER_NAME CREATED_BY_USER_NAME,MA.CREATED_BY  CREATED_BY_USER_ID\r\n" +
                        ",MA.ATTACHMENT_DESCRIPTION,MA.ATTACHMENT_TYPE,MA.OBJECT_TYPE,MA.CREATED_ON,MA.MEETING_ID,MA.MINUTES_ID,NULL DOC_NO,NULL DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE,UM.LOGIN_NAME CREATED_BY_LOGIN_NAME\r\n" +
                        "FROM MEETING_MINUTES_ATTACHMENTS MA\r\n" +
                        "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=MA.OBJECT_ID AND MA.OBJECT_TYPE = " + (int)(CConstants.COMPANY_OBJECT_TYPE.OBJ_FILE) + "\r\n" +
                        "LEFT JOIN USER_MSTR  UM ON UM.USER_ID=MA.CREATED_BY                            \r\n" +
                        "WHERE MA.ATTACHMENT_TYPE IN(" + (int)(CConstants.ATTACHMENT_TYPE.MINUTES) + "," + (int)(CConstants.ATTACHMENT_TYPE.DISCUSSION) + ") " +
                        "AND MA.MINUTES_ID={0} )ATT ORDER BY CREATED_ON DESC";
                        break;
                    case SQL_GET_MEETING_MINUTES_ACTIONES_ORDERED:
                        // Same rows as value 9, sorted by user name.
                        strSQL = " SELECT MEETING_ID,MINUTES_ID,ACTIONEE,STATUS,\r\n" +
                                "ACTION_TAKEN,ACTION_TAKEN_ON,UM.USER_NAME,UM.USERDISABLED\r\n" +
                                ",UM.EXT_MAIL_ID,UM.DESIGNATION,UM.USER_ID\r\n" +
                                ",ORG.ORIGIN_ID, ORG.ORIGIN, ORG.ORIGIN_TYPE,ORG.ORIGIN_NAME\r\n" +
                                "FROM  MEETING_MINUTES_ACTIONEE " +
                                "INNER JOIN USER_MSTR UM  ON UM.LOGIN_NAME = MEETING_MINUTES_ACTIONEE.ACTIONEE \r\n" +
                                "LEFT JOIN ORIGIN ORG ON ORG.ORIGIN_ID = UM.ORIGIN_ID\r\n" +
                                "WHERE MINUTES_ID = {0} ORDER BY UM.USER_NAME ASC";
                        break;
                    case SQL_GET_MEETING_MINUTES_ATTACHMENTS_ORDERED:
                        // Same attachment union as value 22, filtered by meeting and wrapped in
                        // ATT to sort newest first.
                        strSQL = "SELECT IDOC_ID,INT_REV_NO,VERSION_NO,USER_REV_NO_VALUE,REV_NO_VALUE,FILE_ID,DOC_NO,CREATED_BY_USER_NAME ,CREATED_BY_USER_ID\r\n" +
                        ",ATTACHMENT_DESCRIPTION,ATTACHMENT_TYPE,OBJECT_TYPE,CREATED_ON,MEETING_ID,MINUTES_ID,DOC_DESCRIPTION,ORIGINAL_F_NAME,FILE_TYPE\r\n" +
                        ",CREATED_BY_LOGIN_NAME\r\n" +
                        "FROM (\r\n" +
                        "SELECT IDOC_ID,DI.INT_REV_NO,DI.VERSION_NO,USER_REV_NO_VALUE,REV_NO_VALUE,DI.FILE_ID,UM.USER_NAME CREATED_BY_USER_NAME ,MA.CREATED_BY  CREATED_BY_USER_ID\r\n" +
                        ",MA.ATTACHMENT_DESCRIPTION,MA.ATTACHMENT_TYPE,MA.OBJECT_TYPE,MA.CREATED_ON,MA.MEETING_ID,MA.MINUTES_ID ,DI.DOC_NO,DI.DOC_DESCRIPTION,DI.ORIGINAL_F_NAME,FILE_TYPE\r\n" +
                        ",UM.LOGIN_NAME CREATED_BY_LOGIN_NAME\r\n" +
                        "FROM (\r\n" +
                            "SELECT\tDI.IDOC_ID,DI.INT_REV_NO,DI.VERSION_NO,DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE,DI.FILE_ID,DI.DOC_NO,DI.DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE\r\n" +
                            "FROM\tDOC_INFO DI \r\n" +
                            "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=DI.FILE_ID\r\n" +
                            "UNION ALL\r\n" +
                            "SELECT\tDIR.IDOC_ID,DIR.INT_REV_NO,DIR.VERSION_NO,DIR.USER_REV_NO_VALUE,DIR.REV_NO_VALUE,DIR.FILE_ID ,DIR.DOC_NO,DIR.DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE\r\n" +
                            "FROM\tDOC_INFO_REV DIR\r\n" +
                            "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=DIR.FILE_ID\r\n" +
                            "UNION ALL\r\n" +
                            "SELECT\tDIV.IDOC_ID,DIV.INT_REV_NO,DIV.VERSION_NO,D.USER_REV_NO_VALUE,D.REV_NO_VALUE,DIV.FILE_ID ,DIV.DOC_NO,D.DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE\r\n" +
                            "FROM\tDOC_INFO_VER DIV\r\n" +
                            "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=DIV.FILE_ID\r\n" +
                            "INNER JOIN\r\n" +
                            "(\r\n" +
                                "SELECT\tDI.IDOC_ID,DI.INT_REV_NO,DI.VERSION_NO,DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE,DI.DOC_NO,DI.DOC_DESCRIPTION\t\r\n" +
                                "FROM\tDOC_INFO DI \r\n" +
                                "UNION ALL\r\n" +
                                "SELECT\tDIR.IDOC_ID,DIR.INT_REV_NO,DIR.VERSION_NO,DIR.USER_REV_NO_VALUE,DIR.REV_NO_VALUE,DIR.DOC_NO,DIR.DOC_DESCRIPTION\r\n" +
                                "FROM\tDOC_INFO_REV DIR\r\n" +
                            ")\tD ON D.IDOC_ID = DIV.IDOC_ID AND D.INT_REV_NO = DIV.INT_REV_NO\r\n" +
                        ")DI\r\n" +
                        "INNER JOIN MEETING_MINUTES_ATTACHMENTS MA ON MA.OBJECT_ID=DI.IDOC_ID AND MA.OBJECT_TYPE= " + (int)(CConstants.COMPANY_OBJECT_TYPE.OBJ_DOCUMENT) + "\r\n" +
                        "AND DI.INT_REV_NO=MA.INT_REV_NO AND DI.VERSION_NO=MA.VERSION_NO \r\n" +
                        "LEFT JOIN USER_MSTR  UM ON UM.USER_ID=MA.CREATED_BY                            \r\n" +
                        "WHERE MA.ATTACHMENT_TYPE IN(" + (int)(CConstants.ATTACHMENT_TYPE.MINUTES) + "," + (int)(CConstants.ATTACHMENT_TYPE.DISCUSSION) + ")\r\n" +
                        "AND MA.MEETING_ID={0}\r\n" +
                        "UNION ALL\r\n" +
                        "SELECT -1 IDOC_ID,MA.INT_REV_NO,MA.VERSION_NO,''  USER_REV_NO_VALUE,'' REV_NO_VALUE,MA.OBJECT_ID FILE_ID,UM.USER_NAME CREATED_BY_USER_NAME,MA.CREATED_BY  CREATED_BY_USER_ID\r\n" +
                        ",MA.ATTACHMENT_DESCRIPTION,MA.ATTACHMENT_TYPE,MA.OBJECT_TYPE,MA.CREATED_ON,MA.MEETING_ID,MA.MINUTES_ID,NULL DOC_NO,NULL DOC_DESCRIPTION,FI.ORIGINAL_F_NAME,FI.FILE_TYPE,UM.LOGIN_NAME CREATED_BY_LOGIN_NAME\r\n" +
                        "FROM MEETING_MINUTES_ATTACHMENTS MA\r\n" +
                        "INNER JOIN FILE_INDEX FI ON FI.FILE_ID=MA.OBJECT_ID AND MA.OBJECT_TYPE = " + (int)(CConstants.COMPANY_OBJECT_TYPE.OBJ_FILE) + "\r\n" +
                        "LEFT JOIN USER_MSTR  UM ON UM.USER_ID=MA.CREATED_BY                            \r\n" +
                        "WHERE MA.ATTACHMENT_TYPE IN(" + (int)(CConstants.ATTACHMENT_TYPE.MINUTES) + "," + (int)(CConstants.ATTACHMENT_TYPE.DISCUSSION) + ") " +
                        "AND MA.MEETING_ID={0} ) ATT ORDER BY  CREATED_ON DESC";
                        break;
                    case SQL_GET_MEETING_OWNER_STATUS:
                        // {1} is placed inside quotes. A login that is both organiser and
                        // chairperson returns two status rows.
                        strSQL = "SELECT MU.STATUS USER_STATUS FROM MEETING_USERS MU INNER JOIN MEETING_HEADER MH ON MU.MEETING_ID = MH.MEETING_ID\r\n" +
                                    "WHERE MH.MEETING_ID = {0} AND\r\n" +
                                    "MU.LOGIN_NAME = '{1}' AND MU.USER_TYPE IN(" + (int)(CConstants.CONFERANCE_USER_TYPE.ORGANISER) + "," + (int)(CConstants.CONFERANCE_USER_TYPE.CHAIRPERSON) + ")";
                        break;
                    case SQL_GET_MINUTE_ITEMS_FROM_MEETING:
                        // The INNER JOIN returns one row per actionee, so a minute with three
                        // actionees appears three times, and minutes with none are left out.
                        strSQL = "SELECT MM.MINUTES_ID,MM.STATUS FROM MEETING_MINUTES MM\r\n" +
                                    "INNER JOIN MEETING_MINUTES_ACTIONEE MMA ON MM.MINUTES_ID = MMA.MINUTES_ID\r\n" +
                                    "WHERE MM.MEETING_ID = {0}";
                        break;
                    case SQL_GET_MEETING_HEADER_INFO:
                        // The LEFT JOIN keeps meetings with no order, with
                        // APPROVAL_MANDATORY_FOR_MEETING NULL.
                        strSQL = "SELECT MH.ORDER_ID,MH.MEETING_ID,OM.APPROVAL_MANDATORY_FOR_MEETING,MH.STATUS,MH.MEETING_REF_NO \r\n" +
                                    "FROM MEETING_HEADER MH\r\n"+
                                    "LEFT JOIN ORDER_MASTER OM ON MH.ORDER_ID = OM.ORDER_ID \r\n"+
                                    "WHERE MH.MEETING_ID = {0}";
                        break;
                    case SQL_GET_MEETING_HEADER_BASIC_INFO:
                        // Minimal header read: status, id and the close-on-all-items flag.
                        strSQL = "SELECT MH.STATUS,MH.MEETING_ID,MH.CLOSE_ON_ALL_ITEM_CLOSE FROM MEETING_HEADER MH\r\n" +
                                      "WHERE MH.MEETING_ID = {0}";
                        break;
                    case SQL_GET_MEETING_LIST_CANCEL_ALL:
                        // Minute list for meeting {0}, numbered by MINUTES_ID. Statuses 0 to 9 are
                        // labelled, and here 0 reads Open rather than Created. ACTION_ITEM is 1
                        // when the minute has any actionee. CURRENT_USER_ACTION_ITEM is 1 when
                        // login {1} is one of them, with ISNULL making it 0 otherwise. The
                        // referenced minute's meeting is found through a subquery in the join
                        // condition. COMPLETION_TYPE is NULL for minutes with no actionee.
                        strSQL = "SELECT ROW_NUMBER()OVER(ORDER BY MD.MINUTES_ID ASC)  AS SL_NO, MD.MEETING_ID,MD.MINUTES_ID,MD.TITLE,MD.DESCRIPTION,MD.REMARKS,MD.DUE_DATE,MD.PRIORITY,MD.STATUS,\r\n" +
                                        "MD.COMPLETED_ON,MD.CREATED_ON,MD.CREATED_BY,CASE \r\n" +
                                        "WHEN md.STATUS = 0 THEN 'Open' \r\n" +
                                        "WHEN md.STATUS  = 1 THEN 'Closed' \r\n" +
                                        "WHEN md.STATUS  = 2 THEN 'Completed' \r\n" +
                                        "WHEN md.STATUS  = 3 THEN 'Reopen' \r\n" +
                                        "WHEN md.STATUS  = 4 THEN 'Approved' \r\n" +
                                        "WHEN md.STATUS  = 5 THEN 'Rejected'  \r\n" +
                                        "WHEN md.STATUS  = 6 THEN 'Cancelled'\r\n" +
											"WHEN md.STATUS  = 7 THEN 'Approval Requested'\r\n" +
											"WHEN md.STATUS  = 8 THEN 'Action Pending'\r\n" +
                                        "WHEN md.STATUS  = 9 THEN 'On Hold'\r\n" +
											"END STATUS_DISPLAY,\r\n" +
											"CASE WHEN MMA.MINUTES_ID IS NULL THEN 0 ELSE 1 END ACTION_ITEM ,\r\n"+
                                        "ISNULL(ACTION_ON_INFO.FLAG,0)CURRENT_USER_ACTION_ITEM ,\r\n"+
                                        "MD.REF_MINUTES_ID,MH.MEETING_REF_NO REF_MEETING_REF_NO,MH.SUBJECT REF_MEETING_SUBJECT,\r\n" +
                                        "MD.AGENDA_ID,MA.DESCRIPTION MEETING_AGENDA,\r\n" +
                                        "CASE WHEN MMA.MINUTES_ID IS NOT NULL THEN MD.COMPLETION_TYPE  END COMPLETION_TYPE\r\n"+
										"FROM MEETING_MINUTES MD\r\n" +
										"OUTER APPLY(SELECT TOP 1 MINUTES_ID FROM MEETING_MINUTES_ACTIONEE MMA WHERE MMA.MEETING_ID = {0} " +
										"AND MMA.MINUTES_ID = MD.MINUTES_ID)  MMA\r\n" +
                                        "OUTER APPLY (SELECT TOP 1 1 AS FLAG FROM MEETING_MINUTES_ACTIONEE MMA1 WHERE MD.MINUTES_ID = MMA1.MINUTES_ID\r\n" +
                                        "AND MMA1.ACTIONEE = '{1}')ACTION_ON_INFO\r\n" +
                                        "LEFT JOIN MEETING_HEADER MH ON MH.MEETING_ID=( SELECT MEETING_ID FROM MEETING_MINUTES WHERE MINUTES_ID=MD.REF_MINUTES_ID)\r\n"+
                                        "LEFT JOIN MEETING_AGENDA MA ON MA.AGENDA_ID=MD.AGENDA_ID\r\n" +
                                        "WHERE MD.MEETING_ID = {0}";
                        break;
                    case SQL_GET_MEETING_LIST_FOR_PERMISION:
                        // Returns those logins in the {1} list that take part in meeting {0}, when
                        // its access type is RESTRICTED or PROJECT. {2} is appended as is;
                        // SQL_GET_MEETING_ENBLE_WITH_ORDER produces a UNION branch with the same
                        // two columns to fill it, or an empty string leaves only the participant
                        // branch.
                        strSQL = "SELECT DISTINCT  LOGIN_NAME,  MM.MEETING_ACCESS_TYPE FROM MEETING_USERS MU INNER JOIN MEETING_HEADER MM\r\n" +
                                        " ON MU.MEETING_ID=MM.MEETING_ID\r\n" +
                                        "WHERE MM.MEETING_ID={0} AND MU.LOGIN_NAME IN({1})\r\n" +
                                        " AND MM.MEETING_ACCESS_TYPE IN("+
                                        (int)(CConstants.MEETING_ACCESS_TYPE.RESTRICTED) +"," +
                                      (int)(CConstants.MEETING_ACCESS_TYPE.PROJECT) +")" +
                                        "\r\n "+
                                        "{2} ";
                        break;
                    case SQL_GET_IS_MEETING_PERMISSIBLE:
                        // IS_PERMITABLE is 1 when the access type is 0 or NULL. For type 1 it is 1
                        // only if login {1} is in MEETING_USERS, and 0 otherwise. Any other access
                        // type falls through the CASE to NULL. A missing meeting returns no row.
                        // These 0 and 1 are literals, not CConstants values.
                        strSQL = "SELECT CASE ISNULL(MEETING_ACCESS_TYPE,0) WHEN  1 THEN  ISNULL((SELECT TOP 1 1 \r\n" +
                                                "FROM MEETING_USERS WHERE MEETING_ID = {0} AND LOGIN_NAME = '{1}'),0) \r\n" +
                                                "WHEN 0 THEN  1  END IS_PERMITABLE" +
                                         "  FROM MEETING_HEADER WHERE " +
                                         "   MEETING_ID = {0}";
                        break;
                    case SQL_GET_USER_OWN_IN_MEETING:
                        // Marker {1} appears before {0} in the text; order does not matter to
                        // substitution. A login with several qualifying roles returns several
                        // rows.
                        strSQL = "SELECT USER_TYPE,LOGIN_NAME, STATUS USER_STATUS FROM MEETING_USERS WHERE LOGIN_NAME = '{1}' AND MEETING_ID = {0} AND USER_TYPE IN("+
                                    (int)(CConstants.CONFERANCE_USER_TYPE.APPROVER)+
                                    ","+(int)(CConstants.CONFERANCE_USER_TYPE.ORGANISER)+
                                    ","+(int)(CConstants.CONFERANCE_USER_TYPE.CHAIRPERSON)+
                                    ","+(int)(CConstants.CONFERANCE_USER_TYPE.ACTIONEE)+")";
                        break;
                    case SQL_GET_MYAPPROVAL_MEETING:
                        // Lists every approver of meeting {0}.
                        strSQL = "SELECT USER_TYPE,LOGIN_NAME FROM MEETING_USERS WHERE MEETING_ID = {0} AND USER_TYPE = " +((int)(CConstants.CONFERANCE_USER_TYPE.APPROVER))+ "";
                        break;
                    case SQL_MEETING_REJECTION_COUNT:
                        // Returns a single row with 1 when meeting {0} has any minute in REJECTED
                        // status, and no row otherwise.
                        strSQL = "SELECT TOP 1 1 REJECTION_COUNT FROM MEETING_MINUTES MM\r\n" + 
                                    "INNER JOIN MEETING_HEADER MH ON MM.MEETING_ID = MH.MEETING_ID \r\n"+
                                    "WHERE MH.MEETING_ID = {0} AND  MM.STATUS = "+ 
                                    (int)(CConstants.MEETING_MINUTES_STATUS.REJECTED)+"";
                        break;
                    case SQL_GET_ALL_ACTIONS_CLOSED_C:
                        // CNT is 1 when any minute in the meeting that owns minute {0} has a
                        // STATUS other than the ACTION_ITEM_STATUS.CLOSED value, and 0 otherwise.
                        strSQL ="IF EXISTS (" +
                                       "SELECT 1\r\n" +
                                       "FROM  MEETING_MINUTES WHERE MEETING_ID IN (SELECT MEETING_ID FROM MEETING_MINUTES WHERE MINUTES_ID = {0})\r\n"+
                                       "AND STATUS <> " +(int)(CConstants.ACTION_ITEM_STATUS.CLOSED)+
                                       ") SELECT 1 CNT ELSE SELECT 0 CNT";
                        break;
                    case SQL_GET_MINUTES_COLUMNS_DATA:
                        // Joins actionee names with "," and strips one leading character, so
                        // ",A,B" becomes "A,B". {1} supplies the comparison for MM.MINUTES_ID, for
                        // example "= 7".
                        strSQL = "SELECT DISTINCT MM.DESCRIPTION [Minutes],(STUFF((SELECT ','+ UM.USER_NAME AS NVARCHAR FROM MEETING_MINUTES_ACTIONEE MMA\r\n" +
                                    "INNER JOIN USER_MSTR UM ON MMA.ACTIONEE = UM.LOGIN_NAME AND MMA.MINUTES_ID = MM.MINUTES_ID\r\n" +
                                    "WHERE MMA.MEETING_ID = {0}\r\n" +
                                    "FOR XML PATH(''), type).value('.', 'nvarchar(max)'), 1, 1, ''))[Action On] FROM  MEETING_MINUTES MM   \r\n" +
                                    "WHERE MM.MEETING_ID = {0} AND MM.MINUTES_ID {1}";
                        break;
                    case SQL_GET_MINUTES_NON_INVITEE_INFO_BASED_ON_MINUTE_FOR_COLUMN:
                        // Fragment bound to the MMA alias, despite the non-invitee wording in its
                        // name.
                        strSQL = " AND MMA.MINUTES_ID = {0}";
                        break;
                    case SQL_GET_MINUTES_COLUMN_WHERE_CONDITION_SINGLE_USER:
                        // Fragment bound to the MMNI alias.
                        strSQL = " AND MMNI.MINUTES_ID = {0}";
                        break;
                    case SQL_GET_MEETING_OWNER:
                        // Returns the row only when login {1} created meeting {0}, so an empty
                        // result means that user is not the creator.
                        strSQL = "SELECT MEETING_ID,MEETING_REF_NO,CREATED_BY,CREATED_ON FROM MEETING_HEADER MH WHERE MH.MEETING_ID = {0} AND MH.CREATED_BY = '{1}'";
                        break;
                    case SQL_GET_MEETING_MINUTES_ID_FROM_HEADER:
                        // Returns all minute ids of the meeting, so a caller can walk its items.
                        strSQL = "SELECT MINUTES_ID FROM MEETING_MINUTES WHERE MEETING_ID = {0}";
                        break;
                    case SQL_GET_MEETING_EXT_USERS_LIST_WITH_DETAILS:
                        // External invitees. Only USER_TYPE 1 gets a label, and other types give
                        // NULL. INVITED_ON is the later of the schedule time and the row time;
                        // there is no self-added case because external rows have no login.
                        strSQL = "SELECT MXU.MEETING_EXT_USER_ID,MXU.EXTERNAL_EMAIL_ID,MXU.USER_TYPE,MXU.ATTENDED,\r\n" +
                                        "CASE WHEN  MXU.USER_TYPE = 1 THEN 'Invitee' END USER_TYPE_NAME,MXU.OUTLOOK_CALENDAR_ID  ,MXU.REMARKS\r\n" +
                                        ",MXU.CREATED_BY ,DBO.fnGetUserName(MXU.CREATED_BY) CREATED_BY_USER,MXU.CREATED_ON\r\n" +
                                        ",CASE WHEN  MH.SCHEDULED_ON > MXU.CREATED_ON  THEN  MH.SCHEDULED_ON ELSE MXU.CREATED_ON END  INVITED_ON \r\n" +
                                        ",MXU.ACKNOWLEDGE_ON \r\n" +
                                        "FROM MEETING_EXT_USERS MXU\r\n" +
										"LEFT JOIN MEETING_HEADER MH ON MH.MEETING_ID=MXU.MEETING_ID\r\n" +
                                        "WHERE MXU.MEETING_ID = {0}";
                        break;
                    case SQL_GET_MINUTE_ITEMS_NOT_CLOSE_OR_CANCEL:
                        // Returns one row per minute not in CLOSED status; an empty result means
                        // every minute is closed or the meeting has none.
                        strSQL = "SELECT 1 CNT FROM MEETING_MINUTES " + 
                                    " WHERE MEETING_ID = {0} AND STATUS <> " + (int)(CConstants.MEETING_MINUTES_STATUS.CLOSED);
                        break;
                    case SQL_GET_ACTIONEE_COUNT_IN_MINUTES:
                        // Returns one row per actionee of the minute, so the row count is the
                        // actionee count.
                        strSQL = "SELECT 1 CNT FROM MEETING_MINUTES MM\r\n" +
                                    "INNER JOIN MEETING_MINUTES_ACTIONEE MMA ON MM.MINUTES_ID = MMA.MINUTES_ID\r\n" +
                                    "WHERE MM.MINUTES_ID = {0}";
                        break;

                    case SQL_GET_MINUTES_AGENDA:
                        // ROW_NUMBER renumbers the agenda items from 1 in SL_NO order even when
                        // SL_NO has gaps; SL_NO values 2, 5 and 9 become 1, 2 and 3.
                        strSQL = "SELECT AGENDA_ID,MEETING_ID,SL_NO,DESCRIPTION,ROW_NUMBER() OVER(ORDER BY SL_NO) ROW_NUMBER FROM MEETING_AGENDA WHERE MEETING_ID = {0}";
                        break;
                    case SQL_GET_MINUTES_AGENDA_DEPENDANT_MINUTES:
                        // {0} is a comma-separated list of agenda ids. CNT is 1 when any minute
                        // still references one of them.
                        strSQL = "IF EXISTS ( SELECT 1 FROM MEETING_MINUTES WHERE AGENDA_ID IN ({0}) ) \r\n" +
                                 " SELECT 1 CNT ELSE SELECT 0 CNT ";
                        break;
                    case SQL_GET_MINUTES_MINUTES_INVITEES_EXTERNAL_USERS:
                        // CNT is 1 when meeting {0} has at least one internal invitee or at least
                        // one external user.
                        strSQL = "IF EXISTS ( (SELECT 1 FROM MEETING_USERS " +
                                 "WHERE MEETING_ID ={0} AND USER_TYPE=" + (int)(CConstants.CONFERANCE_USER_TYPE.INVITIES) + ") ) \r\n" +
                                  "OR EXISTS(SELECT 1 FROM MEETING_EXT_USERS WHERE MEETING_ID ={0}) " +
                                   "SELECT 1 CNT ELSE SELECT 0 CNT ";
                        break;
                    case SQL_GET_MEETING_ESCALATION_USERS:
                        // Escalation entries of one minute with user names; the INNER JOIN drops
                        // entries whose USER_ID is missing from USER_MSTR.
                        strSQL = " SELECT MEETING_ID,MINUTES_ID,UM.USER_NAME,MME.USER_ID,MINUTES_ESCALATION_ID \r\n" +
                                "FROM  MEETING_MINUTES_ESCALATION MME\r\n" +
                                "INNER JOIN USER_MSTR UM  ON UM.USER_ID = MME.USER_ID \r\n" +
                                "WHERE MINUTES_ID = {0}";
                        break;
                    case SQL_GET_MEETING_MINUTES_ESCALATION_BASED_ON_MINUTES:
                        // Finds escalations that are due. {0} is a comparison operator and {1} a
                        // quoted user id, for example "=" with a single id or "<>" to exclude one.
                        // UC takes the escalation user's calendar from their own record or their
                        // groups; TOP 1 without ORDER BY gives no fixed choice among several. SC
                        // takes the system calendar, which ISNULL uses when UC is NULL. An item is
                        // due once GETDATE reaches WF_ESCALATION(calendar, due date, duration). A
                        // NULL or empty due date yields NULL and never matches. Only pending
                        // entries (status 0) on ON_GOING or ON_HOLD minutes qualify, and an empty
                        // SYS_CONFIG makes CROSS APPLY return nothing.
                        strSQL = "SELECT MME.MINUTES_ESCALATION_ID,MME.MEETING_ID,MME.MINUTES_ID,MME.USER_ID,MME.DURATION,UM.LOGIN_NAME\r\n" +
                                "FROM  MEETING_MINUTES_ESCALATION MME\r\n" +
                                "INNER JOIN meeting_minutes MM on mm.meeting_id=MME.meeting_id and mm.minutes_id=MME.minutes_id and mme.user_id {0} '{1}'\r\n" +
                                "INNER JOIN USER_MSTR um on um.user_id=mme.user_id\r\n" +
                                "CROSS APPLY (SELECT TOP 1 CALENDAR_ID FROM (SELECT LOGIN_NAME, CALENDAR_ID,user_id FROM USER_MSTR          \r\n" +
                                  "UNION SELECT UIG.LOGIN_NAME, UG.CALENDAR_ID,um1.user_id FROM USER_GROUP_MSTR UG          \r\n" +
                                  "INNER JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = UG.GROUP_CODE\r\n"+
								  "INNER JOIN USER_MSTR um1 ON um1.login_name = UIG.login_name ) AA           \r\n" +
                                  "WHERE mme.user_id = AA.user_id) UC\r\n" +
                                "CROSS APPLY ( SELECT TOP 1 CALENDAR_ID FROM \r\n" +
                                "                                 (SELECT CALENDAR_ID FROM SYS_CONFIG) CC) SC \r\n" +
                                "where getdate() >= CASE WHEN ISNULL(MM.DUE_DATE,'') ='' THEN NULL ELSE dbo.WF_ESCALATION(ISNULL(UC.CALENDAR_ID, SC.CALENDAR_ID),MM.DUE_DATE,MME.duration) END AND  MME.MINUTES_ESCALATION_STATUS=0\r\n" +
                                "and status IN (" + (int)(CConstants.MEETING_MINUTES_STATUS.ON_GOING) + "," + (int)(CConstants.MEETING_MINUTES_STATUS.ON_HOLD)+")" ;
                        break;
                    case SQL_GET_MEETING_MINUTES_ESCALATION_USERS:
                        // All escalation entries of meeting {0}, including their duration and
                        // status.
                        strSQL = " SELECT MEETING_ID,MINUTES_ID,UM.USER_NAME,MME.USER_ID,MINUTES_ESCALATION_ID,DURATION,MINUTES_ESCALATION_STATUS,UM.LOGIN_NAME \r\n" +
                                "FROM  MEETING_MINUTES_ESCALATION MME\r\n" +
                                "INNER JOIN USER_MSTR UM  ON UM.USER_ID = MME.USER_ID \r\n" +
                                "WHERE MME.MEETING_ID = {0}";
                        break;

                    case SQL_GET_HEADER_DETAILS_OF_MINUTE_ACTIONEE:
                        // Like value 32, but restricted to the minute ids in the {1} list, which
                        // appears in both the name subquery and the outer filter. The column name
                        // [Action item ] ends with a space, and readers must use that exact name.
                        strSQL = "SELECT   ROW_NUMBER() OVER (ORDER BY CREATED_ON) [Sl. No], [Action item ], [Action On], [Due Date] FROM  (\r\n" +
                                 "SELECT DISTINCT REPLACE(REPLACE(MA.DESCRIPTION, CHAR(13)+CHAR(10), '<br>'), CHAR(10), '<br>') Agenda\r\n" +
                                 ", MM.DESCRIPTION [Action item ],(STUFF((SELECT ', '+ UM.USER_NAME AS NVARCHAR \r\n" +
                                "FROM MEETING_MINUTES_ACTIONEE MMA\r\n" +
                                 "INNER JOIN USER_MSTR UM ON MMA.ACTIONEE = UM.LOGIN_NAME AND MMA.MINUTES_ID = MM.MINUTES_ID\r\n" +
                                 "WHERE MMA.MEETING_ID = {0} and mm.minutes_id in({1})\r\n" +
                                 "FOR XML PATH(''), type).value('.', 'nvarchar(max)'), 1, 2, ''))[Action On], MM.CREATED_ON,\r\n" +
                                  "DBO.FORMATDATE(MM.DUE_DATE,'WT')  [Due Date]\r\n" +
                                     "FROM  MEETING_MINUTES MM   \r\n" +
                                     "left JOIN MEETING_MINUTES_ACTIONEE MMA ON MMA.MINUTES_ID = MM.MINUTES_ID\r\n" +
                                     "left join MEETING_MINUTES_NON_INVITEE MMNI ON MMNI.MINUTES_ID= MM.MINUTES_ID \r\n" +
                                     "LEFT JOIN MEETING_AGENDA MA ON MA.AGENDA_ID=MM.AGENDA_ID\r\n" +
                                     "WHERE MM.MEETING_ID = {0} and mm.minutes_id in({1})\r\n" +
                                     ")A";
                        break;
                    case SQL_GET_COUNT_FOR_ACTIONEE_ON_MINUTES:
                        // Returns one row per actionee entry whose login is neither a participant
                        // of meeting {0} nor a resource of its order; any row means actionees from
                        // outside exist.
                        strSQL = "SELECT 1 AS USER_COUNT FROM MEETING_MINUTES_ACTIONEE MMA \r\n"+
                                "INNER JOIN MEETING_HEADER MM ON MM.MEETING_ID = MMA.MEETING_ID\r\n"+
                                "WHERE \r\n"+
                                "MM.MEETING_ID={0}\r\n" +
                                "AND NOT EXISTS \r\n" +
                                "( SELECT 1 FROM MEETING_USERS WHERE MMA.ACTIONEE=LOGIN_NAME AND MEETING_ID=MMA.MEETING_ID \r\n" +
                                "UNION\r\n" +
                                "  SELECT 1 FROM  ORDER_RESOURCES ORR WHERE ORR.ORDER_ID = MM.ORDER_ID AND MMA.ACTIONEE=ORR.LOGIN_NAME\r\n" +
                                ")";
                        break;
                    case SQL_GET_MEETING_MINUTES_ACTIONEE_INFO_WITH_ACTION_COUNT:
                        // {1} is the numeric actionee status; only actionees with that status and
                        // a USER_MSTR row are returned.
                        strSQL = "SELECT ACTIONEE,UM.USER_NAME\r\n" +
                                    "FROM MEETING_MINUTES_ACTIONEE \r\n" +
                                    "INNER JOIN USER_MSTR UM  ON UM.LOGIN_NAME = MEETING_MINUTES_ACTIONEE.ACTIONEE  \r\n" +
                                    "WHERE MINUTES_ID = {0} AND STATUS={1}";                        
                        break;
                    case SQL_GET_COMMENT_FOR_MINUTE_ITEM:
                        // Comment history of one minute. OPERATION_TYPE maps to a label through
                        // the CConstants history values, and any type outside that list gives a
                        // NULL ACTION. The INNER JOIN drops comments whose USER_ID has no user
                        // row.
                        strSQL =  "SELECT MM.MEETING_ID,MM.MINUTES_ID,MM.DESCRIPTION,UM.USER_NAME,\r\n" +
                                    "MMC.COMMENT_ID,MMC.COMMENTS,MMC.COMMENTED_ON,UM.LOGIN_NAME,MMC.USER_ID,\r\n" +
                                    "CASE WHEN MMC.OPERATION_TYPE="+ (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.CREATED)+" THEN 'Created'\r\n" +
                                    "WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.UPDATE) + " THEN 'Update'\r\n" +
                                    "WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.CLOSED) + " THEN 'Closed'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.COMPLETED) + " THEN 'Completed'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.REOPENED) + " THEN 'Reopen'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.APPROVED) + " THEN 'Approved'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.REJECTED) + " THEN 'Rejected'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.CANCELLED) + " THEN 'Cancelled'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.ON_HOLD) + " THEN 'On Hold'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.RESUME) + " THEN 'Resume'\r\n" +
									"   WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.ATTACHMENT) + " THEN 'Attach'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.COMMENTS) + " THEN 'Comments'\r\n" +
                                    "	END ACTION\r\n" +
                                    "FROM MEETING_MINUTES MM\r\n" +
                                    "	INNER JOIN MEETING_MINUTES_COMMENTS MMC on MM.MINUTES_ID=MMC.MINUTES_ID\r\n" +
                                    "	INNER JOIN USER_MSTR UM ON UM.USER_ID=MMC.USER_ID\r\n" +
                                    "	WHERE MM.MINUTES_ID={0}";
                        break;
                    case SQL_GET_COMMENT_FOR_MEETING:
                        // Same labels as value 68, for all minutes of a meeting; login and user id
                        // columns are left out.
                        strSQL =  "SELECT MM.MEETING_ID,MM.MINUTES_ID,MM.DESCRIPTION,UM.USER_NAME,\r\n" +
                                    "MMC.COMMENT_ID,MMC.COMMENTS,MMC.COMMENTED_ON,\r\n" +
                                    "CASE WHEN MMC.OPERATION_TYPE="+ (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.CREATED)+" THEN 'Created'\r\n" +
                                    "WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.UPDATE) + " THEN 'Update'\r\n" +
                                    "WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.CLOSED) + " THEN 'Closed'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.COMPLETED) + " THEN 'Completed'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.REOPENED) + " THEN 'Reopen'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.APPROVED) + " THEN 'Approved'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.REJECTED) + " THEN 'Rejected'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.CANCELLED) + " THEN 'Cancelled'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.ON_HOLD) + " THEN 'On Hold'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.RESUME) + " THEN 'Resume'\r\n"+
									"   WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.ATTACHMENT) + " THEN 'Attach'\r\n" +
                                    "	WHEN MMC.OPERATION_TYPE=" + (int)(CConstants.MEETING_MINUTES_HISTORY_OPERATION.COMMENTS) + " THEN 'Comments'\r\n" +
                                    "	END ACTION\r\n" +
                                    "FROM MEETING_MINUTES MM\r\n" +
                                    "	INNER JOIN MEETING_MINUTES_COMMENTS MMC on MM.MINUTES_ID=MMC.MINUTES_ID\r\n" +
                                    "	INNER JOIN USER_MSTR UM ON UM.USER_ID=MMC.USER_ID\r\n" +
                                    "	WHERE MM.MEETING_ID={0}";
                        break;
                    case SQL_GET_COMPLETE_ON_DEFAULT_COUNT:
                        // Returns rows when, on an all-must-complete minute, some actionee other
                        // than {1} is not yet CLOSED. For example, with three actionees, two
                        // closed and the third being {1}, the result is empty, which shows {1} is
                        // the last one still open.
                        strSQL = "SELECT 1 AS CNT FROM MEETING_MINUTES MM " +
                                    " INNER JOIN MEETING_MINUTES_ACTIONEE MMA ON MM.MINUTES_ID=MMA.MINUTES_ID\r\n"+
                                    " WHERE COMPLETION_TYPE="+(int)(CConstants.COMPLETION_TYPE.ALL_MUST_COMPLETE)+
                                    " AND  MMA.STATUS <> "+ (int)(CConstants.ACTION_ITEM_STATUS.CLOSED)+
                                    " AND MMA.MINUTES_ID={0} AND MMA.ACTIONEE <>'{1}'";
                        break;
                    case SQL_GET_IS_OUTSIDE_ACTIONEE_EXIST:
                        // Returns a row when {1} is organiser or chairperson of the minute's
                        // meeting but not an actionee on minute {0}. The WHERE on MU columns makes
                        // the LEFT JOIN behave as an inner join.
                        strSQL = "SELECT  1 AS CNT\r\n" + 
                                    "FROM MEETING_MINUTES MM\r\n" + 
                                    "	LEFT JOIN MEETING_USERS MU  ON MU.MEETING_ID=MM.MEETING_ID \r\n" +
                                    "WHERE MM.MINUTES_ID={0} AND \r\n" +
                                    "USER_TYPE IN (" + (int)(CConstants.CONFERANCE_USER_TYPE.ORGANISER) + "," + (int)(CConstants.CONFERANCE_USER_TYPE.CHAIRPERSON)+ ") \r\n"+
                                    "AND  MU.LOGIN_NAME='{1}'\r\n" +
                                    "AND  NOT EXISTS \r\n" +
                                    "(\r\n"+
	                                    "SELECT 1 FROM MEETING_MINUTES_ACTIONEE \r\n" +
	                                    "	WHERE  MM.MINUTES_ID=MINUTES_ID AND MU.LOGIN_NAME=ACTIONEE\r\n" +
                                    ")\r\n" +
                                    "";
                        break;
                    case SQL_GET_IS_MEETING_ACTION_ITEMS_PENDING:
                        // Returns a row when restricted meeting {0} has any minute not COMPLETED
                        // or CANCELLED on which a login from the {1} list is an actionee or
                        // notified. {1} appears twice and must be the same quoted list both times.
                        strSQL = "SELECT 1 CNT FROM MEETING_HEADER MH\r\n" +
                                    "WHERE MEETING_ACCESS_TYPE ="+(int)(CConstants.MEETING_ACCESS_TYPE.RESTRICTED)+
                                    "\r\n"+
                                    "AND\r\n" +
                                    " EXISTS \r\n" +
                                    " (SELECT 1 FROM MEETING_MINUTES_ACTIONEE MMA\r\n" +
                                    " INNER JOIN MEETING_MINUTES MM ON MM.MINUTES_ID=MMA.MINUTES_ID \r\n" +
                                    " WHERE  MMA.MEETING_ID=MH.MEETING_ID AND MMA.ACTIONEE IN ({1}) \r\n" +
                                    "  AND MM.STATUS NOT IN ("+(int)(CConstants.MEETING_MINUTES_STATUS.COMPLETED)+
                                    ","+(int)(CConstants.MEETING_MINUTES_STATUS.CANCELLED)+")\r\n" +
                                    "  UNION ALL\r\n" +
                                    "  SELECT 1 FROM MEETING_MINUTES_NON_INVITEE MMNI \r\n" +
                                    "  INNER JOIN MEETING_MINUTES MM ON MM.MINUTES_ID=MMNI.MINUTES_ID\r\n" +
                                    "  WHERE  MMNI.MEETING_ID=MH.MEETING_ID AND MMNI.LOGIN_NAME IN ({1})\r\n" +
                                    "  AND MM.STATUS NOT IN ("+ (int)(CConstants.MEETING_MINUTES_STATUS.COMPLETED)+
                                    ","+(int)(CConstants.MEETING_MINUTES_STATUS.CANCELLED)+")\r\n" +
                                    "  )" +
                                    "\r\n" +
                                    "AND MH.MEETING_ID={0}\r\n" +
                                    "";
                        break;
                    case SQL_GET_MEETING_DASHBOARD_ACTION_ITEM:
                        // Counts open items for actionee {0}, where open means COMPLETED_ON is
                        // NULL. Casting to DATE compares calendar days: an item due yesterday
                        // evening counts as overdue, while one due late today counts as due today.
                        // ISNULL turns the NULL SUM of an empty set into 0.
                        strSQL = "SELECT " +
                                 "ISNULL(SUM(CASE WHEN CAST(GETDATE() AS DATE)=CAST(MD.DUE_DATE AS DATE) THEN 1 ELSE 0 END ),0) AS DUE_ON_TODAY,\r\n" +
                                 "ISNULL(SUM(CASE WHEN CAST(GETDATE() AS DATE)>CAST(MD.DUE_DATE AS DATE) THEN 1 ELSE 0 END ),0) AS OVERDUE_MINUTES\r\n" +
                                 "FROM\r\n" +
                                 "(\r\n" +
                                 "SELECT  MM.MEETING_ID,MM.MINUTES_ID,MM.DESCRIPTION,MM.DUE_DATE,MM.COMPLETED_ON,MM.COMPLETED_BY,MMA.ACTIONEE \r\n" +
                                    "FROM	MEETING_MINUTES_ACTIONEE MMA \r\n" +
									"INNER JOIN \r\n" +
									"MEETING_MINUTES MM \r\n" +
									"ON	MMA.MEETING_ID=MM.MEETING_ID\r\n" +
									"AND MMA.MINUTES_ID=MM.MINUTES_ID\r\n" +
                                    "WHERE	MM.COMPLETED_ON IS  NULL AND ACTIONEE ='{0}'  \r\n" +
                                 ")MD " ;
                        break;
                    case SQL_GET_MEETING_REF_NO:
                        // Finds meetings in SCHEDULED status that contain a minute referring back
                        // to minute {0}.
                        strSQL = " SELECT MH.MEETING_ID, MH.MEETING_REF_NO FROM MEETING_HEADER MH \r\n"+
                                                    "INNER JOIN MEETING_MINUTES MM ON MM.MEETING_ID = MH.MEETING_ID \r\n" +
                                                    "WHERE MH.STATUS =  "+(int)(CConstants.SCHEDULE_STATUS.SCHEDULED)+" AND MM.REF_MINUTES_ID = {0}";
                        break;
                    case SQL_GET_MEETING_ENBLE_WITH_ORDER:
                        // Fragment starting with UNION that adds order resources as permitted
                        // logins for PROJECT meetings. Its two columns match value 44, which it
                        // extends through that query's {2}.
                        strSQL =   "UNION \r\n" +
                                            "SELECT   ORS.LOGIN_NAME LOGIN_NAME,  MM.MEETING_ACCESS_TYPE  FROM MEETING_HEADER MM \r\n" +
                                                        "INNER JOIN ORDER_RESOURCES ORS\r\n" +
                                                        "ON ORS.ORDER_ID=MM.ORDER_ID    \r\n" +
                                                        "WHERE MM.MEETING_ID={0} AND ORS.LOGIN_NAME IN({1})\r\n"+
                                                         " AND MM.MEETING_ACCESS_TYPE="+(int)(CConstants.MEETING_ACCESS_TYPE.PROJECT)+
                                                        "";
                        break;
                    case SQL_GET_MEETING_MINUTE_ACTIONEES_WITH_ORDER:
                        // Despite the name, this checks notified users
                        // (MEETING_MINUTES_NON_INVITEE): one row per entry whose login is neither
                        // a participant nor an order resource.
                        strSQL = "SELECT 1 AS USER_COUNT FROM MEETING_MINUTES_NON_INVITEE MMA \r\n" +
                                    "INNER JOIN MEETING_HEADER MM ON MM.MEETING_ID = MMA.MEETING_ID\r\n" +
                                    "WHERE \r\n" +
                                    "MM.MEETING_ID={0}\r\n" +
                                    "AND NOT EXISTS \r\n" +
                                    "( SELECT 1 FROM MEETING_USERS WHERE MMA.LOGIN_NAME=LOGIN_NAME AND MEETING_ID=MMA.MEETING_ID \r\n" +
                                    "UNION\r\n" +
                                    "  SELECT 1 FROM  ORDER_RESOURCES ORR WHERE ORR.ORDER_ID = MM.ORDER_ID AND MMA.LOGIN_NAME=ORR.LOGIN_NAME \r\n" +
                                    ")";
                        break;
                    case SQL_GET_MEETING_MINUTE_ACTIONEES_WITH_MEETING_PARTICIPANTS:
                        // Like value 65, but only meeting participants count as inside; order
                        // resources are not considered.
                        strSQL = "SELECT 1 AS USER_COUNT FROM MEETING_MINUTES_ACTIONEE MMA \r\n" +
                                    "INNER JOIN MEETING_HEADER MM ON MM.MEETING_ID = MMA.MEETING_ID\r\n" +
                                    "WHERE \r\n" +
                                    "MM.MEETING_ID={0}\r\n" +
                                    "AND NOT EXISTS \r\n" +
                                    "( SELECT 1 FROM MEETING_USERS WHERE MMA.ACTIONEE=LOGIN_NAME AND MEETING_ID=MMA.MEETING_ID \r\n" +
                                    ")";
                        break;
                    case SQL_GET_MEETING_NON_ACTIONEES_WITH_MEETING_PARTICIPANTS:
                        // The notified-user counterpart of value 77: one row per notified login
                        // that is not a meeting participant.
                        strSQL = "SELECT 1 AS USER_COUNT FROM MEETING_MINUTES_NON_INVITEE MMA \r\n" +
                                    "INNER JOIN MEETING_HEADER MM ON MM.MEETING_ID = MMA.MEETING_ID\r\n" +
                                    "WHERE \r\n" +
                                    "MM.MEETING_ID={0}\r\n" +
                                    "AND NOT EXISTS \r\n" +
                                    "( SELECT 1 FROM MEETING_USERS WHERE MMA.LOGIN_NAME=LOGIN_NAME AND MEETING_ID=MMA.MEETING_ID\r\n" +
                                    ")";
                        break;
                    case SQL_GET_ACTIVE_EMAIL_TEMPLATE:
                        // Mail templates linked to meeting type {0}. Operations 0, 1 and 2 are
                        // labelled Publish, Schedule and Complete, and any other id gives NULL.
                        // Both INNER JOINs drop links whose type or template row is missing.
                        strSQL = "SELECT \r\n" +
                                        "MTMO.MEETING_TYPE_ID,\r\n" +
                                        "MEETING_OPERATION_ID,\r\n" +
                                        "MTMO.MAIL_TEMPLATE_ID,TMTM.CODE,TMTM.DESCRIPTION,TMTM.HEADER_MESSGE,TMTM.SUBJECT,TMTM.CATEGORY,\r\n" +
                                        "CASE MEETING_OPERATION_ID WHEN 0 THEN 'Publish'WHEN 1 THEN 'Schedule' WHEN 2 THEN 'Complete'END MEETING_OPERATION_DESC   \r\n" +
                                        "FROM MEETING_TYPE_MAIL_OPERATION_LINK MTMO\r\n" +
                                        "INNER JOIN MEETING_TYPE_MASTER MTM ON MTM.MEETING_TYPE_ID = MTMO.MEETING_TYPE_ID \r\n" +
                                        "INNER JOIN TRANS_MAIL_TMPL_MSTR TMTM ON TMTM.TRANS_MAIL_TMPL_ID = MTMO.MAIL_TEMPLATE_ID \r\n" +
                                        "WHERE MTMO.MEETING_TYPE_ID = {0}";                        
                        break;
                    case SQL_GET_ACTIVE_EMAIL_TEMPLATE_WITH_FILTERS:
                        // WHERE 1=1 lets {0} be empty, which returns every link, or a chain of AND
                        // conditions.
                        strSQL = "SELECT \r\n" +
                                        "MTMO.MEETING_TYPE_ID,\r\n" +
                                        "MEETING_OPERATION_ID,\r\n" +
                                        "MTMO.MAIL_TEMPLATE_ID,TMTM.CODE,TMTM.DESCRIPTION,TMTM.HEADER_MESSGE,TMTM.SUBJECT,TMTM.CATEGORY,\r\n" +
                                        "CASE MEETING_OPERATION_ID WHEN 0 THEN 'Publish'WHEN 1 THEN 'Schedule' WHEN 2 THEN 'Complete'END MEETING_OPERATION_DESC   \r\n" +
                                        "FROM MEETING_TYPE_MAIL_OPERATION_LINK MTMO\r\n" +
                                        "INNER JOIN MEETING_TYPE_MASTER MTM ON MTM.MEETING_TYPE_ID = MTMO.MEETING_TYPE_ID \r\n" +
                                        "INNER JOIN TRANS_MAIL_TMPL_MSTR TMTM ON TMTM.TRANS_MAIL_TMPL_ID = MTMO.MAIL_TEMPLATE_ID \r\n" +
                                        "WHERE 1=1 {0}";
                        break;
                    case SQL_GET_MEETING_TYPE_MASTER:
                        // {0} is a comma-separated list of type ids; ids with no row are simply
                        // absent from the result.
                        strSQL = "SELECT MEETING_TYPE_ID,MEETING_TYPE_NAME FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_ID IN({0})";
                        break;
                    case SQL_GET_TRANS_MAIL_TMPL_MASTER:
                        // Echoes back which ids in the {0} list exist, so missing ones can be
                        // found by difference.
                        strSQL = "SELECT TRANS_MAIL_TMPL_ID FROM TRANS_MAIL_TMPL_MSTR WHERE TRANS_MAIL_TMPL_ID IN({0})";
                        break;
                    case SQL_GET_MEETING_MAIL_PROPERTIES:
                        // Returns the template linked to meeting {0}'s type for operation {1}; no
                        // row means no template is configured.
                        strSQL = "SELECT\t\tMTMO.MAIL_TEMPLATE_ID,MTMO.MEETING_TYPE_ID,MTMO.MEETING_OPERATION_ID\r\n" +
                              "FROM\t\tMEETING_HEADER MH\r\n" +
                              "INNER JOIN\tMEETING_TYPE_MAIL_OPERATION_LINK MTMO ON MTMO.MEETING_TYPE_ID = MH.MEETING_TYPE_ID \r\n" +
                              "WHERE\t\tMH.MEETING_ID = {0} AND MTMO.MEETING_OPERATION_ID={1}";
                        break;
                    case SQL_GET_MEETING_MAIL_HEADER_DETAILS:
                        // Mail header for meeting {0}. Organiser names are joined as ", A, B"
                        // through FOR XML PATH with a root wrapper, and SUBSTRING from position 3
                        // drops the leading ", " and keeps at most 1000 characters. {1} is
                        // inserted as the quoted Role text.
                        strSQL = "SELECT\t\tSUBJECT [Meeting Subject],MU.ORGANISERS [Organised By] ,DBO.FORMATDATE(MH.START_TIME,'WT') [Date] \r\n" +
                                         ",MH.VENUE [Venue],'{1}' Role \r\n" +
                                "FROM\t\tMEETING_HEADER MH\r\n" +
                                "OUTER APPLY \r\n" +
                                "(\r\n" +
	                                "SELECT SUBSTRING((SELECT (', ' + UM.USER_NAME ) \r\n" +
	                                "FROM MEETING_USERS MU \r\n" +
	                                "INNER JOIN USER_MSTR UM ON MU.LOGIN_NAME = UM.LOGIN_NAME\r\n" +
	                                "WHERE MU.USER_TYPE = "+(int)(CConstants.CONFERANCE_USER_TYPE.ORGANISER) +" AND MU.MEETING_ID = MH.MEETING_ID  \r\n" +
	                                "FOR XML PATH (''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),3,1000) \r\n" +
	                                "AS ORGANISERS\r\n" +
                                ") MU\r\n" +
                                "WHERE\t\tMH.MEETING_ID = {0} ";
                        break;
                    case SQL_GET_MEETING_MAIL_HEADER_DETAILS_MINUTE_FIELDS:
                        // {0} is a list of minute ids; the LEFT JOIN keeps minutes whose header is
                        // missing, with NULL subject and date.
                        strSQL = "SELECT    MHR.SUBJECT [Meeting Subject],DBO.FORMATDATE(MHR.START_TIME,'WT') [Date] \r\n" +
                                        ",MM.DESCRIPTION [Minutes/ Action Details]\r\n" +
                            "FROM        MEETING_MINUTES MM  \r\n" +
                            "LEFT JOIN   MEETING_HEADER MHR  ON MHR.MEETING_ID = MM.MEETING_ID                               \r\n" +
                            "WHERE       MM.MINUTES_ID IN ( {0} )";
                        break;

                    case SQL_GET_MEETING_MAIL_HEADER_DETAILS_FOR_TASK:
                        // Same as value 85, plus the formatted due date.
                        strSQL = "SELECT    MHR.SUBJECT [Meeting Subject],DBO.FORMATDATE(MHR.START_TIME,'WT') [Date] \r\n" +
                                        ",MM.DESCRIPTION [Minutes/ Action Details]\r\n" +
                                        ",DBO.FORMATDATE(MM.DUE_DATE,'WT') [Due On]\r\n" +
                            "FROM        MEETING_MINUTES MM  \r\n" +
                            "LEFT JOIN   MEETING_HEADER MHR  ON MHR.MEETING_ID = MM.MEETING_ID                               \r\n" +
                            "WHERE       MM.MINUTES_ID IN ( {0} )";
                        break;
                    case SQL_GET_MEETING_MAIL_HEADER_DETAILS_FOR_TASK_AFTER_COMPLETION:
                        // Role comes from OUTER APPLY: 'Action On' when {1} is an actionee and
                        // 'Notify' when they are notified. Being both yields two rows for the
                        // minute, and being neither leaves Role NULL. {2} and {3} are quoted link
                        // strings copied into every row.
                        strSQL = "SELECT    MHR.MEETING_ID OBJECT_ID,MHR.SUBJECT [Meeting Subject],DBO.FORMATDATE(MHR.START_TIME,'WT') [Date] \r\n" +
                                    ",MM.DESCRIPTION [Minutes/ Action Details],DBO.FORMATDATE(MM.DUE_DATE,'WT') [Due On] ,MINUTES_USERS.USER_TYPE [Role]\r\n" +
                                        ",'{2}' [Internal Web Link]\r\n" +
                                        ",'{3}' [External Web Link]\r\n" +
                            "FROM        MEETING_MINUTES MM  \r\n" +
                            "LEFT JOIN   MEETING_HEADER MHR  ON MHR.MEETING_ID = MM.MEETING_ID                               \r\n" +
                            "OUTER APPLY(SELECT 'Action On' USER_TYPE FROM MEETING_MINUTES_ACTIONEE \r\n" +
                                            "WHERE MINUTES_ID =MM.MINUTES_ID   AND ACTIONEE='{1}'\r\n" +
                                    "UNION\r\n" +
                                    "SELECT 'Notify' USER_TYPE FROM MEETING_MINUTES_NON_INVITEE \r\n" +
                                            "WHERE MINUTES_ID =MM.MINUTES_ID  AND LOGIN_NAME='{1}'\r\n" +
                                    ") MINUTES_USERS                             \r\n" +
                            "WHERE       MM.MINUTES_ID IN ( {0} )";
                        break;

                    case SQL_GET_MEETING_MAIL_HEADER_DETAILS_MEETING_OPERATION:
                        // When {2} is an empty string, the organiser list built as in value 84 is
                        // used; otherwise {2} replaces it. {3} and {4} are link strings and {1}
                        // the role text.
                        strSQL = "SELECT MH.MEETING_ID OBJECT_ID,SUBJECT [Meeting Subject],CASE WHEN '{2}'='' THEN MU.ORGANISERS ELSE '{2}' END [Organised By]\r\n" +
                                         ",DBO.FORMATDATE(MH.START_TIME,'WT') [Date] \r\n" +
                                         ",MH.VENUE [Venue],'{1}' Role \r\n" +
                                         ",'{3}' [Internal Web Link]\r\n" +
                                         ",'{4}' [External Web Link]\r\n" +
                                "FROM\t\tMEETING_HEADER MH\r\n" +
                                "OUTER APPLY \r\n" +
                                "(\r\n" +
	                                "SELECT SUBSTRING((SELECT (', ' + UM.USER_NAME ) \r\n" +
	                                "FROM MEETING_USERS MU \r\n" +
	                                "INNER JOIN USER_MSTR UM ON MU.LOGIN_NAME = UM.LOGIN_NAME\r\n" +
	                                "WHERE MU.USER_TYPE = "+(int)(CConstants.CONFERANCE_USER_TYPE.ORGANISER)+" AND MU.MEETING_ID = MH.MEETING_ID  \r\n" +
	                                "FOR XML PATH (''), root('sWrench'), type ).value('/sWrench[1]','nvarchar(max)'),3,1000) \r\n" +
	                                "AS ORGANISERS\r\n" +
                                ") MU\r\n" +
                                "WHERE\t\tMH.MEETING_ID = {0} ";
                        break;
                    case SQL_GET_MEETING_MAIL_HEADER_DETAILS_MINUTE_FIELDS_MEETING_OPERATION:
                        // Same role lookup as value 87, without due date or links.
                        strSQL = "SELECT MM.MINUTES_ID, MHR.SUBJECT [Meeting Subject],DBO.FORMATDATE(MHR.START_TIME,'WT') [Date] \r\n" +
                                        ",MM.DESCRIPTION [Minutes/ Action Details] ,MINUTES_USERS.USER_TYPE [Role]\r\n" +
                            "FROM        MEETING_MINUTES MM  \r\n" +
                            "LEFT JOIN   MEETING_HEADER MHR  ON MHR.MEETING_ID = MM.MEETING_ID \r\n" +
                            "OUTER APPLY(SELECT 'Action On' USER_TYPE FROM MEETING_MINUTES_ACTIONEE \r\n" +
                                        "WHERE MINUTES_ID =MM.MINUTES_ID   AND ACTIONEE='{1}'\r\n" +
                                    "UNION\r\n" +
                                    "SELECT 'Notify' USER_TYPE FROM MEETING_MINUTES_NON_INVITEE \r\n" +
                                        "WHERE MINUTES_ID =MM.MINUTES_ID AND LOGIN_NAME='{1}'\r\n" +
                                    ") MINUTES_USERS                             \r\n" +
                            "WHERE       MM.MINUTES_ID IN ( {0} )";
                        break;
                    case SQL_GET_MEETING_MAIL_MINUTES_DETAILS:
                        // Same name join as value 50, but the minutes come from the id list in
                        // {1}.
                        strSQL = "SELECT DISTINCT MM.DESCRIPTION [Minutes],(STUFF((SELECT ','+ UM.USER_NAME AS NVARCHAR FROM MEETING_MINUTES_ACTIONEE MMA\r\n" +
                                    "INNER JOIN USER_MSTR UM ON MMA.ACTIONEE = UM.LOGIN_NAME AND MMA.MINUTES_ID = MM.MINUTES_ID\r\n" +
                                    "WHERE MMA.MEETING_ID = {0}\r\n" +
                                    "FOR XML PATH(''), type).value('.', 'nvarchar(max)'), 1, 1, ''))[Action On] FROM  MEETING_MINUTES MM   \r\n" +                               
                                    "WHERE MM.MEETING_ID = {0} AND MM.MINUTES_ID in ( {1}) "; 
                        break;
                    case SQL_GET_INSERT_EXISTING_ATTACHMENT:
                        // Returns attachments already on minute {0}: documents from the {1} id
                        // list with DOC_NO as OBJECT_NO, and files from the {2} id list with the
                        // file name. An empty list makes IN () invalid SQL, so each list needs at
                        // least one id.
                        strSQL = "SELECT	MA.OBJECT_TYPE,MA.OBJECT_ID,DI.DOC_NO OBJECT_NO FROM MEETING_MINUTES_ATTACHMENTS MA\r\n" +
		                    "INNER JOIN DOC_INFO DI ON DI.IDOC_ID=MA.OBJECT_ID\r\n"+
	                        "WHERE  MA.MINUTES_ID={0} AND MA.OBJECT_TYPE="+(int)(CConstants.COMPANY_OBJECT_TYPE.OBJ_DOCUMENT) +
                            " AND MA.OBJECT_ID IN({1})" +
                            "\r\n" +
                            "UNION ALL\r\n" +
                            "SELECT MA.OBJECT_TYPE,MA.OBJECT_ID,FI.ORIGINAL_F_NAME OBJECT_NO FROM MEETING_MINUTES_ATTACHMENTS MA\r\n" +
		                    "INNER JOIN FILE_INDEX FI ON MA.OBJECT_ID=FI.FILE_ID\r\n"+
	                        "WHERE  MA.MINUTES_ID={0} AND OBJECT_TYPE=" + (int)(CConstants.COMPANY_OBJECT_TYPE.OBJ_FILE) +
                            " AND OBJECT_ID IN({2})";
                        break;
                    case SQL_GET_IS_ATTACHMENT_ALREADY_EXIST:
                        // {0} is the minute, {1} and {3} are id lists, {2} and {4} their object
                        // types, and {5} the current creator. UNION leaves at most one row of 1
                        // when any matching attachment was created by someone other than {5}.
                        strSQL = "SELECT 1 IS_EXISTS FROM MEETING_MINUTES_ATTACHMENTS MA" +
		                    "\t\t                    \r\n"+
	                        "WHERE  MA.MINUTES_ID={0} AND MA.OBJECT_TYPE={2} AND MA.OBJECT_ID IN({1}) AND CREATED_BY!={5}\r\n"+
                            "UNION\r\n" +
                            "SELECT 1 IS_EXISTS FROM MEETING_MINUTES_ATTACHMENTS MA" +
                            "\t\t                    \r\n" +
                            "WHERE  MA.MINUTES_ID={0} AND OBJECT_TYPE={4} AND OBJECT_ID IN({3}) AND CREATED_BY!={5}";
                        break;
                    #endregion

                    #region Update
                    case SQL_UPDATE_MEETING_COUNTERS:
                        // {0} is the whole SET list. There is no WHERE, so every row of
                        // COUNTERS_MEETING is written.
                        strSQL = "UPDATE     COUNTERS_MEETING SET {0} ";
                        break;

                    case SQL_UPDATE_MEETING_HEADER:
                        // {0} is a SET list such as "STATUS = 1, VENUE = 'X'" built by the caller.
                        strSQL = "UPDATE     MEETING_HEADER SET {0} WHERE MEETING_ID = {1}";
                        break;

                    case SQL_UPDATE_USERS_INFO:
                        // Without a USER_TYPE filter, this updates every role row that the login
                        // holds in the meeting.
                        strSQL = "UPDATE     MEETING_USERS SET {0} WHERE MEETING_ID = {1} AND LOGIN_NAME = '{2}'";
                        break;                

                    case SQL_UPDATE_MEETING_MINUTES:
                        // Updates one minute item through a caller-built SET list.
                        strSQL = "UPDATE     MEETING_MINUTES SET {0} WHERE MINUTES_ID = {1}";
                        break;

                    case SQL_UPDATE_MEETING_ACTIONEE_INFO:
                        // Changes every actionee row of the minute at once.
                        strSQL = "UPDATE     MEETING_MINUTES_ACTIONEE SET {0} WHERE MINUTES_ID = {1}";
                        break;

                    case SQL_UPDATE_USERS_INFO_BASED_ON_SATATUS:
                        // Updates one actionee's row on a minute only while it is not CLOSED; a
                        // closed row is left as is.
                        strSQL = "UPDATE MEETING_MINUTES_ACTIONEE SET {0} WHERE MINUTES_ID = {1} AND ACTIONEE = '{2}'  AND  STATUS <> "+(int)(CConstants.ACTION_ITEM_STATUS.CLOSED) +"";
                            break;

                    case SQL_UPDATE_MEETING_STATUS_WHEN_NO_ACTION_ITEM:
                        // The LEFT JOIN with ACTIONEE IS NULL selects minutes that have no
                        // actionee row and sets them to CLOSED whatever their current status.
                        // Value 1022 does the same only for ON_GOING minutes.
                        strSQL = "UPDATE MM SET MM.STATUS = " + (int)(CConstants.MEETING_MINUTES_STATUS.CLOSED) +" \r\n" +
                                                "FROM MEETING_MINUTES MM \r\n" +
                                                "LEFT JOIN MEETING_MINUTES_ACTIONEE MMA ON MM.MINUTES_ID = MMA.MINUTES_ID\r\n" +
                                                "WHERE MM.MEETING_ID = {0} AND MMA.ACTIONEE IS NULL";
                        break;
                    case SQL_UPDATE_MEETING_HEADER_STATUS_BASED_ON_MINUTES:
                        // Moves minutes in CREATED or APPROVED status to status {1}; minutes in
                        // other states are untouched.
                        strSQL = "UPDATE MM SET STATUS = {1}  FROM MEETING_MINUTES MM WHERE MM.MEETING_ID = {0} AND (STATUS = " + (int)(CConstants.MEETING_MINUTES_STATUS.CREATED) + " OR STATUS = " + (int)(CConstants.MEETING_MINUTES_STATUS.APPROVED) + ")";
                        break;
                    case SQL_UPDATE_MEETING_HEADER_STATUS_BASED_ON_MINUTES_ACTIONEE:
                        // Only minutes that have actionees and are CREATED or REJECTED move to
                        // {1}. The join repeats a minute once per actionee, but each minute is
                        // still updated once.
                        strSQL = "UPDATE MM SET MM.STATUS = {1} FROM  MEETING_MINUTES MM \r\n" +
                                                "INNER JOIN MEETING_MINUTES_ACTIONEE MMA ON MM.MINUTES_ID = MMA.MINUTES_ID \r\n" +
                                                "WHERE MM.MEETING_ID = {0} AND (MM.STATUS = " + (int)(CConstants.MEETING_MINUTES_STATUS.CREATED) + " OR MM.STATUS = " + (int)(CConstants.MEETING_MINUTES_STATUS.REJECTED) + ")";
                        break;
                    case SQL_UPDATE_MEETING_STATUS_BASED_ON_CANCEL:
                        // Returns meeting {0} from REJECTED to SCHEDULED; a meeting in any other
                        // state is not changed.
                        strSQL = "UPDATE MM SET MM.STATUS = " + (int)(CConstants.SCHEDULE_STATUS.SCHEDULED) + " \r\n" +
                                                    "FROM MEETING_HEADER  MM WHERE MM.MEETING_ID = {0} AND MM.STATUS = " + (int)(CConstants.SCHEDULE_STATUS.REJECTED) + " ";
                        break;
                    case SQL_UPDATE_MEETING_ITEMS_STATUS_BASED_ON_CANCEL:
                        // Cancels every minute of the meeting except those already CLOSED.
                        strSQL = "UPDATE MM SET MM.STATUS = " + (int)(CConstants.MEETING_MINUTES_STATUS.CANCELLED) + " FROM MEETING_MINUTES MM WHERE MEETING_ID = {0}  AND STATUS <> "+(int)(CConstants.MEETING_MINUTES_STATUS.CLOSED)+"";
                        break;
                    case SQL_UPDATE_MEETING_MINUTES_ACTIONEE_INFO_FORWARDACTION:
                        // Same as value 1006 without the CLOSED guard, so it also rewrites closed
                        // rows.
                        strSQL = "UPDATE     MEETING_MINUTES_ACTIONEE SET {0} WHERE MINUTES_ID = {1} AND ACTIONEE = '{2}'";
                        break;
                    case SQL_UPDATE_USERS_INFO_BASED_ON_SATATUS_AND_TYPE:
                        // Copies the user's highest STATUS and latest ACKNOWLEDGE_ON from their
                        // other role rows into the row for role {2}. For example, an invitee row
                        // with status 1 gives the organiser row status 1. With no other rows,
                        // STATUS becomes 0 and ACKNOWLEDGE_ON keeps its value through ISNULL.
                        strSQL = "UPDATE MEETING_USERS SET \r\n"+
                            "STATUS = ISNULL((SELECT MAX(STATUS) STATUS FROM MEETING_USERS WHERE MEETING_ID = {0} AND  LOGIN_NAME = '{1}' AND USER_TYPE <> {2}),0) \r\n" +
                            ",ACKNOWLEDGE_ON =ISNULL((SELECT MAX(ACKNOWLEDGE_ON) ACKNOWLEDGE_ON FROM MEETING_USERS WHERE MEETING_ID = {0} AND  LOGIN_NAME = '{1}' AND USER_TYPE <> {2}),ACKNOWLEDGE_ON)\r\n" +
                            "WHERE MEETING_ID = {0} AND  LOGIN_NAME = '{1}' AND USER_TYPE = {2}";
                        break;
                    case SQL_UPDATE_USERS_INFO_BASED_ON_USER_TYPE:
                        // Marks the login's organiser row ACCEPTED unless it already is, so
                        // repeating the statement changes nothing.
                        strSQL = "UPDATE MEETING_USERS SET STATUS = " + (int)(CConstants.MESSAGE_BOARD_STATUS.ACCEPTED) + " WHERE MEETING_ID = {0} AND LOGIN_NAME = '{1}' AND USER_TYPE = " + (int)(CConstants.CONFERANCE_USER_TYPE.ORGANISER) + " AND STATUS <> "+(int)(CConstants.MESSAGE_BOARD_STATUS.ACCEPTED)+" ";
                        break;
                    case SQL_UPDATE_EXT_USER:
                        // External users are keyed by meeting and email, and {2} is placed inside
                        // quotes.
                        strSQL = "UPDATE MEETING_EXT_USERS SET {0} WHERE MEETING_ID = {1} AND EXTERNAL_EMAIL_ID = '{2}'";
                        break;
                    case SQL_UPDATE_MEETING_AGENDA:
                        // Updates a single agenda item by id with the caller's SET list.
                        strSQL = "UPDATE MEETING_AGENDA SET {0} WHERE AGENDA_ID= {1}";
                        break;
                    case SQL_UPDATE_USERS_INFO_WITH_REMARKS:
                        // Same key as value 1003; only the constant name differs.
                        strSQL = "UPDATE MEETING_USERS SET {0} WHERE MEETING_ID= {1} AND LOGIN_NAME= '{2}'";
                        break;
                    case SQL_UPDATE_EXT_USER_WITH_REMARKS:
                        // Same key as value 1015.
                        strSQL = "UPDATE MEETING_EXT_USERS SET {0} WHERE MEETING_ID= {1} AND EXTERNAL_EMAIL_ID = '{2}'";
                        break;
                    case SQL_UPDATE_ESCALATION_COMPLETED:
                        // Updates every escalation entry of user {2} in meeting {1}, across all
                        // its minutes.
                        strSQL = "UPDATE MEETING_MINUTES_ESCALATION SET {0} WHERE MEETING_ID= {1}  AND USER_ID ={2}";
                        break;
                    case SQL_UPDATE_ESCALATION_COMPLETED_BY_ID:
                        // Targets one escalation entry by its own id.
                        strSQL = "UPDATE MEETING_MINUTES_ESCALATION SET {0} WHERE MINUTES_ESCALATION_ID= {1} ";
                        break;
                    case SQL_UPDATE_MEETING_MINUTES_ACTIONEE_USERS_INFO_WITH_REMARKS:
                        // Like value 1006, with ACTIONEE checked last.
                        strSQL = "UPDATE     MEETING_MINUTES_ACTIONEE SET {0} WHERE MINUTES_ID = {1} AND STATUS <> "+(int)(CConstants.ACTION_ITEM_STATUS.CLOSED)+" AND ACTIONEE='{2}'";                            
                        break;
                    case SQL_UPDATE_MEETING_STATUS_WHEN_NO_ACTION_ITEM_MINUTES_ON_HOLD:
                        // Closes actionee-less minutes only while they are ON_GOING.
                        strSQL = "UPDATE MM SET MM.STATUS = " + (int)(CConstants.MEETING_MINUTES_STATUS.CLOSED) +"\r\n" +
                                                            "FROM MEETING_MINUTES MM \r\n" +
                                                            "LEFT JOIN MEETING_MINUTES_ACTIONEE MMA ON MM.MINUTES_ID = MMA.MINUTES_ID\r\n" +
                                                            "WHERE MM.MEETING_ID = {0} AND MMA.ACTIONEE IS NULL AND MM.STATUS = "+(int)(CConstants.MEETING_MINUTES_STATUS.ON_GOING);
                        break;
                    case SQL_UPDATE_MINUTES_WHEN_APPROVAL_ACTIONEE_REJECTED:
                        // Puts minute {0} back to ON_GOING when actionee {1}'s row on it is
                        // REJECTED; otherwise nothing changes.
                        strSQL = "UPDATE MM SET MM.STATUS = "+(int)(CConstants.MEETING_MINUTES_STATUS.ON_GOING)+" " +
                                "FROM MEETING_MINUTES MM\r\n" +
                                "INNER JOIN MEETING_MINUTES_ACTIONEE MMA ON MM.MINUTES_ID =MMA.MINUTES_ID\r\n" +
                                "WHERE MMA.MINUTES_ID = {0} AND MMA.ACTIONEE = '{1}' AND MMA.STATUS = "+(int)(CConstants.ACTION_ITEM_STATUS.REJECTED);
                        break;
                    #endregion

                    #region Delete
                    case SQL_DELETE_MEETING_DELIVERABLE:
                        // Removes one deliverable, matched by meeting, object id and object type.
                        strSQL = "DELETE     FROM MEETING_DELIVERABLES WHERE MEETING_ID = {0} AND OBJECT_ID = {1} AND OBJECT_TYPE = {2} ";
                        break;

                    case SQL_DELETE_MEETING_USER:
                        // Removes only the given role of the login; the same user's other roles
                        // stay.
                        strSQL = "DELETE     FROM MEETING_USERS WHERE MEETING_ID = {0} AND LOGIN_NAME = '{1}' AND USER_TYPE = {2}";
                        break;

                    case SQL_DELETE_MEETING_ATTACHMENT:
                        strSQL = "DELETE     FROM MEETING_ATTACHMENTS WHERE MEETING_ID = {0} AND FILE_ID = {1}";
                        break;

                    case SQL_DELETE_MEETING_MINUTES_ATTACHMENT:
                        // Filters by MEETING_ID, so it clears the attachments of every minute in
                        // the meeting.
                        strSQL = "DELETE     FROM MEETING_MINUTES_ATTACHMENTS WHERE MEETING_ID = {0}";
                        break;

                    case SQL_DELETE_MEETING_MINUTES_ACTIONEE:
                        // Clears the actionees of all minutes in the meeting.
                        strSQL = "DELETE     FROM MEETING_MINUTES_ACTIONEE WHERE MEETING_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_MINUTES_NON_INVITEE:
                        strSQL = "DELETE     FROM MEETING_MINUTES_NON_INVITEE WHERE MEETING_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_MINUTES:
                        // Deletes every minute of the meeting but none of their actionee,
                        // notified-user, attachment, escalation or comment rows, which have their
                        // own deletes.
                        strSQL = "DELETE     FROM MEETING_MINUTES WHERE MEETING_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_USERS:
                        strSQL = "DELETE     FROM MEETING_USERS WHERE MEETING_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_ATTACHMENTS:
                        strSQL = "DELETE     FROM MEETING_ATTACHMENTS WHERE MEETING_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_DELIVERABLES:
                        strSQL = "DELETE     FROM MEETING_DELIVERABLES WHERE MEETING_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_HEADER:
                        // Removes the header row only; participants, minutes, agendas and
                        // attachments each need their own statement.
                        strSQL = "DELETE     FROM MEETING_HEADER WHERE MEETING_ID = {0}";
                        break;
                    case SQL_DELETE_MINUTES_ATTACHMENT:
                        // Removes one attachment from one minute, matched by object id and type.
                        strSQL = "DELETE     FROM MEETING_MINUTES_ATTACHMENTS WHERE MINUTES_ID = {0} AND OBJECT_ID = {1} AND OBJECT_TYPE = {2}";
                        break;
                    case SQL_DELETE_MINUTES_ACTIONEE_SINGLE_USER:
                        // {1} is placed inside quotes.
                        strSQL = "DELETE     FROM MEETING_MINUTES_ACTIONEE WHERE MINUTES_ID = {0} AND ACTIONEE = '{1}'";
                        break;
                    case SQL_DELETE_MINUTES_NON_INVITEE_SINGLE_USER:
                        strSQL = "DELETE     FROM MEETING_MINUTES_NON_INVITEE WHERE MINUTES_ID = {0} AND LOGIN_NAME = '{1}'";
                        break;
                    case SQL_DELETE_MINUTES:
                        // Removes one minute item; its child rows have separate MINUTES_ID
                        // deletes.
                        strSQL = "DELETE     FROM MEETING_MINUTES WHERE MINUTES_ID = {0}";
                        break;
                    case SQL_DELETE_MINUTES_ATTACHMENTS:
                        strSQL = "DELETE     FROM MEETING_MINUTES_ATTACHMENTS WHERE MINUTES_ID = {0}";
                        break;
                    case SQL_DELETE_MINUTES_ACTIONEE:
                        strSQL = "DELETE     FROM MEETING_MINUTES_ACTIONEE WHERE MINUTES_ID = {0}";
                        break;
                    case SQL_DELETE_MINUTES_NON_INVITEE:
                        strSQL = "DELETE     FROM MEETING_MINUTES_NON_INVITEE WHERE MINUTES_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_EXT_USERS:
                        // Removes every external user of the meeting.
                        strSQL = "DELETE  FROM MEETING_EXT_USERS WHERE MEETING_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_SINGLE_EXT_USERS:
                        // Removes one external user by email.
                        strSQL = "DELETE FROM MEETING_EXT_USERS WHERE MEETING_ID = {0} AND EXTERNAL_EMAIL_ID = '{1}'";
                        break;
                    case SQL_DELETE_MEETING_SINGLE_AGENDA:
                        // Removes one agenda item; value 59 reports whether minutes still
                        // reference it.
                        strSQL = "DELETE FROM MEETING_AGENDA WHERE AGENDA_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_ALL_AGENDA:
                        // Removes every agenda item of the meeting.
                        strSQL = "DELETE  FROM MEETING_AGENDA WHERE MEETING_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_MINUTES_ESCALATION:
                        // Despite its name, this removes a single escalation entry by its own id.
                        strSQL = "DELETE FROM MEETING_MINUTES_ESCALATION WHERE MINUTES_ESCALATION_ID = {0}";
                        break;
                    case SQL_DELETE_MINUTES_ESCALATION:
                        // Removes all escalation entries of one minute.
                        strSQL = "DELETE FROM MEETING_MINUTES_ESCALATION WHERE MINUTES_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_MINUTES_COMMENTS:
                        // Filters on MINUTES_ID despite the MEETING in its name; value 2026 is the
                        // per-meeting form.
                        strSQL = "DELETE FROM MEETING_MINUTES_COMMENTS WHERE MINUTES_ID = {0}";
                        break;
                    case SQL_DELETE_MINUTES_COMMENTS:
                        // Filters on MEETING_ID, removing the comments of every minute in the
                        // meeting.
                        strSQL = "DELETE FROM MEETING_MINUTES_COMMENTS WHERE MEETING_ID = {0}";
                        break;
                    case SQL_DELETE_MEETING_MAIL_PROPER:
                        // Removes the template link for one meeting type and operation pair.
                        strSQL = "DELETE FROM MEETING_TYPE_MAIL_OPERATION_LINK WHERE MEETING_TYPE_ID = {0} AND MEETING_OPERATION_ID = {1}";
                        break;
					#endregion
				}
            }
            finally 
            {
                
            }
            // Returns the selected template, or String.Empty when iIndex matched no case.
            return strSQL;
        }

    }
}
