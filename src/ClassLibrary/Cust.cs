/*
 * Holds one customer record, an integer ID plus name, email and password strings, each behind a
 * plain get/set property.
 */
using System;

namespace CommonLibrary
{
    public class Cust : GenericData
    {
        /// <summary>
        /// There are six constants, one per property, and the text of each equals that property's
        /// name.
        /// </summary>
        public const String _Cust_ID = "Cust_ID",
                            _Cust_Name = "Cust_Name",
                            _Cust_FirstName = "Cust_FirstName",
                            _Cust_LastName = "Cust_LastName",
                            _Cust_Email = "Cust_Email",
                            _Cust_Pass = "Cust_Pass";

        int _cust_id;
        /// <summary>
        /// These string fields stay null until set, and no property checks or trims the values it
        /// is given.
        /// </summary>
        string _cust_name, _cust_firstName, _cust_lastName, _cust_email, _cust_pass;
        public int Cust_ID { get => _cust_id; set => _cust_id = value; }
        public string Cust_Name { get => _cust_name; set => _cust_name = value; }
        public string Cust_FirstName { get => _cust_firstName; set => _cust_firstName = value; }
        public string Cust_LastName { get => _cust_lastName; set => _cust_lastName = value; }
        public string Cust_Email { get => _cust_email; set => _cust_email = value; }
        public string Cust_Pass { get => _cust_pass; set => _cust_pass = value; }
    }
}
