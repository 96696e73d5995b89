/*
 * Grid element that toggles between passable and blocking: Show restores the collider's original
 * centre, and Hide moves it 100 units down, each firing the matching animator trigger. Start
 * registers it as "Ivy", records the centre, and hides it.
 */
using UnityEngine;

public class Ivy : IGameElement
{
    [SerializeField]
    Animator animator;

    [SerializeField]
    BoxCollider boxCollider;

    Vector3 colliderEnablePos;
    readonly Vector3 colliderDisablePos = new Vector3(0, -100, 0);

    void Start ()
    {
        type = "Ivy";
        init();
        colliderEnablePos = boxCollider.center;
        Hide();
    }

    public void Show()
    {
        EnableCollider();
        animator.SetTrigger("Show");
    }

    public void Hide()
    {
        DisableCollider();
        animator.SetTrigger("Hide");
    }

    private void DisableCollider()
    {
        boxCollider.center = colliderDisablePos;
    }

    private void EnableCollider()
    {
        boxCollider.center = colliderEnablePos;
    }
}
