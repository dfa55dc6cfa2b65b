/*
 * An eight-byte native layout; lfj copies the int at offset 0 and the byte at offset 4 from r_hs__
 * to l_hs__, leaving bytes 5 to 7 unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Daldatec.Internal.Engine
{
    [StructLayout(LayoutKind.Sequential, Size=8)]
    [NativeCppClass]
    internal struct __Struct1
    {
        [SpecialName]
        public static unsafe void lfj(__Struct1* l_hs__, __Struct1* r_hs__)
        {
            ((int*)l_hs__)[0] = ((int*)r_hs__)[0];
            ((byte*)((IntPtr)l_hs__ + (int)4U))[0] = ((byte*)((IntPtr)r_hs__ + (int)4U))[0];
        }
    }

}
