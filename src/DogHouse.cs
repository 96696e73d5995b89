/*
 * Counts qualifying intruders inside this object's trigger and drives the child Dog: each entry
 * plays it in and records a SCARED_DOGS action, and it plays out once the count reaches zero.
 */
using UnityEngine;

public class DogHouse : MonoBehaviour {

    private Dog dog;
    private int numRivals = 0;

    // Use this for initialization
    void Awake () {
        dog = gameObject.GetComponentInChildren<Dog>();
    }

    void OnTriggerEnter(Collider other){
        if (other.tag.Equals("GrassCutter") || other.tag.Equals("Rival") || (other.tag.Equals("DestructibleDynamicalObj") && !other.name.Contains("Quadrocopter"))) { 
            numRivals++;
            dog.playIn();

            AchievementsGame.AchievementsManager.RegisterAction("SCARED_DOGS");
        }

       
    }

    void OnTriggerExit(Collider other){
        if (other.tag=="GrassCutter" || other.tag.Equals("Rival") || (other.tag.Equals("DestructibleDynamicalObj") && !other.name.Contains("Quadrocopter"))) { 
            // Pre-decrement, so the dog plays out only when the last counted intruder leaves.
            if (--numRivals <= 0)
            {
                dog.playOut();
            }
        }
    }
	
}
