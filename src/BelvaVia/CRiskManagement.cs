/*
 * Maps an integer index to the text of a SQL Server command for the risk register. The commands
 * cover registers, risks, causes, consequences, linked objects, actions, actionees, notifications,
 * responses and the operation log. The method only returns text and opens no connection, so
 * callers fill the composite-format placeholders ({0}, {1}, ...) and run the result themselves.
 * Enum members are cast to int and spliced in when the string is built, so SQL filters and CASE
 * labels follow the enums' current numeric values. Some statements only work as steps in a set
 * order, such as copying a risk to the archive table before deleting it.
 */
namespace BelvaVia
{
    /// <summary>
    /// Holds no state; each call builds a new string, so concurrent callers share nothing.
    /// </summary>
    static class CRiskManagement
    {
        /// <summary>
        /// Returns the statement for iIndex: 1 to 45 read data, 1001 to 1015 update, 2001 to 2018
        /// delete and 3001 inserts. The switch has no default branch, so any other index returns
        /// the empty string instead of throwing, and callers have to check for it. The placeholders
        /// are returned unfilled. A value put into them lands in the SQL verbatim, so strings and
        /// dates must already be quoted SQL literals.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // Stays empty when no case matches, and is then what the method returns.
            string sSQL = string.Empty;
            try
            {
                // Each case only assigns text and breaks; nothing is run or checked here.
                switch (iIndex)
                {
                    #region Select Queries

                    // Full master row of one risk category by id, including SL_NO, LEVEL_NUMBER,
                    // RISK_CATEGORY_STRING and the audit columns.
                    case 1:
                        sSQL = @"SELECT RISK_CATEGORY_ID,RISK_CATEGORY_PARENT_ID,RISK_CATEGORY_CODE,RISK_CATEGORY_DESCRIPTION,SL_NO,LEVEL_NUMBER,RISK_CATEGORY_STRING, 
                                CREATED_BY,CREATED_ON,LAST_EDITED_BY,LAST_EDITED_ON FROM RISK_CATEGORY_MASTER WHERE RISK_CATEGORY_ID = {0}";
                        break;

                    case 2:
                        // Lists the id and status of each risk in register {0}; an unknown
                        // register gives an empty result.
                        sSQL = @"SELECT RISK_ID,RISK_STATUS FROM RISK_REGISTER_DTL  WHERE RISK_REGISTER_ID  = {0}";
                        break;

                    case 3:
                        // One risk with its register header and the START_DATE and END_DATE of the
                        // order behind that register. Both joins are inner, so a risk whose
                        // register row or order row is missing returns no row at all.
                        sSQL = @"SELECT 
                                                    RRD.RISK_ID,
                                                    RRD.RISK_NUMBER,
                                                    RRD.RISK_NAME,
                                                    RRD.RISK_DESC,
                                                    RRD.SL_NO,
                                                    RRD.RISK_CATEGORY_ID,
                                                    RRD.RISK_SOURCE_ID,
                                                    RRD.RISK_OWNER,
                                                    RRD.RISK_STATUS,
                                                    RRD.RISK_DUE_DATE,
                                                    RRD.RISK_REMARKS,
                                                    RRD.RISK_APPROACH,
                                                    RRD.WORST_CONSEQUENCE_VALUE,
                                                    RRD.NET_CONSEQUENCE_VALUE,
                                                    RRD.FUTURE_CONSEQUENCE_VALUE,
                                                    RRD.WORST_PROBABILITY_VALUE,
                                                    RRD.NET_PROBABILITY_VALUE,
                                                    RRD.FUTURE_PROBABILITY_VALUE,
                                                    RRD.WORST_SCORE_VALUE,
                                                    RRD.NET_SCORE_VALUE,
                                                    RRD.FUTURE_SCORE_VALUE,
                                                    RRD.CREATED_BY,
                                                    RRD.CREATED_ON,
                                                    RRD.CLOSED_BY,
                                                    RRD.CLOSED_ON,
                                                    RR.RISK_REGISTER_ID,
                                                    RR.RISK_REGISTER_REF_NO,
                                                    RR.RISK_REGISTER_STATUS,
                                                    RR.ORDER_ID,
                                                    RR.RISK_REGISTER_REMARKS,
                                                    OM.START_DATE,
													OM.END_DATE
                                                    FROM RISK_REGISTER_DTL RRD
                                                    INNER JOIN RISK_REGISTER RR ON RRD.RISK_REGISTER_ID = RR.RISK_REGISTER_ID 
                                                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = RR.ORDER_ID 
                                                    WHERE RRD.RISK_ID = {0}";
                        break;

                    case 4:
                        // Register {0} with its order details and three risk counts. Each OUTER
                        // APPLY wraps a COUNT, which always yields one row, so TOTAL_RISK,
                        // OPEN_RISK and CLOSED_RISK are 0 rather than NULL for an empty register.
                        // Open and closed risks are counted by the spliced enum values. A risk in
                        // any other status adds to TOTAL_RISK only, so OPEN_RISK plus CLOSED_RISK
                        // can be less than the total.
                        sSQL = @"SELECT RR.RISK_REGISTER_ID,RR.RISK_REGISTER_REF_NO,RR.RISK_REGISTER_STATUS,RR.ORDER_ID,RR.RISK_REGISTER_REMARKS,
                                            RR.CREATED_BY,RR.CREATED_ON,RR.COMPLETED_BY,RR.COMPLETED_ON,RR.LAST_EDITED_BY,RR.LAST_EDITED_ON,OM.ORDER_NO,OM.ORDER_DESCRIPTION,OM.ORDER_SHORT_DESCRIPTION,
                                            OM.START_DATE,OM.END_DATE,TOTAL_COUNT_INFO.TOTAL_RISK,OPEN_RISK_COUNT_INFO.OPEN_RISK,CLOSED_RISK_COUNT_INFO.CLOSED_RISK  
                                            FROM RISK_REGISTER RR
                                            INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = RR.ORDER_ID 
                                             OUTER APPLY(
	                                            SELECT COUNT(1)TOTAL_RISK FROM RISK_REGISTER_DTL RRD 
	                                            WHERE RRD.RISK_REGISTER_ID = RR.RISK_REGISTER_ID

															)TOTAL_COUNT_INFO
                                            OUTER APPLY(
	                                            SELECT COUNT(1)OPEN_RISK FROM RISK_REGISTER_DTL RRD 
	                                            WHERE RRD.RISK_STATUS= " + (int)ERiskRegisterDetail.EStatus.Open + @" AND RRD.RISK_REGISTER_ID = RR.RISK_REGISTER_ID 

															)OPEN_RISK_COUNT_INFO
                                            OUTER APPLY(
	                                            SELECT COUNT(1)CLOSED_RISK FROM RISK_REGISTER_DTL RRD 
	                                            WHERE RRD.RISK_STATUS= " + (int)ERiskRegisterDetail.EStatus.Closed + @" AND RRD.RISK_REGISTER_ID = RR.RISK_REGISTER_ID 

															)CLOSED_RISK_COUNT_INFO
                                            WHERE RR.RISK_REGISTER_ID = {0}";
                        break;

                    case 5:
                        // Counts the resource rows that link user {0} to the order of register
                        // {1}; a non-zero CNT means the user is on that order. The count can
                        // exceed 1 when the same login appears more than once in ORDER_RESOURCES.
                        sSQL = @"SELECT COUNT(1) CNT FROM RISK_REGISTER RR 
                                                    INNER JOIN ORDER_MASTER OM ON RR.ORDER_ID = OM.ORDER_ID 
                                                    INNER JOIN ORDER_RESOURCES ORS ON ORS.ORDER_ID = OM.ORDER_ID 
                                                    INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = ORS.LOGIN_NAME 
                                                    WHERE UM.USER_ID = {0} AND RR.RISK_REGISTER_ID = {1}";
                        break;


                    case 6:
                        // Echoes back the ids from list {0} that exist in RISK_CAUSE_MASTER, so
                        // comparing the result with the input shows which ids are unknown. {0}
                        // must be a non-empty comma-separated list, because IN() with nothing
                        // inside is a syntax error.
                        sSQL = @" SELECT RISK_CAUSE_ID FROM RISK_CAUSE_MASTER WHERE RISK_CAUSE_ID IN({0})";
                        break;


                    case 7:
                        // Cause analysis rows of one risk without the master codes; 14 is the
                        // variant that joins the cause master.
                        sSQL = @"SELECT RISK_ID,RISK_CAUSE_ID,CAUSE_ANALYSIS_COMMENTS FROM RISK_CAUSE_ANALYSIS WHERE RISK_ID = {0}";
                        break;



                    case 8:
                        // Like 6, but an id is returned only if it is a leaf of the consequence
                        // tree (IS_LEAF_LEVEL = 1), so ids of parent nodes drop out of the result.
                        sSQL = @"SELECT RISK_CONSEQUENCE_ID FROM RISK_CONSEQUENCE_MASTER WHERE IS_LEAF_LEVEL = 1 AND RISK_CONSEQUENCE_ID IN({0})";
                        break;

                    case 9:
                        // Consequence analysis rows of one risk, without the master join and
                        // without the worst, net and future values that 15 returns.
                        sSQL = @"SELECT RISK_ID,RISK_CONSEQUENCE_ID,CONSEQUENCE_ANALYSIS_COMMENTS FROM RISK_CONSEQUENCE_ANALYSIS WHERE RISK_ID = {0}";
                        break;


                    case 10:
                        // Returns category {0} only when no category names it as parent, that is,
                        // when it is a leaf. {0} occurs twice, so both places take the same id. A
                        // category with children, or an unknown id, gives no row.
                        sSQL = @"SELECT RISK_CATEGORY_ID FROM RISK_CATEGORY_MASTER WHERE RISK_CATEGORY_ID = {0}   AND 
                                                NOT EXISTS(SELECT 1 FROM RISK_CATEGORY_MASTER WHERE RISK_CATEGORY_PARENT_ID = {0})";
                        break;



                    case 11:
                        // Ids of the actions under risk {0} whose status equals the Open enum
                        // value; an empty result means the risk has no open actions.
                        sSQL = "SELECT RISK_ACTION_ID FROM RISK_ACTION WHERE RISK_ACTION_STATUS = " + (int)ERiskActions.EActionStatus.Open +
                                                    "  AND RISK_ID = {0}";
                        break;

                    case 12:
                        // Every action row of one risk, with raw status, priority and mode codes
                        // and no user names or labels.
                        sSQL = @"SELECT RISK_ACTION_ID,
                                                RISK_ID,
                                                RISK_ACTION_NAME,
                                                RISK_ACTION_DESC,
                                                RISK_ACTION_RESPONSE,
                                                RISK_ACTION_COMMENTS,
                                                RISK_ACTION_DUE_DATE,
                                                RISK_ACTION_STATUS,
                                                RISK_ACTION_PRIORITY,
                                                RISK_ACTION_MODE,
                                                CREATED_BY,
                                                CREATED_ON,
                                                LAST_EDITED_BY,
                                                LAST_EDITED_ON,
                                                CLOSED_BY,
                                                CLOSED_ON FROM RISK_ACTION WHERE RISK_ID = {0}";
                        break;

                    case 13:
                        // Full detail of each risk in id list {0}, with user names from
                        // fnGetUserName1, category levels 0 to 4 and source text. The category
                        // join is inner, so a risk whose category row is missing is dropped. The
                        // source join is left, leaving RISK_SOURCE_DESC and RISK_SOURCE_CODE NULL
                        // when no source matches. Status or approach codes outside the listed enum
                        // values give NULL labels. The -- comment inside the string ends at its
                        // line break, so the FROM on the next line still runs.
                        sSQL = @"SELECT 
                                                    RRD.RISK_ID,RRD.RISK_REGISTER_ID,RRD.RISK_NUMBER,
                                                    RRD.RISK_NAME,RRD.RISK_DESC,RRD.SL_NO,RRD.RISK_CATEGORY_ID,
                                                    RRD.RISK_SOURCE_ID,RRD.RISK_OWNER,RRD.RISK_STATUS,RRD.RISK_DUE_DATE,
                                                    RRD.RISK_REMARKS,RRD.RISK_APPROACH,RRD.WORST_CONSEQUENCE_VALUE,RRD.NET_CONSEQUENCE_VALUE,
                                                    RRD.FUTURE_CONSEQUENCE_VALUE,RRD.WORST_PROBABILITY_VALUE,RRD.NET_PROBABILITY_VALUE,
                                                    RRD.FUTURE_PROBABILITY_VALUE,RRD.WORST_SCORE_VALUE,RRD.NET_SCORE_VALUE,RRD.FUTURE_SCORE_VALUE,
                                                    RRD.CREATED_BY,RRD.CREATED_ON,RRD.CLOSED_BY,RRD.CLOSED_ON,RRD.LAST_EDITED_BY,RRD.LAST_EDITED_ON,
                                                    DBO.fnGetUserName1(RRD.RISK_OWNER)RISK_OWNER_USER_NAME,DBO.fnGetUserName1(RRD.CREATED_BY)CREATED_BY_USER_NAME,
                                                    DBO.fnGetUserName1(RRD.CLOSED_BY)CLOSED_BY_USER_NAME,DBO.fnGetUserName1(RRD.LAST_EDITED_BY)LAST_EDITED_BY_USER_NAME,
                                                    RR.ORDER_ID,RCM.RISK_CATEGORY_CODE,RCM.RISK_CATEGORY_DESC,RCM.CATEGORY_LEVEL_NUMBER,RCM.LEVEL_CODE_0,RCM.LEVEL_DESC_0,RCM.LEVEL_CODE_1,
                                                    RCM.LEVEL_DESC_1,RCM.LEVEL_CODE_2,RCM.LEVEL_DESC_2,RCM.LEVEL_CODE_3,RCM.LEVEL_DESC_3,RCM.LEVEL_CODE_4,RCM.LEVEL_DESC_4,
                                                    RSM.RISK_SOURCE_DESC,RSM.RISK_SOURCE_CODE,CASE  RRD.RISK_STATUS WHEN " + (int)ERiskRegisterDetail.EStatus.Open + @" THEN 'Open' WHEN " + (int)ERiskRegisterDetail.EStatus.Closed + @" THEN 'Closed'END RISK_STATUS_DESC,
                                                    CASE RRD.RISK_APPROACH WHEN " + (int)ERiskRegisterDetail.EApproach.Accept + @" THEN 'Accept' WHEN " + (int)ERiskRegisterDetail.EApproach.Mitigate + @" THEN 'Mitigate' WHEN " + (int)ERiskRegisterDetail.EApproach.Avoid + @" THEN 'Avoid' END RISK_APPROACH_DESC
                                                    --,RRD.RISK_RESPONSE 
                                                    FROM 
                                                    RISK_REGISTER_DTL RRD 
                                                    INNER JOIN RISK_REGISTER RR  ON RRD.RISK_REGISTER_ID = RR.RISK_REGISTER_ID 
                                                    INNER JOIN ORDER_MASTER OM ON RR.ORDER_ID = OM.ORDER_ID 
                                                    INNER JOIN RISK_CATEGORY_MASTER RCM ON RRD.RISK_CATEGORY_ID = RCM.RISK_CATEGORY_ID
                                                    LEFT JOIN RISK_SOURCE_MASTER RSM ON RRD.RISK_SOURCE_ID = RSM.RISK_SOURCE_ID
                                                    WHERE RRD.RISK_ID in ({0})";
                        break;


                    case 14:
                        // Cause analysis rows for the risks in list {0}, each with its cause code
                        // and description; the inner join drops rows whose cause is missing from
                        // the master.
                        sSQL = @"SELECT 
                                                RCAD.RISK_CAUSE_ANALYSIS_ID,
                                                RCAD.RISK_ID,
                                                RCAD.RISK_CAUSE_ID,
                                                RCAD.CAUSE_ANALYSIS_COMMENTS,
                                                RCM.RISK_CAUSE_CODE,RCM.RISK_CAUSE_DESC 
                                                FROM RISK_CAUSE_ANALYSIS RCAD 
                                                INNER JOIN RISK_CAUSE_MASTER RCM ON RCAD.RISK_CAUSE_ID = RCM.RISK_CAUSE_ID 
                                                WHERE RCAD.RISK_ID in ({0})";
                        break;


                    case 15:
                        // Consequence analysis rows for the risks in list {0}, with master code,
                        // type and a readable type label. The label is NULL for any type code
                        // other than the two enum values. One piece of this string is a regular
                        // literal rather than a verbatim one, which changes nothing because it
                        // holds no backslash or line break.
                        sSQL = @"SELECT 
                                                RCAD.RISK_CONSEQUENCE_ANALYSIS_ID,
                                                RCAD.RISK_ID,
                                                RCAD.RISK_CONSEQUENCE_ID,
                                                RCAD.WORST_CONSEQUENCE_VALUE,
                                                RCAD.NET_CONSEQUENCE_VALUE,
                                                RCAD.FUTURE_CONSEQUENCE_VALUE,
                                                RCAD.CONSEQUENCE_ANALYSIS_COMMENTS,
                                                RCM.RISK_CONSEQUENCE_CODE,RCM.RISK_CONSEQUENCE_DESC,
										RCM.RISK_CONSEQUENCE_TYPE,
										CASE RCM.RISK_CONSEQUENCE_TYPE WHEN " + (int)ERiskConsequenceMaster.EType.Financial + " THEN 'Financial' WHEN " + (int)ERiskConsequenceMaster.EType.NonFinancial + @" THEN 'Non financial' END RISK_CONSEQUENCE_TYPE_DESC 
										FROM RISK_CONSEQUENCE_ANALYSIS  RCAD 
                                                INNER JOIN RISK_CONSEQUENCE_MASTER RCM ON RCAD.RISK_CONSEQUENCE_ID = RCM.RISK_CONSEQUENCE_ID
                                                WHERE RCAD.RISK_ID in ({0})";
                        break;



                    case 16:
                        // Objects linked to the risks in list {0}, returned as one result with a
                        // shared OBJECT_NAME column. Rows of type WBSItem take the name from
                        // WBS_DETAILS.TASK_NAME, and rows of type Task take it from
                        // COST_BUDGET_LINEITEM.BUDGET_LINEITEM_NO. UNION rather than UNION ALL
                        // keeps identical rows only once. {0} appears in both halves and gets the
                        // same list. Links of any other type, or whose target row is gone, are not
                        // returned.
                        sSQL = @"SELECT RO.RISK_ID,RO.OBJECT_TYPE,RO.OBJECT_ID,WD.TASK_NAME OBJECT_NAME FROM RISK_OBJECTS RO
                                                INNER JOIN WBS_DETAILS WD ON RO.OBJECT_ID = WD.TASK_ID 
                                                WHERE RO.RISK_ID in ({0}) AND RO.OBJECT_TYPE = " + (int)ERiskObjects.EObjectType.WBSItem + @"  
                                                UNION
                                                SELECT RO.RISK_ID,RO.OBJECT_TYPE,RO.OBJECT_ID,CBL.BUDGET_LINEITEM_NO OBJECT_NAME FROM RISK_OBJECTS RO
                                                INNER JOIN COST_BUDGET_LINEITEM CBL ON RO.OBJECT_ID = CBL.BUDGET_LINEITEM_ID 
                                                WHERE RO.RISK_ID in ({0}) AND RO.OBJECT_TYPE = " + (int)ERiskObjects.EObjectType.Task;


                        break;



                    case 17:
                        // Actions of the risks in list {0}, with user names and readable status
                        // and priority labels. The join to RISK_REGISTER_DTL adds no columns; it
                        // only drops actions whose risk row no longer exists.
                        sSQL = @"SELECT 
                                                RAD.RISK_ID,
                                                RAD.RISK_ACTION_NAME,
                                                RAD.RISK_ACTION_DESC,
                                                RAD.RISK_ACTION_RESPONSE,
                                                RAD.RISK_ACTION_COMMENTS,
                                                RAD.RISK_ACTION_DUE_DATE,
                                                RAD.RISK_ACTION_STATUS,
                                                RAD.RISK_ACTION_PRIORITY,
                                                RAD.RISK_ACTION_MODE,
                                                RAD.CREATED_BY,
                                                RAD.CREATED_ON,
                                                RAD.LAST_EDITED_BY,
                                                RAD.LAST_EDITED_ON,
                                                RAD.CLOSED_BY,
                                                RAD.CLOSED_ON,
                                                RAD.RISK_ACTION_ID,
                                                DBO.fnGetUserName1(RAD.CREATED_BY)CREATED_BY_USER_NAME,
                                                DBO.fnGetUserName1(RAD.LAST_EDITED_BY)LAST_EDITED_BY_USER_NAME,
                                                DBO.fnGetUserName1(RAD.CLOSED_BY)CLOSED_BY_USER_NAME,
                                                CASE  RAD.RISK_ACTION_STATUS WHEN " + (int)ERiskActions.EActionStatus.Open + @" THEN 'Open' WHEN " + (int)ERiskActions.EActionStatus.Closed + @"  THEN 'Closed'END RISK_ACTION_STATUS_DESC,
                                                CASE  RAD.RISK_ACTION_PRIORITY WHEN " + (int)ERiskActions.EActionPriority.Low + @" THEN 'Low' WHEN " + (int)ERiskActions.EActionPriority.Medium + @" THEN 'Medium' WHEN " + (int)ERiskActions.EActionPriority.High + @" THEN 'High' END RISK_ACTION_PRIORITY_DESC
                                                FROM RISK_ACTION RAD 
                                                INNER JOIN RISK_REGISTER_DTL RRD ON RAD.RISK_ID = RRD.RISK_ID
                                                WHERE RAD.RISK_ID in ({0})";
                        break;

                    case 18:
                        // Actionees of every action under the risks in list {0}, with user names
                        // and a status label that is NULL for codes other than Open and Closed.
                        sSQL = @"SELECT 
                                            RA.RISK_ACTION_ID,
                                            RA.ACTIONEE,
                                            RA.RISK_ACTIONEE_STATUS,
                                            RA.ACTION_TAKEN,
                                            RA.ACTION_TAKEN_ON,
                                            DBO.fnGetUserName1(RA.ACTIONEE)ACTIONEE_USER_NAME,
                                            CASE  RA.RISK_ACTIONEE_STATUS WHEN " + (int)ERiskActionee.EActioneeStatus.Open + @" THEN 'Open' WHEN " + (int)ERiskActionee.EActioneeStatus.Closed + @"  THEN 'Closed' END RISK_ACTIONEE_STATUS_DESC
                                            FROM RISK_ACTIONEE RA 
                                            INNER JOIN RISK_ACTION RAD ON RA.RISK_ACTION_ID = RAD.RISK_ACTION_ID 
                                            WHERE RAD.RISK_ID in ({0})";
                        break;


                    case 19:
                        // Notification recipients of every action under the risks in list {0},
                        // labelled To, Cc or Bcc from the enum values; any other type code gives a
                        // NULL label.
                        sSQL = @"SELECT 
                                                RAN.RISK_ACTION_ID,
                                                RAN.NOTIFY_USER_ID,
                                                RAN.NOTIFICATION_TYPE,
                                                DBO.fnGetUserName1(RAN.NOTIFY_USER_ID)NOTIFY_USER_NAME,
                                                CASE  RAN.NOTIFICATION_TYPE WHEN " + (int)ERiskActionNotification.ENotificationType.To + @"  THEN 'To' WHEN " + (int)ERiskActionNotification.ENotificationType.Cc + @"  THEN 'Cc'  WHEN " + (int)ERiskActionNotification.ENotificationType.Bcc + @"  THEN 'Bcc' END NOTIFICATION_TYPE_DESC
                                                FROM RISK_ACTION_NOTIFICATION RAN
                                                INNER JOIN RISK_ACTION RAD ON RAD.RISK_ACTION_ID = RAN.RISK_ACTION_ID
                                                WHERE RAD.RISK_ID in ({0})";
                        break;

                    case 20:
                        // Same columns as 13 plus the order dates, but for all risks of register
                        // {0}. {1} is raw SQL placed right after the WHERE condition. It must be
                        // empty or text that can legally follow that condition, for example an AND
                        // filter or an ORDER BY.
                        sSQL = @"SELECT 
                                                    RRD.RISK_ID,RRD.RISK_REGISTER_ID,RRD.RISK_NUMBER,
                                                    RRD.RISK_NAME,RRD.RISK_DESC,RRD.SL_NO,RRD.RISK_CATEGORY_ID,
                                                    RRD.RISK_SOURCE_ID,RRD.RISK_OWNER,RRD.RISK_STATUS,RRD.RISK_DUE_DATE,
                                                    RRD.RISK_REMARKS,RRD.RISK_APPROACH,RRD.WORST_CONSEQUENCE_VALUE,RRD.NET_CONSEQUENCE_VALUE,
                                                    RRD.FUTURE_CONSEQUENCE_VALUE,RRD.WORST_PROBABILITY_VALUE,RRD.NET_PROBABILITY_VALUE,
                                                    RRD.FUTURE_PROBABILITY_VALUE,RRD.WORST_SCORE_VALUE,RRD.NET_SCORE_VALUE,RRD.FUTURE_SCORE_VALUE,
                                                    RRD.CREATED_BY,RRD.CREATED_ON,RRD.CLOSED_BY,RRD.CLOSED_ON,RRD.LAST_EDITED_BY,RRD.LAST_EDITED_ON,
                                                    DBO.fnGetUserName1(RRD.RISK_OWNER)RISK_OWNER_USER_NAME,DBO.fnGetUserName1(RRD.CREATED_BY)CREATED_BY_USER_NAME,
                                                    DBO.fnGetUserName1(RRD.CLOSED_BY)CLOSED_BY_USER_NAME,DBO.fnGetUserName1(RRD.LAST_EDITED_BY)LAST_EDITED_BY_USER_NAME,
                                                    RR.ORDER_ID,RCM.RISK_CATEGORY_CODE,RCM.RISK_CATEGORY_DESC,RCM.CATEGORY_LEVEL_NUMBER,RCM.LEVEL_CODE_0,RCM.LEVEL_DESC_0,RCM.LEVEL_CODE_1,
                                                    RCM.LEVEL_DESC_1,RCM.LEVEL_CODE_2,RCM.LEVEL_DESC_2,RCM.LEVEL_CODE_3,RCM.LEVEL_DESC_3,RCM.LEVEL_CODE_4,RCM.LEVEL_DESC_4,
                                                    RSM.RISK_SOURCE_DESC,CASE  RRD.RISK_STATUS WHEN " + (int)ERiskRegisterDetail.EStatus.Open + @" THEN 'Open' WHEN " + (int)ERiskRegisterDetail.EStatus.Closed + @" THEN 'Closed'END RISK_STATUS_DESC,
                                                    CASE RRD.RISK_APPROACH WHEN " + (int)ERiskRegisterDetail.EApproach.Accept + @" THEN 'Accept' WHEN " + (int)ERiskRegisterDetail.EApproach.Mitigate + @" THEN 'Mitigate' WHEN " + (int)ERiskRegisterDetail.EApproach.Avoid + @" THEN 'Avoid' END RISK_APPROACH_DESC
                                                    --,RRD.RISK_RESPONSE
                                                    ,OM.START_DATE,OM.END_DATE
                                                    FROM 
                                                    RISK_REGISTER_DTL RRD 
                                                    INNER JOIN RISK_REGISTER RR  ON RRD.RISK_REGISTER_ID = RR.RISK_REGISTER_ID 
                                                    INNER JOIN ORDER_MASTER OM ON RR.ORDER_ID = OM.ORDER_ID 
                                                    INNER JOIN RISK_CATEGORY_MASTER RCM ON RRD.RISK_CATEGORY_ID = RCM.RISK_CATEGORY_ID
                                                    LEFT JOIN RISK_SOURCE_MASTER RSM ON RRD.RISK_SOURCE_ID = RSM.RISK_SOURCE_ID
                                                    WHERE RR.RISK_REGISTER_ID = {0} {1}";
                        break;


                    case 21:
                        // Reads archived risks of register {0} from RISK_REGISTER_DTL_DEL, the
                        // table that 3001 fills, with the same trailing clause {1} as 20. Category
                        // and source are both left joins here, so an archived risk still appears,
                        // with NULL category fields, after its category row is removed. Unlike 20
                        // it returns no order dates.
                        sSQL = @"SELECT 
                                                    RRD.RISK_ID,RRD.RISK_REGISTER_ID,RRD.RISK_NUMBER,
                                                    RRD.RISK_NAME,RRD.RISK_DESC,RRD.SL_NO,RRD.RISK_CATEGORY_ID,
                                                    RRD.RISK_SOURCE_ID,RRD.RISK_OWNER,RRD.RISK_STATUS,RRD.RISK_DUE_DATE,
                                                    RRD.RISK_REMARKS,RRD.RISK_APPROACH,RRD.WORST_CONSEQUENCE_VALUE,RRD.NET_CONSEQUENCE_VALUE,
                                                    RRD.FUTURE_CONSEQUENCE_VALUE,RRD.WORST_PROBABILITY_VALUE,RRD.NET_PROBABILITY_VALUE,
                                                    RRD.FUTURE_PROBABILITY_VALUE,RRD.WORST_SCORE_VALUE,RRD.NET_SCORE_VALUE,RRD.FUTURE_SCORE_VALUE,
                                                    RRD.CREATED_BY,RRD.CREATED_ON,RRD.CLOSED_BY,RRD.CLOSED_ON,RRD.LAST_EDITED_BY,RRD.LAST_EDITED_ON,
                                                    DBO.fnGetUserName1(RRD.RISK_OWNER)RISK_OWNER_USER_NAME,DBO.fnGetUserName1(RRD.CREATED_BY)CREATED_BY_USER_NAME,
                                                    DBO.fnGetUserName1(RRD.CLOSED_BY)CLOSED_BY_USER_NAME,DBO.fnGetUserName1(RRD.LAST_EDITED_BY)LAST_EDITED_BY_USER_NAME,
                                                    RR.ORDER_ID,RCM.RISK_CATEGORY_CODE,RCM.RISK_CATEGORY_DESC,RCM.CATEGORY_LEVEL_NUMBER,RCM.LEVEL_CODE_0,RCM.LEVEL_DESC_0,RCM.LEVEL_CODE_1,
                                                    RCM.LEVEL_DESC_1,RCM.LEVEL_CODE_2,RCM.LEVEL_DESC_2,RCM.LEVEL_CODE_3,RCM.LEVEL_DESC_3,RCM.LEVEL_CODE_4,RCM.LEVEL_DESC_4,
                                                    RSM.RISK_SOURCE_DESC,CASE  RRD.RISK_STATUS WHEN " + (int)ERiskRegisterDetail.EStatus.Open + @" THEN 'Open' WHEN " + (int)ERiskRegisterDetail.EStatus.Closed + @" THEN 'Closed'END RISK_STATUS_DESC,
                                                    CASE RRD.RISK_APPROACH WHEN " + (int)ERiskRegisterDetail.EApproach.Accept + @" THEN 'Accept' WHEN " + (int)ERiskRegisterDetail.EApproach.Mitigate + @" THEN 'Mitigate' WHEN " + (int)ERiskRegisterDetail.EApproach.Avoid + @" THEN 'Avoid' END RISK_APPROACH_DESC 
                                                    FROM 
                                                    RISK_REGISTER_DTL_DEL RRD 
                                                    INNER JOIN RISK_REGISTER RR  ON RRD.RISK_REGISTER_ID = RR.RISK_REGISTER_ID 
                                                    INNER JOIN ORDER_MASTER OM ON RR.ORDER_ID = OM.ORDER_ID 
                                                    LEFT JOIN RISK_CATEGORY_MASTER RCM ON RRD.RISK_CATEGORY_ID = RCM.RISK_CATEGORY_ID
                                                    LEFT JOIN RISK_SOURCE_MASTER RSM ON RRD.RISK_SOURCE_ID = RSM.RISK_SOURCE_ID
                                                    WHERE RR.RISK_REGISTER_ID = {0} {1}";
                        break;

                    case 22:
                        // Returns the login names of users in id list {0} who are resources on the
                        // order owning risk {1}. Users not on that order are absent from the
                        // result, and a login listed twice on the order comes back twice.
                        sSQL = @"SELECT ORS.LOGIN_NAME FROM RISK_REGISTER_DTL RRD
                                                INNER JOIN RISK_REGISTER RR  ON RR.RISK_REGISTER_ID =  RRD.RISK_REGISTER_ID 
                                                INNER JOIN ORDER_MASTER OM ON RR.ORDER_ID = OM.ORDER_ID 
                                                INNER JOIN ORDER_RESOURCES ORS ON ORS.ORDER_ID = OM.ORDER_ID 
                                                INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = ORS.LOGIN_NAME
                                                WHERE UM.USER_ID IN({0}) AND RRD.RISK_ID = {1} ";
                        break;

                    case 23:
                        // Register {0} with its order's start and end dates; lighter than 4
                        // because it skips order names and risk counts.
                        sSQL = @"SELECT RR.RISK_REGISTER_ID,RR.RISK_REGISTER_REF_NO,RR.RISK_REGISTER_STATUS,RR.ORDER_ID,RR.RISK_REGISTER_REMARKS,RR.CREATED_BY,
                                                RR.CREATED_ON,RR.COMPLETED_BY,RR.COMPLETED_ON,RR.LAST_EDITED_BY,RR.LAST_EDITED_ON,OM.START_DATE,OM.END_DATE FROM RISK_REGISTER RR
                                                INNER JOIN ORDER_MASTER OM ON RR.ORDER_ID = OM.ORDER_ID
                                                WHERE RR.RISK_REGISTER_ID = {0}";
                        break;

                    case 24:
                        // Checks which object ids in list {0} are already linked to risk {2} with
                        // type {1}. Each row carries only RISK_ID, so the result shows how many
                        // ids matched but not which.
                        sSQL = @"SELECT RISK_ID FROM RISK_OBJECTS WHERE OBJECT_ID IN({0}) AND OBJECT_TYPE = {1} AND RISK_ID = {2}";
                        break;


                    case 25:

                        // One row per action in id list {0}, flattened with its risk, register and
                        // order dates. Columns found in both RISK_ACTION and RISK_REGISTER_DTL are
                        // renamed with RISK_ or RISK_ACTION_ prefixes so the result has no
                        // duplicate names. fnGetLoginName adds the owner's login.
                        sSQL = @"SELECT  RRD.RISK_ID,
                                                    RRD.RISK_NUMBER,RRD.RISK_NAME,
                                                    RRD.RISK_DESC, RRD.SL_NO,
                                                    RRD.RISK_CATEGORY_ID,
                                                    RRD.RISK_SOURCE_ID,
                                                    RRD.RISK_OWNER,
                                                    RRD.RISK_STATUS,
                                                    RRD.RISK_DUE_DATE,
                                                    RRD.RISK_REMARKS,
                                                    RRD.RISK_APPROACH,
                                                    RRD.WORST_CONSEQUENCE_VALUE,
                                                    RRD.NET_CONSEQUENCE_VALUE,
                                                    RRD.FUTURE_CONSEQUENCE_VALUE,
                                                    RRD.WORST_PROBABILITY_VALUE,
                                                    RRD.NET_PROBABILITY_VALUE,
                                                    RRD.FUTURE_PROBABILITY_VALUE,
                                                    RRD.WORST_SCORE_VALUE,
                                                    RRD.NET_SCORE_VALUE,
                                                    RRD.FUTURE_SCORE_VALUE,
                                                    RRD.CREATED_BY RISK_CREATED_BY,
                                                    RRD.CREATED_ON RISK_CREATED_ON,
                                                    RRD.CLOSED_BY RISK_CLOSED_BY,
                                                    RRD.CLOSED_ON RISK_CLOSED_ON,
                                                    RR.RISK_REGISTER_ID,
                                                    RR.RISK_REGISTER_REF_NO,
                                                    RR.RISK_REGISTER_STATUS,
                                                    RR.ORDER_ID,
                                                    RR.RISK_REGISTER_REMARKS,
													RAD.RISK_ACTION_ID,
													RAD.RISK_ACTION_NAME,
													RAD.RISK_ACTION_RESPONSE,
													RAD.RISK_ACTION_COMMENTS,
													RAD.RISK_ACTION_DUE_DATE,
													RAD.RISK_ACTION_STATUS,
													RAD.RISK_ACTION_PRIORITY,
													RAD.RISK_ACTION_MODE,
													RAD.CREATED_BY RISK_ACTION_CREATED_BY,
													RAD.CREATED_ON RISK_ACTION_CREATED_ON,
													RAD.LAST_EDITED_BY RISK_ACTION_LAST_EDITED_BY,
													RAD.LAST_EDITED_ON RISK_ACTION_LAST_EDITED_ON,
													RAD.CLOSED_BY RISK_ACTION_CLOSED_BY,
													RAD.CLOSED_ON RISK_ACTION_CLOSED_ON,
                                                    RAD.RISK_ACTION_DESC,
                                                    DBO.fnGetLoginName(RRD.RISK_OWNER)RISK_OWNER_LOGIN_NAME,
													OM.END_DATE,
                                                    OM.START_DATE
													FROM RISK_ACTION RAD 
													INNER JOIN RISK_REGISTER_DTL RRD ON RAD.RISK_ID = RRD.RISK_ID
                                                    INNER JOIN RISK_REGISTER RR ON RRD.RISK_REGISTER_ID = RR.RISK_REGISTER_ID
                                                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = RR.ORDER_ID  
                                                    WHERE RAD.RISK_ACTION_ID IN ({0})";
                        break;


                    case 26:

                        // Same columns and labels as 17, but keyed by the action ids in {0}
                        // instead of risk ids.
                        sSQL = @"SELECT 
                                                RAD.RISK_ID,
                                                RAD.RISK_ACTION_NAME,
                                                RAD.RISK_ACTION_DESC,
                                                RAD.RISK_ACTION_RESPONSE,
                                                RAD.RISK_ACTION_COMMENTS,
                                                RAD.RISK_ACTION_DUE_DATE,
                                                RAD.RISK_ACTION_STATUS,
                                                RAD.RISK_ACTION_PRIORITY,
                                                RAD.RISK_ACTION_MODE,
                                                RAD.CREATED_BY,
                                                RAD.CREATED_ON,
                                                RAD.LAST_EDITED_BY,
                                                RAD.LAST_EDITED_ON,
                                                RAD.CLOSED_BY,
                                                RAD.CLOSED_ON,
                                                RAD.RISK_ACTION_ID,
                                                DBO.fnGetUserName1(RAD.CREATED_BY)CREATED_BY_USER_NAME,
                                                DBO.fnGetUserName1(RAD.LAST_EDITED_BY)LAST_EDITED_BY_USER_NAME,
                                                DBO.fnGetUserName1(RAD.CLOSED_BY)CLOSED_BY_USER_NAME,
                                                CASE  RAD.RISK_ACTION_STATUS WHEN " + (int)ERiskActions.EActionStatus.Open + @" THEN 'Open' WHEN " + (int)ERiskActions.EActionStatus.Closed + @"  THEN 'Closed'END RISK_ACTION_STATUS_DESC,
                                                CASE  RAD.RISK_ACTION_PRIORITY WHEN " + (int)ERiskActions.EActionPriority.Low + @" THEN 'Low' WHEN " + (int)ERiskActions.EActionPriority.Medium + @" THEN 'Medium' WHEN " + (int)ERiskActions.EActionPriority.High + @" THEN 'High' END RISK_ACTION_PRIORITY_DESC
                                                FROM RISK_ACTION RAD 
                                                INNER JOIN RISK_REGISTER_DTL RRD ON RAD.RISK_ID = RRD.RISK_ID
                                                WHERE RAD.RISK_ACTION_ID IN ({0})";
                        break;


                    case 27:
                        // Actionees of the actions in list {0}; unlike 18 it also returns each
                        // actionee's login from fnGetLoginName.
                        sSQL = @"SELECT 
                                            RA.RISK_ACTION_ID,
                                            RA.ACTIONEE,
                                            RA.RISK_ACTIONEE_STATUS,
                                            RA.ACTION_TAKEN,
                                            RA.ACTION_TAKEN_ON,
                                            DBO.fnGetUserName1(RA.ACTIONEE)ACTIONEE_USER_NAME,
                                            CASE  RA.RISK_ACTIONEE_STATUS WHEN " + (int)ERiskActionee.EActioneeStatus.Open + @" THEN 'Open' WHEN " + (int)ERiskActionee.EActioneeStatus.Closed + @"  THEN 'Closed' END RISK_ACTIONEE_STATUS_DESC,
                                            DBO.fnGetLoginName(RA.ACTIONEE)ACTIONEE_LOGIN_NAME
                                            FROM RISK_ACTIONEE RA 
                                            INNER JOIN RISK_ACTION RAD ON RA.RISK_ACTION_ID = RAD.RISK_ACTION_ID 
                                            WHERE RAD.RISK_ACTION_ID IN ({0})";
                        break;


                    case 28:
                        // Notification recipients of the actions in list {0}; unlike 19 it adds
                        // NOTIFY_LOGIN_NAME.
                        sSQL = @"SELECT 
                                                RAN.RISK_ACTION_ID,
                                                RAN.NOTIFY_USER_ID,
                                                RAN.NOTIFICATION_TYPE,
                                                DBO.fnGetUserName1(RAN.NOTIFY_USER_ID)NOTIFY_USER_NAME,
                                                DBO.fnGetLoginName(RAN.NOTIFY_USER_ID)NOTIFY_LOGIN_NAME,
                                                CASE  RAN.NOTIFICATION_TYPE WHEN " + (int)ERiskActionNotification.ENotificationType.To + @"  THEN 'To' WHEN " + (int)ERiskActionNotification.ENotificationType.Cc + @"  THEN 'Cc'  WHEN " + (int)ERiskActionNotification.ENotificationType.Bcc + @"  THEN 'Bcc' END NOTIFICATION_TYPE_DESC
                                                FROM RISK_ACTION_NOTIFICATION RAN
                                                INNER JOIN RISK_ACTION RAD ON RAD.RISK_ACTION_ID = RAN.RISK_ACTION_ID
                                                WHERE RAD.RISK_ACTION_ID IN ({0})";
                        break;

                    case 29:
                        // Returns the user ids from list {0} that are already actionees of action
                        // {1}.
                        sSQL = @"SELECT ACTIONEE FROM RISK_ACTIONEE WHERE ACTIONEE IN ({0}) AND RISK_ACTION_ID = {1}";
                        break;

                    case 30:
                        // Raw notification rows of one action, without names or labels.
                        sSQL = @"SELECT RISK_ACTION_ID,NOTIFY_USER_ID,NOTIFICATION_TYPE FROM RISK_ACTION_NOTIFICATION WHERE RISK_ACTION_ID = {0}";
                        break;


                    case 31:
                        // Actions of risk {0} with the same labelled columns as 17. {1} is raw SQL
                        // placed after the condition, as with the trailing clause of 20.
                        sSQL = @"SELECT 
                                                RAD.RISK_ID,
                                                RAD.RISK_ACTION_ID,
                                                RAD.RISK_ACTION_NAME,
                                                RAD.RISK_ACTION_DESC,
                                                RAD.RISK_ACTION_RESPONSE,
                                                RAD.RISK_ACTION_COMMENTS,
                                                RAD.RISK_ACTION_DUE_DATE,
                                                RAD.RISK_ACTION_STATUS,
                                                RAD.RISK_ACTION_PRIORITY,
                                                RAD.RISK_ACTION_MODE,
                                                RAD.CREATED_BY,
                                                RAD.CREATED_ON,
                                                RAD.LAST_EDITED_BY,
                                                RAD.LAST_EDITED_ON,
                                                RAD.CLOSED_BY,
                                                RAD.CLOSED_ON,
                                                DBO.fnGetUserName1(RAD.CREATED_BY)CREATED_BY_USER_NAME,
                                                DBO.fnGetUserName1(RAD.LAST_EDITED_BY)LAST_EDITED_BY_USER_NAME,
                                                DBO.fnGetUserName1(RAD.CLOSED_BY)CLOSED_BY_USER_NAME,
                                                CASE  RAD.RISK_ACTION_STATUS WHEN " + (int)ERiskActions.EActionStatus.Open + @" THEN 'Open' WHEN " + (int)ERiskActions.EActionStatus.Closed + @"  THEN 'Closed'END RISK_ACTION_STATUS_DESC,
                                                CASE  RAD.RISK_ACTION_PRIORITY WHEN " + (int)ERiskActions.EActionPriority.Low + @" THEN 'Low' WHEN " + (int)ERiskActions.EActionPriority.Medium + @" THEN 'Medium' WHEN " + (int)ERiskActions.EActionPriority.High + @" THEN 'High' END RISK_ACTION_PRIORITY_DESC
                                                FROM RISK_ACTION RAD 
                                                INNER JOIN RISK_REGISTER_DTL RRD ON RAD.RISK_ID = RRD.RISK_ID
                                                WHERE RAD.RISK_ID = {0} {1}";

                        break;

                    case 32:
                        // Ids of the risks that use category {0}; a non-empty result shows the
                        // category is still referenced.
                        sSQL = @"SELECT RISK_ID FROM RISK_REGISTER_DTL WHERE RISK_CATEGORY_ID = {0}";
                        break;

                    case 33:
                        // Ids of the risks that have an analysis row for consequence {0}; a risk
                        // appears once per matching row, so a RISK_ID can repeat.
                        sSQL = @"SELECT RISK_ID FROM RISK_CONSEQUENCE_ANALYSIS  WHERE RISK_CONSEQUENCE_ID = {0}";
                        break;

                    case 34:
                        // Same columns as 14, but keyed by the cause analysis ids in list {0}.
                        sSQL = @"SELECT 
                                                RCAD.RISK_CAUSE_ANALYSIS_ID,
                                                RCAD.RISK_ID,
                                                RCAD.RISK_CAUSE_ID,
                                                RCAD.CAUSE_ANALYSIS_COMMENTS,
                                                RCM.RISK_CAUSE_CODE,RCM.RISK_CAUSE_DESC 
                                                FROM RISK_CAUSE_ANALYSIS RCAD 
                                                INNER JOIN RISK_CAUSE_MASTER RCM ON RCAD.RISK_CAUSE_ID = RCM.RISK_CAUSE_ID 
                                                WHERE RCAD.RISK_CAUSE_ANALYSIS_ID in ({0})";
                        break;

                    case 35:
                        // Same columns as 15, keyed by the analysis ids in list {0} and without
                        // the readable type label.
                        sSQL = @"SELECT 
                                                RCAD.RISK_CONSEQUENCE_ANALYSIS_ID,
                                                RCAD.RISK_ID,
                                                RCAD.RISK_CONSEQUENCE_ID,
                                                RCAD.WORST_CONSEQUENCE_VALUE,
                                                RCAD.NET_CONSEQUENCE_VALUE,
                                                RCAD.FUTURE_CONSEQUENCE_VALUE,
                                                RCAD.CONSEQUENCE_ANALYSIS_COMMENTS,
                                                RCM.RISK_CONSEQUENCE_CODE,RCM.RISK_CONSEQUENCE_DESC,
										                            RCM.RISK_CONSEQUENCE_TYPE
										                            FROM RISK_CONSEQUENCE_ANALYSIS  RCAD 
                                                INNER JOIN RISK_CONSEQUENCE_MASTER RCM ON RCAD.RISK_CONSEQUENCE_ID = RCM.RISK_CONSEQUENCE_ID
                                                WHERE RCAD.RISK_CONSEQUENCE_ANALYSIS_ID in ({0})";
                        break;


                    case 36:
                        // Header fields of one risk. The alias RRD is declared but the columns are
                        // unqualified, which works because only one table is read.
                        sSQL = @"SELECT RISK_REGISTER_ID,RISK_NUMBER,RISK_NAME,RISK_DESC,RISK_OWNER,RISK_ID FROM RISK_REGISTER_DTL RRD 
                                                    WHERE RRD.RISK_ID = {0}";
                        break;

                    case 37:
                        // Header fields of the risk owning action {0}, plus the action's name,
                        // description and response. RISK_ID is qualified with RRD because
                        // RISK_ACTION also has a RISK_ID column, and an unqualified name there
                        // would be ambiguous.
                        sSQL = @"SELECT RISK_REGISTER_ID,RISK_NUMBER,RISK_NAME,RISK_DESC,RISK_OWNER,RRD.RISK_ID,RA.RISK_ACTION_NAME,
                                                RA.RISK_ACTION_DESC,RA.RISK_ACTION_RESPONSE FROM RISK_REGISTER_DTL RRD
                                                INNER JOIN  RISK_ACTION RA ON RRD.RISK_ID = RA.RISK_ID
                                                WHERE RA.RISK_ACTION_ID = {0}";
                        break;

                    case 38:
                        // Header fields of the risk owning cause analysis {0}, plus its comments
                        // and the cause code and description.
                        sSQL = @"SELECT RISK_REGISTER_ID,RISK_NUMBER,RISK_NAME,RISK_DESC,RISK_OWNER,RCA.CAUSE_ANALYSIS_COMMENTS,RCM.RISK_CAUSE_CODE,
                                                    RCM.RISK_CAUSE_DESC FROM RISK_REGISTER_DTL RRD
                                                    INNER JOIN  RISK_CAUSE_ANALYSIS RCA ON RRD.RISK_ID = RCA.RISK_ID
                                                    INNER JOIN  RISK_CAUSE_MASTER RCM ON RCA.RISK_CAUSE_ID = RCM.RISK_CAUSE_ID
                                                    WHERE RCA.RISK_CAUSE_ANALYSIS_ID = {0}";
                        break;


                    case 39:
                        // Header fields of the risk owning consequence analysis {0}, plus its
                        // comments and the consequence code and description.
                        sSQL = @"SELECT RISK_REGISTER_ID,RISK_NUMBER,RISK_NAME,RISK_DESC,RISK_OWNER,RCA.CONSEQUENCE_ANALYSIS_COMMENTS,
                                                    RCM.RISK_CONSEQUENCE_CODE,RCM.RISK_CONSEQUENCE_DESC FROM RISK_REGISTER_DTL RRD
                                                    INNER JOIN  RISK_CONSEQUENCE_ANALYSIS RCA ON RRD.RISK_ID = RCA.RISK_ID
                                                    INNER JOIN  RISK_CONSEQUENCE_MASTER RCM ON RCA.RISK_CONSEQUENCE_ID = RCM.RISK_CONSEQUENCE_ID
                                                    WHERE RCA.RISK_CONSEQUENCE_ANALYSIS_ID = {0}";
                        break;


                    case 40:
                        // Detail rows of the operation log entries in list {0}, with property
                        // field names. ACTION_ID is labelled with literal numbers rather than enum
                        // casts: 0 is Add, 1 is Update, 2 is Remove, and any other value gives
                        // NULL. The inner join drops rows whose property id is not in
                        // OBJECT_PROPERTIES.
                        sSQL = @"SELECT ROLD.OPERATION_LOG_ID,ROLD.PROPERTY_ID,OP.FIELD_NAME,OP.DISPLAY_FIELD_NAME,ROLD.OLD_VALUE,ROLD.NEW_VALUE,ROLD.ACTION_ID,CASE ROLD.ACTION_ID WHEN 0 THEN 'Add' WHEN 1 THEN 'Update' WHEN 2 THEN 'Remove' END ACTION_NAME FROM RISK_OPERATION_LOG_DTL ROLD 
                                            INNER JOIN OBJECT_PROPERTIES OP ON OP.PROPERTY_ID = ROLD.PROPERTY_ID
                                            WHERE ROLD.OPERATION_LOG_ID IN ( {0} )";
                        break;
                  
                    case 41:
                        // Like 6 but also returns each cause's code, giving an id-to-code lookup
                        // for list {0}.
                        sSQL = @" SELECT RISK_CAUSE_ID,RISK_CAUSE_CODE FROM RISK_CAUSE_MASTER WHERE RISK_CAUSE_ID IN({0})";
                        break;

                    case 42:
                        // Id-to-code lookup for the consequence ids in list {0}; unlike 8 it has
                        // no leaf filter.
                        sSQL = @" SELECT RISK_CONSEQUENCE_ID,RISK_CONSEQUENCE_CODE FROM RISK_CONSEQUENCE_MASTER WHERE RISK_CONSEQUENCE_ID IN({0})";
                        break;

                    case 43:
                        // Joins the line item numbers of ids {0} into one comma-separated string.
                        // The subquery builds ',A,B' with FOR XML PATH(''), and STUFF(...,1,1,'')
                        // removes the first character, giving 'A,B'. No matching ids gives NULL.
                        // With no ORDER BY, the order of names is not fixed. XML-special
                        // characters such as & come back as entities.
                        sSQL = @"SELECT STUFF( (SELECT ','+ BUDGET_LINEITEM_NO FROM COST_BUDGET_LINEITEM WHERE BUDGET_LINEITEM_ID IN ({0}) FOR XML PATH('')),1,1,'') AS NAMES "; 
                        break;

                    case 44:
                        // Same concatenation as 43, over WBS task names for the task ids in {0}.
                        sSQL = @"SELECT STUFF( (SELECT ','+ TASK_NAME FROM WBS_DETAILS WHERE TASK_ID IN ({0}) FOR XML PATH('')),1,1,'') AS NAMES "; 
                        break;

                    case 45:
                        // Responses of the risks in list {0}, newest first. ROW_NUMBER counts from
                        // the highest response id, so ids 7, 9 and 12 get SL_NO 3, 2 and 1.
                        // Numbering runs across all listed risks, not per risk. The left joins
                        // keep a response whose creator or editor is not in USER_MSTR, with a NULL
                        // name.
                        sSQL = @"
                             SELECT     ROW_NUMBER()OVER(ORDER BY RRD.RISK_REGISTER_RESPONSE_ID DESC) AS  SL_NO,RRD.RISK_REGISTER_RESPONSE_ID,RRD.RISK_ID,RRD.RISK_RESPONSE,RRD.CREATED_BY,RRD.CREATED_ON ,RRD.LAST_EDITED_BY,RRD.LAST_EDITED_ON 
                                        ,UM.USER_NAME CREATED_BY_USER_NAME,UM1.USER_NAME LAST_EDITED_BY_USER_NAME
                            FROM        RISK_REGISTER_RESPONSE_DTL RRD
                            LEFT JOIN   USER_MSTR UM ON UM.USER_ID=RRD.CREATED_BY
                            LEFT JOIN   USER_MSTR UM1 ON UM1.USER_ID=RRD.LAST_EDITED_BY 
                            WHERE       RRD.RISK_ID IN ({0}) 
                            ORDER BY    RRD.RISK_REGISTER_RESPONSE_ID DESC"; 
                        break;

                    #endregion

                    #region Update Queries

                    case 1001:
                        // Updates one register. {0} is a complete SET list such as COL1 = value,
                        // COL2 = value, and {1} is the register id. The same shape holds for 1002
                        // to 1005 and for 1015.
                        sSQL = @"UPDATE RISK_REGISTER SET {0} WHERE RISK_REGISTER_ID = {1}";
                        break;

                    case 1002:
                        // Applies SET list {0} to the single cause analysis row {1}.
                        sSQL = @"UPDATE RISK_CAUSE_ANALYSIS SET {0} WHERE RISK_CAUSE_ANALYSIS_ID = {1}";
                        break;

                    case 1003:
                        // Applies SET list {0} to the single consequence analysis row {1}.
                        sSQL = @"UPDATE RISK_CONSEQUENCE_ANALYSIS SET {0} WHERE RISK_CONSEQUENCE_ANALYSIS_ID = {1}";
                        break;

                    case 1004:
                        // Applies SET list {0} to risk {1}.
                        sSQL = @"UPDATE RISK_REGISTER_DTL SET {0} WHERE RISK_ID = {1}";
                        break;

                    case 1005:
                        // Applies SET list {0} to action {1}.
                        sSQL = @"UPDATE RISK_ACTION SET {0} WHERE RISK_ACTION_ID = {1}";
                        break;

                    case 1006:
                        // Applies SET list {0} to every actionee of action {1} at once; 1007
                        // changes only one actionee.
                        sSQL = @"UPDATE RISK_ACTIONEE SET {0} WHERE RISK_ACTION_ID = {1}";
                        break;

                    case 1007:
                        // Applies SET list {0} to the single actionee {2} of action {1}.
                        sSQL = @"UPDATE RISK_ACTIONEE SET {0} WHERE RISK_ACTION_ID = {1} AND ACTIONEE = {2}";
                        break;

                    case 1008:
                        // Closes action {0}, recording closer {1} and the server time, when its
                        // mode equals the One value and at least one of its actionees is closed.
                        // The OUTER APPLY with TOP(1) yields EXIST = 1 if such an actionee exists
                        // and NULL otherwise, so IS NOT NULL is the any-closed test. An action of
                        // another mode, or with no closed actionee, is left as it is and 0 rows
                        // are affected.
                        sSQL = @"UPDATE RD SET RISK_ACTION_STATUS=" + (int)ERiskActions.EActionStatus.Closed + @"
                                ,CLOSED_BY = {1},CLOSED_ON = getDate() FROM RISK_ACTION RD
                                OUTER APPLY
                                (
	                                SELECT TOP(1) 1 AS EXIST   FROM RISK_ACTIONEE WHERE RISK_ACTION_ID=RD.RISK_ACTION_ID
	                                AND RISK_ACTIONEE_STATUS=" + (int)ERiskActionee.EActioneeStatus.Closed + @"
                                )RA
                                WHERE 
                                RD.RISK_ACTION_ID={0}
                                AND RD.RISK_ACTION_MODE=" + (int)ERiskActions.EActionMode.One +@"
                                AND  RA.EXIST IS NOT NULL";
                                    break;     
                    case 1009:
                        // Closes action {0} in All mode only when it has actionees and none of
                        // them has a status other than Closed. The OUTER APPLY looks for a
                        // not-closed actionee, and EXIST IS NULL requires that none was found. The
                        // WHERE EXISTS guard stops an action with no actionees from closing, since
                        // EXIST would also be NULL then. {1} is the closer and {2} the response
                        // text, which must arrive as a quoted literal.
                        sSQL = @"UPDATE RD SET RISK_ACTION_STATUS=" + (int)ERiskActions.EActionStatus.Closed + @"
                                    ,CLOSED_BY = {1},CLOSED_ON = getDate(),RISK_ACTION_RESPONSE = {2} FROM RISK_ACTION RD
                                    OUTER APPLY
                                    (
	                                    SELECT TOP(1) 1 AS EXIST  FROM RISK_ACTIONEE WHERE RISK_ACTION_ID=RD.RISK_ACTION_ID
	                                    AND RISK_ACTIONEE_STATUS<>" + (int)ERiskActionee.EActioneeStatus.Closed + @"
                                    )RA
                                    WHERE EXISTS 
                                    (
	                                    SELECT 1 FROM RISK_ACTIONEE WHERE RISK_ACTION_ID=RD.RISK_ACTION_ID
                                    ) 
                                    AND RD.RISK_ACTION_ID={0}
                                    AND RISK_ACTION_MODE=" + (int)ERiskActions.EActionMode.All + @"
                                    AND RA.EXIST IS NULL";
                        break;

                    case 1010:
                        // Swaps the SL_NO of risk {0} with its nearest neighbour in the same
                        // register. {1} is a comparison operator and {2} a sort direction; '<'
                        // with DESC picks the row with the next lower SL_NO. With A at 3 and B at
                        // 4, moving B that way gives the CTE row (A, 3, B, 4), and the UNION ALL
                        // sets A to 4 and B to 3. Without a neighbour, CROSS APPLY yields nothing
                        // and no row changes. The leading semicolon ends any earlier statement,
                        // which a WITH needs.
                        sSQL = @";WITH CTE 
                                                    AS
                                                    (
	                                                    SELECT RS.RISK_ID PREV_RISK_ID,RS.SL_NO PREV_SL_NO, RRD.RISK_ID,RRD.SL_NO
	                                                    FROM RISK_REGISTER_DTL   RRD
	                                                    CROSS APPLY
	                                                    (
		                                                    SELECT TOP(1) RISK_ID,SL_NO FROM RISK_REGISTER_DTL WHERE RISK_REGISTER_ID=RRD.RISK_REGISTER_ID
		                                                    AND SL_NO {1} RRD.SL_NO
		                                                    ORDER BY SL_NO {2} 
	                                                    )
	                                                    RS
	                                                    WHERE RRD.RISK_ID = {0} 
                                                    )
                                                    UPDATE RRD SET
                                                    SL_NO=CT.TO_UPDATE 
                                                    FROM	RISK_REGISTER_DTL RRD
		                                                    INNER JOIN
		                                                    (
		                                                    SELECT  PREV_RISK_ID RISK_ID ,PREV_SL_NO,SL_NO [TO_UPDATE] FROM CTE 
		                                                    UNION  ALL
		                                                    SELECT  RISK_ID,SL_NO ,PREV_SL_NO AS [TO_UPDATE] FROM CTE
		                                                    )CT
		                                                    ON 
		                                                    CT.RISK_ID=RRD.RISK_ID ";

                        break;

                    case 1011:
                        // Adds one to the SL_NO of every risk of register {0} from position {1} to
                        // {2}, opening a gap at {1}. With rows 1 to 5, {1}=3 and {2}=5, rows 3, 4
                        // and 5 become 4, 5 and 6. The order joins change no values but skip risks
                        // whose register has no order row. If {1} is greater than {2}, no row
                        // matches.
                        sSQL = @"WITH CTE
                                                AS
                                                (SELECT RRD.RISK_ID, SL_NO
                                                FROM RISK_REGISTER_DTL  RRD 
                                                INNER JOIN RISK_REGISTER RR ON RR.RISK_REGISTER_ID = RRD.RISK_REGISTER_ID
                                                INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = RR.ORDER_ID
                                                WHERE RRD.RISK_REGISTER_ID  = {0} AND SL_NO >={1} AND SL_NO <= {2}

                                                )UPDATE CTE SET SL_NO = SL_NO+1";
                        break;

                    case 1012:
                        // Mirror of 1011: subtracts one from the SL_NO of rows between {2} and
                        // {1}, where {1} is the upper bound and {2} the lower, the reverse of
                        // 1011's order. With {1}=5 and {2}=3, rows 3, 4 and 5 become 2, 3 and 4.
                        sSQL = @"WITH CTE
                                                    AS
                                                    (SELECT RRD.RISK_ID, SL_NO
                                                    FROM RISK_REGISTER_DTL  RRD 
                                                    INNER JOIN RISK_REGISTER RR ON RR.RISK_REGISTER_ID = RRD.RISK_REGISTER_ID
                                                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = RR.ORDER_ID
                                                    WHERE RRD.RISK_REGISTER_ID  ={0}  AND SL_NO <={1} AND SL_NO >= {2}

                                                    )UPDATE CTE SET SL_NO = SL_NO-1";
                        break;

                    case 1013:
                        // Moves the risk at position {1} to position {2} in register {0} in one
                        // statement. Moving from 2 to 5, row 2 becomes 5 and rows 3, 4 and 5
                        // become 2, 3 and 4. Moving from 5 to 2, row 5 becomes 2 and rows 2, 3 and
                        // 4 become 3, 4 and 5. The final WHERE limits the update to rows between
                        // the two indexes. Equal indexes leave the row unchanged. Two rows sharing
                        // position {1} would both move to {2}.
                        sSQL = @"DECLARE @FROM_INDEX INT ={1}
                                                DECLARE @TO_INDEX INT ={2}

                                                UPDATE   RRD SET SL_NO =
                                                CASE WHEN @FROM_INDEX<@TO_INDEX THEN 
					                                                CASE WHEN SL_NO NOT BETWEEN @FROM_INDEX AND @TO_INDEX THEN SL_NO
						                                                 ELSE  
							                                                CASE  WHEN  SL_NO= @FROM_INDEX THEN @TO_INDEX
							                                                ELSE  SL_NO-1 
							                                                END
					                                                END
                                                ELSE 				
					                                                CASE WHEN SL_NO NOT BETWEEN @TO_INDEX  AND @FROM_INDEX  THEN SL_NO
						                                                 ELSE  
							                                                CASE WHEN   SL_NO= @FROM_INDEX THEN @TO_INDEX
							                                                ELSE SL_NO+1														
							                                                END
					                                                END	
                                                END
                                                FROM RISK_REGISTER_DTL RRD WHERE RRD.RISK_REGISTER_ID={0}
                                                AND  
                                                SL_NO BETWEEN 
                                                CASE WHEN @FROM_INDEX<@TO_INDEX THEN @FROM_INDEX ELSE @TO_INDEX END 
                                                AND
                                                CASE WHEN @FROM_INDEX<@TO_INDEX THEN @TO_INDEX ELSE @FROM_INDEX END ";
                        break;


                    case 1014:
                        // Closes the gap left by a removed risk: every risk of register {0} at or
                        // after position {1} drops by one. With {1}=3, rows 4 and 5 become 3 and
                        // 4. If the row at 3 still exists when this runs, it becomes 2. So the
                        // risk has to be deleted first with 2005, or {1} given as the next
                        // position.
                        sSQL = @"UPDATE RISK_REGISTER_DTL SET SL_NO = (SL_NO - 1) WHERE RISK_REGISTER_ID = {0} AND SL_NO >= {1}";
                        break;

                    case 1015:
                        // Applies SET list {0} to the single response row {1}.
                        sSQL = @"UPDATE RISK_REGISTER_RESPONSE_DTL SET {0} WHERE RISK_REGISTER_RESPONSE_ID = {1}";
                        break;

                    #endregion

                    #region Delete Queries

                    case 2001:
                        // Deletes register {0}; the statement itself names no child table.
                        sSQL = @"DELETE FROM RISK_REGISTER WHERE RISK_REGISTER_ID = {0}";
                        break;

                    case 2002:
                        // Deletes one cause analysis row by its own id.
                        sSQL = @"DELETE FROM RISK_CAUSE_ANALYSIS WHERE RISK_CAUSE_ANALYSIS_ID  = {0}";
                        break;

                    case 2003:
                        // Deletes one consequence analysis row by its own id.
                        sSQL = @"DELETE FROM RISK_CONSEQUENCE_ANALYSIS WHERE RISK_CONSEQUENCE_ANALYSIS_ID  = {0}";
                        break;

                    case 2004:
                        // Removes only the link of risk {0} to object {2} of type {1}; other links
                        // of that risk stay.
                        sSQL = @"DELETE FROM RISK_OBJECTS WHERE RISK_ID  = {0} AND OBJECT_TYPE = {1} AND OBJECT_ID  = {2}";
                        break;

                    case 2005:
                        // Deletes risk {0}. Run 3001 first if an archived copy is wanted, since
                        // 3001 copies from this table and finds nothing afterwards; 1014 then
                        // closes the numbering gap.
                        sSQL = @"DELETE FROM RISK_REGISTER_DTL WHERE RISK_ID = {0}";
                        break;

                    case 2006:
                        // Deletes every cause analysis row of risk {0}.
                        sSQL = @"DELETE FROM RISK_CAUSE_ANALYSIS WHERE RISK_ID = {0}";
                        break;

                    case 2007:
                        // Deletes every consequence analysis row of risk {0}.
                        sSQL = @"DELETE FROM RISK_CONSEQUENCE_ANALYSIS WHERE RISK_ID ={0}";
                        break;

                    case 2008:
                        // Deletes every object link of risk {0}.
                        sSQL = @"DELETE FROM RISK_OBJECTS WHERE RISK_ID = {0}";
                        break;

                    case 2009:
                        // Deletes the actionees of every action under risk {0} by joining through
                        // RISK_ACTION. It must therefore run before 2011: once the actions are
                        // gone the join finds nothing and these actionee rows stay.
                        sSQL = @"DELETE RA  FROM RISK_ACTIONEE RA 
                                            INNER JOIN RISK_ACTION RAD ON RAD.RISK_ACTION_ID = RA.RISK_ACTION_ID 
                                            WHERE RAD.RISK_ID = {0} ";
                        break;

                    case 2010:
                        // Same join pattern for notifications, so it too has to run before 2011
                        // removes the actions it joins through.
                        sSQL = @"DELETE RAN  FROM RISK_ACTION_NOTIFICATION  RAN 
                                            INNER JOIN RISK_ACTION RAD ON RAD.RISK_ACTION_ID = RAN.RISK_ACTION_ID 
                                            WHERE RAD.RISK_ID = {0}";
                        break;

                    case 2011:
                        // Deletes all actions of risk {0}; run it after 2009 and 2010, which find
                        // their rows through these actions.
                        sSQL = @"DELETE FROM RISK_ACTION WHERE RISK_ID = {0}";
                        break;

                    case 2012:
                        // Removes one actionee {1} from action {0}.
                        sSQL = @"DELETE FROM RISK_ACTIONEE WHERE RISK_ACTION_ID = {0} AND ACTIONEE = {1}";
                        break;

                    case 2013:
                        // Removes one notification, matched by action, user and type, so the same
                        // user under another notification type stays.
                        sSQL = @"DELETE FROM RISK_ACTION_NOTIFICATION WHERE RISK_ACTION_ID = {0} AND NOTIFY_USER_ID  = {1} AND NOTIFICATION_TYPE = {2}";
                        break;

                    case 2014:
                        // Deletes action {0}; its actionees and notifications are removed by 2015
                        // and 2016, which filter on the action id directly.
                        sSQL = @"DELETE FROM RISK_ACTION WHERE RISK_ACTION_ID = {0}";
                        break;

                    case 2015:
                        // Deletes every actionee of action {0}.
                        sSQL = @"DELETE FROM RISK_ACTIONEE WHERE RISK_ACTION_ID = {0}";
                        break;

                    case 2016:
                        // Deletes every notification row of action {0}.
                        sSQL = @"DELETE FROM RISK_ACTION_NOTIFICATION WHERE RISK_ACTION_ID = {0}";
                        break;

                    case 2017:
                        // Deletes one response row by its id.
                        sSQL = @"DELETE FROM RISK_REGISTER_RESPONSE_DTL WHERE RISK_REGISTER_RESPONSE_ID  = {0} ";
                        break;

                    case 2018:
                        // Deletes every response of risk {0}.
                        sSQL = @"DELETE FROM RISK_REGISTER_RESPONSE_DTL WHERE RISK_ID = {0}";
                        break;

                    #endregion

                    #region Insert Queries

                    case 3001:
                        // Copies risk {0} from RISK_REGISTER_DTL into RISK_REGISTER_DTL_DEL,
                        // listing the columns in the same order on both sides, for 21 to read
                        // later. It must run before 2005, since after that the SELECT finds no row
                        // and nothing is inserted. Run twice, it inserts two copies unless the
                        // table rejects them.
                        sSQL = @"INSERT INTO RISK_REGISTER_DTL_DEL 
                                                (RISK_ID,RISK_REGISTER_ID,RISK_NUMBER,RISK_NAME,RISK_DESC,SL_NO,RISK_CATEGORY_ID,RISK_SOURCE_ID,
                                                RISK_OWNER,RISK_STATUS,RISK_DUE_DATE,RISK_REMARKS,RISK_APPROACH,WORST_CONSEQUENCE_VALUE,NET_CONSEQUENCE_VALUE,
                                                FUTURE_CONSEQUENCE_VALUE,WORST_PROBABILITY_VALUE,NET_PROBABILITY_VALUE,FUTURE_PROBABILITY_VALUE,WORST_SCORE_VALUE,
                                                NET_SCORE_VALUE,FUTURE_SCORE_VALUE,CREATED_BY,CREATED_ON,CLOSED_BY,CLOSED_ON,LAST_EDITED_BY,LAST_EDITED_ON)
                                                SELECT  RISK_ID,RISK_REGISTER_ID,RISK_NUMBER,RISK_NAME,RISK_DESC,SL_NO,RISK_CATEGORY_ID,RISK_SOURCE_ID,RISK_OWNER,
                                                RISK_STATUS,RISK_DUE_DATE,RISK_REMARKS,RISK_APPROACH,WORST_CONSEQUENCE_VALUE,NET_CONSEQUENCE_VALUE,FUTURE_CONSEQUENCE_VALUE,
                                                WORST_PROBABILITY_VALUE,NET_PROBABILITY_VALUE,FUTURE_PROBABILITY_VALUE,WORST_SCORE_VALUE,NET_SCORE_VALUE,FUTURE_SCORE_VALUE,
                                                CREATED_BY,CREATED_ON,CLOSED_BY,CLOSED_ON,LAST_EDITED_BY,LAST_EDITED_ON FROM RISK_REGISTER_DTL WHERE RISK_ID = {0}";
                        break;

                        #endregion
                }
            }
            finally
            {
            }
            return sSQL;
        }
    }
}
