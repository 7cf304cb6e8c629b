using UnityEngine;

namespace Rentetor.Tools.GUI
{
    /// <summary>
    /// An element that a SelectableUI sets up with its instance.
    /// </summary>
    public abstract class SelectableUiElement<T> : MonoBehaviour
    {
        public void Select(T instance) => SetUp(instance);

        protected abstract void SetUp(T instance);
    }
}
