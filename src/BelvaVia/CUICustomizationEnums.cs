namespace BelvaVia
{
    // The enumerations that the UI customization bank puts into the SQL text as numbers
    internal enum ObjectTypeEnum
    {
        /// <summary>
        /// These numbers are written into SQL text, so renumbering changes which rows match.
        /// </summary>
        Object_User = 1,
        Object_UserGroup
    }

    internal enum UIAccessibilityEnum
    {
        AccessType_Private = 1,
        AccessType_Public
    }

    internal enum UIItemCategoryEnum
    {
        Tab = 1
    }

    internal enum UIItemTypeEnum
    {
        Property = 1
    }
}
