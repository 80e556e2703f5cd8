using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VatForms.Tests
{
    public class VatFormsTests : IDisposable
    {
        private readonly Ui ui = new Ui();

        public void Dispose()
        {
            ui.Dispose();
        }

        private static VatFrom ShowExternal(string dateFormat = "dd/mm/yyyy", string tinFlag = "")
        {
            Data.WriteExternalReport(dateFormat);
            // The program folder passed is Bin under Data.Dir, so the Common folder beside it is
            // the one WriteExternalReport has just filled.
            new GenerateVatForm().ShowVatForm("ACME", "VatReport", true, true, tinFlag, "2024-04-01", "2024-06-30", Data.Dir + "\\Bin", "2024-04-01", "2025-03-31", false, "VAT Return");
            // Lets the newly shown form handle its pending messages before the form is looked up.
            Application.DoEvents();
            return Application.OpenForms.OfType<VatFrom>().Single();
        }

        private static VatFrom ShowInternal(VatFrom form, DateTime upto)
        {
            // Touching Data here also runs its static constructor, which copies VatSummary.xml
            // into Data.Dir and sets VATFORMS_DATA before any service call.
            SystemClass.General.gblstrExecutableDir = Data.Dir;
            form.Show();
            form.dtpFromDate.Value = new DateTime(upto.Year, 4, 1);
            form.dtpToDate.Value = upto;
            return form;
        }

        [Fact]
        public void ExternalFormShowsTheCompanysVatAtOnce()
        {
            VatFrom form = ShowExternal();

            // The external form is expected to open with its ribbon minimized, so later tests set
            // Minimized to false before using the buttons.
            Assert.True(form.rbnBase.Minimized);
            Assert.Contains("VAT Return", form.rptControl.Lines);
            Assert.Contains("0\t250.00\t0.00\t0\t0\t", form.rptControl.Text);
            Assert.Contains("5\t1400.00\t70.00\t600.00\t30.00\t", form.rptControl.Text);
            DataRow trading = form.dsReport.Tables["Trading"].Rows[0];
            // Trading is filled by wsGetTradingData, which takes no TIN flag or company, so its
            // 9427 of sales is 8777 plus 250 plus 400 and exceeds the detail rows; 9427 minus 600
            // gives 8827.
            Assert.Equal(new object[] { 9427.00m, 600.00m, 8827.00m }, trading.ItemArray);
        }

        [Fact]
        public void ExternalFormFetchesOnlyTheVouchersOfTheTinFlag()
        {
            VatFrom form = ShowExternal(tinFlag: "N");
            Assert.Contains("5\t400.00\t20.00\t0\t0\t", form.rptControl.Text);

            form.rbnBase.Minimized = false;
            form.btnView.PerformClick();
            // Viewing again must keep the same TIN flag, so the rate-0 line of 250 stays out.
            Assert.Contains("5\t400.00\t20.00\t0\t0\t", form.rptControl.Text);
            Assert.DoesNotContain("250.00", form.rptControl.Text);
        }

        [Fact]
        public void ExternalDateThatDoesNotParseThrowsBeforeAnyWindow()
        {
            Assert.Throws<FormatException>(() => new GenerateVatForm().ShowVatForm("ACME", "VatReport", true, true, "", "31 Junuary", "2024-06-30", Data.Dir, "2024-04-01", "2025-03-31", false, ""));
            // Relies on earlier tests' Ui having closed their forms.
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void InternalFormViewsThePeriodForTheChosenLocations()
        {
            VatFrom form = ShowInternal(new VatFrom(0, "VatSummary"), new DateTime(2024, 6, 30));
            Assert.True(form.rgbDateRange.Visible && form.cboLocation.Visible && form.btnLocationFilter.Visible);

            // The value is a long to match the PKID column that wsGetLocations declares as long.
            form.cboLocation.Controls.OfType<ComboBox>().Single().SelectedValue = 1L;
            form.btnView.PerformClick();
            Assert.Contains("VAT Summary", form.rptControl.Lines);
            Assert.Contains("5\t8777.00\t438.85\t600.00\t30.00\t", form.rptControl.Text);
            Assert.DoesNotContain("250.00", form.rptControl.Text);

            form.cboLocation.Controls.OfType<ComboBox>().Single().SelectedValue = 0L;
            // Ticks the second location before Ui presses the dialog's accept button.
            ui.Dialog = dialog => dialog.Controls.OfType<CheckedListBox>().Single().SetItemChecked(1, true);
            form.btnLocationFilter.PerformClick();
            form.btnView.PerformClick();
            Assert.Contains("0\t250.00\t0.00\t0\t0\t", form.rptControl.Text);
            Assert.Contains("5\t400.00\t20.00\t0\t0\t", form.rptControl.Text);
        }

        /// <summary>
        /// The two cases lie one day apart, on either side of the cutoff.
        /// </summary>
        [Theory]
        [InlineData(2017, 9, 1, false)]
        [InlineData(2017, 8, 31, true)]
        public void UnboughtExcelOptionWithholdsDataAfterAugust2017(int year, int month, int day, bool shown)
        {
            VatFrom form = ShowInternal(new VatFrom(0, "VatSummary", true), new DateTime(year, month, day));
            form.btnView.PerformClick();

            Assert.Equal(!shown, ui.Messages.Any(m => m.StartsWith("You can buy Export To Excel")));
            Assert.Equal(shown, form.rptControl.Text.Contains("VAT Summary"));
        }

        [Fact]
        public void ExportWritesThePreviewedReportToTheChosenFile()
        {
            VatFrom form = ShowInternal(new VatFrom(0, "VatSummary"), new DateTime(2024, 6, 30));
            form.btnView.PerformClick();
            string file = Path.Combine(Data.Dir, "VatSummary.xls");
            // Removes any earlier export so the comparison below reads only this run's file.
            File.Delete(file);
            form.dlgSave.InitialDirectory = Data.Dir;

            form.tsbExport.PerformClick();

            Assert.Equal(form.rptControl.Lines, File.ReadAllLines(file));
            Assert.Equal(new[] { "Exported Successfully" }, ui.Messages);
        }

        /// <summary>
        /// Each format is written into the report's FromToDateFormat; mm.dd.yy puts the month first
        /// and uses a two-digit year.
        /// </summary>
        [Theory]
        [InlineData("dd/mm/yyyy", "01/04/2024\t30/06/2024")]
        [InlineData("yyyy-mm-dd", "2024-04-01\t2024-06-30")]
        [InlineData("mm.dd.yy", "04.01.24\t06.30.24")]
        public void EReturnFillsTheOdsTemplateAsTheMacroStringSays(string dateFormat, string dates)
        {
            VatFrom form = ShowExternal(dateFormat);
            form.rbnBase.Minimized = false;

            form.btnEReturn.PerformClick();

            Assert.Equal(new[] { "Export completed." }, ui.Messages);
            // The Total of 250 and the detail rows come from the same figures the report shows,
            // with trailing zeros dropped.
            Assert.Equal(new[] { "[Summary]", "From\tTo\tTotal", dates + "\t250", "[Details]", "VAT return", "No\tRate\tSales\tTax\tNote", "1\t0\t250\t0\tNote", "2\t5\t1400\t70\tNote" },
                File.ReadAllLines(Path.Combine(Data.Dir, "Common", "EReturn.ods")));
        }

        [Fact]
        public void EReturnWithoutMacroStringSaysSo()
        {
            VatFrom form = ShowInternal(new VatFrom(0, "VatSummary"), new DateTime(2024, 6, 30));
            form.btnView.PerformClick();

            form.btnEReturn.PerformClick();

            // The internal VatSummary report is expected to hold no macro string, so the export
            // only shows this message.
            Assert.Equal(new[] { "The report holds no macro for this export." }, ui.Messages);
        }

        [Fact]
        public void ConvertGivesTheEmptyValueForNullAndUnparsableInput()
        {
            // An unparsable string gives 0, while a leading space in " 12" still parses.
            Assert.Equal(0, GeneralClass.BrironexConvert.ToInt32("Sheet1"));
            Assert.Equal(12, GeneralClass.BrironexConvert.ToInt32(" 12"));
            Assert.Equal(0L, GeneralClass.BrironexConvert.ToInt64(null));
            Assert.Equal(0m, GeneralClass.BrironexConvert.ToDecimal(DBNull.Value));
            Assert.Equal("", GeneralClass.BrironexConvert.ToString(null));
            Assert.Equal(new DateTime(2017, 8, 31), GeneralClass.BrironexConvert.ToDateTime("2017/08/31"));
            Assert.Equal(DateTime.MinValue, GeneralClass.BrironexConvert.ToDateTime("not a date"));
        }

        [Fact]
        public void AnalysisControlOpensInAWindowAndAnswersGetData()
        {
            using (Form host = new Form())
            {
                Analysis analysis = new Analysis();
                host.Controls.Add(analysis);
                host.Show();

                Assert.Equal("Hello!", analysis.GetData());
            }
        }
    }
}
