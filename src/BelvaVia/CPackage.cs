/*
 * Maps an integer index to the text of one SQL statement about package records, most with numbered
 * placeholders left unfilled. The non-empty cases are grouped by thousands: below 1000 are reads,
 * the 1000s are updates, the 2000s are deletes and the 3000s are inserts that copy or expand
 * existing rows. Nothing is run, formatted or remembered here, so calls can come in any order. The
 * placeholder comments above each case give the meaning and order of the values to substitute.
 * Status, response and category numbers are turned into display text inside the SQL through CASE
 * expressions that several statements repeat.
 */
using System;

namespace BelvaVia
{   
    //Note: No table related queries allowed
    public static class CPackage
    {
        /// <summary>
        /// The statement for iIndex is picked by assignment in a single switch and nothing is
        /// formatted. Quoting is therefore fixed by the text: a placeholder written inside quotes,
        /// such as '{0}', takes raw text, and one written without quotes takes a bare number or
        /// list.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            // An index with no matching case skips the switch and is returned as this initial
            // value.
            string sSQL = string.Empty;

            // There is no catch, so any exception raised here reaches the caller unchanged, and
            // the finally block adds no work.
            try
            {
                switch(iIndex)
                {
                    #region 0XYY 
                    // Reads the two NEXT_ columns of CONFIG_PACKAGE, the same table that case 1001
                    // rewrites.
                    case 1:
                        sSQL = "SELECT NEXT_PACKAGE_ID,NEXT_OPERATION_LOG_ID FROM CONFIG_PACKAGE";
                        break;
                    // Lists the packages that are waiting on the given user. For each joined
                    // history row, the OUTER APPLY finds the lowest open (STATUS 0) sequence in
                    // the same package version, and reads a null sequence as 9999 so that
                    // unnumbered rows sort last. A row qualifies if its own sequence equals that
                    // lowest sequence or if its TYPE is 4, whatever its turn. Example: open rows
                    // at sequences 2, 3 and null give NEXT_SEQUENCE 2. Only the sequence-2 user,
                    // plus any TYPE 4 user, sees the package, and the null row leads only once no
                    // numbered open row is left.
                    case 2:
                        //{0}: LOGIN_NAME
                        //{1}: PACKAGE_USERS_HISTORY STATUS
                        //{2}: PACKAGE_HDR STATUS list
                        sSQL = "SELECT\tDISTINCT PH.PACKAGE_ID, PH.VERSION_NO, PH.PACKAGE_NUMBER, PH.DESCRIPTION, PH.PACKAGE_CATEGORY, \r\n" +
                               "CASE PH.PACKAGE_CATEGORY WHEN 0 THEN 'Authorisation' WHEN 1 THEN 'Supplier' END PACKAGE_CATEGORY_DESC,\r\n" +
                               "PH.PACKAGE_TYPE, PH.ORDER_ID, OM.ORDER_NO, PH.STATUS, \r\n" +
                               "CASE PH.STATUS WHEN 0 THEN 'Created' WHEN 1 THEN 'Submitted' WHEN 2 THEN (CASE WHEN PACKAGE_CATEGORY = 1 THEN 'Reviewed' ELSE 'Approved' END) WHEN 3 THEN 'Rejected' WHEN 4 THEN 'Completed' END STATUS_DESC,\r\n" +
                               "PH.COMPLETION_DUE_ON, PH.APPROVAL_DUE_ON, PH.CREATED_BY, UMC.USER_NAME CREATED_BY_USER,\r\n" +
                               "CAST(PH.CREATED_ON AS DATE) CREATED_ON, PH.APPROVED_ON, PH.NEXT_PACKAGE_SUB_ID, PH.LEAD_REVIEWER, UML.USER_NAME LEAD_REVIEWER_USER, PH.TRANS_CATEGORY, \r\n" +
                               "CASE PH.TRANS_CATEGORY WHEN 1 THEN 'General' WHEN 2 THEN 'Released' WHEN 3 THEN 'Final Released' END TRANS_CATEGORY_DESC,\r\n" +
                               "PH.TRANS_TYPE, PH.LCS_CODE, PH.TRANS_DESCRIPTION, PH.TRANS_REAMARKS, PH.LAST_EDITED_BY, PH.LAST_EDITED_ON, PH.TRANS_ID\r\n" +
                               ",TM.TRANS_REF_NO,TM.TRANS_STATUS, CASE WHEN TM.TRANS_STATUS IS NULL THEN ''  WHEN\r\n" +
                               "TM.TRANS_STATUS = 0 THEN 'Created'  WHEN TM.TRANS_STATUS = 1 THEN 'Released' when TM.TRANS_STATUS = 2 \r\n" +
                               "then 'Acknowledged' when TM.TRANS_STATUS = 3 then 'Deleted' end TRANS_STATUS_DISPLAY \r\n" +
                               "FROM\tPACKAGE_HDR PH \r\n" +
                               "INNER JOIN\tORDER_MASTER OM ON OM.ORDER_ID = PH.ORDER_ID\r\n" +
                               "INNER JOIN\tUSER_MSTR UMC ON UMC.LOGIN_NAME = PH.CREATED_BY\r\n" +
                               "LEFT JOIN\tPACKAGE_USERS_HISTORY PUH ON PH.PACKAGE_ID = PUH.PACKAGE_ID\r\n" +
                               "LEFT JOIN\tUSER_MSTR UML ON UML.LOGIN_NAME = PH.LEAD_REVIEWER\r\n" +
                               "OUTER APPLY (SELECT TOP 1 ISNULL(PUH1.SEQUENCE,9999) NEXT_SEQUENCE FROM PACKAGE_USERS_HISTORY PUH1 \r\n" +
                               "WHERE PUH1.PACKAGE_ID = PUH.PACKAGE_ID AND PUH1.VERSION_NO = PUH.VERSION_NO AND PUH1.STATUS = 0 ORDER BY ISNULL(PUH1.SEQUENCE,9999)) D\r\n" +
                               "LEFT JOIN TRANSMITTAL_MST TM ON PH.TRANS_ID = TM.TRANS_ID\r\n" +
                               "WHERE\t(ISNULL(PUH.SEQUENCE, 9999) = D.NEXT_SEQUENCE OR PUH.TYPE = 4) AND PUH.LOGIN_NAME = '{0}' AND PUH.STATUS = {1} AND PH.STATUS IN ({2})";
                        break;
                    // Lists the packages a user created that have one exact header status. The
                    // history join adds no filter and no column here, so it can only repeat rows,
                    // and DISTINCT folds them back into one. Unlike case 2 there is no turn check,
                    // so the list does not depend on who is due to act.
                    case 3:
                        //{0}: CREATED_BY
                        //{1}: STATUS
                        sSQL = "SELECT\tDISTINCT PH.PACKAGE_ID, PH.VERSION_NO, PH.PACKAGE_NUMBER, PH.DESCRIPTION, PH.PACKAGE_CATEGORY, \r\n" +
                               "CASE PH.PACKAGE_CATEGORY WHEN 0 THEN 'Authorisation' WHEN 1 THEN 'Supplier' END PACKAGE_CATEGORY_DESC,\r\n" +
                               "PH.PACKAGE_TYPE, PH.ORDER_ID, OM.ORDER_NO, PH.STATUS, \r\n" +
                               "CASE PH.STATUS WHEN 0 THEN 'Created' WHEN 1 THEN 'Submitted' WHEN 2 THEN (CASE WHEN PACKAGE_CATEGORY = 1 THEN 'Reviewed' ELSE 'Approved' END) WHEN 3 THEN 'Rejected' WHEN 4 THEN 'Completed' END STATUS_DESC,\r\n" +
                               "PH.COMPLETION_DUE_ON, PH.APPROVAL_DUE_ON, PH.CREATED_BY, UMC.USER_NAME CREATED_BY_USER,\r\n" +
                               "CAST(PH.CREATED_ON AS DATE) CREATED_ON, PH.APPROVED_ON, PH.NEXT_PACKAGE_SUB_ID, PH.LEAD_REVIEWER, UML.USER_NAME LEAD_REVIEWER_USER, PH.TRANS_CATEGORY, \r\n" +
                               "CASE PH.TRANS_CATEGORY WHEN 1 THEN 'General' WHEN 2 THEN 'Released' WHEN 3 THEN 'Final Released' END TRANS_CATEGORY_DESC,\r\n" +
                               "PH.TRANS_TYPE, PH.LCS_CODE, PH.TRANS_DESCRIPTION, PH.TRANS_REAMARKS, PH.LAST_EDITED_BY, PH.LAST_EDITED_ON, PH.TRANS_ID\r\n" +
                               ",TM.TRANS_REF_NO,TM.TRANS_STATUS, CASE WHEN TM.TRANS_STATUS IS NULL THEN ''  WHEN\r\n" +
                               "TM.TRANS_STATUS = 0 THEN 'Created'  WHEN TM.TRANS_STATUS = 1 THEN 'Released' when TM.TRANS_STATUS = 2 \r\n" +
                               "then 'Acknowledged' when TM.TRANS_STATUS = 3 then 'Deleted' end TRANS_STATUS_DISPLAY  \r\n" +
                               "FROM\tPACKAGE_HDR PH \r\n" +
                               "INNER JOIN\tORDER_MASTER OM ON OM.ORDER_ID = PH.ORDER_ID\r\n" +
                               "INNER JOIN\tUSER_MSTR UMC ON UMC.LOGIN_NAME = PH.CREATED_BY\r\n" +
                               "LEFT JOIN\tPACKAGE_USERS_HISTORY PUH ON PH.PACKAGE_ID = PUH.PACKAGE_ID\r\n" +
                               "LEFT JOIN\tUSER_MSTR UML ON UML.LOGIN_NAME = PH.LEAD_REVIEWER\r\n" +
                               "LEFT JOIN TRANSMITTAL_MST TM ON PH.TRANS_ID = TM.TRANS_ID\r\n" +
                               "WHERE\tPH.CREATED_BY = '{0}' AND PH.STATUS = {1} ";
                        break;
                    // Loads one package by id, with display text for category, status and
                    // transmittal category. CREATED_ON keeps its time part here, while the list
                    // queries in cases 2, 3 and 18 cast it to DATE. ORDER_LCS is matched on both
                    // status code and order, so LCS_STATUS_DESC is null when the package's LCS
                    // code is not defined for that order.
                    case 4:
                        //{0}: PACKAGE_ID
                        sSQL = "SELECT\tPH.PACKAGE_ID, PH.VERSION_NO, PH.PACKAGE_NUMBER, PH.DESCRIPTION, PH.PACKAGE_CATEGORY, \r\n" +
                               "CASE PH.PACKAGE_CATEGORY WHEN 0 THEN 'Authorisation' WHEN 1 THEN 'Supplier' END PACKAGE_CATEGORY_DESC,\r\n" +
                               "PH.PACKAGE_TYPE, PH.ORDER_ID, OM.ORDER_NO, PH.STATUS, \r\n" +
                               "CASE PH.STATUS WHEN 0 THEN 'Created' WHEN 1 THEN 'Submitted' WHEN 2 THEN (CASE WHEN PACKAGE_CATEGORY = 1 THEN 'Reviewed' ELSE 'Approved' END) WHEN 3 THEN 'Rejected' WHEN 4 THEN 'Completed' END STATUS_DESC,\r\n" +
                               "PH.COMPLETION_DUE_ON, PH.APPROVAL_DUE_ON, PH.CREATED_BY, UMC.USER_NAME CREATED_BY_USER,\r\n" +
                               "PH.CREATED_ON, PH.APPROVED_ON, PH.NEXT_PACKAGE_SUB_ID, PH.LEAD_REVIEWER, UML.USER_NAME LEAD_REVIEWER_USER,\r\n" +
                               "PH.TRANS_CATEGORY, CASE PH.TRANS_CATEGORY WHEN 1 THEN 'General' WHEN 2 THEN 'Released' WHEN 3 THEN 'Final Released' END TRANS_CATEGORY_DESC,\r\n" +
                               "PH.TRANS_TYPE, PH.LCS_CODE, PH.TRANS_DESCRIPTION, PH.TRANS_REAMARKS, PH.LAST_EDITED_BY, PH.LAST_EDITED_ON, PH.TRANS_ID,TM.TRANS_TYPE_ID, OL.STATUS_DESC LCS_STATUS_DESC\r\n" +
                               "FROM\tPACKAGE_HDR PH\r\n" +
                               "INNER JOIN\tORDER_MASTER OM ON PH.ORDER_ID = OM.ORDER_ID\r\n" +
                               "INNER JOIN\tUSER_MSTR UMC ON UMC.LOGIN_NAME = PH.CREATED_BY\r\n" +
                               "LEFT JOIN\tORDER_TRANSMITTAL_TYPES OTT ON PH.ORDER_ID = OTT.ORDER_ID AND PH.PACKAGE_TYPE = OTT.TRANS_TYPE_CODE\r\n" +
                               "LEFT JOIN   TRANSMITTAL_TYPE_MSTR TM ON PH.TRANS_TYPE=TM.TRANS_CODE\r\n" +
                               "LEFT JOIN   ORDER_LCS OL ON OL.STATUS_CODE = PH.LCS_CODE AND  OL.ORDER_ID=PH.ORDER_ID\r\n" +
                               "LEFT JOIN\tUSER_MSTR UML ON UML.LOGIN_NAME = PH.LEAD_REVIEWER\r\n" +
                               "WHERE\tPH.PACKAGE_ID = {0}";
                        break;
                    // Lists a package's documents with this user's response to each. RESPONSE is
                    // read only through a user history row that is open (STATUS 0) and shares the
                    // version and sub id. Otherwise it falls back to 0, shown as Not Started.
                    // NO_FILE_CHANGE_AFTER_APPROVE looks at the previous version (VERSION_NO - 1)
                    // for a response of 1 by the same user: no such response gives null, an equal
                    // DOC_VERSION_NO gives 1, and anything else gives 0. Example: the user
                    // approved at version 2 when the document was at version 5. At package version
                    // 3, a document still at 5 yields 1 and one moved to 6 yields 0.
                    case 5:
                        //{0}: PACKAGE_ID
                        //{1}: LOGIN_NAME
                        sSQL = "SELECT\tDISTINCT PDD.PACKAGE_ID, PDD.VERSION_NO, PDD.IDOC_ID, PDD.INT_REV_NO, PDD.DOC_VERSION_NO, \r\n" +
                               "DI.DOC_NO, DI.CLIENT_DOC_NO, DI.VENDOR_DOC_NO, DI.DOC_DESCRIPTION, ISNULL(DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE) USER_REV_NO_VALUE, DI.REV_NO_VALUE,\r\n" +
                               "ISNULL(PPH.RESPONSE,0) AS RESPONSE,CASE WHEN ISNULL(PPH.RESPONSE,0) = 1 THEN (CASE WHEN PACKAGE_CATEGORY = 1 THEN 'Reviewed' ELSE 'Approved' END) WHEN ISNULL(PPH.RESPONSE,0) = 2  THEN 'Rejected' WHEN ISNULL(PPH.RESPONSE,0) = 3 THEN 'Terminated' WHEN ISNULL(PPH.RESPONSE,0) = 0 THEN 'Not Started' ELSE NULL END AS RESPONSE_DESC,\r\n" +
                               "PPH.COMMENTS, OA.AREA_DESCRIPTION, DI.INT_APPR_STATUS_CODE, WTM.WF_TEAM_NAME,\r\n" +
                               "CASE WHEN D.DOC_VERSION_NO IS NULL THEN NULL WHEN PDD.DOC_VERSION_NO = D.DOC_VERSION_NO  THEN 1 ELSE 0 END AS NO_FILE_CHANGE_AFTER_APPROVE,FI.FILE_TYPE,\r\n" +
                               "COCD.* \r\n" +
                               "FROM\tPACKAGE_DOC_DET PDD   \r\n" +
                               "INNER JOIN  PACKAGE_HDR PH ON PH.PACKAGE_ID = PDD.PACKAGE_ID\r\n" +
                               "INNER JOIN\tDOC_INFO DI ON DI.IDOC_ID = PDD.IDOC_ID\r\n" +
                               "LEFT JOIN   WF_TEAM_MST WTM ON WTM.WF_TEAM_ID = DI.DOC_WF_TEAM_ID\r\n" +
                               "LEFT JOIN\tORDER_AREA OA ON OA.ORD_AREA_ID = DI.AREACODE_ID\r\n" +
                               "LEFT JOIN\t(PACKAGE_PROCESS_HISTORY\tPPH \r\n" +
                               "INNER JOIN\tPACKAGE_USERS_HISTORY\tPUH ON PUH.PACKAGE_ID = PPH.PACKAGE_ID AND PUH.VERSION_NO = PPH.VERSION_NO AND PUH.LOGIN_NAME = '{1}' AND PUH.STATUS = 0\r\n" +
                               "AND PPH.PACKAGE_SUB_ID= PUH.PACKAGE_SUB_ID) ON PPH.PACKAGE_ID = PDD.PACKAGE_ID AND PPH.VERSION_NO = PDD.VERSION_NO AND PPH.IDOC_ID = DI.IDOC_ID\r\n" +
                               "LEFT JOIN   CUSTOM_DOC_CHAR_DETAILS COCD ON  COCD.OBJECT_ID = PDD.IDOC_ID \r\n" +
                               "LEFT JOIN FILE_INDEX FI ON FI.FILE_ID = DI.FILE_ID\r\n" +
                               "OUTER APPLY (SELECT\t\tPDDV.IDOC_ID,PDDV.INT_REV_NO, PDDV.DOC_VERSION_NO \r\n" +
                               "FROM\t\tPACKAGE_DOC_DET_VER PDDV \r\n" +
                               "INNER JOIN\tPACKAGE_PROCESS_HISTORY PPH \r\n" +
                               "ON PDDV.PACKAGE_ID = PPH.PACKAGE_ID AND PDDV.VERSION_NO = PPH.VERSION_NO\r\n" +
                               "AND PDDV.IDOC_ID = PPH.IDOC_ID\r\n" +
                               "INNER JOIN  PACKAGE_USERS_HISTORY PUH \r\n" +
                               "ON PUH.PACKAGE_ID = PPH.PACKAGE_ID AND PUH.VERSION_NO = PPH.VERSION_NO\r\n" +
                               "AND PUH.PACKAGE_SUB_ID = PPH.PACKAGE_SUB_ID AND PUH.LOGIN_NAME = '{1}'\r\n" +
                               "WHERE\t\tPDDV.PACKAGE_ID = PDD.PACKAGE_ID AND PDDV.VERSION_NO = PDD.VERSION_NO - 1 AND PDDV.IDOC_ID = PDD.IDOC_ID\r\n" +
                               "AND PPH.RESPONSE = 1) D\r\n" +
                               "WHERE\tPDD.PACKAGE_ID = {0}";
                        break;
                    // Lists the assignees of one type on a package version. A null STATUS is read
                    // as -1 and shows as Not Opened; 0 is Open, 1 is Closed and 2 is Auto closed.
                    // Any other value leaves STATUS_DESC null. The inner join drops rows whose
                    // login has no USER_MSTR entry.
                    case 6:
                        //{0}: PACKAGE_ID
                        //{1}: TYPE
                        //{2}: VERSION_NO
                        sSQL = "SELECT\tPUH.PACKAGE_ID, PUH.VERSION_NO, PUH.PACKAGE_SUB_ID, PUH.SEQUENCE, PUH.LOGIN_NAME, \r\n" +
                               "UM.USER_NAME, PUH.TYPE, PUH.STATUS, CASE  WHEN ISNULL(PUH.STATUS,-1) = -1 THEN 'Not Opened' WHEN ISNULL(PUH.STATUS,-1) = 0 THEN 'Open'\r\n" +
                               "WHEN ISNULL(PUH.STATUS,-1) = 1 THEN 'Closed'  WHEN ISNULL(PUH.STATUS,-1) = 2 THEN 'Auto closed' END AS STATUS_DESC,\r\n" +
                               "PUH.PLAN_FINISH_DATE, PUH.COMPLETED_ON \r\n" +
                               "FROM\tPACKAGE_USERS_HISTORY PUH\r\n" +
                               "INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = PUH.LOGIN_NAME\r\n" +
                               "WHERE\tPUH.PACKAGE_ID = {0} AND PUH.TYPE = {1} AND PUH.VERSION_NO = {2}";
                        break;
                    // Returns the transmittal users stored for the package with their display
                    // names. A login missing from USER_MSTR is left out by the inner join.
                    case 7:
                        //{0}: PACKAGE_ID
                        sSQL = "SELECT PTU.PACKAGE_ID, PTU.LOGIN_NAME, PTU.TYPE, UM.USER_NAME\r\n" +
                               "FROM\tPACKAGE_TRANS_USERS PTU\r\n" +
                               "INNER JOIN\tUSER_MSTR UM ON UM.LOGIN_NAME = PTU.LOGIN_NAME\r\n" +
                               "WHERE\tPTU.PACKAGE_ID = {0}";
                        break;
                    // Returns the review trail of a package across every version for the listed
                    // types, one row per user and document, ordered by version and then by
                    // sequence. The process join is a LEFT JOIN, so a user with no process rows
                    // still appears once with null document columns. A null RESPONSE matches no
                    // WHEN, because the 0 test has no ISNULL. Its RESPONSE_DESC is therefore null,
                    // not Not Started as in case 5.
                    case 8:
                        //{0}: PACKAGE_ID
                        //{1}: TYPE list
                        sSQL = "SELECT PUH.PACKAGE_ID, PUH.VERSION_NO, PUH.PACKAGE_SUB_ID, PUH.SEQUENCE, PUH.LOGIN_NAME, PUH.TYPE, PUH.PLAN_FINISH_DATE, PUH.COMPLETED_ON, UMP.USER_NAME,\r\n" +
                               "PPH.IDOC_ID, DI.DOC_NO, DI.CLIENT_DOC_NO, DI.VENDOR_DOC_NO, DI.DOC_DESCRIPTION, DI.USER_REV_NO_VALUE,\r\n" +
                               "PPH.RESPONSE,CASE WHEN ISNULL(PPH.RESPONSE,0) = 1 THEN (CASE WHEN PACKAGE_CATEGORY = 1 THEN 'Reviewed' ELSE 'Approved' END) WHEN ISNULL(PPH.RESPONSE,0) = 2  THEN 'Rejected' WHEN ISNULL(PPH.RESPONSE,0) = 3 THEN 'Terminated' WHEN PPH.RESPONSE = 0 THEN 'Not Started' ELSE NULL END AS RESPONSE_DESC,\r\n" +
                               "PPH.COMMENTS\r\n" +
                               "FROM\tPACKAGE_USERS_HISTORY PUH \r\n" +
                               "INNER JOIN PACKAGE_HDR PH ON PH.PACKAGE_ID = PUH.PACKAGE_ID\r\n" +
                               "INNER JOIN\tUSER_MSTR UMP ON PUH.LOGIN_NAME = UMP.LOGIN_NAME\r\n" +
                               "LEFT JOIN\tPACKAGE_PROCESS_HISTORY PPH ON PPH.PACKAGE_ID = PUH.PACKAGE_ID AND PPH.PACKAGE_SUB_ID = PUH.PACKAGE_SUB_ID AND PPH.VERSION_NO = PUH.VERSION_NO\r\n" +
                               "LEFT JOIN\tDOC_INFO DI ON DI.IDOC_ID = PPH.IDOC_ID\r\n" +
                               "WHERE\tPUH.PACKAGE_ID = {0} AND PUH.TYPE IN ({1}) ORDER BY PUH.VERSION_NO, PUH.SEQUENCE";
                        break;
                    // Returns CNT 1 when someone other than {3} still has a history row with the
                    // given status on this package version, and CNT 0 otherwise. The result is
                    // always exactly one row.
                    case 9:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: STATUS
                        //{3}: LOGIN_NAME
                        sSQL = "IF EXISTS(SELECT 1  FROM PACKAGE_USERS_HISTORY PUH WHERE PUH.PACKAGE_ID = {0} AND PUH.VERSION_NO = {1} AND PUH.STATUS = {2} AND PUH.LOGIN_NAME <> '{3}')SELECT 1 CNT ELSE SELECT 0 CNT";
                        break;
                    // Returns the TYPE of each row the user holds at this status on the package
                    // version. A user with several roles yields several rows, and a user with none
                    // yields no rows.
                    case 10:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: STATUS
                        //{3}: LOGIN_NAME
                        sSQL = "SELECT PUH.TYPE FROM PACKAGE_USERS_HISTORY PUH WHERE PUH.PACKAGE_ID = {0} AND PUH.VERSION_NO = {1} AND PUH.STATUS = {2} AND PUH.LOGIN_NAME = '{3}'";
                        break;
                    // Checks that a package number is unique: CNT is 1 when another package
                    // already uses the number. The id test excludes the package being saved, so
                    // editing a package does not clash with its own number.
                    case 11:
                        //{0}: PACKAGE_NUMBER
                        //{1}: PACKAGE_ID
                        sSQL = "IF EXISTS(SELECT 1 FROM PACKAGE_HDR WHERE PACKAGE_NUMBER = '{0}' AND PACKAGE_ID <> {1})SELECT 1 CNT ELSE SELECT 0 CNT";
                        break;
                    // Counts joined rows under the same filters as case 2 but without its turn
                    // check. COUNT(1) counts matching history rows, not distinct packages, and
                    // DISTINCT here applies only to the single count row.
                    case 12:
                        //{0}: LOGIN_NAME
                        //{1}: PACKAGE_USERS_HISTORY STATUS
                        //{2}: PACKAGE_HDR STATUS list
                        sSQL = "SELECT\tDISTINCT COUNT(1) CNT \r\n" +
                               "FROM\tPACKAGE_HDR PH \r\n" +
                               "INNER JOIN\tORDER_MASTER OM ON OM.ORDER_ID = PH.ORDER_ID\r\n" +
                               "LEFT JOIN\tPACKAGE_USERS_HISTORY PUH ON PH.PACKAGE_ID = PUH.PACKAGE_ID\r\n" +
                               "WHERE\tPUH.LOGIN_NAME = '{0}' AND PUH.STATUS = {1} AND PH.STATUS IN ({2})";
                        break;
                    // Returns every assignment on a package version with its sub id, sequence and
                    // status, with no filter on type or status.
                    case 13:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        sSQL = "SELECT LOGIN_NAME,TYPE,PACKAGE_SUB_ID,SEQUENCE,STATUS FROM PACKAGE_USERS_HISTORY WHERE PACKAGE_ID = {0} AND VERSION_NO = {1}";
                        break;
                    // Counts the history rows for the listed sub ids on one package version. {0}
                    // is placed inside IN (...), so it has to be a non-empty comma-separated list.
                    // COUNT(LOGIN_NAME) skips rows whose login is null.
                    case 14:
                        //{0}: PACKAGE_SUB_ID list
                        //{1}: PACKAGE_ID
                        //{2}: VERSION_NO
                        sSQL = "SELECT\tISNULL(COUNT(LOGIN_NAME),0) AS USER_COUNT \r\n" +
                               "FROM\tPACKAGE_USERS_HISTORY \r\n" +
                               "WHERE\tPACKAGE_SUB_ID IN ({0}) AND PACKAGE_ID = {1} AND VERSION_NO = {2}";
                        break;
                    // Returns the number of each package that contains the document and whose
                    // status differs from {1}, one row per package line that holds the document.
                    case 15:
                        //{0}: IDOC_ID
                        //{1}: STATUS
                        sSQL = "SELECT\t\tPACKAGE_NUMBER \r\n" +
                               "FROM\t\tPACKAGE_HDR PH \r\n" +
                               "INNER JOIN\tPACKAGE_DOC_DET PDD ON PH.PACKAGE_ID = PDD.PACKAGE_ID\r\n" +
                               "WHERE\t\tPDD.IDOC_ID = {0} AND PH.STATUS <> {1}";
                        break;
                    case 16:
                        sSQL = "";
                        break;
                    // Counts the history rows of one type on a package version; when no row
                    // matches, CNT is 0.
                    case 17:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: TYPE
                        sSQL = "SELECT\tCOUNT(1) CNT \r\n" +
                               "FROM\tPACKAGE_USERS_HISTORY PUH \r\n" +
                               "WHERE\tPUH.PACKAGE_ID = {0} AND PUH.VERSION_NO = {1} AND PUH.TYPE = {2} ";
                        break;
                    // Lists the packages a user created that are not Completed, which is status 4
                    // in the STATUS_DESC mapping. Unlike case 3, there is no history join here.
                    case 18:
                        //{0}: CREATED_BY
                        sSQL = "SELECT\tDISTINCT PH.PACKAGE_ID, PH.VERSION_NO, PH.PACKAGE_NUMBER, PH.DESCRIPTION, PH.PACKAGE_CATEGORY, \r\n" +
                               "CASE PH.PACKAGE_CATEGORY WHEN 0 THEN 'Authorisation' WHEN 1 THEN 'Supplier' END PACKAGE_CATEGORY_DESC,\r\n" +
                               "PH.PACKAGE_TYPE, PH.ORDER_ID, OM.ORDER_NO, PH.STATUS, \r\n" +
                               "CASE PH.STATUS WHEN 0 THEN 'Created' WHEN 1 THEN 'Submitted' WHEN 2 THEN (CASE WHEN PACKAGE_CATEGORY = 1 THEN 'Reviewed' ELSE 'Approved' END) WHEN 3 THEN 'Rejected' WHEN 4 THEN 'Completed' END STATUS_DESC,\r\n" +
                               "PH.COMPLETION_DUE_ON, PH.APPROVAL_DUE_ON, PH.CREATED_BY, UMC.USER_NAME CREATED_BY_USER,\r\n" +
                               "CAST(PH.CREATED_ON AS DATE) CREATED_ON, PH.APPROVED_ON, PH.NEXT_PACKAGE_SUB_ID, PH.LEAD_REVIEWER, UML.USER_NAME LEAD_REVIEWER_USER, PH.TRANS_CATEGORY, \r\n" +
                               "CASE PH.TRANS_CATEGORY WHEN 1 THEN 'General' WHEN 2 THEN 'Released' WHEN 3 THEN 'Final Released' END TRANS_CATEGORY_DESC,\r\n" +
                               "PH.TRANS_TYPE, PH.LCS_CODE, PH.TRANS_DESCRIPTION, PH.TRANS_REAMARKS, PH.LAST_EDITED_BY, PH.LAST_EDITED_ON, PH.TRANS_ID\r\n" +
                               ",TM.TRANS_REF_NO,TM.TRANS_STATUS, CASE WHEN TM.TRANS_STATUS IS NULL THEN ''  WHEN\r\n" +
                               "TM.TRANS_STATUS = 0 THEN 'Created'  WHEN TM.TRANS_STATUS = 1 THEN 'Released' when TM.TRANS_STATUS = 2 \r\n" +
                               "then 'Acknowledged' when TM.TRANS_STATUS = 3 then 'Deleted' end TRANS_STATUS_DISPLAY  \r\n" +
                               "FROM\tPACKAGE_HDR PH \r\n" +
                               "INNER JOIN\tORDER_MASTER OM ON OM.ORDER_ID = PH.ORDER_ID\r\n" +
                               "INNER JOIN\tUSER_MSTR UMC ON UMC.LOGIN_NAME = PH.CREATED_BY\r\n" +
                               "LEFT  JOIN  USER_MSTR UML ON UML.LOGIN_NAME = PH.LEAD_REVIEWER\r\n" +
                               "LEFT  JOIN  TRANSMITTAL_MST TM ON PH.TRANS_ID = TM.TRANS_ID\r\n" +
                               "WHERE\tPH.CREATED_BY = '{0}' AND PH.STATUS <> 4";
                        break;
                    // Counts the packages that match case 18's creator and not-Completed filter.
                    // It joins only ORDER_MASTER, so it leaves out case 18's inner join of the
                    // creator to USER_MSTR.
                    case 19:
                        //{0}: CREATED_BY
                        sSQL = "SELECT\tDISTINCT COUNT(1) CNT \r\n" +
                               "FROM\tPACKAGE_HDR PH \r\n" +
                               "INNER JOIN\tORDER_MASTER OM ON OM.ORDER_ID = PH.ORDER_ID\r\n" +
                               "WHERE\tPH.CREATED_BY = '{0}' AND PH.STATUS <> 4";
                        break;
                    // Returns the user's open rows on a package version together with the lowest
                    // open sequence in that version, reading null as 9999 on both sides, so the
                    // caller can tell whether this user is next. Example: the user's row has a
                    // null sequence, read as 9999, while another open row is at 1. NEXT_SEQUENCE
                    // is then 1 and the user is not first.
                    case 20:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: LOGIN_NAME
                        sSQL = "SELECT\t\tPUH.PACKAGE_ID, PUH.VERSION_NO, PUH.LOGIN_NAME, PUH.PACKAGE_SUB_ID,  PUH.TYPE, PUH.STATUS, ISNULL(PUH.SEQUENCE,9999) SEQUENCE, D.NEXT_SEQUENCE FROM PACKAGE_USERS_HISTORY PUH\r\n" +
                               "OUTER APPLY (SELECT TOP 1 ISNULL(PUH1.SEQUENCE,9999) NEXT_SEQUENCE FROM PACKAGE_USERS_HISTORY PUH1 \r\n" +
                               "WHERE PUH1.PACKAGE_ID = PUH.PACKAGE_ID AND PUH1.VERSION_NO = PUH.VERSION_NO AND PUH1.STATUS = 0 ORDER BY ISNULL(PUH1.SEQUENCE,9999)) D\r\n" +
                               "WHERE\t\tPUH.STATUS = 0 AND PUH.PACKAGE_ID = {0} AND PUH.VERSION_NO = {1} AND PUH.LOGIN_NAME = '{2}'";
                        break;
                    case 21:
                        sSQL = "";
                        break;
                    // Returns the latest COMPLETED_ON among rows of one type and status. When no
                    // row matches, MAX still returns a single row holding NULL.
                    case 22:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: TYPE
                        //{3}: STATUS
                        sSQL = "SELECT MAX(COMPLETED_ON) COMPLETED_ON FROM PACKAGE_USERS_HISTORY WHERE PACKAGE_ID = {0} AND VERSION_NO = {1} AND TYPE = {2} AND STATUS = {3}";
                        break;
                    // Finds transmittals created on or after {1} that carry every document in the
                    // package. The join counts each transmittal's lines whose document is in the
                    // package, and HAVING keeps the transmittals whose count equals the package's
                    // document count. Example: a package of 3 documents matches a transmittal with
                    // those 3 lines but not one with 2. Lines are what is counted, so a document
                    // listed twice in a transmittal counts twice.
                    case 23:
                        //{0}: PACKAGE_ID
                        //{1}: CREATED_ON
                        sSQL = "SELECT\t\tTM.TRANS_ID, COUNT(1) CNT\r\n" +
                               "FROM\t\tTRANSMITTAL_MST TM  \r\n" +
                               "INNER JOIN\tTRANS_DOC_DET TDD ON  TDD.TRANS_ID = TM.TRANS_ID AND TDD.IDOC_ID IN (SELECT IDOC_ID FROM PACKAGE_DOC_DET WHERE PACKAGE_ID = {0})\r\n" +
                               "WHERE\t\tTM.CREATED_ON >= '{1}'\r\n" +
                               "GROUP BY\tTM.TRANS_ID \r\n" +
                               "HAVING\t\tCOUNT(1) = (SELECT COUNT(1) FROM PACKAGE_DOC_DET WHERE PACKAGE_ID = {0})";
                        break;
                    // CNT is 1 when any process row for the document, in any package, has RESPONSE
                    // 1, which the response mapping shows as Approved or Reviewed.
                    case 24:
                        //{0}: IDOC_ID
                        sSQL = "IF EXISTS(SELECT 1 FROM PACKAGE_PROCESS_HISTORY PPH WHERE IDOC_ID = {0} AND PPH.RESPONSE = 1)SELECT 1 CNT ELSE SELECT 0 CNT";
                        break;
                    // Yields DOC_COUNT 1 if the package holds at least one document and 0 if it
                    // holds none, so the value is a flag, not a count.
                    case 25:
                        //{0}: PACKAGE_ID
                        sSQL = "IF EXISTS(SELECT 1 FROM PACKAGE_DOC_DET WHERE PACKAGE_ID = {0})SELECT 1 DOC_COUNT ELSE SELECT 0 DOC_COUNT";
                        break;
                    // Works as the reverse of case 23: it finds packages at status 2 (Approved or
                    // Reviewed) whose every document appears in the transmittal. It compares each
                    // package's count of matching lines with its total document count. Example: a
                    // package of 4 documents matches only if all 4 appear in TRANS_DOC_DET for
                    // {0}.
                    case 26:
                        //{0}: TRANS_ID
                        sSQL = "SELECT\t\tPH.PACKAGE_ID, COUNT(1) CNT\r\n" +
                               "FROM\t\tPACKAGE_HDR PH  \r\n" +
                               "INNER JOIN\tPACKAGE_DOC_DET PDD ON  PDD.PACKAGE_ID = PH.PACKAGE_ID AND PDD.IDOC_ID IN (SELECT IDOC_ID FROM TRANS_DOC_DET WHERE TRANS_ID = {0})\r\n" +
                               "WHERE\t\tPH.STATUS =  2\r\n" +
                               "GROUP BY\tPH.PACKAGE_ID \r\n" +
                               "HAVING\t\tCOUNT(1) = (SELECT COUNT(1) FROM PACKAGE_DOC_DET WHERE PACKAGE_ID = PH.PACKAGE_ID)";
                        break;
                    // Returns the users now due to act among types 2, 3 and 4. The APPLY takes the
                    // lowest open sequence within each type, reading null as 1, and keeps the rows
                    // whose own sequence equals it. The last test reads null as 0, so {2} excludes
                    // rows at that sequence but never null-sequence rows unless {2} is 0. Example:
                    // with open type 2 rows at sequences 1 and 2 and {2} = 1, nothing is returned
                    // for type 2. The row at 1 is excluded and the row at 2 is not next.
                    case 27:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: SEQUENCE
                        sSQL = "SELECT\t\tPUH.LOGIN_NAME, PUH.PACKAGE_SUB_ID,  PUH.TYPE, PUH.STATUS FROM PACKAGE_USERS_HISTORY PUH\r\n" +
                               "OUTER APPLY (SELECT TOP 1 ISNULL(PUH1.SEQUENCE,1) NEXT_SEQUENCE FROM PACKAGE_USERS_HISTORY PUH1 \r\n" +
                               "WHERE PUH1.PACKAGE_ID = PUH.PACKAGE_ID AND PUH1.VERSION_NO = PUH.VERSION_NO AND PUH1.TYPE = PUH.TYPE AND PUH1.STATUS = 0 ORDER BY ISNULL(PUH1.SEQUENCE,1)) D\r\n" +
                               "WHERE\t\tPUH.STATUS = 0 AND ISNULL(PUH.SEQUENCE,1) = D.NEXT_SEQUENCE AND PUH.TYPE IN (2,3,4)\r\n" +
                               "AND PUH.PACKAGE_ID = {0} AND PUH.VERSION_NO = {1} AND ISNULL(PUH.SEQUENCE,0) <> {2}";
                        break;
                    // Returns the assignments of the listed types on a package version; {2} has to
                    // be a non-empty comma-separated list for the IN clause.
                    case 28:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: TYPE list
                        sSQL = "SELECT\t\tPUH.LOGIN_NAME, PUH.PACKAGE_SUB_ID,  PUH.TYPE, PUH.STATUS FROM PACKAGE_USERS_HISTORY PUH\r\n" +
                               "WHERE\t\tPUH.PACKAGE_ID = {0} AND PUH.VERSION_NO = {1} AND PUH.TYPE IN ({2})";
                        break;
                    // Builds a display grid of the package's documents, with bracketed column
                    // headings and rows numbered in IDOC_ID order. The due date is formatted by
                    // the database function DBO.FORMATDATE.
                    case 29:
                        //{0}: PACKAGE_ID
                        sSQL = "SELECT\t\tROW_NUMBER() OVER (ORDER BY DI.IDOC_ID) [Sl.No],DI.DOC_NO [Document Number],DI.DOC_DESCRIPTION [Description], DBO.FORMATDATE(PH.COMPLETION_DUE_ON,'WOT') [Due On] \r\n" +
                               "FROM\t\tPACKAGE_DOC_DET PDD \r\n" +
                               "INNER JOIN\tDOC_INFO DI ON DI.IDOC_ID = PDD.IDOC_ID\r\n" +
                               "INNER JOIN\tPACKAGE_HDR PH ON PH.PACKAGE_ID = PDD.PACKAGE_ID\r\n" +
                               "WHERE\t\tPDD.PACKAGE_ID = {0}";
                        break;
                    // Returns the name of one user who rejected a document in the package
                    // (RESPONSE 2), taken from the highest such version. Ties within that version
                    // come in whatever order the server returns.
                    case 30:
                        //{0}: PACKAGE_ID
                        sSQL = "SELECT\t\tTOP 1 UM.USER_NAME FROM PACKAGE_PROCESS_HISTORY PPH \r\n" +
                               "INNER JOIN\tPACKAGE_USERS_HISTORY PUH ON PPH.PACKAGE_ID = PUH.PACKAGE_ID AND PPH.VERSION_NO = PUH.VERSION_NO AND PPH.PACKAGE_SUB_ID = PUH.PACKAGE_SUB_ID\r\n" +
                               "INNER JOIN  USER_MSTR UM ON UM.LOGIN_NAME = PUH.LOGIN_NAME\r\n" +
                               "WHERE\t\tPPH.RESPONSE = 2 AND PPH.PACKAGE_ID = {0} \r\n" +
                               "ORDER BY\tPPH.VERSION_NO DESC";
                        break;
                    // Returns the sequence and type of the user's rows at the given status. A null
                    // sequence is read as 1, as in case 27, not as the 9999 used in cases 2 and
                    // 20.
                    case 31:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: STATUS
                        //{3}: LOGIN_NAME
                        sSQL = "SELECT ISNULL(PUH.SEQUENCE,1) SEQUENCE,PUH.TYPE FROM PACKAGE_USERS_HISTORY PUH WHERE PUH.PACKAGE_ID = {0} AND PUH.VERSION_NO = {1} AND PUH.STATUS = {2} AND PUH.LOGIN_NAME = '{3}'";
                        break;
                    // CNT is 1 when the document belongs to some package that is not Completed
                    // (status 4).
                    case 32:
                        //{0}: IDOC_ID
                        sSQL = "IF EXISTS(SELECT\t\t1\r\n" +
                               "FROM\t\tPACKAGE_DOC_DET PDD \r\n" +
                               "INNER JOIN\tPACKAGE_HDR PH ON PH.PACKAGE_ID = PDD.PACKAGE_ID\r\n" +
                               "WHERE\t\tPH.STATUS <> 4 AND PDD.IDOC_ID = {0} )SELECT 1 CNT ELSE SELECT 0 CNT ";
                        break;
                    // Works like case 32 but also requires the given user to have an open (STATUS
                    // 0) row on that package's current version, because the history join matches
                    // PH.VERSION_NO.
                    case 33:
                        //{0}: IDOC_ID
                        //{1}: LOGIN_NAME
                        sSQL = "IF EXISTS(SELECT\t\t1\r\n" +
                               "FROM\t\tPACKAGE_DOC_DET PDD \r\n" +
                               "INNER JOIN\tPACKAGE_HDR PH ON PH.PACKAGE_ID = PDD.PACKAGE_ID\r\n" +
                               "INNER JOIN\tPACKAGE_USERS_HISTORY PUH ON PUH.PACKAGE_ID = PH.PACKAGE_ID AND PUH.VERSION_NO = PH.VERSION_NO \r\n" +
                               "WHERE\t\tPH.STATUS <> 4 AND PDD.IDOC_ID = {0} AND PUH.STATUS = 0 AND PUH.LOGIN_NAME = '{1}')SELECT 1 CNT ELSE SELECT 0 CNT";
                        break;
                    case 34:
                        sSQL = "";
                        break;
                    case 35:
                        sSQL = "";
                        break;
                    case 36:
                        sSQL = "";
                        break;
                    // Returns the assignments of the package's current version only, because the
                    // history rows are matched to the header's VERSION_NO.
                    case 37:
                        //{0}: PACKAGE_ID
                        sSQL = "SELECT LOGIN_NAME,TYPE,PLAN_FINISH_DATE FROM PACKAGE_USERS_HISTORY PUH\r\n" +
                               "INNER JOIN PACKAGE_HDR PH  ON PH.PACKAGE_ID =  PUH.PACKAGE_ID AND PH.VERSION_NO = PUH.VERSION_NO \r\n" +
                               "WHERE PH.PACKAGE_ID = {0} ";
                        break;
                    // Returns the other open (STATUS 0) users of the same type on a package
                    // version, leaving out sub id {2}.
                    case 38:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: PACKAGE_SUB_ID
                        //{3}: TYPE
                        sSQL = "SELECT LOGIN_NAME FROM PACKAGE_USERS_HISTORY WHERE PACKAGE_ID = {0} AND VERSION_NO = {1} \r\n" +
                               "AND PACKAGE_SUB_ID <> {2} AND TYPE = {3} AND STATUS = 0";
                        break;
                    // Returns every assignment of one type on a package version, whatever its
                    // status.
                    case 39:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: TYPE
                        sSQL = "SELECT LOGIN_NAME, PACKAGE_SUB_ID,  TYPE FROM PACKAGE_USERS_HISTORY WHERE PACKAGE_ID = {0} AND VERSION_NO = {1} \r\n" +
                               "AND TYPE = {2} ";
                        break;
                    // Returns the type and login for one sub id on a package version.
                    case 40:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: PACKAGE_SUB_ID
                        sSQL = "SELECT TYPE, LOGIN_NAME FROM PACKAGE_USERS_HISTORY WHERE PACKAGE_ID = {0} AND VERSION_NO = {1} \r\n" +
                               "AND PACKAGE_SUB_ID = {2}";
                        break;
                    #endregion 0XYY 

                    #region 1XYY 
                    // There is no WHERE clause, so the SET text in {0} applies to every row of
                    // CONFIG_PACKAGE.
                    case 1001:
                        //{0}: UPDATE Values SET column value where
                        sSQL = "UPDATE CONFIG_PACKAGE SET {0} ";
                        break;
                    // {0} is the whole SET list and is inserted as is, for example several column
                    // = value pairs joined by commas. The statement changes one package header.
                    case 1002:
                        //{0}: UPDATE PACKAGE_HDR SET column = value where
                        //{1}: PACKAGE_ID
                        sSQL = "UPDATE PACKAGE_HDR SET {0} WHERE PACKAGE_ID = {1}";
                        break;
                    // Applies the SET text to every assignment of one type on a package version,
                    // whatever its status.
                    case 1003:
                        //{0}: UPDATE PACKAGE_USERS_HISTORY SET column = value where
                        //{1}: PACKAGE_ID
                        //{2}: VERSION_NO
                        //{3}: TYPE
                        sSQL = "UPDATE PACKAGE_USERS_HISTORY SET {0} WHERE PACKAGE_ID = {1} AND VERSION_NO = {2} AND TYPE = {3}";
                        break;
                    // Updates the user's process rows that still have no response (RESPONSE null
                    // or 0). Only history rows at the given status with a TYPE other than 0 count.
                    // The version test applies to the history row, and process rows are linked to
                    // it through package and sub id.
                    case 1004:
                        //{0}: UPDATE PACKAGE_USERS_HISTORY SET column = value where
                        //{1}: PACKAGE_ID
                        //{2}: VERSION_NO
                        //{3}: LOGIN_NAME
                        //{4}: STATUS
                        sSQL = "UPDATE\tPPH " +
                                "SET\t\t{0} " +
                                "FROM\tPACKAGE_PROCESS_HISTORY PPH " +
                                "INNER JOIN\tPACKAGE_USERS_HISTORY PUH " +
                                "ON\t\tPUH.PACKAGE_ID = PPH.PACKAGE_ID AND PUH.PACKAGE_SUB_ID = PPH.PACKAGE_SUB_ID " +
                                "WHERE\tPUH.PACKAGE_ID = {1} AND PUH.VERSION_NO = {2} AND PUH.TYPE <> 0 AND PUH.LOGIN_NAME = '{3}' AND PUH.STATUS = {4} AND ISNULL(PPH.RESPONSE,0) = 0";
                        break;
                    // Updates the user's history rows at one status on a package version; case
                    // 1015 builds the same text.
                    case 1005:
                        //{0}: UPDATE PACKAGE_USERS_HISTORY SET column = value where
                        //{1}: PACKAGE_ID
                        //{2}: VERSION_NO
                        //{3}: STATUS
                        //{4}: LOGIN_NAME
                        sSQL = "UPDATE PACKAGE_USERS_HISTORY SET {0} WHERE PACKAGE_ID = {1} AND VERSION_NO = {2} AND STATUS = {3} AND LOGIN_NAME = '{4}'";
                        break;
                    // Updates a single process row, identified by package, version, sub id and
                    // document.
                    case 1006:
                        //{0}: UPDATE PACKAGE_PROCESS_HISTORY SET column = value where
                        //{1}: PACKAGE_ID
                        //{2}: VERSION_NO
                        //{3}: PACKAGE_SUB_ID
                        //{4}: IDOC_ID
                        sSQL = "UPDATE PACKAGE_PROCESS_HISTORY SET {0}" +
                                " WHERE PACKAGE_ID = {1} AND VERSION_NO = {2} AND PACKAGE_SUB_ID = {3} AND IDOC_ID = {4}";
                        break;
                    // There is no version filter, so the SET text applies to the sub id's rows in
                    // every version of the package.
                    case 1007:
                        //{0}: UPDATE PACKAGE_USERS_HISTORY SET column=value [SET PLAN_FINISH_DATE]
                        //{1}: PACKAGE_ID
                        //{2}: PACKAGE_SUB_ID
                        sSQL = "UPDATE PACKAGE_USERS_HISTORY SET {0}" +
                                " WHERE PACKAGE_ID = {1} AND PACKAGE_SUB_ID = {2}";
                        break;
                    // Applies the SET text to every document line of the package, with no version
                    // filter.
                    case 1008:
                        //{0}: SET PACKAGE_DOC_DET column = value,
                        //{1}: PACKAGE_ID
                        sSQL = "UPDATE PACKAGE_DOC_DET SET {0} WHERE PACKAGE_ID = {1}";
                        break;
                    // Closes all still-open rows of a package version with status 2, which case 6
                    // shows as Auto closed, and stamps COMPLETED_ON with the server's current
                    // time. The Open value comes from CPackageUsersHistory.eStatus when the string
                    // is built, so its number is fixed in the text.
                    case 1009:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        sSQL = "UPDATE PACKAGE_USERS_HISTORY SET STATUS = 2, COMPLETED_ON = GETDATE() " +
                                " WHERE PACKAGE_ID = {0} AND VERSION_NO = {1} AND STATUS = " + (int)CPackageUsersHistory.eStatus.Open + "";
                        break;

                    // Marks every process row of the version that is still at NotStarted as
                    // Terminate, using the CPackageProcessHistory.eResponse values. Rows that
                    // already hold any other response are left unchanged.
                    case 1010:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        sSQL = "UPDATE PACKAGE_PROCESS_HISTORY SET RESPONSE = " + (int) CPackageProcessHistory.eResponse.Terminate +
                               " WHERE PACKAGE_ID = {0} AND VERSION_NO = {1} AND RESPONSE = " + (int) CPackageProcessHistory.eResponse.NotStarted + "";
                        break;

                    // Builds the same text as case 1003: every assignment of one type on the
                    // version receives the SET text.
                    case 1011:
                        //{0}: UPDATE PACKAGE_USERS_HISTORY SET column = value where
                        //{1}: PACKAGE_ID
                        //{2}: VERSION_NO
                        //{3}: TYPE
                        sSQL = "UPDATE PACKAGE_USERS_HISTORY SET {0} WHERE PACKAGE_ID = {1} AND VERSION_NO = {2} AND TYPE = {3}";
                        break;
                    // Refreshes each document line of the package version with DOC_INFO's current
                    // INT_REV_NO and VERSION_NO. Later comparisons, such as
                    // NO_FILE_CHANGE_AFTER_APPROVE in case 5, then see the document version stored
                    // at this moment.
                    case 1012:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        sSQL = "UPDATE PDD SET  PDD.INT_REV_NO = DI.INT_REV_NO, PDD.DOC_VERSION_NO = DI.VERSION_NO \r\n" +
                               "FROM PACKAGE_DOC_DET PDD INNER JOIN DOC_INFO DI ON DI.IDOC_ID = PDD.IDOC_ID\r\n" +
                               "WHERE PDD.PACKAGE_ID = {0} AND PDD.VERSION_NO = {1}";
                        break;
                    // Does the same refresh as case 1012, for a single document line.
                    case 1013:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: IDOC_ID
                        sSQL = "UPDATE PDD SET  PDD.INT_REV_NO = DI.INT_REV_NO, PDD. DOC_VERSION_NO = DI.VERSION_NO \r\n" +
                               "FROM PACKAGE_DOC_DET PDD INNER JOIN DOC_INFO DI ON DI.IDOC_ID = PDD.IDOC_ID\r\n" +
                               "WHERE PDD.PACKAGE_ID = {0} AND PDD.VERSION_NO = {1} AND PDD.IDOC_ID = {2}";
                        break;
                    // Applies the SET text to every row at the given status on the package
                    // version, across all users and types.
                    case 1014:
                        //{0}: UPDATE PACKAGE_USERS_HISTORY SET column = value 
                        //{1}: PACKAGE_ID
                        //{2}: VERSION_NO
                        //{3}: Status
                        sSQL = "UPDATE PACKAGE_USERS_HISTORY SET {0} WHERE PACKAGE_ID = {1} AND VERSION_NO = {2} AND STATUS = {3} ";
                        break;
                    // Builds the same text as case 1005: the user's rows at the given status on
                    // the version.
                    case 1015:
                        //{0}: UPDATE PACKAGE_USERS_HISTORY SET column = value where
                        //{1}: PACKAGE_ID
                        //{2}: VERSION_NO
                        //{3}: STATUS
                        //{4}: LOGIN_NAME
                        sSQL = "UPDATE PACKAGE_USERS_HISTORY SET {0} WHERE PACKAGE_ID = {1} AND VERSION_NO = {2} AND STATUS = {3} AND LOGIN_NAME = '{4}'";
                        break;
                    case 1016:
                        sSQL = "";
                        break;
                    #endregion 1XYY 

                    #region 2XYY 
                    // Removes the package header. Cases 2001 to 2007 each clear one table for the
                    // package, and this switch fixes no order between them.
                    case 2001:
                        //{0}: PACKAGE_ID
                        sSQL = "DELETE FROM PACKAGE_HDR WHERE PACKAGE_ID = {0}";
                        break;
                    case 2002:
                        //{0}: PACKAGE_ID
                        sSQL = "DELETE FROM PACKAGE_DOC_DET WHERE PACKAGE_ID = {0}";
                        break;
                    // Removes the package's assignments in every version.
                    case 2003:
                        //{0}: PACKAGE_ID
                        sSQL = "DELETE FROM PACKAGE_USERS_HISTORY WHERE PACKAGE_ID = {0}";
                        break;
                    // Removes the package's process rows in every version.
                    case 2004:
                        //{0}: PACKAGE_ID
                        sSQL = "DELETE FROM PACKAGE_PROCESS_HISTORY WHERE PACKAGE_ID = {0}";
                        break;
                    case 2005:
                        //{0}: PACKAGE_ID
                        sSQL = "DELETE FROM PACKAGE_TRANS_USERS WHERE PACKAGE_ID = {0}";
                        break;
                    // Removes the header snapshots written by case 3002.
                    case 2006:
                        //{0}: PACKAGE_ID
                        sSQL = "DELETE FROM PACKAGE_HDR_VER WHERE PACKAGE_ID = {0}";
                        break;
                    // Removes the document-line snapshots written by case 3003.
                    case 2007:
                        //{0}: PACKAGE_ID
                        sSQL = "DELETE FROM PACKAGE_DOC_DET_VER WHERE PACKAGE_ID = {0}";
                        break;
                    // Removes one sub id's assignments in every version; case 2012 removes that
                    // sub id's process rows.
                    case 2008:
                        //{0}: PACKAGE_ID
                        //{1}: PACKAGE_SUB_ID
                        sSQL = "DELETE FROM PACKAGE_USERS_HISTORY WHERE PACKAGE_ID = {0} AND PACKAGE_SUB_ID = {1}";
                        break;
                    // Removes one transmittal user entry, matched by package, login and type.
                    case 2009:
                        //{0}: PACKAGE_ID
                        //{1}: LOGIN_NAME
                        //{2}: TYPE
                        sSQL = "DELETE FROM PACKAGE_TRANS_USERS WHERE PACKAGE_ID = {0} AND LOGIN_NAME = '{1}' AND TYPE = {2}";
                        break;
                    // Removes one document from the package's lines in every version; case 2011
                    // removes that document's process rows.
                    case 2010:
                        //{0}: PACKAGE_ID
                        //{1}: IDOC_ID
                        sSQL = "DELETE FROM PACKAGE_DOC_DET WHERE PACKAGE_ID = {0} AND IDOC_ID = {1}";
                        break;
                    case 2011:
                        //{0}: PACKAGE_ID
                        //{1}: IDOC_ID
                        sSQL = "DELETE FROM PACKAGE_PROCESS_HISTORY WHERE PACKAGE_ID = {0} AND IDOC_ID = {1}";
                        break;
                    case 2012:
                        //{0}: PACKAGE_ID
                        //{1}: PACKAGE_SUB_ID
                        sSQL = "DELETE FROM PACKAGE_PROCESS_HISTORY WHERE PACKAGE_ID = {0} AND PACKAGE_SUB_ID = {1}";
                        break;
                    // Removes all assignments of one type on a single package version.
                    case 2013:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: TYPE
                        sSQL = "DELETE FROM PACKAGE_USERS_HISTORY WHERE PACKAGE_ID = {0} AND VERSION_NO = {1} AND TYPE = {2}";
                    break;
                #endregion 2XYY 

                #region 3XYY 
                    // The CROSS JOIN creates a process row for every pairing of an assignment of
                    // the listed types with a document of the package version, each starting at
                    // RESPONSE 0. The LEFT JOIN looks on the previous version (VERSION_NO - 1) for
                    // the same login and type with the same document at the same DOC_VERSION_NO.
                    // When that earlier response was Approve, it is carried over. Example: 2 users
                    // and 3 documents give 6 rows. A user who approved document A at document
                    // version 4 in package version 1 keeps that approval in version 2 only if A is
                    // still at 4.
                    case 3001:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: TYPE
                        sSQL = "INSERT INTO PACKAGE_PROCESS_HISTORY (PACKAGE_ID, VERSION_NO, PACKAGE_SUB_ID, IDOC_ID, INT_REV_NO, DOC_VERSION_NO, RESPONSE)\r\n" +
                                "SELECT D.PACKAGE_ID,D.VERSION_NO,D.PACKAGE_SUB_ID,D.IDOC_ID, D.INT_REV_NO, D.DOC_VERSION_NO,CASE WHEN PPH.RESPONSE = " + (int)CPackageProcessHistory.eResponse.Approve +
                                " THEN PPH.RESPONSE ELSE D.RESPONSE END RESPONSE FROM\r\n" +
                                "(SELECT PUH.PACKAGE_ID,PUH.VERSION_NO,PUH.PACKAGE_SUB_ID,PDD.IDOC_ID, DI.INT_REV_NO, DI.VERSION_NO AS DOC_VERSION_NO,0 AS RESPONSE,PUH.TYPE,PUH.LOGIN_NAME FROM PACKAGE_USERS_HISTORY  PUH CROSS JOIN \r\n" +
                                "(PACKAGE_DOC_DET PDD INNER JOIN DOC_INFO DI ON DI.IDOC_ID = PDD.IDOC_ID)\r\n" +
                                "WHERE PUH.PACKAGE_ID = {0} AND PUH.VERSION_NO = {1} AND PUH.TYPE IN ({2}) AND PDD.PACKAGE_ID = {0} AND PDD.VERSION_NO = {1}) D\r\n" +
                                "LEFT JOIN (PACKAGE_PROCESS_HISTORY PPH INNER JOIN PACKAGE_USERS_HISTORY PUH ON PPH.PACKAGE_ID = PUH.PACKAGE_ID AND PPH.VERSION_NO = PUH.VERSION_NO AND PPH.PACKAGE_SUB_ID = PUH.PACKAGE_SUB_ID)\r\n" +
                                "ON PPH.PACKAGE_ID = D.PACKAGE_ID AND PPH.VERSION_NO = D.VERSION_NO - 1 AND PUH.LOGIN_NAME = D.LOGIN_NAME AND PUH.TYPE = D.TYPE AND PPH.IDOC_ID = D.IDOC_ID AND PPH.DOC_VERSION_NO = D.DOC_VERSION_NO";
                        break;
                    // Copies the package header into PACKAGE_HDR_VER under whatever VERSION_NO the
                    // header holds when this runs. To keep the old version, it has to run before
                    // the header's version number changes.
                    case 3002:
                        //{0}: PACKAGE_ID
                        sSQL = "INSERT INTO	PACKAGE_HDR_VER (PACKAGE_ID, VERSION_NO, PACKAGE_NUMBER, DESCRIPTION, PACKAGE_CATEGORY, \r\n" +
                        "				                                PACKAGE_TYPE, ORDER_ID, STATUS, COMPLETION_DUE_ON, APPROVAL_DUE_ON, CREATED_BY, CREATED_ON, APPROVED_ON, \r\n" +
                        "				                                NEXT_PACKAGE_SUB_ID, LEAD_REVIEWER, TRANS_CATEGORY, TRANS_TYPE, LCS_CODE, TRANS_DESCRIPTION, TRANS_REAMARKS, \r\n" +
                        "				                                LAST_EDITED_BY, LAST_EDITED_ON, TRANS_ID, SUBMITTED_ON, COMPLETED_ON, COMPLETED_BY)\r\n" +
                        "                                SELECT			PACKAGE_ID, VERSION_NO, PACKAGE_NUMBER, DESCRIPTION, PACKAGE_CATEGORY, \r\n" +
                        "				                                PACKAGE_TYPE, ORDER_ID, STATUS, COMPLETION_DUE_ON, APPROVAL_DUE_ON, CREATED_BY, CREATED_ON, APPROVED_ON, \r\n" +
                        "				                                NEXT_PACKAGE_SUB_ID, LEAD_REVIEWER, TRANS_CATEGORY, TRANS_TYPE, LCS_CODE, TRANS_DESCRIPTION, TRANS_REAMARKS, \r\n" +
                        "				                                LAST_EDITED_BY, LAST_EDITED_ON, TRANS_ID, SUBMITTED_ON, COMPLETED_ON, COMPLETED_BY FROM PACKAGE_HDR \r\n" +
                        "                                WHERE			PACKAGE_ID = {0}";
                        break;
                    // Copies the package's document lines into PACKAGE_DOC_DET_VER under their own
                    // VERSION_NO. These are the rows that case 5 reads for the previous version.
                    case 3003:
                        //{0}: PACKAGE_ID
                        sSQL = "INSERT INTO	PACKAGE_DOC_DET_VER (PACKAGE_ID, VERSION_NO, IDOC_ID, INT_REV_NO, DOC_VERSION_NO)\r\n" +
                               "                                SELECT			PACKAGE_ID, VERSION_NO, IDOC_ID, INT_REV_NO, DOC_VERSION_NO FROM PACKAGE_DOC_DET \r\n" +
                               "                                WHERE			PACKAGE_ID = {0}";
                        break;
                    // Copies a user's assignment of one type from version {2} into version {0}
                    // under sub id {5}. Sequence and plan date are kept, and STATUS is reset to
                    // -1, which case 6 shows as Not Opened. If the user has several rows of that
                    // type in the source version, each copy receives the same new sub id.
                    case 3004:
                        //{0}: Version No
                        //{1}: PACKAGE_ID
                        //{2}: VERSION_NO
                        //{3}: LOGIN_NAME
                        //{4}: TYPE
                        //{5}: PACKAGE_SUB_ID
                        sSQL = "INSERT INTO	PACKAGE_USERS_HISTORY (PACKAGE_ID, VERSION_NO, PACKAGE_SUB_ID, SEQUENCE, LOGIN_NAME, TYPE, \r\n" +
                               "				                                STATUS, PLAN_FINISH_DATE)\r\n" +
                               "                                SELECT			PACKAGE_ID, {0}, {5}, SEQUENCE, LOGIN_NAME, TYPE, \r\n" +
                               "				                                -1, PLAN_FINISH_DATE FROM PACKAGE_USERS_HISTORY\r\n" +
                               "                                WHERE			PACKAGE_ID = {1} AND VERSION_NO = {2} AND LOGIN_NAME = '{3}' AND TYPE = {4}";
                        break;
                    // Creates process rows at RESPONSE 0 for one sub id, one per document of the
                    // package version. Revision and document version are taken from DOC_INFO as
                    // they are at this moment.
                    case 3005:
                        //{0}: PACKAGE_ID
                        //{1}: VERSION_NO
                        //{2}: PACKAGE_SUB_ID
                        sSQL = "INSERT INTO PACKAGE_PROCESS_HISTORY (PACKAGE_ID, VERSION_NO, PACKAGE_SUB_ID, IDOC_ID, INT_REV_NO, DOC_VERSION_NO, RESPONSE)\r\n" +
                                "SELECT PUH.PACKAGE_ID,PUH.VERSION_NO,PUH.PACKAGE_SUB_ID,PDD.IDOC_ID, DI.INT_REV_NO, DI.VERSION_NO AS DOC_VERSION_NO,0 AS RESPONSE FROM PACKAGE_USERS_HISTORY  PUH CROSS JOIN \r\n" +
                                "(PACKAGE_DOC_DET PDD INNER JOIN DOC_INFO DI ON DI.IDOC_ID = PDD.IDOC_ID)\r\n" +
                                "WHERE PUH.PACKAGE_ID = {0} AND PUH.VERSION_NO = {1} AND PUH.PACKAGE_SUB_ID = {2} AND PDD.PACKAGE_ID = {0} AND PDD.VERSION_NO = {1}";
                        break;
                    case 3006:
                        sSQL = "";
                        break;
                    case 3007:
                        sSQL = "";
                        break;
               #endregion 3XYY 
               }
            }
            finally
            {
            }
            // Returns the chosen text with its placeholders still unfilled.
            return sSQL;
        }
    }
}
