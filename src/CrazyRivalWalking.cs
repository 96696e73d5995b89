/*
 * Moves a rival in straight runs along one of four grid axes, with a new random axis at each stop.
 * getRandomPoint steps one cell in the chosen direction or, if that cell is blocked, to the first
 * free neighbour, then extends the run by up to six more free cells; walk moves there. With no
 * free neighbour the rival kills itself with damage equal to its full health. goToLastPoint
 * reverses the current direction instead of picking a new one.
 */
using Modules;
using UnityEngine;

public class CrazyRivalWalking : AnimalWalking
{
    Vector3[] vectors = new Vector3[]
    {
        Vector3.forward, Vector3.back, Vector3.left, Vector3.right
    };
    Vector3 randomVector;

    private void OnEnable()
    {
        // Outside of play, enabling neither snaps the position nor starts the walk.
        if (!Game.PlayState)
            return;

        //корректировка позиции, потому что иногда может быть неправильная позиция, например x = 6.1 а должен быть 6 и из-за этого многое ломается
        //вначале округляем позицию

        float x = Mathf.Round(transform.position.x);
        float z = Mathf.Round(transform.position.z);

        transform.position = new Vector3(x, transform.position.y, z);

        startAnimal();
    }

    protected override void startAnimal()
    {
        // Clears any earlier voice loop so re-enabling does not stack them.
        StopAllCoroutines();
        started = true;
        animalAnimator.startAnimate();
        selectNextPointAndGo(); // select and go to the next point immidiately
        if (voice.Length > 0)
            StartCoroutine(animalVoice());
    }

    public override void selectNextPointAndGo()
    {
        selectNextPointAndGo(true);
    }

    public virtual void selectNextPointAndGo(bool changeVector)
    {
        Point randomPoint = getRandomPoint(changeVector);

        //Если нет точек, куда можно пути, то просто умираем
        if(randomPoint == null)
        {
            // The current position becomes the target so goingPos stays defined while the rival
            // dies.
            goingPos = transform.position;

            Rival rival = GetComponent<Rival>();
            rival.Damage(rival.NumHealth, false);

            return;
        }

        // Only x and z come from the grid; the target's height is fixed at 0.
        goingPos = new Vector3(randomPoint.x, 0, randomPoint.z);

        walk(false);
    }

    public override void selectLastPointAndGo()
    {
        // There is no stored previous point, so this just picks a fresh random run.
        selectNextPointAndGo();
    }

    public override void goToLastPoint()
    {
        // Negating and passing false keeps the reversed axis, e.g. right (1,0,0) becomes left
        // (-1,0,0).
        randomVector *= -1;
        selectNextPointAndGo(false);
    }

    //Если нет пути для следующей точки, возращает randomPoint=null
    public Point getRandomPoint(bool changeVector = true)
    {
        if (changeVector)
        {
            // The int overload of Random.Range excludes the upper bound, so each of the four
            // indices 0 to 3 can come up.
            randomVector = vectors[Random.Range(0, vectors.Length)];
        }

        Point point = getPoint();
        Point randomPoint = new Point(point.x + (int)randomVector.x, point.z +(int)randomVector.z);

        if (!LevelDataController.AccessToMovePoint(randomPoint, false))
        {
            // The fallback also overwrites randomVector, so the extension below continues in the
            // neighbour's direction.
            randomPoint = searchFreeNeighborPoint(point, ref randomVector);
            if (randomPoint == null)
                return null;
        }

        // The axes only hold -1, 0 or 1, so the casts are exact.
        int vx = (int)randomVector.x;
        int vz = (int)randomVector.z;

        bool isFree = true;
        // Yields 1 to 6 extension tries; e.g. 3 with only two free cells ahead stops at the
        // blocked third and ends two cells past the first step.
        int lenghtNextPoints = Random.Range(1, 7);
        int i = 0;
        do
        {
            Point nextPoint = new Point(randomPoint.x + vx, randomPoint.z + vz);
            isFree = LevelDataController.AccessToMovePoint(nextPoint, false);
            if (isFree)
            {
                randomPoint = nextPoint;
            }
            i++;
        } while (i < lenghtNextPoints && isFree);

        return randomPoint;
    }

    //если нет свободных соседних точек, возвращает null
    Point searchFreeNeighborPoint(Point point, ref Vector3 newVector)
    {
        //Vector3.left
        Point leftPoint = new Point(point.x - 1, point.z);
        if (LevelDataController.AccessToMovePoint(leftPoint, false))
        {
            newVector = Vector3.left;
            return leftPoint;
        }

        //Vector3.forward
        Point frontPoint = new Point(point.x, point.z + 1);
        if (LevelDataController.AccessToMovePoint(frontPoint, false))
        {
            newVector = Vector3.forward;
            return frontPoint;
        }

        //Vector3.right
        Point rightPoint = new Point(point.x + 1, point.z);
        if (LevelDataController.AccessToMovePoint(rightPoint, false))
        {
            newVector = Vector3.right;
            return rightPoint;
        }

        //Vector3.back
        Point backPoint = new Point(point.x, point.z - 1);
        if (LevelDataController.AccessToMovePoint(backPoint, false))
        {
            newVector = Vector3.back;
            return backPoint;
        }

        newVector = Vector3.zero;
        return null;
    }

    Point getPoint()
    {
        return Point.GetPoint(transform);
    }
}
