namespace LorsaRa.Data
{
    /// <summary>
    /// A company with an address of its own, as CompanyEditor edits it.
    /// </summary>
    public class Company
    {
        string _name;
        Address _address = new Address();

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Address Address
        {
            get { return _address; }
            set { _address = value; }
        }
    }
}
