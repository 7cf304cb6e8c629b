using UnityEngine;

namespace Values
{
    /// <summary>
    /// A serializable holder of a value set on the asset.
    /// </summary>
    [System.Serializable]
    public abstract class ValueRef<T>
    {
        [SerializeField] private T _value;

        protected ValueRef(T value)
        {
            _value = value;
        }

        public T Value => _value;

        public static explicit operator T(ValueRef<T> valueRef) => valueRef.Value;
    }
}
