/*
 * Maps an integer index to the text of one SQL Server statement for delegation requests, their
 * delegated-to users (DELEGATION_RESOURCE_DTL), their filter objects and their history. Indexes 1
 * to 13 give SELECTs, 1001 and 1002 give UPDATEs, and 2001 to 2005 give DELETEs. The text keeps
 * numbered placeholders such as {0} and {1}, which the caller must fill before it runs the
 * statement. Nothing here touches the database. The only outside call is in case 6, which asks
 * CSQLManager.GetObjectTypeCode for three object type codes each time that case is built.
 */
using System;
using Wrench_Shared;
namespace BelvaVia
{
	/// <summary>
	/// Represents the CDelegationSQLs
	/// </summary>
	internal static class CDelegation
	{
		/// <summary>
		/// To get the sql based on the passed in index value
		/// </summary>
		/// <param name="iIndex">index value of the sql to get</param>
		/// <returns>Returns the sql</returns>
		public static string GetSQL(int iIndex)
		{
			// An index with no matching case leaves this empty string in place, so callers get
			// empty text rather than an exception for an unknown index.
			string strSQL = string.Empty;
			try
			{
				// Queries sit below 1000, updates in the 1000s and deletes in the 2000s, so a new
				// statement should take the next free number in its group.
				switch(iIndex)
				{
					case 1:
						// Reads the core columns of one request with no name lookups. {0} is the
						// DELEGATION_ID.
						strSQL = @"SELECT
	                                DR.DELEGATION_ID,
	                                DR.DELEGATION_ITEM_ID,
	                                DR.FROM_USER,
	                                DR.FROM_DATE,DR.TO_DATE,
                                    DR.STATUS,
	                                DR.CREATED_BY
                                FROM DELEGATION_REQUEST DR
                                WHERE DR.DELEGATION_ID = {0}";
						break;
					case 2:
						// {0} is added after WHERE 1 = 1, so it must be empty (all requests) or
						// start with AND. {1} is put in as a column name of DELEGATION_ITEMS for
						// the item description. CHOOSE(STATUS + 1, ...) maps 0 to Active, 1 to
						// Completed and 2 to Cancelled; any other status gives NULL. STUFF(..., 1,
						// 1, '') removes the leading comma left by the FOR XML PATH join. For
						// example, users A and B build ",A,B", which becomes "A,B" in TO_USERS.
						// PROJECTS joins ORDER_NO values the same way.
						strSQL = @"SELECT
	                                DR.DELEGATION_ID,
	                                DR.DELEGATION_ITEM_ID,DITEMS.{1} AS DELEGATION_ITEM_DESC,
	                                DR.FROM_USER,dbo.fnGetUserName1(DR.FROM_USER) AS FROM_USER_NAME,
	                                DR.FROM_DATE,DR.TO_DATE,DR.STATUS,CHOOSE(DR.STATUS + 1,'Active','Completed','Cancelled') AS STATUS_DESC,
                                    DR.COMMENTS,
	                                DR.CREATED_BY,DR.CREATED_ON,DBO.fnGetUserName1(DR.CREATED_BY) AS CREATED_BY_USER_NAME,
	                                DR.LAST_EDITED_BY,DR.LAST_EDITED_ON,DBO.fnGetUserName1(DR.LAST_EDITED_BY) AS LAST_EDITED_BY_USER_NAME,
	                                DR.CANCELLED_BY,DR.CANCELLED_ON,DBO.fnGetUserName1(DR.CANCELLED_BY) AS CANCELLED_BY_USER_NAME,
	                                Tmp.TO_USERS,
                                    Tmp.PROJECTS
                                FROM DELEGATION_REQUEST DR
                                    LEFT JOIN DELEGATION_ITEMS DITEMS ON DR.DELEGATION_ITEM_ID = DITEMS.DELEGATION_ITEM_ID
                                    OUTER APPLY(SELECT
                                        STUFF ((SELECT ',' + UM.USER_NAME 
	                                        FROM DELEGATION_RESOURCE_DTL DRD 
		                                        INNER JOIN USER_MSTR UM ON DRD.USER_ID = UM.USER_ID  WHERE DRD.DELEGATION_ID = DR.DELEGATION_ID FOR XML PATH(''), type).value('(./text())[1]', 'nvarchar(max)'), 1, 1, '') AS TO_USERS,
                                        STUFF ((SELECT ',' + OM.ORDER_NO
	                                        FROM DELEGATION_FILTER_OBJECTS DFO
	                                        LEFT JOIN ORDER_MASTER OM ON DFO.OBJECT_TYPE = 5 AND DFO.OBJECT_ID = OM.ORDER_ID AND DFO.DELEGATION_ID = DR.DELEGATION_ID FOR XML PATH(''), type).value('(./text())[1]', 'nvarchar(max)'), 1, 1, '') AS PROJECTS                                        
	                                    )Tmp
                                WHERE 1 = 1 {0}";
						break;
					case 3:
						// Reads one request by DELEGATION_ID {0} with the same name lookups as
						// case 2, plus the FROM_USER login name and the IS_ACTION, IS_FORWARD and
						// IS_INFORMATION columns. {1} is again the description column name, so the
						// caller must pass two values even though this query has no extra filter.
						strSQL = @"SELECT
	                                DR.DELEGATION_ID,
	                                DR.DELEGATION_ITEM_ID,DITEMS.{1} AS DELEGATION_ITEM_DESC,
	                                DR.FROM_USER,dbo.fnGetUserName1(DR.FROM_USER) AS FROM_USER_NAME,dbo.fnGetLoginName(DR.FROM_USER) AS FROM_LOGIN_NAME,
	                                DR.FROM_DATE,DR.TO_DATE,
                                    DR.STATUS,
                                    DR.COMMENTS,
	                                DR.CREATED_BY,DR.CREATED_ON,DBO.fnGetUserName1(DR.CREATED_BY) AS CREATED_BY_USER_NAME,
	                                DR.LAST_EDITED_BY,DR.LAST_EDITED_ON,DBO.fnGetUserName1(DR.LAST_EDITED_BY) AS LAST_EDITED_BY_USER_NAME,
	                                DR.CANCELLED_BY,DR.CANCELLED_ON,DBO.fnGetUserName1(DR.CANCELLED_BY) AS CANCELLED_BY_USER_NAME,
                                    IS_ACTION,IS_FORWARD,IS_INFORMATION
                                FROM DELEGATION_REQUEST DR
                                    LEFT JOIN DELEGATION_ITEMS DITEMS ON DR.DELEGATION_ITEM_ID = DITEMS.DELEGATION_ITEM_ID
                                WHERE DR.DELEGATION_ID = {0}";
						break;
					case 4:
						// Lists the delegated-to users of request {0}. Because of the INNER JOIN,
						// a DELEGATION_RESOURCE_DTL row whose USER_ID has no USER_MSTR row is left
						// out.
						strSQL = @"SELECT
                                    DRD.DELEGATION_ID,
	                                DRD.USER_ID,
                                    UM.LOGIN_NAME,
	                                UM.USER_NAME
                                FROM DELEGATION_RESOURCE_DTL DRD
	                                INNER JOIN USER_MSTR UM ON DRD.USER_ID = UM.USER_ID
                                WHERE DRD.DELEGATION_ID = {0}";
						break;
					case 5:
						// Lists the filter objects of request {0}. ORDER_NO is looked up only for
						// rows with OBJECT_TYPE 5 and is NULL for every other type.
						strSQL = @"SELECT 
                                    DFO.DELEGATION_ID,
	                                DFO.OBJECT_TYPE,
	                                DFO.OBJECT_ID,OM.ORDER_NO
                                FROM DELEGATION_FILTER_OBJECTS DFO
	                                LEFT JOIN ORDER_MASTER OM ON DFO.OBJECT_TYPE = 5 AND DFO.OBJECT_ID = OM.ORDER_ID 
                                WHERE DFO.DELEGATION_ID = {0}";
						break;
					// Case 6 unions two history branches for delegation {0}. The first covers
					// DELEGATION_HISTORY rows with OBJECT_TYPE 12, reached through
					// WF_RUN_STAGE_STATUS and WF_RUN. The second covers OBJECT_TYPE 14, reached
					// through TSHT_TIME_LOGS, with item id fixed at 6. The same {1} is added to
					// both WHERE clauses, so it may only use aliases both branches have (DR, DH,
					// UM, DIS). Both SELECT lists must keep the same eight columns in the same
					// order for UNION ALL.
					case 6:
						// The item id CASE is checked top down: a task gives 3, a correspondence
						// with CORR_SOURCE 1 gives 5, CORR_SOURCE 0 gives 4, any other document
						// gives 2 and a change request gives 7. ISNULL(..., -1) lets a document
						// with no DOC_CORRESPONDENCE row skip past 5 and 4 and reach 2.
						// ITEM_DESCRIPTION and OBJECT_ID use the same order and are NULL when no
						// joined object matches.
						strSQL = @"SELECT		DR.DELEGATION_ID, DIS.DELEGATION_ITEM_DESC, UM.USER_NAME DELEGATED_TO, DH.DELEGATED_ON
			                                , DI.DOC_NO REF_NO
                                            , CASE WHEN WD.TASK_NAME IS NOT NULL THEN TASK_NAME 
                                                   WHEN ISNULL(DC.CORR_SOURCE,0)= 1 THEN MAIL_SUBJECT 
                                                   WHEN DI.IDOC_ID IS NOT NULL THEN DOC_DESCRIPTION 
                                                   WHEN CM.CR_ID IS NOT NULL THEN CR_REF_NO 
                                              END ITEM_DESCRIPTION
                                            , CASE WHEN WD.TASK_ID IS NOT NULL THEN  WD.TASK_ID 
                                                   WHEN DI.IDOC_ID IS NOT NULL THEN DI.IDOC_ID 
                                                   WHEN CM.CR_ID IS NOT NULL THEN CM.CR_ID 
                                              END OBJECT_ID
											, DIS.DELEGATION_ITEM_ID
                                FROM		DELEGATION_HISTORY DH 
                                INNER JOIN	DELEGATION_REQUEST DR ON DR.DELEGATION_ID = DH.DELEGATION_ID AND DH.OBJECT_TYPE = 12
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = DH.DELEGATED_USER_ID
                                INNER JOIN	WF_RUN_STAGE_STATUS WRSS ON WRSS.ROUTING_ID = DH.OBJECT_ID 
                                INNER JOIN	WF_RUN WR ON WR.RUN_ID = WRSS.RUN_ID
                                LEFT JOIN	WBS_DETAILS WD ON WD.TASK_ID = WR.OBJECT_ID AND WR.OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.Task, CEnumerator.Modules.Delegation) +
                            @"' 	
                                LEFT JOIN	DOC_INFO DI ON DI.IDOC_ID = WR.OBJECT_ID AND WR.OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.Document, CEnumerator.Modules.Delegation) + @"'
                                LEFT JOIN	DOC_CORRESPONDENCE DC ON DC.IDOC_ID = DI.IDOC_ID
                                LEFT JOIN   CR_MST CM ON CM.CR_ID = WR.OBJECT_ID AND WR.OBJECT_TYPE = '" + CSQLManager.GetObjectTypeCode(CEnumerator.Objects.ChangeRequest, CEnumerator.Modules.Delegation) + @"'
                                LEFT JOIN	DELEGATION_ITEMS DIS ON DIS.DELEGATION_ITEM_ID = CASE WHEN WD.TASK_ID IS NOT NULL THEN 3 
                                                                                                  WHEN ISNULL(DC.CORR_SOURCE,-1)= 1 THEN 5  
                                                                                                  WHEN ISNULL(DC.CORR_SOURCE,-1)= 0 THEN 4 
                                                                                                  WHEN DI.IDOC_ID IS NOT NULL THEN 2
                                                                                                  WHEN CM.CR_ID IS NOT NULL THEN 7
                                                                                             END
                                WHERE		DR.DELEGATION_ID = {0} {1}
                                UNION ALL
                                SELECT		DR.DELEGATION_ID, DIS.DELEGATION_ITEM_DESC, UM.USER_NAME DELEGATED_TO, DH.DELEGATED_ON
			                                , NULL REF_NO, TTL.REMARKS ITEM_DESCRIPTION
                                            , TTL.TL_ID OBJECT_ID
											, DIS.DELEGATION_ITEM_ID
                                FROM		DELEGATION_HISTORY DH 
                                INNER JOIN	DELEGATION_REQUEST DR ON DR.DELEGATION_ID = DH.DELEGATION_ID AND DH.OBJECT_TYPE = 14                                
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = DH.DELEGATED_USER_ID
                                INNER JOIN	TSHT_TIME_LOGS TTL ON TTL.TL_ID = DH.OBJECT_ID
                                LEFT JOIN	DELEGATION_ITEMS DIS ON DIS.DELEGATION_ITEM_ID = 6
                                WHERE		DR.DELEGATION_ID = {0} {1}";
						break;
					case 7:
						// Lists delegation items. {1} is the description column name, and {0} is
						// empty or starts with AND.
						strSQL = "SELECT DELEGATION_ITEM_ID,{1} AS DELEGATION_ITEM_DESC FROM DELEGATION_ITEMS WHERE 1 = 1 {0}";
						break;
					case 8:
						// Finds other active (STATUS 0) requests of user {0} whose dates overlap
						// the range '{1}' to '{2}'. {3} is left out so a request being edited does
						// not clash with itself. Example: an existing request from the 5th to the
						// 10th and a new range from the 8th to the 15th match, because TO_DATE
						// falls between '{1}' and '{2}'.
						strSQL = @"SELECT DR.DELEGATION_ID
                                FROM DELEGATION_REQUEST DR
                                WHERE DR.STATUS = 0
                                    AND DR.FROM_USER = {0}
                                    AND((DR.FROM_DATE BETWEEN '{1}' AND '{2}') OR (DR.TO_DATE BETWEEN '{1}' AND '{2}')
                                        OR ('{1}' BETWEEN DR.FROM_DATE AND DR.TO_DATE) OR ('{2}' BETWEEN DR.FROM_DATE AND DR.TO_DATE))
                                    AND DR.DELEGATION_ID != {3}";
						break;
					case 9:
						// Same overlap check with an item and filter test. Placeholders: {0} user,
						// {1} and {6} item ids, {2} object id, {3} and {4} dates, {5} excluded id.
						// When {6} equals {1}, the item test holds for every item. A request
						// matches if it has no type 5 filter objects, or if it has one whose
						// OBJECT_ID is {2}. Example: with {1}=3, {6}=1 and {2}=40, an active
						// request for item 1 that is filtered only to object 40 is found, and one
						// filtered only to object 41 is not.
						strSQL = @"SELECT DR.DELEGATION_ID
                                FROM DELEGATION_REQUEST DR
                                WHERE DR.STATUS = 0
                                    AND DR.FROM_USER = {0}
                                    AND ((({6} = {1} OR DR.DELEGATION_ITEM_ID = {6} OR DR.DELEGATION_ITEM_ID = {1}) AND NOT EXISTS(SELECT 1 FROM DELEGATION_FILTER_OBJECTS DFO 
                                            WHERE DFO.DELEGATION_ID = DR.DELEGATION_ID 
                                            AND DFO.OBJECT_TYPE = 5))
                                        OR (({6} = {1} OR DR.DELEGATION_ITEM_ID = {6} OR DR.DELEGATION_ITEM_ID = {1}) AND EXISTS(SELECT 1 
                                            FROM DELEGATION_FILTER_OBJECTS DFO 
                                            WHERE DFO.DELEGATION_ID = DR.DELEGATION_ID 
                                            AND DFO.OBJECT_TYPE = 5 AND DFO.OBJECT_ID = {2})))
                                    AND ((DR.FROM_DATE BETWEEN '{3}' AND '{4}') OR (DR.TO_DATE BETWEEN '{3}' AND '{4}')
                                            OR ('{3}' BETWEEN DR.FROM_DATE AND DR.TO_DATE) OR ('{4}' BETWEEN DR.FROM_DATE AND DR.TO_DATE)
                                            OR '{3}' = DR.FROM_DATE OR '{4}' = DR.TO_DATE)
                                    AND DR.DELEGATION_ID != {5}";
						break;
					case 10:
						// Same date overlap as case 8, with extra equality checks on the start and
						// end dates. {3} is the excluded DELEGATION_ID.
						strSQL = @"SELECT DR.DELEGATION_ID
                                FROM DELEGATION_REQUEST DR
                                WHERE DR.STATUS = 0
                                    AND DR.FROM_USER = {0}
                                    AND ((DR.FROM_DATE BETWEEN '{1}' AND '{2}') OR (DR.TO_DATE BETWEEN '{1}' AND '{2}')
                                            OR ('{1}' BETWEEN DR.FROM_DATE AND DR.TO_DATE) OR ('{2}' BETWEEN DR.FROM_DATE AND DR.TO_DATE)
                                            OR '{1}' = DR.FROM_DATE OR '{2}' = DR.TO_DATE)
                                    AND DR.DELEGATION_ID != {3}";
						break;
					case 11:
						// Overlap check limited to requests whose item is {5} or {1}, with no
						// filter object test. Dates are {2} and {3}, and {4} is the excluded id.
						strSQL = @"SELECT DR.DELEGATION_ID
                                FROM DELEGATION_REQUEST DR
                                WHERE DR.STATUS = 0
                                    AND DR.FROM_USER = {0}
                                     AND (DR.DELEGATION_ITEM_ID = {5} OR DR.DELEGATION_ITEM_ID = {1})
                                    AND ((DR.FROM_DATE BETWEEN '{2}' AND '{3}') OR (DR.TO_DATE BETWEEN '{2}' AND '{3}')
                                            OR ('{2}' BETWEEN DR.FROM_DATE AND DR.TO_DATE) OR ('{3}' BETWEEN DR.FROM_DATE AND DR.TO_DATE)
                                            OR '{2}' = DR.FROM_DATE OR '{3}' = DR.TO_DATE)
                                    AND DR.DELEGATION_ID != {4}";
						break;
					case 12:
						// Report form of case 6 with readable column headers and only {0}. The --
						// lines are SQL comments inside the verbatim string that drop the id
						// columns. They depend on the line breaks, so joining these lines onto one
						// line would comment out the rest of the query. Object types here are the
						// literal codes 'TSK', 'DOC' and 'CR', not GetObjectTypeCode results.
						strSQL = @"SELECT DIS.DELEGATION_ITEM_DESC [Delegation Item Description], UM.USER_NAME AS [Delegated To], DH.DELEGATED_ON AS [Delegated On]
			                                , DI.DOC_NO AS [Referance Number]
                                            , CASE WHEN WD.TASK_NAME IS NOT NULL THEN TASK_NAME 
                                                   WHEN ISNULL(DC.CORR_SOURCE,0)= 1 THEN MAIL_SUBJECT 
                                                   WHEN DI.IDOC_ID IS NOT NULL THEN DOC_DESCRIPTION 
                                                   WHEN CM.CR_ID IS NOT NULL THEN CR_REF_NO 
                                              END [Item Description]
                                           ---, CASE WHEN WD.TASK_ID IS NOT NULL THEN  WD.TASK_ID 
                                                 --  WHEN DI.IDOC_ID IS NOT NULL THEN DI.IDOC_ID 
                                              --     WHEN CM.CR_ID IS NOT NULL THEN CM.CR_ID 
                                             -- END [Object Id]
											--, DIS.DELEGATION_ITEM_ID,DR.DELEGATION_ID 
                                FROM		DELEGATION_HISTORY DH 
                                INNER JOIN	DELEGATION_REQUEST DR ON DR.DELEGATION_ID = DH.DELEGATION_ID AND DH.OBJECT_TYPE = 12
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = DH.DELEGATED_USER_ID
                                INNER JOIN	WF_RUN_STAGE_STATUS WRSS ON WRSS.ROUTING_ID = DH.OBJECT_ID 
                                INNER JOIN	WF_RUN WR ON WR.RUN_ID = WRSS.RUN_ID
                                LEFT JOIN	WBS_DETAILS WD ON WD.TASK_ID = WR.OBJECT_ID AND WR.OBJECT_TYPE = 'TSK' 	
                                LEFT JOIN	DOC_INFO DI ON DI.IDOC_ID = WR.OBJECT_ID AND WR.OBJECT_TYPE = 'DOC'
                                LEFT JOIN	DOC_CORRESPONDENCE DC ON DC.IDOC_ID = DI.IDOC_ID
                                LEFT JOIN   CR_MST CM ON CM.CR_ID = WR.OBJECT_ID AND WR.OBJECT_TYPE =   'CR'
                                LEFT JOIN	DELEGATION_ITEMS DIS ON DIS.DELEGATION_ITEM_ID = CASE WHEN WD.TASK_ID IS NOT NULL THEN 3 
                                                                                                  WHEN ISNULL(DC.CORR_SOURCE,-1)= 1 THEN 5  
                                                                                                  WHEN ISNULL(DC.CORR_SOURCE,-1)= 0 THEN 4 
                                                                                                  WHEN DI.IDOC_ID IS NOT NULL THEN 2
                                                                                                  WHEN CM.CR_ID IS NOT NULL THEN 7
                                                                                             END
                                WHERE		DR.DELEGATION_ID = {0}
                                UNION ALL
                                SELECT		 DIS.DELEGATION_ITEM_DESC AS [Delegation Item Description], UM.USER_NAME AS [Delegated To], DH.DELEGATED_ON AS [Delegated On]
			                                , NULL AS [Referance Number], TTL.REMARKS  AS [Item Description]
                                           -- , TTL.TL_ID AS [Object Id]
											--, DIS.DELEGATION_ITEM_ID,DR.DELEGATION_ID , 
                                FROM		DELEGATION_HISTORY DH 
                                INNER JOIN	DELEGATION_REQUEST DR ON DR.DELEGATION_ID = DH.DELEGATION_ID AND DH.OBJECT_TYPE = 14                              
                                INNER JOIN	USER_MSTR UM ON UM.USER_ID = DH.DELEGATED_USER_ID
                                INNER JOIN	TSHT_TIME_LOGS TTL ON TTL.TL_ID = DH.OBJECT_ID
                                LEFT JOIN	DELEGATION_ITEMS DIS ON DIS.DELEGATION_ITEM_ID = 6
                                WHERE		DR.DELEGATION_ID = {0}";
						break;
					case 13:
						// Returns one row per delegated-to user for requests with STATUS {0} that
						// ended before '{1}'. It uses the same filter as case 1002, so it has to
						// run before 1002 if that update's SET changes STATUS, or the rows no
						// longer match.
						strSQL = @"SELECT DR.DELEGATION_ID,DELEGATION_ITEM_ID, FROM_USER, FROM_DATE,TO_DATE,
                                STATUS, CREATED_BY,USER_ID
                                FROM  DELEGATION_REQUEST DR
                                INNER JOIN DELEGATION_RESOURCE_DTL DRD ON DRD.DELEGATION_ID = DR.DELEGATION_ID
                                WHERE STATUS = {0} AND TO_DATE < '{1}'";
						break;

					// {0} is a complete SET list supplied by the caller, for example one or more
					// column = value pairs separated by commas.
					case 1001:
						// To Update Delegation Status
						strSQL = "UPDATE DELEGATION_REQUEST SET {0} WHERE DELEGATION_ID = {1}";
						break;
					// {0} is a SET list, {1} a status and {2} a cutoff date. The update touches
					// every request in that status whose TO_DATE is earlier than the cutoff.
					case 1002:
						// To Update Expired Status
						strSQL = "UPDATE DELEGATION_REQUEST SET {0} WHERE STATUS = {1} AND TO_DATE < '{2}'";
						break;
					// Cases 2001 to 2003 each remove every row for a DELEGATION_ID {0}: the
					// request itself, all of its delegated-to users, or all of its filter objects.
					case 2001:
						// To Delete Request
						strSQL = "DELETE FROM DELEGATION_REQUEST WHERE DELEGATION_ID = {0}";
						break;
					case 2002:
						// To Delete Request - To Users
						strSQL = "DELETE FROM DELEGATION_RESOURCE_DTL WHERE DELEGATION_ID = {0}";
						break;
					case 2003:
						// To Delete Request - Filter Objects
						strSQL = "DELETE FROM DELEGATION_FILTER_OBJECTS WHERE DELEGATION_ID = {0}";
						break;
					// Cases 2004 and 2005 remove a single child row, matched by the full key of
					// user id, or of object type and object id, within delegation {0}.
					case 2004:
						// To Delete Request - To Users - Single user
						strSQL = "DELETE FROM DELEGATION_RESOURCE_DTL WHERE DELEGATION_ID = {0} AND USER_ID = {1}";
						break;
					case 2005:
						// To Delete Request - Filter Objects  - Single object
						strSQL = "DELETE FROM DELEGATION_FILTER_OBJECTS WHERE DELEGATION_ID = {0} AND OBJECT_TYPE = {1} AND OBJECT_ID = {2}";
						break;
				}
			}
			finally
			{
			}
			// The returned text still has its placeholders. If the caller fills them with
			// string.Format, any literal brace added to a template must be doubled, and every
			// numbered placeholder needs an argument.
			return strSQL;
		}
	}
}
