/*
 * Dual COM interface whose single method returns data as a string.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using wsTrekkerWinServices;
namespace VatForms
{
    [Guid("CBA85B94-9C11-43ac-84D6-30B90145FD3E")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAnalysis
    {
        string GetData();
    }
}
