/*
 * Checks three small helpers. CalculatorExpression.Evaluate handles the × and ÷ signs, ASCII
 * operators, brackets, unary minus and a comma decimal. AggregateItem.TotalPrice sums only the
 * ticked rows. The error log gathers the exceptions Logger writes into one log file under a
 * temporary ErrorLog.Folder.
 */
using System;
using System.IO;
using System.Linq;
using caDiy3D;
using caDIY3D_ErrorLog;
using Xunit;

namespace caDiy3D.Tests
{
    public class SmallWindowsTests
    {
        [Fact]
        public void CalculatorEvaluatesWithPrecedenceBracketsAndSigns()
        {
            Assert.Equal(14m, CalculatorExpression.Evaluate("2 + 3×4"));
            Assert.Equal(1.25m, CalculatorExpression.Evaluate("(2+3)÷4"));
            Assert.Equal(-3m, CalculatorExpression.Evaluate("1.5*-2"));
            // 1/3 comes back rounded to ten decimal places.
            Assert.Equal("0.3333333333", CalculatorExpression.Evaluate("1/3")?.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // "1,50" is read as 1.50, and the product prints as 3 with no trailing zeros.
            Assert.Equal("3", CalculatorExpression.Evaluate("1,50*2")?.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void AggregateTotalCountsOnlyTheTickedRows()
        {
            AggregateItem[] items =
            {
                new AggregateItem { Aggregated = true, Price = 1230 },
                new AggregateItem { Aggregated = false, Price = 500 },
                new AggregateItem { Aggregated = true, Price = 90 },
            };
            // 1230 + 90 = 1320; the unticked 500 is left out.
            Assert.Equal(1320, AggregateItem.TotalPrice(items));
        }

        [Fact]
        public void ErrorLogKeepsEveryExceptionTheProgramLogsForTheViewer()
        {
            ErrorLog.Folder = Path.Combine(Path.GetTempPath(), "caDiy3D.Tests." + Guid.NewGuid().ToString("N"));
            try
            {
                Logger.GetInstance().WriteException(new InvalidOperationException("first"));
                Logger.GetInstance().WriteException(new ArgumentException("second"));
                // Single() requires both writes to land in one .log file. ErrorLog.Read takes that
                // file's name without its extension.
                string log = ErrorLog.Read(Path.GetFileNameWithoutExtension(Directory.GetFiles(ErrorLog.Folder, "*.log").Single()));
                Assert.Contains("InvalidOperationException: first", log);
                Assert.Contains("ArgumentException: second", log);
            }
            finally
            {
                Directory.Delete(ErrorLog.Folder, true);
            }
        }
    }
}
