namespace LorsaRa.Data
{
    /// <summary>
    /// Holds a URI; its text is the URI's text.
    /// </summary>
    public class UriValue
    {
        System.Uri _value;

        public UriValue(System.Uri value)
        {
            _value = value;
        }

        public System.Uri Value
        {
            get { return _value; }
        }

        public override string ToString()
        {
            return _value.ToString();
        }
    }
}
