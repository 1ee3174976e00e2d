/*
 * Pins down how DBHelper renders values as SQL literals and how MonitorPeriod and MonitorType
 * convert and display periods, schedules and type names. The database test runs a rendered date
 * through Oracle's dual table to prove the literal parses back to the same instant.
 */
using System;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>How values are written into SQL, and the period/schedule conversions the task forms share.</summary>
    public class SqlValueRules
    {
        [Fact]
        public void EachValueTypeIsWrittenIntoSql()
        {
            Assert.Equal("null", DBHelper.GetStringOfInt(null));
            Assert.Equal("null", DBHelper.GetStringOfInt(DBNull.Value));
            Assert.Equal("42", DBHelper.GetStringOfInt("42"));
            // Text that is not an integer is not passed through; it throws FormatException.
            Assert.Throws<FormatException>(() => DBHelper.GetStringOfInt("x"));
            Assert.Equal("null", DBHelper.GetStringOfNumber(DBNull.Value));
            Assert.Equal("2.5", DBHelper.GetStringOfNumber(2.5m));
            Assert.Equal("1", DBHelper.GetStringOfBool(true));
            Assert.Equal("0", DBHelper.GetStringOfBool(false));
            Assert.Equal("null", DBHelper.GetStringOfString(null));
            // A string is wrapped in single quotes and each embedded quote is doubled, so O'Brien
            // becomes 'O''Brien'.
            Assert.Equal("'O''Brien'", DBHelper.GetStringOfString("O'Brien"));
            Assert.Equal("null", DBHelper.GetStringOfDateTime(DBNull.Value));
        }

        [Fact]
        public void DateTimeForOracleRoundTripsThroughTheDatabase()
        {
            DateTime when = new DateTime(2010, 5, 3, 14, 5, 6);
            string sql = DBHelper.GetStringOfDateTime(when);
            // The literal is a to_date call with a 24-hour mask, and every field is zero-padded
            // (month 05, minute 05, second 06).
            Assert.Equal("to_date('2010-05-03 14:05:06', 'YYYY-MM-DD hh24:mi:ss')", sql);
            Assert.Equal(when, (DateTime)Db.Query("select " + sql + " from dual").Rows[0][0]);
            // The code also hands to_date the culture's own text, as in the discovery results.
            Assert.Equal(when, (DateTime)Db.Query("select to_date('" + when + "','yyyy-MM-dd hh24:mi:ss') from dual").Rows[0][0]);
        }

        [Fact]
        public void CollectExpressionsConvertToPeriodAndUnitAndBack()
        {
            int value, unit;
            // Each of units 0, 1 and 2 must survive the round trip from period and unit to a
            // schedule expression and back.
            foreach (int u in new[] { 0, 1, 2 })
            {
                string express = MonitorPeriod.PeriodValueAndUnitToCollectExpress(7, u);
                MonitorPeriod.CollectExpressToPeriodValueAndUnit(express, out value, out unit);
                Assert.Equal(7, value);
                Assert.Equal(u, unit);
            }
            // Unit 2 yields a day-of-month step that starts at day 1. An unknown unit such as 9
            // gets the every-N-minutes form.
            Assert.Equal("0 0 0 1/7 * ?", MonitorPeriod.PeriodValueAndUnitToCollectExpress(7, 2));
            Assert.Equal("0 0/7 * * * ?", MonitorPeriod.PeriodValueAndUnitToCollectExpress(7, 9));
            // Display falls back in the same way: unit 9 shows minute text, and the unknown
            // monitor type 99 shows as SNMP.
            Assert.Equal("7小时", MonitorPeriod.Display(7, 1));
            Assert.Equal("7分钟", MonitorPeriod.Display(7, 9));
            Assert.Equal("JMX", MonitorType.Display(MonitorType.JMX));
            Assert.Equal("SNMP", MonitorType.Display(99));
        }
    }
}
