using System;
using System.Text;

namespace CustomerDisplayApp
{
    /// <summary>
    /// Shows each order it is sent on the console, as one block: a line an item, then the total.
    /// </summary>
    public class CustomerDisplayService : ICustomerDisplay
    {
        public void Display(DisplayData displayData)
        {
            var text = new StringBuilder();
            foreach (var item in displayData.Items)
            {
                text.AppendFormat("{0,-24} {1,6} {2,12}", item.Name, item.Amount, item.PriceStr).AppendLine();
            }
            text.AppendFormat("{0,-31} {1,12}", "Total", displayData.TotalStr).AppendLine();
            Console.WriteLine(text);
        }
    }
}
