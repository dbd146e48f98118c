using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Caldavex.Core.Implements
{
    // Observable collection with an optional section title and bulk operations that raise a single Reset instead of one notification per item.
    public class ExtendedObservableCollection<T> : ObservableCollection<T>
    {
        private string _title;

        public ExtendedObservableCollection()
        {
        }

        public ExtendedObservableCollection(IEnumerable<T> items) : base(items ?? Enumerable.Empty<T>())
        {
        }

        public ExtendedObservableCollection(string title)
        {
            _title = title;
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Title)));
            }
        }

        public void AddRange(IEnumerable<T> items)
        {
            CheckReentrancy();
            foreach (var item in items)
            {
                Items.Add(item);
            }

            OnReset();
        }

        public void Sort(Comparison<T> comparison)
        {
            CheckReentrancy();
            var sorted = Items.OrderBy(x => x, new ComparisonComparer<T>(comparison)).ToList();
            Items.Clear();
            foreach (var item in sorted)
            {
                Items.Add(item);
            }

            OnReset();
        }

        public void ForEach(Action<T> action)
        {
            foreach (var item in Items.ToList())
            {
                action(item);
            }
        }

        private void OnReset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public class ComparisonComparer<TItem> : IComparer<TItem>
        {
            private readonly Comparison<TItem> _comparison;

            public ComparisonComparer(Comparison<TItem> comparison)
            {
                _comparison = comparison;
            }

            public int Compare(TItem x, TItem y) => _comparison(x, y);
        }
    }
}
