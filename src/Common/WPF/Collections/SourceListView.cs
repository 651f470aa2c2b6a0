using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;

namespace LorsaRa.Common.WPF.Collections
{
    /// <summary>
    /// Holds a list's items for binding and writes the items added or removed through it back to
    /// its source while the source is writable.
    /// </summary>
    public abstract class SourceListView<T> : ObservableCollection<object>
    {
        T _source;

        protected SourceListView(T source, IList list)
            : base(list.Cast<object>())
        {
            _source = source;
        }

        public T Source
        {
            get { return _source; }
        }

        public abstract bool IsWritable { get; }

        protected abstract void StoreToSource(object item);

        protected abstract void RemoveFromSource(object item);

        protected override void InsertItem(int index, object item)
        {
            if (IsWritable)
                StoreToSource(item);
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            if (IsWritable)
                RemoveFromSource(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            if (IsWritable)
            {
                foreach (var item in this)
                    RemoveFromSource(item);
            }
            base.ClearItems();
        }
    }
}
