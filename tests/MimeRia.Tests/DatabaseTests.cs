/*
 * Builds a new SQLite file for every test and creates its tables from Database's own statements.
 * It fills them with three issues, three responses, three priorities and two products, then checks
 * what Database's counting and ranking methods return. The constructor points the static
 * ConnectionStringFinal at the new file, and the Execute helper connects through that same string.
 * Tests that need other data change the seeded rows before calling Database. Dispose releases
 * pooled connections and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using MimeRia;
using Xunit;

namespace MimeRia.Tests
{
    // The data behind the main window's statistics tab, pie charts and response views, read from
    // a fresh database file with no password. Tests of one class run one at a time, which the
    // shared static connection string needs.
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// Used as the resolution date of an issue not yet resolved. With it, I3 counts as the
        /// single pending issue.
        /// </summary>
        private const string Pending = "1753-12-01 12:00:00";
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own file name and an
        /// empty database.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        private readonly Database database = new Database();

        public DatabaseTests()
        {
            Database.ConnectionStringFinal = "Data Source=" + path + ";Version=3;";
            // Taking these statements from Database keeps the schema the same as the one its
            // queries read.
            foreach (string create in new[] { Database.CreateTable, Database.CreateResponses, Database.CreatePriority, Database.CreateProduct })
            {
                Execute(create);
            }
            // Three days and one day to resolve; the third is still pending.
            AddIssue("I1", "Ann", "Acme", "Printer", "High", "Bob", Days(-10), Days(-7));
            AddIssue("I2", "Ann", "Acme", "Printer", "High", "Bob", Days(-9), Days(-8));
            // I3 is left out of the average. I1 took 3 days and I2 took 1, so (3 + 1) / 2 = 2.0.
            AddIssue("I3", "Cy", "Beta", "Laptop", "Low", "Dee", Days(-5), Pending);
            AddResponse(1, "I1", "Reset toner", "Bob");
            AddResponse(2, "I1", "Replaced drum", "Bob");
            AddResponse(3, "I2", "Rebooted", "Dee");
            // Medium is given no issue, so its count is zero. The order inserted here is the order
            // GetAllPriorities is expected to return.
            Execute("INSERT INTO IssuePriority VALUES (@a, @b), (@c, @d), (@e, @f)", "High", "Now", "Low", "Later", "Medium", "Soon");
            Execute("INSERT INTO IssueProduct VALUES (@a, '', '', '', ''), (@b, '', '', '', '')", "Printer", "Laptop");
        }

        public void Dispose()
        {
            // Pooled SQLite connections can keep the file open, which would make the delete fail.
            SQLiteConnection.ClearAllPools();
            File.Delete(path);
        }

        [Fact]
        public void StatisticsCountPendingAndResolvedIssues()
        {
            Assert.Equal(3, database.GetTotalIssues());
            Assert.Equal(1, database.GetPendingIssues());
            Assert.Equal(2, database.GetResolvedIssues());
            Assert.Equal(2.0, database.GetAverageResolutionDays());
            Assert.Equal(3, database.GetTotalResponses());
        }

        [Fact]
        public void RankingsNameTheMostAndTheLeastFrequent()
        {
            // Each ranking compares two against one. Ann, Acme, Bob, Printer and High appear in
            // two issues; Cy, Beta, Dee, Laptop and Low appear in one. I1 has two responses
            // against one for I2. Medium, with no issue, is not the one named least frequent.
            Assert.Equal("Ann", database.GetMostFrequentRequester());
            Assert.Equal("Cy", database.GetLeastFrequentRequester());
            Assert.Equal("High", database.GetMostFrequentPriority());
            Assert.Equal("Low", database.GetLeastFrequentPriority());
            Assert.Equal("Acme", database.GetMostAssistanceRequestFrom());
            Assert.Equal("Beta", database.GetLeastAssistanceRequestFrom());
            Assert.Equal("Bob", database.GetMostActivePersonnel());
            Assert.Equal("Dee", database.GetLeastActivePersonnel());
            Assert.Equal("Printer", database.GetMostProblematicProduct());
            Assert.Equal("Laptop", database.GetLeastProblematicProduct());
            Assert.Equal("I1", database.GetMostFrequentIssueinResponse());
            Assert.Equal("I2", database.GetLeastFrequentIssueinResponse());
        }

        [Fact]
        public void StatisticsShowDotsAndNoAverageOnAFreshDatabase()
        {
            // Both issue tables end up empty, while the priority and product lists keep their
            // rows.
            Execute("DELETE FROM IssueResponses");
            Execute("DELETE FROM IssueTable");

            Assert.Equal(0.0, database.GetAverageResolutionDays());
            Assert.All(new Func<string>[]
            {
                database.GetMostFrequentIssueinResponse, database.GetLeastFrequentIssueinResponse, database.GetMostRecentIssue,
                database.GetMostFrequentRequester, database.GetLeastFrequentRequester, database.GetMostFrequentPriority,
                database.GetLeastFrequentPriority, database.GetMostAssistanceRequestFrom, database.GetLeastAssistanceRequestFrom,
                database.GetMostActivePersonnel, database.GetLeastActivePersonnel, database.GetMostProblematicProduct,
                database.GetLeastProblematicProduct,
            }, ranking => Assert.Equal("...", ranking()));
        }

        [Fact]
        public void PieChartsCountIssuesOfEachPriorityAndProduct()
        {
            List<string> priorities = database.GetAllPriorities();
            Assert.Equal(new[] { "High", "Low", "Medium" }, priorities);
            Assert.Equal(new[] { 2, 1, 0 }, priorities.ConvertAll(database.GetEscalationCount));

            List<string> products = database.GetAllProducts();
            Assert.Equal(new[] { "Printer", "Laptop" }, products);
            Assert.Equal(new[] { 2, 1 }, products.ConvertAll(database.GetClassificationCount));
        }

        [Fact]
        public void ResponsesAreSummedUpAndCountedPerIssue()
        {
            List<string> summary = database.GetResponsesSummary("I1");
            Assert.Equal(2, summary.Count);
            // Only the start is compared. What follows the opening parenthesis is not checked.
            Assert.StartsWith("Reset toner - Managed by: Bob (", summary[0]);
            Assert.StartsWith("Replaced drum - Managed by: Bob (", summary[1]);

            Assert.Equal(2, database.GetResponsesbyIssues("I1"));
            Assert.Equal(0, database.GetResponsesbyIssues("I3"));
        }

        [Fact]
        public void MostRecentIssuePassesOverOneDatedInTheFuture()
        {
            // I4 is dated five days ahead. Naming I3, logged five days back, shows that issues
            // dated after now are passed over.
            AddIssue("I4", "Ann", "Acme", "Printer", "High", "Bob", Days(5), Pending);

            Assert.Equal("I3", database.GetMostRecentIssue());
        }

        [Fact]
        public void ColumnChartIssuesTakeInAnIssueLoggedToday()
        {
            AddIssue("I4", "Ann", "Acme", "Printer", "High", "Bob", Days(0), Pending);

            System.Data.DataRowCollection rows = database.GetDateIssues().Tables[0].Rows;
            Assert.Equal(4, rows.Count);
            // I4, logged now, is expected first, so the rows come newest first. The four rows
            // include the pending issues.
            Assert.Equal("I4", rows[0][0]);
        }

        /// <summary>
        /// Formats now plus the offset in days, in local time; for example, -10 gives ten days ago.
        /// The fixed-width, year-first form sorts as text in time order.
        /// </summary>
        private static string Days(int offset)
        {
            return DateTime.Now.AddDays(offset).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void AddIssue(params string[] values)
        {
            Execute("INSERT INTO IssueTable VALUES (@a, @b, @c, @d, 'description', @e, @f, @g, @h)", values);
        }

        private void AddResponse(int number, string issue, string action, string managedBy)
        {
            Execute("INSERT INTO IssueResponses VALUES (@a, @b, @c, @d, @e)", number, issue, action, managedBy, Days(-1));
        }

        // Binds the values, in order, to the parameters @a, @b, @c and on.
        private void Execute(string sql, params object[] values)
        {
            using (SQLiteConnection connection = new SQLiteConnection(Database.ConnectionStringFinal))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // i = 0 binds @a and i = 2 binds @c, matching the letters written in the SQL.
                    command.Parameters.AddWithValue("@" + (char)('a' + i), values[i]);
                }
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
