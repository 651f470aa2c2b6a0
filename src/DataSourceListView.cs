/*
 * Adapts SourceListView to an IDataSource, sending stores and removals to the source only through
 * its IDataSourceWritable side.
 */
using System.Windows;
using LorsaRa.Common.WPF.Collections;
using System.Collections;

namespace LorsaRa.Data.WPF
{
    public class DataSourceListView : SourceListView<IDataSource>
    {
        public DataSourceListView(IDataSource source, IList list)
            : base(source, list)
        {
        }

        public override bool IsWritable
        {
            // True only when the source implements IDataSourceWritable and reports itself
            // available for writing; StoreToSource and RemoveFromSource rely on the first half,
            // since SourceWritable is null otherwise.
            get { return Source is IDataSourceWritable && SourceWritable.IsAvailableForWriting; }
        }

        public IDataSourceWritable SourceWritable
        {
            get { return Source as IDataSourceWritable;}
        }

        protected override void StoreToSource(object item)
        {
            SourceWritable.Store(item);
        }

        protected override void RemoveFromSource(object item)
        {
            SourceWritable.Remove(item);
        }
    }
}
