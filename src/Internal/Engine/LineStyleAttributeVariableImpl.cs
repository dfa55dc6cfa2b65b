/*
 * Ties the generic engine-object attribute variable wrapper to LineStyle values by overriding the
 * four native class pointers the base declares: the direct, indirect and keyed variable classes
 * and their key-value table class.
 */
namespace Daldatec.Internal.Engine
{
    using Daldatec.Engine;

    /// <summary>
    /// Wraps a native LineStyle attribute variable.
    /// </summary>
    internal sealed class LineStyleAttributeVariableImpl : EngineObjectAttributeVariableImpl<LineStyle>
    {
        public LineStyleAttributeVariableImpl() : base()
        {
        }

        protected override unsafe CamClass* DirectClass { get { return Module1.kwk(); } }

        protected override unsafe CamClass* IndirectClass { get { return Module1.kwj(); } }

        protected override unsafe CamClass* KeyedClass { get { return Module1.kwi(); } }

        protected override unsafe CamClass* TableClass { get { return Constants.ipw(); } }
    }
}
