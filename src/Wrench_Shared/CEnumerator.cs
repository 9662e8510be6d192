/*
 * Gathers the shared enumerations, plus two static classes, DBManager and PersonalFolder, that
 * nest more of them. Because of that nesting, a name can occur twice at different paths, as
 * CEnumerator.Operations and CEnumerator.PersonalFolder.Operations. Modules is the selector that
 * Program, CSQLManager.GetSQL and CMsgManager.GetMessage switch on. Most numbers are implicit,
 * counted up from the previous member, so the position of a member decides its value.
 */
namespace Wrench_Shared
{
    /// <summary>
    /// The enumerations that CSQLManager and the module banks put into the SQL text as numbers
    /// </summary>
    public static class CEnumerator
    {
        /// <summary>
        /// Counted from ACCESS_CONTROL = 1, NUMBERGENERATOR is 15, and CUSTOM_PROPERTIES jumps to
        /// 17. From there TIMESHEET is 18, UTILITIES 19, and so on up to Wrench at 41.
        /// </summary>
        public enum Modules
        {
            ACCESS_CONTROL = 1,
            Master,
            DOCUMENT,
            Workflow,
            WORK_BREAKDOWN_STRUCTURE,
            TRANSMITTAL,
            PROJECTS,
            PART,
            PRODUCT_STRUCTURE,
            ChangeManagement,
            MINUTES_OF_MEETING,
            MAIL,
            SECURITY,
            GENEALOGY,
            NUMBERGENERATOR,
            CUSTOM_PROPERTIES = 17,
            TIMESHEET,
            UTILITIES,
            SUBMITTAL,
            SEARCH,
            PACKAGES,
            MEETINGS,
            CHECKLIST,
            PERSONALFOLDER,
            Cost,
            SHORTMESSAGE,
            NOTIFICATION,
            DefectsManagement,
            RISK_MANAGEMENT,
            VendorManagement,
            BillOfQuantity,
            Tender,
            JOINT_MEASUREMENT_SHEET,
            RADAR,
            REQUEST_FOR_INFO,
            UICUSTOMIZATION,
            Delegation,
            DBMANAGER,
            WORK_PACKAGE,
            Wrench,
            /// <summary>
            /// WORKFLOW fills the gap at 16 and differs from Workflow (4) only by case. Program's
            /// Enum.TryParse with ignoreCase false tells the two apart. A numeric argument such as
            /// "12" also parses, here to MAIL.
            /// </summary>
            WORKFLOW = 16,
            /// <summary>
            /// EXT_AGENCY continues right after Wrench (41), so TOM is 43, BOM 44 and DMS 45, and
            /// no number repeats among the modules.
            /// </summary>
            EXT_AGENCY = 42,
            TOM,
            BOM,
            DMS
        }

        /// <summary>
        /// Counts from DOCUMENT = 0, so TASK is 1, PROJECT is 5 and None ends the run at 43.
        /// </summary>
        public enum Objects
        {
            DOCUMENT = 0,
            TASK = 1,
            PART,
            CHANGE_PROPOSAL,
            CHANGE_NOTE,
            PROJECT,
            WBS,
            MASTERS,
            ProductStructure,
            MinutesOfMeeting,
            USER,
            UserRoleUpdate,
            Workflow,
            Transmittal,
            TimeSheet,
            Inspection,
            Reports,
            CertificationBreakDownStructure,
            Ideation,
            SITE_ISSUE,
            RULE_FOR_TASK,
            TRIGGERS,
            Cost,
            DEFECT,
            RModule,
            RModuleReference,
            RModuleImplementation,
            RReqirement,
            FactoryOrder,
            PersonalFolder,
            Enquiry,
            TRANSACTION_QUEUE,
            Materials,
            Submittal,
            Packages,
            UserFolder,
            SafetyIssue,
            SnagGroup,
            SafetyInspectionGroup,
            QualityNoteGroup,
            RISK,
            TimesheetActivity,
            INBOX,
            None,

