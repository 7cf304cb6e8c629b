using UnityEngine;

namespace Rentetor.Tools.ValueTarget
{
    /// <summary>
    /// Holds the last int set on it, which is what its label shows.
    /// </summary>
    public class IntTarget : MonoBehaviour
    {
        public int Value { get; set; }
    }
}
