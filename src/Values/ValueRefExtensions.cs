namespace Values
{
    public static class ValueRefExtensions
    {
        /// <summary>
        /// Gives the value, or the type's default where the holder is null.
        /// </summary>
        public static T SafeGetOrDefault<T>(this ValueRef<T> valueRef) => valueRef == null ? default : valueRef.Value;
    }
}
