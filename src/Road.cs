/*
 * Spawns cars that drive from startPosition to finishPosition. Awake derives the car heading from
 * the direction between the two points and starts a loop. After a random first delay, the loop
 * creates a pooled car every minDelay to maxDelay seconds. The car type depends on the level type
 * and the mower's category, and each car's speed varies around velocity, except for a car named
 * Tank.
 */
using UnityEngine;
using System;

public class Road : MonoBehaviour
{
    [Header("Positions Moving")]
    public Transform startPosition;
    public Transform finishPosition;
    private ObjectsPool pool;
    [Space(10)]
    [Header("Car Settings")]
    public Car[] cars;
    [SerializeField]
    public Car[] sportCars;
    [SerializeField]
    public Car[] racingCars;
    [SerializeField]
    public Car[] militaryCars;
    private float vectorCar = 0;
    public float velocity;
    [Space(10)]
    [Header("Interval Settings")]
    public float minDelay = 3;
    public float maxDelay = 10;

    void Awake()
    {
        pool = new ObjectsPool();
        // The direction must be exactly axis-aligned to match. For example, start (0,0,0) and
        // finish (10,0,0) give right and heading 0, while any other direction leaves the heading
        // at 0.
        Vector3 vector = Vector3.Normalize(finishPosition.position - startPosition.position);
        if (vector.Equals(Vector3.right))
            vectorCar = 0;
        else if (vector.Equals(Vector3.left))
            vectorCar = 180;
        else if (vector.Equals(Vector3.back))
            vectorCar = 90;
        else if (vector.Equals(Vector3.forward))
            vectorCar = 270;
        push();
    }

    void push()
    {
        StartCoroutine(movingCars());
    }

    System.Collections.IEnumerator movingCars()
    {
        // The first car appears after a random delay between 0 and minDelay.
        yield return new WaitForSeconds(UnityEngine.Random.Range(0.0f, minDelay));
        // The loop runs for the life of the object and spawns one car per wait.
        while (gameObject)
        {
            createCar();
            yield return new WaitForSeconds(UnityEngine.Random.Range(minDelay, maxDelay));
        }
    }

    void createCar()
    {
        // With an empty cars array, an error is logged and no car is spawned.
        if (cars.Length <= 0)
        {
            Debug.LogError("Add car in 'cars' array ");
            return;
        }
        Car car = SelectCar();
        Car _car = pool.createObject<Car>(car);
        // A car named Tank runs at half velocity. Other cars get a speed between 0.5 and 1.5 times
        // velocity; for example, velocity 4 gives 2 to 6.
        if (_car.gameObject.name.Equals("Tank"))
            _car.setStartPos(startPosition.position, velocity - velocity / 2, vectorCar);
        else
            _car.setStartPos(startPosition.position, velocity + UnityEngine.Random.Range(-velocity / 2, velocity / 2), vectorCar);
        _car.move(finishPosition.position);
    }

    private Car SelectCar()
    {
        // Special cars are mixed in only on Normal levels. Military takes precedence over racing,
        // and racing over sport. A category with an empty array falls through to the next check.
        if (LevelManager.CurrentType.Equals("Normal"))
        {
            if (GrassCutter.IsMillitary() && militaryCars.Length > 0)
            {
                // Random.value above 0.33 picks an ordinary car, so military cars appear about a
                // third of the time.
                if (UnityEngine.Random.value > 0.33f)
                    return cars[UnityEngine.Random.Range(0, cars.Length)];
                return militaryCars[UnityEngine.Random.Range(0, militaryCars.Length)];
            }
            else if (GrassCutter.IsRacing() && racingCars.Length > 0)
            {
                if (UnityEngine.Random.value > 0.5f)
                    return cars[UnityEngine.Random.Range(0, cars.Length)];
                else
                    return racingCars[UnityEngine.Random.Range(0, racingCars.Length)];
            }
            else if (GrassCutter.IsSport() && sportCars.Length > 0)
            {
                if (UnityEngine.Random.value > 0.5f)
                    return cars[UnityEngine.Random.Range(0, cars.Length)];
                else
                    return sportCars[UnityEngine.Random.Range(0, sportCars.Length)];
            }
        }

        // This fallback covers non-Normal levels, mowers in none of the three categories, and
        // categories with no special cars.
        return cars[UnityEngine.Random.Range(0, cars.Length)];
    }
}
