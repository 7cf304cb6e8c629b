/*
 * Holds the player's reinforcement point count in a shared asset that is saved and loaded as JSON.
 * The start and cap values come from the difficulty table when it supplies them and from the
 * serialized defaults otherwise. Both are zero while an unlock condition is set and fails. Add and
 * Remove clamp the count into the range from zero to the cap. They, Clear and Deserialize all fire
 * the update callback, so registered views redraw after every change.
 */
using Rentetor.MetalSlug.Difficulty;
using Rentetor.Tools;
using Rentetor.Tools.FSM;
using Rentetor.Tools.GUI;
using Values;
using UnityEngine;

namespace Rentetor.MetalSlug.Reinforcement
{
    [CreateAssetMenu(fileName = "ReinforcementContext", menuName = "MetalSlug/Reinforcement/ReinforcementContext")]
    public class ReinforcementContext : RentetorScriptableObject, ISaveable, IUpdateable<System.Action>
    {
        [Header("Default values")]
        [SerializeField] private IntValueRef _startReinforcement;
        [SerializeField] private IntValueRef _maxReinforcement;
        
        [Header("Difficulty")]
        [SerializeField] private ReinforcementDifficultyTable _difficultyTable;

        [SerializeField] private BoolValueRef _oncePointPerMissionPerCharacterDie = new(false);

        [Header("Unlock")]
        [SerializeField] private FsmCondition _unlockedReinforcement; 

        /// <summary>
        /// Not serialized into the asset, so the count lives only in memory and in save strings. It
        /// is built on first access from whatever start value applies at that moment.
        /// </summary>
        [System.NonSerialized] private Data _data;
        private Data SaveData => _data ??= new() { reinforcementPoint = StartPoints };
        
        public int Points => SaveData.reinforcementPoint;  
        public int StartPoints
        {
            get
            {
                // A missing unlock condition counts as unlocked; only a present, failing one
                // forces zero.
                if (_unlockedReinforcement.IsNotNull() && !_unlockedReinforcement.IsValid())
                {
                    return 0;
                }
                if(_difficultyTable.TryGetValues(out var start, out _))
                {
                    return start;
                }
                return (int)_startReinforcement;
            }
        }
        public int MaxPoints
        {
            get
            {
                if (_unlockedReinforcement.IsNotNull() && !_unlockedReinforcement.IsValid())
                {
                    return 0;
                }
                if (_difficultyTable.TryGetValues(out _, out var max))
                {
                    return max;
                }
                return (int)_maxReinforcement;
            }
        }
        /// <summary>
        /// While locked, MaxPoints is 0, so this reads true for any count of zero or more.
        /// </summary>
        public bool IsMaxLevel => Points >= MaxPoints;

        public bool OncePointPerMissionPerCharacterDie => _oncePointPerMissionPerCharacterDie.SafeGetOrDefault();
        
        public void Add(int points)
        {
            SaveData.reinforcementPoint += points;
            // Clamps after adding: with 3 points and a cap of 5, Add(4) gives 7 and then 5. A cap
            // lowered since the last change also pulls the count down here.
            SaveData.reinforcementPoint = Mathf.Min(MaxPoints, SaveData.reinforcementPoint);
            CallUpdateCallback();
        }
        
        public void Remove(int points)
        {
            SaveData.reinforcementPoint -= points;
            // Floors at zero: with 3 points, Remove(5) gives -2 and then 0.
            SaveData.reinforcementPoint = Mathf.Max(0, SaveData.reinforcementPoint);
            CallUpdateCallback();
        }

        #region IUpdateable

        private System.Action _onUpdateCallback;
        /// <summary>
        /// A toggle of true subscribes and false unsubscribes, so callers pair the two calls, for
        /// example on enable and disable.
        /// </summary>
        public void RegisterUpdateCallback(System.Action callback, bool toggle)
        {
            if(toggle)
            {
                _onUpdateCallback += callback;
            }
            else
            {
                _onUpdateCallback -= callback;
            }
        }

        public void CallUpdateCallback()
        {
            _onUpdateCallback?.Invoke();
        }

        #endregion

        #region ISaveable

        /// <summary>
        /// Resets to the start value that applies now, not to a copy from the first access, and
        /// notifies listeners so views refresh.
        /// </summary>
        public void Clear()
        {
            _data = new() { reinforcementPoint = StartPoints };
            CallUpdateCallback();
        }
        
        public string Serialize() => JsonUtility.ToJson(SaveData);

        public void Deserialize(string json)
        {
            // Replaces the whole data object with the loaded one. The loaded count is not clamped
            // against the current cap until the next Add.
            _data = JsonUtility.FromJson<Data>(json);
            CallUpdateCallback();
        }
        
        [System.Serializable]
        private class Data
        {
            public int reinforcementPoint;
        }

        #endregion
    }
}
