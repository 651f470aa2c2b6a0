/*
 * Checks DataSourceListView over two fakes: a list-backed source whose writable flag can be
 * switched off, and one that is not IDataSourceWritable. Adds, removes and clears must reach the
 * first while it is available; otherwise only the view changes.
 */
using System.Collections.Generic;
using LorsaRa.Data;
using LorsaRa.Data.WPF;
using Xunit;

namespace LorsaRa.Data.WPF.Tests
{
    /// <summary>
    /// DataSourceListView writes added and removed items back only to a writable source.
    /// </summary>
    public class DataSourceListViewTests
    {
        /// <summary>
        /// A writable source in memory; Available stands for IsAvailableForWriting.
        /// </summary>
        class MemorySource : IDataSourceWritable
        {
            public List<object> Items = new List<object>();
            /// <summary>
            /// Setting this to false gives a source of the writable type that still refuses writes.
            /// </summary>
            public bool Available = true;

            public bool IsAvailableForWriting
            {
                get { return Available; }
            }

            public void Store(object item)
            {
                Items.Add(item);
            }

            public void Remove(object item)
            {
                Items.Remove(item);
            }
        }

        /// <summary>
        /// A source that is not IDataSourceWritable.
        /// </summary>
        class ReadOnlySource : IDataSource
        {
        }

        [Fact]
        public void AddedAndRemovedItemsReachAWritableSource()
        {
            var source = new MemorySource();
            source.Items.Add("a");
            // The view starts with the source's items.
            var view = new DataSourceListView(source, source.Items);
            Assert.Equal(new object[] { "a" }, view);

            view.Add("b");
            Assert.Equal(new object[] { "a", "b" }, source.Items);

            view.Remove("a");
            Assert.Equal(new object[] { "b" }, source.Items);
            Assert.Equal(new object[] { "b" }, view);

            // Clear must remove every remaining item from the source as well.
            view.Clear();
            Assert.Empty(source.Items);
        }

        [Fact]
        public void ASourceNotWritableIsNotWritten()
        {
            var view = new DataSourceListView(new ReadOnlySource(), new List<object> { "a" });
            Assert.False(view.IsWritable);
            view.Add("b");
            view.Remove("a");
            // The view itself still changes: a is gone and b is added.
            Assert.Equal(new object[] { "b" }, view);

            var source = new MemorySource();
            source.Available = false;
            source.Items.Add("a");
            var closedView = new DataSourceListView(source, source.Items);
            closedView.Add("b");
            closedView.Remove("a");
            // The source's list keeps only a, so the view holds its own copy of the items, not the
            // list it was given.
            Assert.Equal(new object[] { "a" }, source.Items);
        }
    }
}
