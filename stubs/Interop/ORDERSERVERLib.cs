// Stand-in for the till's ORDERSERVERLib type library, which can't be had here: the called members only.
namespace ORDERSERVERLib
{
    /// <summary>
    /// One line of the till's order.
    /// </summary>
    public interface OrderItem
    {
        string Name { get; }
        double Amount { get; }
        double CalcTotal(int flags);
        double CalcVat(int flags);
    }
}
