namespace WrenchTracing
{
    // The enumerations that the bill of quantity bank puts into the SQL text as numbers
    internal enum EBOQItemType
    {
        ITEM = 1,
        GROUP
    }

    /// <summary>
    /// The numbers are set by hand and do not follow the member order: WRENCH_ATTACHMENT is 0 and
    /// DOCUMENT_VAULT is 1.
    /// </summary>
    internal enum EBaseObjectType
    {
        DOCUMENT_VAULT = 1,
        WRENCH_ATTACHMENT = 0,
        SNAG = 2,
        ISSUE = 3
    }

    internal enum EImageLinkType
    {
        IMAGE = 1
    }

    internal enum EObjectLinkType
    {
        LINK = 1
    }

    internal enum ETransactionStatus
    {
        OPEN = 1
    }
}
