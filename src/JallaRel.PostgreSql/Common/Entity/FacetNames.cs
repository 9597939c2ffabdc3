namespace JallaRel.Common.Entity
{
    /// <summary>
    /// The names of the facets read from type usages.
    /// </summary>
    static class FacetNames
    {
        public const string MaxLength = "MaxLength";
        public const string Unicode = "Unicode";
        public const string FixedLength = "FixedLength";
        public const string Precision = "Precision";
        public const string Scale = "Scale";
        public const string Nullable = "Nullable";
    }
}
