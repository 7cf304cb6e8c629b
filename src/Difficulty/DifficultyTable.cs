using System.Collections.Generic;
using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Difficulty
{
    public abstract class DifficultyTable<TSettings> : RentetorScriptableObject where TSettings : GameplayDifficultySettings
    {
        [SerializeField] private DifficultyContext _difficultyContext;
        [SerializeField] private List<TSettings> _settings = new();

        /// <summary>
        /// Gives the entry for the current difficulty, or false where the table has none.
        /// </summary>
        protected bool TryGetSettings(out TSettings settings)
        {
            settings = _settings.Find(entry => entry.difficulty == _difficultyContext.Difficulty);
            return settings != null;
        }
    }
}
