/*
 * Checks GetSQL for a stored statement chosen by module and index. With values, it fills the
 * placeholders, doubles quotes, adds N before quoted values and turns quote markers into
 * apostrophes. Without values, it returns the template with the quotes around its placeholders
 * removed. Both forms refuse to build a statement while the database type is unset.
 */
using System.Collections.Generic;
using CalreDor;
using TelveZa;
using Wrench_Shared;
using Xunit;

namespace BelvaVia.Tests
{
    /// <summary>
    /// GetSQL(module, index[, values]): how the caller's values are put into a statement, and the database type check
    /// </summary>
    public class CStatementTextTests
    {
        /// <summary>
        /// Index of a MEETINGS statement whose template has placeholders {0}, {1} and {2}, with {2}
        /// quoted.
        /// </summary>
        private const int SQL_UPDATE_USERS_INFO_BASED_ON_SATATUS = 1006;

        public CStatementTextTests()
        {
            CConstants.miDBType = (int)CEnumerator.DBType.MSSQL;
        }

        [Fact]
        public void GetSQL_WithValues_DoublesQuotesMarksQuotedPlaceholdersAsUnicodeAndRestoresQuoteMarkers()
        {
            // The first value already holds quote markers, which come out as real apostrophes. The
            // second is trimmed to 7. The third has an apostrophe that gets doubled, plus an N
            // prefix because its placeholder is quoted.
            List<string> sValues = new List<string> { "STATUS = N*_NCS_SINGLE_QUOTES_*x*_NCS_SINGLE_QUOTES_*", " 7 ", "O'Brien" };

            string sSQL = CSQLManager.GetSQL(CEnumerator.Modules.MEETINGS, SQL_UPDATE_USERS_INFO_BASED_ON_SATATUS, sValues);

            Assert.Equal("UPDATE MEETING_MINUTES_ACTIONEE SET STATUS = N'x' WHERE MINUTES_ID = 7 AND ACTIONEE = N'O''Brien'  AND  STATUS <> 2", sSQL);
        }

        [Fact]
        public void GetSQL_WithoutValues_DropsTheQuotesAroundPlaceholders()
        {
            string sSQL = CSQLManager.GetSQL(CEnumerator.Modules.MEETINGS, SQL_UPDATE_USERS_INFO_BASED_ON_SATATUS);

            Assert.Equal("UPDATE MEETING_MINUTES_ACTIONEE SET {0} WHERE MINUTES_ID = {1} AND ACTIONEE = {2}  AND  STATUS <> 2", sSQL);
        }

        [Fact]
        public void GetSQL_RefusesWhileTheDatabaseTypeIsNotSet()
        {
            string sExpected = CMsgManager.GetMessage(CEnumerator.Modules.UTILITIES, 239, null, 1);
            try
            {
                // Both overloads give message 239 here, while GetSetStatement gives 240 for the
                // same unset type.
                CConstants.miDBType = -1;

                NucleusException oWithValues = Assert.Throws<NucleusException>(() => CSQLManager.GetSQL(CEnumerator.Modules.TRANSMITTAL, 1, new List<string> { "42", "7" }));
                NucleusException oWithout = Assert.Throws<NucleusException>(() => CSQLManager.GetSQL(CEnumerator.Modules.TRANSMITTAL, 1));

                Assert.NotEmpty(sExpected);
                Assert.Equal(sExpected, oWithValues.Message);
                Assert.Equal(sExpected, oWithout.Message);
            }
            finally
            {
                CConstants.miDBType = (int)CEnumerator.DBType.MSSQL;
            }
        }
    }
}
