/*
 * Checks how CSQLManager turns parameter tables into an INSERT, a SELECT COUNT(1) and the SET list
 * of an UPDATE, and how MakeParm fills those tables, either one field per call or from every
 * column of a DataRow. A parameter table starts as null, MakeParm creates it on the first call,
 * and each call adds a row. The constructor sets the static database type to MSSQL, and a test
 * that changes it puts it back in a finally block, since the static outlives each test instance.
 * Errors come as NucleusException, whose message is compared with the text CMsgManager gives for a
 * module and message number.
 */
using System;
using System.Data;
using System.Globalization;
using CalreDor;
using TelveZa;
using Wrench_Shared;
using Xunit;

namespace BelvaVia.Tests
{
    /// <summary>
    /// The INSERT, COUNT and SET statements that CSQLManager builds from parameter tables
    /// </summary>
    public class CStatementBuilderTests
    {
        public CStatementBuilderTests()
        {
            // The statement builders read this static, so the expected strings are MSSQL text.
            CConstants.miDBType = (int)CEnumerator.DBType.MSSQL;
        }

        private static string Message(CEnumerator.Modules eModule, int iMessageNo)
        {
            // Requiring non-empty text stops an error check from passing when a message number has
            // no text and the exception message is empty as well.
            string sMessage = CMsgManager.GetMessage(eModule, iMessageNo, null, 1);
            Assert.NotEmpty(sMessage);
            return sMessage;
        }

        /// <summary>
        /// Builds a filter table with exactly three columns, FieldName, DataType and Value, from
        /// flat triples. MakeSQL takes this form and GetSQL refuses it with message 11. A MakeParm
        /// table, which also has an Operator column, is treated the other way round.
        /// </summary>
        private static DataSet MakeFilter(params object[] oFields)
        {
            DataSet oDsFilter = new DataSet();
            oDsFilter.Tables.Add();
            oDsFilter.Tables[0].Columns.Add("FieldName", typeof(string));
            oDsFilter.Tables[0].Columns.Add("DataType", typeof(int));
            oDsFilter.Tables[0].Columns.Add("Value", typeof(string));
            // The argument count must be a multiple of three, or the index iField + 1 or iField +
            // 2 runs past the end.
            for (int iField = 0; iField < oFields.Length; iField += 3)
                oDsFilter.Tables[0].Rows.Add(oFields[iField], (int)oFields[iField + 1], oFields[iField + 2]);
            return oDsFilter;
        }

        [Fact]
        public void GetSQL_BuildsTheInsertFromTheParameterTable()
        {
            DataSet oDsParam = null;
            CSQLManager.MakeParm(ref oDsParam, "USER_NAME", CEnumerator.DBManager.DataTypes.dbSTRING, " O'Brien ");
            CSQLManager.MakeParm(ref oDsParam, "CREATED_ON", CEnumerator.DBManager.DataTypes.dbDATETIME, "2026-12-10 18:30:00");
            CSQLManager.MakeParm(ref oDsParam, "AGE", CEnumerator.DBManager.DataTypes.dbINT, "42");
            CSQLManager.MakeParm(ref oDsParam, "REMARKS", CEnumerator.DBManager.DataTypes.dbSTRING, "Null");
            CSQLManager.MakeParm(ref oDsParam, "CLOSED_ON", CEnumerator.DBManager.DataTypes.dbDATETIME, "");
            CSQLManager.MakeParm(ref oDsParam, "SCORE", CEnumerator.DBManager.DataTypes.dbDECIMAL, "");

            string sSQL = CSQLManager.GetSQL("USER_MSTR", oDsParam);

            // The string is trimmed, its quote doubled and an N prefix added. The date is
            // rewritten as yyyy/MMM/dd HH:mm:ss. The number goes in unquoted. The text "Null" and
            // the empty date and decimal all become the NULL keyword.
            Assert.Equal("INSERT INTO USER_MSTR (USER_NAME , CREATED_ON , AGE , REMARKS , CLOSED_ON , SCORE) VALUES ( N'O''Brien'  ,'2026/Dec/10 18:30:00'  , 42 ,NULL ,NULL , NULL ); ", sSQL);
        }

        [Fact]
        public void GetSQL_RefusesAnInsertWithoutTableOrFieldNameOrInTheWrongForm()
        {
            DataSet oDsParam = null;
            CSQLManager.MakeParm(ref oDsParam, "", CEnumerator.DBManager.DataTypes.dbINT, "42");

            // The checks come in a fixed order: a blank table name gives 12 even though the field
            // name is also empty, an empty field name then gives 13, and a three-column filter
            // table gives 11.
            Assert.Equal(Message(CEnumerator.Modules.DBMANAGER, 12), Assert.Throws<NucleusException>(() => CSQLManager.GetSQL(" ", oDsParam)).Message);
            Assert.Equal(Message(CEnumerator.Modules.DBMANAGER, 13), Assert.Throws<NucleusException>(() => CSQLManager.GetSQL("USER_MSTR", oDsParam)).Message);
            Assert.Equal(Message(CEnumerator.Modules.DBMANAGER, 11), Assert.Throws<NucleusException>(() => CSQLManager.GetSQL("USER_MSTR", MakeFilter("AGE", 2, "42"))).Message);
        }

