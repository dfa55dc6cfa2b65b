/*
 * Declares a two-byte struct whose Assign copies both bytes field by field, and gives std.fs an
 * Assign that passes both pointers to Module1.ijh.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential, Size = 2 )]
internal struct cy
{
    internal byte m_p;
    internal byte m_q;

    static public unsafe void Assign(
        cy* target,
        cy* source
    ) {
        target->m_p = source->m_p;
        target->m_q = source->m_q;
    }
}

namespace std
{
    internal partial struct fs
    {
        static public unsafe void Assign(
            fs* target,
            fs* source
        ) {
            Module1.ijh(
                target,
                source
            );
        }
    }
}
