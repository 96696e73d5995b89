/*
 * A static front for the minus-energy effect: the last instance to awaken takes each Show call,
 * gets a MinusEnergyEffect from its pool built from exampleLabelFly, and shows it at the position.
 */
using UnityEngine;

public class MinusEnergyEffectController : MonoBehaviour
{
    static MinusEnergyEffectController root;

	ObjectsPool pool;

	public MinusEnergyEffect exampleLabelFly;

	void Awake()
	{
		root = this;
		pool = new ObjectsPool();
	}

	public static void Show(Vector3 pos)
	{
        if (root == null)
        {
            Debug.LogError("Add MinusEnergyEffectController On Scene");
            return;
        }

        root.show(pos);
	}

	void show(Vector3 pos)
	{
		MinusEnergyEffect item = pool.createObject<MinusEnergyEffect>(exampleLabelFly);
		item.show(pos);
	}
}
