/*
 * Wraps native line-style resources as LineStyle objects. The static constructor registers create
 * as the Factory callback under the key from Constants.izd. create returns null for a zero pointer
 * and otherwise builds the object through the Init constructor, passes the pointer to
 * ResourceObject.init and keeps it in rep_.
 */
using System;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine {
[Engine]
public class LineStyle : ResourceObject
{
    static LineStyle()
    {
        init_Class();
    }
    
    private static unsafe void init_Class()
    {
        IntPtr key = new IntPtr(Constants.izd());
        Factory.RegisterCreateInstanceCallback(key, new CreateInstanceCallback(create));
    }

    internal unsafe static EngineObject create(IntPtr ptr)
    {
        // A zero native pointer yields no wrapper at all, not an empty one.
        if(ptr == IntPtr.Zero) {
        return null;
        }
        LineStyle obj = new LineStyle(EngineObjectConstructor.Init);
        var intPtr = ptr.ToPointer();
        var structPtr = (CamLineStyle*)intPtr;
        var ptr2 = new IntPtr(structPtr);
        IntPtr ptr3 = ptr2;
        IntPtr ptr4 = new IntPtr(ptr3.ToPointer());
        ((ResourceObject)obj).init(ptr4);
        obj.rep_ = ptr3;
        return obj;
    }

    protected LineStyle(EngineObjectConstructor a)
        :    base(a)
    {}
        
    protected unsafe void init(IntPtr rep)
    {
        IntPtr ptr2 = new IntPtr(rep.ToPointer());
        base.init(ptr2);
        rep_ = rep;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
    private IntPtr rep_;
}

}
