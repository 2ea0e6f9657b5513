/*
 * Handles the window's buttons for exporting statistics, managing files attached to an issue,
 * showing or changing the storage location, wiping data and summarising an issue's responses. The
 * export writes out the text the report labels already show to a chosen log file, then opens that
 * file. File actions take the issue id from the cbIssues text or from IssueSelection, which a
 * click on the search grid sets. Each action passes that id and a list box to the Datasource
 * object. CreateIssueStorage runs before every upload and before the file list is first filled for
 * a newly chosen issue. Most handlers catch exceptions and show the message in an error box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Microsoft.Win32;
using MimeRia;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;

namespace Norvinex
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Builds the log only from what the statistics labels currently display, so the file
        /// matches the screen and runs no query of its own; the labels need to be filled before
        /// export.
        /// </summary>
        private void btnExportStatistics_Click(object sender, RoutedEventArgs e)
        {

            SaveFileDialog ExportStatisticsLog = new SaveFileDialog();
            ExportStatisticsLog.Filter = "Asraya Log Files (*.log)|*.log";
            // ShowDialog returns a nullable bool, so comparing with true treats both a cancel
            // (false) and null as no export.
            if (ExportStatisticsLog.ShowDialog() == true)
            {
                // Passing false for append overwrites any existing file at the path rather than
                // adding to it. The using block flushes and closes the writer before the file is
                // opened below.
                using (StreamWriter sw = new StreamWriter(ExportStatisticsLog.FileName, false))
                {
                    sw.WriteLine("Asraya - Developed by Galmemex J. Elvitec");
                    // The timestamp uses a 24-hour clock, for example 14:05:09 rather than 2:05:09
                    // PM, and a year-month-day order that also sorts correctly as text.
                    sw.WriteLine("Statistical Log - Generated on: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sw.WriteLine("");
                    sw.WriteLine("+++++++++++++++++++++++++++++++++++++++++++++");
                    sw.WriteLine("Core Statistics:");
                    sw.WriteLine("+++++++++++++++++++++++++++++++++++++++++++++");
                    sw.WriteLine("");
                    // Each line copies the label's Content as text, so whatever formatting the
                    // label shows carries into the log unchanged.
                    sw.WriteLine("Total Issues: " + lblReportTotalIssues.Content.ToString());
                    sw.WriteLine("Total Responses: " + lblReportTotalResponses.Content.ToString());
                    sw.WriteLine("Response / Issue (Estimate): " + lblReportResponseperIssue.Content.ToString());
                    sw.WriteLine("Completed Issues: " + lblReportCompletedIssues.Content.ToString());
                    sw.WriteLine("Pending Issues: " + lblReportPendingIssuesCount.Content.ToString());
                    sw.WriteLine("Issue with most responses: " + lblMostRespondedIssue.Content.ToString());
                    sw.WriteLine("Issue with least responses: " + lblLeastResponsesIssue.Content.ToString());
                    sw.WriteLine("");
                    sw.WriteLine("+++++++++++++++++++++++++++++++++++++++++++++");
                    sw.WriteLine("Operational Statistics:");
                    sw.WriteLine("+++++++++++++++++++++++++++++++++++++++++++++");
                    sw.WriteLine("");
                    sw.WriteLine("Average Resolution in Days: " + lblAverageResolutioninDays.Content.ToString());
                    sw.WriteLine("Most Recent Issue: " + lblMostRecentIssue.Content.ToString());
                    sw.WriteLine("Most Problematic Product: " + lblMostProblematicProduct.Content.ToString());
                    sw.WriteLine("Least Problematic Product: " + lblLeastProblematicProduct.Content.ToString());
                    sw.WriteLine("Most Active Personnel: " + lblMostActivePersonnel.Content.ToString());
                    sw.WriteLine("Least Active Personnel: " + lblLeastActivePersonnel.Content.ToString());
                    sw.WriteLine("Most Frequent Requester: " + lblMostFrequentRequester.Content.ToString());
                    sw.WriteLine("Least Frequent Requester: " + lblLeastFrequentRequester.Content.ToString());
                    sw.WriteLine("Most Frequent Priority: " + lblMostFrequentPriority.Content.ToString());
                    sw.WriteLine("Least Frequent Priority: " + lblLeastFrequentPriority.Content.ToString());
                    sw.WriteLine("Most Assistance Requests From: " + lblMostAssistanceRequestFrom.Content.ToString());
                    sw.WriteLine("Least Assistance Requests From: " + lblLeastAssistanceRequestFrom.Content.ToString());
                    sw.WriteLine("");
                    sw.WriteLine("End of Statistical Log");
                }
                // Starting a file path opens it in the program the system associates with .log
                // files; the writer has already released the file at this point.
                System.Diagnostics.Process.Start(ExportStatisticsLog.FileName);
            }
        }
        private void btnUploadFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty combo box text means no issue is chosen. Any other text, typed or
                // picked, is used directly as the issue id.
                if (cbIssues.Text != "")
                {
                    // Storage is set up for the issue first, then the upload runs with lbFiles
                    // passed in for it to work with.
                    Datasource.CreateIssueStorage(cbIssues.Text);
                    Datasource.UploadIssueFile(cbIssues.Text,lbFiles);
                }
                else
                {
                    MessageBox.Show("Please select the issue you want the files for.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void btnDownload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (cbIssues.Text != "")
                {
                    // If no file is highlighted, SelectedItem is null, so ToString throws a
                    // NullReferenceException and the catch below shows its message.
                    Datasource.DownloadStorageFile(cbIssues.Text,lbFiles.SelectedItem.ToString());

                }
                else
                {
                    MessageBox.Show("Please select the issue you want the files for.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void btnChangeStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any exception raised while changing the storage location is reported in a
                // message box instead of closing the window.
                Datasource.StorageChange();
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Runs when the drop-down closes, so picking an issue lists its files in lbFiles at once.
        /// Closing it with no issue text shows the error box instead.
        /// </summary>
        private void cbIssues_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cbIssues.Text != "")
                {
                    Datasource.CreateIssueStorage(cbIssues.Text);
                    Datasource.PopulateIssueStorage(cbIssues.Text, lbFiles); ;
                }
                else
                {
                    MessageBox.Show("Please select the issue you want the files for.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void btnDeleteFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (cbIssues.Text != "")
                {
                    // The same list box the file was picked from is passed along with the issue id
                    // and file name.
                    Datasource.DeleteStorageFile(cbIssues.Text, lbFiles.SelectedItem.ToString(), lbFiles);
                }
                else
                {
                    MessageBox.Show("Please select the issue you want the files for.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void btnViewStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Storage() is called on every click, so the message shows the location as it is
                // at that moment.
                MessageBox.Show("Your data is stored at: " + Datasource.Storage(), "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void btnSearchUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // IssueSelection is set by the search grid handlers below; the empty check stops
                // the upload when no issue is held.
                if (IssueSelection != "")
                {
                    Datasource.CreateIssueStorage(IssueSelection);
                    // The search-tab upload targets lbFilesSearch, not the main tab's lbFiles.
                    Datasource.UploadIssueFile(IssueSelection,lbFilesSearch);
                    // The list is filled again after the upload so lbFilesSearch includes the
                    // newly added file.
                    Datasource.PopulateIssueStorage(IssueSelection, lbFilesSearch);
                }
                else
                {
                    MessageBox.Show("Please select the issue you want the files for from the search grid.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void btnSearchDownload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IssueSelection != "")
                {
                    // With no file highlighted in lbFilesSearch, SelectedItem is null and the
                    // resulting exception is shown by the catch below.
                    Datasource.DownloadStorageFile(IssueSelection, lbFilesSearch.SelectedItem.ToString());
                }
                else
                {
                    MessageBox.Show("Please select the issue you want the files for from the search grid.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void btnSearchDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                if (IssueSelection != "")
                {
                    Datasource.DeleteStorageFile(IssueSelection, lbFilesSearch.SelectedItem.ToString(), lbFilesSearch);
                    // After the delete, the issue's files are listed again into lbFilesSearch so
                    // the search list reflects the removal.
                    Datasource.PopulateIssueStorage(IssueSelection, lbFilesSearch);
                }
                else
                {
                    MessageBox.Show("Please select the issue you want the files for from the search grid.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

		private void btnTruncateIssues_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Would you like to truncate all Issues in Asraya? Note that unless you have prior backups of, this process means ALL YOUR DATA WILL BE LOST", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Any answer other than Yes skips the truncate, leaving the data as it was.
            if (result == MessageBoxResult.Yes)
            {
                //This means user pressed yes
                Datasource.TruncateIssues();
                // Charts are reloaded after the truncate so they stop showing the removed issues.
                ReloadCharts();
            }
        }

        private void btnTruncateResponses_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Would you like to truncate all Responses in Asraya? Note that unless you have prior backups of, this process means ALL YOUR DATA WILL BE LOST", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                Datasource.TruncateResponses();
                // Reloading the charts here keeps them in step with the emptied responses.
                ReloadCharts();
            }
        }

        /// <summary>
        /// A mouse press on the search grid takes the first value of the selected row as the issue
        /// id, then loads that issue's responses and files for the search tab.
        /// </summary>
        private void dgSearch_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Database SearchSource = new Database() ;
                List<string> Data = new List<string>();
                // Data[0] is used as the issue id; with no row selected, as after a press on the
                // grid's blank area, the lookup throws and the handler stops there without a message.
                Data = SearchSource.GetSingleRowSearchResult(dgSearch);
                Datasource.PopulateResponse2(Data[0], dgSearchFilterLogResults);
                // Kept so the search upload, download and delete buttons act on this issue.
                IssueSelection = Data[0];
                Datasource.CreateIssueStorage(Data[0]);
                Datasource.PopulateIssueStorage(Data[0],lbFilesSearch);
                Refresh();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds a numbered text of the selected issue's responses, puts it on the clipboard and
        /// also shows it in a message box, while refreshing the search tab's responses and file
        /// list.
        /// </summary>
        private void btnIssueResponses_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Database SearchSource = new Database();
                List<string> Data = new List<string>();
                Data = SearchSource.GetSingleRowSearchResult(dgSearch);
                Datasource.PopulateResponse2(Data[0], dgSearchFilterLogResults);
                IssueSelection = Data[0];

                List<string> MemoryCopy = new List<string>();
                // Blank lines after the heading set the numbered entries apart as their own block.
                string FullReport = "Responses made for Issue: " + IssueSelection + System.Environment.NewLine + System.Environment.NewLine;
                FullReport = FullReport + System.Environment.NewLine + "Beginning of report:--------------------" + System.Environment.NewLine + System.Environment.NewLine;
                MemoryCopy = SearchSource.GetResponsesSummary(IssueSelection);
                // i is the 1-based number that is printed and j the 0-based list index. With three
                // responses, j runs 0 to 2 and the lines read 1., 2. and 3., each followed by a
                // blank line. With no responses the loop does not run, and only the header and
                // footer remain.
                for (int i = 1, j = 0; j < MemoryCopy.Count; j++)
                {
                    FullReport = FullReport + i + ". " + MemoryCopy[j].ToString() + System.Environment.NewLine + System.Environment.NewLine;
                    i++;
                }

                FullReport = FullReport + System.Environment.NewLine + "End of report:--------------------";
                FullReport = FullReport + System.Environment.NewLine + System.Environment.NewLine;
                FullReport = FullReport + "For additional information, refer to the datagrids. This has been copied to your computer's memory." + System.Environment.NewLine + System.Environment.NewLine + "Developed by: Galmemex J. Elvitec.";
                // The report is copied before the storage calls below, so the clipboard text is
                // set even if one of those later steps throws.
                Clipboard.SetText(FullReport);
                Datasource.CreateIssueStorage(Data[0]);
                Datasource.PopulateIssueStorage(Data[0], lbFilesSearch);
                Refresh();
                // The same text is shown after copying, so the user sees exactly what is on the
                // clipboard.
                MessageBox.Show(FullReport, "IssueLogger - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception error)
            {
                // Any failure from the grid read, the responses query, the clipboard or storage
                // ends up here as an error box.
                MessageBox.Show(error.Message, "IssueLogger - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
