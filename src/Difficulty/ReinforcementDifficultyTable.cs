/*
 * Maps the active difficulty to a starting reinforcement count and a cap. TryGetValues copies the
 * chosen settings entry into two ints and reports whether one was found, so callers can fall back
 * to their own defaults.
 */
using UnityEngine;

namespace Rentetor.MetalSlug.Difficulty
{
    [CreateAssetMenu(fileName = "ReinforcementDifficultyTable", menuName = "MetalSlug/Difficulty/ReinforcementDifficultyTable")]
    public class ReinforcementDifficultyTable : DifficultyTable<ReinforcementDifficultyTable.Settings>
    {
        [System.Serializable]
        public class Settings : GameplayDifficultySettings
        {
            public int startReinforcement;
            public int maxReinforcement;
        }
        
        public bool TryGetValues(out int start, out int max)
        {
            if(TryGetSettings(out var settings))
            {
                start = settings.startReinforcement;
                max = settings.maxReinforcement;
                return true;
            }

            // Zeroed only because out parameters must be assigned; the false return tells callers
            // to ignore them.
            start = 0;
            max = 0;
            return false;
        }
    }
}
