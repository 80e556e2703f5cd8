/*
 * Embedded COM interop view of the Excel application object, marked type-equivalent with the type
 * library's interface of the same GUID. Its members let a caller run a macro, reach the workbook
 * collection, read the version string and quit. Each member is bound by dispatch ID, so the
 * declaration order here does not have to follow the type library.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Reflection;
  using System.Runtime.InteropServices;

  [Guid("000208D5-0000-0000-C000-000000000046"), TypeIdentifier, ComImport, DefaultMember("_Default")]
  public interface _Application
  {
    /// <summary>
    /// The macro name and up to thirty arguments all travel as optional VARIANTs. Omitted ones are
    /// passed as missing, and the macro's result is returned as a VARIANT boxed in object.
    /// </summary>
    [DispId(0x103)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object Run([MarshalAs(UnmanagedType.Struct), In, Optional] object Macro, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg1, [Optional, MarshalAs(UnmanagedType.Struct), In] object Arg2, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg3, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg4, [Optional, MarshalAs(UnmanagedType.Struct), In] object Arg5, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg6, [Optional, MarshalAs(UnmanagedType.Struct), In] object Arg7, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg8, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg9, [MarshalAs(UnmanagedType.Struct), In, Optional] object Arg10, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg11, [In, MarshalAs(UnmanagedType.Struct), Optional] object Arg12, [MarshalAs(UnmanagedType.Struct), In, Optional] object Arg13, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg14, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg15, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg16, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg17, [In, MarshalAs(UnmanagedType.Struct), Optional] object Arg18, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg19, [MarshalAs(UnmanagedType.Struct), In, Optional] object Arg20, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg21, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg22, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg23, [Optional, MarshalAs(UnmanagedType.Struct), In] object Arg24, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg25, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg26, [Optional, MarshalAs(UnmanagedType.Struct), In] object Arg27, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg28, [Optional, MarshalAs(UnmanagedType.Struct), In] object Arg29, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg30);
    /// <summary>
    /// Entry point to the workbook collection, through which Open is reached.
    /// </summary>
    Workbooks Workbooks { [DispId(0x23c)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Ends the application instance; interfaces obtained from it should not be used after this
    /// call.
    /// </summary>
    [DispId(0x12e)]
    void Quit();
    /// <summary>
    /// LCIDConversion(0) places the locale ID first in the unmanaged call.
    /// </summary>
    string Version { [LCIDConversion(0), DispId(0x188)] [return: MarshalAs(UnmanagedType.BStr)] get; }
  }
}
