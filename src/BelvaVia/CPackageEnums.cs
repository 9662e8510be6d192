namespace BelvaVia
{
    // The enumerations that the package bank puts into the SQL text as numbers
    internal static class CPackageProcessHistory
    {
        public enum eResponse
        {
            NotStarted = 1,
            Approve,
            Terminate
        }
    }

    internal static class CPackageUsersHistory
    {
        public enum eStatus
        {
            Open = 1
        }
    }
}
