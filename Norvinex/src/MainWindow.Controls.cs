/*
 * Builds the whole main window in code instead of markup. Every control is a field, created with
 * its caption and fixed size when the window object is constructed. InitializeComponent then
 * attaches the event handlers, gives the pending grid a context menu, places each control group on
 * one of six tabs and docks a toolbar above them. Field initializers run before any constructor
 * body, so the controls already exist when InitializeComponent wires them. A WPF element can have
 * only one parent, so each control belongs to exactly one tab or to the toolbar.
 */
using LiveCharts.Wpf;
using System.Windows;
using System.Windows.Controls;

namespace Norvinex
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Set to this window at the start of InitializeComponent; until then it is null.
        /// </summary>
        internal MainWindow frmMain;

        /// <summary>
        /// InitializeComponent adds the six tab items to this in display order and adds it as the
        /// last DockPanel child, so it fills the space below the toolbar.
        /// </summary>
        internal TabControl tbTab = new TabControl();

        /// <summary>
        /// Controls for entering and tracking one issue; InitializeComponent passes them to
        /// CreateTabContent in the same order as these fields, which is the order they flow onto
        /// the tab.
        /// </summary>
        internal TabItem tbMain = new TabItem { Header = "Main" };
        internal Label lblDateofCompletion = new Label();
        internal Label lblSerialNumber = new Label();
        internal TextBox txtRequesterName = new TextBox { Width = 200 };
        internal Button btnAutoGenerate = new Button { Content = "Auto Generate" };
        internal Button btnClipboards = new Button { Content = "Clipboard" };
        internal ComboBox cbClassification = new ComboBox { Width = 200, IsEditable = true };
        internal TextBox txtIssueDescription = new TextBox { Width = 400, Height = 80, TextWrapping = TextWrapping.Wrap };
        internal Label lblReportDate = new Label();
        internal Button btnSubmit = new Button { Content = "Submit" };
        internal Button btnComplete = new Button { Content = "Complete", Visibility = Visibility.Hidden };
        internal ComboBox cbRequesterOrganization = new ComboBox { Width = 200, IsEditable = true };
        internal Label lblStatus = new Label();
        /// <summary>
        /// A LiveCharts gauge; the fixed width and height give it a definite area inside the wrap
        /// panel.
        /// </summary>
        internal Gauge dgGauge = new Gauge { Width = 200, Height = 150 };
        internal Button btnUpdateDetails = new Button { Content = "Update Details", Visibility = Visibility.Hidden };
        internal Button btnCancel = new Button { Content = "Cancel", Visibility = Visibility.Hidden };
        internal ComboBox cbManagedBy = new ComboBox { Width = 200, IsEditable = true };
        internal ComboBox cbPriority = new ComboBox { Width = 150, IsEditable = true };
        internal Label lblRequesterName = new Label();
        internal Label lblRequesterOrganizationContactDefinitions = new Label { Content = "..." };
        internal Label lblRequesterSupervisorDefinitions = new Label();
        internal Label lblPrincipalNameDefinition = new Label();
        internal Label lblPrincipalContactDefinition = new Label();
        internal Label lblPrincipalWebsiteDefinition = new Label();
        internal Label lblPrincipalEmailDefinition = new Label();
        internal Label lblPersonnelDesignationDefinition = new Label();
        internal Label lblPersonnelDepartmentDefinition = new Label();
        internal Label lblPersonnelSupervisorDefinition = new Label();
        internal Label lblPriority = new Label();
        internal Button btnDeleteIssue = new Button { Content = "Delete Issue" };
        /// <summary>
        /// Pending issues grid; InitializeComponent attaches double-click and selection handlers
        /// and a context menu holding the two menu items declared just below.
        /// </summary>
        internal DataGrid dbPending = new DataGrid { Width = 600, Height = 250, CanUserAddRows = false };
        /// <summary>
        /// Reachable only through the pending grid's context menu; it is not placed on the tab
        /// itself.
        /// </summary>
        internal MenuItem mnuCopyIssueNo = new MenuItem { Header = "Copy Issue No." };
        internal MenuItem mnuAddResponse = new MenuItem { Header = "Add Response" };
        internal DataGrid dgResponseFilter = new DataGrid { Width = 600, Height = 250, CanUserAddRows = false };
        internal Button btnVisitWebsite = new Button { Content = "Visit Website" };
        /// <summary>
        /// Captioned View More, and its click runs btnViewMoreMain_Click; btnViewMore on the Filter
        /// Logs tab has a separate handler.
        /// </summary>
        internal Button btnViewMoreMain = new Button { Content = "View More" };
        internal Button btnViewCompleted = new Button { Content = "View Completed" };
        internal Button btnPending = new Button { Content = "Pending" };
        internal Button btnAddResponseMain = new Button { Content = "Add Response" };
        internal Button btnUseRequester = new Button { Content = "Use Requester" };
        internal Label lblCases = new Label();
        internal Label lblTime = new Label();

        /// <summary>
        /// Filter Logs tab. txtSearch is handled in PreviewKeyDown, so its handler sees each key
        /// before the text box processes it.
        /// </summary>
        internal TabItem tbFilterLogs = new TabItem { Header = "Filter Logs" };
        internal TextBox txtSearch = new TextBox { Width = 250 };
        internal Button btnSearch = new Button { Content = "Search" };
        internal DatePicker dtStart = new DatePicker();
        internal DatePicker dtEnd = new DatePicker();
        internal Label lblEntryCount = new Label();
        internal Button btnExportCSV = new Button { Content = "Export CSV" };
        internal Button btnSearchDate = new Button { Content = "Search Date" };
        internal Button btnRemoveRows = new Button { Content = "Remove Rows" };
        internal Button btnClipboard = new Button { Content = "Clipboard" };
        internal Button btnClears = new Button { Content = "Clear" };
        internal DataGrid dgSearch = new DataGrid { Width = 600, Height = 250, CanUserAddRows = false };
        internal DataGrid dgSearchFilterLogResults = new DataGrid { Width = 600, Height = 250, CanUserAddRows = false };
        internal Button btnSearchPending = new Button { Content = "Pending" };
        internal Button btnSearchComplete = new Button { Content = "Complete" };
        internal Button btnExportResponses = new Button { Content = "Export Responses" };
        internal ListBox lbFilesSearch = new ListBox { Width = 250, Height = 150 };
        internal Button btnSearchUpload = new Button { Content = "Upload" };
        internal Button btnSearchDownload = new Button { Content = "Download" };
        internal Button btnSearchDelete = new Button { Content = "Delete" };
        internal Button btnViewMore = new Button { Content = "View More" };
        internal Button btnIssueResponses = new Button { Content = "Issue Responses" };

        internal TabItem tbDatabaseOptions = new TabItem { Header = "Database Options" };
        internal Button btnImportDataFile = new Button { Content = "Import Data File" };
        internal Button btnExportDataFile = new Button { Content = "Export Data File" };
        internal Button btnSQL = new Button { Content = "Run SQL" };
        /// <summary>
        /// Handled in PreviewKeyDown, so the handler sees keys before the RichTextBox inserts them.
        /// </summary>
        internal RichTextBox rtSQLCode = new RichTextBox { Width = 500, Height = 150 };
        internal ProgressBar pbBar = new ProgressBar { Width = 400, Height = 20 };
        internal ListBox lbStatus = new ListBox { Width = 500, Height = 150 };
        internal Label lblStatusDatabase = new Label();
        internal Button btnSaveLog = new Button { Content = "Save Log" };
        internal Button btnSaveMemory = new Button { Content = "Save Memory" };
        internal Button btnImportResponse = new Button { Content = "Import Responses" };
        internal Button btnExportResponse = new Button { Content = "Export Responses" };
        /// <summary>
        /// Runs the same btnSQL_Click handler as btnSQL, so that handler serves both buttons alike.
        /// </summary>
        internal Button btnSQL_Copy = new Button { Content = "Run SQL" };
        internal ProgressBar pbResponseBar = new ProgressBar { Width = 400, Height = 20 };
        internal ListBox lbResponseStatus = new ListBox { Width = 500, Height = 150 };
        internal Label lblStatusResponse = new Label();
        internal Button btnSaveLogResponse = new Button { Content = "Save Log" };
        internal Button btnTruncateIssues = new Button { Content = "Truncate Issues" };
        internal Button btnTruncateResponses = new Button { Content = "Truncate Responses" };

        /// <summary>
        /// Definitions tab: each reference list has its own grid, input boxes, add and delete
        /// buttons, CSV import and export pair, and counter label.
        /// </summary>
        internal TabItem tbDefinitions = new TabItem { Header = "Definitions" };
        internal DataGrid dgEscalationsDefinitions = new DataGrid { Width = 400, Height = 200, CanUserAddRows = false };
        internal TextBox txtClassificationSemanticsDefinitions = new TextBox { Width = 200 };
        internal TextBox txtEscalationDescriptionDefinitions = new TextBox { Width = 200 };
        internal Button btnClassAdd = new Button { Content = "Add" };
        internal Button btnClassDelete = new Button { Content = "Delete" };
        internal DataGrid dgRequestersDefinitions = new DataGrid { Width = 400, Height = 200, CanUserAddRows = false };
        internal TextBox txtRequestOrganizationDefinitions = new TextBox { Width = 200 };
        internal TextBox txtRequesterContactDefinitions = new TextBox { Width = 200 };
        internal TextBox txtOrganizationSupervisorDefinitions = new TextBox { Width = 200 };
        internal Button btnRequesterAddDefinitions = new Button { Content = "Add" };
        internal Button btnDeleteDefinitions = new Button { Content = "Delete" };
        internal DataGrid dgPersonnelDefinitions = new DataGrid { Width = 400, Height = 200, CanUserAddRows = false };
        internal TextBox txtPersonnelNameDefinitions = new TextBox { Width = 200 };
        internal TextBox txtPersonnelDesignationDefinitions = new TextBox { Width = 200 };
        internal TextBox txtPersonnelDepartmentDefinitions = new TextBox { Width = 200 };
        internal TextBox txtPersonnelSupervisorDefinitions = new TextBox { Width = 200 };
        internal Button btnPersonnelAdd = new Button { Content = "Add" };
        internal Button btnPersonnelDelete = new Button { Content = "Delete" };
        internal DataGrid dgProductDefinitions = new DataGrid { Width = 400, Height = 200, CanUserAddRows = false };
        internal TextBox txtProductDefinitions = new TextBox { Width = 200 };
        internal TextBox txtPrincipalNameDefinitions = new TextBox { Width = 200 };
        internal TextBox txtPrincipalContactDefinitions = new TextBox { Width = 200 };
        internal TextBox txtPrincipalWebsiteDefinitions = new TextBox { Width = 200 };
        internal TextBox txtPrincipalEmailDefinitions = new TextBox { Width = 200 };
        internal Button btnProductAdd = new Button { Content = "Add" };
        internal Button btnProductDelete = new Button { Content = "Delete" };
        internal Button btnImportCSVEscalation = new Button { Content = "Import CSV" };
        internal Button btnExportCSVEscalation = new Button { Content = "Export CSV" };
        internal Button btnImportCSVRequest = new Button { Content = "Import CSV" };
        internal Button btnExportCSVRequester = new Button { Content = "Export CSV" };
        internal Button btnImportCSVPersonnel = new Button { Content = "Import CSV" };
        internal Button btnExportCSVPersonnel = new Button { Content = "Export CSV" };
        internal Button btnImportCSVProduct = new Button { Content = "Import CSV" };
        internal Button btnExportCSVProduct = new Button { Content = "Export CSV" };
        internal Label lblEscalationCounter = new Label();
        internal Label lblRequesterCounter = new Label();
        internal Label lblPersonnelCounter = new Label();
        internal Label lblProductCounter = new Label();
        internal Label lblEscalationsLeft = new Label();
        internal Label lblEscalationsLeft_Copy = new Label();
        internal Label lblEscalationsLeft_Copy1 = new Label();
        internal Label lblProductsLeft = new Label();

        /// <summary>
        /// Responses tab. cbIssues reacts on DropDownClosed, so its handler runs whenever the list
        /// closes, whether or not the selection changed.
        /// </summary>
        internal TabItem tbResponses = new TabItem { Header = "Responses" };
        internal ComboBox cbIssues = new ComboBox { Width = 250 };
        internal Button btnLoadResponses = new Button { Content = "Load Responses" };
        internal DataGrid dbResponse = new DataGrid { Width = 600, Height = 250, CanUserAddRows = false };
        internal TextBox txtActionResponse = new TextBox { Width = 400, Height = 80, TextWrapping = TextWrapping.Wrap };
        internal ComboBox cbResponsePersonnel = new ComboBox { Width = 200 };
        internal Button btnAddResponse = new Button { Content = "Add Response" };
        internal Button btnRemoveSingleAction = new Button { Content = "Remove Response" };
        internal Button btnRemoveActionAll = new Button { Content = "Remove All Responses" };
        internal ListBox lbFiles = new ListBox { Width = 250, Height = 150 };
        internal Button btnUploadFile = new Button { Content = "Upload" };
        internal Button btnDownload = new Button { Content = "Download" };
        internal Button btnChangeStorage = new Button { Content = "Change Storage" };
        /// <summary>
        /// Its click runs btnDeleteFile_Click.
        /// </summary>
        internal Button btnDeleteFile = new Button { Content = "Delete" };
        internal Button btnViewStorage = new Button { Content = "View Storage" };

        /// <summary>
        /// Statistics tab: summary labels plus a LiveCharts Cartesian chart and two pie charts.
        /// </summary>
        internal TabItem tbGraphs = new TabItem { Header = "Graphs" };
        internal Label lblReportTotalIssues = new Label { Content = "..." };
        internal Label lblReportTotalResponses = new Label { Content = "..." };
        internal Label lblReportCompletedIssues = new Label { Content = "..." };
        internal Label lblReportPendingIssuesCount = new Label { Content = "..." };
        internal Label lblAverageResolutioninDays = new Label { Content = "..." };
        internal Label lblMostRecentIssue = new Label { Content = "..." };
        internal Label lblMostRespondedIssue = new Label { Content = "..." };
        internal Label lblLeastResponsesIssue = new Label { Content = "..." };
        internal Label lblMostProblematicProduct = new Label { Content = "..." };
        internal Label lblLeastProblematicProduct = new Label { Content = "..." };
        internal Label lblMostFrequentRequester = new Label { Content = "..." };
        internal Label lblLeastFrequentRequester = new Label { Content = "..." };
        internal Label lblMostFrequentPriority = new Label { Content = "..." };
        internal Label lblReportResponseperIssue = new Label { Content = "..." };
        internal Label lblMostActivePersonnel = new Label { Content = "..." };
        internal Button btnSearchMostResponded = new Button { Content = "Shortcut 1" };
        internal Button btnSearchLeastResponded = new Button { Content = "Shortcut 2" };
        internal CartesianChart brCharts = new CartesianChart { Width = 500, Height = 250 };
        internal PieChart pcPriority = new PieChart { Width = 300, Height = 250 };
        internal PieChart pcProducts = new PieChart { Width = 300, Height = 250 };
        internal Label lblLeastFrequentPriority = new Label { Content = "..." };
        internal Label lblLeastActivePersonnel = new Label { Content = "..." };
        internal Label lblMostAssistanceRequestFrom = new Label { Content = "..." };
        internal Label lblLeastAssistanceRequestFrom = new Label { Content = "..." };
        internal Button btnDispMostRecent = new Button { Content = "Display Most Recent" };
        internal Button btnExportStatistics = new Button { Content = "Export Statistics" };

        /// <summary>
        /// Docked at the top. InitializeComponent also inserts four local Option buttons between
        /// About and Website.
        /// </summary>
        internal ToolBar ToolBarMain = new ToolBar();
        internal Button btnLog = new Button { Content = "Log" };
        internal Button btnAbout = new Button { Content = "About" };
        internal Button btnWebsite = new Button { Content = "Website" };
        internal Button btnMinimize = new Button { Content = "Minimize" };
        /// <summary>
        /// Its click runs btnExit_Click_2.
        /// </summary>
        internal Button btnExit = new Button { Content = "Exit" };

        /// <summary>
        /// Run this only once per window: a second call would attach every handler again, so each
        /// event would fire twice, and re-adding controls that already have a parent makes WPF
        /// throw. Handlers are attached first, then the grid context menu, then one
        /// CreateTabContent call per tab, then the tabs are added in display order. The four Option
        /// toolbar buttons are locals, reachable only through their handlers; Option 3 runs
        /// btnExcel_Click and Option 4 runs btnCalculator_Click. The toolbar is added before the tab
        /// control so that the DockPanel's default last-child fill gives the tabs all remaining
        /// space.
        /// </summary>
        public void InitializeComponent()
        {
            frmMain = this;
            frmMain.Closing += frmMain_Closing;
            frmMain.Loaded += frmMain_Loaded;

            txtRequesterName.KeyDown += txtRequesterName_KeyDown;
            btnAutoGenerate.Click += btnAutoGenerate_Click;
            btnClipboards.Click += btnClipboards_Click;
            txtIssueDescription.KeyDown += txtIssueDescription_KeyDown;
            btnSubmit.Click += btnSubmit_Click;
            btnComplete.Click += btnComplete_Click;
            btnUpdateDetails.Click += btnUpdateDetails_Click;
            btnCancel.Click += btnCancel_Click;
            btnDeleteIssue.Click += btnDeleteIssue_Click;
            dbPending.MouseDoubleClick += dbPending_MouseDoubleClick;
            dbPending.SelectionChanged += dbPending_SelectionChanged;
            mnuCopyIssueNo.Click += mnuCopyIssueNo_Click;
            mnuAddResponse.Click += mnuAddResponse_Click;
            btnVisitWebsite.Click += btnVisitWebsite_Click;
            btnViewMoreMain.Click += btnViewMoreMain_Click;
            btnViewCompleted.Click += btnViewCompleted_Click;
            btnPending.Click += btnPending_Click;
            btnAddResponseMain.Click += btnAddResponseMain_Click;
            btnUseRequester.Click += btnUseRequester_Click;

            txtSearch.PreviewKeyDown += txtSearch_PreviewKeyDown;
            btnSearch.Click += btnSearch_Click;
            btnExportCSV.Click += btnExportCSV_Click;
            btnSearchDate.Click += btnSearchDate_Click;
            btnRemoveRows.Click += btnRemoveRows_Click;
            btnClipboard.Click += btnClipboard_Click;
            btnClears.Click += btnClears_Click;
            dgSearch.SelectionChanged += dgSearch_SelectionChanged;
            dgSearch.MouseDown += dgSearch_MouseDown;
            btnSearchPending.Click += btnSearchPending_Click;
            btnSearchComplete.Click += btnSearchComplete_Click;
            btnExportResponses.Click += btnExportResponses_Click;
            btnSearchUpload.Click += btnSearchUpload_Click;
            btnSearchDownload.Click += btnSearchDownload_Click;
            btnSearchDelete.Click += btnSearchDelete_Click;
            btnViewMore.Click += btnViewMore_Click;
            btnIssueResponses.Click += btnIssueResponses_Click;

            btnImportDataFile.Click += btnImportDataFile_Click;
            btnExportDataFile.Click += btnExportDataFile_Click;
            btnSQL.Click += btnSQL_Click;
            rtSQLCode.PreviewKeyDown += rtSQLCode_PreviewKeyDown;
            btnSaveLog.Click += btnSaveLog_Click;
            btnSaveMemory.Click += btnSaveMemory_Click;
            btnImportResponse.Click += btnImportResponse_Click;
            btnExportResponse.Click += btnExportResponse_Click;
            btnSQL_Copy.Click += btnSQL_Click;
            btnSaveLogResponse.Click += btnSaveLogResponse_Click;
            btnTruncateIssues.Click += btnTruncateIssues_Click;
            btnTruncateResponses.Click += btnTruncateResponses_Click;

            btnClassAdd.Click += btnClassAdd_Click;
            btnClassDelete.Click += btnClassDelete_Click;
            btnRequesterAddDefinitions.Click += btnRequesterAddDefinitions_Click;
            btnDeleteDefinitions.Click += btnDeleteDefinitions_Click;
            btnPersonnelAdd.Click += btnPersonnelAdd_Click;
            btnPersonnelDelete.Click += btnPersonnelDelete_Click;
            btnProductAdd.Click += btnProductAdd_Click;
            btnProductDelete.Click += btnProductDelete_Click;
            btnImportCSVEscalation.Click += btnImportCSVEscalation_Click;
            btnExportCSVEscalation.Click += btnExportCSVEscalation_Click;
            btnImportCSVRequest.Click += btnImportCSVRequest_Click;
            btnExportCSVRequester.Click += btnExportCSVRequester_Click;
            btnImportCSVPersonnel.Click += btnImportCSVPersonnel_Click;
            btnExportCSVPersonnel.Click += btnExportCSVPersonnel_Click;
            btnImportCSVProduct.Click += btnImportCSVProduct_Click;
            btnExportCSVProduct.Click += btnExportCSVProduct_Click;

            cbIssues.DropDownClosed += cbIssues_DropDownClosed;
            btnLoadResponses.Click += btnLoadResponses_Click;
            btnAddResponse.Click += btnAddResponse_Click;
            btnRemoveSingleAction.Click += btnRemoveSingleAction_Click;
            btnRemoveActionAll.Click += btnRemoveActionAll_Click;
            btnUploadFile.Click += btnUploadFile_Click;
            btnDownload.Click += btnDownload_Click;
            btnChangeStorage.Click += btnChangeStorage_Click;
            btnDeleteFile.Click += btnDeleteFile_Click;
            btnViewStorage.Click += btnViewStorage_Click;

            btnSearchMostResponded.Click += btnSearchMostResponded_Click;
            btnSearchLeastResponded.Click += btnSearchLeastResponded_Click;
            btnDispMostRecent.Click += btnDispMostRecent_Click;
            btnExportStatistics.Click += btnExportStatistics_Click;

            btnLog.Click += btnLog_Click;
            btnAbout.Click += btnAbout_Click;
            btnWebsite.Click += btnWebsite_Click;
            btnMinimize.Click += btnMinimize_Click;
            btnExit.Click += btnExit_Click_2;

            dbPending.ContextMenu = new ContextMenu();
            dbPending.ContextMenu.Items.Add(mnuCopyIssueNo);
            dbPending.ContextMenu.Items.Add(mnuAddResponse);

            tbMain.Content = CreateTabContent(
                lblDateofCompletion, lblSerialNumber, txtRequesterName, btnAutoGenerate, btnClipboards,
                cbClassification, txtIssueDescription, lblReportDate, btnSubmit, btnComplete,
                cbRequesterOrganization, lblStatus, dgGauge, btnUpdateDetails, btnCancel,
                cbManagedBy, cbPriority, lblRequesterName, lblRequesterOrganizationContactDefinitions,
                lblRequesterSupervisorDefinitions, lblPrincipalNameDefinition, lblPrincipalContactDefinition,
                lblPrincipalWebsiteDefinition, lblPrincipalEmailDefinition, lblPersonnelDesignationDefinition,
                lblPersonnelDepartmentDefinition, lblPersonnelSupervisorDefinition, lblPriority, btnDeleteIssue,
                dbPending, dgResponseFilter, btnVisitWebsite, btnViewMoreMain, btnViewCompleted, btnPending,
                btnAddResponseMain, btnUseRequester, lblCases, lblTime);

            tbFilterLogs.Content = CreateTabContent(
                txtSearch, btnSearch, dtStart, dtEnd, lblEntryCount, btnExportCSV, btnSearchDate,
                btnRemoveRows, btnClipboard, btnClears, dgSearch, dgSearchFilterLogResults, btnSearchPending,
                btnSearchComplete, btnExportResponses, lbFilesSearch, btnSearchUpload, btnSearchDownload,
                btnSearchDelete, btnViewMore, btnIssueResponses);

            tbDatabaseOptions.Content = CreateTabContent(
                btnImportDataFile, btnExportDataFile, btnSQL, rtSQLCode, pbBar, lbStatus, lblStatusDatabase,
                btnSaveLog, btnSaveMemory, btnImportResponse, btnExportResponse, btnSQL_Copy, pbResponseBar,
                lbResponseStatus, lblStatusResponse, btnSaveLogResponse, btnTruncateIssues, btnTruncateResponses);

            tbDefinitions.Content = CreateTabContent(
                dgEscalationsDefinitions, txtClassificationSemanticsDefinitions, txtEscalationDescriptionDefinitions,
                btnClassAdd, btnClassDelete, dgRequestersDefinitions, txtRequestOrganizationDefinitions,
                txtRequesterContactDefinitions, txtOrganizationSupervisorDefinitions, btnRequesterAddDefinitions,
                btnDeleteDefinitions, dgPersonnelDefinitions, txtPersonnelNameDefinitions,
                txtPersonnelDesignationDefinitions, txtPersonnelDepartmentDefinitions,
                txtPersonnelSupervisorDefinitions, btnPersonnelAdd, btnPersonnelDelete, dgProductDefinitions,
                txtProductDefinitions, txtPrincipalNameDefinitions, txtPrincipalContactDefinitions,
                txtPrincipalWebsiteDefinitions, txtPrincipalEmailDefinitions, btnProductAdd, btnProductDelete,
                btnImportCSVEscalation, btnExportCSVEscalation, btnImportCSVRequest, btnExportCSVRequester,
                btnImportCSVPersonnel, btnExportCSVPersonnel, btnImportCSVProduct, btnExportCSVProduct,
                lblEscalationCounter, lblRequesterCounter, lblPersonnelCounter, lblProductCounter,
                lblEscalationsLeft, lblEscalationsLeft_Copy, lblEscalationsLeft_Copy1, lblProductsLeft);

            tbResponses.Content = CreateTabContent(
                cbIssues, btnLoadResponses, dbResponse, txtActionResponse, cbResponsePersonnel, btnAddResponse,
                btnRemoveSingleAction, btnRemoveActionAll, lbFiles, btnUploadFile, btnDownload, btnChangeStorage,
                btnDeleteFile, btnViewStorage);

            tbGraphs.Content = CreateTabContent(
                lblReportTotalIssues, lblReportTotalResponses, lblReportCompletedIssues, lblReportPendingIssuesCount,
                lblAverageResolutioninDays, lblMostRecentIssue, lblMostRespondedIssue, lblLeastResponsesIssue,
                lblMostProblematicProduct, lblLeastProblematicProduct, lblMostFrequentRequester,
                lblLeastFrequentRequester, lblMostFrequentPriority, lblReportResponseperIssue,
                lblMostActivePersonnel, btnSearchMostResponded, btnSearchLeastResponded, brCharts, pcPriority, pcProducts,
                lblLeastFrequentPriority, lblLeastActivePersonnel, lblMostAssistanceRequestFrom,
                lblLeastAssistanceRequestFrom, btnDispMostRecent, btnExportStatistics);

            tbTab.Items.Add(tbMain);
            tbTab.Items.Add(tbFilterLogs);
            tbTab.Items.Add(tbDatabaseOptions);
            tbTab.Items.Add(tbDefinitions);
            tbTab.Items.Add(tbResponses);
            tbTab.Items.Add(tbGraphs);

            var btnNotepad = new Button { Content = "Option 1" };
            btnNotepad.Click += btnNotepad_Click;
            var btnWord = new Button { Content = "Option 2" };
            btnWord.Click += btnWord_Click;
            var btnExcel = new Button { Content = "Option 3" };
            btnExcel.Click += btnExcel_Click;
            var btnCalculator = new Button { Content = "Option 4" };
            btnCalculator.Click += btnCalculator_Click;

            ToolBarMain.Items.Add(btnLog);
            ToolBarMain.Items.Add(btnAbout);
            ToolBarMain.Items.Add(btnNotepad);
            ToolBarMain.Items.Add(btnWord);
            ToolBarMain.Items.Add(btnExcel);
            ToolBarMain.Items.Add(btnCalculator);
            ToolBarMain.Items.Add(btnWebsite);
            ToolBarMain.Items.Add(btnMinimize);
            ToolBarMain.Items.Add(btnExit);

            var root = new DockPanel();
            DockPanel.SetDock(ToolBarMain, Dock.Top);
            root.Children.Add(ToolBarMain);
            root.Children.Add(tbTab);
            Content = root;
        }

        /// <summary>
        /// Lays out one tab. A ScrollViewer by default shows a vertical scrollbar and disables
        /// horizontal scrolling, so the wrap panel is held to the viewport width: controls wrap
        /// onto new rows and extra height scrolls. For example, in a viewport about 1000 px wide, a
        /// 600-wide grid takes 608 px with margins, which leaves 392 px, so a following 400-wide
        /// list box needs 408 px and moves to the next row.
        /// </summary>
        private static ScrollViewer CreateTabContent(params UIElement[] elements)
        {
            var panel = new WrapPanel();
            foreach (var element in elements)
            {
                // Only FrameworkElement has Margin, so a plain UIElement is added without spacing.
                var frameworkElement = element as FrameworkElement;
                if (frameworkElement != null)
                {
                    // Four pixels on every side, so neighbouring controls sit 8 px apart.
                    frameworkElement.Margin = new Thickness(4);
                }
                // Adding makes the panel the element's parent, so passing a control that is
                // already placed elsewhere throws.
                panel.Children.Add(element);
            }
            // Each call builds a new panel and viewer, which the caller assigns as a tab's
            // Content.
            return new ScrollViewer { Content = panel };
        }
    }
}
