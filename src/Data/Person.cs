namespace LorsaRa.Data
{
    /// <summary>
    /// A person with an address of its own, as PersonEditor edits it.
    /// </summary>
    public class Person
    {
        string _firstName;
        string _lastName;
        Address _address = new Address();

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public Address Address
        {
            get { return _address; }
            set { _address = value; }
        }
    }
}
