/*
 * Maps an integer query key to the text of one SQL statement for the UI customization tables: UI
 * masters, their items and customized items, object links, default values and filter criteria. The
 * returned text is a composite-format template: it still holds {0}, {1}, … placeholders, which the
 * caller must fill, for example with string.Format, before running it. Enum values such as item
 * type, tab category, accessibility and object type are written into the text as integers when
 * GetSQL builds it. The keys come from the ISQL constants. Read statements are numbered from 1,
 * updates from 1001 and deletes from 2001.
 */
using System;
namespace BelvaVia
{
    internal static class CUICustomization
    {
        /// <summary>
        /// Keys accepted by GetSQL, grouped by range: 1–15 build SELECTs, 1001–1004 build UPDATEs
        /// and 2001–2013 build DELETEs. Each value is used as a case label, so two constants with
        /// the same value would stop the switch from compiling.
        /// </summary>
        internal static class ISQL
        {
            public const int GetUIMasterDetailsSQL = 1;
            public const int GetUIMasterAndUserDetailsSQL = 2;
            public const int GetUIMasterDetailsByUIIDSQL = 3;
            public const int GetUIItemsBasedOnCategorySQL = 4;
            public const int GetCustomizedUIItemsBasedOnCategorySQL = 5;
            public const int GetOverRiddenUIDetailsSQL = 6;
            public const int GetOverRiddenUIBasedONObjects = 7;
            public const int GetOverRiddenUISByObjects = 8;
            public const int GetOverRiddenUIBasedONObject = 9;
            public const int UpdateDerivedFromCategorySQL = 10;
            public const int FetchUIMandatoryColumnsSQL = 11;
            public const int FetchUIItemDefaultValuesSQL = 12;
            public const int FetchUICustomizedItemDefaultValuesSQL = 13;
            public const int FetchUIFilterCriteriaSQL = 14;
            public const int FetchUIFilterCriteraValuesSQL = 15;

            /// <summary>
            /// UPDATE keys. Each of these templates takes a ready-made SET list in {0}, and the
            /// later placeholders identify the rows to change.
            /// </summary>
            public const int UpdateUIMasterSQL = 1001;
            public const int UpdateUIItemsSQL = 1002;
            public const int UpdateCustomUIItemsSQL = 1003;
            public const int UpdateOverRiddenUIMasterSQL = 1004;

            /// <summary>
            /// DELETE keys. Several of them remove every row for one UI_ID, and the rest narrow the
            /// delete by item, characteristic, property or link.
            /// </summary>
            public const int DeleteUIMasterSQL = 2001;
            public const int DeleteUIItemsSQL = 2002;
            public const int DeleteOverRiddenUIMasterSQL = 2003;
            public const int DeleteUIItemsDefaultValuesSQL = 2004;
            public const int DeleteUIAdvanceFilterCriteriaSQL = 2005;
            public const int DeleteUIAdvanceFilterCriteriaValuesSQL = 2006;
            public const int DeleteOverRiddenUIMasterByParentLinkIDSQL = 2007;
            public const int DeleteOverRiddenUIMasterSQLSQL = 2008;
            public const int DeleteUIItemsByItemIDSQL = 2009;
            public const int DeleteUIItemsByCharIDSQL = 2010;
            public const int DeleteUIItemsDefaultValuesByUIItemIDSQL = 2011;
            public const int DeleteUIAdvanceFilterCriteriaValuesBYPROPERTYSQL = 2012;
            public const int DeleteUIAdvanceFilterCriteriaBYPROPERTYSQL = 2013;
        }

        #region Public Methods
        /// <summary>
        /// Returns the template for iIndex, or string.Empty when no case matches, so an unknown key
        /// yields an empty command rather than an exception. The try/finally adds no behaviour, and
        /// the lookup has no side effects.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            string sSQL = string.Empty;

