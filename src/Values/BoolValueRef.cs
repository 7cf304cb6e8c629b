namespace Values
{
    [System.Serializable]
    public class BoolValueRef : ValueRef<bool>
    {
        /// <summary>
        /// Only hands the initial value to ValueRef&lt;bool&gt;; no fields of its own.
        /// </summary>
        public BoolValueRef(bool value) : base(value)
        {
        }
    }
}
