/*
 * Maps an integer index to a SQL command template for the number-generation tables. Parameter
 * values are left as composite-format placeholders such as {0} and {1} for the caller to fill.
 * GetSQL picks one text through a switch and returns it unformatted, so a caller must know which
 * placeholders each index expects and in what order. Indexes below 1000 read data. The 1001 to
 * 1016 range builds UPDATE statements whose SET list arrives whole in {0}, and the 2001 to 2009
 * range deletes rows.
 */
using System;
namespace BelvaVia
{
	internal static class CNumberGenerator
	{
		/// <summary>
		/// Returns the raw template for iIndex with nothing substituted, so the same index always
		/// yields the same text. Placeholders written inside quotes take string values, and bare
		/// placeholders take numbers or SQL fragments.
		/// </summary>
		public static string GetSQL(int iIndex)
		{
			// Starts empty so that an index matching no case returns String.Empty rather than
			// null.
			string sSQL = String.Empty;
			try
			{
				switch (iIndex)
				{
					// Counts DOC_INFO rows where the column named by {0} equals {1}. {0} is pasted
					// in as an identifier in both COUNT and WHERE, so it must be a real column
					// name. {1} already sits inside quotes. A nonzero OBJ_COUNT shows the value
					// already exists in that column.
					case 1: 
						//Number generation 
						sSQL = "SELECT COUNT({0}) AS OBJ_COUNT FROM DOC_INFO WHERE {0} = '{1}'";//iParm1 = Column Name(TABLE_DESC) sParam1 = Description
						break;
					// Same count as case 1, but against WBS_DETAILS.
					case 2: 
						//Number generation
						sSQL = "SELECT COUNT({0}) AS OBJ_COUNT FROM WBS_DETAILS WHERE  {0} = '{1}' ";//iParm1 = Column Name(PRJ_CATEGORY_DESC) sParam1 = Description
						break;
					// Reads one NGEN_BLOCK_MASTER row by its numeric BLOCK_ID in {0}. Case 5
					// returns the same columns looked up by the quoted BLOCK_CODE instead.
					case 3: 
						//Number generation
						sSQL = "SELECT	BLOCK_ID, BLOCK_CODE, BLOCK_DESC, BLOCK_TYPE, LENGTH, DATA_TYPE, " +
							"DEFAULT_VALUE, QUERY, DATE_FORMAT, LAST_EDITED_BY, LAST_EDITED_ON " +
							" FROM "+ 
							"	NGEN_BLOCK_MASTER " +
							" WHERE "+
							"	BLOCK_ID = {0}";//iParm1 = Block ID;
						break;
					// Resolves field {1} from three sources joined by UNION: the module's template
					// mapping in {0}, custom characteristics linked to object type {3}, and
					// LEVEL_MASTER rows tagged 'GENEALOGY'. {2} is inserted as a column expression
					// that becomes FIELD_DESCR, not as a value. The CASE turns the numeric custom
					// data type 0 to 3 into INT, NVARCHAR, DECIMAL or DATETIME, and any other code
					// becomes ''. UNION drops rows that are identical across sources.
					case 4: 
						//Number generation
						sSQL = @"SELECT FIELD_NAME,{2} FIELD_DESCR,TABLE_NAME,DATA_TYPE FROM FIELD_TEMPLATE_MAPPING WHERE MODULE_ID = {0} AND FIELD_NAME = '{1}'
                                UNION 
                                SELECT  COL.FIELD_NAME,CHAR_NAME AS FIELD_DESCR,'CUSTOM_CHAR_MSTR' AS TABLE_NAME,
                                        (CASE DATA_TYPE WHEN 3 THEN 'DATETIME' WHEN 1 THEN 'NVARCHAR' WHEN 0 THEN 'INT' WHEN 2 THEN 'DECIMAL' ELSE '' END)AS DATA_TYPE 
                                FROM    CUSTOM_CHAR_MSTR CM 
	                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COL ON COL.CHAR_ID=CM.CHAR_ID and COL.OBJECT_TYPE={3} 
                                    WHERE COL.FIELD_NAME = '{1}'
                                UNION
                                SELECT  LEVEL_FIELD_NAME AS  FIELD_NAME,LEVEL_NAME AS FIELD_DESCR,
                                        'GENEALOGY' AS TABLE_NAME ,'NVARCHAR' AS DATA_TYPE FROM LEVEL_MASTER WHERE OBJECT = 2 AND LEVEL_NUMBER >= 0 AND LEVEL_FIELD_NAME = '{1}'";
						break;
					case 5: 
						//Number generation
						sSQL = "SELECT	BLOCK_ID, BLOCK_CODE, BLOCK_DESC, BLOCK_TYPE, LENGTH, DATA_TYPE, " +
							"DEFAULT_VALUE, QUERY, DATE_FORMAT, LAST_EDITED_BY, LAST_EDITED_ON " +
							" FROM "+ 
							"	NGEN_BLOCK_MASTER " +
							" WHERE "+
							"	BLOCK_CODE = '{0}'";//sParm1 = Block code
						break;
					// Reads the counters in CONFIG_NGEN. ISNULL turns a NULL counter into 1, so a
					// row with empty columns still gives starting values. There is no WHERE
					// clause, so every row of the table comes back.
					case 6: 
						//Number generation
						sSQL = "SELECT ISNULL(NEXT_NGEN_TEMPLATE_ID,1) AS NEXT_NGEN_TEMPLATE_ID ,"+
							"ISNULL(NGEN_LIST_ID,1) AS NGEN_LIST_ID ,ISNULL(NGEN_AUTO_ID,1) AS NGEN_AUTO_ID FROM CONFIG_NGEN";
						break;
					// Lists every block of template {0}, joined with its master data and ordered
					// by POSITION. The inner join leaves out detail rows whose BLOCK_ID has no
					// master row. Case 14 is the same query narrowed to one block {1}.
					case 7: 
						//Number generation
						sSQL =  "SELECT	NTD.TEMPLATE_ID,NBM.BLOCK_ID, NBM.BLOCK_CODE,NBM.BLOCK_DESC,NBM.BLOCK_TYPE,NBM.LENGTH, NBM.DATA_TYPE, " +
							"NTD.POSITION, NTD.IS_INDEPENDENT,NTD.START_NO, NTD.END_NO,NTD.NEXT_NO,"+
							"NTD.SEPERATOR, NTD.DEPENDENT_QUERY,NTD.DISPLAY_ORDER,NBM.DEFAULT_VALUE,NBM.QUERY, " +
							"NBM.DATE_FORMAT,NTD.MAPPING_FIELD, NTD.REVERSE_MAPPING_FIELD " +
							" FROM "+
							"	NGEN_TEMPLATE_DETAILS NTD " + 
							"	INNER JOIN	NGEN_BLOCK_MASTER NBM " +
							"			ON	NTD.BLOCK_ID = NBM.BLOCK_ID"+
                            " WHERE	NTD.TEMPLATE_ID= {0} "+ //iParm1 = Template Id
							" ORDER BY	NTD.POSITION";
						break;
					// Lists the block links of template {0}. The join is on DEPENDENT_BLOCK_ID, so
					// the code, description and type columns describe the dependent block, while
					// NBL.BLOCK_ID is the link row's own block. Case 15 narrows this to one
					// NBL.BLOCK_ID {1}.
					case 8: 
						//Number generation
						sSQL =  "SELECT	NBL.BLOCK_ID, NBM.BLOCK_CODE, NBM.BLOCK_DESC, NBM.BLOCK_TYPE,NBM.DATA_TYPE, NBM.LENGTH, " + 
							"NBL.TEMPLATE_ID,NBL.DEPENDENT_BLOCK_ID " +
							"FROM "+
							"	NGEN_BLOCK_MASTER NBM " +
							" INNER JOIN	NGEN_BLOCK_LINKS NBL " +
							"		ON	NBM.BLOCK_ID = NBL.DEPENDENT_BLOCK_ID " +
							" WHERE "+
							"	TEMPLATE_ID = {0}  "+//iParm1 = Template Id
							" ORDER BY	NBL.DEPENDENT_BLOCK_ID";
						break;
					// Reads serial data for one combination of template {0}, block {1}, order {2}
					// and transaction type code {3}; only {3} is quoted.
					case 9: 
						sSQL =  "SELECT	START_SERIAL_NO,BLK_ID,BLK_RESERVE_ID " +
							"FROM "+
							"	ORDER_TRANS_AUTO_GEN_VALUES " +
							"WHERE " +
							"	NUM_TEMPLATE_ID = {0} AND BLK_ID = {1} AND ORDER_ID = {2} AND  TRANS_TYPE_CODE = '{3}' ";//iParm1 *   Template ID and iParm2  *  Block Id, iParm3  *  Order ID and sParm1  *  Trans Type
						break;
					// Finds the smallest free value at or above {2}, where ISNULL counts a NULL
					// IS_USED as free. {3} is appended verbatim after the last condition, so any
					// extra filter has to bring its own connector, such as AND. MIN over no
					// matching rows returns one row with a NULL VALUE, not an empty result.
					case 10:
						sSQL = "SELECT MIN(VALUE) VALUE FROM NGEN_AUTO_VALUE WHERE ISNULL(IS_USED,0) = 0 AND TEMPLATE_ID = {0} AND BLOCK_ID = {1} AND VALUE >= {2} {3}"; //iParm1 *   Template ID and iParm2  *  Block Id, iParm3  *  Value
						break;
					// Finds the largest used value at or above {2}. Unlike case 10, a NULL IS_USED
					// does not match here, because NULL = 1 is not true in SQL.
					case 11:
						sSQL = "SELECT MAX(VALUE) VALUE FROM NGEN_AUTO_VALUE WHERE IS_USED = 1 AND TEMPLATE_ID = {0} AND BLOCK_ID = {1} AND VALUE >= {2} {3}";//ip1 temp id,ip2 block id, ip3 value
						break;
					case 12:

						// Finds the first gap above the existing values. For each value at or
						// above {2} it checks whether value + 1 exists for the same template and
						// block, then returns the lowest missing successor. With values 5, 6, 7, 9
						// and {2} = 5, both 5 and 6 have successors, but 8 is missing, so the
						// query returns 8. {3} is applied both inside NOT EXISTS and outside, so
						// both sides see the same filter.
						sSQL = @"SELECT TOP 1 T1.VALUE+1 VALUE
                                FROM NGEN_AUTO_VALUE T1
                                WHERE NOT EXISTS(SELECT 1 FROM NGEN_AUTO_VALUE T2 WHERE T2.VALUE = T1.VALUE + 1
				                                AND T2.TEMPLATE_ID = {0} AND T2.BLOCK_ID = {1} {3})
                                AND T1.TEMPLATE_ID = {0} AND T1.BLOCK_ID = {1} AND T1.VALUE >= {2} {3}
                                ORDER BY T1.VALUE";//ip1 temp id,ip2 block id, ip3 value
						break;
					// Reads the IS_USED flag of the generated number {1} under template {0}.
					case 13:
						sSQL = "SELECT IS_USED FROM NGEN_NUMBER_DETAILS WHERE TEMPLATE_ID = {0} AND GEN_NO = '{1}'";
						break;
					case 14: 
						//Number generation
						sSQL =  "SELECT	NTD.TEMPLATE_ID,NBM.BLOCK_ID, NBM.BLOCK_CODE,NBM.BLOCK_DESC,NBM.BLOCK_TYPE,NBM.LENGTH, NBM.DATA_TYPE, " +
							"NTD.POSITION, NTD.IS_INDEPENDENT,NTD.START_NO, NTD.END_NO,NTD.NEXT_NO,"+
							"NTD.SEPERATOR, NTD.DEPENDENT_QUERY,NTD.DISPLAY_ORDER,NBM.DEFAULT_VALUE,NBM.QUERY, " +
							"NBM.DATE_FORMAT,NTD.MAPPING_FIELD, NTD.REVERSE_MAPPING_FIELD " +
							" FROM "+
							"	NGEN_TEMPLATE_DETAILS NTD " + 
							"	INNER JOIN	NGEN_BLOCK_MASTER NBM " +
							"			ON	NTD.BLOCK_ID = NBM.BLOCK_ID"+
							" WHERE	NTD.TEMPLATE_ID= {0} AND NTD.BLOCK_ID = {1}"+ //iParm1 = Template Id, iParm2
							" ORDER BY	NTD.POSITION";
						break;
					case 15: 
						//Number generation
						sSQL =  "SELECT	NBL.BLOCK_ID, NBM.BLOCK_CODE, NBM.BLOCK_DESC, NBM.BLOCK_TYPE,NBM.DATA_TYPE, NBM.LENGTH, " + 
							"NBL.TEMPLATE_ID,NBL.DEPENDENT_BLOCK_ID " +
							"FROM "+
							"	NGEN_BLOCK_MASTER NBM " +
							" INNER JOIN	NGEN_BLOCK_LINKS NBL " +
							"		ON	NBM.BLOCK_ID = NBL.DEPENDENT_BLOCK_ID " +
							" WHERE "+
							"	TEMPLATE_ID = {0}  AND NBL.BLOCK_ID = {1}"+//iParm1 = Template Id
							" ORDER BY	NBL.DEPENDENT_BLOCK_ID";

						break;
					// Reads the full row of a generated number by its text {0} and object type
					// {1}, including the WRENCH_GEN_NO and WRENCH_BLOCK_ID strings that case 30
					// splits apart.
					case 16:
						sSQL = "SELECT	TEMPLATE_ID, GEN_NO, LAST_EDITED_BY, LAST_EDITED_ON, IS_USED, IS_DELETED, " +
							"OBJECT_ID, OBJECT_TYPE, WRENCH_GEN_NO, WRENCH_BLOCK_ID " +
							"FROM	NGEN_NUMBER_DETAILS " + 
							"WHERE	GEN_NO = '{0}' AND OBJECT_TYPE = {1} ";// sParm1 = Gen No iParm1 = Object type  
						break;
					// Reads one list value by NGEN_LIST_ID {0}, with all fifteen dependent block
					// id and value pairs plus the block's length and types. The inner join drops a
					// list value whose block has no master row.
					case 17:
						sSQL = @"SELECT NGEN_LIST_ID,TEMPLATE_ID,NBM.BLOCK_ID,VALUE,DESCRIPTION,DEPENDENT_BLOCK_ID_1,DEPENDENT_BLOCK_VALUE_1,
                                    DEPENDENT_BLOCK_ID_2,DEPENDENT_BLOCK_VALUE_2,DEPENDENT_BLOCK_ID_3,DEPENDENT_BLOCK_VALUE_3,DEPENDENT_BLOCK_ID_4,
                                    DEPENDENT_BLOCK_VALUE_4,DEPENDENT_BLOCK_ID_5,DEPENDENT_BLOCK_VALUE_5,DEPENDENT_BLOCK_ID_6,DEPENDENT_BLOCK_VALUE_6,
                                    DEPENDENT_BLOCK_ID_7,DEPENDENT_BLOCK_VALUE_7,DEPENDENT_BLOCK_ID_8,DEPENDENT_BLOCK_VALUE_8,DEPENDENT_BLOCK_ID_9,
                                    DEPENDENT_BLOCK_VALUE_9,DEPENDENT_BLOCK_ID_10,DEPENDENT_BLOCK_VALUE_10,DEPENDENT_BLOCK_ID_11,DEPENDENT_BLOCK_VALUE_11,
                                    DEPENDENT_BLOCK_ID_12,DEPENDENT_BLOCK_VALUE_12,DEPENDENT_BLOCK_ID_13,DEPENDENT_BLOCK_VALUE_13,DEPENDENT_BLOCK_ID_14,
                                    DEPENDENT_BLOCK_VALUE_14,DEPENDENT_BLOCK_ID_15,DEPENDENT_BLOCK_VALUE_15,NBM.LENGTH,NBM.DATA_TYPE,NBM.BLOCK_TYPE 
                                    FROM NGEN_LIST_VALUE 
                                    INNER JOIN NGEN_BLOCK_MASTER NBM ON  NGEN_LIST_VALUE.BLOCK_ID = NBM.BLOCK_ID
                                    WHERE NGEN_LIST_ID = {0}";//iParm1 = NGEN LIST Id
						break;
					// Lists the distinct numbers of template {0} that are flagged IS_DELETED = 1,
					// sorted by GEN_NO. {1} is extra SQL appended to the WHERE. The join keeps
					// only numbers whose template still has a master row.
					case 18:
						sSQL =  "SELECT	DISTINCT GEN_NO " +
							"FROM "+
							"	NGEN_NUMBER_DETAILS ND " +
							"	INNER JOIN	NGEN_TEMPLATE_MASTER TM " +
							"			ON	ND.TEMPLATE_ID=TM.TEMPLATE_ID " +
                            "WHERE	ND.IS_DELETED=1 AND ND.TEMPLATE_ID={0} {1} " + //iParm1 = Template Id ,sParm1 = Gen No
							"ORDER BY	GEN_NO";
						break;
					// Returns a row for each NGEN_LIST_VALUE entry when another entry with value
					// {0}, a different list id {1}, and the same template, block and fifteen
					// dependent values exists. Any row at all therefore signals a clash. Because
					// SQL equality with NULL is not true, a NULL in any compared dependent column
					// keeps that pair from matching.
					case 19:
						sSQL = @"SELECT 1 FROM NGEN_LIST_VALUE NLV1 WHERE EXISTS(
                                    SELECT 1 FROM NGEN_LIST_VALUE NLV2 WHERE 
                                    NLV1.TEMPLATE_ID = NLV2.TEMPLATE_ID AND
                                    NLV1.BLOCK_ID = NLV2.BLOCK_ID AND
                                    NLV1.DEPENDENT_BLOCK_VALUE_1 = NLV2.DEPENDENT_BLOCK_VALUE_1
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_2 = NLV2.DEPENDENT_BLOCK_VALUE_2
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_3 = NLV2.DEPENDENT_BLOCK_VALUE_3
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_4 = NLV2.DEPENDENT_BLOCK_VALUE_4
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_5 = NLV2.DEPENDENT_BLOCK_VALUE_5
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_6 = NLV2.DEPENDENT_BLOCK_VALUE_6
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_7 = NLV2.DEPENDENT_BLOCK_VALUE_7
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_8 = NLV2.DEPENDENT_BLOCK_VALUE_8
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_9 = NLV2.DEPENDENT_BLOCK_VALUE_9
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_10 = NLV2.DEPENDENT_BLOCK_VALUE_10
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_11 = NLV2.DEPENDENT_BLOCK_VALUE_11
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_12 = NLV2.DEPENDENT_BLOCK_VALUE_12
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_13 = NLV2.DEPENDENT_BLOCK_VALUE_13
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_14 = NLV2.DEPENDENT_BLOCK_VALUE_14
                                    AND NLV1.DEPENDENT_BLOCK_VALUE_15 = NLV2.DEPENDENT_BLOCK_VALUE_15
                                    AND NLV2.VALUE = '{0}'
                                    and NLV2.NGEN_LIST_ID <> {1}
                                    )";//sParm1 = Value iParm1 = Listid
						break;
					// Lists the values of block {1} in template {0}, sorted by VALUE. {2} is an
					// optional extra filter placed before ORDER BY.
					case 20:
						sSQL =  "SELECT	NGEN_LIST_ID, TEMPLATE_ID, BLOCK_ID, VALUE, DESCRIPTION " +
							"FROM "+
							"	NGEN_LIST_VALUE " +
							"WHERE	TEMPLATE_ID = {0} AND BLOCK_ID= {1} {2} ORDER BY VALUE";//iPram1 = template id and iParm2 = block id    
						break;
					// The whole WHERE condition arrives in {0}. The result is a single unnamed
					// column holding 1 if any list row matches, otherwise 0.
					case 21:
						sSQL =  "IF EXISTS(SELECT	1 FROM	NGEN_LIST_VALUE WHERE {0})SELECT 1 ELSE SELECT 0 ";//sParm1 = where condition
						break;
					// Checks whether code {1} is already used by a template other than {0}.
					// Excluding {0} lets a template keep its own code when edited. For example,
					// template 7 saved with code X gives CNT 1 only if some other template also
					// has code X.
					case 22:
						sSQL =  "IF EXISTS(SELECT	1 " +
							"FROM	NGEN_TEMPLATE_MASTER " +
							"WHERE	TEMPLATE_ID <> {0} AND TEMPLATE_CODE = '{1}')SELECT 1 CNT ELSE SELECT 0 CNT";
						break;
					// Uses placeholders {1} through {5} and never {0}, so the argument list needs
					// six entries and the first is ignored. {3} is quoted, {5} gives the IS_USED
					// value, and {4} is an extra filter.
					case 23:
						sSQL =  "SELECT COUNT(1) CNT FROM NGEN_AUTO_VALUE  WHERE IS_USED = {5} AND TEMPLATE_ID = {1} AND BLOCK_ID = {2} AND VALUE = '{3}' {4}";//Ip6 Is used,iParm1 = template id,iParam2 = block id ,sparam1 = value
						break;
					// Finds the largest value at or above {2} regardless of IS_USED, unlike case
					// 11, which counts only used values.
					case 24:
						sSQL = "SELECT MAX(VALUE) VALUE FROM NGEN_AUTO_VALUE WHERE TEMPLATE_ID = {0} AND BLOCK_ID = {1} AND VALUE >= {2} {3}";//iparam1 = template id,iparam2 = block id,iparam3 = value
						break;
					// Returns the row holding exactly value {2}, if any, and is used to test
					// whether that value is already recorded.
					case 25:
						sSQL = @"SELECT		T1.VALUE
                                FROM		NGEN_AUTO_VALUE T1
                                WHERE		T1.TEMPLATE_ID = {0} AND T1.BLOCK_ID = {1} AND T1.VALUE = {2} {3}";//iparam1 = template id,iparam2 = block id,iparam3 = value
						break;
					// Lists templates with their block counts. OUTER APPLY with COUNT(*) always
					// yields one row, so a template with no detail rows shows NOOFBLOCKS 0 instead
					// of being dropped. {0} adds conditions after the fixed MODULE_ID test.
					case 26:
						sSQL = @"SELECT 
                                    TEMPLATE_ID, TEMPLATE_CODE, TEMPLATE_DESC, MODULE_ID,NB.NOOFBLOCKS  
                                FROM NGEN_TEMPLATE_MASTER NTM
                                    OUTER APPLY(SELECT COUNT(*) NOOFBLOCKS FROM NGEN_TEMPLATE_DETAILS NTD WHERE NTD.TEMPLATE_ID = NTM.TEMPLATE_ID) NB
                                WHERE MODULE_ID<>54 {0} ORDER BY MODULE_ID,TEMPLATE_CODE";
						break;
					// IS_USED is derived, not stored: TOP 1 1 yields 1 if any generated number
					// refers to the template, otherwise NULL, which ISNULL turns into 0.
					case 27:
						sSQL = @"SELECT 
                                        TEMPLATE_ID,
                                        TEMPLATE_CODE,
                                        TEMPLATE_DESC,
                                        MODULE_ID,
                                        ISNULL((SELECT TOP 1 1 FROM NGEN_NUMBER_DETAILS NND WHERE NND.TEMPLATE_ID=NTM.TEMPLATE_ID),0) IS_USED
                                    FROM NGEN_TEMPLATE_MASTER NTM WHERE TEMPLATE_ID = {0}";//iparam1 = template id
						break;
					// Like case 7, but the block type and data type text are turned into numeric
					// codes, and the original text is kept in the _DESC columns. Text not listed
					// in a CASE yields NULL. REPLACE strips the asterisk from '*SELECT' inside
					// DEPENDENT_QUERY before it is returned.
					case 28:
						sSQL = @"SELECT 
		                            NBM.BLOCK_ID, NBM.BLOCK_CODE, NBM.BLOCK_DESC,
		                            CASE NBM.BLOCK_TYPE WHEN'Autogenerate' THEN 0 
					                            WHEN 'Date' THEN 1 
					                            WHEN 'LOV' THEN 2
					                            WHEN 'Manual' THEN 3
					                            WHEN 'WRENCH'THEN 4
                                    END BLOCK_TYPE,
		                            NBM.BLOCK_TYPE BLOCK_TYPE_DESC,
		                            NBM.LENGTH,
		                            CASE NBM.DATA_TYPE WHEN 'Numeric' THEN 0 WHEN 'Alphabet' THEN 1 WHEN 'Pre-Defined' THEN 2 END DATA_TYPE,
		                            NBM.DATA_TYPE DATA_TYPE_DESC, 
		                            NTD.POSITION, NTD.IS_INDEPENDENT,
		                            NTD.START_NO,
		                            NTD.END_NO, NTD.SEPERATOR,
		                            REPLACE(NTD.DEPENDENT_QUERY, '*SELECT', 'SELECT') AS DEPENDENT_QUERY,
		                            NTD.MAPPING_FIELD,NTD.NEXT_NO,NTD.DISPLAY_ORDER,
		                            NTD.REVERSE_MAPPING_FIELD 
                                FROM NGEN_TEMPLATE_DETAILS NTD
                                    INNER JOIN NGEN_BLOCK_MASTER NBM ON NTD.BLOCK_ID = NBM.BLOCK_ID
                                WHERE NTD.TEMPLATE_ID= {0}
                                ORDER BY NTD.POSITION";
						break;
					// Like case 8, but with the same text-to-code mapping for block type and data
					// type as case 28.
					case 29:
						sSQL = @"SELECT 
                                    NBL.BLOCK_ID, NBM.BLOCK_CODE, NBM.BLOCK_DESC,
                                    CASE NBM.BLOCK_TYPE WHEN'Autogenerate' THEN 0 
					                                    WHEN 'Date' THEN 1 
					                                    WHEN 'LOV' THEN 2
					                                    WHEN 'Manual' THEN 3
					                                    WHEN 'WRENCH'THEN 4 
                                                 END BLOCK_TYPE,
		                            NBM.BLOCK_TYPE BLOCK_TYPE_DESC,
		                            CASE NBM.DATA_TYPE WHEN 'Numeric' THEN 0 WHEN 'Alphabet' THEN 1 WHEN 'Pre-Defined' THEN 2 END DATA_TYPE,
		                                                        NBM.DATA_TYPE DATA_TYPE_DESC,
		                            NBM.LENGTH,
                                    NBL.TEMPLATE_ID,NBL.DEPENDENT_BLOCK_ID 
                                FROM NGEN_BLOCK_MASTER NBM
	                                INNER JOIN NGEN_BLOCK_LINKS NBL ON NBM.BLOCK_ID = NBL.DEPENDENT_BLOCK_ID  
                                WHERE NBL.TEMPLATE_ID= {0}
                                ORDER BY NBL.DEPENDENT_BLOCK_ID";//tem id
						break;
					// Finds deleted numbers of template {0} by their block values.
					// fnGetCustomTableAsString splits WRENCH_GEN_NO and WRENCH_BLOCK_ID on the
					// separator, and ROW_NUMBER pairs the nth value with the nth block id, so the
					// pairing relies on both splits keeping their order. {1} supplies the
					// conditions after 1=1. HAVING keeps a number only when the count of pairs
					// that pass equals {2}. For example, three block conditions ORed together with
					// {2} = 3 keep only numbers that match all three.
					case 30:
                        sSQL = @"SELECT GEN_NO FROM 
                                (
                                SELECT distinct
                                BV.BLOCK_VALUE,BI.BLOCK_ID,TEMPLATE_ID,GEN_NO
                                FROM 
                                NGEN_NUMBER_DETAILS
                                CROSS APPLY
                                (
	                                SELECT ROW_NUMBER()OVER( ORDER BY (SELECT 0)) AS ORD_NO, ITEM BLOCK_VALUE FROM DBO.fnGetCustomTableAsString(WRENCH_GEN_NO,'_#WRENCH_SEPERATOR#_')
                                )BV
                                CROSS APPLY
                                (
	                                SELECT ROW_NUMBER()OVER( ORDER BY (SELECT 0)) AS ORD_NO, ITEM BLOCK_ID FROM DBO.fnGetCustomTableAsString(WRENCH_BLOCK_ID,'_#WRENCH_SEPERATOR#_')
                                )BI
                                 WHERE IS_DELETED =1  AND BI.ORD_NO=BV.ORD_NO AND TEMPLATE_ID ={0}
                                )t
	                                where 
	                                  (	 
		                                1=1 {1} 
	                                  )
	                                  group by GEN_NO ,TEMPLATE_ID
	                                  having COUNT(BLOCK_ID)={2}";//template_id,field,cnt
						break;
					// Numbers the LOV ids of block {0} from {1} upward. With ids 3, 5 and 8 and
					// {1} = 5, the rows are (1, 5) and (2, 8).
					case 31:
						sSQL = @"SELECT ROW_NUMBER() OVER(ORDER BY BLOCK_LOV_ID ASC) AS ROW_NO, BLOCK_LOV_ID FROM BLOCK_PREDEFINED_LOV WHERE BLOCK_ID={0} AND BLOCK_LOV_ID>={1} ORDER BY  BLOCK_LOV_ID ASC ";//Iparam1=block_id,iparam2=val
						break;
					// Returns the LOV id for the quoted text {1}. TOP 1 has no ORDER BY, so if
					// several rows share that text, which one is returned is not fixed.
					case 32:
						sSQL = @"SELECT TOP 1 BLOCK_LOV_ID FROM BLOCK_PREDEFINED_LOV WHERE BLOCK_ID={0} AND LOV_VALUE='{1}'";//Iparam0=block_id
						break;
					// {0} in each UPDATE is a complete SET list supplied by the caller, and the
					// later placeholders fill the WHERE. Cases 1001 and 1015 both match on object
					// type and number but take those two in different placeholder positions.
					case 1001:
						sSQL = "UPDATE NGEN_NUMBER_DETAILS SET {0} WHERE OBJECT_TYPE= {1}  AND GEN_NO = '{2}'";
						break;
					// Has no WHERE clause, so every CONFIG_NGEN row is updated, matching case 6,
					// which also reads them unfiltered.
					case 1002:
						sSQL = "UPDATE CONFIG_NGEN SET {0} ";
						break;
					case 1003:
						sSQL = "UPDATE NGEN_TEMPLATE_MASTER SET {0} WHERE TEMPLATE_ID = {1}";
						break;
					// Cases 1004 to 1011 each update the rows of one table whose template id
					// column equals {1}, using the column name that table uses.
					case 1004:
						sSQL = "UPDATE DP_LEVEL_DOC SET {0} WHERE DOC_NUM_TMPL_ID = {1}";
						break;
					case 1005:
						sSQL = "UPDATE DP_OBJECT_DOC SET {0} WHERE DOC_NUM_TMPL_ID = {1}";
						break;
					case 1006:
						sSQL = "UPDATE DP_LEVEL_PROJECT SET {0} WHERE PROJECT_NUM_TMPL_ID = {1}";
						break;
					case 1007:
						sSQL = "UPDATE ORDER_DOC_NUM_TEMPLATE SET {0}  WHERE DOC_NUM_TEMPLATE_ID = {1}";
						break;
					case 1008:
						sSQL = "UPDATE SYS_CONFIG SET {0} WHERE CORR_NUM_TEMPLATE = {1}";
						break;
					case 1009:
						sSQL = "UPDATE DP_LEVEL_PART SET {0} WHERE PART_NUM_TMPL_ID = {1}";
						break;
					case 1010:
						sSQL = "UPDATE DP_OBJECT_PART SET {0} WHERE PART_NUM_TMPL_ID = {1}";
						break;
					case 1011:
						sSQL = "UPDATE CONFIG_CR SET {0} WHERE CN_TEMP_ID = {1}";
						break;
					case 1012:
						// Cases 1012 and 1014 also take {4} as an extra filter. 1012 matches a
						// numeric reserve id, while 1014 matches the quoted value.
						sSQL = "UPDATE NGEN_AUTO_VALUE SET {0} WHERE TEMPLATE_ID = {1} AND BLOCK_ID = {2} AND BLOCK_RESERVE_ID = {3} {4}";
						break;
					case 1013:
						sSQL = "UPDATE NGEN_NUMBER_DETAILS SET {0} WHERE TEMPLATE_ID = {1} AND GEN_NO = '{2}'";
						break;
					case 1014:
						sSQL = "UPDATE NGEN_AUTO_VALUE SET {0} WHERE TEMPLATE_ID = {1} AND BLOCK_ID = {2} AND VALUE = '{3}' {4}";
						break;
					case 1015:
						sSQL = "UPDATE NGEN_NUMBER_DETAILS SET {0} WHERE GEN_NO = '{1}' AND OBJECT_TYPE = {2}";
						break;
					case 1016:
						sSQL = "UPDATE NGEN_LIST_VALUE SET {0} WHERE NGEN_LIST_ID = {1}";
						break;
					// Each delete removes all rows of one table that are tied to template {0}.
					// Running a subset, or running them in a given order, is up to the caller.
					// Case 2009 instead removes a single list value by its id.
					case 2001:
						sSQL = "DELETE FROM NGEN_BLOCK_LINKS WHERE TEMPLATE_ID = {0}";
						break;
					case 2002:
						sSQL = "DELETE FROM NGEN_TEMPLATE_DETAILS WHERE TEMPLATE_ID = {0}";
						break;
					case 2003:
						sSQL = "DELETE FROM NGEN_AUTO_VALUE WHERE TEMPLATE_ID = {0}";
						break;
					case 2004:
						sSQL = "DELETE FROM NGEN_LIST_VALUE WHERE TEMPLATE_ID = {0}";
						break;
					case 2005:
						sSQL = "DELETE FROM NGEN_TEMPLATE_MASTER WHERE TEMPLATE_ID = {0}";
						break;
					case 2006:
						sSQL = "DELETE FROM NGEN_NUMBER_DETAILS WHERE TEMPLATE_ID = {0}";
						break;
					case 2007:
						sSQL = "DELETE FROM ORDER_TRANSMITTAL_TYPES WHERE NUM_TEMPLATE_ID = {0}";
						break;
					case 2008:
						sSQL = "DELETE FROM ORDER_TRANS_AUTO_GEN_VALUES WHERE NUM_TEMPLATE_ID = {0}";
						break;
					case 2009:
						sSQL = "DELETE FROM NGEN_LIST_VALUE WHERE NGEN_LIST_ID = {0}";
						break;
				}
			}
			finally
			{
			}
			return sSQL;
		}
	}
}
