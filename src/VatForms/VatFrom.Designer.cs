using System;
using System.Linq;

namespace VatForms
{
    partial class VatFrom : ReportBase.frmReportBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private wsTrekkerWinServices.wsVatForms objwsVatForms;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "VatFrom";
        }

        #endregion

        public string TinFlag = "";
        private string Macro = "";
        private string MacroFileName = "";
        private string MacroString = "";
        private string FormatFileName = "";
        private bool AllowExport = true;
        private string pComp = "";

        public VatFrom(string pComp, string ReportName, bool InclTax, bool InclFreeTax, string TinFlag, DateTime DateFrom, DateTime DateUpto, String Path, DateTime FYFromDate, DateTime FYToDate, string ReportTitle, Boolean AllowExport)
        {
            //This call is required by the Windows.Forms Form Designer.
            InitializeComponent();
            ViewType = 'P';
            this.pComp = pComp;
            this.Tag = 0;
            this.FormatFileName = ReportName;
            this.RptName = this.ReportName = ReportTitle;
            this.InclTax = InclTax;
            this.InclFreeTax = InclFreeTax;
            this.TinFlag = TinFlag;

            this.DateFrom = DateFrom;
            this.DateUpto = DateUpto;
            SystemClass.General.gblstrExecutableDir = Path;
            SystemClass.General.gbldtCurrFRDate = FYFromDate;
            SystemClass.General.gbldtCurrTODate = FYToDate;
            this.AllowExport = AllowExport;
            IsExternal = true;
        }

        public VatFrom(object Tag, string ReportName)
        {
            //This call is required by the Windows.Forms Form Designer.
            InitializeComponent();
            ViewType = 'P';
            this.Tag = Tag;
            this.RptName = this.ReportName = ReportName;
        }

        public VatFrom(object Tag, string ReportName, bool CheckExcel)
        {
            //This call is required by the Windows.Forms Form Designer.
            InitializeComponent();
            ViewType = 'P';
            this.Tag = Tag;
            this.RptName = this.ReportName = ReportName;
            this.CheckExcel = CheckExcel;
        }
        private bool InclTax;
        private bool InclFreeTax;
        public BrironexControls.BrironexRibbonGroup rgbLocation;
        public Trekker07.Custom_Controls.cboLocationHost cboLocation;
        public Trekker07.Custom_Controls.btnLocationFilterHost btnLocationFilter;
        public BrironexControls.BrironexRibbonGroup rgbEReturn;
        public BrironexControls.BrironexButtonHost btnEReturn;
        private DateTime DateFrom;
        private DateTime DateUpto;
        private long FKLocationID;
        private System.Data.DataTable dtLocationFilter;
        private System.Data.DataSet dsVatForm;
        private bool CheckExcel;
        bool IsExternal;

        public VatFrom()
        {
            InitializeComponent();
            this.ViewType = 'P';
        }

        public override void SetFormLoad()
        {
            objwsVatForms = new wsTrekkerWinServices.wsVatForms();
            base.SetFormLoad();
            RptName = ReportName;
            this.ISGraphBtn = false;
            if (!IsExternal)
            {
                rgbDateRange.Visible = true;
                rgbLocation = new BrironexControls.BrironexRibbonGroup("rgbLocation", "", true);
                cboLocation = new Trekker07.Custom_Controls.cboLocationHost("cboLocation", "Location", 70, 150, true);
                rgbLocation.Items.Add(cboLocation);
                btnLocationFilter = new Trekker07.Custom_Controls.btnLocationFilterHost("btnLocationFilter", "Location", true);
                rgbLocation.Items.Add(btnLocationFilter);
                this.rtabHome.Groups.Insert(this.rtabHome.Groups.IndexOf(this.rgbView), rgbLocation);
            }
            rgbEReturn = new BrironexControls.BrironexRibbonGroup("rgbEReturn", "", true);
            btnEReturn = new BrironexControls.BrironexButtonHost("btnEReturn", "E-Return", true);
            this.btnEReturn.Click += new System.EventHandler(this.btnEReturn_Click);
            rgbEReturn.Items.Add(btnEReturn);
            this.rtabHome.Groups.Insert(this.rtabHome.Groups.IndexOf(this.rgbView), rgbEReturn);

            if (IsExternal)
            {
                rbnBase.Minimized = true;
                this.tsbPrintTemplate.Visible = false;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

                tsbEmail.Enabled = AllowExport;
                tsbExport.Enabled = AllowExport;
                rsbUpload.Enabled = AllowExport;

                SetViewData();
            }
        }

        public override void PreViewData()
        {
            base.PreViewData();
            if (!IsExternal)
            {
                if (CheckExcel && SystemClass.General.gblboolIsGSTExcel == false)
                {
                    DateTime pvtDateUpto = this.dtpToDate.Value;
                    if (pvtDateUpto.Date > GeneralClass.BrironexConvert.ToDateTime("2017/08/31").Date)
                    {
                        System.Windows.Forms.MessageBox.Show("You can buy Export To Excel(R1/R2) option. No R2 format is specified, so R2 data is provided in R1 format.\r\n You do not need this option if you are filing return online through Karvy or GSTSure \r\n Please check GST Summary Data report (Export to Excel - Raw data). It should be sufficient for tax consultant.\r\nStill if you need this option, Please contact your service provider or visit helpdesk.example \r\n We cannot guarantee accuracy of this data, as we are not tax experts.");
                        IsValidDate = false;
                    }
                }

                this.DateFrom = this.dtpFromDate.Value;

                this.DateUpto = this.dtpToDate.Value;

                FKLocationID = GeneralClass.BrironexConvert.ToInt64(this.cboLocation.SelectedValue);

                dtLocationFilter = btnLocationFilter.dtFilter;
            }
            else
            {
                FKLocationID = 0;
                dtLocationFilter = new System.Data.DataTable();
                dtLocationFilter.Columns.Add("PKID", typeof(long));
            }

            Macro = "";
            MacroFileName = "";
            if (!IsExternal)
                TinFlag = "";
            MacroString = "";
        }

        public override void ViewData()
        {
            if (IsExternal)
            {
                dsVatForm = dsReport = objwsVatForms.wsGetVatDetails(this.DateFrom, this.DateUpto, this.TinFlag, this.InclTax, this.InclFreeTax, pComp, FKLocationID, dtLocationFilter);
            }
            else
            {
                if (objReport.c1Report1.Tag != null)
                    dsVatForm = dsReport = objwsVatForms.wsGetVatDetails(this.DateFrom, this.DateUpto, this.TinFlag, FKLocationID, dtLocationFilter, true);
                else
                    dsVatForm = dsReport = objwsVatForms.wsGetVatDetails(this.DateFrom, this.DateUpto, this.TinFlag, FKLocationID, dtLocationFilter, false);
            }
        }

        public override void PostViewData()
        {
            string subRptName = "";
            string ReportPath = "";

            base.PostViewData();

            if (IsExternal)
            {
                this.objReport = new BaseForms.Report("", "", false, this.IsDotMatrix, 0, this.IsThermal);
                if (SystemClass.General.gblstrExecutableDir.LastIndexOf('\\') > 0)
                {
                    ReportPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    if (!System.IO.File.Exists(ReportPath + "\\" + FormatFileName + ".xml"))
                    {
                        ReportPath = SystemClass.General.gblstrExecutableDir.Substring(0, SystemClass.General.gblstrExecutableDir.LastIndexOf('\\') + 1) + "Common";
                        if (!System.IO.File.Exists(ReportPath + "\\" + FormatFileName + ".xml"))
                        {
                            ReportPath = SystemClass.General.gblstrExecutableDir.Substring(0, SystemClass.General.gblstrExecutableDir.LastIndexOf('\\'));
                        }
                    }
                }
                else
                {
                    ReportPath = SystemClass.General.gblstrExecutableDir;
                }
                objReport.c1Report1.Load(ReportPath + "\\" + this.FormatFileName + ".xml", (IsDotMatrix || IsThermal ? "DOS " : "WIN ") + FormatFileName);
                objReport.c1Report1.DataSource.ConnectionString = null;
                objReport.c1Report1.DataSource.Recordset = dsVatForm.Tables[0];
                BaseForms.PrintData.ProvidStrConnToExtraFields(objReport);
            }
            int intFindPos;
            System.Data.DataSet dsInner = null;
            foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
            {
                foreach (C1.C1Report.Field objField in objSection.Fields)
                {
                    if (objField.Subreport != null)
                    {
                        intFindPos = objField.Name.LastIndexOf('#');
                        if (intFindPos > 0)
                        {
                            subRptName = objField.Name.Substring(0, intFindPos);
                        }
                        else
                        {
                            subRptName = objField.Name;
                        }
                        dsInner = GetData(subRptName, GeneralClass.BrironexConvert.ToString(objField.Tag));
                        
                        if (dsInner != null)
                        {

                            objField.Subreport.DataSource.ConnectionString = null;
                            if (dsInner.Tables.Count > 0)
                            {
                                objField.Subreport.DataSource.Recordset = dsInner.Tables[0];
                            }
                        }

                    }
                    else if (objField.Name == "_Trading")
                    {
                        objwsVatForms.wsGetTradingData(dsReport, DateFrom, DateUpto, FKLocationID, dtLocationFilter);
                    }
                    else if (objField.Name.ToUpper() == "__MACRO")
                        Macro = objField.Text.Trim();
                    else if (objField.Name.ToUpper() == "__MACROFILENAME")
                        MacroFileName = objField.Text.Trim();
                    else if (objField.Name.ToUpper() == "__MACROSTRING")
                        MacroString = objField.Text.Trim();
                }
            }
            rptControl.Document = objReport.c1Report1;
        }

        public override void ExportExcelData(object sender, EventArgs e)
        {
            String ReportPath = SystemClass.General.gblstrExecutableDir;
            if (IsExternal)
            {
                if (SystemClass.General.gblstrExecutableDir.LastIndexOf('\\') > 0)
                {
                    ReportPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    if (!System.IO.File.Exists(ReportPath + "\\" + MacroFileName))
                    {
                        ReportPath = SystemClass.General.gblstrExecutableDir.Substring(0, SystemClass.General.gblstrExecutableDir.LastIndexOf('\\') + 1) + "Common";
                        if (!System.IO.File.Exists(ReportPath + "\\" + MacroFileName))
                        {
                            ReportPath = SystemClass.General.gblstrExecutableDir.Substring(0, SystemClass.General.gblstrExecutableDir.LastIndexOf('\\'));
                        }
                    }
                }
            }
            if (!System.IO.Directory.Exists(SystemClass.General.gblstrExecutableDir + "\\BRIRONEXTemp"))
                System.IO.Directory.CreateDirectory(SystemClass.General.gblstrExecutableDir + "\\BRIRONEXTemp");
            rptControl.Focus();
            base.ExportExcelData(sender, e);

            if (Macro != "" && MacroFileName != "")
            {
                CheckRegistry();
                string sourcepath = Path;
                string targetpath = ReportPath + "\\" + MacroFileName;
                string targetpath2 = targetpath;
                if (IsExternal)
                {
                    if (System.IO.File.Exists(ReportPath + "\\BRIRONEX" + MacroFileName))
                    {
                        System.IO.File.Copy(ReportPath + "\\BRIRONEX" + MacroFileName, targetpath, true);
                    }
                    dlgSave.InitialDirectory = ReportPath; dlgSave.FileName = MacroFileName; dlgSave.DefaultExt = ".xls";
                    if (System.Windows.Forms.DialogResult.OK == dlgSave.ShowDialog(this))
                        targetpath2 = Path;
                }
                Microsoft.Vbe.Interop.VBComponent oModule = null;
                Microsoft.Office.Interop.Excel.Application oExcel = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(
                    System.Type.GetTypeFromCLSID(new System.Guid("00024500-0000-0000-C000-000000000046")));
                Microsoft.Office.Interop.Excel.Workbook workBook1;
                Microsoft.Office.Interop.Excel.Workbook workBook = oExcel.Workbooks.Open(targetpath, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                workBook1 = oExcel.Workbooks.Open(sourcepath, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value);
                oModule = workBook1.VBProject.VBComponents.Add(Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_StdModule);
                oModule.CodeModule.AddFromString(Macro);
                workBook1.Close(true, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                workBook1 = oExcel.Workbooks.Open(sourcepath, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value);
                oExcel.Run("ERetMacro", System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                workBook.SaveAs(targetpath2,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                workBook1.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                workBook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                oExcel.Quit();
                ReleaseObject(oExcel);
                ReleaseObject(workBook1);
                ReleaseObject(workBook);
            }

            SystemClass.GlobalError.Show("Exported Successfully", "Export To Excel");
        }

        private void ReleaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
        }

        private void CheckRegistry()
        {
            Microsoft.Office.Interop.Excel.Application oExcel = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(
                                System.Type.GetTypeFromCLSID(new System.Guid("00024500-0000-0000-C000-000000000046")));
            Microsoft.Win32.RegistryKey regRegistryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\" + oExcel.Version + @"\Excel\Security\");
            if (regRegistryKey == null)
                Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\" + oExcel.Version + @"\Excel\Security", "AccessVBOM", 1);
            else
            {
                bool blnFound = false;
                string[] names = regRegistryKey.GetValueNames();
                object val;
                foreach (string name in names)
                {
                    if (name == "AccessVBOM")
                    {
                        val = regRegistryKey.GetValue(name);
                        if (Convert.ToInt32(val) == 0)
                        {
                            Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\" + oExcel.Version + @"\Excel\Security", "AccessVBOM", 1);
                        }
                        blnFound = true;
                    }
                }
                if (blnFound == false)
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\" + oExcel.Version + @"\Excel\Security", "AccessVBOM", 1);
                }
                regRegistryKey.Close();
            }
            oExcel.Quit();
            ReleaseObject(oExcel);
        }

        private void btnEReturn_Click(object sender, EventArgs e)
        {
            GenerateEReturnData();
        }

        private void GenerateEReturnData()
        {
            if (MacroString != "" && MacroFileName != "")
            {
                System.Data.DataSet ds;
                bool IsODS = false;
                unoidl.com.sun.star.lang.XComponent oDoc = null;
                unoidl.com.sun.star.sheet.XSpreadsheet oSheet = null;
                unoidl.com.sun.star.frame.XComponentLoader oDesktop = null;
                unoidl.com.sun.star.beans.PropertyValue[] theProps = null;
                string strURL = "";
                Microsoft.Office.Interop.Excel.Application oExcel = null;
                Microsoft.Office.Interop.Excel.Workbook oWorkBook = null;
                Microsoft.Office.Interop.Excel.Worksheet oWorkSheet = null;
                bool MultiSheet = false;
                int sheetCount = 1;
                int NextSrNo = 1;
                int SheetEndPos = 0;
                string strFindLoop = "";
                string strSheetName = "sheet1";
                string strMethod = "";
                string strTaxType = "";
                string strFromToDateFormat = "dd/mm/yyyy";
                string strFindString = "";
                int StartRow = 0;
                int i = StartRow;
                bool blnListType = true;

                string[] strUaeVATSplitWrite;
                string ReportPath = SystemClass.General.gblstrExecutableDir;
                string strMessage = MacroString;
                if (IsExternal)
                {
                    if (SystemClass.General.gblstrExecutableDir.LastIndexOf('\\') > 0)
                    {
                        ReportPath = SystemClass.General.gblstrExecutableDir.Substring(0, SystemClass.General.gblstrExecutableDir.LastIndexOf('\\') + 1) + "Common";
                    }
                    strMessage = strMessage.Replace("\n", "\r\n");
                }
                string filePath = ReportPath + "\\" + MacroFileName;
                IsODS = MacroFileName.EndsWith(".ods");
                if (IsODS)
                {
                    unoidl.com.sun.star.uno.XComponentContext xContext = uno.util.Bootstrap.bootstrap();
                    unoidl.com.sun.star.lang.XMultiServiceFactory mcFactory = (unoidl.com.sun.star.lang.XMultiServiceFactory)xContext.getServiceManager();
                    oDesktop = (unoidl.com.sun.star.frame.XComponentLoader)mcFactory.createInstance("com.sun.star.frame.Desktop");
                    strURL = new Uri(filePath).ToString();
                    theProps = new unoidl.com.sun.star.beans.PropertyValue[2];
                    theProps[0] = new unoidl.com.sun.star.beans.PropertyValue();
                    theProps[0].Name = "MacroExecutionMode";
                    theProps[0].Value = new uno.Any((short)4);
                    theProps[1] = new unoidl.com.sun.star.beans.PropertyValue();
                    theProps[1].Name = "Hidden";
                    theProps[1].Value = new uno.Any(true);
                    oDoc = oDesktop.loadComponentFromURL(strURL, "_blank", 0, theProps);
                }
                else
                {
                    oExcel = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(
                        System.Type.GetTypeFromCLSID(new System.Guid("00024500-0000-0000-C000-000000000046")));
                    oWorkBook = oExcel.Workbooks.Open(filePath, System.Reflection.Missing.Value, false, System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value, System.Reflection.Missing.Value, true, System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value);
                }
                if (strMessage.StartsWith("MultiSheet"))
                {
                    MultiSheet = true;
                    strMessage = strMessage.Substring(strMessage.IndexOf("\n") + 1);
                }
                if (strMessage.StartsWith("FromToDateFormat"))
                {
                    strFromToDateFormat = strMessage.Substring("FromToDateFormat".Length, strMessage.IndexOf("\n") - ("FromToDateFormat".Length + 1)).Trim();
                    strMessage = strMessage.Substring(strMessage.IndexOf("\n") + 1);
                }

                while (strMessage != "")
                {
                    SheetEndPos = strMessage.IndexOf("_SHEET_END");
                    strFindLoop = SheetEndPos < 0 ? strMessage.Trim() : strMessage.Substring(0, SheetEndPos - 1);
                    if (strFindLoop != "")
                    {
                        strSheetName = "";
                        strMethod = "";
                        strTaxType = "";
                        strFindString = "";
                        StartRow = 1;
                        blnListType = false;
                        int intFindStart, intFindEnd;
                        if (strFindLoop.Contains("SheetName"))
                        {
                            intFindStart = strFindLoop.IndexOf("SheetName");
                            intFindEnd = strFindLoop.IndexOf("\n", intFindStart);
                            strSheetName = strFindLoop.Substring(intFindStart + "SheetName".Length, intFindEnd - (intFindStart + "SheetName".Length + 1)).Trim();
                            strFindLoop = strFindLoop.Substring(intFindEnd + 1);
                        }
                        else
                        {
                            strSheetName = "Sheet" + sheetCount;
                        }
                        if (strFindLoop.Contains("MethodName"))
                        {
                            intFindStart = strFindLoop.IndexOf("MethodName");
                            intFindEnd = strFindLoop.IndexOf("\n", intFindStart);
                            strMethod = strFindLoop.Substring(intFindStart + "MethodName".Length, intFindEnd - (intFindStart + "MethodName".Length + 1));
                            strFindLoop = strFindLoop.Substring(intFindEnd + 1);
                        }
                        if (strFindLoop.Contains("TaxType"))
                        {
                            intFindStart = strFindLoop.IndexOf("TaxType");
                            intFindEnd = strFindLoop.IndexOf("\n", intFindStart);
                            strTaxType = strFindLoop.Substring(intFindStart + "TaxType".Length, intFindEnd - (intFindStart + "TaxType".Length + 1));
                            strFindLoop = strFindLoop.Substring(intFindEnd + 1);
                        }
                        if (strFindLoop.Contains("StartRowNo"))
                        {
                            intFindStart = strFindLoop.IndexOf("StartRowNo");
                            intFindEnd = strFindLoop.IndexOf("\n", intFindStart);
                            StartRow = GeneralClass.BrironexConvert.ToInt32(strFindLoop.Substring(intFindStart + "StartRowNo".Length, intFindEnd - (intFindStart + "StartRowNo".Length + 1)));
                            strFindLoop = strFindLoop.Substring(intFindEnd + 1);
                        }
                        if (strFindLoop.Contains("ListType"))
                        {
                            intFindStart = strFindLoop.IndexOf("ListType");
                            intFindEnd = strFindLoop.IndexOf("\n", intFindStart);
                            blnListType = true;
                            strFindLoop = strFindLoop.Substring(intFindEnd + 1);
                        }
                        if (strFindLoop.Contains("FindString"))
                        {
                            intFindStart = strFindLoop.IndexOf("FindString");
                            intFindEnd = strFindLoop.IndexOf("\n", intFindStart);
                            strFindString = strFindLoop.Substring(intFindStart + "FindString".Length, intFindEnd - (intFindStart + "FindString".Length + 1)).Trim();
                            strFindLoop = strFindLoop.Substring(intFindEnd + 1);
                        }
                        if (strMethod != "")
                        {
                            ds = GetData(strMethod, strTaxType);
                        }
                        else
                        {
                            ds = dsVatForm;
                        }
                        if (ds != null)
                        {
                            if (IsODS)
                            {
                                oSheet = (unoidl.com.sun.star.sheet.XSpreadsheet)(((unoidl.com.sun.star.container.XNameAccess)((unoidl.com.sun.star.sheet.XSpreadsheetDocument)oDoc).getSheets()).getByName(strSheetName)).Value;
                                if (strFindString != "")
                                {
                                    unoidl.com.sun.star.util.XSearchDescriptor xSearchDescr = ((unoidl.com.sun.star.util.XSearchable)oSheet).createSearchDescriptor();
                                    xSearchDescr.setSearchString(strFindString);
                                    object xFound = ((unoidl.com.sun.star.util.XSearchable)oSheet).findFirst(xSearchDescr);
                                    if (xFound != null)
                                    {
                                        unoidl.com.sun.star.table.CellRangeAddress xCellAddress = ((unoidl.com.sun.star.sheet.XCellRangeAddressable)xFound).getRangeAddress();
                                        StartRow = xCellAddress.StartRow + (blnListType ? 1 : 0);
                                    }
                                }
                            }
                            else
                            {
                                oWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWorkBook.Worksheets[GeneralClass.BrironexConvert.ToInt32(strSheetName)];
                            }
                            strUaeVATSplitWrite = strFindLoop.Split(';');
                            if (blnListType)
                            {
                                i = StartRow;
                                NextSrNo = 1;
                                foreach (System.Data.DataRow datarow in ds.Tables[0].Rows)
                                {
                                    foreach (string strSplit in strUaeVATSplitWrite)
                                    {
                                        string[] strData = strSplit.Split(',');
                                        if (strData.Length > 1)
                                        {
                                            if (strData[1].Contains('+'))
                                            {
                                                string[] strData2 = strData[1].Split('+');
                                                decimal dcmlValue = 0.0M;
                                                foreach (string str in strData2)
                                                {
                                                    if (ds.Tables[0].Columns.Contains(str))
                                                        dcmlValue += GeneralClass.BrironexConvert.ToDecimal(datarow[str]);
                                                }
                                                if (IsODS)
                                                    NextSrNo = WriteODSData(ds, oSheet, NextSrNo, GeneralClass.BrironexConvert.ToInt32(strData[0]), i, datarow, "", dcmlValue);
                                                else
                                                    NextSrNo = WriteExcelData(ds, oWorkSheet, NextSrNo, GeneralClass.BrironexConvert.ToInt32(strData[0]), i, datarow, "", dcmlValue);
                                            }
                                            else
                                            {
                                                if (IsODS)
                                                    NextSrNo = WriteODSData(ds, oSheet, NextSrNo, GeneralClass.BrironexConvert.ToInt32(strData[0]), i, datarow, strData[1], null);
                                                else
                                                    NextSrNo = WriteExcelData(ds, oWorkSheet, NextSrNo, GeneralClass.BrironexConvert.ToInt32(strData[0]), i, datarow, strData[1], null);
                                            }
                                        }
                                    }
                                    i++;
                                }
                            }
                            else
                            {
                                System.Data.DataRow datarow = ds.Tables[0].Rows[0];
                                if (strFromToDateFormat != "")
                                {
                                    if (ds.Tables[0].Columns.Contains("FromDate") && !ds.Tables[0].Columns.Contains("FromDateStr"))
                                    {
                                        ds.Tables[0].Columns.Add("FromDateStr");
                                        datarow["FromDateStr"] = GetDateStr(strFromToDateFormat, datarow["FromDate"]);
                                    }
                                    if (ds.Tables[0].Columns.Contains("ToDate") && !ds.Tables[0].Columns.Contains("ToDateStr"))
                                    {
                                        ds.Tables[0].Columns.Add("ToDateStr");
                                        datarow["ToDateStr"] = GetDateStr(strFromToDateFormat, datarow["ToDate"]);
                                    }
                                    if (ds.Tables[0].Columns.Contains("CurrFrDate") && !ds.Tables[0].Columns.Contains("CurrFrDateStr"))
                                    {
                                        ds.Tables[0].Columns.Add("CurrFrDateStr");
                                        datarow["CurrFrDateStr"] = GetDateStr(strFromToDateFormat, datarow["CurrFrDate"]);
                                    }
                                    if (ds.Tables[0].Columns.Contains("CurrToDate") && !ds.Tables[0].Columns.Contains("CurrToDateStr"))
                                    {
                                        ds.Tables[0].Columns.Add("CurrToDateStr");
                                        datarow["CurrToDateStr"] = GetDateStr(strFromToDateFormat, datarow["CurrToDate"]);
                                    }
                                }
                                NextSrNo = 1;
                                foreach (string strSplit in strUaeVATSplitWrite)
                                {
                                    string[] strData = strSplit.Split(',');
                                    if (strData.Length > 1)
                                    {
                                        if (strData[2].Contains('+'))
                                        {
                                            string[] strData2 = strData[2].Split('+');
                                            decimal dcmlValue = 0.0M;
                                            foreach (string str in strData2)
                                            {
                                                if (ds.Tables[0].Columns.Contains(str))
                                                    dcmlValue += GeneralClass.BrironexConvert.ToDecimal(datarow[str]);
                                            }
                                            if (IsODS)
                                                NextSrNo = WriteODSData(ds, oSheet, NextSrNo, GeneralClass.BrironexConvert.ToInt32(strData[0]), GeneralClass.BrironexConvert.ToInt32(strData[1]), datarow, "", dcmlValue);
                                            else
                                                NextSrNo = WriteExcelData(ds, oWorkSheet, NextSrNo, GeneralClass.BrironexConvert.ToInt32(strData[0]), GeneralClass.BrironexConvert.ToInt32(strData[1]), datarow, "", dcmlValue);
                                        }
                                        else
                                        {
                                            if (IsODS)
                                                NextSrNo = WriteODSData(ds, oSheet, NextSrNo, GeneralClass.BrironexConvert.ToInt32(strData[0]), GeneralClass.BrironexConvert.ToInt32(strData[1]), datarow, strData[2], null);
                                            else
                                                NextSrNo = WriteExcelData(ds, oWorkSheet, NextSrNo, GeneralClass.BrironexConvert.ToInt32(strData[0]), GeneralClass.BrironexConvert.ToInt32(strData[1]), datarow, strData[2], null);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (MultiSheet == false)
                    {
                        strMessage = "";
                    }
                    else
                    {
                        strMessage = SheetEndPos < 0 ? "" : strMessage.Substring(SheetEndPos + 10);
                        sheetCount++;
                    }
                }
                if (IsODS)
                {
                    System.Collections.Generic.List<unoidl.com.sun.star.beans.PropertyValue> xProperties = new System.Collections.Generic.List<unoidl.com.sun.star.beans.PropertyValue>();
                    theProps = xProperties.ToArray();
                    ((unoidl.com.sun.star.frame.XStorable)oDoc).storeAsURL(strURL, theProps);
                    oDoc.dispose();
                    oDoc = null;
                    oDesktop = null;
                }
                else
                {
                    oWorkBook.Save();
                    oWorkBook.Close(false, null, null);
                    oExcel.Quit();
                    ReleaseObject(oWorkSheet);
                    ReleaseObject(oWorkBook);
                    ReleaseObject(oExcel);
                }
                SystemClass.GlobalError.Show("ExpComp");
                return;
            }
            SystemClass.GlobalError.Show("MacroNotFound");
        }

        private string GetDateStr(string FromToDateFormat, object Date)
        {
            string strPvt = "";
            int intStart = 2;
            if (FromToDateFormat.Substring(0, 2) == "dd")
            {
                int intDate = GeneralClass.BrironexConvert.ToDateTime(Date).Day;
                strPvt = intDate.ToString().PadLeft(2, '0');
            }
            else if (FromToDateFormat.Substring(0, 2) == "mm")
            {
                int intMonth = GeneralClass.BrironexConvert.ToDateTime(Date).Month;
                strPvt = intMonth.ToString().PadLeft(2, '0');
            }
            else if (FromToDateFormat.Substring(0, 4) == "yyyy")
            {
                int intYear = GeneralClass.BrironexConvert.ToDateTime(Date).Year;
                strPvt = intYear.ToString();
                intStart = 4;
            }
            else if (FromToDateFormat.Substring(0, 2) == "yy")
            {
                int intYear = GeneralClass.BrironexConvert.ToDateTime(Date).Year;
                strPvt = intYear.ToString().Substring(2, 2);
            }
            strPvt += FromToDateFormat.Substring(intStart, 1);
            intStart++;
            if (FromToDateFormat.Substring(intStart, 2) == "mm")
            {
                strPvt += GeneralClass.BrironexConvert.ToDateTime(Date).Month.ToString().PadLeft(2, '0');
            }
            else if (FromToDateFormat.Substring(intStart, 2) == "dd")
            {
                strPvt += GeneralClass.BrironexConvert.ToDateTime(Date).Day.ToString().PadLeft(2, '0');
            }
            intStart += 2;
            strPvt += FromToDateFormat.Substring(intStart, 1);
            intStart++;
            if (FromToDateFormat.Substring(intStart) == "yy")
            {
                strPvt += GeneralClass.BrironexConvert.ToDateTime(Date).Year.ToString().Substring(2, 2);
            }
            else if (FromToDateFormat.Substring(intStart) == "yyyy")
            {
                strPvt += GeneralClass.BrironexConvert.ToDateTime(Date).Year.ToString();
            }
            else if (FromToDateFormat.Substring(intStart, 2) == "mm")
            {
                strPvt += GeneralClass.BrironexConvert.ToDateTime(Date).Month.ToString().PadLeft(2, '0');
            }
            else if (FromToDateFormat.Substring(intStart, 2) == "dd")
            {
                strPvt += GeneralClass.BrironexConvert.ToDateTime(Date).Day.ToString().PadLeft(2, '0');
            }
            return strPvt;
        }
        private int WriteExcelData(System.Data.DataSet dsData, Microsoft.Office.Interop.Excel.Worksheet workSheet, int NextSrNo, int ColNo, int RowNo, System.Data.DataRow dr, string ColName, object ColValue)
        {
            if (ColValue != null)
                WriteExcelCellData(ColNo, RowNo, typeof(decimal), ColValue, workSheet);
            else if (dsData.Tables[0].Columns.Contains(ColName))
                WriteExcelCellData(ColNo, RowNo, dsData.Tables[0].Columns[ColName].DataType, dr[ColName], workSheet);
            else if (ColName == "SrNo")
            {
                WriteExcelCellData(ColNo, RowNo, typeof(decimal), NextSrNo++, workSheet);
            }
            else
                WriteExcelCellData(ColNo, RowNo, typeof(string), ColName, workSheet);
            return NextSrNo;
        }

        private int WriteODSData(System.Data.DataSet dsData, unoidl.com.sun.star.sheet.XSpreadsheet oSheet, int NextSrNo, int ColNo, int RowNo, System.Data.DataRow dr, string ColName, object ColValue)
        {
            if (ColValue != null)
                WriteODSCellData(ColNo, RowNo, typeof(decimal), ColValue, oSheet);
            else if (dsData.Tables[0].Columns.Contains(ColName))
                WriteODSCellData(ColNo, RowNo, dsData.Tables[0].Columns[ColName].DataType, dr[ColName], oSheet);
            else if (ColName == "SrNo")
            {
                WriteODSCellData(ColNo, RowNo, typeof(int), NextSrNo++, oSheet);
            }
            else
                WriteODSCellData(ColNo, RowNo, typeof(string), ColName, oSheet);
            return NextSrNo;
        }

        private void WriteExcelCellData(int ColNo, int RowNo, Type DataType, object Data, Microsoft.Office.Interop.Excel.Worksheet oSheet)
        {
            oSheet.Cells[RowNo, ColNo].Value = Data;
        }

        private System.Data.DataSet GetData(string MethodName, string TaxType)
        {
            System.Data.DataSet dsData = null;
            string TinFlag;
            MethodName = MethodName.Trim();
            if (MethodName.Contains('~'))
            {
                TinFlag = MethodName.Substring(MethodName.IndexOf('~') + 1, 1);
                MethodName = MethodName.Remove(MethodName.IndexOf('~'), 2);
            }
            else
            {
                TinFlag = "";
            }
            if (IsExternal)
            {
                MethodName = "wsGet" + MethodName + "Fox";
                if (TaxType != "")
                    this.ValueArray = new object[] { DateFrom, DateUpto.Date, TinFlag, FKLocationID, TaxType, dtLocationFilter, pComp };
                else
                    this.ValueArray = new object[] { DateFrom, DateUpto.Date, TinFlag, FKLocationID, dtLocationFilter, pComp };
            }
            else
            {
                MethodName = "wsGet" + MethodName;
                if (TaxType != "")
                    this.ValueArray = new object[] { DateFrom, DateUpto.AddDays(1).Date, TinFlag, FKLocationID, TaxType, dtLocationFilter };
                else
                    this.ValueArray = new object[] { DateFrom, DateUpto.AddDays(1).Date, TinFlag, FKLocationID, dtLocationFilter };
            }
            if (objwsVatForms.GetType().GetMethod(MethodName) != null)
            {
                dsData = (System.Data.DataSet)objwsVatForms.GetType().GetMethod(MethodName).Invoke(objwsVatForms, (object[])ValueArray);
            }
            return dsData;
        }
    }
}
