/*
 * Mirrors a 16-byte native optional double; Assign copies the double at offset 0 and the byte at
 * offset 8 from one struct to another.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;


#pragma warning disable 1591
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct NativeOptionalDouble
{
    [SpecialName]
    public static void Assign(NativeOptionalDouble* _this, NativeOptionalDouble * _that)
    { *(double*)_this = *(double*)_that;
    ((byte*)_this)[8] = ((byte*)_that)[8]; }

}