        [Fact]
        public void MakeParm_TurnsEachTypedColumnOfTheRowIntoAParameter()
        {
            DataTable oDtData = new DataTable();
            oDtData.Columns.Add("ID", typeof(int));
            oDtData.Columns.Add("NAME", typeof(string));
            oDtData.Columns.Add("RATE", typeof(float));
            oDtData.Columns.Add("COST", typeof(double));
            oDtData.Columns.Add("CREATED_ON", typeof(DateTime));
            oDtData.Columns.Add("IS_ACTIVE", typeof(bool));
            oDtData.Columns.Add("PRICE", typeof(decimal));
            DataRow oDrData = oDtData.Rows.Add(42, " Name ", 1.5f, 2.5d, new DateTime(2026, 12, 10, 18, 30, 0), true, 3.75m);
            DataSet oDsParam = null;

            // Each column of the row becomes one parameter row, with its data type chosen from the
            // column's CLR type and its operator set to Equal.
            CSQLManager.MakeParm(ref oDsParam, oDrData);

            DataRowCollection oRows = oDsParam.Tables[0].Rows;
            CEnumerator.DBManager.DataTypes[] eExpected = { CEnumerator.DBManager.DataTypes.dbINT, CEnumerator.DBManager.DataTypes.dbSTRING, CEnumerator.DBManager.DataTypes.dbFLOAT,
                CEnumerator.DBManager.DataTypes.dbDOUBLE, CEnumerator.DBManager.DataTypes.dbDATETIME, CEnumerator.DBManager.DataTypes.dbBOOL, CEnumerator.DBManager.DataTypes.dbDECIMAL };
            Assert.Equal(eExpected.Length, oRows.Count);
            for (int iRow = 0; iRow < eExpected.Length; iRow++)
            {
                Assert.Equal(oDtData.Columns[iRow].ColumnName, oRows[iRow]["FieldName"]);
                Assert.Equal((int)eExpected[iRow], Convert.ToInt32(oRows[iRow]["DataType"]));
                Assert.Equal((int)CEnumerator.DBManager.DBOperators.Equal, oRows[iRow]["Operator"]);
            }
            // Strings are trimmed, and dates are stored as yyyy/MM/dd HH:mm:ss with a numeric
            // month, unlike the MMM month in the INSERT text.
            Assert.Equal("Name", oRows[1]["Value"]);
            Assert.Equal("2026/12/10 18:30:00", oRows[4]["Value"]);
        }

        [Fact]
        public void MakeParm_RefusesAnEmptyRow()
        {
            DataSet oDsParam = null;

            // A row from a table with no columns has no fields and is refused with UTILITIES
            // message 2. Contains is used, so other text may surround the message.
            NucleusException oEx = Assert.Throws<NucleusException>(() => CSQLManager.MakeParm(ref oDsParam, new DataTable().NewRow()));

            Assert.Contains(Message(CEnumerator.Modules.UTILITIES, 2), oEx.Message);
        }

        [Fact]
        public void MakeSQL_BuildsTheCountFromTheFilterTable()
        {
            DataSet oDsFilter = MakeFilter(
                "USER_NAME", (int)CEnumerator.DBManager.DataTypes.dbSTRING, "admin",
                "CLOSED_ON", (int)CEnumerator.DBManager.DataTypes.dbDATETIME, "null",
                "CREATED_ON", (int)CEnumerator.DBManager.DataTypes.dbDATETIME, "2026/12/10",
                "AGE", (int)CEnumerator.DBManager.DataTypes.dbINT, "42");

            string sSQL = CSQLManager.MakeSQL("USER_MSTR", oDsFilter);

            // MakeSQL writes the *_NCS_SINGLE_QUOTES_* marker in place of apostrophes and adds no
            // N prefix. A DATETIME value of "null" becomes IS NULL, and the date text passes
            // through unchanged.
            Assert.Equal("SELECT COUNT(1) FROM USER_MSTR WHERE USER_NAME = *_NCS_SINGLE_QUOTES_*admin*_NCS_SINGLE_QUOTES_* AND CLOSED_ON IS NULL  AND "
                + "CREATED_ON = *_NCS_SINGLE_QUOTES_*2026/12/10*_NCS_SINGLE_QUOTES_* AND AGE = 42", sSQL);
        }

