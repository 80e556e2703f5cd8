namespace Microsoft.Office.Interop.Excel
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// Local equivalent of Excel's Application, matched by the Guid it shares with _Application.
  /// </summary>
  [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface Application : _Application
  {
  }
}
