// Stand-in for the till's PRESISTENTCOMLib type library, which can't be had here: the called members only.
namespace PRESISTENTCOMLib
{
    /// <summary>
    /// A persisted object of the till, as IPsetItemCol.Item returns it.
    /// </summary>
    public interface ISharePersistObj
    {
    }

    /// <summary>
    /// A one-based set of objects.
    /// </summary>
    public interface ObjectSet
    {
        int Count { get; }
        object GetAt(short index);
    }
}