            try
            {
                switch (iIndex)
                {
                    case CUICustomization.ISQL.GetUIMasterDetailsSQL:
                        // {0} is the UI_ID. The query returns at most the one UI_MASTER row with
                        // that key.
                        sSQL = @"SELECT UI.UI_ID,UI.UI_DESCRIPTION,UI.UI_ACCESSIBILITY,UI.STATUS,
	                                UI.UI_TYPE,UI.OBJECT_TYPE,UI.OBJECT_SUB_TYPE,UI.UI_SOURCE,UI.PARENT_UI_ID,UI.CREATED_BY
                                FROM UI_MASTER UI
                                WHERE UI.UI_ID = {0}";
                        break;

                    case CUICustomization.ISQL.GetUIMasterAndUserDetailsSQL:
                        // {1} is a column name spliced into UI.{1} without an alias, so the result
                        // column takes that name. The LEFT JOIN keeps the UI row even when
                        // CREATED_BY has no USER_MSTR match, and both creator name columns then
                        // come back NULL. Both names are read from USER_NAME.
                        sSQL = @"SELECT UI.UI_ID,UI.{1},UI.UI_ACCESSIBILITY,UI.STATUS,
	                                UI.UI_TYPE,UI.OBJECT_TYPE,UI.OBJECT_SUB_TYPE,UI.UI_SOURCE,UI.PARENT_UI_ID,UI.CREATED_ON,UI.CREATED_BY,
	                                UM.USER_NAME AS CREATED_BY_LOGIN_NAME,UM.USER_NAME AS CREATED_BY_USER_NAME
                                FROM UI_MASTER UI
	                                LEFT JOIN USER_MSTR UM ON UI.CREATED_BY = UM.USER_ID
                                WHERE UI.UI_ID = {0}";
                        break;

                    case CUICustomization.ISQL.GetUIMasterDetailsByUIIDSQL:
                        // Combines standard items (CUSTOM_PROPERTY_ID forced to NULL) with
                        // customized items, then filters the union by {0}. A non-null
                        // CUSTOM_PROPERTY_ID therefore marks a row that came from
                        // UI_CUSTOMIZED_ITEMS.
                        sSQL = @"SELECT 
	                                UI_ITEM_ID,CUSTOM_PROPERTY_ID,MANDATORY_ATTRIBUTE 
                                FROM(
                                SELECT 
	                                UI.UI_ID,UI.UI_ITEM_ID,NULL AS CUSTOM_PROPERTY_ID,UI.MANDATORY_ATTRIBUTE 
                                FROM UI_ITEMS UI
                                UNION ALL
                                SELECT 
	                                UI.UI_ID,UI.UI_ITEM_ID,UI.CUSTOM_PROPERTY_ID,UI.MANDATORY_ATTRIBUTE 
                                FROM UI_CUSTOMIZED_ITEMS UI )UI
                                WHERE UI.UI_ID  = {0}";
                        break;

                    case CUICustomization.ISQL.GetUIItemsBasedOnCategorySQL:
                        // Placeholders: {0} UI_ID, {1} the UI_ITEMS column used as the display
                        // name, {2} and {3} the object type id and type used to find custom
                        // characteristics, and {4} extra predicate text. {4} lands after "WHERE 1
                        // = 1", so it must be empty or begin with AND. The first branch returns
                        // the UI's own items with group names and object property names. The
                        // second branch adds one synthetic Property item on the Tab category for
                        // each custom characteristic linked to the object type.
                        sSQL = @"SELECT UI_ID,UI_ITEM_ID,UI_PARENT_ITEM_ID,
	                                UI_ITEM_GROUP_ID,UI_ITEM_GROUP_NAME,
	                                UI_ITEM_TYPE,UI_ITEM_CATEGORY,
	                                UI_ITEM_NAME,UI_ITEM_DISPLAY_NAME,
	                                UI_ITEM_FILE_ID,
	                                PROPERTY_ID,DISPLAY_FIELD_NAME,FIELD_NAME,
	                                DISPLAY_ORDER,PINNED,MANDATORY_ATTRIBUTE,READ_ONLY_ATTRIBUTE,CONTROL_TYPE 
                                FROM (
                                SELECT UITS.UI_ID,UITS.UI_ITEM_ID,UITS.UI_PARENT_ITEM_ID,
	                                UITS.UI_ITEM_GROUP_ID,UGM.UI_ITEM_GROUP_NAME,
	                                UITS.UI_ITEM_TYPE,UITS.UI_ITEM_CATEGORY,
	                                UITS.UI_ITEM_NAME,UITS.{1} AS UI_ITEM_DISPLAY_NAME,
	                                UITS.UI_ITEM_FILE_ID,
	                                UITS.PROPERTY_ID,OP.DISPLAY_FIELD_NAME,OP.FIELD_NAME,
	                                UITS.DISPLAY_ORDER,UITS.PINNED,UITS.MANDATORY_ATTRIBUTE,UITS.READ_ONLY_ATTRIBUTE,UITS.CONTROL_TYPE 
                                FROM UI_ITEMS UITS
	                                LEFT JOIN UI_ITEM_GROUP_MASTER UGM ON UITS.UI_ITEM_GROUP_ID = UGM.UI_ITEM_GROUP_ID
	                                LEFT JOIN OBJECT_PROPERTIES OP ON UITS.PROPERTY_ID = OP.PROPERTY_ID
                                WHERE UITS.UI_ID  = {0}
                                UNION ALL
                                SELECT UIM.UI_ID,
									NULL AS UI_ITEM_ID,NULL AS UI_PARENT_ITEM_ID,
	                                UGM.UI_ITEM_GROUP_ID,UGM.UI_ITEM_GROUP_NAME,
	                                " + Convert.ToInt32(UIItemTypeEnum.Property) + @" AS UI_ITEM_TYPE,
                                    " + Convert.ToInt32(UIItemCategoryEnum.Tab) + @" AS UI_ITEM_CATEGORY,
	                                NULL AS UI_ITEM_NAME,NULL AS UI_ITEM_DISPLAY_NAME,
	                                NULL AS UI_ITEM_FILE_ID,
	                                CP.CHAR_ID AS PROPERTY_ID,CP.CHAR_NAME,CP.FIELD_NAME,
	                                CP.R_ORDER AS DISPLAY_ORDER,NULL AS PINNED,CP.IS_MANDATORY AS MANDATORY_ATTRIBUTE,0 AS READ_ONLY_ATTRIBUTE,NULL AS CONTROL_TYPE 
                                FROM UI_MASTER UIM
	                                LEFT JOIN UI_ITEM_GROUP_MASTER UGM ON UGM.UI_ITEM_GROUP_NAME = 'Custom Details'
                                            AND UGM.UI_ITEM_CATEGORY = " + Convert.ToInt32(UIItemCategoryEnum.Tab) + @"
	                                CROSS APPLY(SELECT ROW_NUMBER()OVER(ORDER BY CCM.CHAR_ID) R_ORDER,
											CCM.CHAR_ID,CCM.CHAR_NAME,CCM.FIELD_NAME, CCCM.IS_MANDATORY
									FROM
										CUSTOM_CHAR_MSTR CCM 
										INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCM.CHAR_ID = CCCM.CHAR_ID
										INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COBJ ON COBJ.CLASS_ID = CCCM.CLASS_ID
									WHERE COBJ.OBJ_TYPE_ID = {2} AND COBJ.OBJ_TYPE = {3})CP
                                WHERE UIM.UI_ID  = {0}
                                )UITS WHERE 1 = 1 {4}";
                        break;

                    case CUICustomization.ISQL.GetCustomizedUIItemsBasedOnCategorySQL:
                        // Same column shape and placeholders as the category query above, but the
                        // rows are driven by UI_CUSTOMIZED_ITEMS for UI {0}. The first branch
                        // takes customized rows that point at a base item. Most attributes,
                        // including display order, pinned and mandatory, are read from the base
                        // UI_ITEMS row, while the group name comes from the customized row's
                        // group.
                        sSQL = @"SELECT UI_ID,UI_ITEM_ID,UI_PARENT_ITEM_ID,
	                                UI_ITEM_GROUP_ID,UI_ITEM_GROUP_NAME,
	                                UI_ITEM_TYPE,UI_ITEM_CATEGORY,
	                                UI_ITEM_NAME,UI_ITEM_DISPLAY_NAME,
	                                UI_ITEM_FILE_ID,
	                                PROPERTY_ID,DISPLAY_FIELD_NAME,FIELD_NAME,
	                                DISPLAY_ORDER,PINNED,MANDATORY_ATTRIBUTE,READ_ONLY_ATTRIBUTE,CONTROL_TYPE 
                                FROM (
                                SELECT UITS.UI_ID,UITS.UI_ITEM_ID,UITS.UI_PARENT_ITEM_ID,
	                                UITS.UI_ITEM_GROUP_ID,UGM.UI_ITEM_GROUP_NAME,
	                                UITS.UI_ITEM_TYPE,UITS.UI_ITEM_CATEGORY,
	                                UITS.UI_ITEM_NAME,UITS.{1} AS UI_ITEM_DISPLAY_NAME,
	                                UITS.UI_ITEM_FILE_ID,
	                                UITS.PROPERTY_ID,OP.DISPLAY_FIELD_NAME,OP.FIELD_NAME,
	                                UITS.DISPLAY_ORDER,UITS.PINNED,UITS.MANDATORY_ATTRIBUTE,UITS.READ_ONLY_ATTRIBUTE,UITS.CONTROL_TYPE 
                                FROM UI_CUSTOMIZED_ITEMS UCITS 
	                                INNER JOIN UI_ITEMS UITS ON UCITS.UI_ITEM_ID = UITS.UI_ITEM_ID
	                                LEFT JOIN UI_ITEM_GROUP_MASTER UGM ON UCITS.UI_ITEM_GROUP_ID = UGM.UI_ITEM_GROUP_ID
	                                LEFT JOIN OBJECT_PROPERTIES OP ON UITS.PROPERTY_ID = OP.PROPERTY_ID
                                WHERE UCITS.UI_ID  = {0} AND UCITS.UI_ITEM_ID IS NOT NULL
                                 UNION ALL
                                SELECT UCITS.UI_ID,UCITS.UI_ITEM_ID,NULL AS UI_PARENT_ITEM_ID,
	                                UCITS.UI_ITEM_GROUP_ID,UGM.UI_ITEM_GROUP_NAME,
	                                 " + Convert.ToInt32(UIItemTypeEnum.Property) + @" AS UI_ITEM_TYPE,
                                    " + Convert.ToInt32(UIItemCategoryEnum.Tab) + @" AS UI_ITEM_CATEGORY,
	                                NULL AS UI_ITEM_NAME,NULL AS UI_ITEM_DISPLAY_NAME,
	                                NULL AS UI_ITEM_FILE_ID,
	                                UCITS.CUSTOM_PROPERTY_ID,CP.CHAR_NAME,CP.FIELD_NAME,
	                                UCITS.DISPLAY_ORDER,UCITS.PINNED,UCITS.MANDATORY_ATTRIBUTE,UCITS.READ_ONLY_ATTRIBUTE,NULL AS CONTROL_TYPE 
                                FROM UI_CUSTOMIZED_ITEMS UCITS 
	                                LEFT JOIN UI_ITEM_GROUP_MASTER UGM ON UCITS.UI_ITEM_GROUP_ID = UGM.UI_ITEM_GROUP_ID
	                                LEFT JOIN CUSTOM_CHAR_MSTR CP ON UCITS.CUSTOM_PROPERTY_ID = CP.CHAR_ID
                                    INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CP.CHAR_ID = CCCM.CHAR_ID
									INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COBJ ON COBJ.CLASS_ID = CCCM.CLASS_ID
									WHERE COBJ.OBJ_TYPE_ID = {2} AND COBJ.OBJ_TYPE = {3}
                                AND UCITS.UI_ID  = {0} AND UCITS.CUSTOM_PROPERTY_ID IS NOT NULL
                                )UITS WHERE 1 = 1 {4}";
                        break;

                    case CUICustomization.ISQL.GetOverRiddenUIDetailsSQL:
                        // Lists every object link row for UI {0}, including the parent,
                        // inheritance, priority and default columns. No filter is applied on
                        // status.
                        sSQL = @"SELECT
	                                UIOL.UI_OBJECT_LINK_ID,UIOL.PARENT_UI_OBJECT_LINK_ID,UIOL.UI_ID,
	                                UIOL.OBJECT_ID,UIOL.OBJECT_TYPE,
	                                UIOL.PRIORITY,UIOL.IS_DEFAULT,
	                                UIOL.STATUS,
	                                UIOL.INHERITED_FROM,
	                                UIOL.CREATED_BY,UIOL.CREATED_ON
                                FROM UI_OBJECT_LINKS UIOL
                                WHERE UIOL.UI_ID = {0}";
                        break;

                    case CUICustomization.ISQL.GetOverRiddenUIBasedONObjects:
                        // Placeholders: {0} parent UI_ID, {1} description column, {2} a
                        // comma-separated object id list placed inside IN(...), {3} object type,
                        // {4} a user id (compared both with link OBJECT_ID and with CREATED_BY),
                        // {5} a user group id, and {6} trailing predicate text starting with AND.
                        // The first branch returns the parent UI itself, with priority and default
                        // 0 and no object. Every later branch requires the child UI to have at
                        // least one UI_ITEM_CATEGORIES row.
                        sSQL = @"
                                 SELECT UI.UI_ID,UI.{1} AS UI_DESCRIPTION,UI.UI_TYPE,UI.UI_ACCESSIBILITY,ISNULL(UI.STATUS,0) AS STATUS,
                                    0 AS PRIORITY,0 AS IS_DEFAULT,NULL AS OBJECT_ID,NULL AS OBJECT_TYPE
                                 FROM UI_MASTER UI
	                                WHERE UI.UI_ID = {0} 
                                UNION ALL
								 SELECT UI.UI_ID,UI.{1} AS UI_DESCRIPTION,UI.UI_TYPE,UI.UI_ACCESSIBILITY,ISNULL(UIOL.STATUS,0) AS STATUS,
                                    UIOL.PRIORITY,UIOL.IS_DEFAULT,UIOL.OBJECT_ID,UIOL.OBJECT_TYPE
                                 FROM UI_MASTER UI
                                    INNER JOIN UI_ITEM_CATEGORIES UIIT ON UIIT.UI_ID= UI.UI_ID
	                                INNER JOIN UI_OBJECT_LINKS UIOL ON UIOL.UI_ID = UI.UI_ID
	                                WHERE UI.PARENT_UI_ID = {0}
                                        AND UI.UI_ACCESSIBILITY = " + Convert.ToInt32(UIAccessibilityEnum.AccessType_Private) + @"
                                        AND UIOL.OBJECT_ID IN({2}) AND UIOL.OBJECT_TYPE = {3} 
                                        AND NOT EXISTS(SELECT 1 FROM UI_OBJECT_LINKS CUIOL WHERE (CUIOL.PARENT_UI_OBJECT_LINK_ID = UIOL.UI_OBJECT_LINK_ID OR CUIOL.INHERITED_FROM = UIOL.UI_OBJECT_LINK_ID) 
						                AND (CUIOL.OBJECT_ID = {4} AND CUIOL.OBJECT_TYPE = " + Convert.ToInt32(ObjectTypeEnum.Object_User) + @" 
                                        OR (CUIOL.OBJECT_ID = {5} AND CUIOL.OBJECT_TYPE = " + Convert.ToInt32(ObjectTypeEnum.Object_UserGroup) + @")))            
                                        AND UI.CREATED_BY != {4} {6}                                        
	                             UNION ALL
								 SELECT UI.UI_ID,UI.{1} AS UI_DESCRIPTION,UI.UI_TYPE,UI.UI_ACCESSIBILITY,ISNULL(CUIOL.STATUS,0) AS STATUS
                                        ,CUIOL.PRIORITY,UIOL.IS_DEFAULT,UIOL.OBJECT_ID,UIOL.OBJECT_TYPE
                                 FROM UI_MASTER UI
                                    INNER JOIN UI_ITEM_CATEGORIES UIIT ON UIIT.UI_ID= UI.UI_ID
	                                INNER JOIN UI_OBJECT_LINKS UIOL ON UIOL.UI_ID = UI.UI_ID
									 INNER JOIN UI_OBJECT_LINKS CUIOL ON (CUIOL.PARENT_UI_OBJECT_LINK_ID = UIOL.UI_OBJECT_LINK_ID OR CUIOL.INHERITED_FROM = UIOL.UI_OBJECT_LINK_ID)
	                                WHERE UI.PARENT_UI_ID = {0}
                                        AND UI.UI_ACCESSIBILITY IN(" + Convert.ToInt32(UIAccessibilityEnum.AccessType_Private) + "," + Convert.ToInt32(UIAccessibilityEnum.AccessType_Public) + @")
                                        AND (UIOL.OBJECT_ID IN({2}) AND UIOL.OBJECT_TYPE = {3}) 
                                        AND (CUIOL.OBJECT_ID = {4} AND CUIOL.OBJECT_TYPE = " + Convert.ToInt32(ObjectTypeEnum.Object_User) + @" 
                                        OR (CUIOL.OBJECT_ID = {5} AND CUIOL.OBJECT_TYPE = " + Convert.ToInt32(ObjectTypeEnum.Object_UserGroup) + @"))
                                        AND UI.CREATED_BY != {4} {6}                                       
						        UNION ALL
                                 SELECT UI.UI_ID,UI.{1} AS UI_DESCRIPTION,UI.UI_TYPE,UI.UI_ACCESSIBILITY,ISNULL(CUIOL.STATUS,0) AS STATUS
                                        ,CUIOL.PRIORITY,ISNULL(CUIOL.IS_DEFAULT,0) AS IS_DEFAULT,UIOL.OBJECT_ID,UIOL.OBJECT_TYPE
                                 FROM UI_MASTER UI
                                    INNER JOIN UI_ITEM_CATEGORIES UIIT ON UIIT.UI_ID= UI.UI_ID
	                                INNER JOIN UI_OBJECT_LINKS UIOL ON UI.UI_ID = UIOL.UI_ID
									LEFT  JOIN UI_OBJECT_LINKS CUIOL ON CUIOL.PARENT_UI_OBJECT_LINK_ID = UIOL.UI_OBJECT_LINK_ID 
										AND CUIOL.OBJECT_ID = UI.CREATED_BY AND CUIOL.OBJECT_TYPE = " + Convert.ToInt32(ObjectTypeEnum.Object_User) + @"
                                    WHERE UI.PARENT_UI_ID = {0}
                                        AND UIOL.OBJECT_ID IN({2}) AND UIOL.OBJECT_TYPE = {3}                                        
                                        AND UI.CREATED_BY = {4} {6}";
                        break;

                    case CUICustomization.ISQL.GetOverRiddenUISByObjects:
                        // Private child UIs of {0} whose link on object {2}/{3} has a direct child
                        // link (through PARENT_UI_OBJECT_LINK_ID) on object {4}/{5}. Status,
                        // priority and default are read from that child link. {6} is trailing
                        // predicate text.
                        sSQL = @"SELECT UI.UI_ID,UI.{1} AS UI_DESCRIPTION,UI.UI_TYPE,UI.UI_ACCESSIBILITY,ISNULL(UIOL.STATUS,0) AS STATUS
                                                ,UIOL.PRIORITY,UIOL.IS_DEFAULT,UIOL.OBJECT_ID,UIOL.OBJECT_TYPE 
                                 FROM UI_MASTER UI
                                    INNER JOIN UI_ITEM_CATEGORIES UIIT ON UIIT.UI_ID= UI.UI_ID 
                                    INNER JOIN UI_OBJECT_LINKS PUIOL ON PUIOL.UI_ID = UI.UI_ID
	                                INNER JOIN UI_OBJECT_LINKS UIOL ON PUIOL.UI_OBJECT_LINK_ID = UIOL.PARENT_UI_OBJECT_LINK_ID
	                                WHERE UI.PARENT_UI_ID = {0}
                                        AND UI.UI_ACCESSIBILITY = " + Convert.ToInt32(UIAccessibilityEnum.AccessType_Private) + @"
                                        AND PUIOL.OBJECT_ID = {2} AND PUIOL.OBJECT_TYPE = {3}
                                        AND UIOL.OBJECT_ID  = {4} AND UIOL.OBJECT_TYPE = {5} {6}
                                        ";
                        break;

                    case CUICustomization.ISQL.GetOverRiddenUIBasedONObject:
                        // Private child UIs of {0} linked directly to object {2} of type {3}, with
                        // their link values. {4} is appended as extra predicate text.
                        sSQL = @"SELECT UI.UI_ID,UI.{1} AS UI_DESCRIPTION,UI.UI_TYPE,UI.UI_ACCESSIBILITY,ISNULL(UIOL.STATUS,0) AS STATUS
                                            ,UIOL.PRIORITY,UIOL.IS_DEFAULT,UIOL.OBJECT_ID,UIOL.OBJECT_TYPE 
                                 FROM UI_MASTER UI
                                    INNER JOIN UI_ITEM_CATEGORIES UIIT ON UIIT.UI_ID= UI.UI_ID
	                                INNER JOIN UI_OBJECT_LINKS UIOL ON UIOL.UI_ID = UI.UI_ID
	                                WHERE UI.PARENT_UI_ID = {0}
                                        AND UI.UI_ACCESSIBILITY = " + Convert.ToInt32(UIAccessibilityEnum.AccessType_Private) + @"
                                        AND UIOL.OBJECT_ID = {2} AND UIOL.OBJECT_TYPE = {3} {4}
                                        ";
                        break;

                    case CUICustomization.ISQL.UpdateDerivedFromCategorySQL:
                        // Placeholders: {0} an object type id, {1} its object type, {2} a UI_ID. A
                        // row comes back when object {0}/{1} shares a custom class with any object
                        // of type {1} that is linked to UI {2}. Both branches express that test
                        // from opposite sides, and every row is the constant 1, so only whether
                        // any row is returned carries information.
                        sSQL = @"SELECT 1 FROM CUSTOM_OBJ_TYPE_CLASS_LINK COTCLN 
                                    WHERE COTCLN.OBJ_TYPE_ID = {0} AND COTCLN.OBJ_TYPE = {1} AND EXISTS(
                                        SELECT 1 FROM UI_OBJECT_LINKS UIOL
                                        INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COTCL ON UIOL.OBJECT_ID = COTCL.OBJ_TYPE_ID AND UIOL.OBJECT_TYPE = COTCL.OBJ_TYPE
                                    WHERE UIOL.UI_ID = {2} AND COTCL.CLASS_ID = COTCLN.CLASS_ID AND UIOL.OBJECT_TYPE = {1})
                                    UNION ALL
                                    SELECT 1 FROM UI_OBJECT_LINKS UIOL
                                    INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK COTCL ON UIOL.OBJECT_ID = COTCL.OBJ_TYPE_ID AND UIOL.OBJECT_TYPE = COTCL.OBJ_TYPE
                                    WHERE UIOL.UI_ID = {2} AND EXISTS(
                                        SELECT 1 FROM CUSTOM_OBJ_TYPE_CLASS_LINK COTCLN 
                                    WHERE COTCLN.OBJ_TYPE_ID = {0} AND COTCLN.OBJ_TYPE = {1} AND UIOL.OBJECT_TYPE = {1} AND COTCL.CLASS_ID = COTCLN.CLASS_ID)";
                        break;

                    case CUICustomization.ISQL.FetchUIMandatoryColumnsSQL:
                        // One row per characteristic in every class linked to object {0}/{1}, with
                        // its mandatory flag as stored on the class-characteristic link.
                        sSQL = @"SELECT CCM.CHAR_ID,CCCM.IS_MANDATORY
                                    FROM CUSTOM_OBJ_TYPE_CLASS_LINK COTCL
	                                    INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON COTCL.CLASS_ID = CCCM.CLASS_ID
	                                    INNER JOIN CUSTOM_CHAR_MSTR CCM ON CCCM.CHAR_ID = CCM.CHAR_ID
                                    WHERE COTCL.OBJ_TYPE_ID = {0} AND COTCL.OBJ_TYPE = {1}";
                        break;

                    case CUICustomization.ISQL.FetchUIItemDefaultValuesSQL:
                        // Default values of UI {0}'s standard items. {1} is appended after the UI
                        // filter and must be empty or begin with AND.
                        sSQL = @"SELECT
	                                    UIIDV.DEFAULT_VALUE_ID, UII.UI_ITEM_ID, UIIDV.DEFAULT_PROPERTY_VALUE, UIIDV.DEFAULT_PROPERTY_KEY_VALUE
                                    FROM UI_ITEM_DEFAULT_VALUES UIIDV
	                                    INNER JOIN UI_ITEMS UII ON UIIDV.UI_ITEM_ID = UII.UI_ITEM_ID
                                    WHERE UII.UI_ID = {0} {1}";
                        break;

                    case CUICustomization.ISQL.FetchUICustomizedItemDefaultValuesSQL:
                        // Same shape for customized items. The values are joined through
                        // UI_CUSTOMIZED_ITEM_ID, but the customized row's UI_ITEM_ID is returned,
                        // so a row for a custom characteristic yields whatever UI_ITEM_ID that row
                        // holds.
                        sSQL = @"SELECT
	                                    UICIDV.DEFAULT_VALUE_ID, UICI.UI_ITEM_ID, UICIDV.DEFAULT_PROPERTY_VALUE, UICIDV.DEFAULT_PROPERTY_KEY_VALUE
                                    FROM UI_CUSTOMIZED_ITEM_DEFAULT_VALUES UICIDV
	                                    INNER JOIN UI_CUSTOMIZED_ITEMS UICI ON UICIDV.UI_CUSTOMIZED_ITEM_ID = UICI.UI_CUSTOMIZED_ITEM_ID
                                    WHERE UICI.UI_ID = {0} {1}";
                        break;

                    case CUICustomization.ISQL.FetchUIFilterCriteriaSQL:
                        // Filter criteria attached to any customized item of UI {0}, including the
                        // three condition columns, operator, property type, sequence and range.
                        // {1} is trailing predicate text.
                        sSQL = @"SELECT
	                                UFC.UI_FILTER_CRITERIA_ID,UFC.UI_CUSTOMIZED_ITEM_ID,
	                                UFC.CONDITION1,UFC.CONDITION2,UFC.CONDITION3,
	                                UFC.PROPERTY_ID,UFC.OPERATOR,UFC.PROPERTY_TYPE,
	                                UFC.SL_NO,UFC.RANGE_ID
                                FROM UI_FILTER_CRITERIA UFC
	                                INNER JOIN UI_CUSTOMIZED_ITEMS UCI ON UFC.UI_CUSTOMIZED_ITEM_ID = UCI.UI_CUSTOMIZED_ITEM_ID
                                WHERE UCI.UI_ID = {0} {1}";
                        break;

                    case CUICustomization.ISQL.FetchUIFilterCriteraValuesSQL:
                        // Values for those same criteria, reached through the criteria and
                        // customized-item tables so they can be filtered by UI {0}. Each row
                        // carries its criteria id so it can be matched to the rows of the previous
                        // query.
                        sSQL = @"SELECT
	                                UFCV.UI_FILTER_CRITERIA_ID,UFCV.FILTER_CRITERIA_VALUE_ID,UFCV.PROPERTY_VALUE,UFCV.PROPERTY_KEY_VALUE
                                FROM UI_FILTER_CRITERIA_VALUES UFCV
	                                INNER JOIN UI_FILTER_CRITERIA UFC ON UFCV.UI_FILTER_CRITERIA_ID = UFC.UI_FILTER_CRITERIA_ID
	                                INNER JOIN UI_CUSTOMIZED_ITEMS UCI ON UFC.UI_CUSTOMIZED_ITEM_ID = UCI.UI_CUSTOMIZED_ITEM_ID
                                WHERE UCI.UI_ID = {0} {1}";
                        break;

                    case CUICustomization.ISQL.UpdateUIMasterSQL:
                        // {0} must be a complete SET list such as "STATUS = 1, UI_TYPE = 2", and
                        // {1} the UI_ID to update.
                        sSQL = @"UPDATE UI_MASTER SET {0} WHERE UI_ID = {1}";
                        break;

                    case CUICustomization.ISQL.UpdateUIItemsSQL:
                        // Updates the customized copy of a base item, not the UI_ITEMS row, keyed
                        // by UI {1} and base item {2}. {0} is the SET list.
                        sSQL = @"UPDATE UI_CUSTOMIZED_ITEMS SET {0} WHERE UI_ID = {1} AND UI_ITEM_ID = {2}";
                        break;

                    case CUICustomization.ISQL.UpdateCustomUIItemsSQL:
                        // Same as the previous template but keyed by custom characteristic {2},
                        // for customized rows that have no base item.
                        sSQL = @"UPDATE UI_CUSTOMIZED_ITEMS SET {0} WHERE UI_ID = {1} AND CUSTOM_PROPERTY_ID = {2}";
                        break;

                    case CUICustomization.ISQL.UpdateOverRiddenUIMasterSQL:
                        // ISNULL maps a NULL parent to -1, so passing -1 in {2} targets a
                        // top-level link. For example, {2} = -1 matches links with no parent,
                        // while {2} = 57 matches only links whose parent is link 57. {0} is the
                        // SET list.
                        sSQL = @"UPDATE UI_OBJECT_LINKS SET {0} WHERE UI_ID = {1} AND ISNULL(PARENT_UI_OBJECT_LINK_ID,-1) = {2} AND OBJECT_ID = {3} AND OBJECT_TYPE = {4}";
                        break;

                    case CUICustomization.ISQL.DeleteUIMasterSQL:
                        // Removes only the UI_MASTER row. Items, links, default values and
                        // criteria for the UI have their own delete keys.
                        sSQL = @"DELETE FROM UI_MASTER WHERE UI_ID = {0}";
                        break;

                    case CUICustomization.ISQL.DeleteUIItemsSQL:
                        // Removes every customized item of UI {0}, whether it points at a base
                        // item or a custom characteristic.
                        sSQL = @"DELETE FROM UI_CUSTOMIZED_ITEMS WHERE UI_ID = {0}";
                        break;

                    case CUICustomization.ISQL.DeleteOverRiddenUIMasterSQL:
                        // Removes every object link of UI {0}, at any depth.
                        sSQL = @"DELETE FROM UI_OBJECT_LINKS WHERE UI_ID = {0}";
                        break;

                    case CUICustomization.ISQL.DeleteUIItemsDefaultValuesSQL:
                        // Removes all customized default values for UI {0} in one statement.
                        sSQL = @"DELETE FROM UI_CUSTOMIZED_ITEM_DEFAULT_VALUES WHERE UI_ID = {0}";
                        break;

                    case CUICustomization.ISQL.DeleteUIAdvanceFilterCriteriaSQL:
                        // Must run after the criteria-values delete, because that delete finds
                        // values by joining to these criteria rows. If the criteria go first, the
                        // join finds nothing and their values stay.
                        sSQL = @"DELETE FROM UI_FILTER_CRITERIA WHERE UI_ID = {0}";
                        break;

                    case CUICustomization.ISQL.DeleteUIAdvanceFilterCriteriaValuesSQL:
                        // Deletes only the values (alias UIFCV), selecting them through their
                        // parent criteria rows for UI {0}. It therefore has to run while the
                        // criteria still exist.
                        sSQL = @"DELETE UIFCV FROM UI_FILTER_CRITERIA UIFC INNER JOIN UI_FILTER_CRITERIA_VALUES UIFCV ON UIFC.UI_FILTER_CRITERIA_ID = UIFCV.UI_FILTER_CRITERIA_ID WHERE UI_ID = {0}";
                        break;

                    case CUICustomization.ISQL.DeleteOverRiddenUIMasterByParentLinkIDSQL:
                        // Removes link {0} and its direct children. Grandchildren and links tied
                        // to it only through INHERITED_FROM are not matched.
                        sSQL = @"DELETE FROM UI_OBJECT_LINKS WHERE UI_OBJECT_LINK_ID = {0} OR PARENT_UI_OBJECT_LINK_ID = {0}";
                        break;

                    case CUICustomization.ISQL.DeleteOverRiddenUIMasterSQLSQL:
                        // Deletes the single link identified the same way as the matching UPDATE,
                        // including the -1 convention for a NULL parent in {1}.
                        sSQL = @"DELETE FROM UI_OBJECT_LINKS WHERE UI_ID = {0} AND ISNULL(PARENT_UI_OBJECT_LINK_ID,-1) = {1} AND OBJECT_ID = {2} AND OBJECT_TYPE = {3}";
                        break;

                    case CUICustomization.ISQL.DeleteUIItemsByItemIDSQL:
                        // Deletes the customized row of UI {0} that refers to base item {1}.
                        sSQL = @"DELETE FROM UI_CUSTOMIZED_ITEMS WHERE UI_ID = {0} AND UI_ITEM_ID = {1}";
                        break;

                    case CUICustomization.ISQL.DeleteUIItemsByCharIDSQL:
                        // Deletes the customized row of UI {0} that refers to custom
                        // characteristic {1}.
                        sSQL = @"DELETE FROM UI_CUSTOMIZED_ITEMS WHERE UI_ID = {0} AND CUSTOM_PROPERTY_ID = {1}";
                        break;

                    case CUICustomization.ISQL.DeleteUIItemsDefaultValuesByUIItemIDSQL:
                        // {1} follows the column name directly, so it must carry the comparison
                        // itself, for example "= 4" or "IN (4, 9)".
                        sSQL = @"DELETE FROM UI_CUSTOMIZED_ITEM_DEFAULT_VALUES WHERE UI_ID = {0} AND UI_CUSTOMIZED_ITEM_ID {1}";
                        break;

                    case CUICustomization.ISQL.DeleteUIAdvanceFilterCriteriaValuesBYPROPERTYSQL:
                        // Removes the values of criteria on property {1} of type {2} for UI {0}.
                        // Like the whole-UI version, it must run before the matching criteria
                        // delete below.
                        sSQL = @"DELETE UIFCV FROM UI_FILTER_CRITERIA UIFC 
                                        INNER JOIN UI_FILTER_CRITERIA_VALUES UIFCV ON UIFC.UI_FILTER_CRITERIA_ID = UIFCV.UI_FILTER_CRITERIA_ID 
                                WHERE UI_ID = {0} AND UIFC.PROPERTY_ID = {1} AND UIFC.PROPERTY_TYPE = {2}";
                        break;

                    case CUICustomization.ISQL.DeleteUIAdvanceFilterCriteriaBYPROPERTYSQL:
                        // Removes the criteria rows for one property and property type in UI {0}.
                        // Run it after the values delete above so their values can still be
                        // reached through the join.
                        sSQL = @"DELETE FROM UI_FILTER_CRITERIA WHERE UI_ID = {0} AND PROPERTY_ID = {1} AND PROPERTY_TYPE = {2}";
                        break;
                }
            }
            finally
            {
            }

            return sSQL;
        }
        #endregion
    }
}
