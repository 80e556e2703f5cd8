namespace Microsoft.Vbe.Interop
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// Local equivalent of the VBA editor's VBProject, matched by the Guid of _VBProject.
  /// </summary>
  [ComImport, Guid("EEE00915-E393-11D1-BB03-00C04FB6C4A6"), TypeIdentifier]
  public interface VBProject
  {
    VBComponents VBComponents { [DispId(0x87)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
