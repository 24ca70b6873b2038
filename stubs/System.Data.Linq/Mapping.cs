// Stand-in for the phone's LINQ to SQL mapping attributes (System.Data.Linq.Mapping).
namespace System.Data.Linq.Mapping
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TableAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ColumnAttribute : Attribute
    {
        public bool IsPrimaryKey { get; set; }

        public bool IsDbGenerated { get; set; }

        public bool CanBeNull { get; set; } = true;
    }
}
