/*
 * Builds SQL text templates for sending SMS messages, picked by an integer index. Indexes 1 to 4
 * read provider settings, provider headers and a user's mobile number, while 1001 and 1002 update
 * a message's log and recipient rows. The {0} and {1} placeholders are left in the text for the
 * caller to fill, and an index with no case returns an empty string.
 */
using System;
using Wrench_MessageBank;
using Wrench_Shared;

namespace BelvaVia
{
    internal static class CShortMessage
    {
        /// <summary>
        /// Returns the template for iIndex, or string.Empty when no case matches; for example,
        /// index 5 yields "".
        /// </summary>
        public static string GetSQL(int iIndex)
        {
            string sSQL = string.Empty;

            try
            {
                switch (iIndex)
                {
                    case 1:
                        // {0} is the SMS id. The second OUTER APPLY sets COUNTRY_CODE_EXIST to 1
                        // when any recipient's number (user country code plus mobile number, else
                        // the external recipient) starts with one of the provider's prefixes. A
                        // NULL flag still passes the WHERE, so the ORDER BY ranks prefix matches
                        // first and default providers next. For example, a recipient "+4470..."
                        // matching provider A's prefix "+44" puts A ahead of a default provider B.
                        // HEADERS_EXIST is 1 when the provider has any header row, and CALL_METHOD
                        // maps 1 to POST, 2 to PUT and anything else to QUERY/PUT.
                        sSQL = "SELECT TOP 1 SP.SMS_PROVIDER_ID, PROVIDER_URL, CASE WHEN CALL_METHOD = 1 THEN 'POST' WHEN CALL_METHOD = 2 THEN 'PUT' ELSE 'QUERY/PUT' END CALL_METHOD, CALL_TEXT, ISNULL(SPHD.HEADERS_EXIST, 0) HEADERS_EXIST" + Environment.NewLine +
                                "FROM SMS_PROVIDERS SP" + Environment.NewLine +
                                "LEFT JOIN SMS_PROVIDER_COUNTRY_CODES SPCC ON SP.SMS_PROVIDER_ID = SPCC.SMS_PROVIDER_ID" + Environment.NewLine +
                                "OUTER APPLY" + Environment.NewLine +
                                "( " + Environment.NewLine +
                                "	SELECT TOP 1 1 AS HEADERS_EXIST " + Environment.NewLine +
                                "	FROM SMS_PROVIDER_HEADER_DTLS SPHD " + Environment.NewLine +
                                "	WHERE SP.SMS_PROVIDER_ID = SPHD.SMS_PROVIDER_ID" + Environment.NewLine +
                                ") SPHD" + Environment.NewLine +
                                "OUTER APPLY" + Environment.NewLine +
                                "(" + Environment.NewLine +
                                "	SELECT TOP 1 1 COUNTRY_CODE_EXIST" + Environment.NewLine +
                                "	FROM SMS_LOG SL" + Environment.NewLine +
                                "	INNER JOIN SMS_RECIPIENTS SR ON SL.SMS_ID = SR.SMS_ID" + Environment.NewLine +
                                "	LEFT JOIN USER_MSTR UM ON SR.RECIPIENT_INT = UM.USER_ID" + Environment.NewLine +
                                "	WHERE SL.SMS_ID = {0} AND ISNULL((UM.COUNTRY_CODE + UM.MOBILE_NO), SR.RECIPIENT_EXT) LIKE SPCC.PREFIX + '%'" + Environment.NewLine +
                                ") SMS_RECIPIENTS" + Environment.NewLine +
                                "WHERE ISNULL(IS_ENABLED, 0) = 1 AND CASE WHEN SMS_RECIPIENTS.COUNTRY_CODE_EXIST IS NOT NULL THEN ISNULL(SMS_RECIPIENTS.COUNTRY_CODE_EXIST, 0) ELSE 1 END = 1" + Environment.NewLine +
                                "ORDER BY ISNULL(SMS_RECIPIENTS.COUNTRY_CODE_EXIST, 0) DESC, ISNULL(IS_DEFAULT, 0) DESC";
                        break;

                    case 2:
                        // {0} is a provider id; these are the header rows whose existence
                        // HEADERS_EXIST flags.
                        sSQL = "SELECT HEADER_NAME, HEADER_VALUE FROM SMS_PROVIDER_HEADER_DTLS WHERE SMS_PROVIDER_ID = {0}";
                        break;

                    case 3:
                        // Returns the same columns as case 1 for the provider whose id is {0},
                        // with no prefix matching.
                        sSQL = "SELECT  SP.SMS_PROVIDER_ID, PROVIDER_URL, CASE WHEN CALL_METHOD = 1 THEN 'POST' WHEN CALL_METHOD = 2 THEN 'PUT' ELSE 'QUERY/PUT' END CALL_METHOD, CALL_TEXT, ISNULL(SPHD.HEADERS_EXIST, 0) HEADERS_EXIST " + Environment.NewLine +
                                "FROM SMS_PROVIDERS SP" + Environment.NewLine +
                                "OUTER APPLY" + Environment.NewLine +
                                "( " + Environment.NewLine +
                                "	SELECT TOP 1 1 AS HEADERS_EXIST " + Environment.NewLine +
                                "	FROM SMS_PROVIDER_HEADER_DTLS SPHD " + Environment.NewLine +
                                "	WHERE SP.SMS_PROVIDER_ID = SPHD.SMS_PROVIDER_ID" + Environment.NewLine +
                                ") SPHD" + Environment.NewLine +
                                "WHERE SMS_PROVIDER_ID = {0}";
                        break;

                    case 4:
                        // If either COUNTRY_CODE or MOBILE_NO is NULL, the concatenation is NULL
                        // and an empty string is returned; an unknown user returns no row.
                        sSQL = "SELECT ISNULL(COUNTRY_CODE + MOBILE_NO, '') MOBILE_NO FROM USER_MSTR WHERE USER_ID = {0}";
                        break;

                    case 1001:
                        // {0} is the SET clause text and {1} the SMS id.
                        sSQL = "UPDATE SMS_LOG SET {0} WHERE SMS_ID = {1}";
                        break;

                    case 1002:
                        // Every recipient row of message {1} receives the same SET clause.
                        sSQL = "UPDATE SMS_RECIPIENTS SET {0} WHERE SMS_ID = {1}";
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
