/*
 * A pooled effect that moves to the given X and Z at its own height, shows itself, and returns to
 * its pool through ObjectAddedInPool after 2.5 seconds.
 */
using UnityEngine;

public class MinusEnergyEffect : MonoBehaviour
{
    ObjectAddedInPool pool;

    void Start()
    {
        pool = GetComponent<ObjectAddedInPool>();
    }

    public void show(Vector3 pos)
    {
        pos.y = transform.position.y;
        transform.position = pos;
        gameObject.SetActive(true);
        Invoke("hide", 2.5f);
    }

    void hide()
    {
        pool.destroy();
    }
}
