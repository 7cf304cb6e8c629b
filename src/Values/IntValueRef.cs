namespace Values
{
    [System.Serializable]
    public class IntValueRef : ValueRef<int>
    {
        /// <summary>
        /// Only hands the initial value to ValueRef&lt;int&gt;; no fields of its own.
        /// </summary>
        public IntValueRef(int value) : base(value)
        {
        }
    }
}
