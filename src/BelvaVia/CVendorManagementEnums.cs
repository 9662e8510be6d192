namespace BelvaVia
{
    // The enumerations that the vendor management bank puts into the SQL text as numbers
    internal enum EVendorStatus
    {
        Created = 1,
        Submited,
        Rejected,
        Certified
    }

    internal enum EVendorPrequalificationStatus
    {
        /// <summary>
        /// Numbered from 4, not 1. Changing these alters numbers put into SQL.
        /// </summary>
        Submitted = 4,
        Qualified = 5,
        Disqualified = 6
    }
}
