/*
 * A collectible coin that occupies a grid cell. busyCell registers it as a COIN. When the mower
 * enters its trigger, the coin reports one coin to the generator set through initialize, frees its
 * cell and returns itself to the pool.
 */
using UnityEngine;
using GameElements;

public class Coin : IGameElement
{
    private CoinsGenerator coinsGenerator;
    private ObjectAddedInPool pool;

    void Start()
    {
        pool = GetComponent<ObjectAddedInPool>();
    }

    public void busyCell()
    {
        type = GameElementsList.COIN;
        init();
    }

    public void initialize(CoinsGenerator _coinsGenerator)
    {
        coinsGenerator = _coinsGenerator;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == GameElementsList.GRASS_CUTTER)
        {
            collectCoin();
        }
    }

    void collectCoin()
    {
        coinsGenerator.collectCoinsFromScene(1);
        destroy();
    }

    /// <summary>
    /// Replaces the base destroy: it frees the cell and hands the object back to the pool.
    /// </summary>
    public override void destroy()
    {
        LevelDataController.SetFreeCell(point, type);
        pool.destroy();
    }
}
