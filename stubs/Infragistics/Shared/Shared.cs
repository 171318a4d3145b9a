// Stand-in for Infragistics (Infragistics.Shared), written from the callers in this repo: the bases that
// the forms cast a grid column (for its Key) and the grid's column and row collections (for Count) to.
namespace Infragistics.Shared
{
    public abstract class KeyedSubObjectBase
    {
        public abstract string Key { get; set; }
    }

    public abstract class DisposableObjectCollectionBase
    {
        public abstract int Count { get; }
    }
}

namespace Infragistics.Shared.Serialization
{
    // Named in a using directive only; no member of it is called.
    internal static class NamespaceMarker { }
}
