namespace FullScrOper_54_V3
{
    /// <summary>
    /// A range of values; a struct, so a limit's fields are there without being constructed.
    /// </summary>
    public struct MinMax<T>
    {
        public T Min;
        public T Max;
    }
}
