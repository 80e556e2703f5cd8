/*
 * Dual COM interface carrying the ShowVatForm call; the dates travel as strings and the
 * implementation parses them.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using wsTrekkerWinServices;
using VatForms;

namespace VatForms
{
    [Guid("CBA85B94-9C11-43ac-84F6-30B90145FD3E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGenerateVatForm
    {
        /// <summary>
        /// DispId 0 makes ShowVatForm the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        void ShowVatForm(string pComp, string ReportName, bool InclTax, bool InclFreeTax, string TinFlag, string DateFrom, string DateUpto, string Path, string FYFromDate, string FYToDate, bool ShowDialog, string ReportTitle);
    }
}
