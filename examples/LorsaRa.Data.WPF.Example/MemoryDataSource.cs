using System.Collections.Generic;

namespace LorsaRa.Data.WPF.Example
{
    /// <summary>
    /// A writable data source in memory, as a program that uses the library hands one in.
    /// </summary>
    public class MemoryDataSource : IDataSourceWritable
    {
        List<object> _items = new List<object>();

        public List<object> Items
        {
            get { return _items; }
        }

        public bool IsAvailableForWriting
        {
            get { return true; }
        }

        public void Store(object item)
        {
            _items.Add(item);
        }

        public void Remove(object item)
        {
            _items.Remove(item);
        }
    }
}
