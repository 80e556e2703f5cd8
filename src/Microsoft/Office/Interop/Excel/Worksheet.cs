namespace Microsoft.Office.Interop.Excel
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// Local equivalent of Excel's worksheet interface, matched by its Guid.
  /// </summary>
  [ComImport, Guid("000208D8-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface Worksheet
  {
    /// <summary>
    /// All the sheet's cells; index the range by row, then column, both counted from 1.
    /// </summary>
    Range Cells { [DispId(0xee)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
