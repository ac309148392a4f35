// Stand-in for the mapping attributes of DevExpress XPO (DevExpress.Xpo): what is persisted, under
// which name, the keys, the associations and which of their ends own (aggregate) the other end.
using System;

namespace DevExpress.Xpo
{
    /// <summary>Persists a member (a non-public field or read-only property too) or names its column or a class's table.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class PersistentAttribute : Attribute
    {
        public PersistentAttribute() { }
        public PersistentAttribute(string mapTo) { MapTo = mapTo; }
        public string MapTo { get; private set; }
    }

    /// <summary>Keeps a class or member out of the store.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public sealed class NonPersistentAttribute : Attribute
    {
    }

    /// <summary>A read-only property whose value is the given criteria expression, evaluated on the object.</summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class PersistentAliasAttribute : Attribute
    {
        public PersistentAliasAttribute(string aliasExpression) { AliasExpression = aliasExpression; }
        public string AliasExpression { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class KeyAttribute : Attribute
    {
        public KeyAttribute() { }
        public KeyAttribute(bool autoGenerate) { AutoGenerate = autoGenerate; }
        public bool AutoGenerate { get; set; }
    }

    /// <summary>The column size of a text member; Unlimited for a memo.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class SizeAttribute : Attribute
    {
        public const int Unlimited = -1;
        public SizeAttribute(int size) { Size = size; }
        public int Size { get; private set; }
    }

    /// <summary>
    /// Joins a reference and a collection (one to many), or two collections (many to many), of two
    /// classes. Unnamed, the two ends are matched by their types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class AssociationAttribute : Attribute
    {
        public AssociationAttribute() { }
        public AssociationAttribute(string name) { Name = name; }
        public AssociationAttribute(Type elementType) { ElementType = elementType; }
        public AssociationAttribute(string name, Type elementType) { Name = name; ElementType = elementType; }
        public string Name { get; private set; }
        public Type ElementType { get; private set; }
        public bool UseAssociationNameAsIntermediateTableName { get; set; }
    }

    /// <summary>The objects of this end belong to the owner: they are deleted with it.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class AggregatedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class DelayedAttribute : Attribute
    {
        public DelayedAttribute() { }
        public DelayedAttribute(string groupName) { GroupName = groupName; }
        public DelayedAttribute(bool updateModifiedOnly) { UpdateModifiedOnly = updateModifiedOnly; }
        public string GroupName { get; private set; }
        public bool UpdateModifiedOnly { get; private set; }
    }

    public enum MapInheritanceType { ParentTable, OwnTable }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class MapInheritanceAttribute : Attribute
    {
        public MapInheritanceAttribute(MapInheritanceType mapType) { MapType = mapType; }
        public MapInheritanceType MapType { get; private set; }
    }

    /// <summary>Whether deleted objects are only marked (true) or removed at once (false).</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class DeferredDeletionAttribute : Attribute
    {
        public DeferredDeletionAttribute() : this(true) { }
        public DeferredDeletionAttribute(bool enabled) { Enabled = enabled; }
        public bool Enabled { get; private set; }
    }

    /// <summary>The name that grids and editors show for a member.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class DisplayNameAttribute : Attribute
    {
        public DisplayNameAttribute(string displayName) { DisplayName = displayName; }
        public string DisplayName { get; private set; }
    }
}
