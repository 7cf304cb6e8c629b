namespace Rentetor.Tools
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Uses Unity's overloaded != operator, so a destroyed object also counts as null.
        /// </summary>
        public static bool IsNotNull(this UnityEngine.Object obj) => obj != null;
    }
}
