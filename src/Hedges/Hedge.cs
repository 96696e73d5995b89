/*
 * Grid obstacle that can sink and rise again while keeping its cell registration in step.
 * Registration is delayed 0.1 seconds through initialize. Hide and Show act only on a state
 * change, fire the matching animator trigger and re-register the cell as "HedgeHide" or as its own
 * type.
 */
using GameControllers;
using UnityEngine;

namespace Hedges
{
    public class Hedge : IGameElement
    {
        Animator animator;
        /// <summary>
        /// True while hidden; makes repeated Hide or Show calls do nothing.
        /// </summary>
        bool deactivate;

        private void Awake()
        {
            animator = GetComponent<Animator>();
            animator.enabled = true;
        }

        private void Start()
        {
            Invoke("initialize", 0.1f);
        }

        void initialize()
        {
            type = "Hedge";
            init();
        }

        public void Hide()
        {
            if (deactivate)
                return;

            deactivate = true;

            animator.SetTrigger("Hide");
            LevelDataController.RegisterCell(point, "HedgeHide");
        }

        public void Show()
        {
            if (!deactivate)
                return;

            deactivate = false;

            animator.SetTrigger("Show");
            LevelDataController.RegisterCell(point, type);
        }
    }
}
