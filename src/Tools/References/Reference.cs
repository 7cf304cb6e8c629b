namespace Rentetor.Tools.References
{
    /// <summary>
    /// Holds one value.
    /// </summary>
    public class Reference<T>
    {
        public T Value { get; set; }
    }
}
