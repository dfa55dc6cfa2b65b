/*
 * Supplies the Font native classes that EngineObjectAttributeVariableImpl uses in NewDirect,
 * NewIndirect and NewKeyed. TableClass is the key under which FontKeyValueTable registers its
 * create callback, so Table yields a FontKeyValueTable.
 */
namespace Daldatec.Internal.Engine
{
    using Daldatec.Engine;

    /// <summary>
    /// Wraps a native Font attribute variable.
    /// </summary>
    internal sealed class FontAttributeVariableImpl : EngineObjectAttributeVariableImpl<Font>
    {
        public FontAttributeVariableImpl() : base()
        {
        }

        protected override unsafe CamClass* DirectClass { get { return Module1.kwn(); } }

        protected override unsafe CamClass* IndirectClass { get { return Module1.kwm(); } }

        protected override unsafe CamClass* KeyedClass { get { return Module1.kwl(); } }

        protected override unsafe CamClass* TableClass { get { return NativeMethods.fontkeyvaluetable_dotnet_class(); } }
    }
}
