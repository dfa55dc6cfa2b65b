/*
 * Mirrors a 12-byte native string holder; Destroy reinterprets its pointer as a CamString and
 * passes it to camstring_destroy.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;


#pragma warning disable 1591
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal unsafe struct NativeStringHolder
{
    [SpecialName]
    public static void Destroy(NativeStringHolder* _this)
    {       NativeMethods.camstring_destroy((CamString*)_this); }
}
