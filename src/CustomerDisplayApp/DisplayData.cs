/*
 * WCF data contracts that carry the order lines and their total to the customer display. The
 * updater fills only Total, TotalStr, Items and each item's Name, Amount, Price and PriceStr.
 * Customer, UnitName and Discount stay at their defaults.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CustomerDisplayApp
{
    [DataContract]
    public class DisplayData
    {
        [DataMember]
        public double Total { get; set; }
        [DataMember]
        public string TotalStr { get; set; }
        [DataMember]
        public List<Item> Items { get; set; }
        [DataMember]
        public string Customer { get; set; }
    }

    [DataContract]
    public class Item
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public double Amount { get; set; }
        [DataMember]
        public string UnitName { get; set; }
        [DataMember]
        public double Price { get; set; }
        [DataMember]
        public string PriceStr { get; set; }
        [DataMember]
        public double Discount { get; set; }
    }
}
