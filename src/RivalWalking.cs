/*
 * Walker that finds its way to the grass cutter with a WaveAlgorithm component that it adds during
 * Init. Its own grid position and the cutter's are taken relative to the level origin from
 * LevelGenerator, searched, and the chosen cell is turned back into a world position to walk to.
 * When no path is found the rival stays where it is and takes damage equal to its health, which
 * kills it. Asking for the last point just plans a new route.
 */
using Modules;
using Utils;
using UnityEngine;

/// <summary>
/// Rival walking.
/// </summary>
public class RivalWalking : AnimalWalking
{
    WaveAlgorithm waveAlgorithm;

    // Use this for initialization; runs from AnimalWalking's Awake, before the first OnEnable.
    protected override void Init()
    {
        waveAlgorithm = gameObject.AddComponent<WaveAlgorithm>();
    }

    void OnEnable()
    {
        // Enabling outside of play does not start walking.
        if (!Game.PlayState)
        {
            return;
        }

        startAnimal();
    }

    protected override void startAnimal()
    {
        started = true;
        animalAnimator.startAnimate();
        selectNextPointAndGo();
        if (voice.Length > 0)
        {
            StartCoroutine(animalVoice());
        }
    }

    /// <summary>
    /// Вычисление следующий точки, в которую необходимо будет перейти с помощью волнового алгоритма
    /// </summary>
    public override void selectNextPointAndGo()
    {
        Point levelPoint = LevelGenerator.GetPoint();
        // The cutter's position relative to the level origin, in the same grid as getPoint.
        Point level2Grass = (GrassCutter.GetPointGC() - levelPoint);
        Point currentPosition = getPoint();
        
        Cell destination = waveAlgorithm.search(currentPosition, level2Grass);
        // No route: the rival stops and takes damage equal to its health, which kills it; a Rival
        // component is required.
        if (destination == null)
        {
            goingPos = transform.position;
            Rival rival = GetComponent<Rival>();
            rival.Damage(rival.NumHealth);
            
            return;
        }

        // Example: cell (3, 5) with the level origin at x 10, z 20 gives the world point (13, 0,
        // 25).
        goingPos = new Vector3(destination.i + levelPoint.x, 0, destination.j + levelPoint.z);
        walk(false);
    }

    /// <summary>
    /// Going back to the last point is done by planning a new route to the cutter.
    /// </summary>
    public override void selectLastPointAndGo()
    {
        selectNextPointAndGo();
    }

    public Point getPoint()
    {
        return Point.GetPoint(transform) - LevelGenerator.GetPoint();
    }
}
