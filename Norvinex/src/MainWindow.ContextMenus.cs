/*
 * Handles the pending-issue context menu and the most-recent-issue button for the main window.
 * Both menu handlers follow the same path: check that a row is selected in dbPending, read that
 * row through a new MimeRia.Database, and take the row's first value as the issue
 * number. Add Response then loads that issue's responses and stored files and switches to the
 * responses tab, while Copy puts the number on the clipboard. The button instead copies the most
 * recent issue label into the search box, runs the shared search into dgSearch and shows the
 * filter-logs tab.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Norvinex
{
    public partial class MainWindow : Window
    {
        #region[Context Menus]

        /// <summary>
        /// Opens the selected pending issue in the responses tab.
        /// </summary>
        private void mnuAddResponse_Click(object sender, RoutedEventArgs e)
        {
            // The list starts empty, so if GetSingleRow throws and its error is swallowed, reading
            // element 0 throws ArgumentOutOfRangeException, which the outer catch shows as an
            // error message.
            List<string> lstIndividual = new List<string>();
            // SelectedIndex is -1 when no row is selected, which sends control to the prompt in
            // the else branch.
            if (dbPending.SelectedIndex >= 0)
            {
                try
                {
                    try
                    {
                        int intIndex = dbPending.SelectedIndex;
                        MimeRia.Database dbCoreInstance = new MimeRia.Database();
                        lstIndividual = dbCoreInstance.GetSingleRow(dbPending);
                    }
                    catch
                    {
                    }

                    // The row's first value is used as the issue number, and the later calls read
                    // it back from cbIssues.Text.
                    cbIssues.Text = lstIndividual[0];
                    this.Datasource.PopulateResponse(cbIssues.Text, dbResponse);
                    tbResponses.IsSelected = true;
                    txtActionResponse.Focus();
                    // Storage for the issue is created before lbFiles is filled from that storage.
                    this.Datasource.CreateIssueStorage(cbIssues.Text);
                    this.Datasource.PopulateIssueStorage(cbIssues.Text, lbFiles);
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show("There was an error: " + ex.Message, "Asraya - Jordan Avery", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Ensure you have selected an issue.", "Asraya - Jordan Avery", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Copies Issue Number to user's Windows Clipboard.
        /// </summary>
        private void mnuCopyIssueNo_Click(object sender, RoutedEventArgs e)
        {
            List<string> lstIndividual = new List<string>();
            if (dbPending.SelectedIndex >= 0)
            {
                try
                {
                    try
                    {
                        int intIndex = dbPending.SelectedIndex;
                        MimeRia.Database dbCoreInstance = new MimeRia.Database();
                        lstIndividual = dbCoreInstance.GetSingleRow(dbPending);
                    }
                    catch
                    {
                    }

                    // Same row lookup as Add Response, and an empty result reaches the outer catch
                    // the same way.
                    System.Windows.Clipboard.SetText(lstIndividual[0]);
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show("There was an error: " + ex.Message, "Asraya - Jordan Avery", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Ensure you have selected an issue.", "Asraya - Jordan Avery", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Displays most recent issue.
        /// </summary>
        private void btnDispMostRecent_Click(object sender, RoutedEventArgs e)
        {
            MimeRia.Database dbInstance = new MimeRia.Database();
            // SearchCommon reads txtSearch, so the label's issue number must be written there
            // before the search runs.
            txtSearch.Text = lblMostRecentIssue.Content.ToString();
            dbInstance.SearchCommon(txtSearch, dgSearch);
            // The count is read after the search fills dgSearch, so for example one matching row
            // shows "Entries Yield: 1".
            lblEntryCount.Content = "Searched for term: '" + txtSearch.Text + "', Entries Yield: " + dgSearch.Items.Count.ToString();
            tbFilterLogs.IsSelected = true;
        }
        #endregion

    }
}
