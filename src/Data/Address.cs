/*
 * Holds the four text parts of a postal address in plain get/set properties that start as null;
 * setting one checks nothing and raises no change notification.
 */
namespace LorsaRa.Data
{
    /// <summary>
    /// A postal address, as AddressEditor edits it.
    /// </summary>
    public class Address
    {
        string _street;
        string _postalCode;
        string _city;
        string _country;

        public string Street
        {
            get { return _street; }
            set { _street = value; }
        }

        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; }
        }

        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }
    }
}
