/*
 * Access modes for saving a workbook, type-equivalent to the matching enumeration in the Excel
 * type library.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System.Runtime.InteropServices;

  [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAsAccessMode")]
  public enum XlSaveAsAccessMode
  {
    xlExclusive = 3,
    xlNoChange = 1,
    xlShared = 2
  }
}
