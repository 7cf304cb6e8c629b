using UnityEngine;

namespace Rentetor.Tools.FSM
{
    /// <summary>
    /// A condition asset; IsValid tells whether it holds.
    /// </summary>
    public class FsmCondition : ScriptableObject
    {
        [SerializeField] private bool _isValid;

        public bool IsValid() => _isValid;
    }
}
