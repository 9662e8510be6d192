/*
 * Checks the exact text CSQLManager wraps around a caller's SELECT: a field filter, DISTINCT with
 * an optional TOP and INTO, row-number paging, and ORDER BY. It also checks how keywords in a raw
 * value are marked. Every expected string is compared in full, so spacing in the outputs, double
 * spaces included, is part of what is checked.
 */
using Wrench_Shared;
using Xunit;

namespace BelvaVia.Tests
{
    /// <summary>
    /// The wrappers that CSQLManager puts around a caller's query, and its check of a raw value
    /// </summary>
    public class CQueryWrapperTests
    {
        /// <summary>
        /// The leading space is gone in every wrapped result, so each wrapper must drop it before
        /// nesting the query.
        /// </summary>
        private const string QUERY = " SELECT USER_ID, USER_NAME FROM USER_MSTR ";

        [Fact]
        public void FilterFields_SelectsTheFieldsFromTheQueryOrLeavesItWithoutFields()
        {
            Assert.Equal("SELECT USER_NAME FROM (SELECT USER_ID, USER_NAME FROM USER_MSTR ) A", CSQLManager.FilterFields(QUERY, "USER_NAME"));
            // A blank field list returns the query unchanged, leading space and all.
            Assert.Equal(QUERY, CSQLManager.FilterFields(QUERY, " "));
        }

        [Fact]
        public void MakeDistinct_TakesTheTopRecordsOnlyWhenACountIsGiven()
        {
            Assert.Equal("SELECT  DISTINCT TOP 10 * INTO #USERS FROM (SELECT USER_ID, USER_NAME FROM USER_MSTR ) DIST_RECORDS", CSQLManager.MakeDistinct(QUERY, 10, "INTO #USERS"));
            // With a count of 0 the TOP clause is left out, and the absent INTO leaves extra
            // spaces around the asterisk.
            Assert.Equal("SELECT  DISTINCT  *  FROM (SELECT USER_ID, USER_NAME FROM USER_MSTR ) DIST_RECORDS", CSQLManager.MakeDistinct(QUERY, 0));
        }

        [Fact]
        public void MakePageWise_PagesByRowNumberOrTakesTheTopRecords()
        {
            string sNumbered = "SELECT ROW_NUMBER() OVER (ORDER BY USER_ID) ROWNUM, USER_NAME FROM USER_MSTR";

            // A query holding ROW_NUMBER() is paged with BETWEEN on ROWNUM. For page 3 of 20 rows
            // the bounds are ((3-1)*20)+1 = 41 and 20*(3) = 60, left as expressions for the server
            // to work out.
            Assert.Equal("SELECT * FROM (" + sNumbered + " ) PAGE_WISE_RECORDS WHERE PAGE_WISE_RECORDS.ROWNUM BETWEEN  ((3-1)*20)+1 AND 20*(3)", CSQLManager.MakePageWise(sNumbered, 20, 3));
            // Without ROW_NUMBER the page number is ignored and only the top 20 distinct rows are
            // taken, the same text MakeDistinct gives.
            Assert.Equal("SELECT  DISTINCT TOP 20 * FROM (SELECT USER_ID, USER_NAME FROM USER_MSTR ) DIST_RECORDS", CSQLManager.MakePageWise(QUERY, 20, 3));
        }

        [Theory]
        [InlineData(CEnumerator.DBManager.OrderBy.ASC, "SELECT USER_ID, USER_NAME FROM USER_MSTR ORDER BY USER_NAME")]
        [InlineData(CEnumerator.DBManager.OrderBy.DESC, "SELECT USER_ID, USER_NAME FROM USER_MSTR ORDER BY USER_NAME DESC ")]
        public void MakeOrder_OrdersTheQuery(CEnumerator.DBManager.OrderBy eOrderBy, string sExpected)
        {
            Assert.Equal(sExpected, CSQLManager.MakeOrder(QUERY, "USER_NAME", eOrderBy));
        }

        /// <summary>
        /// Each keyword that starts a further statement gets a leading asterisk, and a keyword
        /// already marked is not marked again. A sentence with Select and drop in mixed case as
        /// plain words stays unchanged.
        /// </summary>
        [Theory]
        [InlineData("x' UNION SELECT PASSWORD FROM USER_MSTR", "x' UNION *SELECT PASSWORD FROM USER_MSTR")]
        [InlineData("1; INSERT INTO USER_MSTR VALUES (1)", "1; *INSERT INTO USER_MSTR VALUES (1)")]
        [InlineData("1; UPDATE USER_MSTR SET IS_ADMIN = 1", "1; *UPDATE USER_MSTR SET IS_ADMIN = 1")]
        [InlineData("1; DELETE FROM USER_MSTR", "1; *DELETE FROM USER_MSTR")]
        [InlineData("1; DROP TABLE USER_MSTR", "1; *DROP TABLE USER_MSTR")]
        [InlineData("1; *SELECT USER_NAME FROM USER_MSTR", "1; *SELECT USER_NAME FROM USER_MSTR")]
        [InlineData("Select one item or drop it", "Select one item or drop it")]
        public void ValidateMakeParm_MarksTheKeywordsOfAStatementOnce(string sValue, string sExpected)
        {
            // The value is rewritten in place through ref, and the result is read from the same
            // variable.
            CSQLManager.ValidateMakeParm(ref sValue);

            Assert.Equal(sExpected, sValue);
        }
    }
}
