/*
 * Wraps a native projection parameter object, registering create with Factory by interface id in
 * the same way the projection wrappers do. The file also declares three native-layout structs with
 * static helpers. NativeEmptyValue has an Assign that does nothing. NativeRefPtr and
 * NativeSharedRefPtr are 8-byte pointer holders whose Assign copies the bytes and adds a reference
 * and whose Release drops one. The bodies of the last two are identical, so a change to one needs
 * checking against the other.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Permissions;

using Microsoft.VisualC;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Engine]
    public partial class ProjectParameters : EngineObject {

        static unsafe ProjectParameters(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetProjectParametersIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        private static unsafe void init_Class(){
            IntPtr iid = new IntPtr(Wrap.DaldatecEngine.GetProjectParametersIid());
            Factory.RegisterCreateInstanceCallback(iid, create);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        internal static unsafe EngineObject create(IntPtr ptr){
            // Null pointers give a null wrapper.
            if (ptr == IntPtr.Zero)
                return null;
            CamProjectParams* cPtr = (CamProjectParams*) ptr;
            ProjectParameters obj = new ProjectParameters(EngineObjectConstructor.Init);
            IntPtr rep = new IntPtr(cPtr);
            IntPtr newptr = rep;
            IntPtr new_ptr = new IntPtr(newptr.ToPointer()); obj.init(new_ptr);
            obj.rep_ = rep;
            return obj;
        }

        protected ProjectParameters(EngineObject.EngineObjectConstructor a) : base(a){
        }

        /// <summary>
        /// The pointer is passed to the base class before it is stored in rep_.
        /// </summary>
        protected unsafe void init(IntPtr rep){
            IntPtr new_ptr10 = new IntPtr(rep.ToPointer()); base.init(new_ptr10);
            rep_ = rep;
        }
    }
}

namespace std {
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    [NativeCppClass]
    internal struct NativeEmptyValue
    {
        [SpecialName]
        public static unsafe void Assign(NativeEmptyValue * _Right, NativeEmptyValue * _Left)
        {
        }
    }
}

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size=8)]
internal struct NativeRefPtr
{
    /// <summary>
    /// Copies the 8 bytes as two 4-byte halves, then calls AddRef with the first half when it is
    /// non-zero, so the destination holds its own reference; a zero first half counts as empty and
    /// takes no reference.
    /// </summary>
    [SpecialName]
    public static unsafe void Assign(NativeRefPtr * lhs, NativeRefPtr * rhs)
    {
        *(int*) (void*) lhs = *(int*) (void*) rhs;
        *(int*) (void*) ((long) lhs + 4) = *(int*) (void*) ((long) rhs + 4);
        uint num = (uint) (*(int*) (void*) lhs);
        if (num != 0)
        {
            Wrap.DaldatecEngine.AddRef(num);
        }
    }

    [SpecialName]
    public static unsafe void Release(NativeRefPtr * _Ptr)
    {
        CamRefCnt * cPtr = (CamRefCnt*) (*(int*) (void*) _Ptr);
        if (cPtr != null)
        {
            Wrap.DaldatecEngine.Release(cPtr);
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size=8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeSharedRefPtr
{
    [SpecialName]
    public static unsafe void Assign(NativeSharedRefPtr * lhs, NativeSharedRefPtr * rhs)
    {
        *(int*) (void*) lhs = *(int*) (void*) rhs;
        *(int*) (void*) ((long) lhs + 4) = *(int*) (void*) ((long) rhs + 4);
        uint num = (uint) (*(int*) (void*) lhs);
        if (num != 0)
        {
            Wrap.DaldatecEngine.AddRef(num);
        }
    }

    [SpecialName]
    public static unsafe void Release(NativeSharedRefPtr * _Ptr)
    {
        CamRefCnt * cPtr = (CamRefCnt*) (*(int*) (void*) _Ptr);
        if (cPtr != null)
        {
            Wrap.DaldatecEngine.Release(cPtr);
        }
    }
}
