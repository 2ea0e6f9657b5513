/*
 * Moves rows between a local SQLite database and CSV files for a WPF desktop screen. Six export
 * methods each read one whole table into a DataTable and pass it to OnExportGridToCSV, which
 * writes it to a file the user picks. Six import methods read a picked CSV with
 * ConvertCSVtoDataTable and bind it to a DataGrid. They then walk the grid rows and update or
 * insert each row by its key column. Every database step opens a new connection from
 * ConnectionStringFinal, so no connection is shared between calls. The two issue-style imports
 * write their progress to a ListBox and a ProgressBar, which ExportDataUpdateLog can save to a
 * text file, while ExecuteSQL and SQLMemory run or copy the text typed in a RichTextBox.
 */
using AsrayaSecurity;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace MimeRia
{
    /// <summary>
    /// Holds no instance fields; every piece of state is one of the static fields below, so
    /// separate instances behave the same and a caller can create a new one for each action.
    /// </summary>
    public class DatabaseManager
    {
        /// <summary>
        /// The three directory paths nest, each adding one level to the one before, under the
        /// machine-wide application data folder; they are joined with forward slashes, which
        /// Windows path APIs accept.
        /// </summary>
        private static readonly string DatabaseDirectory1 = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Example Maker";
        private static readonly string DatabaseDirectory2 = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Example Maker/Asraya";
        private static readonly string DatabaseDirectory3 = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Example Maker/Asraya/database";

        /// <summary>
        /// A sibling of the database folder, built the same way as the three paths above.
        /// </summary>
        private static readonly string DatabaseDirectory4 = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Example Maker/Asraya/Files";

        /// <summary>
        /// Every connection opened in this class takes its string from here, so the Database class
        /// decides which database file is read and written.
        /// </summary>
        public static string ConnectionStringFinal { get { return Database.ConnectionStringFinal; } }
        /// <summary>
        /// A System.Data.SQLite connection string for a .db file inside DatabaseDirectory3;
        /// Version=3 selects the SQLite 3 file format.
        /// </summary>
        public static string ConnectionString = "Data Source=" + DatabaseDirectory3 + "/Asraya.db;Version=3;";
        public static String IssueNo;
        /// <summary>
        /// Table names are pasted straight into SQL text rather than bound as parameters, so they
        /// must stay plain identifiers without spaces or quotes.
        /// </summary>
        static string TableName = "IssueTable";
        /// <summary>
        /// Public and mutable, so other classes can read or replace this statement text; it lists
        /// seven columns for the issue table.
        /// </summary>
        public static String CreateTable = "CREATE TABLE " + TableName + " (IssueNo TEXT, RequesterName TEXT, RequesterOrganization TEXT, Product TEXT, IssueDescription TEXT, IssueDate DATETIME, AddressedDate DATETIME)";
        static String Tester = "SELECT * FROM " + TableName + ";";

        /// <summary>
        /// Each of these names is used both by its export method (SELECT *) and by its import
        /// method (lookup, insert, update), so renaming one changes both directions.
        /// </summary>
        static String TableResponse = "IssueResponses";

        static String TablePersonnel = "IssuePersonnel";

        static String TablePriority = "IssuePriority";

        static String TableRequester = "IssueRequester";

        static String TableProduct = "IssueProduct";
        /// <summary>
        /// Points at the same file that ConnectionString uses.
        /// </summary>
        public static string DataPath = DatabaseDirectory3 + "/Asraya.db";

        //add the same named value to each of the given commands
        private static void AddParameter(string name, object value, params SQLiteCommand[] commands)
        {
            // Each command gets its own parameter object with the same name and value; a command
            // is passed here only if its SQL uses that name, which is why the lookup command
            // receives just the key.
            foreach (SQLiteCommand cmd in commands)
            {
                cmd.Parameters.AddWithValue(name, value);
            }
        }

        //export functions - table issue

        public void ExportData()
        {

            // Reads every column of every row, so the CSV columns follow the table's own column
            // order.
            String sqlNameFetcher = "SELECT * FROM " + TableName + ";";
            DataTable dt = new DataTable();
            try
            {
                // The adapter runs its query on this connection; if Fill throws, control jumps to
                // the catch and the Close below is skipped.
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnectionStringFinal);
                DataSet resultTable = new DataSet();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlNameFetcher, m_dbConnection);
                m_dbConnection.Open();
                resultTable.Tables.Add();
                // Fill builds the DataTable's columns from the query result, so the DataTable
                // needs no setup first.
                dataAdapter.Fill(dt);
                m_dbConnection.Close();

            }
            catch (Exception ex)
            {
                // A failed read shows the error and returns before any save dialog appears, so no
                // file is created.
                MessageBox.Show(ex.Message);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Asraya - Save your CSV file";
            saveFileDialog.Filter = "CSV File.csv|.csv";
            bool? result = saveFileDialog.ShowDialog();
            // ShowDialog returns false or null when the user cancels; only an explicit true leads
            // to writing a file.
            if (result == true)
            {
                try
                {
                    // OnExportGridToCSV passes its failures up; they are shown here instead of
                    // reaching the UI event that started the export.
                    OnExportGridToCSV(dt, saveFileDialog.FileName);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
        }

        //export functions - table responses
        public void ExportDataResponse()
        {

            // Same read, save-dialog and write steps as ExportData, run against the response
            // table.
            String sqlNameFetcher = "SELECT * FROM " + TableResponse + ";";
            DataTable dt = new DataTable();
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnectionStringFinal);
                DataSet resultTable = new DataSet();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlNameFetcher, m_dbConnection);
                m_dbConnection.Open();
                resultTable.Tables.Add();
                dataAdapter.Fill(dt);
                m_dbConnection.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Asraya - Save your CSV file";
            saveFileDialog.Filter = "CSV File.csv|.csv";
            bool? result = saveFileDialog.ShowDialog();
            if (result == true)
            {
                try
                {
                    OnExportGridToCSV(dt, saveFileDialog.FileName);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
        }

        //export functions - table personnel
        public void ExportDataPersonnel()
        {

            // Same flow as ExportData, run against the personnel table.
            String sqlNameFetcher = "SELECT * FROM " + TablePersonnel + ";";
            DataTable dt = new DataTable();
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnectionStringFinal);
                DataSet resultTable = new DataSet();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlNameFetcher, m_dbConnection);
                m_dbConnection.Open();
                resultTable.Tables.Add();
                dataAdapter.Fill(dt);
                m_dbConnection.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Asraya - Save your CSV file";
            saveFileDialog.Filter = "CSV File.csv|.csv";
            bool? result = saveFileDialog.ShowDialog();
            if (result == true)
            {
                try
                {
                    OnExportGridToCSV(dt, saveFileDialog.FileName);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
        }

        //export functions - table priority
        public void ExportDataPriority()
        {

            // Same flow as ExportData, run against the priority (escalation) table that
            // UpdateDefinitionsEscalation fills.
            String sqlNameFetcher = "SELECT * FROM " + TablePriority + ";";
            DataTable dt = new DataTable();
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnectionStringFinal);
                DataSet resultTable = new DataSet();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlNameFetcher, m_dbConnection);
                m_dbConnection.Open();
                resultTable.Tables.Add();
                dataAdapter.Fill(dt);
                m_dbConnection.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Asraya - Save your CSV file";
            saveFileDialog.Filter = "CSV File.csv|.csv";
            bool? result = saveFileDialog.ShowDialog();
            if (result == true)
            {
                try
                {
                    OnExportGridToCSV(dt, saveFileDialog.FileName);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
        }

        //export functions - table product
        public void ExportDataProduct()
        {

            // Same flow as ExportData, run against the product table that UpdateDefinitionsProduct
            // fills.
            String sqlNameFetcher = "SELECT * FROM " + TableProduct + ";";
            DataTable dt = new DataTable();
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnectionStringFinal);
                DataSet resultTable = new DataSet();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlNameFetcher, m_dbConnection);
                m_dbConnection.Open();
                resultTable.Tables.Add();
                dataAdapter.Fill(dt);
                m_dbConnection.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Asraya - Save your CSV file";
            saveFileDialog.Filter = "CSV File.csv|.csv";
            bool? result = saveFileDialog.ShowDialog();
            if (result == true)
            {
                try
                {
                    OnExportGridToCSV(dt, saveFileDialog.FileName);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
        }

        //export functions - table requester
        public void ExportDataRequester()
        {

            // Same flow as ExportData, run against the requester table that
            // UpdateDefinitionsRequester fills.
            String sqlNameFetcher = "SELECT * FROM " + TableRequester + ";";
            DataTable dt = new DataTable();
            try
            {
                SQLiteConnection m_dbConnection = new SQLiteConnection(ConnectionStringFinal);
                DataSet resultTable = new DataSet();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlNameFetcher, m_dbConnection);
                m_dbConnection.Open();
                resultTable.Tables.Add();
                dataAdapter.Fill(dt);
                m_dbConnection.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Asraya - Save your CSV file";
            saveFileDialog.Filter = "CSV File.csv|.csv";
            bool? result = saveFileDialog.ShowDialog();
            if (result == true)
            {
                try
                {
                    OnExportGridToCSV(dt, saveFileDialog.FileName);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
        }

        //export to csv
        public void OnExportGridToCSV(DataTable dt, String Path)
        {
            try
            {
                // The false argument overwrites any existing file at Path instead of appending to
                // it.
                StreamWriter wr = new StreamWriter(Path, false);

                //write the headers
                int iColCount = dt.Columns.Count;
                // The header row holds the DataColumn text for each column (its name) separated by
                // commas, with no trailing comma; header names are written without quoting.
                for (int i = 0; i < iColCount; i++)
                {
                    wr.Write(dt.Columns[i]);
                    if (i < iColCount - 1)
                    {
                        wr.Write(",");
                    }
                }

                // Ends the header line with the writer's newline, which is CR LF by default on
                // Windows.
                wr.Write(wr.NewLine);

                //write all datarows
                foreach (DataRow row in dt.Rows)
                {
                    for (int i = 0; i < iColCount; i++)
                    {
                        // A DBNull cell writes nothing, but the separator below is still written,
                        // so later fields keep their positions; for example, a null middle cell
                        // gives "a,,c".
                        if (!Convert.IsDBNull(row[i]))
                        {
                            string value = row[i].ToString();
                            // A value is quoted only if it contains a comma, a double quote, CR or
                            // LF, and inner quotes are doubled. For example, the value say "hi",
                            // now is written as "say ""hi"", now", which ConvertCSVtoDataTable
                            // reads back as one field.
                            wr.Write(value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value);
                        }
                        if (i < iColCount - 1)
                        {
                            wr.Write(",");
                        }
                    }
                    wr.Write(wr.NewLine);
                }
                // The writer is closed before the file is opened below, so all buffered text is on
                // disk first.
                wr.Close();
                // Starting a process with a file path opens the file in whatever program Windows
                // associates with its extension.
                Process.Start(Path);
            }
            catch (Exception ex)
            {
                // Sends the failure back to the calling export method, which shows the message.
                throw ex;
            }
        }
        //convert items in a list to a datatable
        public static DataTable ToDataTable<T>(List<T> items)
        {
            // The table is named after the element type; for example, T = Order gives a table
            // called "Order".
            DataTable dataTable = new DataTable(typeof(T).Name);

            //Get all the properties
            PropertyInfo[] Props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // One column per public instance property; Columns.Add with only a name creates a
            // column of type string.
            foreach (PropertyInfo prop in Props)
            {
                //Setting column names as Property names
                dataTable.Columns.Add(prop.Name);
            }
            foreach (T item in items)
            {
                // The values array is filled in the same order as Props, so each property value
                // lands in the column created for it above.
                var values = new object[Props.Length];
                for (int i = 0; i < Props.Length; i++)
                {
                    //inserting property values to datatable rows
                    values[i] = Props[i].GetValue(item, null);
                }
                // An empty list still returns a table with all the columns and no rows.
                dataTable.Rows.Add(values);
            }
            return dataTable;
        }
        //convert csv into database - Issues
        public void DataUpdate(System.Windows.Controls.DataGrid dgSearch, System.Windows.Controls.ListBox lbStatus, System.Windows.Controls.ProgressBar pbBar)
        {
            // Each status line ends with a timestamp accurate to the minute, so steps within the
            // same minute show the same time.
            lbStatus.Items.Add("Beginning Process... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            lbStatus.Items.Add("Clearing Search Values... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            // During setup the bar runs from 0 to 100: it is set to 10 after the grid is handed
            // over, and to 20 after the file step; its range is changed again for the row loop.
            pbBar.Minimum = 0;
            pbBar.Maximum = 100;

            //clear search
            try
            {

                // Database.ClearSearch receives the grid before the file is loaded; if it throws,
                // the failure is logged and the import carries on.
                Database database = new Database();
                database.ClearSearch(dgSearch);
                pbBar.Value = 10;
            }
            catch
            {
                // After this line, the next status line still reports the values cleared, because
                // it runs on both paths.
                lbStatus.Items.Add("Trouble! Cannot clear search values. at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            }
            lbStatus.Items.Add("Search Values Cleared Successfully... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            lbStatus.Items.Add("Loading CSV File... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            //load csv
            try
            {

                // If the dialog is cancelled, parsing is skipped and the grid keeps whatever rows
                // it already shows.
                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.Filter = "CSV Files (*.csv)|*.csv";
                bool? openFileDlg = openFileDialog.ShowDialog();
                if (openFileDlg == true)
                {

                    try
                    {

                        // The parsed table reaches the loop below only through the grid's Items,
                        // so the loop reads the grid's view of the data, not the file directly.
                        dgSearch.ItemsSource = ConvertCSVtoDataTable(openFileDialog.FileName).DefaultView;
                    }
                    catch (Exception)
                    {
                        // A parse failure is only logged; the loop below still runs over the
                        // grid's current items.
                        lbStatus.Items.Add("Issue loading CSV file... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));

                    }

                }
                // These progress and status steps run whether or not a file was picked or parsed.
                pbBar.Value = 20;
                lbStatus.Items.Add("Loaded CSV File successfully... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                lbStatus.Items.Add("Now Attempting Data Update... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                // The range becomes the row count plus one while Value continues from 20. For
                // example, 40 rows give Maximum 41, and WPF keeps Value from going above Maximum
                // as each row adds one.
                pbBar.Maximum = dgSearch.Items.Count + 1;
                // Each item is cast to DataRowView, which matches a grid bound to a DataView as
                // above.
                foreach (DataRowView row in dgSearch.Items)
                {
                    pbBar.Value = pbBar.Value + 1;
                    // A row whose first field is empty has no issue number to match on and is
                    // skipped without a status line.
                    if (row.Row.ItemArray[0].ToString() != "")
                    {
                        // Fields are read by position, not by header name: 0 is the issue number
                        // and key, then requester, organization, product, description, priority,
                        // manager, issue date, and addressed date. A row with fewer than nine
                        // fields throws; the outer catch stops the loop, and rows already written
                        // stay saved.
                        string no = row.Row.ItemArray[0].ToString();
                        string reqname = row.Row.ItemArray[1].ToString();
                        string reqorg = row.Row.ItemArray[2].ToString();
                        string prod = row.Row.ItemArray[3].ToString();
                        string issdes = row.Row.ItemArray[4].ToString();
                        string priority = row.Row.ItemArray[5].ToString();
                        string manby = row.Row.ItemArray[6].ToString();
                        // Convert.ToDateTime parses with the current culture; text it cannot parse
                        // throws, and the outer catch ends the run with earlier rows already
                        // committed.
                        DateTime issuedate = System.Convert.ToDateTime(row.Row.ItemArray[7].ToString());
                        //an issue not yet addressed may come with no date; it then takes the pending date
                        DateTime closeddate = row.Row.ItemArray[8].ToString() == "" ? new DateTime(1753, 12, 1, 12, 0, 0) : System.Convert.ToDateTime(row.Row.ItemArray[8].ToString());
                        //datatable search selcted from db
                        string selectQuery = "SELECT * FROM " + TableName + " WHERE IssueNo =@no";
                        //insert data
                        string insertQuery = "INSERT into " + TableName + " VALUES (@no,@reqname,@reqorg,@prod,@issdes,@priority,@manby,@issuedate,@closeddate)";
                        //update data
                        string updateQuery = "UPDATE " + TableName + " SET RequesterName=@reqname, RequesterOrganization=@reqorg, Product=@prod, IssueDescription=@issdes, Priority=@priority, ManagedBy=@manby, IssueDate=@issuedate, AddressedDate=@closeddate WHERE IssueNo =@no";
                        // A new connection is opened for each row, and no transaction spans rows,
                        // so each insert or update is committed on its own.
                        using (SQLiteConnection m_dbConnection2 = new SQLiteConnection(ConnectionStringFinal))
                        {
                            // All three commands are prepared on the same connection, but only the
                            // lookup plus one of the two writes ever runs for a row.
                            SQLiteCommand command = new SQLiteCommand(selectQuery, m_dbConnection2);
                            SQLiteCommand insert = new SQLiteCommand(insertQuery, m_dbConnection2);
                            SQLiteCommand update = new SQLiteCommand(updateQuery, m_dbConnection2);
                            // The key is bound to all three commands; the other fields are bound
                            // only to the two writes, because the lookup filters on the key alone.
                            AddParameter("@no", no, command, insert, update);
                            AddParameter("@reqname", reqname, insert, update);
                            AddParameter("@reqorg", reqorg, insert, update);
                            AddParameter("@prod", prod, insert, update);
                            AddParameter("@issdes", issdes, insert, update);
                            AddParameter("@priority", priority, insert, update);
                            AddParameter("@manby", manby, insert, update);
                            // Dates are bound as text in sortable year-month-day order on a
                            // 24-hour clock; for example, 2:07 pm becomes 14:07:00.
                            AddParameter("@issuedate", issuedate.ToString("yyyy-MM-dd HH:mm:ss"), insert, update);
                            AddParameter("@closeddate", closeddate.ToString("yyyy-MM-dd HH:mm:ss"), insert, update);
                            // The connection is opened only after all parameters are bound, just
                            // before the lookup runs.
                            m_dbConnection2.Open();
                            using (SQLiteDataReader dr = command.ExecuteReader())
                            {
                                lbStatus.Items.Add("Looking for value: '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                // HasRows is true if at least one stored row has this issue
                                // number; the update's WHERE clause then rewrites every matching
                                // row, and the insert runs only when none match.
                                if (dr.HasRows)
                                {
                                    lbStatus.Items.Add("Found value: '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                    lbStatus.Items.Add("Attempting update of : '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                    // The lookup reader is closed before the write, so the select
                                    // has finished before the same connection changes the table.
                                    dr.Close();
                                    update.ExecuteNonQuery();
                                    // Closes the connection early; the using block would dispose
                                    // it anyway when the row is done.
                                    m_dbConnection2.Close();
                                    lbStatus.Items.Add("Completed update of : '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                }
                                else
                                {
                                    lbStatus.Items.Add("Did not find value: '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                    lbStatus.Items.Add("Attempting addition of : '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                    dr.Close();
                                    insert.ExecuteNonQuery();
                                    m_dbConnection2.Close();
                                    lbStatus.Items.Add("Completed addition of : '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                }
                            }
                        }
                    }
                }
                // Resets the bar to a full 0–100 scale once every row has been processed.
                pbBar.Maximum = 100;
                pbBar.Value = 100;
                lbStatus.Items.Add("Data update complete..." + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            }
            catch (Exception ex)
            {
                // Any exception from file handling, parsing, or SQL stops the remaining rows; its
                // message is appended to the status list.
                lbStatus.Items.Add("Error updating due to: " + ex.Message);
            }
            // This box appears on every path, including after an error has been logged above.
            System.Windows.MessageBox.Show("Completed the update.", "Database update completed.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }

        //convert csv into database - Escalations
        public void UpdateDefinitionsEscalation(System.Windows.Controls.DataGrid dgEscalationsDefinitions)
        {

            try
            {

                // Any failure of Database.ClearSearch is swallowed without a message, and the
                // import continues.
                Database database = new Database();
                database.ClearSearch(dgEscalationsDefinitions);
            }
            catch
            {

            }

            try
            {
                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.Filter = "CSV Files (*.csv)|*.csv";
                bool? openFileDlg = openFileDialog.ShowDialog();
                if (openFileDlg == true)
                {

                    try
                    {

                        // The parsed rows become the grid's source, and the loop below reads them
                        // back through the grid's Items.
                        dgEscalationsDefinitions.ItemsSource = ConvertCSVtoDataTable(openFileDialog.FileName).DefaultView;
                    }
                    catch (Exception ex)
                    {
                        // A parse failure shows a message, but the loop below still walks whatever
                        // rows the grid currently holds.
                        System.Windows.MessageBox.Show("There was an error. " + ex.Message);
                    }

                }
                //update
                foreach (DataRowView row in dgEscalationsDefinitions.Items)
                {
                    // Rows with an empty first field have no escalation level to match on and are
                    // skipped.
                    if (row.Row.ItemArray[0].ToString() != "")
                    {
                        // Field 0 is the escalation level and key, and field 1 is its description;
                        // a row with only one field throws, and the catch below stops the
                        // remaining rows.
                        string no = row.Row.ItemArray[0].ToString();
                        string cols = row.Row.ItemArray[1].ToString();

                        //datatable search selcted from db
                        string selectQuery = "SELECT * FROM " + TablePriority + " WHERE EscalationLevel=@no";
                        //insert data
                        string insertQuery = "INSERT into " + TablePriority + " VALUES (@no,@cols)";
                        //update data
                        string updateQuery = "UPDATE " + TablePriority + " SET EscalationLevel=@no, EscalationDescription=@cols WHERE EscalationLevel =@no";
                        // One connection is opened per row, and each write is committed on its own
                        // without a shared transaction.
                        using (SQLiteConnection m_dbConnection2 = new SQLiteConnection(ConnectionStringFinal))
                        {
                            SQLiteCommand command = new SQLiteCommand(selectQuery, m_dbConnection2);
                            SQLiteCommand insert = new SQLiteCommand(insertQuery, m_dbConnection2);
                            SQLiteCommand update = new SQLiteCommand(updateQuery, m_dbConnection2);
                            // Only the key goes to the lookup; the insert fills the table's two
                            // columns by position, in this order.
                            AddParameter("@no", no, command, insert, update);
                            AddParameter("@cols", cols, insert, update);
                            m_dbConnection2.Open();
                            using (SQLiteDataReader dr = command.ExecuteReader())
                            {
                                // On a match, the update writes the same key back and replaces the
                                // description; otherwise a new row is inserted.
                                if (dr.HasRows)
                                {
                                    dr.Close();
                                    update.ExecuteNonQuery();
                                    m_dbConnection2.Close();
                                }
                                else
                                {
                                    dr.Close();
                                    insert.ExecuteNonQuery();
                                    m_dbConnection2.Close();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Parse, cast, and SQL errors all land here and end the loop; rows already written
                // stay written.
                System.Windows.MessageBox.Show(ex.Message, "Issues with loading worksheet", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);

            }
            // The completion box appears on every path, even right after the error box above.
            System.Windows.MessageBox.Show("Completed the update.", "Database update completed.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }

        //convert csv into database - Personnel
        public void UpdateDefinitionsPersonnel(System.Windows.Controls.DataGrid dgPersonnelDefinitions)
        {

            try
            {

                // Any failure from Database.ClearSearch is ignored, and the import continues.
                Database database = new Database();
                database.ClearSearch(dgPersonnelDefinitions);
            }
            catch
            {

            }

            try
            {
                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.Filter = "CSV Files (*.csv)|*.csv";
                bool? openFileDlg = openFileDialog.ShowDialog();
                if (openFileDlg == true)
                {

                    try
                    {

                        // Rows reach the loop below only through this grid binding.
                        dgPersonnelDefinitions.ItemsSource = ConvertCSVtoDataTable(openFileDialog.FileName).DefaultView;
                    }
                    catch (Exception ex)
                    {
                        // After this message, the loop still runs over the grid's current items.
                        System.Windows.MessageBox.Show("There was an error. " + ex.Message);
                    }

                }
                //update
                foreach (DataRowView row in dgPersonnelDefinitions.Items)
                {
                    if (row.Row.ItemArray[0].ToString() != "")
                    {
                        // Columns by position: 0 is the person's name and key, then designation,
                        // department, and supervisor; a row with fewer than four fields throws and
                        // stops the rest.
                        string name = row.Row.ItemArray[0].ToString();
                        string cols = row.Row.ItemArray[1].ToString();
                        string colsd = row.Row.ItemArray[2].ToString();
                        string cols3 = row.Row.ItemArray[3].ToString();
                        //datatable search selcted from db
                        string selectQuery = "SELECT * FROM " + TablePersonnel + " WHERE Name=@name";
                        //insert data
                        string insertQuery = "INSERT into " + TablePersonnel + " VALUES (@name,@cols,@colsd,@cols3)";
                        //update data
                        string updateQuery = "UPDATE " + TablePersonnel + " SET Name=@name, Designation=@cols, Department=@colsd, Supervisor=@cols3 WHERE Name =@name";
                        // A new connection is opened per row, so every insert or update commits on
                        // its own.
                        using (SQLiteConnection m_dbConnection2 = new SQLiteConnection(ConnectionStringFinal))
                        {
                            SQLiteCommand command = new SQLiteCommand(selectQuery, m_dbConnection2);
                            SQLiteCommand insert = new SQLiteCommand(insertQuery, m_dbConnection2);
                            SQLiteCommand update = new SQLiteCommand(updateQuery, m_dbConnection2);
                            // The insert fills the table's four columns by position, in the order
                            // of these parameters.
                            AddParameter("@name", name, command, insert, update);
                            AddParameter("@cols", cols, insert, update);
                            AddParameter("@colsd", colsd, insert, update);
                            AddParameter("@cols3", cols3, insert, update);
                            m_dbConnection2.Open();
                            using (SQLiteDataReader dr = command.ExecuteReader())
                            {
                                // A match on the name updates designation, department, and
                                // supervisor; no match inserts a new person.
                                if (dr.HasRows)
                                {
                                    dr.Close();
                                    update.ExecuteNonQuery();
                                    m_dbConnection2.Close();
                                }
                                else
                                {
                                    dr.Close();
                                    insert.ExecuteNonQuery();
                                    m_dbConnection2.Close();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The first failing row ends the run; earlier rows remain saved.
                System.Windows.MessageBox.Show(ex.Message, "Issues with loading worksheet", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
            }
            // Shown whether or not an error box appeared above.
            System.Windows.MessageBox.Show("Completed the update.", "Database update completed.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }

        //convert csv into database - Product
        public void UpdateDefinitionsProduct(System.Windows.Controls.DataGrid dgProductDefinitions)
        {

            try
            {

                // Any failure from Database.ClearSearch is ignored, and the import continues.
                Database database = new Database();
                database.ClearSearch(dgProductDefinitions);
            }
            catch
            {

            }

            try
            {
                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.Filter = "CSV Files (*.csv)|*.csv";
                bool? openFileDlg = openFileDialog.ShowDialog();
                if (openFileDlg == true)
                {

                    try
                    {

                        // Rows reach the loop below only through this grid binding.
                        dgProductDefinitions.ItemsSource = ConvertCSVtoDataTable(openFileDialog.FileName).DefaultView;
                    }
                    catch (Exception ex)
                    {
                        // After this message, the loop still runs over the grid's current items.
                        System.Windows.MessageBox.Show("There was an error. " + ex.Message);
                    }

                }
                //update
                foreach (DataRowView row in dgProductDefinitions.Items)
                {
                    if (row.Row.ItemArray[0].ToString() != "")
                    {
                        // Columns by position: 0 is the product and key, then principal name,
                        // contact, website, and email; a row with fewer than five fields throws
                        // and stops the rest.
                        string no = row.Row.ItemArray[0].ToString();
                        string cols = row.Row.ItemArray[1].ToString();
                        string cols2 = row.Row.ItemArray[2].ToString();
                        string cols3 = row.Row.ItemArray[3].ToString();
                        string cols4 = row.Row.ItemArray[4].ToString();
                        //datatable search selcted from db
                        string selectQuery = "SELECT * FROM " + TableProduct + " WHERE Products=@no";
                        //insert data
                        string insertQuery = "INSERT into " + TableProduct + " VALUES (@no,@cols,@cols2,@cols3,@cols4)";
                        //update data
                        string updateQuery = "UPDATE " + TableProduct + " SET Products=@no, PrincipalName=@cols, PrincipalContact=@cols2, PrincipalWebsite=@cols3, PrincipalEmail=@cols4 WHERE Products =@no";
                        // A new connection is opened per row, so every insert or update commits on
                        // its own.
                        using (SQLiteConnection m_dbConnection2 = new SQLiteConnection(ConnectionStringFinal))
                        {
                            SQLiteCommand command = new SQLiteCommand(selectQuery, m_dbConnection2);
                            SQLiteCommand insert = new SQLiteCommand(insertQuery, m_dbConnection2);
                            SQLiteCommand update = new SQLiteCommand(updateQuery, m_dbConnection2);
                            // The insert fills the table's five columns by position, so the
                            // table's column order must match these parameters.
                            AddParameter("@no", no, command, insert, update);
                            AddParameter("@cols", cols, insert, update);
                            AddParameter("@cols2", cols2, insert, update);
                            AddParameter("@cols3", cols3, insert, update);
                            AddParameter("@cols4", cols4, insert, update);
                            m_dbConnection2.Open();
                            using (SQLiteDataReader dr = command.ExecuteReader())
                            {
                                // A match on the product updates the four principal fields; no
                                // match inserts a new product.
                                if (dr.HasRows)
                                {
                                    dr.Close();
                                    update.ExecuteNonQuery();
                                    m_dbConnection2.Close();
                                }
                                else
                                {
                                    dr.Close();
                                    insert.ExecuteNonQuery();
                                    m_dbConnection2.Close();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The first failing row ends the run; earlier rows remain saved.
                System.Windows.MessageBox.Show(ex.Message, "Issues with loading worksheet", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
            }
            // Shown whether or not an error box appeared above.
            System.Windows.MessageBox.Show("Completed the update.", "Database update completed.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }

        //convert csv into database - Requester
        public void UpdateDefinitionsRequester(System.Windows.Controls.DataGrid dgRequestersDefinitions)
        {

            try
            {

                // Any failure from Database.ClearSearch is ignored, and the import continues.
                Database database = new Database();
                database.ClearSearch(dgRequestersDefinitions);
            }
            catch
            {

            }

            try
            {
                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.Filter = "CSV Files (*.csv)|*.csv";
                bool? openFileDlg = openFileDialog.ShowDialog();
                if (openFileDlg == true)
                {

                    try
                    {

                        // Rows reach the loop below only through this grid binding.
                        dgRequestersDefinitions.ItemsSource = ConvertCSVtoDataTable(openFileDialog.FileName).DefaultView;
                    }
                    catch (Exception ex)
                    {
                        // After this message, the loop still runs over the grid's current items.
                        System.Windows.MessageBox.Show("There was an error. " + ex.Message);
                    }

                }
                //update
                foreach (DataRowView row in dgRequestersDefinitions.Items)
                {
                    if (row.Row.ItemArray[0].ToString() != "")
                    {
                        // Columns by position: 0 is the organization and key, 1 is its contact,
                        // and 2 is its supervisor; a row with fewer than three fields throws and
                        // stops the rest.
                        string no = row.Row.ItemArray[0].ToString();
                        string cols = row.Row.ItemArray[1].ToString();
                        string cols2 = row.Row.ItemArray[2].ToString();

                        //datatable search selcted from db
                        string selectQuery = "SELECT * FROM " + TableRequester + " WHERE RequesterOrganizations=@no";
                        //insert data
                        string insertQuery = "INSERT into " + TableRequester + " VALUES (@no,@cols,@cols2)";
                        //update data
                        string updateQuery = "UPDATE " + TableRequester + " SET RequesterOrganizations=@no, OrganizationContact=@cols, Supervisor=@cols2 WHERE RequesterOrganizations =@no";
                        // A new connection is opened per row, so every insert or update commits on
                        // its own.
                        using (SQLiteConnection m_dbConnection2 = new SQLiteConnection(ConnectionStringFinal))
                        {
                            SQLiteCommand command = new SQLiteCommand(selectQuery, m_dbConnection2);
                            SQLiteCommand insert = new SQLiteCommand(insertQuery, m_dbConnection2);
                            SQLiteCommand update = new SQLiteCommand(updateQuery, m_dbConnection2);
                            // The insert fills the table's three columns by position, in the order
                            // of these parameters.
                            AddParameter("@no", no, command, insert, update);
                            AddParameter("@cols", cols, insert, update);
                            AddParameter("@cols2", cols2, insert, update);
                            m_dbConnection2.Open();
                            using (SQLiteDataReader dr = command.ExecuteReader())
                            {
                                // A match on the organization updates contact and supervisor; no
                                // match inserts a new organization.
                                if (dr.HasRows)
                                {
                                    dr.Close();
                                    update.ExecuteNonQuery();
                                    m_dbConnection2.Close();
                                }
                                else
                                {
                                    dr.Close();
                                    insert.ExecuteNonQuery();
                                    m_dbConnection2.Close();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The first failing row ends the run; earlier rows remain saved.
                System.Windows.MessageBox.Show(ex.Message, "Issues with loading worksheet", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
            }
            // Shown whether or not an error box appeared above.
            System.Windows.MessageBox.Show("Completed the update.", "Database update completed.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }

        //convert csv into database - Responses
        public void DataUpdateResponse(System.Windows.Controls.DataGrid dgSearch, System.Windows.Controls.ListBox lbStatus, System.Windows.Controls.ProgressBar pbBar)
        {
            // Uses the same status and progress pattern as DataUpdate, applied to the response
            // table with a numeric key.
            lbStatus.Items.Add("Beginning Process... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            lbStatus.Items.Add("Clearing Search Values... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            pbBar.Minimum = 0;
            pbBar.Maximum = 100;

            //clear search
            try
            {

                // If Database.ClearSearch throws, the failure is logged and the run continues.
                Database database = new Database();
                database.ClearSearch(dgSearch);
                pbBar.Value = 10;
            }
            catch
            {
                lbStatus.Items.Add("Trouble! Cannot clear search values. at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            }
            lbStatus.Items.Add("Search Values Cleared Successfully... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            lbStatus.Items.Add("Loading CSV File... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            //load csv
            try
            {

                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.Filter = "CSV Files (*.csv)|*.csv";
                bool? openFileDlg = openFileDialog.ShowDialog();
                if (openFileDlg == true)
                {

                    try
                    {

                        // Rows reach the loop below only through this grid binding.
                        dgSearch.ItemsSource = ConvertCSVtoDataTable(openFileDialog.FileName).DefaultView;
                    }
                    catch (Exception)
                    {
                        // A parse failure is only logged; the loop still walks the grid's current
                        // rows.
                        lbStatus.Items.Add("Issue loading CSV file... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));

                    }

                }
                pbBar.Value = 20;
                lbStatus.Items.Add("Loaded CSV File successfully... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                lbStatus.Items.Add("Now Attempting Data Update... at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                // The range becomes the row count plus one while Value continues from 20; WPF
                // keeps Value from going above Maximum.
                pbBar.Maximum = dgSearch.Items.Count + 1;
                foreach (DataRowView row in dgSearch.Items)
                {
                    pbBar.Value = pbBar.Value + 1;

                    // Rows with an empty first field are skipped before any number parsing is
                    // attempted.
                    if (row.Row.ItemArray[0].ToString() != "")
                    {

                        // The key must parse as an integer, so leading zeros are dropped: "007"
                        // becomes 7 and is stored and matched as "7". Non-numeric text throws
                        // FormatException and ends the loop.
                        int no = System.Convert.ToInt32(row.Row.ItemArray[0].ToString());
                        // The remaining fields by position are issue number, action, manager, and
                        // action date; a row with fewer than five fields throws.
                        string isno = row.Row.ItemArray[1].ToString();
                        string act = row.Row.ItemArray[2].ToString();
                        string manby = row.Row.ItemArray[3].ToString();
                        // Parsed with the current culture; an unparsable date ends the run, and
                        // earlier rows stay committed.
                        DateTime isdate = System.Convert.ToDateTime(row.Row.ItemArray[4].ToString());
                        //datatable search selcted from db

                        string selectQuery = "SELECT * FROM " + TableResponse + " WHERE No =@no";
                        //insert data
                        string insertQuery = "INSERT into " + TableResponse + " VALUES (@no,@isno,@act,@manby,@isdate)";
                        //update data
                        string updateQuery = "UPDATE " + TableResponse + " SET IssueNo=@isno, Action=@act, ManagedBy=@manby, ActionDate=@isdate WHERE No =@no";
                        // A new connection is opened per row, and there is no transaction across
                        // rows.
                        using (SQLiteConnection m_dbConnection2 = new SQLiteConnection(ConnectionStringFinal))
                        {
                            SQLiteCommand command = new SQLiteCommand(selectQuery, m_dbConnection2);
                            SQLiteCommand insert = new SQLiteCommand(insertQuery, m_dbConnection2);
                            SQLiteCommand update = new SQLiteCommand(updateQuery, m_dbConnection2);
                            // The integer key is bound as its decimal text, so the lookup and both
                            // writes compare the same canonical form.
                            AddParameter("@no", no.ToString(), command, insert, update);
                            AddParameter("@isno", isno, insert, update);
                            AddParameter("@act", act, insert, update);
                            AddParameter("@manby", manby, insert, update);
                            // The action date is stored as text in year-month-day order on a
                            // 24-hour clock.
                            AddParameter("@isdate", isdate.ToString("yyyy-MM-dd HH:mm:ss"), insert, update);
                            m_dbConnection2.Open();
                            using (SQLiteDataReader dr = command.ExecuteReader())
                            {
                                lbStatus.Items.Add("Looking for value: '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                // On a match, the update replaces every column except the key;
                                // otherwise the insert fills all five columns in this order.
                                if (dr.HasRows)
                                {
                                    lbStatus.Items.Add("Found value: '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                    lbStatus.Items.Add("Attempting update of : '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                    // The reader is closed before the write, so the lookup has
                                    // finished before the same connection changes the table.
                                    dr.Close();
                                    update.ExecuteNonQuery();
                                    m_dbConnection2.Close();
                                    lbStatus.Items.Add("Completed update of : '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                }
                                else
                                {
                                    lbStatus.Items.Add("Did not find value: '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                    lbStatus.Items.Add("Attempting addition of : '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                    dr.Close();
                                    insert.ExecuteNonQuery();
                                    m_dbConnection2.Close();
                                    lbStatus.Items.Add("Completed addition of : '" + no + "' at " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                                }
                            }
                        }
                    }
                }
                // Resets the bar to a full 0–100 scale once every row has been processed.
                pbBar.Maximum = 100;
                pbBar.Value = 100;
                lbStatus.Items.Add("Data update complete..." + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            }
            catch (Exception ex)
            {
                // The first exception stops the remaining rows, and its message is added to the
                // status list.
                lbStatus.Items.Add("Error updating due to: " + ex.Message);
            }
            // Shown on every path, including after a logged error.
            System.Windows.MessageBox.Show("Completed the update.", "Database update completed.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }

        //export datatable log
        public void ExportDataUpdateLog(System.Windows.Controls.ListBox lbStatus)
        {
            try
            {

                // Uses the Win32 save dialog, limited to .txt files.
                Microsoft.Win32.SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Text (*.txt)|*.txt";
                bool? openFileDlg = saveFileDialog.ShowDialog();
                if (openFileDlg == true)
                {
                    // The false argument overwrites an existing file; the using block closes the
                    // writer before the file is opened below.
                    using (StreamWriter writer = new StreamWriter(saveFileDialog.FileName, false))
                    {
                        // Writes one line per ListBox item using its ToString text, in the order
                        // the items appear.
                        foreach (object item in lbStatus.Items)
                            writer.Write(item.ToString() + Environment.NewLine);
                    }
                    // Opens the saved log in the program associated with .txt files.
                    System.Diagnostics.Process.Start(saveFileDialog.FileName);

                }
            }
            catch (Exception ex)
            {
                // Dialog, write, and open failures all end up in this message box.
                System.Windows.MessageBox.Show(ex.Message, "Issues with saving log", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);

            }
        }

        //execute sql
        public void ExecuteSQL(System.Windows.Controls.RichTextBox rtSQLCode)
        {
            try
            {

                // Retrieve the text written in the RichTextBox
                String sqlText = new System.Windows.Documents.TextRange(rtSQLCode.Document.ContentStart, rtSQLCode.Document.ContentEnd).Text;
                // The text covers the whole document, from its start to its end, so it usually
                // ends with the line break of the last paragraph.
                using (SQLiteConnection m_dbConnection2 = new SQLiteConnection(ConnectionStringFinal))
                {
                    // The typed text becomes the command text unchanged, with no parameters.
                    SQLiteCommand command = new SQLiteCommand(sqlText, m_dbConnection2);
                    m_dbConnection2.Open();
                    // ExecuteNonQuery returns no result set to this code, so a query's rows are
                    // never shown; only success or the error message is reported.
                    command.ExecuteNonQuery();
                    m_dbConnection2.Close();
                    // This message appears only after ExecuteNonQuery has returned without
                    // throwing.
                    System.Windows.MessageBox.Show("Snippet executed successfully.");
                }
            }
            catch (Exception ex)
            {
                // SQL syntax errors and database errors are both reported through this box.
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
        //copy to clip
        public void SQLMemory(System.Windows.Controls.RichTextBox rtSQLCode)
        {
            try
            {
                // Retrieve the text written in the RichTextBox
                String sqlText = new System.Windows.Documents.TextRange(rtSQLCode.Document.ContentStart, rtSQLCode.Document.ContentEnd).Text;
                // Copies the same full document text that ExecuteSQL would run, including its
                // trailing line break.
                System.Windows.Clipboard.SetText(sqlText);
                System.Windows.MessageBox.Show("Copied source code to memory.");
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
        //load csv
        public static System.Data.DataTable ConvertCSVtoDataTable(string strFilePath)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // TextFieldParser splits on commas and by default honours double-quoted fields, so a
            // quoted comma or a doubled quote from OnExportGridToCSV is read back as one field.
            // TrimWhiteSpace is false, so spaces around values are kept.
            using (Microsoft.VisualBasic.FileIO.TextFieldParser sr = new Microsoft.VisualBasic.FileIO.TextFieldParser(strFilePath) { Delimiters = new[] { "," }, TrimWhiteSpace = false })
            {
                // The first record is taken as the header; a file with no records makes ReadFields
                // return null, and the foreach below then throws.
                string[] headers = sr.ReadFields();
                foreach (string header in headers)
                {
                    // All columns are string-typed. A repeated header name throws, and an empty
                    // header gets a default column name.
                    dt.Columns.Add(header);
                }
                // TextFieldParser skips blank lines, so they do not become empty rows.
                while (!sr.EndOfData)
                {
                    string[] rows = sr.ReadFields();
                    System.Data.DataRow dr = dt.NewRow();
                    // The header count drives the loop: extra fields in a row are dropped, and a
                    // row with fewer fields than headers throws IndexOutOfRangeException.
                    for (int i = 0; i < headers.Length; i++)
                    {
                        dr[i] = rows[i];
                    }
                    dt.Rows.Add(dr);
                }
            }
            // Every cell is a string, so callers convert dates and numbers themselves, as the
            // import methods do.
            return dt;
        }
    }
}
