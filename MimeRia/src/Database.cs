/*
 * Every read and write the application makes goes through this class, against a local SQLite file
 * and a per-issue folder of encrypted attachments. CreatePrimaryDatabase (or CreatePrimary) runs
 * first and sets up the directories, a database file holding six tables, and the XML file that
 * stores the attachment root. Storage() later reads that root to build every attachment path. Most
 * write methods open a fresh connection on ConnectionStringFinal, run one statement, report the
 * outcome in a message box and copy any error text to the clipboard. Query methods either return
 * counts and strings, or copy rows into static ObservableCollections that they bind to the
 * DataGrid passed in. The getter, delete and ViewMore methods later read those same collections by
 * the grid's SelectedIndex, so the grid must first be filled by the matching Populate or Search
 * method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.Data;
using System.Diagnostics;
using System.Windows.Threading;

using AsrayaSecurity;

namespace MimeRia
{
    /// <summary>
    /// Instances hold only the Security helper. Every collection, path and connection string is
    /// static, so all instances share the same bound collections and the same IssueNo.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// The four directory fields nest under the common application data folder. Field 1 is the
        /// parent of 2, and 2 is the parent of both 3 (the database) and 4 (files). Paths are
        /// joined with forward slashes, which the Windows file APIs accept alongside backslashes.
        /// </summary>
        private static readonly string DatabaseDirectory1 = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"/Example Vendor";
        private static readonly string DatabaseDirectory2 = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"/Example Vendor/Asraya";
        private static readonly string DatabaseDirectory3 = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"/Example Vendor/Asraya/database";
        private static readonly string DatabaseDirectory4 = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"/Example Vendor/Asraya/Files";

        /// <summary>
        /// ConnectionStringFinal is the same data source as ConnectionString with the Password
        /// field added. All table work goes through it. The bare ConnectionString is used only to
        /// attach the password right after the file is created.
        /// </summary>
        public static string ConnectionStringFinal = @"Data Source=" + DatabaseDirectory3 + "/Asraya.db;Version=3;Password=DATABASE_PASSWORD_PLACEHOLDER;";
        public static string ConnectionString = @"Data Source=" + DatabaseDirectory3 + "/Asraya.db;Version=3;";

        /// <summary>
        /// Table names are joined into the SQL text rather than passed as parameters, because
        /// SQLite parameters can stand only for values, not for identifiers.
        /// </summary>
        private static string TableName = @"IssueTable";
        private static string TableResponse = @"IssueResponses";
        private static string TablePersonnel = @"IssuePersonnel";
        private static string TablePriority = @"IssuePriority";
        private static string TableRequester = @"IssueRequester";
        private static string TableProduct = @"IssueProduct";

        /// <summary>
        /// The column order here is relied on by position wherever issue rows are read back: 0
        /// IssueNo, 1 RequesterName, 2 RequesterOrganization, 3 Product, 4 IssueDescription, 5
        /// Priority, 6 ManagedBy, 7 IssueDate, 8 AddressedDate. Reordering or inserting columns
        /// shifts every index used in the search and statistics methods.
        /// </summary>
        public static string CreateTable = @"CREATE TABLE " + TableName + " (IssueNo TEXT, RequesterName TEXT, RequesterOrganization TEXT, Product TEXT, IssueDescription TEXT, Priority TEXT, ManagedBy TEXT, IssueDate DATETIME, AddressedDate DATETIME)";
        /// <summary>
        /// No is the only declared primary key in the schema. AddResponses supplies it from the
        /// clock instead of letting SQLite assign it, and an insert whose No already exists fails
        /// with a constraint error that the catch reports.
        /// </summary>
        public static string CreateResponses = @"CREATE TABLE " + TableResponse + " (No INTEGER PRIMARY KEY, IssueNo TEXT, Action TEXT, ManagedBy TEXT, ActionDate DATETIME)";
        /// <summary>
        /// The personnel, priority, requester and product tables have no key. Their delete methods
        /// remove every row whose first column equals the given text, and their Bind methods show
        /// only the first matching row.
        /// </summary>
        public static string CreatePersonnel = @"CREATE TABLE " + TablePersonnel + " (Name TEXT, Designation TEXT, Department TEXT, Supervisor TEXT)";
        public static string CreatePriority = @"CREATE TABLE " + TablePriority + " (EscalationLevel TEXT, EscalationDescription TEXT)";
        public static string CreateRequester = @"CREATE TABLE " + TableRequester + " (RequesterOrganizations TEXT, OrganizationContact TEXT, Supervisor TEXT)";
        public static string CreateProduct = @"CREATE TABLE " + TableProduct + " (Products TEXT, PrincipalName TEXT, PrincipalContact TEXT, PrincipalWebsite TEXT, PrincipalEmail TEXT)";

        /// <summary>
        /// Tester is run only by CreatePrimary, as a read check after the tables are made.
        /// </summary>
        private static string Tester = @"SELECT * FROM " + TableName + ";";

        /// <summary>
        /// SearchResult backs the main issue grid. SearchCommon and SearchDate refill it.
        /// DeleteData, GetMainIssueID, GetValue, ViewMore, RemoveSelection and DeleteSelectionData
        /// read it by position, so their results match the screen only while the grid shows this
        /// collection in the same order.
        /// </summary>
        private static ObservableCollection<Searched> SearchResult = new ObservableCollection<Searched>();
        /// <summary>
        /// SearchedPending is refilled by both SearchPending and SearchNotLike, so it holds
        /// whichever of the two ran last. ViewMorePending and RemoveRow read it.
        /// </summary>
        private static ObservableCollection<Searched> SearchedPending = new ObservableCollection<Searched>();

        /// <summary>
        /// SearchedPending2 is filled by SearchPending2 and SearchResult2 by SearchNotLike2.
        /// Nothing in this class reads either of them back by index.
        /// </summary>
        private static ObservableCollection<Searched> SearchResult2 = new ObservableCollection<Searched>();
        private static ObservableCollection<Searched> SearchedPending2 = new ObservableCollection<Searched>();

        /// <summary>
        /// ResponseAction is filled by PopulateResponse and read by index by GetResponseValue and
        /// GetResponseIssueID. ResponseAction2 is filled only by PopulateResponse2.
        /// </summary>
        private static ObservableCollection<Responses> ResponseAction = new ObservableCollection<Responses>();
        private static ObservableCollection<Responses> ResponseAction2 = new ObservableCollection<Responses>();

        /// <summary>
        /// Each lookup collection is cleared and refilled by its Populate method and read by index
        /// by the matching getter: GetPersonnelName, GetPriority, GetRequester or GetProduct.
        /// </summary>
        private static ObservableCollection<Personnel> PersonnelDeclarations = new ObservableCollection<Personnel>();

        private static ObservableCollection<Priority> Priority = new ObservableCollection<Priority>();

        private static ObservableCollection<Requester> Requester = new ObservableCollection<Requester>();

        private static ObservableCollection<Product> Product = new ObservableCollection<Product>();

        /// <summary>
        /// DataPath is the SQLite file checked at startup. StoragePath is the XML file whose first
        /// table's first cell holds the attachment root folder.
        /// </summary>
        public static string DataPath = DatabaseDirectory3 + "/Asraya.db";
        public static string StoragePath = DatabaseDirectory4 + "/filestorage.xml";

        /// <summary>
        /// IssueNo is public and static, and both DeleteData and DeleteSelectionData overwrite it.
        /// After either call it holds the last issue number that method processed.
        /// </summary>
        public static string IssueNo;

        /// <summary>
        /// Password has two roles: it is attached to a newly created database file, and it is the
        /// key passed to every attachment encrypt and decrypt call.
        /// </summary>
        private static string Password = @"DATABASE_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Security performs the attachment encryption in UploadIssueFile and the decryption in
        /// DownloadStorageFile.
        /// </summary>
        AsrayaSecure Security = new AsrayaSecure();

        /// <summary>
        /// Makes sure the four directories exist, checking parent before child.
        /// DirectoryInfo.Create also builds any missing parents. Folders that already exist are
        /// left as they are, so repeated calls change nothing once all four are present.
        /// </summary>
        public void PrimaryDatabaseCheck()
        {
            DirectoryInfo AsrayaDirectory1 = new DirectoryInfo(DatabaseDirectory1);
            DirectoryInfo AsrayaDirectory2 = new DirectoryInfo(DatabaseDirectory2);
            DirectoryInfo AsrayaDirectory3 = new DirectoryInfo(DatabaseDirectory3);
            DirectoryInfo AsrayaDirectory4 = new DirectoryInfo(DatabaseDirectory4);

            if (!AsrayaDirectory1.Exists)
            {
                AsrayaDirectory1.Create();
            }

            if (!AsrayaDirectory2.Exists)
            {
                AsrayaDirectory2.Create();
            }

            if (!AsrayaDirectory3.Exists)
            {
                AsrayaDirectory3.Create();
            }

            if (!AsrayaDirectory4.Exists)
            {
                AsrayaDirectory4.Create();
            }

        }

        /// <summary>
        /// Startup routine that guarantees the folders, a database file with all six tables, and
        /// the storage XML. It handles three database states. A missing file is created, given the
        /// password and filled with tables. A zero-byte file gets the same steps without
        /// CreateFile. A file with content is left alone, and its tables are not checked.
        /// </summary>
        public void CreatePrimaryDatabase()
        {
            // This runs first because CreateFile needs DatabaseDirectory3 and the XML write needs
            // DatabaseDirectory4.
            PrimaryDatabaseCheck();

            FileInfo Fi = new FileInfo(DataPath);
            FileInfo Sf = new FileInfo(StoragePath);

            if (!Fi.Exists)
            {
                MessageBox.Show("There was an error, no database found in system. Attempting to create a new (and empty one) database, click to continue...", "Asraya", MessageBoxButton.OK, MessageBoxImage.Hand);

                // CreateFile writes an empty file. The schema comes only from the commands that
                // follow.
                SQLiteConnection.CreateFile(DataPath);
                using (SQLiteConnection CreateConnection1 = new SQLiteConnection(ConnectionString))
                {
                    // This connection is never opened. SetPassword is applied to it, and it is
                    // closed and disposed at once, before a second connection whose string carries
                    // the password creates the tables.
                    CreateConnection1.SetPassword(Password);
                    CreateConnection1.Close();
                }

                using (SQLiteConnection CreateConnection2 = new SQLiteConnection(ConnectionStringFinal))
                {
                    // The six CREATE TABLE statements share one open connection and run in schema
                    // order. There is no try block here, so a failure throws out of the method,
                    // and any tables already created stay in the file.
                    SQLiteCommand CreateCommand1 = new SQLiteCommand(CreateTable, CreateConnection2);
                    SQLiteCommand CreateCommand2 = new SQLiteCommand(CreateResponses, CreateConnection2);
                    SQLiteCommand CreateCommand3 = new SQLiteCommand(CreatePersonnel, CreateConnection2);
                    SQLiteCommand CreateCommand4 = new SQLiteCommand(CreatePriority, CreateConnection2);
                    SQLiteCommand CreateCommand5 = new SQLiteCommand(CreateRequester, CreateConnection2);
                    SQLiteCommand CreateCommand6 = new SQLiteCommand(CreateProduct, CreateConnection2);

                    CreateConnection2.Open();
                    CreateCommand1.ExecuteNonQuery();
                    CreateCommand2.ExecuteNonQuery();
                    CreateCommand3.ExecuteNonQuery();
                    CreateCommand4.ExecuteNonQuery();
                    CreateCommand5.ExecuteNonQuery();
                    CreateCommand6.ExecuteNonQuery();
                    CreateConnection2.Close();

                    MessageBox.Show("Created a new database successfully. If you had some prior entries in the database, you might need to import backup CSVs and ensure system is up-to-date. But if this is your first start up, there is no need to worry as this is a standard process. Always remember to dump CSV data files for backups, so that in the future, if something happens to your central database, you can import old data CSVs.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                
            }
            else
            {
                // A zero-length file is treated like a missing one. The password and schema steps
                // repeat on the existing empty file, which is why CreateFile is skipped in this
                // branch. A non-empty file skips everything, even when some tables are absent.
                if (Fi.Length <= 0)
                {
                    MessageBox.Show("There was an error detected in database (empty tables), attempting to create new database... click to continue.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Hand);

                    using (SQLiteConnection CreateConnection1 = new SQLiteConnection(ConnectionString))
                    {
                        CreateConnection1.SetPassword(Password);
                        CreateConnection1.Close();
                    }

                    using (SQLiteConnection CreateConnection2 = new SQLiteConnection(ConnectionStringFinal))
                    {
                        SQLiteCommand CreateCommand1 = new SQLiteCommand(CreateTable, CreateConnection2);
                        SQLiteCommand CreateCommand2 = new SQLiteCommand(CreateResponses, CreateConnection2);
                        SQLiteCommand CreateCommand3 = new SQLiteCommand(CreatePersonnel, CreateConnection2);
                        SQLiteCommand CreateCommand4 = new SQLiteCommand(CreatePriority, CreateConnection2);
                        SQLiteCommand CreateCommand5 = new SQLiteCommand(CreateRequester, CreateConnection2);
                        SQLiteCommand CreateCommand6 = new SQLiteCommand(CreateProduct, CreateConnection2);
                        CreateConnection2.Open();
                        CreateCommand1.ExecuteNonQuery();
                        CreateCommand2.ExecuteNonQuery();
                        CreateCommand3.ExecuteNonQuery();
                        CreateCommand4.ExecuteNonQuery();
                        CreateCommand5.ExecuteNonQuery();
                        CreateCommand6.ExecuteNonQuery();
                        CreateConnection2.Close();

                        MessageBox.Show("Created a new database successfully. If you had some prior entries in the database, you might need to import backup CSVs and ensure system is up-to-date.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
                    }

                }
            }

            // When the storage XML is missing, filestorage.xml is read from the application base
            // directory, its first cell is set to DatabaseDirectory4, and the result is written to
            // StoragePath. If that source file cannot be read, ReadXml throws to the caller.
            if (!Sf.Exists)
            {
                DataSet filestorage = new DataSet();
                filestorage.ReadXml(System.AppDomain.CurrentDomain.BaseDirectory + @"/filestorage.xml");
                // Tables[0].Rows[0][0] is the single cell the whole storage scheme depends on.
                // Storage and StorageChange read and write exactly this position.
                filestorage.Tables[0].Rows[0][0] = DatabaseDirectory4;
                filestorage.WriteXml(StoragePath);
            }
          
        }

        /// <summary>
        /// Returns the attachment root read from the storage XML. Any failure, such as a missing
        /// file, table or row, shows the message and returns the text held in path. Callers then
        /// keep building paths from that returned value.
        /// </summary>
        public string Storage()
        {
            string path = "Error";

            try
            {
                DataSet filestorage = new DataSet();
                filestorage.ReadXml(StoragePath);
                string folder = filestorage.Tables[0].Rows[0][0].ToString();
                return folder;
            }
            catch(Exception)
            {
                MessageBox.Show("Could not file filestorage.xml that is a critical mapper of files, hence the application will now close. Contact your nearest Asraya Administrator ASAP.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Hand);
                return path;
            }

            
        }

        /// <summary>
        /// Ensures the storage root and its fixed subfolder exist. Every per-issue folder lives
        /// inside that subfolder. Errors are reported in a message box and not rethrown.
        /// </summary>
        public void CreatePrimaryStorage()
        {
            try
            {
                // Storage() is read fresh on each call, so a root changed by StorageChange applies
                // at once to later uploads, listings and deletes.
                string local = Storage();
                DirectoryInfo AsrayaDirectory4 = new DirectoryInfo(local);

                if (!AsrayaDirectory4.Exists)
                {
                    AsrayaDirectory4.Create();
                }

                string local2 = local + @"/Asraya";
                DirectoryInfo AsrayaDirectory5 = new DirectoryInfo(local2);

                if (!AsrayaDirectory5.Exists)
                {
                    AsrayaDirectory5.Create();
                }
            }catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            
        }

        /// <summary>
        /// Builds the chain root, fixed subfolder, Issue, creating whichever levels are missing.
        /// The issue number becomes a path segment unchanged: issue "IT-0042" maps to
        /// "&lt;root&gt;/&lt;subfolder&gt;/IT-0042".
        /// </summary>
        public void CreateIssueStorage(string Issue)
        {
            try
            {
                string local = Storage();
                DirectoryInfo AsrayaDirectory4 = new DirectoryInfo(local);

                if (!AsrayaDirectory4.Exists)
                {
                    AsrayaDirectory4.Create();
                }

                string local2 = local + @"/Asraya";

                DirectoryInfo AsrayaDirectory5 = new DirectoryInfo(local2);

                if (!AsrayaDirectory5.Exists)
                {
                    AsrayaDirectory5.Create();
                }

                // With an empty Issue, local3 ends in a slash and names the subfolder itself, so
                // no further level is created.
                string local3 = local2 + @"/" + Issue;
                DirectoryInfo AsrayaDirectory6 = new DirectoryInfo(local3);

                if (!AsrayaDirectory6.Exists)
                {
                    AsrayaDirectory6.Create();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }

        /// <summary>
        /// Lists the stored file names, without paths, for one issue folder. A missing folder makes
        /// GetFiles throw DirectoryNotFoundException, and the error is shown after the list has
        /// already been cleared.
        /// </summary>
        public void PopulateIssueStorage(string Issue, ListBox Lister)
        {
            try
            {
                // Clearing first leaves the ListBox empty rather than stale if the folder lookup
                // then fails.
                Lister.Items.Clear();
                string local2 = Storage() + @"/Asraya/" + Issue;
                DirectoryInfo AsrayaDirectory7 = new DirectoryInfo(local2);
                foreach (FileInfo fi in AsrayaDirectory7.GetFiles())
                {
                    Lister.Items.Add(fi.Name);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }

        /// <summary>
        /// Upload flow: pick one file, make sure the issue folder exists, write an encrypted copy
        /// there under the picked file's own name, then refresh the list. Cancelling the dialog
        /// returns false or null, and nothing else happens.
        /// </summary>
        public void UploadIssueFile(string Issue, ListBox Lister)
        {
            try
            {
                Microsoft.Win32.OpenFileDialog openDlg = new Microsoft.Win32.OpenFileDialog();
                openDlg.Multiselect = false;
                openDlg.Title = "Upload file to Asraya";

                Nullable<Boolean> result = openDlg.ShowDialog();

                if(result == true)
                {
                    // SafeFileName is the bare name, reused as the stored name. FileName is the
                    // full source path that the encryptor reads.
                    string FileName = openDlg.SafeFileName;
                    string FileFinal = openDlg.FileName;
                    // CreateIssueStorage must run before the write, because the destination folder
                    // may not exist yet for an issue's first attachment.
                    CreateIssueStorage(Issue);
                    string local = Storage() + @"/Asraya/" + Issue + @"/" + FileName;

                    // The stored copy is written by SecureEncryptFile with the shared Password.
                    // DownloadStorageFile must pass the same Password to SecureDecryptFile to read
                    // it back.
                    Security.SecureEncryptFile(FileFinal, local, Password);

                    Lister.Items.Clear();
                    PopulateIssueStorage(Issue, Lister);
                    
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }

        /// <summary>
        /// Reverse of UploadIssueFile. It decrypts the stored copy into a folder the user picks,
        /// keeping the same file name. FileName must be a name as listed by PopulateIssueStorage.
        /// Cancelling the folder dialog does nothing.
        /// </summary>
        public void DownloadStorageFile(string Issue, string FileName)
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog FFD = new System.Windows.Forms.FolderBrowserDialog();
                System.Windows.Forms.DialogResult SD = FFD.ShowDialog();

                if(SD == System.Windows.Forms.DialogResult.OK)
                {
                    string local = Storage() + @"/Asraya/" + Issue + @"/" + FileName;
                    string local2 = FFD.SelectedPath + @"/" + FileName;

                    Security.SecureDecryptFile(local, local2, Password);

                    // Opens the chosen folder so the decrypted file can be found. If this step
                    // throws, the catch reports it after the file has already been written.
                    Process.Start(FFD.SelectedPath);                    

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Deletes one stored attachment after a Yes/No prompt. Only the encrypted copy in storage
        /// is removed. The list is refreshed only when the file existed, and a missing file is
        /// passed over without a message.
        /// </summary>
        public void DeleteStorageFile(string Issue, string FileName, ListBox Lister)
        {
            try
            {
                MessageBoxResult Result = MessageBox.Show("Would you like to delete file: " + FileName + " from Issue: " + Issue, "Asraya", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if(Result == MessageBoxResult.Yes)
                {
                    string PathComm = Storage() + @"/Asraya/" + Issue + @"/" + FileName;
                    FileInfo FileOps = new FileInfo(PathComm);
                    if (FileOps.Exists)
                    {
                        FileOps.Delete();
                        PopulateIssueStorage(Issue, Lister);
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }

        /// <summary>
        /// Removes an issue's whole attachment folder and everything in it, with no prompt; a
        /// missing folder is not an error. DeleteIssues works only on the database, so the folder
        /// stays unless this method is also called.
        /// </summary>
        public void DeleteStorageIssue(string Issue)
        {
            try
            {
                string PathComm = Storage() + @"/Asraya/" + Issue;
                DirectoryInfo FileOps = new DirectoryInfo(PathComm);
                if (FileOps.Exists)
                {
                    FileOps.Delete(true);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Lets the user pick a new attachment root and writes it into the same XML cell that
        /// Storage reads. Nothing is copied from the old root, and later path lookups go only to
        /// the new one.
        /// </summary>
        public void StorageChange()
        {
            System.Windows.Forms.FolderBrowserDialog FFD = new System.Windows.Forms.FolderBrowserDialog();
            System.Windows.Forms.DialogResult SD = FFD.ShowDialog();

            if (SD == System.Windows.Forms.DialogResult.OK)
            {
                DataSet filestorage = new DataSet();
                // There is no try block here, so a missing or malformed StoragePath makes ReadXml
                // throw to the caller.
                filestorage.ReadXml(StoragePath);
                filestorage.Tables[0].Rows[0][0] = FFD.SelectedPath;
                filestorage.WriteXml(StoragePath);

                MessageBox.Show("New path: " + FFD.SelectedPath + " has been saved.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
                
            }

        }

        /// <summary>
        /// Creates the database only when the file is missing, with the same six tables as
        /// CreatePrimaryDatabase, opening and closing the connection around each CREATE. It then
        /// runs Tester to confirm the new file can be read. It neither creates directories nor
        /// handles a zero-length file. If DatabaseDirectory3 is absent, CreateFile throws and the
        /// outer catch reports it.
        /// </summary>
        public void CreatePrimary()
        {
            FileInfo Fi = new FileInfo(DataPath);
            if (!Fi.Exists)
            {
                MessageBox.Show("Scan for the data file revealed that there was no database file present where it is supposed to be. The system will now attempt to create a new (and empty) database file for use. Please press OK and wait for the next prompt.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Warning);

                try
                {
                    SQLiteConnection.CreateFile(DataPath);

                    // As in CreatePrimaryDatabase, the password is set on a connection built from
                    // the password-free string, and that connection is never opened. The table
                    // work then uses ConnectionStringFinal.
                    SQLiteConnection CreateConnection1 = new SQLiteConnection(ConnectionString);
                    CreateConnection1.SetPassword(Password);

                    SQLiteConnection CreateConnection2 = new SQLiteConnection(ConnectionStringFinal);
                    SQLiteCommand CreateCommand1 = new SQLiteCommand(CreateTable, CreateConnection2);
                    SQLiteCommand CreateCommand2 = new SQLiteCommand(CreateResponses, CreateConnection2);
                    SQLiteCommand CreateCommand3 = new SQLiteCommand(CreatePersonnel, CreateConnection2);
                    SQLiteCommand CreateCommand4 = new SQLiteCommand(CreatePriority, CreateConnection2);
                    SQLiteCommand CreateCommand5 = new SQLiteCommand(CreateRequester, CreateConnection2);
                    SQLiteCommand CreateCommand6 = new SQLiteCommand(CreateProduct, CreateConnection2);
                    // Each statement gets its own Open and Close pair. A failure partway leaves
                    // the earlier tables in place and jumps to the outer catch.
                    CreateConnection2.Open();
                    CreateCommand1.ExecuteNonQuery();
                    CreateConnection2.Close();
                    CreateConnection2.Open();
                    CreateCommand2.ExecuteNonQuery();
                    CreateConnection2.Close();

                    CreateConnection2.Open();
                    CreateCommand3.ExecuteNonQuery();
                    CreateConnection2.Close();

                    CreateConnection2.Open();
                    CreateCommand4.ExecuteNonQuery();
                    CreateConnection2.Close();

                    CreateConnection2.Open();
                    CreateCommand5.ExecuteNonQuery();
                    CreateConnection2.Close();

                    CreateConnection2.Open();
                    CreateCommand6.ExecuteNonQuery();
                    CreateConnection2.Close();

                    MessageBox.Show("Created database successfully. Now attempting to connect to database... please press OK again...", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);

                    try
                    {
                        // Tester is a SELECT, but ExecuteNonQuery still runs it. Success means the
                        // file opened with ConnectionStringFinal and IssueTable exists; the
                        // returned rows are discarded.
                        SQLiteCommand Testing = new SQLiteCommand(Tester, CreateConnection2);
                        CreateConnection2.Open();
                        Testing.ExecuteNonQuery();
                        CreateConnection2.Close();
                        MessageBox.Show("Connected to database successfully.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("There was an error: " + ex.Message);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show("There was an error creating primary database: " + ex.Message);
                    // Copying the message to the clipboard lets the user paste the exact error
                    // text. Most database write methods in this class do the same in their catch.
                    Clipboard.SetText(ex.Message);
                }

            }

        }

        /// <summary>
        /// Empties IssueTable with one unfiltered DELETE. IssueResponses is untouched, so responses
        /// for the removed issues remain until TruncateResponses or DeleteResponsesIssues removes
        /// them.
        /// </summary>
        public void TruncateIssues()
        {
            try
            {
                string cmdString = null;

                cmdString = "DELETE FROM " + TableName + ";";

                SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal);

                SQLiteCommand update = new SQLiteCommand(cmdString, anothercon);

                anothercon.Open();
                update.ExecuteNonQuery();
                anothercon.Close();

                MessageBox.Show("All Issues from your Application have been removed, note that unless you have prior backups, this removal is PERMANENT.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error truncating data: " + ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }

        }

        /// <summary>
        /// Same pattern as TruncateIssues, applied to IssueResponses alone. The issue rows stay and
        /// simply have no responses.
        /// </summary>
        public void TruncateResponses()
        {
            try
            {
                string cmdString = null;

                cmdString = "DELETE FROM " + TableResponse + ";";

                SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal);

                SQLiteCommand update = new SQLiteCommand(cmdString, anothercon);

                anothercon.Open();
                update.ExecuteNonQuery();
                anothercon.Close();

                MessageBox.Show("All Responses from your Application have been removed, note that unless you have prior backups, this removal is PERMANENT.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch(Exception ex)
            {
                MessageBox.Show("Error truncating data: " + ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }
        }

        /// <summary>
        /// Inserts one issue row. Text values go in as parameters. Both dates are formatted as
        /// "yyyy-MM-dd HH:mm:ss" text, so string order equals time order, and that lets
        /// GetDateIssues, SearchDate and GetMostRecentIssue compare them as plain strings. Nothing
        /// checks IssueID for duplicates.
        /// </summary>
        public void AddNew(string IssueID, string RequesterName, string RequesterOrganization, string Product, string IssueDescription, string Priority, string ManagedBy, DateTime IssueDate, DateTime ResponseDate)
        {
            try
            {
                string cmdString = null;

                cmdString = "INSERT INTO " + TableName + " (IssueNo, RequesterName, RequesterOrganization, Product, IssueDescription, Priority, ManagedBy, IssueDate, AddressedDate) VALUES (@IssueNo, @RequesterName, @RequesterOrganization, @Product, @IssueDescription, @Priority, @ManagedBy, @IssueDate, @AddressedDate);";

                SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal);

                SQLiteCommand update = new SQLiteCommand(cmdString, anothercon);
                update.Parameters.AddWithValue("@IssueNo", IssueID);
                update.Parameters.AddWithValue("@RequesterName", RequesterName);
                update.Parameters.AddWithValue("@RequesterOrganization", RequesterOrganization);
                update.Parameters.AddWithValue("@Product", Product);
                update.Parameters.AddWithValue("@IssueDescription", IssueDescription);
                update.Parameters.AddWithValue("@Priority", Priority);
                update.Parameters.AddWithValue("@ManagedBy", ManagedBy);
                // Times use the 24-hour "HH" form and drop fractions: 2:05:03.75 PM is stored with
                // the time part "14:05:03".
                update.Parameters.AddWithValue("@IssueDate", IssueDate.ToString("yyyy-MM-dd HH:mm:ss"));
                // ResponseDate is stored as AddressedDate exactly as passed. The pending and
                // resolved queries later divide issues by whether this stored text contains the
                // string they search for.
                update.Parameters.AddWithValue("@AddressedDate", ResponseDate.ToString("yyyy-MM-dd HH:mm:ss"));

                anothercon.Open();
                update.ExecuteNonQuery();
                anothercon.Close();

                MessageBox.Show("Issue recorded successfully.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error inserting data: " + ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }

        }

        /// <summary>
        /// Adds one response row for an issue, computing its own key from the clock.
        /// </summary>
        public void AddResponses(string IssueID, string Action, string ManagedBy, DateTime ActionDate)
        {

            // GenID packs the current minute, second and first four fraction digits. At 34 min
            // 56.7891 s the text "34567891" becomes 34567891, and at 0 min 0.1234 s "00001234"
            // becomes 1234. The largest value, 59599999, fits in an int, and the same value comes
            // back every hour at the same minute and second.
            int GenID = Convert.ToInt32(DateTime.Now.ToString("mmssffff"));

            try
            {
                string cmdString = null;

                // No is supplied rather than generated by SQLite. DeleteResponse and
                // GetResponseValue both work with this same number.
                cmdString = "INSERT INTO " + TableResponse + " (No, IssueNo, Action, ManagedBy, ActionDate) VALUES (@No, @IssueNo, @Action, @ManagedBy, @ActionDate);";

                SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal);

                SQLiteCommand update = new SQLiteCommand(cmdString, anothercon);
                update.Parameters.AddWithValue("@No", GenID);
                update.Parameters.AddWithValue("@IssueNo", IssueID);
                update.Parameters.AddWithValue("@Action", Action);
                update.Parameters.AddWithValue("@ManagedBy", ManagedBy);
                // ActionDate uses the same text format as the issue dates, so PopulateResponse can
                // turn it back into a DateTime.
                update.Parameters.AddWithValue("@ActionDate", ActionDate.ToString("yyyy-MM-dd HH:mm:ss"));

                anothercon.Open();
                update.ExecuteNonQuery();
                anothercon.Close();

                MessageBox.Show("Response recorded successfully.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error inserting data: " + ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }

        }

        /// <summary>
        /// Adds one personnel row. Repeating a name creates a second row, which DeletePersonnel
        /// removes along with the first.
        /// </summary>
        public void AddPersonnel(string Name, string Designation, string Department, string Supervisor)
        {
            try
            {
                string cmdString = null;

                cmdString = "INSERT INTO " + TablePersonnel + " (Name, Designation, Department, Supervisor) VALUES (@Name, @Designation, @Department, @Supervisor);";

                SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal);

                SQLiteCommand update = new SQLiteCommand(cmdString, anothercon);
                update.Parameters.AddWithValue("@Name", Name);
                update.Parameters.AddWithValue("@Designation", Designation);
                update.Parameters.AddWithValue("@Department", Department);
                update.Parameters.AddWithValue("@Supervisor", Supervisor);

                anothercon.Open();
                update.ExecuteNonQuery();
                anothercon.Close();

                MessageBox.Show("Personnel recorded successfully.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error inserting data: " + ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }
        }

        /// <summary>
        /// Adds one escalation level with its description. BindPriority later looks the description
        /// up by the exact level text.
        /// </summary>
        public void AddPriority(string EscalationLevel, string EscalationDescription)
        {
            try
            {
                string cmdString = null;

                cmdString = "INSERT INTO " + TablePriority + " (EscalationLevel, EscalationDescription) VALUES (@EscalationLevel, @EscalationDescription);";

                SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal);

                SQLiteCommand update = new SQLiteCommand(cmdString, anothercon);
                update.Parameters.AddWithValue("@EscalationLevel", EscalationLevel);
                update.Parameters.AddWithValue("@EscalationDescription", EscalationDescription);

                anothercon.Open();
                update.ExecuteNonQuery();
                anothercon.Close();

                MessageBox.Show("Priority recorded successfully.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error inserting data: " + ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }
        }

        /// <summary>
        /// Adds one requester organization. BindRequester reads its contact and supervisor back by
        /// the exact organization text.
        /// </summary>
        public void AddRequester(string RequesterOrganizations, string OrganizationContact, string Supervisor)
        {
            try
            {
                string cmdString = null;

                cmdString = "INSERT INTO " + TableRequester + " (RequesterOrganizations, OrganizationContact, Supervisor) VALUES (@RequesterOrganizations, @OrganizationContact, @Supervisor);";

                SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal);

                SQLiteCommand update = new SQLiteCommand(cmdString, anothercon);
                update.Parameters.AddWithValue("@RequesterOrganizations", RequesterOrganizations);
                update.Parameters.AddWithValue("@OrganizationContact", OrganizationContact);
                update.Parameters.AddWithValue("@Supervisor", Supervisor);

                anothercon.Open();
                update.ExecuteNonQuery();
                anothercon.Close();

                MessageBox.Show("Requester recorded successfully.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error inserting data: " + ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }
        }

        /// <summary>
        /// Adds one product row with its principal details. BindClassification reads columns 1 to 4
        /// back by the exact product text.
        /// </summary>
        public void AddProduct(string Products, string PrincipalName, string PrincipalContact, string PrincipalWebsite, string PrincipalEmail)
        {
            try
            {
                string cmdString = null;

                cmdString = "INSERT INTO " + TableProduct + " (Products, PrincipalName, PrincipalContact, PrincipalWebsite, PrincipalEmail) VALUES (@Products, @PrincipalName, @PrincipalContact, @PrincipalWebsite, @PrincipalEmail);";

                SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal);

                SQLiteCommand update = new SQLiteCommand(cmdString, anothercon);
                update.Parameters.AddWithValue("@Products", Products);
                update.Parameters.AddWithValue("@PrincipalName", PrincipalName);
                update.Parameters.AddWithValue("@PrincipalContact", PrincipalContact);
                update.Parameters.AddWithValue("@PrincipalWebsite", PrincipalWebsite);
                update.Parameters.AddWithValue("@PrincipalEmail", PrincipalEmail);

                anothercon.Open();
                update.ExecuteNonQuery();
                anothercon.Close();

                MessageBox.Show("Product recorded successfully.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error inserting data: " + ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }
        }

        /// <summary>
        /// Sets only AddressedDate on every row whose IssueNo matches. The affected-row count is
        /// not checked, so a non-matching IssueID still shows the success message.
        /// </summary>
        public void UpdateNew(string IssueID, DateTime lblDateofCompletion)
        {
            try
            {

                string cmdString = null;

                cmdString = "UPDATE " + TableName + " SET AddressedDate=@AddressedDate WHERE IssueNo=@IssueNo;";

                SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal);

                SQLiteCommand update = new SQLiteCommand(cmdString, anothercon);
                // The new date uses the same text format as AddNew, so range comparisons and the
                // pending/resolved substring tests treat it like any other stored date.
                update.Parameters.AddWithValue("@AddressedDate", lblDateofCompletion.ToString("yyyy-MM-dd HH:mm:ss"));
                update.Parameters.AddWithValue("@IssueNo", IssueID);

                anothercon.Open();
                update.ExecuteNonQuery();
                anothercon.Close();

                MessageBox.Show("Issue updated successfully.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating data: " + ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites the six editable text columns of every row with this IssueNo. IssueNo itself
        /// and both dates keep their values.
        /// </summary>
        public void UpdateIssueEntry(string IssueID, string RequesterName, string RequesterOrganization, string Product, string IssueDescription, string Priority, string ManagedBy)
        {
            try
            {
                string cmdString = null;

                cmdString = "UPDATE " + TableName + " SET RequesterName=@RequesterName, RequesterOrganization=@RequesterOrganization, Product=@Product, IssueDescription=@IssueDescription, Priority=@Priority, ManagedBy=@ManagedBy WHERE IssueNo=@IssueNo;";

                SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal);

                SQLiteCommand update = new SQLiteCommand(cmdString, anothercon);
                update.Parameters.AddWithValue("@RequesterName", RequesterName);
                update.Parameters.AddWithValue("@RequesterOrganization", RequesterOrganization);
                update.Parameters.AddWithValue("@Product", Product);
                update.Parameters.AddWithValue("@IssueDescription", IssueDescription);
                update.Parameters.AddWithValue("@Priority", Priority);
                update.Parameters.AddWithValue("@ManagedBy", ManagedBy);
                update.Parameters.AddWithValue("@IssueNo", IssueID);

                anothercon.Open();
                update.ExecuteNonQuery();
                anothercon.Close();

                MessageBox.Show("Issue updated successfully.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating data: " + ex.Message, "Asraya", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the response whose generated No matches Number, the key returned by
        /// GetResponseValue for the selected grid row.
        /// </summary>
        public void DeleteResponse(int Number)
        {
            try
            {
                string cmdString = null;

                cmdString = "DELETE FROM " + TableResponse + " WHERE No=@No;";

                using (SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal))
                {
                    SQLiteCommand deletes = new SQLiteCommand(cmdString, anothercon);
                    deletes.Parameters.AddWithValue("@No", Number);
                    anothercon.Open();
                    deletes.ExecuteNonQuery();
                    anothercon.Close();
                }

                MessageBox.Show("Deletion of response is successful.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya deleting issue", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }

        }

        /// <summary>
        /// Removes an issue's responses first and then the issue rows, on two separate connections
        /// without a transaction. If the first delete fails the second still runs. The final
        /// success message appears only when the second succeeds, because its catch returns early.
        /// </summary>
        public void DeleteIssues(string IssueID)
        {
            try
            {
                string cmdString = null;

                cmdString = "DELETE FROM " + TableResponse + " WHERE IssueNo=@IssueNo;";

                using (SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal))
                {
                    SQLiteCommand deletes = new SQLiteCommand(cmdString, anothercon);
                    deletes.Parameters.AddWithValue("@IssueNo", IssueID);
                    anothercon.Open();
                    deletes.ExecuteNonQuery();
                    anothercon.Close();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya deleting issue", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }

            try
            {
                string cmdString = null;

                cmdString = "DELETE FROM " + TableName + " WHERE IssueNo=@IssueNo;";

                using (SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal))
                {
                    SQLiteCommand deletes = new SQLiteCommand(cmdString, anothercon);
                    deletes.Parameters.AddWithValue("@IssueNo", IssueID);
                    anothercon.Open();
                    deletes.ExecuteNonQuery();
                    anothercon.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya deleting issue", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
                return;
            }

            MessageBox.Show("Deletion is successful.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Removes only the responses of one issue; the issue row stays.
        /// </summary>
        public void DeleteResponsesIssues(string IssueID)
        {
            try
            {
                string cmdString = null;

                cmdString = "DELETE FROM " + TableResponse + " WHERE IssueNo=@IssueNo;";

                using (SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal))
                {
                    SQLiteCommand deletes = new SQLiteCommand(cmdString, anothercon);
                    deletes.Parameters.AddWithValue("@IssueNo", IssueID);
                    anothercon.Open();
                    deletes.ExecuteNonQuery();
                    anothercon.Close();
                }

                MessageBox.Show("Deletion of response collection for '" + IssueID + "' is successful.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya deleting issue", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }
        }

        /// <summary>
        /// Deletes every personnel row with exactly this name, and reports success even when no row
        /// matched.
        /// </summary>
        public void DeletePersonnel(string Name)
        {
            try
            {
                string cmdString = null;

                cmdString = "DELETE FROM " + TablePersonnel + " WHERE Name=@Name;";

                using (SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal))
                {
                    SQLiteCommand deletes = new SQLiteCommand(cmdString, anothercon);
                    deletes.Parameters.AddWithValue("@Name", Name);
                    anothercon.Open();
                    deletes.ExecuteNonQuery();
                    anothercon.Close();
                }

                MessageBox.Show("Deletion of Personnel named '" + Name + "' is successful.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya deleting issue", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }
        }

        /// <summary>
        /// Deletes every priority row with this EscalationLevel. Issues already using the level
        /// keep its text in their Priority column.
        /// </summary>
        public void DeletePriority(string EscalationLevel)
        {
            try
            {
                string cmdString = null;

                cmdString = "DELETE FROM " + TablePriority + " WHERE EscalationLevel=@EscalationLevel;";

                using (SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal))
                {
                    SQLiteCommand deletes = new SQLiteCommand(cmdString, anothercon);
                    deletes.Parameters.AddWithValue("@EscalationLevel", EscalationLevel);
                    anothercon.Open();
                    deletes.ExecuteNonQuery();
                    anothercon.Close();
                }

                MessageBox.Show("Deletion of escalation threshold named '" + EscalationLevel + "' is successful.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya deleting issue", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }
        }

        /// <summary>
        /// Deletes every requester row with this organization. Issue rows keep the organization
        /// text they were saved with.
        /// </summary>
        public void DeleteRequester(string RequesterOrganizations)
        {
            try
            {
                string cmdString = null;

                cmdString = "DELETE FROM " + TableRequester + " WHERE RequesterOrganizations=@RequesterOrganizations;";

                using (SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal))
                {
                    SQLiteCommand deletes = new SQLiteCommand(cmdString, anothercon);
                    deletes.Parameters.AddWithValue("@RequesterOrganizations", RequesterOrganizations);
                    anothercon.Open();
                    deletes.ExecuteNonQuery();
                    anothercon.Close();
                }

                MessageBox.Show("Deletion of requester '" + RequesterOrganizations + "' is successful.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya deleting issue", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }

        }

        /// <summary>
        /// Deletes every product row whose Products value equals the argument. Existing issues keep
        /// the product text stored in them.
        /// </summary>
        public void DeleteProduct(string Product)
        {
            try
            {
                string cmdString = null;

                cmdString = "DELETE FROM " + TableProduct + " WHERE Products=@Products;";

                using (SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal))
                {
                    SQLiteCommand deletes = new SQLiteCommand(cmdString, anothercon);
                    deletes.Parameters.AddWithValue("@Products", Product);
                    anothercon.Open();
                    deletes.ExecuteNonQuery();
                    anothercon.Close();
                }

                MessageBox.Show("Deletion of classification '" + Product + "' is successful.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya deleting issue", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }

        }

        /// <summary>
        /// Deletes the issue under the selected row of a grid bound to SearchResult, then removes
        /// the same position from SearchResult so the grid updates without a new query. With no
        /// selection, SelectedIndex is -1 and ElementAt throws ArgumentOutOfRangeException, which
        /// the catch reports before anything is deleted.
        /// </summary>
        public void DeleteData(System.Windows.Controls.DataGrid grids)
        {
            try
            {
                int GetSelectedIndex = grids.SelectedIndex;
                IssueNo = SearchResult.ElementAt(GetSelectedIndex).IssueNumber;                

                string cmdString = null;

                cmdString = "DELETE FROM " + TableName + " WHERE IssueNo=@IssueNo;";

                using (SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal))
                {
                    SQLiteCommand deletes = new SQLiteCommand(cmdString, anothercon);
                    deletes.Parameters.AddWithValue("@IssueNo", IssueNo);
                    anothercon.Open();
                    deletes.ExecuteNonQuery();
                    anothercon.Close();
                }

                // RemoveAt uses the index read before the delete. ObservableCollection raises a
                // change event, so the bound grid drops that row.
                SearchResult.RemoveAt(GetSelectedIndex);
                MessageBox.Show("Deletion of issue '" + IssueNo + "' is successful.", "Asraya", MessageBoxButton.OK, MessageBoxImage.Information);
                
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya deleting issue", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }
           
            
        }

        /// <summary>
        /// Bulk delete of every issue number collected in lbItems by GetValue, one connection per
        /// item. Matching entries are then removed from SearchResult and the list is cleared. The
        /// grid selection only sets IssueNo before the loop overwrites it. The loop runs from the
        /// last item to the first, so IssueNo ends holding the first list item.
        /// </summary>
        public void DeleteSelectionData(System.Windows.Controls.DataGrid grids, System.Windows.Controls.ListBox lbItems)
        {
            try
            {
                int GetSelectedIndex = grids.SelectedIndex;
                if (GetSelectedIndex >= 0) IssueNo = SearchResult.ElementAt(GetSelectedIndex).IssueNumber;
                
                // An empty lbItems skips both loops; nothing is deleted and the list is simply
                // cleared.
                for (int i = lbItems.Items.Count - 1; i >= 0; i--)
                {
                    IssueNo = lbItems.Items[i].ToString();

                    string cmdString = null;

                    cmdString = "DELETE FROM " + TableName + " WHERE IssueNo=@IssueNo";

                    using (SQLiteConnection anothercon = new SQLiteConnection(ConnectionStringFinal))
                    {
                        SQLiteCommand deletes = new SQLiteCommand(cmdString, anothercon);
                        deletes.Parameters.AddWithValue("@IssueNo", IssueNo);
                        anothercon.Open();
                        deletes.ExecuteNonQuery();
                        anothercon.Close();
                    }


                }

                // ToList takes a snapshot, so SearchResult can be changed while iterating;
                // removing from the live collection inside its own foreach would throw. Every
                // entry with a matching number is removed, duplicates included.
                for (int i = lbItems.Items.Count - 1; i >= 0; i--)
                {
                    foreach (Searched item in SearchResult.ToList())
                    {
                        if (item.IssueNumber == lbItems.Items[i].ToString())
                        {
                            SearchResult.Remove(item);
                        }
                    }
                }

                lbItems.Items.Clear();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Asraya deleting issue", MessageBoxButton.OK, MessageBoxImage.Warning);
                Clipboard.SetText(ex.Message);
            }

        }

        /// <summary>
        /// Removes the selected row from SearchResult or SearchedPending, whichever is the grid's
        /// source, without touching the database. The empty catches absorb the out-of-range error
        /// from a -1 selection, so the call then changes nothing.
        /// </summary>
        public void RemoveRow(DataGrid Grids)
        {
            int SelectedRow = Grids.SelectedIndex;
            
            try
            {
                // == here compares object references, so a match needs the grid to have been bound
                // to this exact collection instance.
                if (Grids.ItemsSource == SearchResult) SearchResult.RemoveAt(SelectedRow);
            }
            catch
            {

            }

            try
            {
                if (Grids.ItemsSource == SearchedPending) SearchedPending.RemoveAt(SelectedRow);
            }
            catch
            {

            }
            
        }

        /// <summary>
        /// Same removal as the second half of DeleteSelectionData, but without touching the
        /// database. Matching entries leave the displayed results and lbItems is emptied.
        /// </summary>
        public void RemoveSelection(ListBox lbItems)
        {

            for (int i = lbItems.Items.Count - 1; i >= 0; i--)
            {
                foreach (Searched item in SearchResult.ToList())
                {
                    if (item.IssueNumber == lbItems.Items[i].ToString())
                    {
                        SearchResult.Remove(item);
                    }
                }
            }
          
            lbItems.Items.Clear();

        }

        /// <summary>
        /// Clears SearchResult, which empties any grid bound to it through the collection's change
        /// notification.
        /// </summary>
        public void ClearSearch(DataGrid dgSearch)
        {

            try
            {
                SearchResult.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Returns the generated No of the response under the grid's selection, reading
        /// ResponseAction by index, so the grid must have been filled by PopulateResponse. There is
        /// no try block; with no selection, ElementAt throws to the caller.
        /// </summary>
        public int GetResponseValue(System.Windows.Controls.DataGrid Grids)
        {
            int valReturn;

            int GetSelectedIndex = Grids.SelectedIndex;

            valReturn = ResponseAction.ElementAt(GetSelectedIndex).No;

            return valReturn;
        }

        /// <summary>
        /// Averages whole days from IssueDate to AddressedDate over rows whose AddressedDate does
        /// not contain checker. Each span is truncated to TimeSpan.Days before summing: spans of 3
        /// days 20 hours and 5 days give 3 + 5 = 8, and 8 divided by 2 rows is 4.0. The result is
        /// rounded to two decimals, and no qualifying rows gives 0.0 instead of a division by zero.
        /// </summary>
        public double GetAverageResolutionDays()
        {
            double Days = 0.0;
            double Final = 0.0;

            string checker = "1753";

            // checker is written into a LIKE pattern in the SQL text. A row with a NULL
            // AddressedDate matches neither LIKE nor NOT LIKE, so it is left out here and in the
            // pending counts alike.
            string cmdString = @"SELECT * FROM " + TableName + " WHERE AddressedDate NOT LIKE '%" + checker + "%';";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
            DataSet PopulateData = new DataSet();

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
            {

                // Columns 7 and 8 are IssueDate and AddressedDate by CreateTable order.
                // Convert.ToDateTime accepts either the DateTime or the text value the adapter
                // returns for these DATETIME columns.
                DateTime FirstDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7]);
                DateTime SecondDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8]);
                // If AddressedDate is earlier than IssueDate, the span is negative and lowers the
                // total.
                TimeSpan TimeStatus = SecondDate - FirstDate;

                Days = Days + Convert.ToDouble(TimeStatus.Days);
            }

            double finalDays = Convert.ToDouble(PopulateData.Tables[0].Rows.Count);

            Final = finalDays > 0 ? Math.Round(Days / finalDays, 2) : 0.0;

            return Final;
        }

        //the first value a ranking query finds, or "..." when it finds no row
        private static string FirstValueOrDots(DataTable Table)
        {
            // Only column 0 is read, so in the two-column Least queries the count column is never
            // shown.
            return Table.Rows.Count > 0 ? Table.Rows[0][0].ToString() : "...";
        }

        /// <summary>
        /// Returns the issue number with the most responses. SQLite allows the bare column No next
        /// to GROUP BY and takes it from some row of the group; it is never read, since only column
        /// 0 is used. On a tie in count, the query does not fix which group comes first.
        /// </summary>
        public string GetMostFrequentIssueinResponse()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            // Responses for issues A, A and B group into A with 2 and B with 1. Descending order
            // with LIMIT 1 returns A.
            string cmdString = @"SELECT IssueNo, No AS MostFrequentStat FROM " + TableResponse + " GROUP BY IssueNo ORDER BY COUNT(*) DESC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;

        }

        /// <summary>
        /// The Most methods share one shape: group IssueTable by one column, sort the groups by row
        /// count descending, keep the top one and return its value, or "..." when the table is
        /// empty. A NULL group value comes back as an empty string, since DBNull.ToString() is "".
        /// </summary>
        public string GetMostProblematicProduct()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            // Groups on Product, the classification saved with each issue.
            string cmdString = @"SELECT Product AS MostFrequentStat FROM " + TableName + " GROUP BY Product ORDER BY COUNT(*) DESC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;
        }

        /// <summary>
        /// Groups on ManagedBy, the personnel name stored when the issue was recorded or last
        /// edited.
        /// </summary>
        public string GetMostActivePersonnel()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT ManagedBy AS MostFrequentStat FROM " + TableName + " GROUP BY ManagedBy ORDER BY COUNT(*) DESC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;

        }

        /// <summary>
        /// Groups on RequesterName, the free-text name of the person who raised the issue, so
        /// spelling differences form separate groups.
        /// </summary>
        public string GetMostFrequentRequester()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT RequesterName AS MostFrequentStat FROM " + TableName + " GROUP BY RequesterName ORDER BY COUNT(*) DESC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;

        }

        /// <summary>
        /// Groups on Priority, the escalation level text stored with each issue.
        /// </summary>
        public string GetMostFrequentPriority()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT Priority AS MostFrequentStat FROM " + TableName + " GROUP BY Priority ORDER BY COUNT(*) DESC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;

        }

        /// <summary>
        /// Groups on RequesterOrganization and returns the organization with the most issues.
        /// </summary>
        public string GetMostAssistanceRequestFrom()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT RequesterOrganization AS MostFrequentStat FROM " + TableName + " GROUP BY RequesterOrganization ORDER BY COUNT(*) DESC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;

        }

        /// <summary>
        /// The Least methods mirror the Most ones with ascending order. COUNT(column) skips NULLs,
        /// so a group of NULL values counts 0, sorts first and is returned as an empty string.
        /// </summary>
        public string GetLeastAssistanceRequestFrom()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT RequesterOrganization, COUNT(RequesterOrganization) FROM " + TableName + " GROUP BY RequesterOrganization ORDER BY COUNT(RequesterOrganization) ASC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;

        }

        /// <summary>
        /// Ascending count on Priority. Levels defined in IssuePriority but never used by any issue
        /// have no group, so they cannot be returned.
        /// </summary>
        public string GetLeastFrequentPriority()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT Priority, COUNT(Priority) FROM " + TableName + " GROUP BY Priority ORDER BY COUNT(Priority) ASC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;

        }

        /// <summary>
        /// Ascending count on RequesterName. As with every ranking here, ties are broken in
        /// whatever order SQLite returns the groups.
        /// </summary>
        public string GetLeastFrequentRequester()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT RequesterName, COUNT(RequesterName) FROM " + TableName + " GROUP BY RequesterName ORDER BY COUNT(RequesterName) ASC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;

        }

        /// <summary>
        /// Ascending count on ManagedBy. Personnel listed in IssuePersonnel who manage no issue do
        /// not appear.
        /// </summary>
        public string GetLeastActivePersonnel()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT ManagedBy, COUNT(ManagedBy) FROM " + TableName + " GROUP BY ManagedBy ORDER BY COUNT(ManagedBy) ASC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;
        }

        /// <summary>
        /// Ascending count on Product. Products without any issue are not considered.
        /// </summary>
        public string GetLeastProblematicProduct()
        {
            string Finals;

            DataSet PopulateData = new DataSet();
              
            string cmdString = @"SELECT Product, COUNT(Product) FROM " + TableName + " GROUP BY Product ORDER BY COUNT(Product) ASC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;
        }

        /// <summary>
        /// Returns the IssueNo (column 0) of the newest issue dated strictly before now. The cutoff
        /// is inserted as "yyyy-MM-dd HH:mm:ss" text, matching the stored format, so both the &lt;
        /// test and ORDER BY work as string order. Issues dated in the future are skipped.
        /// </summary>
        public string GetMostRecentIssue()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT * FROM " + TableName + " WHERE IssueTable.IssueDate < '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' ORDER BY IssueTable.IssueDate DESC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;
        }

        /// <summary>
        /// Returns the issue number with the fewest responses. Issues with no responses have no
        /// rows in IssueResponses, so they can never be returned.
        /// </summary>
        public string GetLeastFrequentIssueinResponse()
        {
            string Finals;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT IssueNo, COUNT(IssueNo) FROM " + TableResponse + " GROUP BY IssueNo ORDER BY COUNT(IssueNo) ASC LIMIT 1;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            Finals = FirstValueOrDots(PopulateData.Tables[0]);

            return Finals;

        }

        /// <summary>
        /// Returns the IssueNo of the response under the selection, read from ResponseAction by
        /// index. Like GetResponseValue, it throws to the caller when nothing is selected.
        /// </summary>
        public string GetResponseIssueID(System.Windows.Controls.DataGrid Grids)
        {
            string FinalIssueID;

            int GetSelectedIndex = Grids.SelectedIndex;

            FinalIssueID = ResponseAction.ElementAt(GetSelectedIndex).IssueNo;

            return FinalIssueID;
        }

        /// <summary>
        /// Maps the grid's SelectedIndex to an IssueNumber in SearchResult. The grid must be bound
        /// to SearchResult, and a -1 selection throws ArgumentOutOfRangeException.
        /// </summary>
        public string GetMainIssueID(System.Windows.Controls.DataGrid Grids)
        {
            string FinalIssueID;

            int GetSelectedIndex = Grids.SelectedIndex;

            FinalIssueID = SearchResult.ElementAt(GetSelectedIndex).IssueNumber;

            return FinalIssueID;

        }

        /// <summary>
        /// Same index lookup against PersonnelDeclarations, valid after PopulatePersonnel has bound
        /// the grid. The result feeds DeletePersonnel and BindPersonnel.
        /// </summary>
        public string GetPersonnelName(System.Windows.Controls.DataGrid Grids)
        {
            string FinalIssueID;

            int GetSelectedIndex = Grids.SelectedIndex;

            FinalIssueID = PersonnelDeclarations.ElementAt(GetSelectedIndex).Name;

            return FinalIssueID;

        }

        /// <summary>
        /// Same index lookup against the Priority collection. The returned EscalationLevel is the
        /// key DeletePriority and BindPriority use.
        /// </summary>
        public string GetPriority(System.Windows.Controls.DataGrid Grids)
        {
            string FinalIssueID;

            int GetSelectedIndex = Grids.SelectedIndex;

            FinalIssueID = Priority.ElementAt(GetSelectedIndex).EscalationLevel;

            return FinalIssueID;

        }

        /// <summary>
        /// Same index lookup against the Requester collection, returning the organization text used
        /// as its key.
        /// </summary>
        public string GetRequester(System.Windows.Controls.DataGrid Grids)
        {
            string FinalIssueID;

            int GetSelectedIndex = Grids.SelectedIndex;

            FinalIssueID = Requester.ElementAt(GetSelectedIndex).RequesterOrganizations;

            return FinalIssueID;

        }

        /// <summary>
        /// Same index lookup against the Product collection, returning the Products text used as
        /// its key.
        /// </summary>
        public string GetProduct(System.Windows.Controls.DataGrid Grids)
        {
            string FinalIssueID;

            int GetSelectedIndex = Grids.SelectedIndex;

            FinalIssueID = Product.ElementAt(GetSelectedIndex).Products;

            return FinalIssueID;

        }

        /// <summary>
        /// Adds Priority and Managedby to GetSingleRowSearchResult's seven entries, so they sit at
        /// indices 7 and 8. This method reads Grids.SelectedItem rather than an index, so it works
        /// for any grid of Searched items. With no selection, the cast yields null and the member
        /// access throws NullReferenceException.
        /// </summary>
        public List<string> GetSingleRow(System.Windows.Controls.DataGrid Grids)
        {
            List<string> ReturnList = GetSingleRowSearchResult(Grids);

            Searched SelectedRow = (Searched)Grids.SelectedItem;

            ReturnList.Add(SelectedRow.Priority);
            ReturnList.Add(SelectedRow.Managedby);

            return ReturnList;
        }

        /// <summary>
        /// List order: 0 IssueNumber, 1 IssueRequester, 2 IssueOrganization, 3 Product, 4
        /// IssueDescription, 5 IssueDate, 6 IssueResolution. Both dates are turned into text with
        /// the current culture's default DateTime format.
        /// </summary>
        public List<string> GetSingleRowSearchResult(System.Windows.Controls.DataGrid Grids)
        {
            List<string> ReturnList = new List<string>();

            Searched SelectedRow = (Searched)Grids.SelectedItem;

            ReturnList.Add(SelectedRow.IssueNumber);
            ReturnList.Add(SelectedRow.IssueRequester);
            ReturnList.Add(SelectedRow.IssueOrganization);
            ReturnList.Add(SelectedRow.Product);
            ReturnList.Add(SelectedRow.IssueDescription);
            ReturnList.Add(SelectedRow.IssueDate.ToString());
            ReturnList.Add(SelectedRow.IssueResolution.ToString());

            return ReturnList;
        }

        /// <summary>
        /// Returns the filled DataSet itself; its first table has one IssueNo column and one row
        /// per issue row. ReturnList is only another reference to PopulateData.
        /// </summary>
        public DataSet GetAllIssueNumbers()
        {
            DataSet ReturnList = new DataSet();

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT IssueNo FROM " + TableName + ";";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            ReturnList = PopulateData;

            return ReturnList;
        }

        /// <summary>
        /// Counts issue rows by loading every IssueNo and taking Rows.Count rather than using
        /// COUNT(*). GetTotalIssuesInt returns the same number while loading all columns.
        /// </summary>
        public int GetTotalIssues()
        {
            int ReturnList;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT IssueNo FROM " + TableName + ";";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            ReturnList = PopulateData.Tables[0].Rows.Count;

            return ReturnList;
        }

        /// <summary>
        /// Counts issues whose Priority equals the argument exactly. SQLite's = on text uses binary
        /// comparison by default, so the case must match, unlike LIKE.
        /// </summary>
        public int GetEscalationCount(string Priority)
        {
            int ReturnList;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT Priority FROM " + TableName + @" WHERE Priority=@Priority";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            Adapter.SelectCommand.Parameters.AddWithValue("@Priority", Priority);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            ReturnList = PopulateData.Tables[0].Rows.Count;

            return ReturnList;
        }

        /// <summary>
        /// Same exact-match count as GetEscalationCount, applied to the Product column.
        /// </summary>
        public int GetClassificationCount(string Classification)
        {
            int ReturnList;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT Product FROM " + TableName + @" WHERE Product=@Product";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            Adapter.SelectCommand.Parameters.AddWithValue("@Product", Classification);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            ReturnList = PopulateData.Tables[0].Rows.Count;

            return ReturnList;
        }

        /// <summary>
        /// Counts all response rows by loading each No value.
        /// </summary>
        public int GetTotalResponses()
        {
            int ReturnList;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT No FROM " + TableResponse + ";";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            ReturnList = PopulateData.Tables[0].Rows.Count;

            return ReturnList;
        }

        /// <summary>
        /// Builds one line per response of the issue from columns 2, 3 and 4: Action, ManagedBy and
        /// ActionDate. The action "Reset password" managed by "Helpdesk" becomes "Reset password -
        /// Managed by: Helpdesk (&lt;date text&gt;)". An issue with no responses returns an empty
        /// list.
        /// </summary>
        public List<string> GetResponsesSummary(string IssueNumber)
        {
            List<string> Final = new List<string>();
            string cmdString = @"SELECT * FROM " + TableResponse + @" WHERE IssueNo=@IssueNo;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            DataSet PopulateData = new DataSet();

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            Adapter.SelectCommand.Parameters.AddWithValue("@IssueNo", IssueNumber);

            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
            {
                Final.Add(PopulateData.Tables[0].Rows[i][2].ToString() + " - Managed by: " + PopulateData.Tables[0].Rows[i][3].ToString() + " (" + PopulateData.Tables[0].Rows[i][4].ToString() + ")");
            }

            return Final;
        }

        /// <summary>
        /// Counts the responses of one issue. It agrees with the length of GetResponsesSummary's
        /// list for the same IssueNumber.
        /// </summary>
        public int GetResponsesbyIssues(string IssueNumber)
        {
            int ReturnList;

            DataSet PopulateData = new DataSet();

            string cmdString = @"SELECT No FROM " + TableResponse + @" WHERE IssueNo=@IssueNo;";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            Adapter.SelectCommand.Parameters.AddWithValue("@IssueNo", IssueNumber);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            ReturnList = PopulateData.Tables[0].Rows.Count;

            return ReturnList;
        }

        /// <summary>
        /// Counts issues whose AddressedDate contains notReplace anywhere in its text.
        /// GetResolvedIssues counts the NOT LIKE side, so the two add up to the total except for
        /// rows with a NULL AddressedDate, which match neither.
        /// </summary>
        public int GetPendingIssues()
        {
            int ReturnList;

            string notReplace = "1753";
            string cmdString = @"SELECT * FROM " + TableName + " WHERE AddressedDate LIKE '%" + notReplace + "%';";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            DataSet PopulateData = new DataSet();

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            ReturnList = PopulateData.Tables[0].Rows.Count;

            return ReturnList;
        }

        /// <summary>
        /// Counts every issue row; it returns the same value as GetTotalIssues.
        /// </summary>
        public int GetTotalIssuesInt()
        {
            int ReturnList;

            string cmdString = @"SELECT * FROM " + TableName + ";";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            DataSet PopulateData = new DataSet();

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            ReturnList = PopulateData.Tables[0].Rows.Count;

            return ReturnList;

        }

        /// <summary>
        /// Complement of GetPendingIssues: issues whose AddressedDate does not contain Replacer.
        /// The same rows feed GetAverageResolutionDays.
        /// </summary>
        public int GetResolvedIssues()
        {
            int ReturnList;

            string Replacer = @"1753";
            string cmdString = @"SELECT * FROM " + TableName + " WHERE AddressedDate NOT LIKE '%" + Replacer + "%';";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            DataSet PopulateData = new DataSet();

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            ReturnList = PopulateData.Tables[0].Rows.Count;

            return ReturnList;
        }

        /// <summary>
        /// Returns up to ten of the newest issues dated from 90 days before now through the end of
        /// today. The lower bound is a bare date, so any time on that day still counts: "…-01
        /// 08:00:00" sorts after "…-01" because it extends an equal prefix.
        /// </summary>
        public DataSet GetDateIssues()
        {
            DateTime today = DateTime.Now;
            DateTime month = today.AddDays(-90);

            // Both bounds are text in the stored format. Appending " 23:59:59" to the upper bound
            // keeps issues later today in range.
            string cmdString = @"SELECT * FROM " + TableName + " WHERE IssueDate >= '" + month.ToString("yyyy-MM-dd") + "' AND IssueDate <= '" + today.ToString("yyyy-MM-dd") + " 23:59:59" + "' Order By IssueDate DESC LIMIT 10";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            DataSet PopulateData = new DataSet();

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            return PopulateData;

        }

        /// <summary>
        /// Adds the selected issue's number to lbItems unless it is already there, building the
        /// list that DeleteSelectionData and RemoveSelection act on. A duplicate or a missing
        /// selection is reported in a message box.
        /// </summary>
        public void GetValue(System.Windows.Controls.DataGrid Grids, ListBox lbItems)
        { 

            try
            {

                int GetSelectedIndex = Grids.SelectedIndex;
                string IssueNumber = SearchResult.ElementAt(GetSelectedIndex).IssueNumber;

                if (lbItems.Items.Contains(IssueNumber))
                {
                    MessageBox.Show(IssueNumber + " already added.");
                }
                else
                {
                    lbItems.Items.Add(IssueNumber);
                }

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Shows the selected SearchResult row's details and copies a one-line summary to the
        /// clipboard. Priority, Managedby and IssueResolution are left out of both.
        /// </summary>
        public void ViewMore(System.Windows.Controls.DataGrid Grids)
        {
            try
            {

                int GetSelectedIndex = Grids.SelectedIndex;
                string IssueNumber = SearchResult.ElementAt(GetSelectedIndex).IssueNumber;
                string Requester = SearchResult.ElementAt(GetSelectedIndex).IssueRequester;
                string Organization = SearchResult.ElementAt(GetSelectedIndex).IssueOrganization;
                string Product = SearchResult.ElementAt(GetSelectedIndex).Product;
                string IssueDescription = SearchResult.ElementAt(GetSelectedIndex).IssueDescription;
                string IssueDate = SearchResult.ElementAt(GetSelectedIndex).IssueDate.ToString();

                MessageBox.Show("Further Details of Issue: " + IssueNumber + Environment.NewLine + "Name of Requester: " + Requester + Environment.NewLine  + "Requester Organization: " + Organization + Environment.NewLine + "Classification of ICT Issue: " + Product + Environment.NewLine + Environment.NewLine + "Further Description of Issue: " + IssueDescription + Environment.NewLine + Environment.NewLine + "Date of Reporting: " + IssueDate + Environment.NewLine + Environment.NewLine + "**** END ****" + Environment.NewLine + Environment.NewLine + "Details copied to memory");

                Clipboard.SetText("Issue Number: " + IssueNumber + ", Requester: " + Requester + ", Requester Organization: " + Organization + ", Classification: " + Product + ", Description: " + IssueDescription + ", Issue Date: " + IssueDate);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

           
        }

        /// <summary>
        /// Same as ViewMore but reads SearchedPending, the collection behind grids filled by
        /// SearchPending or SearchNotLike.
        /// </summary>
        public void ViewMorePending(System.Windows.Controls.DataGrid Grids)
        {
            try
            {

                int GetSelectedIndex = Grids.SelectedIndex;
                string IssueNumber = SearchedPending.ElementAt(GetSelectedIndex).IssueNumber;
                string Requester = SearchedPending.ElementAt(GetSelectedIndex).IssueRequester;
                string Organization = SearchedPending.ElementAt(GetSelectedIndex).IssueOrganization;
                string Product = SearchedPending.ElementAt(GetSelectedIndex).Product;
                string IssueDescription = SearchedPending.ElementAt(GetSelectedIndex).IssueDescription;
                string IssueDate = SearchedPending.ElementAt(GetSelectedIndex).IssueDate.ToString();

                MessageBox.Show("Further Details of Issue: " + IssueNumber + Environment.NewLine + "Name of Requester: " + Requester + Environment.NewLine + "Requester Organization: " + Organization + Environment.NewLine + "Classification of ICT Issue: " + Product + Environment.NewLine + Environment.NewLine + "Further Description of Issue: " + IssueDescription + Environment.NewLine + Environment.NewLine + "Date of Reporting: " + IssueDate + Environment.NewLine + Environment.NewLine + "**** END ****" + Environment.NewLine + Environment.NewLine + "Details copied to memory");

                Clipboard.SetText("Issue Number: " + IssueNumber + ", Requester: " + Requester + ", Requester Organization: " + Organization + ", Classification: " + Product + ", Description: " + IssueDescription + ", Issue Date: " + IssueDate);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Free-text search over five issue columns. The text is wrapped as %text% and matched with
        /// LIKE against IssueNo, RequesterName, RequesterOrganization, Product and
        /// IssueDescription, using one parameter five times. Empty text gives "%%", which matches
        /// every row with a non-NULL value in any of those columns. SQLite's LIKE ignores case for
        /// ASCII letters by default.
        /// </summary>
        public void SearchCommon(System.Windows.Controls.TextBox Searcher, System.Windows.Controls.DataGrid Grids)
        {

            try
            {
                string cmdString = @"SELECT * FROM " + TableName + " WHERE IssueNo LIKE @Search OR RequesterName LIKE @Search OR RequesterOrganization LIKE @Search OR Product LIKE @Search OR IssueDescription LIKE @Search";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                Adapter.SelectCommand.Parameters.AddWithValue("@Search", "%" + Searcher.Text + "%");
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                // SearchResult is cleared only after the query succeeds, so a failing query leaves
                // the previous results in place before the catch runs.
                SearchResult.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if(PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        // Fields are mapped by position from the CreateTable order, with
                        // AddressedDate at index 8 going into IssueResolution.
                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        // DBNull.ToString() is "", and Convert.ToDateTime("") throws
                        // FormatException, so an issue with a NULL date sends the whole search
                        // into the catch.
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchResult.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchResult;

            }
            catch (Exception)
            {
                // The catch repeats the same query and mapping once, outside any handler, so a
                // second failure propagates to the caller. The other search methods here use the
                // same pattern.
                string cmdString = @"SELECT * FROM " + TableName + " WHERE IssueNo LIKE @Search OR RequesterName LIKE @Search OR RequesterOrganization LIKE @Search OR Product LIKE @Search OR IssueDescription LIKE @Search";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                Adapter.SelectCommand.Parameters.AddWithValue("@Search", "%" + Searcher.Text + "%");
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                SearchResult.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchResult.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchResult;

            }

            

        }

        /// <summary>
        /// Loads the responses of one issue into ResponseAction and binds it to the grid. No is
        /// parsed back to an int from the stored key, so GetResponseValue returns the number
        /// DeleteResponse expects.
        /// </summary>
        public void PopulateResponse(string IssueID, System.Windows.Controls.DataGrid Grids)
        {
            try
            {
                string cmdString = @"SELECT * FROM " + TableResponse + " WHERE IssueNo=@IssueNo";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                Adapter.SelectCommand.Parameters.AddWithValue("@IssueNo", IssueID);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                // The collection is cleared only after the fill succeeds; on error the old
                // responses stay on screen and the message is shown.
                ResponseAction.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Responses ObSearched = new Responses();

                        ObSearched.No = Convert.ToInt32(PopulateData.Tables[0].Rows[i][0].ToString());
                        ObSearched.IssueNo = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.Action = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.ManagedBy = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.ActionDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][4].ToString());

                        ResponseAction.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = ResponseAction;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

           
        }

        /// <summary>
        /// Same as PopulateResponse, but it fills ResponseAction2, so a second grid can show
        /// responses without replacing the first grid's source.
        /// </summary>
        public void PopulateResponse2(string IssueID, System.Windows.Controls.DataGrid Grids)
        {
            try
            {
                string cmdString = @"SELECT * FROM " + TableResponse + " WHERE IssueNo=@IssueNo";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                Adapter.SelectCommand.Parameters.AddWithValue("@IssueNo", IssueID);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                ResponseAction2.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Responses ObSearched = new Responses();

                        ObSearched.No = Convert.ToInt32(PopulateData.Tables[0].Rows[i][0].ToString());
                        ObSearched.IssueNo = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.Action = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.ManagedBy = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.ActionDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][4].ToString());

                        ResponseAction2.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = ResponseAction2;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Loads all personnel rows into PersonnelDeclarations in CreatePersonnel column order and
        /// binds the grid. GetPersonnelName reads the collection back by index.
        /// </summary>
        public void PopulatePersonnel(System.Windows.Controls.DataGrid Grids)
        {
            try
            {
                string cmdString = @"SELECT * FROM " + TablePersonnel + ";";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                PersonnelDeclarations.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Personnel ObSearched = new Personnel();

                        ObSearched.Name = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.Designation = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.Department = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Supervisor = PopulateData.Tables[0].Rows[i][3].ToString();

                        PersonnelDeclarations.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = PersonnelDeclarations;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads all escalation levels into the Priority collection and binds the grid. GetPriority
        /// reads it back by index.
        /// </summary>
        public void PopulatePriority(System.Windows.Controls.DataGrid Grids)
        {
            try
            {
                string cmdString = @"SELECT * FROM " + TablePriority + ";";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                Priority.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Priority ObSearched = new Priority();

                        ObSearched.EscalationLevel = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.EscalationDescription = PopulateData.Tables[0].Rows[i][1].ToString();

                        Priority.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = Priority;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads all requester organizations into the Requester collection and binds the grid.
        /// GetRequester reads it back by index.
        /// </summary>
        public void PopulateRequester(System.Windows.Controls.DataGrid Grids)
        {
            try
            {
                string cmdString = @"SELECT * FROM " + TableRequester + ";";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

            Requester.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Requester ObSearched = new Requester();

                        ObSearched.RequesterOrganizations = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.OrganizationContact = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.Supervisor = PopulateData.Tables[0].Rows[i][2].ToString();

                        Requester.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = Requester;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads all product rows into the Product collection, columns in CreateProduct order, and
        /// binds the grid. GetProduct reads it back by index.
        /// </summary>
        public void PopulateProduct(System.Windows.Controls.DataGrid Grids)
        {
            try
            {
                string cmdString = @"SELECT * FROM " + TableProduct + ";";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                Product.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Product ObSearched = new Product();

                        ObSearched.Products = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.PrincipalName = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.PrincipalContact = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.PrincipalWebsite = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.PrincipalEmail = PopulateData.Tables[0].Rows[i][4].ToString();

                        Product.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = Product;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills six combo boxes from six queries over one open connection. Each combo displays and
        /// returns one named column, so its SelectedValue is the raw stored text, such as an
        /// EscalationLevel, which AddNew and the Bind methods take as input.
        /// </summary>
        public void PopulateComboBox(System.Windows.Controls.ComboBox RequesterOrganization, System.Windows.Controls.ComboBox Product, System.Windows.Controls.ComboBox Priority, System.Windows.Controls.ComboBox Personnel, System.Windows.Controls.ComboBox IssueID, System.Windows.Controls.ComboBox cbResponsePersonnel)
        {
            try
            {
                string cmdStringRequester = @"SELECT * FROM " + TableRequester + ";";
                string cmdStringProduct = @"SELECT * FROM " + TableProduct + ";";
                string cmdStringPriority = @"SELECT * FROM " + TablePriority + ";";
                string cmdString = @"SELECT * FROM " + TablePersonnel + ";";
                string cmdStringIssue = @"SELECT * FROM " + TableName + ";";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet requestername = new DataSet();
                DataSet productname = new DataSet();
                DataSet priorityname = new DataSet();
                DataSet personnelname = new DataSet();
                DataSet personnelnamenew = new DataSet();
                DataSet Issue = new DataSet();

                SQLiteDataAdapter AdapterRequester = new SQLiteDataAdapter(cmdStringRequester, conn);
                SQLiteDataAdapter AdapterProduct = new SQLiteDataAdapter(cmdStringProduct, conn);
                SQLiteDataAdapter AdapterPriority = new SQLiteDataAdapter(cmdStringPriority, conn);
                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                // Adapter2 reuses cmdString, the personnel query, so the personnel rows load twice
                // into separate tables. Personnel and cbResponsePersonnel therefore each get their
                // own DataView.
                SQLiteDataAdapter Adapter2 = new SQLiteDataAdapter(cmdString, conn);
                SQLiteDataAdapter AdapterIssue = new SQLiteDataAdapter(cmdStringIssue, conn);
                
                requestername.Tables.Add();
                productname.Tables.Add();
                priorityname.Tables.Add();
                personnelname.Tables.Add();
                personnelnamenew.Tables.Add();
                Issue.Tables.Add();

                // One Open wraps all six fills. SQLiteDataAdapter.Fill uses an already-open
                // connection and leaves it open, so Close runs once at the end.
                conn.Open();

                AdapterRequester.Fill(requestername.Tables[0]);
                AdapterProduct.Fill(productname.Tables[0]);
                AdapterPriority.Fill(priorityname.Tables[0]);
                Adapter.Fill(personnelname.Tables[0]);
                Adapter2.Fill(personnelnamenew.Tables[0]);
                AdapterIssue.Fill(Issue.Tables[0]);

                conn.Close();

                // DisplayMemberPath and SelectedValuePath name columns from the CREATE TABLE
                // strings. Renaming a column there means changing these strings too.
                RequesterOrganization.ItemsSource = requestername.Tables[0].DefaultView;
                RequesterOrganization.DisplayMemberPath = "RequesterOrganizations";
                RequesterOrganization.SelectedValuePath = "RequesterOrganizations";

                Product.ItemsSource = productname.Tables[0].DefaultView;
                Product.DisplayMemberPath = "Products";
                Product.SelectedValuePath = "Products";

                Priority.ItemsSource = priorityname.Tables[0].DefaultView;
                Priority.DisplayMemberPath = "EscalationLevel";
                Priority.SelectedValuePath = "EscalationLevel";

                Personnel.ItemsSource = personnelname.Tables[0].DefaultView;
                Personnel.DisplayMemberPath = "Name";
                Personnel.SelectedValuePath = "Name";

                IssueID.ItemsSource = Issue.Tables[0].DefaultView;
                IssueID.DisplayMemberPath = "IssueNo";
                IssueID.SelectedValuePath = "IssueNo";

                cbResponsePersonnel.ItemsSource = personnelnamenew.Tables[0].DefaultView;
                cbResponsePersonnel.DisplayMemberPath = "Name";
                cbResponsePersonnel.SelectedValuePath = "Name";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads pending issues, those whose AddressedDate contains notReplace, into
        /// SearchedPending2 and binds the grid. It has no counter label.
        /// </summary>
        public void SearchPending2(System.Windows.Controls.DataGrid Grids)
        {
            try
            {
                string notReplace = "1753";
                string cmdString = @"SELECT * FROM " + TableName + " WHERE AddressedDate LIKE '%" + notReplace + "%';";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                SearchedPending2.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchedPending2.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchedPending2;
            }
            catch
            {
                string notReplace = "1753";
                string cmdString = @"SELECT * FROM " + TableName + " WHERE AddressedDate LIKE '%" + notReplace + "%';";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                SearchedPending2.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchedPending2.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchedPending2;
            }
        }

        /// <summary>
        /// Same pending query as SearchPending2, but it fills SearchedPending and writes the grid's
        /// row count to Counter. SearchNotLike refills the same collection, so the grid shows
        /// whichever of the two ran last.
        /// </summary>
        public void SearchPending(System.Windows.Controls.DataGrid Grids, System.Windows.Controls.Label Counter)
        {
            try
            {

                string notReplace = "1753";
                string cmdString = @"SELECT * FROM " + TableName + " WHERE AddressedDate LIKE '%" + notReplace + "%';";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                SearchedPending.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchedPending.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchedPending;
                // Items.Count is read after binding, so it equals the number of rows just loaded.
                Counter.Content = Grids.Items.Count.ToString();
            }
            
            catch
            {
                string notReplace = "1753";
                string cmdString = @"SELECT * FROM " + TableName + " WHERE AddressedDate LIKE '%" + notReplace + "%';";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                SearchedPending.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchedPending.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchedPending;
                Counter.Content = Grids.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Resolved side of SearchPending: it loads issues whose AddressedDate does not contain
        /// notReplace into SearchedPending and updates Counter.
        /// </summary>
        public void SearchNotLike(System.Windows.Controls.DataGrid Grids, System.Windows.Controls.Label Counter)
        {
            try
            {

                string notReplace = "1753";
                string cmdString = @"SELECT * FROM " + TableName + " WHERE AddressedDate NOT LIKE '%" + notReplace + "%';";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                SearchedPending.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchedPending.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchedPending;
                Counter.Content = Grids.Items.Count.ToString();
            }
            catch
            {
                string notReplace = "1753";
                string cmdString = @"SELECT * FROM " + TableName + " WHERE AddressedDate NOT LIKE '%" + notReplace + "%';";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                SearchedPending.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchedPending.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchedPending;
                Counter.Content = Grids.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Loads the same resolved set as SearchNotLike into SearchResult2, with no counter.
        /// </summary>
        public void SearchNotLike2(System.Windows.Controls.DataGrid Grids)
        {
            try
            {

                string notReplace = "1753";
                string cmdString = @"SELECT * FROM " + TableName + " WHERE AddressedDate NOT LIKE '%" + notReplace + "%';";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                SearchResult2.Clear();
                
                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchResult2.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchResult2;
            }
            catch
            {
                string notReplace = "1753";
                string cmdString = @"SELECT * FROM " + TableName + " WHERE AddressedDate NOT LIKE '%" + notReplace + "%';";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                SearchResult2.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchResult2.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchResult2;
            }
        }

        /// <summary>
        /// Returns the first column of each priority row, the EscalationLevel, in table order. An
        /// empty table gives an empty list.
        /// </summary>
        public List<string> GetAllPriorities()
        {
            List<string> ReturnList = new List<string>();

            string cmdString = @"SELECT * FROM " + TablePriority + ";";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            DataSet PopulateData = new DataSet();

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
            {
                ReturnList.Add(PopulateData.Tables[0].Rows[i][0].ToString());
            }

            return ReturnList;
        }

        /// <summary>
        /// Returns the Products column of each product row in table order, or an empty list.
        /// </summary>
        public List<string> GetAllProducts()
        {
            List<string> ReturnList = new List<string>();

            string cmdString = @"SELECT * FROM " + TableProduct + ";";

            SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

            DataSet PopulateData = new DataSet();

            SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
            conn.Open();
            PopulateData.Tables.Add();

            Adapter.Fill(PopulateData.Tables[0]);
            conn.Close();

            for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
            {
                ReturnList.Add(PopulateData.Tables[0].Rows[i][0].ToString());
            }

            return ReturnList;
        }

        /// <summary>
        /// Finds issues dated from the start day at midnight through the last second of the end
        /// day; a start after the end returns nothing. SelectedDate.Value throws
        /// InvalidOperationException when either picker is empty. The catch evaluates the same
        /// expression again, so that exception reaches the caller.
        /// </summary>
        public void SearchDate(System.Windows.Controls.DataGrid Grids, System.Windows.Controls.DatePicker Start, System.Windows.Controls.DatePicker End)
        {
            try
            {
                string cmdString = @"SELECT * FROM " + TableName + " WHERE IssueDate >= '" + Start.SelectedDate.Value.ToString("yyyy-MM-dd") + "' AND IssueDate <= '" + End.SelectedDate.Value.ToString("yyyy-MM-dd") + " 23:59:59" + "'";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                // SearchResult is shared with SearchCommon, so a date search replaces the text
                // search results, and the reverse.
                SearchResult.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchResult.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchResult;
            }
            catch (Exception)
            {
                string cmdString = @"SELECT * FROM " + TableName + " WHERE IssueDate >= '" + Start.SelectedDate.Value.ToString("yyyy-MM-dd") + "' AND IssueDate <= '" + End.SelectedDate.Value.ToString("yyyy-MM-dd") + " 23:59:59" + "'";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);

                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                SearchResult.Clear();

                for (int i = 0; i < PopulateData.Tables[0].Rows.Count; i++)
                {
                    if (PopulateData.Tables[0].Rows.Count > 0)
                    {
                        Searched ObSearched = new Searched();

                        ObSearched.IssueNumber = PopulateData.Tables[0].Rows[i][0].ToString();
                        ObSearched.IssueRequester = PopulateData.Tables[0].Rows[i][1].ToString();
                        ObSearched.IssueOrganization = PopulateData.Tables[0].Rows[i][2].ToString();
                        ObSearched.Product = PopulateData.Tables[0].Rows[i][3].ToString();
                        ObSearched.IssueDescription = PopulateData.Tables[0].Rows[i][4].ToString();
                        ObSearched.Priority = PopulateData.Tables[0].Rows[i][5].ToString();
                        ObSearched.Managedby = PopulateData.Tables[0].Rows[i][6].ToString();
                        ObSearched.IssueDate = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][7].ToString());
                        ObSearched.IssueResolution = Convert.ToDateTime(PopulateData.Tables[0].Rows[i][8].ToString());

                        SearchResult.Add(ObSearched);
                    }

                }

                Grids.ItemsSource = SearchResult;
            }
        }

        /// <summary>
        /// Shows the description (column 1) of one escalation level in the label. With no match,
        /// Rows[0] throws IndexOutOfRangeException and the catch shows "...". When several rows
        /// share the level, the first one returned is shown.
        /// </summary>
        public void BindPriority(string Level, System.Windows.Controls.Label lblPriorityDefinition)
        {
            try
            {
                string cmdString = @"SELECT * FROM " + TablePriority + @" WHERE EscalationLevel=@EscalationLevel";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                Adapter.SelectCommand.Parameters.AddWithValue("@EscalationLevel", Level);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                lblPriorityDefinition.Content = PopulateData.Tables[0].Rows[0][1].ToString();
            }
            catch
            {
                lblPriorityDefinition.Content = "...";
            }

        }

        /// <summary>
        /// Shows the contact and supervisor (columns 1 and 2) of the named organization, or "..."
        /// in both labels when nothing matches or the query fails.
        /// </summary>
        public void BindRequester(string RequesterOrganizations, System.Windows.Controls.Label lblRequesterOrganizationContactDefinitions, System.Windows.Controls.Label lblRequesterSupervisorDefinitions)
        {
            try
            {
                string cmdString = @"SELECT * FROM " + TableRequester + @" WHERE RequesterOrganizations=@RequesterOrganizations";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                Adapter.SelectCommand.Parameters.AddWithValue("@RequesterOrganizations", RequesterOrganizations);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                lblRequesterOrganizationContactDefinitions.Content = PopulateData.Tables[0].Rows[0][1].ToString();
                lblRequesterSupervisorDefinitions.Content = PopulateData.Tables[0].Rows[0][2].ToString();
            }
            catch
            {
                lblRequesterOrganizationContactDefinitions.Content = "...";
                lblRequesterSupervisorDefinitions.Content = "...";
            }

        }

        /// <summary>
        /// Fills four labels from columns 1 to 4 of the matching product row. A missing product
        /// resets all four to "..." together.
        /// </summary>
        public void BindClassification(string Products, System.Windows.Controls.Label lblPrincipalNameDefinition, System.Windows.Controls.Label lblPrincipalContactDefinition, System.Windows.Controls.Label lblPrincipalWebsiteDefinition, System.Windows.Controls.Label lblPrincipalEmailDefinition)
        {
            try
            {
                string cmdString = @"SELECT * FROM " + TableProduct + @" WHERE Products=@Products";

                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                Adapter.SelectCommand.Parameters.AddWithValue("@Products", Products);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                lblPrincipalNameDefinition.Content = PopulateData.Tables[0].Rows[0][1].ToString();
                lblPrincipalContactDefinition.Content = PopulateData.Tables[0].Rows[0][2].ToString();
                lblPrincipalWebsiteDefinition.Content = PopulateData.Tables[0].Rows[0][3].ToString();
                lblPrincipalEmailDefinition.Content = PopulateData.Tables[0].Rows[0][4].ToString();
            }
            catch
            {
                lblPrincipalNameDefinition.Content = "...";
                lblPrincipalContactDefinition.Content = "...";
                lblPrincipalWebsiteDefinition.Content = "...";
                lblPrincipalEmailDefinition.Content = "...";
            }

        }

        /// <summary>
        /// Fills designation, department and supervisor (columns 1 to 3) for the named person. Any
        /// failure, including no match, resets all three labels to "...".
        /// </summary>
        public void BindPersonnel(string Name, System.Windows.Controls.Label lblPersonnelDesignationDefinition, System.Windows.Controls.Label lblPersonnelDepartmentDefinition, System.Windows.Controls.Label lblPersonnelSupervisorDefinition)
        {

            string cmdString = @"SELECT * FROM " + TablePersonnel + @" WHERE Name=@Name";

            try
            {
                SQLiteConnection conn = new SQLiteConnection(ConnectionStringFinal);
                DataSet PopulateData = new DataSet();

                SQLiteDataAdapter Adapter = new SQLiteDataAdapter(cmdString, conn);
                Adapter.SelectCommand.Parameters.AddWithValue("@Name", Name);
                conn.Open();
                PopulateData.Tables.Add();

                Adapter.Fill(PopulateData.Tables[0]);
                conn.Close();

                lblPersonnelDesignationDefinition.Content = PopulateData.Tables[0].Rows[0][1].ToString();
                lblPersonnelDepartmentDefinition.Content = PopulateData.Tables[0].Rows[0][2].ToString();
                lblPersonnelSupervisorDefinition.Content = PopulateData.Tables[0].Rows[0][3].ToString();
            }
            catch
            {
                lblPersonnelDesignationDefinition.Content = "...";
                lblPersonnelDepartmentDefinition.Content = "...";
                lblPersonnelSupervisorDefinition.Content = "...";
            }
        }

        /// <summary>
        /// Renders a DataTable as a plain HTML table: one row of column names, then one row per
        /// data row, with every cell as a td. A table with column IssueNo and one row "A1" gives
        /// "&lt;table&gt;&lt;tr&gt;&lt;td&gt;IssueNo&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;A1&lt;/td&gt;&lt;/tr&gt;&lt;/table&gt;".
        /// DBNull values become empty cells.
        /// </summary>
        public string CreateReportTable(DataTable dt)
        {
            string HTMLCode = "<table>";
            //Add Header Row.
            HTMLCode += "<tr>";

            // The header uses the same column order as the data loop below, so each value lines up
            // under its name.
            for (int i = 0; i < dt.Columns.Count; i++)
                HTMLCode = HTMLCode + "<td>" + dt.Columns[i].ColumnName + "</td>";

            HTMLCode += "</tr>";

            //Add DataRows.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                HTMLCode += "<tr>";

                // Cell text goes in through ToString, in the row's own column order.
                for (int j = 0; j < dt.Columns.Count; j++)
                    HTMLCode = HTMLCode + "<td>" + dt.Rows[i][j].ToString() + "</td>";

                HTMLCode += "</tr>";
            }

            HTMLCode += "</table>";
            return HTMLCode;
        }

    }
}
