using Rentetor.Tools.References;
using UnityEngine;

namespace Rentetor.Tools.GUI
{
    /// <summary>
    /// Keeps the current instance and sets every element up with it.
    /// </summary>
    public abstract class SelectableUI<T, TRef, TElement> : MonoBehaviour
        where TRef : Reference<T>, new()
        where TElement : SelectableUiElement<T>
    {
        [SerializeField] private TElement[] _elements;

        private readonly TRef _instance = new();

        protected void SetInstance(T instance)
        {
            _instance.Value = instance;
            foreach (var element in _elements)
            {
                element.Select(instance);
            }
        }
    }
}
