namespace Microsoft.Office.Interop.Excel
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// Local equivalent of Excel's Workbook, matched by the Guid it shares with _Workbook.
  /// </summary>
  [ComImport, Guid("000208DA-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface Workbook : _Workbook
  {
  }
}
