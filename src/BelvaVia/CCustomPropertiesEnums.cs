namespace BelvaVia
{
    // The enumerations that the custom properties bank puts into the SQL text as numbers
    internal enum objCustomGenealogy
    {
        /// <summary>
        /// Members count up from 1, so inserting one renumbers every later member in the SQL text.
        /// </summary>
        Document = 1,
        Task,
        Project,
        ProductGroup,
        Change_Request,
        Change_Note,
        BOM,
        Timesheet,
        System,
        Order,
        BOM_Master,
        Origin,
        Transmittal_Type,
        SubmittalType
    }

    internal enum eCHAR_TYPE
    {
        SQL_QUERY = 1
    }

    internal enum eCHAR_LOV_DISPLAY
    {
        Value = 1,
        Description,
        ValueDesc,
        DescValue
    }
}
