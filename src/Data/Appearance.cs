namespace LorsaRa.Data
{
    /// <summary>
    /// Base of the appearances that the viewers show.
    /// </summary>
    public abstract class Appearance : IAppearance
    {
        string _name;

        protected Appearance(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }
    }
}