        [Fact]
        public void MakeSQL_RefusesAnEmptyTableNameOrAFilterNotInItsThreeColumnForm()
        {
            DataSet oDsParam = null;
            CSQLManager.MakeParm(ref oDsParam, "AGE", CEnumerator.DBManager.DataTypes.dbINT, "42");

            Assert.Equal(Message(CEnumerator.Modules.DBMANAGER, 12), Assert.Throws<NucleusException>(() => CSQLManager.MakeSQL("", MakeFilter())).Message);
            // A four-column MakeParm table is refused here with 11, the reverse of GetSQL.
            Assert.Equal(Message(CEnumerator.Modules.DBMANAGER, 11), Assert.Throws<NucleusException>(() => CSQLManager.MakeSQL("USER_MSTR", oDsParam)).Message);
        }

        [Fact]
        public void GetSetStatement_SetsEachFieldAndMovesDatesToTheServersZone()
        {
            // A fixed +05:00 client zone keeps the input side of the conversion independent of the
            // machine running the tests.
            TimeZoneInfo oClientZone = TimeZoneInfo.CreateCustomTimeZone("Client+05", TimeSpan.FromHours(5), "Client+05", "Client+05");
            DataSet oDsInput = null;
            CSQLManager.MakeParm(ref oDsInput, "USER_NAME", CEnumerator.DBManager.DataTypes.dbSTRING, "admin");
            CSQLManager.MakeParm(ref oDsInput, "REMARKS", CEnumerator.DBManager.DataTypes.dbSTRING, " ");
            CSQLManager.MakeParm(ref oDsInput, "DUE_ON", CEnumerator.DBManager.DataTypes.dbDATETIME, "2026-12-10 18:30:00");
            // DateTime.MinValue, int.MinValue and decimal.MinValue count as no value and, like the
            // blank REMARKS, are written as NULL.
            CSQLManager.MakeParm(ref oDsInput, "CLOSED_ON", CEnumerator.DBManager.DataTypes.dbDATETIME, DateTime.MinValue.ToString(CultureInfo.CurrentCulture));
            CSQLManager.MakeParm(ref oDsInput, "AGE", CEnumerator.DBManager.DataTypes.dbINT, "42");
            CSQLManager.MakeParm(ref oDsInput, "LEVEL", CEnumerator.DBManager.DataTypes.dbINT, int.MinValue.ToString());
            CSQLManager.MakeParm(ref oDsInput, "PRICE", CEnumerator.DBManager.DataTypes.dbDECIMAL, decimal.MinValue.ToString());

            string sStatement = CSQLManager.GetSetStatement(oClientZone, oDsInput);

            // The expected date is worked out the same way: 18:30 at +05:00 is 13:30 UTC, then
            // converted to the local zone of the machine. On a machine set to UTC it reads
            // 2026/Dec/10 13:30:00.
            string sDueOn = new DateTimeOffset(2026, 12, 10, 18, 30, 0, TimeSpan.FromHours(5)).ToLocalTime().DateTime.ToString("yyyy/MMM/dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
            Assert.Equal("USER_NAME=N*_NCS_SINGLE_QUOTES_*admin*_NCS_SINGLE_QUOTES_*, REMARKS=NULL, DUE_ON=*_NCS_SINGLE_QUOTES_*" + sDueOn + "*_NCS_SINGLE_QUOTES_*, "
                + "CLOSED_ON=NULL, AGE=42, LEVEL=NULL, PRICE=NULL", sStatement);
        }

        [Fact]
        public void GetSetStatement_RefusesNoInputOrNoDatabaseType()
        {
            DataSet oDsInput = null;
            CSQLManager.MakeParm(ref oDsInput, "AGE", CEnumerator.DBManager.DataTypes.dbINT, "42");
            try
            {
                // An empty DataSet, with no tables, is refused with UTILITIES message 2 while the
                // database type is still valid.
                NucleusException oNoInput = Assert.Throws<NucleusException>(() => CSQLManager.GetSetStatement(TimeZoneInfo.Local, new DataSet()));
                Assert.Contains(Message(CEnumerator.Modules.UTILITIES, 2), oNoInput.Message);

                // With the database type unset (-1) the input is refused with message 240. The
                // finally block restores MSSQL so later tests in the same run still see it.
                CConstants.miDBType = -1;
                NucleusException oNoDBType = Assert.Throws<NucleusException>(() => CSQLManager.GetSetStatement(TimeZoneInfo.Local, oDsInput));
                Assert.Contains(Message(CEnumerator.Modules.UTILITIES, 240), oNoDBType.Message);
            }
            finally
            {
                CConstants.miDBType = (int)CEnumerator.DBType.MSSQL;
            }
        }
    }
}
