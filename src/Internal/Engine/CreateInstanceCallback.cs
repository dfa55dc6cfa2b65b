/*
 * Callback signature that takes a native IntPtr and returns an EngineObject.
 */
namespace Daldatec.Internal.Engine
{
    using System;

    public delegate Daldatec.Engine.EngineObject CreateInstanceCallback(IntPtr ptr);
}
