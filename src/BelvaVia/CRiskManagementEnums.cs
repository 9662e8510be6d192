/*
 * Groups the risk module's enumerations in static holder classes; every enum pins its first member
 * to 1, so the rest count up by one.
 */
namespace BelvaVia
{
    // The enumerations that the risk management bank puts into the SQL text as numbers
    internal static class ERiskActions
    {
        public enum EActionStatus
        {
            Open = 1,
            /// <summary>
            /// Closed gets 2 by counting on from Open, so reordering or inserting members changes
            /// the numbers placed in the SQL text.
            /// </summary>
            Closed
        }

        public enum EActionPriority
        {
            Low = 1,
            Medium,
            /// <summary>
            /// High is 3; starting at 1 leaves 0, the default of an unset enum field, matching no
            /// member.
            /// </summary>
            High
        }

        public enum EActionMode
        {
            One = 1,
            All
        }
    }

    internal static class ERiskRegisterDetail
    {
        public enum EStatus
        {
            Open = 1,
            Closed
        }

        public enum EApproach
        {
            Accept = 1,
            Mitigate,
            Avoid
        }
    }

    internal static class ERiskActionee
    {
        public enum EActioneeStatus
        {
            Open = 1,
            Closed
        }
    }

    internal static class ERiskActionNotification
    {
        public enum ENotificationType
        {
            To = 1,
            Cc,
            Bcc
        }
    }

    internal static class ERiskObjects
    {
        public enum EObjectType
        {
            WBSItem = 1,
            Task
        }
    }

    internal static class ERiskConsequenceMaster
    {
        public enum EType
        {
            Financial = 1,
            NonFinancial
        }
    }
}
