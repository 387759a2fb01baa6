// Stand-in for the host's framework library CYLATRO.Data.Contracts (keys, annotations and transfer
// objects), written from how the module calls it.
using System;
using System.Runtime.CompilerServices;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a stored row: two keys are equal when their ids are. A key without id is not stored yet
    /// and equals only itself.
    /// </summary>
    public abstract class KeyBase<TKey> : IEquatable<TKey> where TKey : KeyBase<TKey>
    {
        protected KeyBase(int? id)
        {
            Id = id;
        }

        public int? Id { get; }

        public bool IsNew() => Id == null;

        public bool Equals(TKey other) => ReferenceEquals(this, other) || (other is not null && Id != null && Id == other.Id);

        public override bool Equals(object obj) => Equals(obj as TKey);

        public override int GetHashCode() => Id ?? RuntimeHelpers.GetHashCode(this);

        public static bool operator ==(KeyBase<TKey> left, KeyBase<TKey> right) => left is null ? right is null : left.Equals(right as TKey);

        public static bool operator !=(KeyBase<TKey> left, KeyBase<TKey> right) => !(left == right);
    }

    public sealed class AmazonUserKey : KeyBase<AmazonUserKey>
    {
        public AmazonUserKey(int id) : base(id) { }
    }

    public sealed class AmazonVersandgruppeKey : KeyBase<AmazonVersandgruppeKey>
    {
        /// <summary>A key for a group that is not stored yet.</summary>
        public AmazonVersandgruppeKey() : base(null) { }

        public AmazonVersandgruppeKey(int id) : base(id) { }
    }

    /// <summary>Keys under which the host keeps each user's list layouts.</summary>
    public static class DefinedListViewLayoutKeys
    {
        public const string VersandgruppenListe = nameof(VersandgruppenListe);
    }
}

namespace CYLATRO.Data.Contracts.Annotations
{
    /// <summary>How the host's list view shows a column: visibility, whether it is offered in the column options, order and width.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListViewColumnSettingsAttribute : Attribute
    {
        public ListViewColumnSettingsAttribute(bool visible, bool options, int index, int width = 0)
        {
            Visible = visible;
            Options = options;
            Index = index;
            Width = width;
        }

        public bool Visible { get; }
        public bool Options { get; }
        public int Index { get; }
        public int Width { get; }
    }
}

namespace CYLATRO.Data.Contracts.TransferObjects.Amazon
{
    using CYLATRO.Data.Contracts.Keys;

    public sealed class AmazonVersandgruppeDto
    {
        public AmazonVersandgruppeKey AmazonVersandgruppeKey { get; set; }
        public string Name { get; set; }
        public AmazonUserKey AmazonUserKey { get; set; }
        public bool HasAngebote { get; set; }
    }

    public sealed class AmazonListUserDto
    {
        public AmazonUserKey AmazonUserKey { get; set; }
        public string Name { get; set; }
    }
}
