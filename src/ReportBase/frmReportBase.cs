/*
 * Builds a report window with the ribbon on top and a text preview filling the rest. Its virtual
 * steps keep a fixed order. Load creates objReport and may load a definition. View runs
 * PreViewData first, then runs ViewData and PostViewData only while IsValidDate is true. Export
 * writes objReport to a file. RptName must be set before the form loads. objReport exists only
 * after Load.
 */
using System;
using System.Windows.Forms;
using BrironexControls;

namespace ReportBase
{
    /// <summary>
    /// The report window: a ribbon (View, the export items and the date range) above the preview.
    /// Load runs SetFormLoad; View runs SetViewData; Export runs ExportExcelData.
    /// </summary>
    public class frmReportBase : Form
    {
        public BrironexRibbonTab rtabHome = new BrironexRibbonTab("Home");
        public BrironexRibbon rbnBase;
        public BrironexRibbonGroup rgbView = new BrironexRibbonGroup("rgbView", "", true);
        public BrironexButtonHost btnView = new BrironexButtonHost("btnView", "View", true);
        public BrironexButtonHost tsbExport = new BrironexButtonHost("tsbExport", "Export", true);
        public BrironexButtonHost tsbEmail = new BrironexButtonHost("tsbEmail", "Email", true);
        public BrironexButtonHost rsbUpload = new BrironexButtonHost("rsbUpload", "Upload", true);
        public BrironexButtonHost tsbPrintTemplate = new BrironexButtonHost("tsbPrintTemplate", "Print Template", true);
        /// <summary>
        /// This group is created hidden, so a report that filters by date has to make it visible.
        /// </summary>
        public BrironexRibbonGroup rgbDateRange = new BrironexRibbonGroup("rgbDateRange", "Date Range", false);
        public DateTimePicker dtpFromDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };
        public DateTimePicker dtpToDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };
        public C1.Win.C1Preview.C1PrintPreviewControl rptControl = new C1.Win.C1Preview.C1PrintPreviewControl { Dock = DockStyle.Fill };
        public SaveFileDialog dlgSave = new SaveFileDialog { Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*" };

        public BaseForms.Report objReport;
        public System.Data.DataSet dsReport;
        public string RptName = "";
        public string ReportName = "";
        public char ViewType;
        public bool ISGraphBtn;
        public bool IsValidDate;
        public bool IsDotMatrix;
        public bool IsThermal;
        public object ValueArray;

        public frmReportBase()
        {
            // The ribbon is built here rather than in a field initializer because it takes
            // rtabHome, and C# field initializers cannot read other instance fields.
            rbnBase = new BrironexRibbon(rtabHome);
            rgbView.Items.AddRange(new Control[] { btnView, tsbExport, tsbEmail, rsbUpload, tsbPrintTemplate });
            rgbDateRange.Items.AddRange(new Control[] { dtpFromDate, dtpToDate });
            // Groups appear in insertion order, so the date range sits to the left of the View
            // buttons.
            rtabHome.Groups.Add(rgbDateRange);
            rtabHome.Groups.Add(rgbView);
            btnView.Click += (sender, e) => SetViewData();
            tsbExport.Click += ExportExcelData;
            ClientSize = new System.Drawing.Size(1100, 650);
            // The preview is added before the ribbon. WinForms docks the last-added control first,
            // so the ribbon takes the top and the preview fills what remains.
            Controls.Add(rptControl);
            Controls.Add(rbnBase);
        }

        /// <summary>
        /// The file that dlgSave chose.
        /// </summary>
        public string Path
        {
            get { return dlgSave.FileName; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // base.OnLoad raises Load first, so Load handlers can still set RptName, IsDotMatrix
            // or IsThermal before the report is created.
            SetFormLoad();
        }

        /// <summary>
        /// Creates the report and, where RptName names a report definition in the executable
        /// folder, loads it.
        /// </summary>
        public virtual void SetFormLoad()
        {
            // The report is created even when no definition loads, so PostViewData and
            // ExportExcelData always have an objReport after Load.
            objReport = new BaseForms.Report("", "", false, IsDotMatrix, 0, IsThermal);
            // Example: with gblstrExecutableDir "C:\App" and RptName "VAT", the file is
            // C:\App\VAT.xml. The report taken from it is "WIN VAT", or "DOS VAT" when IsDotMatrix
            // or IsThermal is set.
            string fileName = SystemClass.General.gblstrExecutableDir + "\\" + RptName + ".xml";
            // An empty RptName or a missing file leaves the report as created, and nothing is
            // thrown.
            if (RptName != "" && System.IO.File.Exists(fileName))
                objReport.c1Report1.Load(fileName, (IsDotMatrix || IsThermal ? "DOS " : "WIN ") + RptName);
        }

        public virtual void SetViewData()
        {
            PreViewData();
            // An override of PreViewData that sets IsValidDate to false stops ViewData and
            // PostViewData, so nothing new is bound.
            if (IsValidDate)
            {
                ViewData();
                PostViewData();
            }
        }

        public virtual void PreViewData()
        {
            // IsValidDate is reset on every View click, so a false from an earlier click does not
            // carry over unless an override sets it again.
            IsValidDate = true;
        }

        public virtual void ViewData()
        {
        }

        /// <summary>
        /// Binds the first table of dsReport to the report.
        /// </summary>
        public virtual void PostViewData()
        {
            // Only the first table is bound. A null dataset, or one with no tables, leaves the
            // earlier recordset in place.
            if (dsReport != null && dsReport.Tables.Count > 0)
                objReport.c1Report1.DataSource.Recordset = dsReport.Tables[0];
        }

        /// <summary>
        /// Lets dlgSave choose the file and renders the report into it as Excel.
        /// </summary>
        public virtual void ExportExcelData(object sender, EventArgs e)
        {
            // Example: RptName "VAT" proposes VAT.xls. Rendering happens only on OK, and Path
            // reads the chosen name back from dlgSave.
            dlgSave.FileName = RptName + ".xls";
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
                objReport.c1Report1.RenderToFile(Path, C1.C1Report.FileFormatEnum.Excel);
        }
    }
}
