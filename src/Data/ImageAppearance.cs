namespace LorsaRa.Data
{
    /// <summary>
    /// An appearance loaded from a URI: an image, or an XPS document.
    /// </summary>
    public class ImageAppearance : Appearance
    {
        UriValue _uri;

        public ImageAppearance(string name, System.Uri uri)
            : base(name)
        {
            if (uri != null)
                _uri = new UriValue(uri);
        }

        /// <summary>
        /// Null when the appearance has no URI.
        /// </summary>
        public UriValue Uri
        {
            get { return _uri; }
        }
    }
}
