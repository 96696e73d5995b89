/*
 * Picks one random color on Awake and sets it as the start color of every listed particle system,
 * so the whole effect shares one color.
 */
using UnityEngine;

public class FireworkEffect : MonoBehaviour
{

    [SerializeField]
    private Color[] colors;

    [SerializeField]
    private ParticleSystem[] particleSystems;

    void Awake()
    {
        var color = colors[Random.Range(0, colors.Length)];
        foreach (var particles in particleSystems)
        {
            particles.startColor = color;
        }
    }
}