            /// <summary>
            /// The aliases reuse existing numbers and do not move the count. Enum.ToString for a
            /// value with several names may return any of them, so ToString on BOM can give another
            /// name for 8, and TryParse accepts every alias.
            /// </summary>
            DOC = DOCUMENT,
            Document = DOCUMENT,
            Documents = DOCUMENT,
            DRW = TASK,
            Task = TASK,
            Tasks = TASK,
            Part = PART,
            BOM = ProductStructure,
            CR = CHANGE_PROPOSAL,
            DCR = CHANGE_PROPOSAL,
            ChangeRequest = CHANGE_PROPOSAL
        }

        /// <summary>
        /// The same names have other numbers from enumeration to enumeration: TASK is 1 in Objects,
        /// 2 here and 5 in Objects_SEC. A cast between them therefore changes the object named.
        /// </summary>
        public enum Objects_MOM
        {
            DOCUMENT = 1,
            TASK,
            Part,
            ProductStructure
        }

        public enum Objects_SEC
        {
            DOCUMENT = 1,
            PROJECT,
            WORK_BREAKDOWN_STRUCTURE,
            MASTERS,
            TASK,
            PART,
            CHANGE_REQUEST,
            CHANGE_NOTE,
            Workflow,
            Reports,
            MINUTES_OF_MEETING,
            TRANSMITTAL,
            TimeSheet,
            CERTIFICATION_BREAK_DOWN_STRUCTURE,
            PRODUCT_STRUCTURE,
            IDEATION,
            Cost,
            FactoryOrder,
            PersonalFolder
        }

        /// <summary>
        /// MSSQL is 0, so the -1 that CConstants.miDBType starts with matches no member.
        /// </summary>
        public enum DBType
        {
            MSSQL = 0,
            Oracle = 1
        }

        public static class DBManager
        {
            /// <summary>
            /// Starts at 1, as do OrderBy and DBOperators, so a default value of 0 names no member.
            /// </summary>
            public enum DataTypes
            {
                dbSTRING = 1,
                dbINT,
                dbFLOAT,
                dbDOUBLE,
                dbDATETIME,
                dbBOOL,
                dbDECIMAL
            }

            public enum OrderBy
            {
                ASC = 1,
                DESC
            }

            public enum DBOperators
            {
                Equal = 1
            }
        }

        public static class PersonalFolder
        {
            /// <summary>
            /// The operations of a personal folder's log, printed by name in the log's OPERATION_NAME
            /// </summary>
            public enum Operations
            {
                /// <summary>
                /// Numbers 7 to 13 have no member, so Enum.IsDefined is false for them and ToString
                /// prints the digits. The search statement 110 in CModuleBankTests expects WHEN 6
                /// THEN 'Publish', matching Publish.
                /// </summary>
                Create = 0,
                Rename = 1,
                Delete = 2,
                Move = 3,
                Copy = 4,
                Share = 5,
                Publish = 6,
                Upload = 14,
                Download = 15
            }
        }

        #region Change management
        public enum TaskStatus
        {
            eTaskStart = 1,
            eTaskOpen
        }

        public enum objStatus
        {
            OPEN = 1,
            SUBMITTED,
            APPROVED,
            REJECTED,
            CLOSED
        }

        public enum ObjectType
        {
            eDocument = 1,
            ePart,
            eBOM
        }

        public enum FileAssociationType
        {
            FolderFile = 1
        }

        public enum LinkTypes
        {
            DOC_ECLPART = 1
        }

        public enum DLNotification
        {
            eCR = 1
        }
        #endregion

        #region Mail
        public enum FileTypes
        {
            DocRef = 1,
            TestData,
            Design,
            Transmittal,
            Correspondence,
            Comments,
            EMaintenance,
            POMS,
            EBaa
        }

        public enum ShareTypes
        {
            RestrictedOrigins = 2
        }

        public enum Origin
        {
            Primary = 1
        }

