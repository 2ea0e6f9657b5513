using System.Data;
using System.IO;
using MimeRia;
using Xunit;

namespace MimeRia.Tests
{
    public class DatabaseManagerTests
    {
        // What the CSV imports of issues, responses and the four definition lists read.
        [Fact]
        public void CsvHeaderBecomesColumnsAndEachLineARow()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "EscalationLevel,EscalationDescription\nHigh,Now\nLow,Later\n");
            try
            {
                DataTable table = DatabaseManager.ConvertCSVtoDataTable(path);

                Assert.Equal(new[] { "EscalationLevel", "EscalationDescription" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName });
                Assert.Equal(2, table.Columns.Count);
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal(new object[] { "High", "Now" }, table.Rows[0].ItemArray);
                Assert.Equal(new object[] { "Low", "Later" }, table.Rows[1].ItemArray);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
