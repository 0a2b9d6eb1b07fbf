/*
 * Converts a COM collection of order items into plain display data and sends it to a customer
 * display service. COM callers pass the collection to ShowInCustomerDisplay as a plain object. The
 * CollectionExtender helpers turn that collection into a list of OrderItem. Each item becomes an
 * Item whose price includes VAT, and the items are summed into a DisplayData. That DisplayData is
 * posted over a WCF basic HTTP channel to a local endpoint. The channel is a single static
 * instance that every updater shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;//InteropServices must be imported to be able to use Guid and ComVisible
using CustomerDisplayApp;

// This code is for Customer Display Update


namespace CustomerDisplay
{
    public static class CollectionExtender
    {
        /// <summary>
        /// The COM collection is 1-based, so for a Count() of 3 this reads Item(1), Item(2) and
        /// Item(3). Count() is called again on every pass of the loop, and the cast throws
        /// InvalidCastException for any element that is not a T.
        /// </summary>
        public static List<T> ToList<T>(this PRESISTENTCOMLib.IPsetItemCol collection)
        {
            List<T> result = new List<T>();
            for (int i = 0; i != collection.Count(); i++)
            {
                //use Item(i + 1) instead of Item(i) because indexing starts from 1
                result.Add((T)collection.Item(i + 1));
            }
            return result;
        }

        /// <summary>
        /// Same 1-based copy for ObjectSet, which uses the Count property and GetAt with short
        /// indices.
        /// </summary>
        public static List<T> ToList<T>(this PRESISTENTCOMLib.ObjectSet collection)
        {
            List<T> result = new List<T>();
            for (short i = 0; i != collection.Count; i++)
            {
                //use Item(i + 1) instead of Item(i) because indexing starts from 1
                result.Add((T)collection.GetAt((short)(i + 1)));
            }
            return result;
        }
    }

    [Guid("A74AD883-3D80-403D-B57D-C013C1EA4A93")]
    [ComVisible(true)]
    public class CustomerDisplayUpdater : ICustomerDisplayUpdater
    {
        #region Set customer display
        /// <summary>
        /// Channel is created on first use, and again once it has faulted, and shared by all instances;
        /// it is not guarded against two threads creating it at once.
        /// </summary>
        public static ICustomerDisplay CustomerDisplay
        {
            get
            {
                // A faulted WCF channel cannot be used again, so a fresh channel replaces it here.
                if (_CustomerDisplay == null || ((System.ServiceModel.ICommunicationObject)_CustomerDisplay).State
                    == System.ServiceModel.CommunicationState.Faulted)
                {
                    var httpBinding = new System.ServiceModel.BasicHttpBinding();
                    var target = new System.ServiceModel.EndpointAddress("http://localhost:8005/CustomerDisplay");
                    _CustomerDisplay = new System.ServiceModel.ChannelFactory<ICustomerDisplay>(httpBinding, target).CreateChannel();
                }
                return _CustomerDisplay;
            }
        }
        static ICustomerDisplay _CustomerDisplay;
        #endregion
        #region Update Customer display based on input
        public void ShowInCustomerDisplay(object orderItems)
        {
            
            // If orderItems is not an IPsetItemCol, oItems is null and the ToList call below
            // throws outside the try block.
            var oItems = orderItems as PRESISTENTCOMLib.IPsetItemCol;
            var items = from orderItem in oItems.ToList<ORDERSERVERLib.OrderItem>()
                        select new Item()
                        {
                            Amount = orderItem.Amount,
                            Name = orderItem.Name,
                            Price = orderItem.CalcTotal(0)
                                + orderItem.CalcVat(0),
                            PriceStr = (orderItem.CalcTotal(0)
                                + orderItem.CalcVat(0)).ToString("N2",
                                new System.Globalization.CultureInfo(1033))
                        }
                        ;
            // Materialising the query here makes it run once, so the two Sum calls do not repeat
            // the COM calculations.
            var itemsList = items.ToList();
            var dd = new DisplayData();
            dd.Items = itemsList;
            // The total is the sum of the VAT-inclusive prices. An empty collection gives 0 and
            // "0.00".
            dd.TotalStr = itemsList.Sum(item => item.Price).ToString("N2",
                                             new System.Globalization.CultureInfo(1033));
            dd.Total = itemsList.Sum(item => item.Price);
            // Any failure to reach the display is swallowed, so the COM caller never sees an
            // error. A faulted channel is recreated on the next call.
            try
            {
                CustomerDisplay.Display(dd);
            }
            catch (Exception)
            {
            }
            
        }
        #endregion
    }
    [Guid("B4FA3C56-3259-4E53-A4E4-B764FCBDB0ED")]
    [ComVisible(true)]
    public interface ICustomerDisplayUpdater
    {
        /// <summary>
        /// Receives the order item collection from COM clients as an untyped object.
        /// </summary>
        void ShowInCustomerDisplay(object orderItems);

    }

}
