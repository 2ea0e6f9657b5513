/*
 * Handles the main window's button, key and grid events for logging and working on support issues.
 * Most handlers ask for a Yes/No confirmation, pass the selected grid row or the form's text to
 * the Datasource, DataManage or Database helpers, and then call Refresh. Refresh reloads the
 * pending grid, the charts, the combo boxes and the definition grids, and resets the issue form
 * for a new entry. Double-clicking a pending row loads that issue into the form and calls Lock,
 * which keeps the user on it until Complete, Update or Cancel calls Unlock. The first column of a
 * selected row serves throughout as the issue key for responses and attached files. A few handlers
 * also start external programs or move grid contents through the clipboard.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Norvinex;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using MimeRia;
using Microsoft.Win32;
using System.Data;
using System.Resources;
using LiveCharts;
using LiveCharts.Wpf;
using System.Diagnostics;
using System.Windows.Controls.Primitives;

namespace Norvinex
{
    public partial class MainWindow : Window
    {
        #region Event Preview Key Down

        //Event: User clicks a shortcut to MS Word
        private void btnWord_Click(object sender, RoutedEventArgs e)
        {
            // Process.Start with a bare program name lets the Windows shell look it up; when
            // nothing is registered under that name the call throws, and the catch turns that into
            // a message instead of an unhandled exception.
            try
            {
                Process.Start("winword");
            }
            catch (Exception)
            {
                MessageBox.Show("Cannot find MS Word");
            }
        }

        //Event: User clicks a shortcut to MS Calc
        private void btnCalculator_Click(object sender, RoutedEventArgs e)
        {
            //This event performs a command that starts Microsoft Calculator
            try
            {
                // Same launcher pattern: any failure to start "calc" is caught and reported rather
                // than crashing the window.
                Process.Start("calc");
            }
            catch (Exception)
            {
                MessageBox.Show("Cannot find MS Calculator");
            }
        }

        //Event performs a shortcut to MS Excel
        private void btnExcel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // "excel" is resolved by the shell in the same way, and a failed start lands in
                // the catch.
                Process.Start("excel");
            }
            catch (Exception)
            {
                MessageBox.Show("Cannot find MS Excel");
            }
        }

        //Comma detector for completed issue page
        private void txtIssueDescription_KeyDown(object sender, KeyEventArgs e)
        {
            //Checks if key pressed was a comma, halts if true
            if (e.Key == Key.OemComma)
            {
                MessageBox.Show("No commas allowed (because I want this app to be OLEDB-free)");
                // Setting Handled stops the key press here, so the comma never reaches the text
                // box; every other key passes through untouched.
                e.Handled = true;
            }
        }

        //Comma detector for the requester organization field
        private void cbRequesterOrganization_KeyDown(object sender, KeyEventArgs e)
        {
            //Checks if key pressed was a comma, halts if true
            if (e.Key == Key.OemComma)
            {
                MessageBox.Show("No commas allowed (because I want this app to be OLEDB-free)");
                // Same guard as the issue description box, so commas are kept out of the
                // organization text as well.
                e.Handled = true;
            }
        }

        //Comma detector for the requester name field
        private void txtRequesterName_KeyDown(object sender, KeyEventArgs e)
        {
            //Checks if key pressed was a comma, halts if true
            if (e.Key == Key.OemComma)
            {
                MessageBox.Show("No commas allowed (because I want this app to be OLEDB-free)");
                // The requester name gets the same comma block, which keeps all three free-text
                // issue fields consistent.
                e.Handled = true;
            }
        }

        #endregion

        #region Event Click

        //Event : Complete a log(complete a log entry then updating it's field and converting it into a salvageable issue)
        private void btnComplete_Click(object sender, RoutedEventArgs e)
        {
            // The prompt quotes the serial number in lblSerialNumber, which the pending-row
            // double-click filled from the selected issue before Lock.
            MessageBoxResult result = MessageBox.Show("Would you like to complete log: '" + lblSerialNumber.Content.ToString() + "'?", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                // Completion is keyed by that serial number and stamped with the current time;
                // Refresh then reloads the pending list so the completed issue drops out of it,
                // and Unlock returns the window to new-entry mode.
                Datasource.UpdateNew(lblSerialNumber.Content.ToString(), DateTime.Now);
                Refresh();
                Unlock();
            }
        }

        //Event : Switches back to the first tab
        private void btnViewModify_Click(object sender, RoutedEventArgs e)
        {
            tbTab.SelectedIndex = 0;
        }

        //Event : This is an internal method performing multiple tasks to refresh database components involving quick and no-load tasks:
        //-> Sets date, time
        //-> Resets combo box(all) field to default
        //-> Clears all screen boxes fields
        //-> Removes items in a ComboBox's field
        public void Refresh()
        {
            //Refreshes Chart
            ReloadCharts();

            //Searches Pending logs
            Database db = new Database();
            // The pending grid and the case count label are reloaded first, so they reflect
            // whatever change the caller has just made.
            db.SearchPending(dbPending, lblCases);

            //Refreshes Labels
            lblSerialNumber.Content = "ISSUE" + DateTime.Now.ToString("ssmmffff");
            // The serial number set above is "ISSUE" followed by seconds, minutes and
            // ten-thousandths of a second: at 10:42:07.1234 it becomes ISSUE07421234. The report
            // date uses a four-digit year, month and day, then 24-hour time.
            lblReportDate.Content = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The completion label is reset to one fixed value on every refresh, so a new entry
            // never carries a previous issue's completion date.
            lblDateofCompletion.Content = "1753-12-01 12:00:00";

            //Clears Message Fields
            txtIssueDescription.Text = "";
            // Only the typed text is cleared at this point; the combo box item lists are emptied
            // separately in the try block below.
            txtRequesterName.Text = "";
            cbRequesterOrganization.Text = "";
            cbClassification.Text = "";

            //Exception Callback---
            try
            {
                //Clears Items in combobox
                cbRequesterOrganization.Items.Clear();
                // These Clear calls run in order inside one try, and WPF throws from Items.Clear
                // when a control is bound through ItemsSource. The first clear that throws
                // therefore skips all the clears after it, and the catch swallows the error.
                cbClassification.Items.Clear();
                cbPriority.Items.Clear();
                cbManagedBy.Items.Clear();
                cbIssues.Items.Clear();
                dgProductDefinitions.Items.Clear();
                dgEscalationsDefinitions.Items.Clear();
                dgRequestersDefinitions.Items.Clear();
                dgPersonnelDefinitions.Items.Clear();
            }
            catch
            {
                //No implementation
            }
            //Populates start-up combo box defaults
            db.PopulateComboBox(cbRequesterOrganization,cbClassification, cbPriority, cbManagedBy, cbIssues, cbResponsePersonnel);

            //Populates Personnel
            db.PopulatePersonnel(dgPersonnelDefinitions);

            //Populates Priority
            db.PopulatePriority(dgEscalationsDefinitions);

            //Populates Product
            db.PopulateProduct(dgProductDefinitions);

            //Populates Requesters
            db.PopulateRequester(dgRequestersDefinitions);


            //This try-catch displays the suggestions advised in the settings page
            try
            {
                // The counters read the grid item counts after the Populate calls above, so they
                // reflect the definitions that were just loaded.
                lblEscalationCounter.Content = dgEscalationsDefinitions.Items.Count;
                lblPersonnelCounter.Content = dgPersonnelDefinitions.Items.Count;
                lblProductCounter.Content = dgProductDefinitions.Items.Count;
                lblRequesterCounter.Content = dgRequestersDefinitions.Items.Count;

                //=============
                int escalationRemainder = Convert.ToInt32(lblEscalationCounter.Content.ToString());
                // The counts are read back from the label text as integers; any conversion failure
                // falls into the empty catch and leaves the "left" labels unchanged.
                int productRemainder = Convert.ToInt32(lblProductCounter.Content.ToString());

                //=============
                int escalationDisplay = 20 - escalationRemainder;
                // The remaining slots are the add caps used by btnClassAdd_Click (20) and
                // btnProductAdd_Click (30) minus the loaded counts: 7 priorities leave 13 and 25
                // products leave 5.
                int productDisplay = 30 - productRemainder;

                //=============
                lblEscalationsLeft.Content = escalationDisplay.ToString() + " definitions left";
                // With the numbers above, the labels read "13 definitions left" and "5 definitions
                // left".
                lblProductsLeft.Content = productDisplay.ToString() + " definitions left";
            }
            catch
            {
                //No callback required
            }
        }

        //EVent : (Pending logs mouse double click) Populates single pending log to issue modifications page
        private void dbPending_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Any exception raised while reading the row or filling the form is swallowed, so in
            // that case the double-click does nothing visible.
            try
            {
                //This code locks the user interface and permits editing of the selected log
                Database a = new Database();

                //Defines list with components and assigns it to the class's string elements "database.getSingleRow() method"
                List<string> searchParams = new List<string>();
                // GetSingleRow returns the selected row as strings, and the code below reads them
                // by position: 0 serial, 1 requester name, 2 organization, 3 classification, 4
                // description, 5 report date, 7 priority, 8 managed by.
                searchParams = a.GetSingleRow(dbPending);


                // The serial number at index 0 is quoted in the prompt before anything in the form
                // changes.
                MessageBoxResult result = MessageBox.Show("Would you like to address pending log: '" + searchParams[0] + "' ?", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    lblSerialNumber.Content = searchParams[0];
                    txtRequesterName.Text = searchParams[1];
                    cbRequesterOrganization.Text = searchParams[2];
                    cbClassification.Text = searchParams[3];
                    txtIssueDescription.Text = searchParams[4];
                    lblReportDate.Content = searchParams[5];
                    cbPriority.Text = searchParams[7];
                    cbManagedBy.Text = searchParams[8];
                    // Lock runs only after the form holds the chosen issue, so locked editing mode
                    // always shows the issue being worked on.
                    Lock();
                }
            }
            catch
            {
                //No implementation
            }
        }

        //Event : User issues a 'pending' logs specific query
        private void btnViewDetails_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Database datab = new Database();
                // ViewMore receives the pending grid itself; any exception it raises is ignored.
                datab.ViewMore(dbPending);
            }
            catch
            {
                //No processing required
            }
        }

        //Event: User issues a 'inaccessible settings' query - Locks program settings
        public void Lock()
        {
            // Lock and Unlock flip the same set of controls in opposite directions. A control
            // added to one must be added to the other, or it stays in the wrong state once the
            // issue is finished.
            btnUpdateDetails.Visibility = Visibility.Visible;
            btnCancel.Visibility = Visibility.Visible;
            btnComplete.Visibility = Visibility.Visible;
            btnSubmit.Visibility = Visibility.Hidden;

            // Disabling the pending grid, the other tabs, the toolbar and auto-generate stops the
            // user from loading another issue or changing definitions while this one is open.
            dbPending.IsEnabled = false;
            tbFilterLogs.IsEnabled = false;
            tbDefinitions.IsEnabled = false;
            tbDatabaseOptions.IsEnabled = false;
            ToolBarMain.IsEnabled = false;
            btnAutoGenerate.IsEnabled = false;
            // Priority and managed-by stay fixed while an existing issue is open, and only the
            // text fields remain editable.
            cbPriority.IsEnabled = false;
            cbManagedBy.IsEnabled = false;
            // Delete, view-completed and pending stay hidden until Unlock, so the pending list
            // cannot be changed under the open issue.
            btnDeleteIssue.Visibility = Visibility.Hidden;
            btnViewCompleted.Visibility = Visibility.Hidden;
            btnPending.Visibility = Visibility.Hidden;
            ReloadCharts();
        }

        //Event: User issues a 'accessible settings' query - Unlocks program settings
        public void Unlock() 
        {
            // Unlock reloads the charts before it restores the controls that Lock disabled or hid.
            ReloadCharts();
            btnUpdateDetails.Visibility = Visibility.Hidden;
            btnCancel.Visibility = Visibility.Hidden;
            btnComplete.Visibility = Visibility.Hidden;
            btnSubmit.Visibility = Visibility.Visible;

            dbPending.IsEnabled = true;
            tbFilterLogs.IsEnabled = true;
            tbDefinitions.IsEnabled = true;
            tbDatabaseOptions.IsEnabled = true;
            ToolBarMain.IsEnabled = true;
            btnAutoGenerate.IsEnabled = true;
            cbPriority.IsEnabled = true;
            cbManagedBy.IsEnabled = true;
            btnDeleteIssue.Visibility = Visibility.Visible;
            btnViewCompleted.Visibility = Visibility.Visible;
            btnPending.Visibility = Visibility.Visible;

            try
            {
                // The pending list is reloaded last; if that fails the error is ignored and the
                // window still ends up unlocked.
                Datasource.SearchPending(dbPending, lblCases);
            }
            catch 
            {
                //nothing to process
            }
        }

        //EVent: User updates issue's description and attributes
        private void btnUpdateDetails_Click(object sender, RoutedEventArgs e)
        {
            // The confirmation quotes the serial number of the issue currently loaded through
            // Lock.
            MessageBoxResult result = MessageBox.Show("Would you like to update log: '" + lblSerialNumber.Content.ToString() + "'?", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                // The edited form is saved under its serial number, with the description treated
                // as on submit; Refresh then resets the form and reloads the lists, and Unlock
                // re-enables the controls and reloads pending issues again.
                Datasource.UpdateIssueEntry(lblSerialNumber.Content.ToString(), txtRequesterName.Text, cbRequesterOrganization.Text, cbClassification.Text, txtIssueDescription.Text.Replace(",", ""), cbPriority.Text, cbManagedBy.Text);
                Refresh();
                Unlock();
            }
        } 

        //Event: User cancels updating the current log
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Would you like to cancel log: '" + lblSerialNumber.Content.ToString() + "' updating?", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                // The order is the reverse of the update path, but both paths end with the
                // controls unlocked and the form reset.
                Unlock();
                Refresh();
            }
        }

        //=================================================================
        //Window chrome capture
        private void btnMinimize_Click(object sender, RoutedEventArgs e)
        {
            // Minimize is set directly because the window supplies its own chrome buttons.
            WindowState = WindowState.Minimized;
        }


        //Click for adding escalation
        private void btnClassAdd_Click(object sender, RoutedEventArgs e)
        {
            // The cap is checked against the rows currently in the grid, so it relies on Refresh
            // having reloaded the grid after every add, delete or import.
            if (dgEscalationsDefinitions.Items.Count < 20)
            {
                // Both the classification text and its description must be non-empty before
                // anything is stored.
                if (txtClassificationSemanticsDefinitions.Text != "" && txtEscalationDescriptionDefinitions.Text != "")
                {
                    // Refresh after the add reloads the grid, so the next cap check counts the new
                    // row.
                    Datasource.AddPriority(txtClassificationSemanticsDefinitions.Text, txtEscalationDescriptionDefinitions.Text);
                    Refresh();
                }
                else
                {
                    MessageBox.Show("Ensure all fields are filled!", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                MessageBox.Show("Only 20 Classifications are supported due to Analytical limitations!", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        //Click for deleting escalation
        private void btnClassDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // GetPriority reads a key from the selected row of the priority grid, and that key
                // is what DeletePriority removes. Any exception from either step is shown with its
                // message.
                string details = Datasource.GetPriority(dgEscalationsDefinitions);
                Datasource.DeletePriority(details);
                Refresh();
            }
            catch(Exception x)
            {
                MessageBox.Show("There was an error: " + x.Message.ToString(), "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        //Click for adding Requester
        private void btnRequesterAddDefinitions_Click(object sender, RoutedEventArgs e)
        {
            // The add call below passes organization, contact and supervisor in that order.
            if (txtRequestOrganizationDefinitions.Text != "" && txtRequesterContactDefinitions.Text != "" && txtOrganizationSupervisorDefinitions.Text != "")
            {
                Datasource.AddRequester(txtRequestOrganizationDefinitions.Text, txtRequesterContactDefinitions.Text, txtOrganizationSupervisorDefinitions.Text);
                Refresh();
            }
            else
            {
                MessageBox.Show("Ensure all fields are filled!", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        //Click for adding Personnel
        private void btnPersonnelAdd_Click(object sender, RoutedEventArgs e)
        {
            if (txtPersonnelDepartmentDefinitions.Text != "" && txtPersonnelDesignationDefinitions.Text != "" && txtPersonnelNameDefinitions.Text != "" && txtPersonnelSupervisorDefinitions.Text != "")
            {
                // The arguments go as name, designation, department, supervisor, which is a
                // different order from the emptiness checks above.
                Datasource.AddPersonnel(txtPersonnelNameDefinitions.Text, txtPersonnelDesignationDefinitions.Text, txtPersonnelDepartmentDefinitions.Text, txtPersonnelSupervisorDefinitions.Text);
                Refresh();
            }
            else
            {
                MessageBox.Show("Ensure all fields are filled!", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        //Click for adding product
        private void btnProductAdd_Click(object sender, RoutedEventArgs e)
        {
            // Products are capped at 30 by the same grid-count check that the priority add uses
            // with 20.
            if (dgProductDefinitions.Items.Count < 30)
            {
                if (txtProductDefinitions.Text != "" && txtPrincipalContactDefinitions.Text != "" && txtPrincipalEmailDefinitions.Text != "" && txtPrincipalNameDefinitions.Text != "" && txtPrincipalWebsiteDefinitions.Text != "")
                {
                    // The arguments go as product, principal name, contact, website, email, which
                    // is not the order of the checks above.
                    Datasource.AddProduct(txtProductDefinitions.Text, txtPrincipalNameDefinitions.Text, txtPrincipalContactDefinitions.Text, txtPrincipalWebsiteDefinitions.Text, txtPrincipalEmailDefinitions.Text);
                    Refresh();
                    ReloadCharts();
                }
                else
                {
                    MessageBox.Show("Ensure all fields are filled!", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                MessageBox.Show("Only 30 Products are supported due to Analytical limitations!", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        //Click for deleting requesters
        private void btnDeleteDefinitions_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The requester key is read from the selected grid row and then deleted; a failure
                // at either step is reported.
                string details = Datasource.GetRequester(dgRequestersDefinitions);
                Datasource.DeleteRequester(details);
                Refresh();
            }
            catch (Exception x)
            {
                MessageBox.Show("There was an error: " + x.Message.ToString(), "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        //Click for deleting personnel
        private void btnPersonnelDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Personnel are removed by the name read from the selected row.
                string details = Datasource.GetPersonnelName(dgPersonnelDefinitions);
                Datasource.DeletePersonnel(details);
                Refresh();
            }
            catch (Exception x)
            {
                MessageBox.Show("There was an error: " + x.Message.ToString(), "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        //Click for deleting products
        private void btnProductDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The product key comes from the selected product row, and Refresh then updates
                // the grid and the remaining-count label.
                string details = Datasource.GetProduct(dgProductDefinitions);
                Datasource.DeleteProduct(details);
                Refresh();

            }
            catch (Exception x)
            {
                MessageBox.Show("There was an error: " + x.Message.ToString(), "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        //code to load responses to a issue in reponses page
        private void btnLoadResponses_Click(object sender, RoutedEventArgs e)
        {
            // The issue is taken from the text of cbIssues, so an empty text means no issue is
            // chosen.
            if (cbIssues.Text != "")
            {

                MessageBoxResult result = MessageBox.Show("Would you like to load responses to issue: '" + cbIssues.Text + "'?", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    try
                    {
                        // Responses and files load in separate try blocks, so a failure loading
                        // responses is reported and the attached files still load.
                        Datasource.PopulateResponse(cbIssues.Text, dbResponse);
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show("There was an error: " + x.Message.ToString(), "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    try
                    {
                        if (cbIssues.Text != "")
                        {
                            // PopulateIssueStorage fills lbFiles with the stored items for this
                            // issue key.
                            Datasource.PopulateIssueStorage(cbIssues.Text, lbFiles);
                        }
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(x.Message.ToString());

                    }
                }


            }
            else
            {
                MessageBox.Show("Ensure you have selected an issue.", "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        //code to add a response
        private void btnAddResponse_Click(object sender, RoutedEventArgs e)
        {
            if (cbIssues.Text != "")
            {

                MessageBoxResult result = MessageBox.Show("Would you like to add action to issue: '" + cbIssues.Text + "'?", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
            try
            {
                // The response text and the responding personnel must both be filled; the issue
                // was already checked above.
                if (txtActionResponse.Text != "" && cbResponsePersonnel.Text != "")
                {

                    // Commas are stripped before the text goes to AddResponses, and the current
                    // time is recorded with it.
                    Datasource.AddResponses(cbIssues.Text, txtActionResponse.Text.Replace(",", ""), cbResponsePersonnel.Text, DateTime.Now);
                    // The response grid and the charts are reloaded, so the new response and any
                    // changed counts show at once.
                    Datasource.PopulateResponse(cbIssues.Text, dbResponse);
                    ReloadCharts();
                }
                else
                {
                    MessageBox.Show("Ensure that no field is empty.", "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("There was an error: " + x.Message.ToString(), "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
                }
            }
            else
            {
                MessageBox.Show("Ensure you have selected an issue.", "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }

        //Code to remove a response from a issue
        private void btnRemoveSingleAction_Click(object sender, RoutedEventArgs e)
        {
            if (cbIssues.Text != "")
            {
                // The response number is read from the selected response row, only so it can be
                // shown in the prompt.
                int intResponse = Datasource.GetResponseValue(dbResponse);

                MessageBoxResult result = MessageBox.Show("Would you like to remove responses " + intResponse.ToString() + "' for issue: '" + cbIssues.Text + "'?", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    try
                    {
                        // The value is read again after the modal prompt closes; the prompt blocks
                        // input, so the selection is still the same row.
                        int Response = Datasource.GetResponseValue(dbResponse);

                        Datasource.DeleteResponse(Response);

                        // Reloading the grid for the same issue removes the deleted row from view.
                        Datasource.PopulateResponse(cbIssues.Text, dbResponse);
                        ReloadCharts();
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show("There was an error: " + x.Message.ToString(), "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
            else
            {
                MessageBox.Show("Ensure you have selected an issue.", "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        //a method to clear all response of an issue
        private void btnRemoveActionAll_Click(object sender, RoutedEventArgs e)
        {
            if (cbIssues.Text != "")
            {

                MessageBoxResult result = MessageBox.Show("Would you like to remove all responses to issue: '" + cbIssues.Text + "'?", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    try
                    {
                        // Every response for the named issue is removed, and the grid below is
                        // reloaded so it shows the issue's remaining (empty) list.
                        Datasource.DeleteResponsesIssues(cbIssues.Text);

                        Datasource.PopulateResponse(cbIssues.Text, dbResponse);
                    ReloadCharts();
                }
                    catch (Exception x)
                    {
                        MessageBox.Show("There was an error: " + x.Message.ToString(), "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }

              
            }
            else
            {
                MessageBox.Show("Ensure you have selected an issue.", "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        //this selection event fetches what issue response is being shown of
        private void dbPending_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // No try guards this handler, and index 0 of the selected pending row is used as the
            // issue key for the response preview grid.
            Database a = new Database();

            //Defines list with components and assigns it to the class's string elements "database.getSingleRow() method"
            List<string> searchParams = new List<string>();
            searchParams = a.GetSingleRow(dbPending);

            // dgResponseFilter shows the responses of whichever pending issue is selected.
            Datasource.PopulateResponse(searchParams[0], dgResponseFilter);
        }
        //code to delete an Issue
        private void btnDeleteIssue_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Database a = new Database();

                //Defines list with components and assigns it to the class's string elements "database.getSingleRow() method"
                List<string> searchParams = new List<string>();
                // The issue key is taken from column 0 of the selected pending row, the same way
                // the double-click handler reads it.
                searchParams = a.GetSingleRow(dbPending);

                string Value;
                Value = searchParams[0];

                MessageBoxResult result = MessageBox.Show("Would you like to delete Issue Log: '"+Value+"'?", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {

                    // The issue record is deleted first and then its stored files, both by the
                    // same key; Refresh afterwards drops the issue from the pending list.
                    Datasource.DeleteIssues(Value);
                    Datasource.DeleteStorageIssue(Value);
                    Refresh();
                    ReloadCharts();
                }

            }
            catch(Exception x)
            {
                MessageBox.Show(x.Message.ToString(), "Asraya", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        //Export escalation data CSV
        private void btnExportCSVEscalation_Click(object sender, RoutedEventArgs e)
        {
            // The export is handed to DataManage without passing any grid or path from this
            // window.
            DataManage.ExportDataPriority();
        }
        //Export requester data CSV
        private void btnExportCSVRequester_Click(object sender, RoutedEventArgs e)
        {
            // Requester export works like the priority export.
            DataManage.ExportDataRequester();
        }
        //Export Personnel data CSV
        private void btnExportCSVPersonnel_Click(object sender, RoutedEventArgs e)
        {
            // Personnel export works the same way.
            DataManage.ExportDataPersonnel();
        }
        //Export product data CSV
        private void btnExportCSVProduct_Click(object sender, RoutedEventArgs e)
        {
            // Product export works the same way.
            DataManage.ExportDataProduct();
        }
        //Export Responses
        private void btnSaveLogResponse_Click(object sender, RoutedEventArgs e)
        {
            // This export uses a DatabaseManager instance and reports its outcome in
            // lbResponseStatus.
            DatabaseManager dm = new DatabaseManager();
            dm.ExportDataUpdateLog(lbResponseStatus);
        }
        //Export response data CSV
        private void btnExportResponse_Click(object sender, RoutedEventArgs e)
        {
            // The response export takes no arguments.
            DataManage.ExportDataResponse();
        }
        //Import logs
        private void btnImportResponse_Click(object sender, RoutedEventArgs e)
        {
            // The import gets the search grid, a status label and a progress bar to report into;
            // Refresh then reloads every list so imported data shows.
            DataManage.DataUpdateResponse(dgSearch, lbResponseStatus, pbResponseBar);
            Refresh();
            ReloadCharts();
        }

        private void btnExportCSVResponse_Click(object sender, RoutedEventArgs e)
        {
            // This calls the same export as btnExportResponse_Click.
            DataManage.ExportDataResponse();
        }

        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
        }

        //Loads web Page
        private void btnVisitWebsite_Click(object sender, RoutedEventArgs e)
        {
            // The website label's text goes straight to the shell, which opens it with the default
            // handler; an empty or unusable value throws and is reported.
            try
            {
                // Prepare for launch!
                System.Diagnostics.Process.Start(lblPrincipalWebsiteDefinition.Content.ToString());
            }
            catch (Exception x)
            {
                MessageBox.Show("There was an error: " + x.Message.ToString() + " has been added to memory.", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }

        }


        //Copies the issue serial number to the clipboard
        private void btnClipboards_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clipboard.SetText can throw when the clipboard cannot be opened, and the catch
                // reports that instead of crashing.
                Clipboard.SetText(lblSerialNumber.Content.ToString());
                MessageBox.Show("Issue: " + lblSerialNumber.Content.ToString() + " has been added to memory.", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception x)
            {
                MessageBox.Show("There was an error: " + x.Message.ToString() + " has been added to memory.", "Asraya - Developed by Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        /// <summary>
        /// Static, so one value is shared by every MainWindow; it holds the last issue key selected
        /// in the search grid and keeps its old value when a later selection fails.
        /// </summary>
        public static string IssueSelection = "";

        private void dgSearch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every exception here is swallowed, so a selection that cannot be read leaves the
            // preview grid, the file list and IssueSelection as they were.
            try
            {
                Database a = new Database();

                //Defines list with components and assigns it to the class's string elements "database.getSingleRow() method"
                List<string> searchParams = new List<string>();
                // The search grid has its own row reader, and index 0 of the row it returns is the
                // issue key.
                searchParams = a.GetSingleRowSearchResult(dgSearch);

                Datasource.PopulateResponse2(searchParams[0], dgSearchFilterLogResults);
                IssueSelection = searchParams[0];
                // Storage is created before it is listed, the same order btnAddResponseMain_Click
                // uses.
                Datasource.CreateIssueStorage(searchParams[0]);
                Datasource.PopulateIssueStorage(searchParams[0], lbFilesSearch);
            }
            catch
            {

            }
        }



        private void btnViewMoreMain_Click(object sender, RoutedEventArgs e)
        {
            Database datab = new Database();
            // The "view more" details here run against the pending grid.
            datab.ViewMorePending(dbPending);
        }

        private void btnSearchPending_Click(object sender, RoutedEventArgs e)
        {
            // Search results and their count go to the search tab's grid and label.
            Datasource.SearchPending(dgSearch, lblEntryCount);
        }

        private void btnSearchComplete_Click(object sender, RoutedEventArgs e)
        {
            // SearchNotLike fills the same grid and label as the pending search.
            Datasource.SearchNotLike(dgSearch, lblEntryCount);
        }

        private void btnExit_Click_1(object sender, RoutedEventArgs e)
        {
            // Both exit buttons simply close this window.
            Close();
        }

        private void btnExit_Click_2(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnImportCSVEscalation_Click(object sender, RoutedEventArgs e)
        {
            // Each import receives its definition grid, and Refresh then reloads every grid and
            // counter.
            DataManage.UpdateDefinitionsEscalation(dgEscalationsDefinitions);
            Refresh();
        }

        private void btnImportCSVRequest_Click(object sender, RoutedEventArgs e)
        {
            // Requester import follows the same pattern.
            DataManage.UpdateDefinitionsRequester(dgRequestersDefinitions);
            Refresh();
        }

        private void btnImportCSVPersonnel_Click(object sender, RoutedEventArgs e)
        {
            // Personnel import follows the same pattern.
            DataManage.UpdateDefinitionsPersonnel(dgPersonnelDefinitions);
            Refresh();
        }

        private void btnImportCSVProduct_Click(object sender, RoutedEventArgs e)
        {
            // Product import follows the same pattern; the 30-product cap is not checked on this
            // path.
            DataManage.UpdateDefinitionsProduct(dgProductDefinitions);
            Refresh();
        }

        private void btnWebsite_Click(object sender, RoutedEventArgs e)
        {
            // A fixed web address is handed to the shell, which opens it with the default handler.
            System.Diagnostics.Process.Start("http://support.example");
        }

        private void btnViewCompleted_Click(object sender, RoutedEventArgs e)
        {
            // The pending grid is refilled with a different query; btnPending_Click fills it again
            // through SearchPending2.
            Datasource.SearchNotLike2(dbPending);
        }

        private void btnPendingIssues_Click(object sender, RoutedEventArgs e)
        {
            // This fills the search grid exactly as btnSearchPending_Click does.
            Datasource.SearchPending(dgSearch, lblEntryCount);
        }

        private void btnExportResponses_Click(object sender, RoutedEventArgs e)
        {
            string fileName;
            string Title2;


            try
            {
                // The Copy command copies only selected rows, so selection is widened to all rows
                // with headers, copied as CSV among other clipboard formats, and then set back to
                // single selection.
                dgSearchFilterLogResults.SelectionMode = DataGridSelectionMode.Extended;
                dgSearchFilterLogResults.SelectAll();
                dgSearchFilterLogResults.ClipboardCopyMode = DataGridClipboardCopyMode.IncludeHeader;
                ApplicationCommands.Copy.Execute(null, dgSearchFilterLogResults);
                dgSearchFilterLogResults.UnselectAll();
                dgSearchFilterLogResults.SelectionMode = DataGridSelectionMode.Single;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message.ToString());
            }

            var dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.Title = "Asraya - Save your CSV file";
            dialog.Filter = "CSV File.csv|*.csv";
            // ShowDialog returns a nullable bool, and only an explicit true means the user picked
            // a file.
            bool? result = dialog.ShowDialog();
            if (result == true)
            {
                try
                {
                    fileName = dialog.FileName;


                    Title2 = fileName;


                    // The CSV text comes from the clipboard that the copy above filled.
                    string clipboardContent = (string)Clipboard.GetData(DataFormats.CommaSeparatedValue);
                    // WriteAllText replaces an existing file and creates the file when it is
                    // missing.
                    File.WriteAllText(Title2, clipboardContent, Encoding.UTF8);
                    // The saved file is then opened with whatever program the shell associates
                    // with .csv.
                    System.Diagnostics.Process.Start(Title2);
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.Message.ToString());
                }
            }



        }

        private void btnSearchMostResponded_Click(object sender, RoutedEventArgs e)
        {
            Database datab = new Database();
            // The most-responded issue label becomes the search term. If it reads "X" and three
            // rows match, the count label shows "Searched for term: 'X', Entries Yield: 3", and
            // the search tab is brought forward.
            txtSearch.Text = lblMostRespondedIssue.Content.ToString();
            datab.SearchCommon(txtSearch, dgSearch);
            lblEntryCount.Content = "Searched for term: '" + txtSearch.Text + "', Entries Yield: " + dgSearch.Items.Count.ToString();
            tbFilterLogs.IsSelected = true;
        }

        private void btnSearchLeastResponded_Click(object sender, RoutedEventArgs e)
        {
            Database datab = new Database();
            // Same flow as the first shortcut, using the least-responded issue label.
            txtSearch.Text = lblLeastResponsesIssue.Content.ToString();
            datab.SearchCommon(txtSearch, dgSearch);
            lblEntryCount.Content = "Searched for term: '" + txtSearch.Text + "', Entries Yield: " + dgSearch.Items.Count.ToString();
            tbFilterLogs.IsSelected = true;
        }

        private void btnPending_Click(object sender, RoutedEventArgs e)
        {
            // The pending grid is restored through SearchPending2 after the completed view has
            // replaced it.
            Datasource.SearchPending2(dbPending);
        }

        private void btnAddResponseMain_Click(object sender, RoutedEventArgs e)
        {
            List<string> searchParams = new List<string>();
            // SelectedIndex is -1 when no pending row is selected, so the handler proceeds only
            // for 0 and above.
            if (!(dbPending.SelectedIndex < 0))
            {
                try
                {


                    // When reading the row fails, searchParams stays empty and the [0] index below
                    // throws; the outer catch then shows that error.
                    try
                    {
                        Database a = new Database();
                        searchParams = a.GetSingleRow(dbPending);
                    }
                    catch
                    {

                    }

                    // Putting the key into cbIssues makes the responses tab act on this issue just
                    // as if it had been picked there.
                    cbIssues.Text = searchParams[0];
                    Datasource.PopulateResponse(cbIssues.Text, dbResponse);
                    tbResponses.IsSelected = true;
                    txtActionResponse.Focus();
                    // The issue's storage is created before its files are listed into lbFiles.
                    Datasource.CreateIssueStorage(cbIssues.Text);
                    Datasource.PopulateIssueStorage(cbIssues.Text, lbFiles);
                }
                catch (Exception x)
                {
                    MessageBox.Show("There was an error: " + x.Message.ToString(), "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                MessageBox.Show("Ensure you have selected an issue.", "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void btnUseRequester_Click(object sender, RoutedEventArgs e)
        {
            // The text "..." is treated as no requester selected; any other contact text is copied
            // into the requester name field.
            if (lblRequesterOrganizationContactDefinitions.Content.ToString() != "...")
            {
                txtRequesterName.Text = lblRequesterOrganizationContactDefinitions.Content.ToString();
            }
            else
            {
                MessageBox.Show("No Requester Organization selected.", "Asraya - Galmemex J. Elvitec", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion
    }
}
