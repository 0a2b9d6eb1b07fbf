/*
 * Tests that ToList copies a one-based ObjectSet in order, and that CustomerDisplayUpdater doesn't
 * throw when no display listens and, with the display service open, gets the order shown, read
 * back from the service's console output.
 */
using System;
using System.IO;
using Xunit;

namespace CustomerDisplay.Tests
{
    public class CollectionExtenderTests
    {
        class Set : PRESISTENTCOMLib.ObjectSet
        {
            readonly object[] items = { "first", "second", "third" };

            public int Count
            {
                get { return items.Length; }
            }

            public object GetAt(short index)
            {
                // GetAt is one-based, so index 1 returns "first".
                return items[index - 1];
            }
        }

        [Fact]
        public void ToListCopiesAnObjectSetFirstToLast()
        {
            Assert.Equal(new[] { "first", "second", "third" }, new Set().ToList<string>());
        }
    }

    /// <summary>
    /// The updater's tests share port 8005, so they stand in one class and run one after another.
    /// </summary>
    public class CustomerDisplayUpdaterTests
    {
        static Till.Order Order()
        {
            var order = new Till.Order();
            order.Add("Coffee;2;10.00;2.10");
            order.Add("Cake;1;1234.5;0");
            return order;
        }

        [Fact]
        public void ShowInCustomerDisplayIgnoresADisplayThatIsDown()
        {
            // No host is open here, so the test passes only if the call returns without throwing.
            new CustomerDisplayUpdater().ShowInCustomerDisplay(Order());
        }

        [Fact]
        public void ShowInCustomerDisplayShowsTheOrderOnTheDisplay()
        {
            var output = new StringWriter();
            var console = Console.Out;
            using (CustomerDisplayApp.Program.Open())
            {
                Console.SetOut(output);
                try
                {
                    new CustomerDisplayUpdater().ShowInCustomerDisplay(Order());
                }
                finally
                {
                    // Restored in finally so that a throwing call still leaves later output on the
                    // real console.
                    Console.SetOut(console);
                }
            }
            var text = output.ToString();
            // Each line's figure is total plus VAT: 10.00+2.10 gives 12.10 and 1234.5+0 gives
            // 1,234.50, summing to 1,246.60; \s+ absorbs the column padding.
            Assert.Matches(@"Coffee\s+2\s+12\.10\s+Cake\s+1\s+1,234\.50\s+Total\s+1,246\.60", text);
        }
    }
}
