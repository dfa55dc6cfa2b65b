/*
 * Wraps native symbol resources as Symbol objects. The static constructor registers create with
 * Factory under the key from Constants.izp. create maps a zero pointer to null and otherwise
 * builds the object through the Init constructor, hands the pointer to ResourceObject.init and
 * stores it in rep_.
 */
using System;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine {
[Engine]
public class Symbol : ResourceObject
{
    static Symbol()
    {
        init_Class();
    }
    
    private static unsafe void init_Class()
    {
        IntPtr key = new IntPtr(Constants.izp());
        Factory.RegisterCreateInstanceCallback(key, new CreateInstanceCallback(create));
    }

    internal unsafe static EngineObject create(IntPtr ptr)
    {
        // A zero pointer gives null rather than a wrapper around nothing.
        if(ptr == IntPtr.Zero) {
        return null;
        }
        Symbol obj = new Symbol(EngineObjectConstructor.Init);
        var intPtr = ptr.ToPointer();
        var structPtr = (CamSymbol*)intPtr;
        var ptr2 = new IntPtr(structPtr);
        IntPtr ptr3 = ptr2;
        IntPtr ptr4 = new IntPtr(ptr3.ToPointer());
        ((ResourceObject)obj).init(ptr4);
        obj.rep_ = ptr3;
        return obj;
    }

    protected Symbol(EngineObjectConstructor a)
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
