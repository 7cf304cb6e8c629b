using UnityEngine;

namespace Rentetor.Tools
{
    /// <summary>
    /// The base of the studio's ScriptableObject assets.
    /// </summary>
    public abstract class RentetorScriptableObject : ScriptableObject
    {

    }
}
