namespace Microsoft.Vbe.Interop
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// Local equivalent of the VBA editor's VBComponent, matched by the Guid of _VBComponent.
  /// </summary>
  [ComImport, Guid("EEE00921-E393-11D1-BB03-00C04FB6C4A6"), TypeIdentifier]
  public interface VBComponent
  {
    CodeModule CodeModule { [DispId(50)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
