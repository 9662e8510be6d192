namespace Wrench_Shared
{
    /// <summary>
    /// The workflow enumerations that the checklist bank puts into the SQL text as numbers
    /// </summary>
    public static class CWorkflowEnumerator
    {
        public enum WFRoutingStatus
        {
            AWAITING = 1
        }

        public enum WfApprovalStages
        {
            REVIEW = 1,
            ACKNOWLEDGE
        }

        /// <summary>
        /// PRIMARY is 1 here but 2 in CEnumerator.WFRoutingHistorySubType, so the two cannot be
        /// swapped.
        /// </summary>
        public enum WFRoutingHistorySubType
        {
            PRIMARY = 1
        }

        public enum WFRoutingHistory
        {
            TAKENACTION = 1
        }
    }
}
