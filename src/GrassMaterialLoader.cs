/*
 * Assigns a random grass material to each grass mesh. Ten materials are loaded once into a static
 * array shared by all instances. About 70% of instances get the first material; the rest pick
 * evenly among the other nine.
 */
using UnityEngine;

public class GrassMaterialLoader : MonoBehaviour
{
    private static Material[] MaterialsGrass = new Material[10];
    private static bool MaterialsInited = false;

    public static void InitMaterials()
    {
        if (MaterialsInited)
            return;
        MaterialsInited = true;
        // i runs from 1 to 10, filling slots 0 to 9 from resources named Grass1 to Grass10.
        for (byte i = 1; i <= 10; i++)
        {
            LoadMaterial(ref MaterialsGrass[i - 1], i);
        }
    }

    static void LoadMaterial(ref Material material, byte i)
    {
        material = Resources.Load<Material>("Materials/AroundWorld/" + "Grass" + i);
    }

    void Awake()
    {
        if (!MaterialsInited)
            InitMaterials();
        // Random.value above 0.3 selects slot 0. Otherwise the int Range(1, 10) picks slots 1 to
        // 9.
        GetComponent<MeshRenderer>().material = (UnityEngine.Random.value > 0.3f) ? MaterialsGrass[0] : MaterialsGrass[Random.Range(1, MaterialsGrass.Length)];
    }
}
