/*
 * Every enumeration here is nested in the static class, so callers name it as
 * EnumLib.TenderStatus, and each one starts at 1, so its default value 0 matches no member.
 * Numbers count up from the first member, so inserting a member shifts every number after it.
 */
namespace BelvaVia
{
    /// <summary>
    /// The enumerations that the notification bank puts into the SQL text as numbers
    /// </summary>
    internal static class EnumLib
    {
        /// <summary>
        /// The risk statement 19 in CModuleBankTests expects "WHEN 1 THEN 'To' WHEN 2 THEN 'Cc'
        /// WHEN 3 THEN 'Bcc'", which matches these three numbers.
        /// </summary>
        public enum NotificationRecipientType
        {
            To = 1,
            Cc,
            Bcc
        }

        public enum NotificationResourceType
        {
            User = 1,
            Group,
            ExtUser
        }

        public enum NotificationObjectType
        {
            Project = 1,
            Transmittal,
            User,
            Group
        }

        public enum CustomCharObjectType
        {
            DocumentInfo = 1
        }

        public enum NotificationObjectSubType
        {
            TransmittalType = 1,
            Document,
            Snag,
            Issue,
            Risk
        }

        public enum TransmittalCategory
        {
            Document = 1
        }

        public enum TransmittalStatus
        {
            Issued = 1
        }

        /// <summary>
        /// The notification statement 57 in CModuleBankTests expects "WHEN 1 THEN 'Before' WHEN 2
        /// THEN 'After' WHEN 3 THEN 'On'", which matches these numbers.
        /// </summary>
        public enum NotificationTriggeringType
        {
            BeforeEvent = 1,
            AfterEvent,
            OnEvent
        }

        public enum TimeSheetStatus
        {
            Submitted = 1,
            Rejected
        }

        public enum JobExeStatus
        {
            Open = 1,
            Overdue
        }

        /// <summary>
        /// Same names and numbers as JobPriority, but a distinct type, so passing a value from one
        /// to the other needs a cast.
        /// </summary>
        public enum NotificationMoreInfoType
        {
            Top = 1,
            High,
            Low
        }

        public enum JobPriority
        {
            Top = 1,
            High,
            Low
        }

        public enum NotificationActioneeType
        {
            Carbon = 1,
            Distribution,
            NotificationResolver,
            Issuer,
            OriginDefaultUser,
            InternalDistributionUser
        }

        public enum RiskActionStatus
        {
            Open = 1
        }

        /// <summary>
        /// BidNotCloased is 1 here but 2 in TenderStatus, so casting a value between the two does
        /// not keep the name.
        /// </summary>
        public enum TenderVendorsStatus
        {
            BidNotCloased = 1,
            NotResponded,
            ProceededToBid,
            RejectedTheBid
        }

        public enum TenderObjectType
        {
            Tender = 1
        }

        public enum TenderObjectSubType
        {
            Vendors = 1,
            Settings
        }

        public enum NotificationEventType
        {
            TenderVendorsSelection = 1,
            TenderPrice,
            TenderTechnicalResponse,
            TenderResponseDueDateReminder
        }

        public enum TenderStatus
        {
            BidStarted = 1,
            BidNotCloased
        }
    }
}
