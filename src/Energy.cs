/*
 * A fuel pickup on a grid cell. The type is set in Awake, so each enable registers the cell
 * through init() and each disable frees it through the overridden destroy(). When the mower
 * touches it, it sends fill-tank and hide-energy events and deactivates itself, which frees the
 * cell.
 */
using UnityEngine;
using GameElements;

public class Energy : IGameElement
{


    void Awake()
    {
        type = GameElementsList.ENERGY;
    }
    // Use this for initialization
    void Start()
    {

    }

    private void OnEnable()
    {
        init();
    }

    private void OnDisable()
    {
        destroy();
    }

    /// <summary>
    /// Only frees the cell; the GameObject itself is neither pooled nor destroyed.
    /// </summary>
    public override void destroy()
    {
        LevelDataController.SetFreeCell(point, type);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == GameElementsList.GRASS_CUTTER)
        {
            giveFuel();
        }
    }

    void giveFuel()
    {
        EventManager.DispatchEvent("fillFullTank");
        EventManager.DispatchEvent("hideEnergy");
        gameObject.SetActive(false);
    }
}