        /// <summary>
        /// Unlike PersonalFolder.Operations, this one starts at 1, and TimesheetSubmitForApproval
        /// is 17.
        /// </summary>
        public enum Operations
        {
            None = 1,
            Edit,
            Checker,
            Assign,
            Approve,
            SendBack,
            Reassign,
            ReassignApproval,
            ReassignEditor,
            WorkRequest,
            WorkRequestAssignEditor,
            WorkRequestResponse,
            TeamRemovalApproval,
            VoidApprove,
            VoidSendBack,
            MailNotificationReplyAction,
            TimesheetSubmitForApproval
        }

        public enum WFRoutingHistoryStatus
        {
            Pending = 0,
            Approved = 1
        }

        /// <summary>
        /// PRIMARY is 2 here but 1 in CWorkflowEnumerator.WFRoutingHistorySubType.
        /// </summary>
        public enum WFRoutingHistorySubType
        {
            Main = 1,
            PRIMARY,
            REVIEW
        }

        /// <summary>
        /// Mail statement 1016 in CModuleBankTests expects STATUS IN (2,3), which are Read and
        /// Replied.
        /// </summary>
        public enum MailRecipientStatus
        {
            New = 1,
            Read,
            Replied
        }

        public enum MailSource
        {
            CCTab = 1
        }

        public enum ProcessStatus
        {
            InProgress = 1
        }

        public enum WorkRequestStatus
        {
            Process = 1,
            Discuss,
            Ready,
            Editing,
            Response,
            Completed
        }

        public enum MailRecipientMode
        {
            To = 1,
            CC,
            BCC
        }
        #endregion

        #region Checklist
        public enum PropertyTypes
        {
            OBJECT = 1,
            CUSTOMFIELD
        }

        /// <summary>
        /// CLOSED is 1, and checklist statement 29 in CModuleBankTests expects CHECKLIST_STATUS =
        /// 1.
        /// </summary>
        public enum ChecklistStatus
        {
            DRAFTED = 0,
            CLOSED = 1
        }

        public enum RuleTypes
        {
            VALIDATE = 1,
            OPERATION
        }

        public enum ChecklistTriggerUserStatus
        {
            OPEN = 1
        }

        public enum ChecklistItemStatus
        {
            NA = 1
        }

        public enum ChecklistPropertyType
        {
            OBJECT_PROPERTY = 1,
            CUSTOM_PROPERTY
        }

        public enum WFRoutingClosureTypes
        {
            NONE = 1,
            PROGRESS,
            CLOSURE
        }

        public enum CheckListAssignType
        {
            ASSIGNED = 1,
            INHERITED
        }
        #endregion

        #region Transmittal
        public enum TransCategory
        {
            MAIL = 1,
            DOCUMENT,
            DISTRIBUTION
        }

        /// <summary>
        /// Declared out of numeric order: by value the order is DRAFT 0, RELEASED 1, ACKNOWLEDGED
        /// 2, APPROVED 3, and comparisons of values follow that order.
        /// </summary>
        public enum TransStatus
        {
            DRAFT = 0,
            APPROVED = 3,
            RELEASED = 1,
            ACKNOWLEDGED = 2
        }

        /// <summary>
        /// Shares DRAFT 0 and RELEASED 1 with TransStatus, so a cast between the two keeps those
        /// names, while TransStatus 2 and 3 have no name here.
        /// </summary>
        public enum TransMainStatus
        {
            DRAFT = 0,
            RELEASED = 1
        }

        /// <summary>
        /// RELEASED is 1 here as in TransStatus, but there is no member for 0.
        /// </summary>
        public enum QueueStatus
        {
            RELEASED = 1,
            COMPLETED,
            ONHOLD
        }

        public enum AssoDocType
        {
            COM = 1,
            SPECTER,
            UDocument
        }

        public enum ResourceType
        {
            To = 1
        }

        public enum StageStatus
        {
            CURRENT = 1
        }

        public enum ObjTypeBased
        {
            DOC = 1
        }

        public enum ShareOption
        {
            Restricted = 2
        }

        public enum UserOrigin
        {
            INT = 1
        }

        public enum MailBoxAddressType
        {
            USER = 1,
            ORDER
        }

        public enum MenuItem
        {
            TOM_DOC = 1
        }
        #endregion
    }
}
