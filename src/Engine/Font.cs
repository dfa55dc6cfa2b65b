using System;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine {
/// <summary>
/// Managed handle for a native font resource; instances come from the factory through create.
/// </summary>
[Engine]
public class Font : ResourceObject
{
    static Font()
    {
        init_Class();
    }

    private static unsafe void init_Class()
    {
        IntPtr key = new IntPtr(CamFont.CamFontClassId());
        Factory.RegisterCreateInstanceCallback(key, new CreateInstanceCallback(create));
    }

    internal static EngineObject create(IntPtr ptr)
    {
        if(ptr == IntPtr.Zero) {
        return null;
        }
        Font obj = new Font(EngineObjectConstructor.Init);
        obj.init(ptr);
        return obj;
    }

    protected Font(EngineObjectConstructor a)
        :    base(a)
    {}
}

}
