namespace LorsaRa.Data
{
    /// <summary>
    /// A source of data items; the library's caller hands it in.
    /// </summary>
    public interface IDataSource
    {
    }
}
