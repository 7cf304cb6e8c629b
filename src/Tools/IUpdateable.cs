namespace Rentetor.Tools
{
    /// <summary>
    /// Calls the registered callbacks when its state changes.
    /// </summary>
    public interface IUpdateable<T>
    {
        void RegisterUpdateCallback(T callback, bool toggle);
        void CallUpdateCallback();
    }
}
