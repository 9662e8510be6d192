/*
 * Maps a numeric index to a fixed SQL Server statement template for the submittal tables. The
 * index bands are 1–18 for reads, 1001–1005 for updates and 2001–2005 for deletes. The returned
 * text still holds its {n} composite-format slots for the caller to fill. There is no state and no
 * call order; each call is independent.
 */
using System;

namespace BelvaVia
{
    internal static class CSubmittal
    {
        /// <summary>
        /// Gets its result from one switch over iIndex. An index with no matching case falls
        /// through and returns the initial value of strQuery unchanged. Quoted slots such as '{0}'
        /// expect bare text, because the quotes are already in the template.
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            string strQuery = string.Empty;
            // The catch rethrows with a bare throw, so any exception reaches the caller with its
            // original stack trace.
            try
            {
                switch (iIndex)
                {
                    case 1://IsDocTypePresent
                        // Yields CNT = 1 only when a different submittal already uses the
                        // reference number. For example, if ref 'A' belongs to id 5, checking
                        // ('A', 5) gives 0 and checking ('A', 0) gives 1.
                        strQuery = "IF EXISTS(SELECT 1 FROM SUBMITTAL_MST WHERE SUBMITTAL_REF_NO = '{0}' AND SUBMITTAL_ID <> {1})SELECT 1 CNT ELSE SELECT 0 CNT";
                        break;
                    case 2://GetSubmittalRecipients
                        strQuery = "SELECT SUBMITTAL_ID, LOGIN_NAME, RECIPIENT_TYPE FROM SUBMITTAL_RECIPIENTS WHERE SUBMITTAL_ID = {0}";
                        break;
                    case 3://GetMetaDetailsForUpdate
                        strQuery = "";
                        break;
                    case 4://GenerateSubmittalId
                        // ISNULL only replaces a NULL column value with 1. If COUNTERS_SUBMITTAL
                        // has no row at all, the result set is empty rather than 1.
                        strQuery = "SELECT ISNULL(NEXT_SUBMITTAL_ID,1) AS NEXT_SUBMITTAL_ID FROM COUNTERS_SUBMITTAL";
                        break;
                    case 5://DownloadSubmittalFile
                        // The INNER JOIN means no row comes back when the detail's
                        // SUBMITTAL_FILE_ID has no FILE_INDEX entry, even if the SUBMITTAL_DET row
                        // exists.
                        strQuery = "SELECT SD.SUBMITTAL_FILE_ID, SD.FILE_ID, FI.DOC_TYPE, FI.ORIGINAL_F_NAME\r\n                                FROM SUBMITTAL_DET SD INNER JOIN FILE_INDEX FI ON SD.SUBMITTAL_FILE_ID = FI.FILE_ID\r\n                                WHERE SD.SUBMITTAL_ID = {0} AND SD.SUBMITTAL_FILE_ID = {1}";
                        break;
                    case 6://GetSubmittalMaster
                        // Every join is LEFT, so the master row is returned even when its type,
                        // order, report file or users are missing, with NULLs in those columns.
                        // The scalar subquery on CONFIG_SUBMITTAL yields NULL when that table is
                        // empty and fails if it holds more than one row.
                        strQuery = "SELECT\t\tSM.SUBMITTAL_ID, SM.SUBMITTAL_REF_NO, SM.SUBMITTAL_DESC, SM.SUBMITTAL_TYPE, SM.SUBMITTAL_STATUS, \r\n\t\t\t                                SM.ORDER_ID, SM.CREATED_BY,UM.USER_NAME CREATED_BY_USER_NAME, SM.CREATED_ON, SM.SUBMITTED_BY,UM1.USER_NAME SUBMITTED_BY_USER_NAME, SM.SUBMITTED_ON, SM.COMPLETED_BY,UM2.USER_NAME COMPLETED_BY_USER_NAME, SM.COMPLETED_ON,\r\n\t\t\t                                SM.REPORT_FILE_ID, SM.EXT_AGENCY_TRN_NO, SM.LAST_EDITED_BY, SM.LAST_EDITED_ON, TTM.TRANS_DESC, \r\n\t\t\t                                FI.ORIGINAL_F_NAME, OM.ORDER_NO,(SELECT ISNULL(CAN_EDIT_IN_SUBMITTED_STATUS,0)  FROM CONFIG_SUBMITTAL) AS CAN_EDIT_IN_SUBMITTED_STATUS \r\n                                FROM\t\tSUBMITTAL_MST SM \r\n                                LEFT JOIN\tTRANSMITTAL_TYPE_MSTR TTM ON SM.SUBMITTAL_TYPE = TTM.TRANS_CODE\t\r\n                                LEFT JOIN\tORDER_MASTER OM WITH(NOLOCK) ON SM.ORDER_ID = OM.ORDER_ID\r\n                                LEFT JOIN\tFILE_INDEX FI ON SM.REPORT_FILE_ID = FI.FILE_ID\r\n                                LEFT JOIN   USER_MSTR UM ON SM.CREATED_BY=UM.LOGIN_NAME\r\n                                LEFT JOIN   USER_MSTR UM1 ON SM.SUBMITTED_BY=UM1.LOGIN_NAME\r\n                                LEFT JOIN   USER_MSTR UM2 ON SM.COMPLETED_BY=UM2.LOGIN_NAME\r\n                                WHERE\t\tSM.SUBMITTAL_ID = {0}";
                        break;
                    case 7://GetSubmittalDetail
                        // Two file ids come back: SFD.FILE_ID is the file recorded on the
                        // submittal line, and LATEST_FILE_ID is the file currently on the linked
                        // DOC_INFO row. USER_REV_NO_VALUE falls back to REV_NO_VALUE when the user
                        // value is NULL.
                        strQuery = "SELECT\t\tSFD.SUBMITTAL_ID, SFD.UPLOADED_BY,UM1.USER_NAME UPLOADED_BY_USER_NAME,SFD.UPLOADED_ON,SFD.REPLACED_BY,UM2.USER_NAME REPLACED_BY_USER_NAME,SFD.REPLACED_ON,SFD.REGISTERED_BY,UM.USER_NAME REGISTERED_BY_USER_NAME,SFD.REGISTERED_ON, \r\n                                            DI.IDOC_ID,DI.DOC_NO,DI.DOC_DESCRIPTION,DI.SHEET_NO,DI.REV_NO_VALUE,ISNULL(DI.USER_REV_NO_VALUE,DI.REV_NO_VALUE) USER_REV_NO_VALUE,\r\n                                            DI.CLIENT_DOC_NO,DI.VENDOR_DOC_NO,DI.VERSION_NO, SFD.SUBMITTAL_FILE_ID, FI1.FILE_TYPE,FI1.ORIGINAL_F_NAME,FI1.IS_ENCRYPTED,SFD.REMARKS,\r\n                                            FI1.SOURCE_LOCATION,SFD.FILE_ID, DI.FILE_ID LATEST_FILE_ID,SDT.DOC_TYPE,SFD.SUBMITTAL_DOC_TYPE_ID  \r\n                                FROM\t\tSUBMITTAL_DET SFD\r\n                                LEFT JOIN\tFILE_INDEX FI1 ON SFD.SUBMITTAL_FILE_ID=FI1.FILE_ID\r\n                                LEFT JOIN\tDOC_INFO DI ON DI.IDOC_ID = SFD.IDOC_ID\r\n                                LEFT JOIN   SUBMITTAL_DOC_TYPE SDT ON SDT.DOC_TYPE_ID = SFD.SUBMITTAL_DOC_TYPE_ID\r\n                                LEFT JOIN   USER_MSTR UM ON SFD.REGISTERED_BY=UM.LOGIN_NAME\r\n                                LEFT JOIN   USER_MSTR UM1 ON SFD.UPLOADED_BY=UM1.LOGIN_NAME\r\n                                LEFT JOIN   USER_MSTR UM2 ON SFD.REPLACED_BY=UM2.LOGIN_NAME\r\n                                WHERE\t\tSFD.SUBMITTAL_ID = {0}";
                        break;
                    case 8://GetSubmittalRecipient
                        // USER_NAME falls back to the stored login name, and IS_WRENCH_USER is 1
                        // only when USER_MSTR has a matching login. For example, a recipient 'x@y'
                        // with no user row gives USER_NAME 'x@y' and 0.
                        strQuery = "SELECT\t\tSR.SUBMITTAL_ID, SR.LOGIN_NAME , SR.RECIPIENT_TYPE, ISNULL(UM.USER_NAME, SR.LOGIN_NAME) USER_NAME,\r\n                                CASE WHEN ISNULL(UM .LOGIN_NAME,'') ='' THEN 0 ELSE 1 END AS IS_WRENCH_USER \r\n                                FROM\t\tSUBMITTAL_RECIPIENTS SR\r\n                                LEFT JOIN\tUSER_MSTR UM ON SR.LOGIN_NAME = UM.LOGIN_NAME\r\n                                WHERE\t\tSR.SUBMITTAL_ID = {0}";
                        break;
                    case 9://GetOrders
                        // Reads only SUBMITTAL_MST columns for one id, with no joins or name
                        // lookups.
                        strQuery = "SELECT\tSUBMITTAL_ID, SUBMITTAL_REF_NO, SUBMITTAL_DESC, SUBMITTAL_TYPE, SUBMITTAL_STATUS, ORDER_ID, \r\n\t\t                                    CREATED_BY, CREATED_ON, SUBMITTED_BY, SUBMITTED_ON, COMPLETED_BY, COMPLETED_ON, REPORT_FILE_ID, \r\n\t\t                                    EXT_AGENCY_TRN_NO, LAST_EDITED_BY, LAST_EDITED_ON \r\n                                    FROM\tSUBMITTAL_MST \r\n                                    WHERE\tSUBMITTAL_ID = {0}";
                        break;
                    case 10://Get Submittal Details
                        // {0} sits between SELECT and the first column, and {3} follows the last
                        // column, so text for {3} must start with a comma. {2} follows the closing
                        // parenthesis of the WHERE clause, so extra filters must start with AND or
                        // OR. The CUSTOM_OBJECT_CHAR_DETAILS alias is not referenced in the fixed
                        // text; text supplied for {2} or {3} can use it. The SR.LOGIN_NAME
                        // condition discards rows where the recipient join found nothing. A
                        // submittal therefore appears once per matching recipient row for that
                        // login, with statuses and recipient types turned into labels.
                        strQuery = "SELECT  {0} SM.SUBMITTAL_ID,SM.SUBMITTAL_REF_NO,SM.SUBMITTAL_DESC,\r\n                                    SM.ORDER_ID,OM.ORDER_NO,SM.CREATED_BY,SM.CREATED_ON,\r\n                                    SM.SUBMITTED_BY,SM.SUBMITTED_ON,SM.REPORT_FILE_ID,\r\n                                    SM.EXT_AGENCY_TRN_NO,SM.LAST_EDITED_BY,SM.LAST_EDITED_ON,\r\n                                    TTM.TRANS_DESC,SM.SUBMITTAL_TYPE, \r\n                                    CASE SM.SUBMITTAL_STATUS WHEN  0 THEN 'Created'WHEN 1 THEN 'Submitted'WHEN 2 THEN 'Completed' END SUBMITTAL_STATUS,\r\n                                    CASE SR.RECIPIENT_TYPE WHEN 0 THEN 'Submitted(For Action)' WHEN 1 THEN 'Cc(For Information)' WHEN 2 THEN 'Dcc(For Information)' ELSE NULL END OPERATION_TYPE{3}\r\n                                    FROM SUBMITTAL_MST SM\r\n                                    LEFT JOIN ORDER_MASTER OM WITH(NOLOCK) ON OM.ORDER_ID = SM.ORDER_ID\r\n                                    LEFT JOIN USER_MSTR UM_CREATE ON UM_CREATE.LOGIN_NAME = SM.CREATED_BY\r\n                                    LEFT JOIN DOC_ORG_MSTR DOM ON DOM.CODE = UM_CREATE.ORIGIN_CODE\r\n                                    LEFT JOIN TRANSMITTAL_TYPE_MSTR TTM ON TTM.TRANS_CODE = SM.SUBMITTAL_TYPE\r\n                                    LEFT JOIN ORDER_TRANSMITTAL_TYPES OTT ON OTT.TRANS_TYPE_CODE = SM.SUBMITTAL_TYPE AND OTT.ORDER_ID = SM.ORDER_ID\r\n                                    LEFT JOIN SUBMITTAL_RECIPIENTS SR ON SR.SUBMITTAL_ID = SM.SUBMITTAL_ID \r\n                                    LEFT JOIN CUSTOM_SUBMITTAL_CHAR_DETAILS CUSTOM_OBJECT_CHAR_DETAILS ON   CUSTOM_OBJECT_CHAR_DETAILS.OBJECT_ID = SM.SUBMITTAL_ID \r\n                                    WHERE (SM.SUBMITTAL_STATUS = 1 AND SR.LOGIN_NAME = '{1}'){2}";
                        break;
                    case 11://Get distinct Submittal Details
                        // Uses the same joins and base filter as index 10 but has no extra slots.
                        // DISTINCT collapses the multiple recipient rows of one submittal into a
                        // single id.
                        strQuery = "SELECT distinct SM.SUBMITTAL_ID \r\n                                    FROM SUBMITTAL_MST SM\r\n                                    LEFT JOIN ORDER_MASTER OM WITH(NOLOCK) ON OM.ORDER_ID = SM.ORDER_ID\r\n                                    LEFT JOIN USER_MSTR UM_CREATE ON UM_CREATE.LOGIN_NAME = SM.CREATED_BY\r\n                                    LEFT JOIN DOC_ORG_MSTR DOM ON DOM.CODE = UM_CREATE.ORIGIN_CODE\r\n                                    LEFT JOIN TRANSMITTAL_TYPE_MSTR TTM ON TTM.TRANS_CODE = SM.SUBMITTAL_TYPE\r\n                                    LEFT JOIN ORDER_TRANSMITTAL_TYPES OTT ON OTT.TRANS_TYPE_CODE = SM.SUBMITTAL_TYPE AND OTT.ORDER_ID = SM.ORDER_ID\r\n                                    LEFT JOIN SUBMITTAL_RECIPIENTS SR ON SR.SUBMITTAL_ID = SM.SUBMITTAL_ID \r\n                                    WHERE (SM.SUBMITTAL_STATUS = 1 AND SR.LOGIN_NAME = '{0}')";
                        break;
                    case 12://GetSubmittalDetails
                        // Reads the raw SUBMITTAL_DET columns without joining files, documents or
                        // users, unlike index 7.
                        strQuery = "SELECT\tSUBMITTAL_ID, SUBMITTAL_FILE_ID, REMARKS, UPLOADED_BY, UPLOADED_ON, \r\n\t\t\t                                REPLACED_BY, REPLACED_ON, REGISTERED_BY, REGISTERED_ON, FILE_ID ,SUBMITTAL_DOC_TYPE_ID\r\n                                    FROM\tSUBMITTAL_DET \r\n                                    WHERE\tSUBMITTAL_ID = {0}";
                        break;
                    case 13://GetSubmittalDocType
                        // {0} goes inside IN(...), so it must be a non-empty comma-separated list;
                        // an empty slot leaves IN() and the statement fails to parse.
                        strQuery = "SELECT DOC_TYPE FROM SUBMITTAL_DOC_TYPE WHERE DOC_TYPE_ID IN({0})";
                        break;
                    case 14://GetOrderId
                        // Returns one ORDER_ID row per detail row carrying that file id, so the
                        // same order can repeat.
                        strQuery = "SELECT     SM.ORDER_ID \r\n                                    FROM        SUBMITTAL_MST SM INNER JOIN SUBMITTAL_DET SD ON SM.SUBMITTAL_ID = SD.SUBMITTAL_ID\r\n                                    WHERE       SD.SUBMITTAL_FILE_ID = {0}";
                        break;
                    case 15://GetDocType
                        strQuery = "";
                        break;
                    case 16://GetTransmittalTypeFromSubmittal
                        // The INNER JOIN returns nothing when the submittal's type code has no
                        // TRANSMITTAL_TYPE_MSTR row.
                        strQuery = "SELECT TTM.TRANS_TYPE_ID ,SM.SUBMITTAL_TYPE,SM.ORDER_ID FROM  SUBMITTAL_MST SM \r\n                                    INNER JOIN TRANSMITTAL_TYPE_MSTR TTM ON SM.SUBMITTAL_TYPE = TTM.TRANS_CODE\r\n                                    WHERE SM.SUBMITTAL_ID = {0} ";
                        break;
                    case 17://Get NextOperationLogId
                        // Unlike index 4, there is no ISNULL here, so a NULL counter is returned
                        // as NULL.
                        strQuery = "SELECT NEXT_OPERATION_LOG_ID FROM CONFIG_SUBMITTAL";
                        break;
                    case 18://GetEmailDetails
                        // Returns trimmed recipient logins for the submittal only when {1} matches
                        // its creator or last editor, compared case-insensitively. A login is kept
                        // only when all three OUTER APPLY probes find nothing: no USER_MSTR row,
                        // no entry in the creator's address book and no entry in the order's
                        // address book. ISNULL(SUB_MST.ORDER_ID, -1) compares a submittal without
                        // an order against -1 instead of NULL.
                        strQuery = "SELECT SUB_MST.SUBMITTAL_ID,RTRIM(LTRIM(SUB_RES.LOGIN_NAME)) EMAIL_ADDRESS \r\n                                FROM SUBMITTAL_RECIPIENTS SUB_RES\r\n                                INNER JOIN SUBMITTAL_MST AS SUB_MST ON SUB_MST.SUBMITTAL_ID = SUB_RES.SUBMITTAL_ID \r\n                                OUTER APPLY \r\n                                (\r\n\t                                SELECT 1 AS IS_WRENCH_USER FROM USER_MSTR WHERE LOGIN_NAME = SUB_RES.LOGIN_NAME\r\n                                )USER_MSTR\r\n                                OUTER APPLY \r\n                                (\r\n\t                                SELECT 1 AS EXIST FROM EMAIL_ADDRESS_BOOK_MST EABM\r\n\t                                INNER JOIN USER_MSTR UM ON EABM.OBJECT_ID = UM.LOGIN_ID\r\n\t                                WHERE UM.LOGIN_NAME = SUB_MST.CREATED_BY AND RTRIM(LTRIM(SUB_RES.LOGIN_NAME)) = EABM.EMAIL_ADDRESS AND EABM.OBJECT_SUB_TYPE = 39 \r\n                                )USER_ADDRESS_BOOK\r\n                                OUTER APPLY \r\n                                (\r\n\t                                SELECT 1 AS EXIST FROM ORDER_RESOURCES_EXT ORE\r\n\t                                INNER JOIN EMAIL_ADDRESS_BOOK_MST EABM ON EABM.EMAIL_ADDRESS_ID = ORE.EMAIL_ADDRESS_ID\r\n\t                                WHERE EABM.OBJECT_TYPE = 5 AND OBJECT_ID = ISNULL(SUB_MST.ORDER_ID, -1) AND RTRIM(LTRIM(SUB_RES.LOGIN_NAME)) = EABM.EMAIL_ADDRESS \r\n                                )PROJECT_ADDRESS_BOOK\r\n                                WHERE SUB_MST.SUBMITTAL_ID = {0} AND (UPPER(SUB_MST.CREATED_BY) = UPPER('{1}') OR UPPER(SUB_MST.LAST_EDITED_BY) = UPPER('{1}')) AND \r\n                                ISNULL(USER_MSTR.IS_WRENCH_USER, 0) = 0 AND ISNULL(USER_ADDRESS_BOOK.EXIST, 0) = 0 AND ISNULL(PROJECT_ADDRESS_BOOK.EXIST, 0) = 0";
                        break;
                    //Update Queries here
                    case 1001://UpdateSubmittalTrans
                        // The template has no WHERE clause, so the SET list supplied in {0}
                        // applies to every row of COUNTERS_SUBMITTAL.
                        strQuery = "UPDATE COUNTERS_SUBMITTAL SET {0} ";
                        break;
                    case 1002://UpdateSubmittalMaster
                        // {0} is a complete SET list such as column = value pairs, and {1}
                        // restricts the update to one submittal id.
                        strQuery = "UPDATE SUBMITTAL_MST SET {0} WHERE SUBMITTAL_ID = {1}";
                        break;
                    case 1003://UpdateSubmittalDetail
                        // Both keys are required, so only the single file line of that submittal
                        // is changed.
                        strQuery = "UPDATE SUBMITTAL_DET SET {0} WHERE SUBMITTAL_ID = {1} AND SUBMITTAL_FILE_ID = {2}";
                        break;
                    case 1004://UpdateConfig
                        // As with index 1001, there is no WHERE clause, so the SET list hits every
                        // CONFIG_SUBMITTAL row.
                        strQuery = "UPDATE CONFIG_SUBMITTAL SET {0} ";
                        break;
                    case 1005:// Update submittaldetails
                        // Keeps the detail rows but clears their registration and document link.
                        // This applies to every submittal line pointing at that IDOC_ID, not just
                        // one submittal.
                        strQuery = "UPDATE SUBMITTAL_DET SET FILE_ID = NULL , REGISTERED_ON = NULL, REGISTERED_BY = NULL, IDOC_ID = NULL WHERE IDOC_ID = {0}";
                        break;
                    //Delete Queries here
                    case 2001://DeleteSubmittalDetail
                        // Removes one file line, identified by submittal id and file id together.
                        strQuery = "DELETE FROM SUBMITTAL_DET WHERE SUBMITTAL_ID = {0} AND SUBMITTAL_FILE_ID = {1}";
                        break;
                    case 2002:// 'DeleteSubmittalRecipient
                        // LOGIN_NAME is quoted while RECIPIENT_TYPE is numeric. Only the row
                        // matching all three values is removed, so the same login under another
                        // recipient type stays.
                        strQuery = "DELETE FROM SUBMITTAL_RECIPIENTS WHERE SUBMITTAL_ID = {0} AND LOGIN_NAME = '{1}' AND RECIPIENT_TYPE = {2} ";
                        break;
                    case 2003://'Delete
                        // Removes every file line of the submittal, whatever its file id.
                        strQuery = "DELETE FROM SUBMITTAL_DET WHERE SUBMITTAL_ID = {0} ";
                        break;
                    case 2004:
                        // Removes every recipient of the submittal, across all recipient types.
                        strQuery = "DELETE FROM SUBMITTAL_RECIPIENTS WHERE SUBMITTAL_ID = {0}";
                        break;
                    case 2005://'Delete
                        // Removes only the master row. Its detail and recipient rows are cleared
                        // by indexes 2003 and 2004, not by this statement.
                        strQuery = "DELETE FROM SUBMITTAL_MST WHERE SUBMITTAL_ID = {0}";
                        break;
                }
            }
            catch
            {
                throw;
            }
            return strQuery;
        }
    }
}
