/*
 * Kinds of VBA project components, type-equivalent to the VBE extensibility enumeration so that
 * values cross COM unchanged.
 */
namespace Microsoft.Vbe.Interop
{
  using System;
  using System.Runtime.InteropServices;

  [Guid("BE39F3D5-1B13-11D0-887F-00A0C90F2744"), TypeIdentifier("0002e157-0000-0000-c000-000000000046", "Microsoft.Vbe.Interop.vbext_ComponentType")]
  public enum vbext_ComponentType
  {
    vbext_ct_ActiveXDesigner = 11,
    vbext_ct_ClassModule = 2,
    vbext_ct_Document = 100,
    vbext_ct_MSForm = 3,
    vbext_ct_StdModule = 1
  }
}
