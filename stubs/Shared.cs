// Stand-in for the host's framework library CYLATRO.Shared (change tracking and extensions), written
// from how the module calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Shared.ChangeTracking
{
    /// <summary>An object that records whether any of its fields was changed.</summary>
    public abstract class ChangeTrackableBase
    {
        public bool IsChanged { get; private set; }

        /// <summary>Stores a different value and marks the object changed; an equal value changes nothing.</summary>
        protected void SetField<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            IsChanged = true;
        }
    }

    /// <summary>The changes of a collection since it was loaded.</summary>
    public sealed class ChangeSet<T>
    {
        public ChangeSet(IReadOnlyList<T> addedItems, IReadOnlyList<T> deletedItems, IReadOnlyList<T> modifiedItems)
        {
            AddedItems = addedItems;
            DeletedItems = deletedItems;
            ModifiedItems = modifiedItems;
        }

        public IReadOnlyList<T> AddedItems { get; }
        public IReadOnlyList<T> DeletedItems { get; }
        public IReadOnlyList<T> ModifiedItems { get; }
    }

    /// <summary>A collection that knows which of its items were added, removed or changed since it was loaded.</summary>
    public sealed class ChangeTrackingCollection<T> : IEnumerable<T> where T : ChangeTrackableBase
    {
        private readonly List<T> _loaded;
        private readonly List<T> _items;

        public ChangeTrackingCollection(IEnumerable<T> loadedItems)
        {
            _loaded = loadedItems.ToList();
            _items = _loaded.ToList();
        }

        public void Add(T item) => _items.Add(item);

        public bool Remove(T item) => _items.Remove(item);

        /// <summary>
        /// Added: added and still present. Deleted: loaded and removed. Modified: present and changed,
        /// added ones included.
        /// </summary>
        public ChangeSet<T> GetChangeSet() => new ChangeSet<T>(
            _items.Except(_loaded).ToList(),
            _loaded.Except(_items).ToList(),
            _items.Where(item => item.IsChanged).ToList());

        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace CYLATRO.Shared.Extensions
{
    public static class CodeGuard
    {
        public static void ArgumentNotNull(object argument, string argumentName)
        {
            if (argument == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }
    }

    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
