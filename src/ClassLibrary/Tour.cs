/*
 * Holds one tour record with an ID, name, price, date, time and description, each stored in a
 * private field behind a get/set property.
 */
using System;

namespace CommonLibrary
{
    public class Tour : GenericData
    {
        public const String _Tour_ID = "Tour_ID",
                            _Tour_Name = "Tour_Name",
                            _Tour_Price = "Tour_Price",
                            _Tour_Date = "Tour_Date",
                            _Tour_Time = "Tour_Time",
                            _Tour_Desc = "Tour_Desc";

        /// <summary>
        /// Tour_Time is an int while Tour_Date is kept as a string, and nothing here parses or
        /// validates either one.
        /// </summary>
        int _tour_id, _tour_time;
        string _tour_name, _tour_date, _tour_desc;
        /// <summary>
        /// The price is a long, so it holds only whole numbers and no fractional amount.
        /// </summary>
        long _tour_price;

        public int Tour_ID { get => _tour_id; set => _tour_id = value; }
        public string Tour_Name { get => _tour_name; set => _tour_name = value; }
        public long Tour_Price { get => _tour_price; set => _tour_price = value; }
        public string Tour_Date { get => _tour_date; set => _tour_date = value; }
        public int Tour_Time { get => _tour_time; set => _tour_time = value; }
        public string Tour_Desc { get => _tour_desc; set => _tour_desc = value; }
    }
}
