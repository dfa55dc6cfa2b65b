/*
 * Holds three doubles in a fixed 24-byte sequential layout; Assign passes both point pointers to
 * Module1.jcb.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential, Size = 24 )]
[CLSCompliant(false)]
public partial struct CamPoint
{
    public double x;
    public double y;
    public double z;

    static unsafe public void Assign(
        CamPoint* target,
        CamPoint* source
    ) {
        Module1.jcb(
            target,
            source
        );
    }
}
