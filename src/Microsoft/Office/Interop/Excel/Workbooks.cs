/*
 * Embedded COM interop view of a workbook collection. It can be enumerated, and its one declared
 * call opens a file and returns the Workbook.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Collections;
  using System.Reflection;
  using System.Runtime.InteropServices;

  [ComImport, DefaultMember("_Default"), Guid("000208DB-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface Workbooks : IEnumerable
  {
    /// <summary>
    /// Only Filename is required, as a BSTR; every other argument is an optional VARIANT that may
    /// be omitted. LCIDConversion(15) inserts the locale ID after the fifteen declared arguments in
    /// the unmanaged call.
    /// </summary>
    [DispId(0x783), LCIDConversion(15)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Workbook Open([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [MarshalAs(UnmanagedType.Struct), In, Optional] object ReadOnly, [In, MarshalAs(UnmanagedType.Struct), Optional] object Format, [MarshalAs(UnmanagedType.Struct), In, Optional] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [MarshalAs(UnmanagedType.Struct), Optional, In] object IgnoreReadOnlyRecommended, [MarshalAs(UnmanagedType.Struct), In, Optional] object Origin, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Delimiter, [Optional, MarshalAs(UnmanagedType.Struct), In] object Editable, [Optional, MarshalAs(UnmanagedType.Struct), In] object Notify, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Converter, [MarshalAs(UnmanagedType.Struct), Optional, In] object AddToMru, [MarshalAs(UnmanagedType.Struct), In, Optional] object Local, [Optional, MarshalAs(UnmanagedType.Struct), In] object CorruptLoad);
  }
}
