// Stand-in for the till, the host program, which can't be had here. It does the host's part only:
// there is no COM, so it creates CustomerDisplayUpdater directly and hands it the order so far
// after each line read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using PRESISTENTCOMLib;

namespace Till
{
    /// <summary>
    /// One line of the order, with the total and VAT that the till has worked out for it.
    /// </summary>
    public class OrderLine : ISharePersistObj, ORDERSERVERLib.OrderItem
    {
        public string Name { get; set; }
        public double Amount { get; set; }
        public double Total { get; set; }
        public double Vat { get; set; }

        public double CalcTotal(int flags)
        {
            return Total;
        }

        public double CalcVat(int flags)
        {
            return Vat;
        }
    }

    /// <summary>
    /// The order as the till hands it on: a one-based collection of its lines.
    /// </summary>
    public class Order : IPsetItemCol
    {
        readonly List<OrderLine> lines = new List<OrderLine>();

        /// <summary>
        /// Adds a line given as name;amount;total;vat, numbers in the invariant culture.
        /// </summary>
        public void Add(string line)
        {
            var fields = line.Split(';');
            lines.Add(new OrderLine()
            {
                Name = fields[0],
                Amount = double.Parse(fields[1], CultureInfo.InvariantCulture),
                Total = double.Parse(fields[2], CultureInfo.InvariantCulture),
                Vat = double.Parse(fields[3], CultureInfo.InvariantCulture)
            });
        }

        public ISharePersistObj Item(int index)
        {
            return lines[index - 1];
        }

        public int Count()
        {
            return lines.Count;
        }
    }

    public static class Program
    {
        public static void Main()
        {
            var updater = new CustomerDisplay.CustomerDisplayUpdater();
            var order = new Order();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                order.Add(line);
                updater.ShowInCustomerDisplay(order);
            }
        }
    }
}
