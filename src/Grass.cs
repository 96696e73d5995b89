/*
 * A mowable grass cell. Start counts it in GrassController, registers its cell as GRASS or, when
 * boxes may not cross it, as GRASS_BLOCK_BOX_MOVING, and shrinks its collider. destroy reverses
 * the count, frees the cell, and notifies achievements and the coin generator.
 */
using UnityEngine;
using GameElements;

public class Grass : IGameElement
{
    [SerializeField]
    private bool accessBoxMoving = true;
    /// <summary>
    /// A collider of a tenth of a unit keeps the trigger area near the cell centre.
    /// </summary>
    private static readonly Vector3 SIZE_COLLIDER_BOX = new Vector3(0.1f, 0.1f, 0.1f);
    public bool notForEnergyPlace = false;

    void Awake()
    {
        gameObject.AddComponent<GrassMaterialLoader>();
    }

    void Start()
    {
        GameControllers.GrassController.AddGrass();
        type = accessBoxMoving ? GameElementsList.GRASS : GameElementsList.GRASS_BLOCK_BOX_MOVING;
        init();
        // Every grass cell registers as not-for-energy at Start; destroy unregisters it only when
        // notForEnergyPlace is false.
        LevelDataController.RegisterGrassNotForEnergy(point);
        BoxCollider boxCollider = GetComponent<BoxCollider>();
        if (boxCollider != null)
            boxCollider.size = SIZE_COLLIDER_BOX;
    }

    public override void destroy()
    {
        if (!notForEnergyPlace)
            LevelDataController.UnRegisterGrassNotForEnergy(point);
        GameControllers.GrassController.RemoveGrass();
        base.destroy(accessBoxMoving);
        AchievementsGame.AchievementsManager.RegisterAction("GRASSES_1000");
        // Grass that blocks boxes registers its cell again after base.destroy, so the cell still
        // blocks boxes once the grass is mowed.
        if (type.Equals(GameElementsList.GRASS_BLOCK_BOX_MOVING))
            LevelDataController.RegisterCell(point, type);
        CoinsGenerator.CheckToGenerateCoin();
    }
}
