namespace Microsoft.Vbe.Interop
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// Local equivalent of the VBA editor's CodeModule, matched by the Guid of _CodeModule.
  /// </summary>
  [ComImport, Guid("0002E16E-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface CodeModule
  {
    /// <summary>
    /// Adds the text as code lines at the end of the module.
    /// </summary>
    [DispId(0x60020004)]
    void AddFromString([In, MarshalAs(UnmanagedType.BStr)] string String);
  }
}
