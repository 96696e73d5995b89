/*
 * String constants naming the game's element kinds. The shown code uses the same values in two
 * roles. Collision and trigger handlers compare them with Unity object tags, and elements assign
 * them as their type when they register or free cells in LevelDataController. A value used as a
 * tag only matches if the scene's tag string is identical.
 */
using UnityEngine;

public class GameElementsList
{
    public const string GROUND = "Ground";

    public const string GRASS_CUTTER = "GrassCutter";

    public const string RIVAL = "Rival";

    public const string FREE = "Free";

    public const string BORDER_ELEMENT = "Border";

    public const string GRASS = "Grass";

    /// <summary>
    /// Grass built with accessBoxMoving false registers with this type and keeps its cell
    /// registered after being mowed.
    /// </summary>
    public const string GRASS_BLOCK_BOX_MOVING = "GrassBlockBoxMoving";

    public const string TREE = "Tree";

    public const string DRIFTWOOD = "Driftwood";

    public const string IVY = "Ivy";

    public const string HEDGE = "Hedge";

    public const string HEDGE_HIDE = "HedgeHide";

    public const string HEDGE_BUTTON = "HedgeButton";

    public const string SPRAY = "Spray";

    public const string STONE = "Stone";

    public const string MUD = "Mud";

    public const string SAND = "Sand";

    public const string WATER = "Water";

    public const string FALL = "Fall";

    public const string BOX = "Box";

    public const string LASER = "Laser";

    public const string LASER_CONTACT_POINT = "LaserPointContact";

    public const string COIN = "Coin";

    public const string RESOURCE = "Resource";

    public const string POWERUP = "Powerup";

    public const string ENERGY = "Energy";

    public const string LEVEL_CONTINUOUS = "LevelContinuous";

    public const string SELECTOR_CHARACTER = "SelectorCharacter";

    public const string ANIMAL = "Animal";

    public const string CAR = "Car";

    public const string THORNS = "Thorns";

    public const string SWITCH = "Switch";

    public const string FORCE_FIELD_GRASS_CUTTER = "ForceFieldGrassCutter";

    public const string BULLET_DRONE_GUN = "BulletDroneGun";
    public const string RIVAL_GUN = "RivalGun";

    /// <summary>
    /// The string values here are spelled correctly even though the constant names are not, and
    /// tags must match the values.
    /// </summary>
    public const string DESCTRUCTIBLE_STATIC_OBJECT = "DestructibleStaticObj";
    /// <summary>
    /// BushDefector assigns this tag to itself at Start.
    /// </summary>
    public const string NOT_DESCTRUCTIBLE_DYNAMICAL_OBJECT = "NotDestructibleDynamicalObj";
    public const string DESCTRUCTIBLE_DYNAMICAL_OBJECT = "DestructibleDynamicalObj";

    public const string CONVEYOR_PRESENT = "ConveyorPresent";

    /// <summary>
    /// Box reads ExplosionWavePart from objects with this tag to get a push impulse.
    /// </summary>
    public const string EXPLOSION = "Explosion";

    public const string SHIT = "Shit";
}
