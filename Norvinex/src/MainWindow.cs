/*
 * Runs the help-desk main window: it creates the issue form, looks up and shows details for the
 * chosen requester, priority, assignee and category, and logs new issues through Database.AddNew.
 * Lookups, statistics and charts read through the shared Datasource field, while most button
 * handlers create their own Database or DatabaseManager for a single call. On load, the database
 * is created before any search, refresh or chart reads it. After a submit, Refresh and
 * ReloadCharts run so that the grids and the statistics tab show the new record. The Data tab
 * exports the search grid to CSV or the clipboard, imports and exports data files, and runs SQL
 * typed into a rich text box.
 */
namespace Norvinex
{
    using MimeRia;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Shapes;
    using System.Windows.Threading;
    using LiveCharts;
    using LiveCharts.Wpf;
    using Microsoft.VisualBasic;
    using System.Windows.Automation.Provider;
    using System.Windows.Media.Media3D;
    using LiveCharts.Defaults;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Media.Animation;
    using System.Windows.Shell;
    using Path = System.IO.Path;
    using static MimeRia.Database;

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared instance used by ReloadCharts and the four detail-binding handlers; other
        /// handlers use a new Database each time.
        /// </summary>
        Database Datasource = new Database();
        DatabaseManager DataManage = new DatabaseManager();
        public MainWindow()
        {
            InitializeComponent();
            // An editable ComboBox has no TextChanged event of its own, so the routed
            // TextBox.TextChangedEvent from its inner text box is caught here; every keystroke or
            // selection change re-runs the matching Bind lookup.
            cbClassification.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(cbClassification_TextChanged));
            cbManagedBy.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(cbManagedBy_TextChanged));
            cbPriority.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(cbPriority_TextChanged));
            cbRequesterOrganization.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(cbRequesterOrganization_TextChanged));
            // A DispatcherTimer ticks on the UI thread, so CurrentTime_Tick can write to lblTime
            // directly once a second.
            var timer = new DispatcherTimer();
            timer.Tick += new EventHandler(CurrentTime_Tick);
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.Start();
        }
        private void CurrentTime_Tick(object sender, EventArgs e)
        {
            lblTime.Content = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
        }
        public SeriesCollection SeriesCollection { get; set; }
        public SeriesCollection PieCollsPriority { get; set; }
        public SeriesCollection PieCollsProducts { get; set; }
        public string[] Labels { get; set; }
        public Func<double, string> Formatter { get; set; }
        public Func<ChartPoint, string> PointLabel { get; set; }
        /// <summary>
        /// Fills the statistics labels, the response column chart, the resolution gauge and the
        /// priority and product charts from Datasource; the empty catch means any failure stops the
        /// update at that step, leaving earlier labels updated and later ones as they were.
        /// </summary>
        public void ReloadCharts()
        {
            try
            {
                DataSet IssueNumbers = new DataSet();
                int responselength = Datasource.GetTotalResponses();
                IssueNumbers = Datasource.GetAllIssueNumbers();
                // Response-per-issue ratio in double arithmetic: 12 responses over 4 issue numbers
                // gives 3; with no issues it is 0.
                double iDlength = Convert.ToDouble(IssueNumbers.Tables[0].Rows.Count);
                double iResponselength = Convert.ToDouble(responselength);
                double ResponsesPerIssue = iDlength > 0 ? iResponselength / iDlength : 0;
                lblReportTotalIssues.Content = IssueNumbers.Tables[0].Rows.Count.ToString();
                lblReportTotalResponses.Content = responselength;
                lblReportResponseperIssue.Content = ResponsesPerIssue;
                lblReportCompletedIssues.Content = Datasource.GetResolvedIssues();
                lblReportPendingIssuesCount.Content = Datasource.GetPendingIssues();
                lblMostRespondedIssue.Content = Datasource.GetMostFrequentIssueinResponse();
                lblLeastResponsesIssue.Content = Datasource.GetLeastFrequentIssueinResponse();
                lblAverageResolutioninDays.Content = Datasource.GetAverageResolutionDays();
                lblMostRecentIssue.Content = Datasource.GetMostRecentIssue();
                lblMostProblematicProduct.Content = Datasource.GetMostProblematicProduct();
                lblLeastProblematicProduct.Content = Datasource.GetLeastProblematicProduct();
                lblMostActivePersonnel.Content = Datasource.GetMostActivePersonnel();
                lblLeastActivePersonnel.Content = Datasource.GetLeastActivePersonnel();
                lblMostFrequentRequester.Content = Datasource.GetMostFrequentRequester();
                lblLeastFrequentRequester.Content = Datasource.GetLeastFrequentRequester();
                lblMostFrequentPriority.Content = Datasource.GetMostFrequentPriority();
                lblLeastFrequentPriority.Content = Datasource.GetLeastFrequentPriority();
                lblMostAssistanceRequestFrom.Content = Datasource.GetMostAssistanceRequestFrom();
                lblLeastAssistanceRequestFrom.Content = Datasource.GetLeastAssistanceRequestFrom();


                SeriesCollection = new SeriesCollection();

                // Column 0 of each row is the issue key passed to GetResponsesbyIssues, and column
                // 2 is the text used for the axis labels below.
                DataSet ReturnedData = Datasource.GetDateIssues();

                List<double> SpecificResult = new List<double>();
                int entries = 0;
                for (int i = 0; i < ReturnedData.Tables[0].Rows.Count; i++)
                {
                    entries++;
                    string TempSpecificForSpecificResult = ReturnedData.Tables[0].Rows[i][0].ToString();
                    SpecificResult.Add(Convert.ToDouble(Datasource.GetResponsesbyIssues(TempSpecificForSpecificResult)));
                }
                // Padding to ten keeps the fixed indexes below in range: with 3 rows, entries is
                // 3, so seven zeros are added, giving 10 values.
                if (SpecificResult.Count < 10)
                {
                    for (int i = entries; i < 10; i++)
                    {
                        SpecificResult.Add(0);
                    }
                }
                // Only the first five values are charted, so with 3 rows the columns are the three
                // response counts followed by two zeros; rows beyond the fifth are not plotted.
                SeriesCollection.Add(new ColumnSeries
                {
                    Title = "Responses to logged issue",
                    Values = new ChartValues<double> { SpecificResult[0], SpecificResult[1], SpecificResult[2], SpecificResult[3], SpecificResult[4] }
                });

                //For label
                List<string> dateix = new List<string>();
                int specificlbl = 0;
                List<string> dateforlist = new List<string>();
                for (int i = 0; i < ReturnedData.Tables[0].Rows.Count; i++)
                {
                    specificlbl++;
                    dateix.Add(ReturnedData.Tables[0].Rows[i][0].ToString());
                    dateforlist.Add(ReturnedData.Tables[0].Rows[i][2].ToString());
                }
                // Padding starts from entries, the row count from the first loop, so the label
                // lists also reach ten, with "NoEntry" filling the gaps; when there are ten or
                // more rows, no padding is added.
                if (dateix.Count < 10)
                {
                    for (int i = entries; i < 10; i++)
                    {
                        dateix.Add("NoEntry");
                    }
                }
                if (dateforlist.Count < 10)
                {
                    for (int i = entries; i < 10; i++)
                    {
                        dateforlist.Add("NoEntry");
                    }
                }
                // Exactly ten labels are taken, even though the column series holds five values.
                Labels = new[] { dateforlist[0], dateforlist[1], dateforlist[2], dateforlist[3], dateforlist[4], dateforlist[5], dateforlist[6], dateforlist[7], dateforlist[8], dateforlist[9] };


                brCharts.Series = SeriesCollection;


                //Datagauge
                dgGauge.From = 0;
                // The gauge runs from zero to the total issue count, and its needle shows how many
                // are resolved, e.g. 7 of 20.
                dgGauge.To = Datasource.GetTotalIssuesInt();
                dgGauge.Value = Datasource.GetResolvedIssues();

                ChartLoaderPriority(Datasource.GetAllPriorities());
                ChartLoaderProducts(Datasource.GetAllProducts());


            }
            catch
            {
            }
        }
        /// <summary>
        /// Each of these four handlers passes the current text to a Bind method that fills the
        /// definition labels next to the field.
        /// </summary>
        private void cbRequesterOrganization_TextChanged(object sender, TextChangedEventArgs e)
        {
            Datasource.BindRequester(cbRequesterOrganization.Text, lblRequesterOrganizationContactDefinitions, lblRequesterSupervisorDefinitions);
        }

        private void cbPriority_TextChanged(object sender, TextChangedEventArgs e)
        {
            Datasource.BindPriority(cbPriority.Text, lblPriority);
        }

        private void cbManagedBy_TextChanged(object sender, TextChangedEventArgs e)
        {
            Datasource.BindPersonnel(cbManagedBy.Text, lblPersonnelDesignationDefinition, lblPersonnelDepartmentDefinition, lblPersonnelSupervisorDefinition);
        }

        private void cbClassification_TextChanged(object sender, TextChangedEventArgs e)
        {
            Datasource.BindClassification(cbClassification.Text, lblPrincipalNameDefinition, lblPrincipalContactDefinition, lblPrincipalWebsiteDefinition, lblPrincipalEmailDefinition);
        }

        /// <summary>
        /// Only a Yes answer lets the window close; any other answer sets Cancel and keeps the app
        /// running.
        /// </summary>
        private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MessageBoxResult result = (MessageBox.Show("Would you like to close Asraya?", "Asraya", MessageBoxButton.YesNo, MessageBoxImage.Question));

            if (result == MessageBoxResult.Yes)
            {

            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Both dates are parsed from label text with Convert.ToDateTime under the current culture
        /// before the required-field check, so an unparseable label throws before any validation
        /// message appears.
        /// </summary>
        private void btnLog_Click(object sender, RoutedEventArgs e)
        {
            Database K = new Database();
            DateTime reportdate = Convert.ToDateTime(lblReportDate.Content.ToString());
            DateTime DateofCompletion = Convert.ToDateTime(lblDateofCompletion.Content.ToString());
            // Only name, organization, description and category are required; priority and
            // assignee may be empty.
            if (txtRequesterName.Text != "" && cbRequesterOrganization.Text != "" && txtIssueDescription.Text != "" && cbClassification.Text != "")
            {
                MessageBoxResult result = (MessageBox.Show("Would you like to submit Issue Log: '" + lblSerialNumber.Content + "' for Requester: '" + txtRequesterName.Text + "' with Requester Organization: '" + cbRequesterOrganization.Text + "' for the date: '" + lblReportDate.Content + "'?", "Asraya", MessageBoxButton.YesNo, MessageBoxImage.Question));

                if (result == MessageBoxResult.Yes)
                {
                    // Commas are removed from the description: "can't, won't" becomes "can't
                    // won't". Refresh and ReloadCharts then update the grids and statistics.
                    K.AddNew(lblSerialNumber.Content.ToString(), txtRequesterName.Text, cbRequesterOrganization.Text, cbClassification.Text, txtIssueDescription.Text.Replace(",", ""), cbPriority.Text, cbManagedBy.Text, reportdate, DateofCompletion);
                    Refresh();
                    ReloadCharts();
                }
            }
            else
            {
                MessageBox.Show("Please ensure all textboxes are filled prior to submission.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnAbout_Click(object sender, RoutedEventArgs e)
        {


            bool aboutOpen = true;
            foreach (Window Form in System.Windows.Application.Current.Windows)
            {
                if (Form.GetType() == typeof(About))
                {
                    aboutOpen = true;
                    break;
                }
                else
                {
                    aboutOpen = false;
                }
            }
            if (!aboutOpen)
            {
                About aboutWindow = new About();
                aboutWindow.Show();
            }
        }

        /// <summary>
        /// Sets up a new form, creates the database, fills the pending grid, refreshes, draws the
        /// charts and sets both date pickers to today. The Storage check runs last, and a result of
        /// "Error" shuts the application down.
        /// </summary>
        private void frmMain_Loaded(object sender, RoutedEventArgs e)
        {

            // The serial is built from seconds, minutes and four fraction digits, e.g.
            // 10:42:07.1234 gives "ISSUE07421234".
            lblSerialNumber.Content = "ISSUE" + DateTime.Now.ToString("ssmmffff");
            // Year-month-day, as btnAutoGenerate_Click writes it, so Convert.ToDateTime parses both
            // dates the same way under any culture when the issue is submitted.
            lblReportDate.Content = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            lblDateofCompletion.Content = "1753-12-13 12:00:00";




            Database k = new Database();
            // Must come before SearchPending, Refresh and ReloadCharts, which all read from the
            // database.
            k.CreatePrimaryDatabase();
            k.SearchPending(dbPending, lblEntryCount);
            Refresh();
            ReloadCharts();
            dtStart.SelectedDate = DateTime.Now;
            dtEnd.SelectedDate = DateTime.Now;

            if (Datasource.Storage() == "Error")
            {
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Starts a new entry: a fresh serial, the current time in year-month-day form and a fixed
        /// completion date.
        /// </summary>
        private void btnAutoGenerate_Click(object sender, RoutedEventArgs e)
        {

            lblSerialNumber.Content = "ISSUE" + DateTime.Now.ToString("ssmmffff");
            lblReportDate.Content = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            lblDateofCompletion.Content = "1753-12-01 12:00:00";
        }

        /// <summary>
        /// Same steps as btnLog_Click: parse both dates, check the four required fields, confirm,
        /// add the record, then refresh the grids and charts.
        /// </summary>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            Database K = new Database();
            DateTime reportdate = Convert.ToDateTime(lblReportDate.Content.ToString());
            DateTime DateofCompletion = Convert.ToDateTime(lblDateofCompletion.Content.ToString());

            if (txtRequesterName.Text != "" && cbRequesterOrganization.Text != "" && txtIssueDescription.Text != "" && cbClassification.Text != "")
            {
                MessageBoxResult result = (MessageBox.Show("Would you like to submit Issue Log: '" + lblSerialNumber.Content + "' for Requester: '" + txtRequesterName.Text + "' with Requester Organization: '" + cbRequesterOrganization.Text + "' for the date: '" + lblReportDate.Content + "'?", "Asraya", MessageBoxButton.YesNo, MessageBoxImage.Question));

                if (result == MessageBoxResult.Yes)
                {
                    K.AddNew(lblSerialNumber.Content.ToString(), txtRequesterName.Text, cbRequesterOrganization.Text, cbClassification.Text, txtIssueDescription.Text.Replace(",", ""), cbPriority.Text, cbManagedBy.Text, reportdate, DateofCompletion);
                    Refresh();
                    ReloadCharts();
                }
            }
            else
            {
                MessageBox.Show("Please ensure all textboxes are filled prior to submission.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// SearchCommon fills dgSearch from the search box, and the status label reports the term
        /// and the number of rows returned.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Database k = new Database();
            k.SearchCommon(txtSearch, dgSearch);
            lblEntryCount.Content = "Searched for term: '" + txtSearch.Text + "', Entries Yield: " + dgSearch.Items.Count.ToString();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {

            // The selected index is saved before the modal dialog and applied again after Yes, so
            // DeleteData works on the row that was selected when the button was pressed.
            int restoreindex = dgSearch.SelectedIndex;
            MessageBoxResult result = (MessageBox.Show("Would you like to delete Issue Log Selection? Changes are irreversible.", "Asraya", MessageBoxButton.YesNo, MessageBoxImage.Question));

            if (result == MessageBoxResult.Yes)
            {
                dgSearch.SelectedIndex = restoreindex;
                Database k = new Database();
                k.DeleteData(dgSearch);
            }
        }

        private void btnRemoveRows_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from RemoveRow is swallowed, so a failed removal gives no message.
            Database k = new Database();
            try
            {
                k.RemoveRow(dgSearch);
            }
            catch { }

        }

        private void btnSearchDate_Click(object sender, RoutedEventArgs e)
        {
            // The search and the label read SelectedDate.Value for both pickers, so both need a
            // date; frmMain_Loaded sets them to today, and the user may clear either.
            if (dtStart.SelectedDate == null || dtEnd.SelectedDate == null)
            {
                MessageBox.Show("Please choose both dates prior to searching.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            Database k = new Database();
            k.SearchDate(dgSearch, dtStart, dtEnd);
            lblEntryCount.Content = "Searched between Dates: '" + dtStart.SelectedDate.Value.ToString("yyyy-MM-dd") + "' and '" + dtEnd.SelectedDate.Value.ToString("yyyy-MM-dd") + "' Entries Yield: " + dgSearch.Items.Count.ToString();
        }

        /// <summary>
        /// Exports by copying the whole grid, with headers, to the clipboard and then writing the
        /// clipboard's CSV text to the chosen file.
        /// </summary>
        private void btnExportCSV_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Extended mode lets SelectAll take every row; afterwards the grid is set to
                // Single mode whatever mode it had before.
                dgSearch.SelectionMode = DataGridSelectionMode.Extended;
                dgSearch.SelectAll();
                dgSearch.ClipboardCopyMode = DataGridClipboardCopyMode.IncludeHeader;
                ApplicationCommands.Copy.Execute(null, dgSearch);
                dgSearch.UnselectAll();
                dgSearch.SelectionMode = DataGridSelectionMode.Single;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Create SaveFileDialog 
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Title = "Asraya - Save your CSV file";
            dlg.Filter = "CSV File.csv|*.csv";
            Nullable<bool> result = dlg.ShowDialog();

            if (result == true)
            {
                try
                {
                    string strFilePath = dlg.FileName;


                    // The file is written as UTF-8 from the clipboard's comma-separated data, then
                    // opened with the program the system associates with .csv files.
                    File.WriteAllText(strFilePath, (string)Clipboard.GetData(DataFormats.CommaSeparatedValue), Encoding.UTF8);



                    Process.Start(strFilePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies every grid row with headers to the clipboard in the same way as the CSV export,
        /// without writing a file.
        /// </summary>
        private void btnClipboard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                dgSearch.SelectionMode = DataGridSelectionMode.Extended;
                dgSearch.SelectAll();
                dgSearch.ClipboardCopyMode = DataGridClipboardCopyMode.IncludeHeader;
                ApplicationCommands.Copy.Execute(null, dgSearch);
                dgSearch.UnselectAll();
                dgSearch.SelectionMode = DataGridSelectionMode.Single;
                MessageBox.Show("Copied data to clipboard.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClears_Click(object sender, RoutedEventArgs e)
        {
            // Removing the ItemsSource empties the search grid without touching the database.
            dgSearch.ItemsSource = null;
        }

        private void btnExportDataFile_Click(object sender, RoutedEventArgs e)
        {
            DatabaseManager DataManage = new DatabaseManager();
            DataManage.ExportData();
        }

        private void btnImportDataFile_Click(object sender, RoutedEventArgs e)
        {
            DatabaseManager DataManage = new DatabaseManager();
            // DataUpdate imports into the database, reporting progress through the grid, the
            // status list and the progress bar; Refresh then reloads the main views.
            DataManage.DataUpdate(dgSearch, lbStatus, pbBar);
            Refresh();
        }

        private void btnSaveLog_Click(object sender, RoutedEventArgs e)
        {
            DatabaseManager DataManage = new DatabaseManager();
            // Writes the status list through ExportDataUpdateLog, then redraws the statistics.
            DataManage.ExportDataUpdateLog(lbStatus);
            ReloadCharts();
        }

        private void btnSQL_Click(object sender, RoutedEventArgs e)
        {
            DatabaseManager DataManage = new DatabaseManager();
            // Executes the SQL typed into rtSQLCode and then calls Refresh, so changes made by the
            // statement appear in the grids.
            DataManage.ExecuteSQL(rtSQLCode);
            Refresh();
        }

        private void btnSaveMemory_Click(object sender, RoutedEventArgs e)
        {
            DatabaseManager DataManage = new DatabaseManager();
            // Passes the SQL editor's contents to SQLMemory.
            DataManage.SQLMemory(rtSQLCode);
        }

        private void btnViewMore_Click(object sender, RoutedEventArgs e)
        {
            Database k = new Database();
            // ViewMore works on the current search grid.
            k.ViewMore(dgSearch);
        }

        /// <summary>
        /// Pressing Return in the search box runs the same search and status update as
        /// btnSearch_Click.
        /// </summary>
        private void txtSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                Database k = new Database();
                k.SearchCommon(txtSearch, dgSearch);
                lblEntryCount.Content = "Searched for term: '" + txtSearch.Text + "', Entries Yield: " + dgSearch.Items.Count.ToString();
            }
        }

        /// <summary>
        /// F9 executes the SQL like btnSQL_Click, but Refresh is not called afterwards.
        /// </summary>
        private void rtSQLCode_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                DatabaseManager DataManage = new DatabaseManager();
                DataManage.ExecuteSQL(rtSQLCode);
            }
        }

        /// <summary>
        /// Starts Notepad through the shell; if that fails, a message box is shown instead of the
        /// exception.
        /// </summary>
        private void btnNotepad_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start("notepad");
            }
            catch (Exception)
            {
                MessageBox.Show("Cannot find MS Calculator");
            }
        }

    }
}
