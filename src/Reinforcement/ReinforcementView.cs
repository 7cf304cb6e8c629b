/*
 * Keeps its child elements bound to one reinforcement context. While enabled it listens for
 * context updates, and on each update, and once on enable, it passes the context to SetInstance so
 * the elements refresh.
 */
using Rentetor.Tools;
using Rentetor.Tools.GUI;
using Rentetor.Tools.References;
using UnityEngine;

namespace Rentetor.MetalSlug.Reinforcement
{
    internal class ReinforcementView : SelectableUI<ReinforcementContext, Reference<ReinforcementContext>, ReinforcementUiElement>
    {
        [SerializeField] private ReinforcementContext _context;
        
        private System.Action _onUpdateCallback;
        /// <summary>
        /// One cached delegate serves both subscribing and unsubscribing.
        /// </summary>
        private System.Action OnUpdateCallback => _onUpdateCallback ??= OnUpdate;

        private void OnEnable()
        {
            Register(true);
            // Refreshes right away so the view is current before any change arrives.
            OnUpdate();

        }

        private void OnDisable()
        {
            Register(false);
        }
        
        private void Register(bool toggle)
        {
            _context.RegisterUpdateCallback(OnUpdateCallback, toggle);
        }

        private void OnUpdate()
        {
            SetInstance(_context);
        }
    }
}
