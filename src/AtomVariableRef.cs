/*
 * Reads the CamRefCnt pointer stored in the first word of this 12-byte native struct and hands it
 * to Constants.ild, skipping the call when that pointer is null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using Daldatec.Internal.Engine;

[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass, DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct AtomVariableRef
{
	[SpecialName]
	public unsafe static void Destroy(AtomVariableRef* A_0)
	{
		CamRefCnt* ptr = *(CamRefCnt**)A_0;
		if (ptr != (CamRefCnt*)((IntPtr)0).ToPointer())
		{
			Constants.ild(ptr);
		}
	}
}
