namespace Microsoft.Office.Interop.Excel
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Local equivalent of Excel's Range, matched by its Guid.
  /// </summary>
  [ComImport, Guid("00020846-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface Range
  {
    [IndexerName("_Default")]
    Range this[[In, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, MarshalAs(UnmanagedType.Struct)] object ColumnIndex] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Excel's Value takes an optional data type; here it is left out, so Excel uses its default.
    /// </summary>
    object Value { [DispId(6)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
  }
}
