/*
 * Holds one piece of mutable state, miDBType, beside nested enumerations that carry no state.
 * Being a static field, miDBType is shared by every caller in the process. Program and the
 * CModuleBankTests constructor both write MSSQL (0) to it before calling CSQLManager.GetSQL, and
 * the tests turn off parallel runs because of this sharing. The UTILITIES messages 239 and 240 in
 * CMsgManager word the case where the type is not set.
 */
namespace Wrench_Shared
{
    /// <summary>
    /// The database type that the host sets at start, and the constants that the meeting and RFI banks put into the SQL text
    /// </summary>
    public static class CConstants
    {
        /// <summary>
        /// The database type (CEnumerator.DBType) that the host sets; -1 until it is set
        /// </summary>
        public static int miDBType = -1;

        #region Meetings
        public enum ACTION_ITEM_STATUS
        {
            OPEN = 1,
            CLOSED,
            REJECTED
        }

        public enum COMPANY_OBJECT_TYPE
        {
            OBJ_DOCUMENT = 0,
            OBJ_WBS = 1,
            OBJ_FILE = 2
        }

        public enum ATTACHMENT_TYPE
        {
            MINUTES = 1,
            DISCUSSION
        }

        /// <summary>
        /// Numbers do not follow declaration order: APPROVER is 3 though it is listed after
        /// ACTIONEE (4). Meetings statement 47 in CModuleBankTests expects USER_TYPE = 3.
        /// </summary>
        public enum CONFERANCE_USER_TYPE
        {
            ORGANISER = 1,
            CHAIRPERSON = 2,
            ACTIONEE = 4,
            NON_INVITIES = 5,
            APPROVER = 3,
            INVITIES = 6
        }

        public enum MEETING_ACCESS_TYPE
        {
            RESTRICTED = 1,
            PROJECT
        }

        /// <summary>
        /// The same names carry other numbers in MEETING_MINUTES_HISTORY_OPERATION: CLOSED is 7
        /// here but 3 there, and ON_HOLD is 3 here but 9 there. A cast between the two does not map
        /// a status to its operation.
        /// </summary>
        public enum MEETING_MINUTES_STATUS
        {
            CREATED = 1,
            ON_GOING,
            ON_HOLD,
            COMPLETED,
            APPROVED,
            REJECTED,
            CLOSED,
            CANCELLED
        }

        public enum MEETING_MINUTES_HISTORY_OPERATION
        {
            CREATED = 1,
            UPDATE,
            CLOSED,
            COMPLETED,
            REOPENED,
            APPROVED,
            REJECTED,
            CANCELLED,
            ON_HOLD,
            RESUME,
            ATTACHMENT,
            COMMENTS
        }

        public enum COMPLETION_TYPE
        {
            ALL_MUST_COMPLETE = 1
        }

        public enum SCHEDULE_STATUS
        {
            SCHEDULED = 1,
            REJECTED
        }

        public enum MESSAGE_BOARD_STATUS
        {
            ACCEPTED = 1
        }
        #endregion

        #region Request for information
        public enum eRFI_STATUS
        {
            DRAFT = 0,
            SUBMITTED = 1
        }

        public enum eGENEALOGY_OBJECT_TYPE
        {
            PROJECT = 1
        }

        public enum eRFI_MANAGE_RIGHT
        {
            ACCESS_ALLOWED = 1,
            ACCESS_DENIED
        }

        /// <summary>
        /// TENDER = 90 sits between lower numbers. A member added at the end without a value would
        /// take 3, one past DOCUMENT_ATTACHMENT = 2.
        /// </summary>
        public enum eObjectType
        {
            DOCUMENT = 0,
            TENDER = 90,
            RFI = 1,
            DOCUMENT_ATTACHMENT = 2
        }

        /// <summary>
        /// The RFI statement 20 in CModuleBankTests expects CONVERSATION_TYPE = 2, which is
        /// FORWARD.
        /// </summary>
        public enum eRFI_CONVERSATION_TYPE
        {
            STANDARD = 1,
            FORWARD
        }

        public enum eRFI_RECIPIENTS_TYPE
        {
            TO = 1,
            CC
        }

        /// <summary>
        /// The RFI bank's statement numbers: updates from 1001, deletes from 2001
        /// </summary>
        public enum eSQLs
        {
            /// <summary>
            /// Members after an explicit number count up from it, so the updates run 1001 to 1004
            /// and the deletes run from 2001 to 2013. A member inserted mid-list renumbers every
            /// one after it up to the next explicit number.
            /// </summary>
            SQL_UPDATE_RFI_HDR = 1001,
            SQL_UPDATE_RFI_CONVERSATIONS,
            SQL_UPDATE_RFI_CONVERSATIONS_ATTACHMENTS,
            SQL_UPDATE_CONVERSATION_RECIPIENT_STATUS,

            SQL_DELETE_RFI_HDR = 2001,
            SQL_DELETE_RFI_OBJECTS,
            SQL_DELETE_RFI_RECIPIENTS,
            SQL_DELETE_RFI_REFFERENCES,
            SQL_DELETE_RFI_CONVERSATIONS,
            SQL_DELETE_RFI_CONVERSATIONS_ATTACHMENTS,
            SQL_DELETE_RFI_OBJECTS_SINGLE,
            SQL_DELETE_RFI_RECIPIENTS_SINGLE,
            SQL_DELETE_RFI_REFFERENCES_SINGLE,
            SQL_DELETE_RFI_CONVERSATIONS_SINGLE,
            SQL_DELETE_RFI_CONVERSATIONS_ATTACHMENTS_SINGLE,
            SQL_DELETE_RFI_CONVERSATIONS_ATTACHMENTS_PER_CONVERSATION,
            SQL_DELETE_CONVERSATION_RECIPIENT_SINGLE
        }
        #endregion
    }
}
