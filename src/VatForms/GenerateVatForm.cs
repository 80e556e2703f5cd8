/*
 * COM-creatable object that opens the VatFrom window. ShowVatForm turns the date strings into
 * DateTime values, builds the form, and shows it either modally or modelessly.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VatForms;

namespace VatForms
{
    /// <summary>
    /// With the ProgId and the AutoDual class interface, COM clients can create the object by name
    /// and call it through early or late binding.
    /// </summary>
    [ComVisible(true), Guid("4B72FC46-C543-4101-80DC-7777848d1357")]
    [ComSourceInterfaces(typeof(IGenerateVatForm))]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("VatForms.VatForm")]
    public class GenerateVatForm:IGenerateVatForm, IDisposable
    {
        public GenerateVatForm()
        {
        }

        public void ShowVatForm(string pComp, string ReportName, bool InclTax, bool InclFreeTax, string TinFlag,string DateFrom, string DateUpto, string Path, string FYFromDate, string FYToDate, bool ShowDialog, string ReportTitle)
        {
            // Convert.ToDateTime parses with the current culture. It throws FormatException on
            // unreadable text, and a null string yields DateTime.MinValue.
            VatFrom Obj = new VatFrom(pComp, ReportName, InclTax, InclFreeTax, TinFlag, Convert.ToDateTime(DateFrom), Convert.ToDateTime(DateUpto), Path, Convert.ToDateTime(FYFromDate), Convert.ToDateTime(FYToDate), ReportTitle, true);
            if (ShowDialog)
            {
                Obj.ShowDialog();
                // ShowDialog returns only after the window closes, so the form can be disposed
                // here; the modeless form stays alive.
                Obj.Dispose();
            }
            else
                Obj.Show();
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
