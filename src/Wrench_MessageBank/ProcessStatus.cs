namespace Wrench_MessageBank
{
    // The process status that the transmittal bank puts into the SQL text as a number
    internal enum ProcessStatus
    {
        /// <summary>
        /// Written into the SQL as 1. This is a different type from CEnumerator.ProcessStatus,
        /// whose InProgress is also 1.
        /// </summary>
        Upload = 1
    }
}
