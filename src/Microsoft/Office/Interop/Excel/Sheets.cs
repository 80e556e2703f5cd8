/*
 * Embedded COM interop view of a sheet collection that can be enumerated and indexed.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, Guid("000208D7-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface Sheets : IEnumerable
  {
    /// <summary>
    /// The key goes in as a VARIANT and the item comes back as IDispatch, so both are typed object.
    /// </summary>
    [IndexerName("_Default")]
    object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
  }
}
