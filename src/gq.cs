/*
 * Lays out a long and a byte in a fixed 16-byte sequential struct; Assign copies both fields from
 * source to target.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential, Size = 16 )]
internal struct gq
{
    internal long m_p;
    internal byte m_q;

    static public unsafe void Assign(
        gq* target,
        gq* source
    ) {
        target->m_p = source->m_p;
        target->m_q = source->m_q;
    }
}
