/*
 * Builds SQL query text for bill-of-materials data, selected by an integer index. Cases 1 and 2
 * leave a {0} placeholder for the caller to fill with a BOM_ID, and any other index returns an
 * empty string.
 */
using Wrench_Shared;

namespace BelvaVia
{
	internal static class CProductStructure
	{
		public static string GetSQL(int iIndex)
		{
			string text = string.Empty;
			try
			{
				switch (iIndex)
				{
				case 1:
					// Joins BOM header columns with genealogy rows on category, filtered to
					// genealogy object 8, which is appended as text.
					text = "SELECT DISTINCT BH.BOM_ID, BH.PARENT_PART_ID, BH.BOM_USAGE_ID, BH.BOM_GROUP_ID,BH.BOM_CATEGORY_ID,\r\n                            BH.IS_VARIANT, BH.BOM_ALT, BH.BOM_STATUS, BH.STD_BOM_ID, BH.REV_SERIES_ID,BH.INT_REV_NO,\r\n                            BH.QTY, BH.IS_UNDER_REV, BH.PLANT_ID, BH.VALID_FROM, BH.REMARKS, BH.CREATED_BY,BH.CREATED_ON,\r\n                            BH.LAST_EDITED_BY, BH.LAST_EDITED_ON, BH.APPROVED_BY, BH.APPROVED_ON, BH.REJECTED_BY,BH.REJECTED_ON,\r\n                            BH.RELEASED_BY, BH.RELEASED_ON, BH.REVISED_BY, BH.REVISED_ON,BH.PERCENT_COMPLETED,\r\n                            BH.BOM_ERP_STATUS,GEN.GENO_KEY,GEN.GENEALOGY_STRING FROM BOM_HDR BH \r\n                            LEFT OUTER JOIN GENEALOGY GEN ON BH.BOM_CATEGORY_ID = GEN.OBJECT_CATEGORY \r\n                            WHERE BH.BOM_ID={0} AND GEN.OBJECT =" + 8;
					// On Oracle, index 1 returns an empty string instead of this query.
					if (CConstants.miDBType == (int)CEnumerator.DBType.Oracle)
					{
						text = "";
					}
					break;
				case 2:
					// Returns NULL order columns alongside the parent part's number, description
					// and genealogy key.
					text = "SELECT NULL AS ORDERNUMBER,NULL AS ORDERNAME,\r\n                                PM.PART_NO AS OBJECT_NUMBER,PM.PART_DESC AS OBJECT_DESC,PM.GENO_KEY,BH.PARENT_PART_ID FROM BOM_HDR BH \r\n                                INNER JOIN PART_MASTER PM ON BH.PARENT_PART_ID = PM.PART_ID \r\n                                WHERE BOM_ID= {0}";
					break;
				case 3:
					// Takes no placeholder and selects level -1 genealogy keys for object 8.
					text = "SELECT GENO_KEY FROM GENEALOGY WHERE LEVEL_NUMBER=-1 AND OBJECT=" + 8;
					break;
				}
			}
			finally
			{
			}
			return text;
		}
	}
}
