/*
 * Casts a ray from a fixed start point along one world axis each physics step and stops the beam
 * at the nearest thing it finds. That object is affected according to its tag: the player loses
 * energy and a rival is sent back to its last point. With no hit, the beam reaches the finish
 * point.
 */
using Utils;
using UnityEngine;

public class Laser : MonoBehaviour
{
    
	private LineRenderer lineRender;
	[SerializeField]
	private Transform start;
    [SerializeField]
    private Transform startFinishPoint;
	[SerializeField]
	private bool vectorX = true;
	private Vector3 position;
	private Vector3 direction;
	private float maxLength;
    private Transform pointContact;
    private RaycastHit[] hits;
    private Transform objectCollide;
    private float minDist;
    private float dist;
    private float sizeLaser;
    private float energyDamage = 0.25f;

    void Awake()
    {
        // The origin is read once, so moving the start transform later does not move the ray.
        position = start.position;
		direction = vectorX ? Vector3.left : Vector3.forward;
		// The ray stops one unit short of the finish point.
		maxLength = Mathem.GetDistance(start.position, startFinishPoint.position) - 1;
        lineRender = GetComponent<LineRenderer>();
    }

    void OnEnable() {
        UpdateLaserState();
    }
	
    void FixedUpdate()
    {
        UpdateLaserState();
    }

    private void UpdateLaserState(){
		hits = Physics.RaycastAll(position, direction, maxLength);
        objectCollide = null;
        minDist = 0;
        foreach(RaycastHit hit in hits){
            // Zero means nothing has been chosen yet; later hits replace the choice only when
            // closer. Distance is measured to each hit object's position, not to the hit point.
            if(minDist == 0){
                objectCollide = hit.transform;
                minDist = Mathem.GetDistance(position, objectCollide.position);
            } else {
                float distance = Mathem.GetDistance(position, hit.transform.position);
                if(distance < minDist){
                    minDist = distance;
                    objectCollide = hit.transform;
                }
            }
        }
        if(objectCollide == null){
            pointContact = startFinishPoint;
        } else {
            pointContact = objectCollide;
            switch (objectCollide.transform.tag)
            {
                case "GrassCutter":
                    // This runs on every physics step that the player stays in the beam, so the
                    // energy loss builds up over time.
                    objectCollide.transform.GetComponent<GrassCutter>().crash(energyDamage);
                    break;
                case "Rival":
                    objectCollide.transform.GetComponent<Rival>().goToLastPoint();
                    break;
            }
        }
        UpdateLaserLength();
    }
    
    private void UpdateLaserLength(){
        if(vectorX)
            dist = start.transform.position.x - pointContact.position.x;
        else
            dist = start.transform.position.z - pointContact.position.z;
        sizeLaser = Mathf.Abs(dist);
        // Only the second line point moves; it is placed sizeLaser units along negative X in the
        // line's coordinates, so the beam's own axis has to point that way.
        lineRender.SetPosition(1, new Vector3(-sizeLaser, 0f, 0f));
    }
}
