namespace LorsaRa.Data
{
    /// <summary>
    /// A data source that items can be stored to and removed from.
    /// </summary>
    public interface IDataSourceWritable : IDataSource
    {
        bool IsAvailableForWriting { get; }

        void Store(object item);

        void Remove(object item);
    }
}
