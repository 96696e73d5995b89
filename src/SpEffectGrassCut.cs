/*
 * Keeps a particle emitter on for a set time after each push. A new push cancels the pending
 * disable, so emission lasts timeEmmitSpEffect seconds after the last push.
 */
using UnityEngine;

public class SpEffectGrassCut : MonoBehaviour 
{
    public EllipsoidParticleEmitter spEffGrassCut;
    public float timeEmmitSpEffect = 1f;

    public bool Enabled
    {
        get;
        private set;
    }

	void Awake()
	{
        disable();
	} 

    public void push()
    {
        Enabled = true;
        spEffGrassCut.emit = true;
        if (IsInvoking("disable"))
        {
            CancelInvoke("disable");
        }

        Invoke("disable", timeEmmitSpEffect);
    }

    public void disable()
    {
        Enabled = false;
        spEffGrassCut.emit = false;
    }
}
