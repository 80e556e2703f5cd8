/*
 * Embedded COM interop view of a workbook. It can close the workbook, save it in place or under a
 * new name, and reach its worksheets and its VBA project. Members are bound by dispatch ID, and
 * most parameters are optional VARIANTs that callers may omit.
 */
namespace Microsoft.Office.Interop.Excel
{
  using Microsoft.Vbe.Interop;
  using System;
  using System.Runtime.InteropServices;

  [ComImport, TypeIdentifier, Guid("000208DA-0000-0000-C000-000000000046")]
  public interface _Workbook
  {
    /// <summary>
    /// LCIDConversion(3) appends the locale ID after the three optional arguments.
    /// </summary>
    [DispId(0x115), LCIDConversion(3)]
    void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);
    [DispId(0x11b), LCIDConversion(0)]
    void Save();
    Sheets Worksheets { [DispId(0x1ee)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Returns the workbook's VBA project, typed from the Vbe interop namespace.
    /// </summary>
    VBProject VBProject { [DispId(0x5bd)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// AccessMode is the one strongly typed parameter and defaults to xlNoChange when omitted.
    /// LCIDConversion(12) puts the locale ID after the twelve declared arguments.
    /// </summary>
    [DispId(0x785), LCIDConversion(12)]
    void SaveAs([Optional, MarshalAs(UnmanagedType.Struct), In] object Filename, [MarshalAs(UnmanagedType.Struct), Optional, In] object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [Optional, In, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [Optional, MarshalAs(UnmanagedType.Struct), In] object ReadOnlyRecommended, [Optional, MarshalAs(UnmanagedType.Struct), In] object CreateBackup, [In, Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [MarshalAs(UnmanagedType.Struct), Optional, In] object ConflictResolution, [MarshalAs(UnmanagedType.Struct), In, Optional] object AddToMru, [MarshalAs(UnmanagedType.Struct), Optional, In] object TextCodepage, [Optional, In, MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Local);
  }
}
