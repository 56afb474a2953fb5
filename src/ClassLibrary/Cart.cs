/*
 * Holds one cart row that links a customer ID to a tour ID, with constants naming its properties.
 */
using System;

namespace CommonLibrary
{
    public class Cart : GenericData
    {
        /// <summary>
        /// The text of each constant matches the name of one property below.
        /// </summary>
        public const String _Cart_ID = "Cart_ID",
                            _Cust_ID = "Cust_ID",
                            _Tour_ID = "Tour_ID";

        int _cart_id, _cust_id, _tour_id;
        public int Cart_ID { get => _cart_id; set => _cart_id = value; }
        public int Cust_ID { get => _cust_id; set => _cust_id = value; }
        public int Tour_ID { get => _tour_id; set => _tour_id = value; }
    }
}
