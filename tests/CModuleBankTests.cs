/*
 * An xUnit theory checks that CSQLManager.GetSQL builds the right SQL for each module and
 * statement index. It passes in the caller's values, collapses the whitespace in the result, and
 * requires each expected fragment to appear in it. Every case reads the static
 * CConstants.miDBType, which the constructor sets before each case. Test parallelization is turned
 * off for the whole assembly, so no other test can change that field while a case is running.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Wrench_Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelvaVia.Tests
{
    /// <summary>
    /// Each module bank answers its statement through CSQLManager, with the caller's values and the shared constants in it
    /// </summary>
    public class CModuleBankTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each theory row, so this constructor runs
        /// before every case.
        /// </summary>
        public CModuleBankTests()
        {
            // The expected fragments use SQL Server syntax, such as N'admin' literals, PARSENAME
            // and CONVERT(NVARCHAR(10),...), so the shared database type is set to MSSQL before
            // any statement is built.
            CConstants.miDBType = (int)CEnumerator.DBType.MSSQL;
        }

        /// <summary>
        /// Each row holds a module, a statement index within that module, the values in order, and
        /// the fragments that must appear. For example, ACCESS_CONTROL 1005 with "OTP = 5" and "7"
        /// must yield "UPDATE LOGIN_OTP SET OTP = 5 WHERE OTP_ID = 7", so the first value lands in
        /// the SET clause and the second in the key. The same index, such as 1001, is used by
        /// several modules, so an index only has meaning together with its module. Numbers in a
        /// fragment that are not among the values, like USER_TYPE = 3 for MEETINGS 47, come from
        /// the statement itself.
        /// </summary>
        public static TheoryData<CEnumerator.Modules, int, string[], string[]> Statements = new TheoryData<CEnumerator.Modules, int, string[], string[]>
        {
            { CEnumerator.Modules.ACCESS_CONTROL, 1005, new[] { "OTP = 5", "7" }, new[] { "UPDATE LOGIN_OTP SET OTP = 5 WHERE OTP_ID = 7" } },
            { CEnumerator.Modules.TRANSMITTAL, 1, new[] { "42", "7" }, new[] { "TQ.RUN_ID =42 AND TQ.NEXT_ROUTING_ID =7" } },
            { CEnumerator.Modules.PART, 17, new[] { "42", "7", "8" }, new[] { "C.CON_ID = 42 AND C.CON_UOM_ID = 7 AND C.SHAPE_ID = 8" } },
            { CEnumerator.Modules.PRODUCT_STRUCTURE, 2, new[] { "42" }, new[] { "WHERE BOM_ID= 42" } },
            { CEnumerator.Modules.ChangeManagement, 5, new[] { "42" }, new[] { "WR.OBJECT_TYPE='BOM' WHERE BOM_ID=42" } },
            { CEnumerator.Modules.MAIL, 1016, new[] { "42" }, new[] { "WHERE STATUS IN (2,3) AND MAIL_ID = 42" } },
            { CEnumerator.Modules.SECURITY, 1017, new[] { "NEXT_ID = 5" }, new[] { "UPDATE SEC_COUNTERS SET NEXT_ID = 5" } },
            { CEnumerator.Modules.GENEALOGY, 8, new[] { "GENEALOGY", "7" }, new[] { "SELECT * FROM GENEALOGY WHERE GENO_KEY = 7" } },
            { CEnumerator.Modules.NUMBERGENERATOR, 1002, new[] { "NEXT_NO = 5" }, new[] { "UPDATE CONFIG_NGEN SET NEXT_NO = 5" } },
            { CEnumerator.Modules.CUSTOM_PROPERTIES, 1007, new[] { "11", "2", "3", "CUSTOM_OBJECT_CHAR_DTL", "CHAR_VALUE" },
                new[] { "SET CHAR_VALUE= CASE", "CASE 2 WHEN 1 THEN CLM.LOV_VALUE WHEN 2 THEN CLM.LOV_DESCRIPTION WHEN 3", "WHERE COCLV.CHAR_ID = 11" } },
            { CEnumerator.Modules.SUBMITTAL, 1004, new[] { "NEXT_NO = 5" }, new[] { "UPDATE CONFIG_SUBMITTAL SET NEXT_NO = 5" } },
            { CEnumerator.Modules.SEARCH, 110, new[] { "FOLDER_NAME", "", "", "WHERE USER_ID = 3" },
                new[] { "SELECT FOLDER_NAME FROM(", "WHEN 6 THEN 'Publish' WHEN 7 THEN 'UnPublish'", "PERSONAL_FOLDER_OPERATION_LOG WHERE USER_ID = 3" } },
            { CEnumerator.Modules.PACKAGES, 1010, new[] { "42", "7" }, new[] { "SET RESPONSE = 3 WHERE PACKAGE_ID = 42 AND VERSION_NO = 7 AND RESPONSE = 1" } },
            { CEnumerator.Modules.MEETINGS, 47, new[] { "42" }, new[] { "WHERE MEETING_ID = 42 AND USER_TYPE = 3" } },
            { CEnumerator.Modules.CHECKLIST, 29, new[] { "42" }, new[] { "WHERE CAH.CHECKLIST_ID = 42 AND CTH.CHECKLIST_STATUS = 1" } },
            { CEnumerator.Modules.SHORTMESSAGE, 1001, new[] { "STATUS = 1", "42" }, new[] { "UPDATE SMS_LOG SET STATUS = 1 WHERE SMS_ID = 42" } },
            { CEnumerator.Modules.NOTIFICATION, 57, new[] { "42" }, new[] { "WHEN 1 THEN 'Before' WHEN 2 THEN 'After' WHEN 3 THEN 'On'", "WHERE NC.OBJECT_TYPE = 42" } },
            { CEnumerator.Modules.DefectsManagement, 116, new[] { "42" }, new[] { "SELECT NCR_ID FROM NCR_HDR WHERE ORDER_ID = 42" } },
            { CEnumerator.Modules.RISK_MANAGEMENT, 19, new[] { "42" }, new[] { "WHEN 1 THEN 'To' WHEN 2 THEN 'Cc' WHEN 3 THEN 'Bcc'", "WHERE RAD.RISK_ID in (42)" } },
            { CEnumerator.Modules.VendorManagement, 44, new[] { "42", "" }, new[] { "WHERE VPD.STATUS IN (4,5,6) AND VPD.PREQUALIFICATION_ID = 42" } },
            { CEnumerator.Modules.BillOfQuantity, 8, new[] { "42", "" }, new[] { "WHERE BID.BOQ_ITEM_TYPE = 2 AND BID.BOQ_ID = 42" } },
            { CEnumerator.Modules.JOINT_MEASUREMENT_SHEET, 1001, new[] { "STATUS = 1", "42" }, new[] { "UPDATE JMS_HDR SET STATUS = 1 WHERE JMS_ID = 42" } },
            { CEnumerator.Modules.RADAR, 1001, new[] { "STATUS = 1", "42" }, new[] { "UPDATE RADAR_ACTIVITY_PROCESS SET STATUS = 1 WHERE RADAR_PROCESS_ID = 42" } },
            { CEnumerator.Modules.REQUEST_FOR_INFO, 20, new[] { "42", "7" }, new[] { "WHERE RFICR.USER_ID = 42 AND RFIC.RFI_ID = 7 AND RFIC.CONVERSATION_TYPE = 2" } },
            { CEnumerator.Modules.UICUSTOMIZATION, 7, new[] { "42", "UI_DESC", "8", "9", "10", "11", "" }, new[] { "(CUIOL.OBJECT_ID = 10 AND CUIOL.OBJECT_TYPE = 1 OR (CUIOL.OBJECT_ID = 11 AND CUIOL.OBJECT_TYPE = 2))" } },
            { CEnumerator.Modules.PART, 34, new[] { "42" }, new[] { "WHERE PRI.RELATED_PART_ID = 42", "WHERE BD.CHILD_PART_ID = 42", "WO.OBJECT_ID = 42" } },
            { CEnumerator.Modules.GENEALOGY, 1008, new[] { "IS_ACTIVE = 1", "7", "9" }, new[] { "SET IS_ACTIVE = 1 WHERE GENO_KEY = 7 AND GROUP_CODE = 9" } },
            { CEnumerator.Modules.MAIL, 3002, new[] { "5", "admin", "3", "1", "0" }, new[] { "SET ENABLE_INT_MAIL = 1,ENABLE_EXT_MAIL = 0 WHERE", "VALUES(5,N'admin',3,1,0)" } },
            { CEnumerator.Modules.ChangeManagement, 2014, new[] { "42", "7" }, new[] { "DELETE CRRA FROM CR_REQUESTS CRR" } },
            { CEnumerator.Modules.RISK_MANAGEMENT, 1011, new[] { "42", "3", "8" }, new[] { "WHERE RRD.RISK_REGISTER_ID = 42 AND SL_NO >=3 AND SL_NO <= 8" } },
            { CEnumerator.Modules.SEARCH, 58, new[] { "DURATION1", "", "", "" }, new[] { "'.' + RIGHT('0' + CONVERT(NVARCHAR(10),(PARSENAME(TTL.DURATION,1)*100/60)),2)))DURATION1" } },
            { CEnumerator.Modules.Delegation, 6, new[] { "42", "" }, new[] { "WR.OBJECT_TYPE = 'TSK'", "WR.OBJECT_TYPE = 'DOC'", "WR.OBJECT_TYPE = 'DCR'", "WHERE DR.DELEGATION_ID = 42" } },
        };

        /// <summary>
        /// The theory runs once for each row of Statements, and a failing row is reported with its
        /// own arguments.
        /// </summary>
        [Theory]
        [MemberData(nameof(Statements))]
        public void GetSQL_PutsTheValuesAndConstantsIntoTheModulesStatement(CEnumerator.Modules eModule, int iIndex, string[] sValues, string[] sExpected)
        {
            // Every run of spaces, tabs or line breaks becomes one space, so "WHERE\r\n    BOM_ID=
            // 42" is compared as "WHERE BOM_ID= 42". This lets the fragments be written on one
            // line no matter how the statement is laid out.
            string sSQL = Regex.Replace(CSQLManager.GetSQL(eModule, iIndex, new List<string>(sValues)), @"\s+", " ");

            // Each fragment is checked on its own as a substring. Their order in the statement is
            // not tested, so a row can check several separate clauses, as PART 34 does.
            foreach (string sPart in sExpected)
                Assert.Contains(sPart, sSQL);
        }
    }
}
