namespace Microsoft.Vbe.Interop
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// Local equivalent of the VBA editor's VBComponents, matched by the Guid of _VBComponents.
  /// </summary>
  [ComImport, Guid("EEE0091C-E393-11D1-BB03-00C04FB6C4A6"), TypeIdentifier]
  public interface VBComponents
  {
    [DispId(12)]
    [return: MarshalAs(UnmanagedType.Interface)]
    VBComponent Add([In] vbext_ComponentType ComponentType);
  }
}
