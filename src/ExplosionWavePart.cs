/*
 * Handles one piece of a spreading explosion wave. When the piece is enabled it may shut itself
 * off at once. This happens if an earlier piece already stopped it, or if its point lies outside
 * the level field. Otherwise its trigger stays live for 0.2 seconds, and anything it touches is
 * damaged according to its tag. Hitting a border, tree or hedge stops this piece and marks every
 * listed child piece as stopped too. Those children then switch themselves off as soon as they are
 * enabled, so the wave does not pass through solid obstacles.
 */
using Modules;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExplosionWavePart : MonoBehaviour
{
    [SerializeField]
    private ExplosionWavePart[] childs;
    [SerializeField]
    private BoxCollider boxCollider;
    [SerializeField]
    private sbyte damage = 10;
    private float energyDamage = 0.2f;
    private bool enableState = true;
    [SerializeField]
    private ParticleSystem additionalTrail;

    /// <summary>
    /// Returns null when the transform is gone, rather than asking Point for one.
    /// </summary>
    private Point Point
    {
        get{
            if(this.transform == null)
                return null;
            return Point.GetPoint(this.transform);
        }
    }

    private void OnTriggerEnter(Collider other) {
        if(!enableState)
            return;
        if(other.tag.Equals("GrassCutter")){
            other.GetComponent<GrassCutter>().crash(energyDamage);
        } else if(other.tag.Equals("Rival")){
            other.GetComponent<Rival>().Damage(damage, false);
        } else if(other.tag.Equals("DestructibleStaticObj") || other.tag.Equals("DestructibleDynamicalObj")){
            other.GetComponent<DestructibleStaticObj>().Damage(damage);
        } else if(other.tag.Equals("NotDestructibleDynamicalObj")){
            BushDefector bushDefector = other.GetComponent<BushDefector>();
            if(bushDefector!=null)
                bushDefector.ToHaveAGoodLaugh();
        } else if(other.tag.Equals("Border") || other.tag.Equals("Tree") || other.tag.Equals("Hedge")){
            DisableExplode();
        }
    }

    public Point GetVectorImpulse(){
        // Unit direction from the parent's centre out to this piece, for example to push a hit
        // object away from the blast origin.
        return Point.GetPoint(Vector3.Normalize(this.transform.position - this.transform.parent.position));
    }

    private void DisableExplode(){
        this.gameObject.SetActive(false);
        enableState = false;
        if(additionalTrail!=null)
            additionalTrail.Stop();
        foreach(ExplosionWavePart childExplode in childs)
            childExplode.enableState = false;
    }

    void OnEnable() {
        // The tag is reset on every enable, so other colliders see this object as an explosion.
        this.tag = "Explosion";
        if(!enableState){
            this.gameObject.SetActive(false);
            boxCollider.enabled = false;
        } else if(LevelDataController.IsOutField(Point)){
            DisableExplode();
        } else
            StartCoroutine(DisableCollider());
    }

    IEnumerator DisableCollider(){
        // Scaled game time is used, so a paused game also holds the trigger window open.
        yield return new WaitForSeconds(0.2f);
        this.boxCollider.enabled = false;
    }
}
