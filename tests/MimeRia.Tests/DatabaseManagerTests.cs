/*
 * Checks DatabaseManager's CSV handling on temporary files. One test has ConvertCSVtoDataTable
 * turn a small file into a DataTable. The other has OnExportGridToCSV write a table that
 * ConvertCSVtoDataTable then reads back unchanged.
 */
using System.ComponentModel;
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
            // Lines end in a bare newline, and the text ends with one. Two rows are expected, so
            // the last newline must not add an empty row.
            File.WriteAllText(path, "EscalationLevel,EscalationDescription\nHigh,Now\nLow,Later\n");
            try
            {
                DataTable table = DatabaseManager.ConvertCSVtoDataTable(path);

                Assert.Equal(new[] { "EscalationLevel", "EscalationDescription" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName });
                Assert.Equal(2, table.Columns.Count);
                Assert.Equal(2, table.Rows.Count);
                // Cells come back as strings, in header order.
                Assert.Equal(new object[] { "High", "Now" }, table.Rows[0].ItemArray);
                Assert.Equal(new object[] { "Low", "Later" }, table.Rows[1].ItemArray);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // What the CSV exports write, read back by the imports.
        [Fact]
        public void ExportedCsvReadsBackWithCommasQuotesAndLineBreaksInAValue()
        {
            string path = Path.GetTempFileName();
            DataTable table = new DataTable();
            table.Columns.Add("IssueNo");
            table.Columns.Add("IssueDescription");
            table.Columns.Add("Priority");
            // This value holds a comma, double quotes and a line break, each of which would split
            // or end a field if the export wrote it unquoted.
            table.Rows.Add("I1", "Paper jam, tray 2 \"A\"\nthen error", "High");
            try
            {
                try
                {
                    new DatabaseManager().OnExportGridToCSV(table, path);
                }
                catch (Win32Exception)
                {
                    // Opening the written file in the system's CSV program can't be done here.
                }

                DataTable read = DatabaseManager.ConvertCSVtoDataTable(path);

                Assert.Equal(3, read.Columns.Count);
                Assert.Single(read.Rows);
                // The row must match cell by cell, so the reading side has to undo whatever
                // quoting the export added.
                Assert.Equal(table.Rows[0].ItemArray, read.Rows[0].ItemArray);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
