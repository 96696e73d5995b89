/*
 * Moves a gun body along a straight rail between two marker points and fires bursts of pooled
 * bullets. The loop begins when the "startGame" event fires. After delayToStart, the gun moves to
 * a random whole-number position on the rail, waits delayForMoving, and fires numBullets shots. It
 * waits again, then picks the next position. When both markers round to the same point, the gun
 * only fires in place. The loop ends whenever the game is not started or is paused at a check, and
 * the next "startGame" restarts it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;
using System;

public class MonorailGun : IGameElement
{
    [SerializeField]
    private Bullet bulletExample;
    private ObjectsPool pool = new ObjectsPool();
    [SerializeField]
    private Transform minPointT;
    [SerializeField]
    private Transform maxPointT;
    [SerializeField]
    private GameObject bodyMonorailgun;
    [SerializeField]
    private float speedMove = 4;
    [SerializeField]
    private Transform pointToFire;
    [SerializeField]
    protected float delayForMoving = 2;
    [SerializeField]
    protected float delayBetweenShots = 0.1f;
    [SerializeField]
    protected byte speedBullets = 12;
    [SerializeField]
    private byte numBullets = 3;
    private int minPointX;
    private int maxPointX;
    private int minPointZ;
    private int maxPointZ;
    private bool isVectorX;
    public Vector3 vector = Vector3.right;
    [SerializeField]
    private float delayToStart;
    [SerializeField]
    private AudioSource audiosurce;
    [SerializeField]
    private AudioSource audioShotGun;
    private FensaviaTween tween;
    private WaitForSeconds waitForMoving;
    private WaitForSeconds waitShootingTheQueue;
    private WaitForSeconds waitDelayBetweenShots;

    void Awake()
    {
        // Inspector speed is multiplied here, so 4 becomes 16 in the tween.
        speedMove *= 4;
        InitBullets();
        InitVectors();
        EventManager.AddEventListener("startGame", LaunchGun);
        tween = bodyMonorailgun.AddComponent<FensaviaTween>();
        // Wait objects are built once from the current delays, so changing the delays later has no
        // effect on them.
        waitForMoving = new WaitForSeconds(delayForMoving);
        waitDelayBetweenShots = new WaitForSeconds(delayBetweenShots);
        waitShootingTheQueue = new WaitForSeconds(0.09f);
    }

    void Start(){
        Invoke("initialize", 0.1f);
    }

    private void initialize(){
        type = "Border";
        init();
    }
    
    void InitBullets(){
        for(byte i = 0; i < numBullets; i++){
            // Bullets are created through the pool at load, and each one's ObjectAddedInPool
            // destroy is called at once.
            pool.createObject<Bullet>(bulletExample).GetComponent<ObjectAddedInPool>().destroy();
        }
    }

    void InitVectors(){
        // Endpoints are rounded and ordered: markers at x 5.4 and -2.6 give minPointX -3 and
        // maxPointX 5.
        minPointX = Mathf.RoundToInt(minPointT.position.x);
        maxPointX = Mathf.RoundToInt(maxPointT.position.x);
        SortMinMax(ref minPointX, ref maxPointX);
        minPointZ = Mathf.RoundToInt(minPointT.position.z);
        maxPointZ = Mathf.RoundToInt(maxPointT.position.z);
        SortMinMax(ref minPointZ, ref maxPointZ);
        // The rail runs along X whenever the X ends differ; otherwise movement uses Z.
        isVectorX = minPointX != maxPointX;
    }

    void SortMinMax(ref int min, ref int max){
        if(min > max){
            int t = min;
            min = max;
            max = t;
        }
    }

    void LaunchGun(){
        // Clears any running loop, so a repeated startGame does not start a second one.
        StopAllCoroutines();
        StartCoroutine(LaunchWithStartDelay());
    }

    private IEnumerator LaunchWithStartDelay(){
        yield return new WaitForSeconds(delayToStart);
        if(minPointX == maxPointX && minPointZ == maxPointZ){
            Fire();
        } else {
            SelectPointAndMove();
        }
    }

    void SelectPointAndMove(){
        if(minPointX == maxPointX && minPointZ == maxPointZ){
            Fire();
            return;
        }
        // FireAfterDelay is passed as the tween's callback, so firing begins from there.
        if(isVectorX)
            tween.MoveTo(FensaviaTween.Hash(
                "speed",    speedMove,
                "x",        GetRandomCoord(Mathf.RoundToInt(bodyMonorailgun.transform.position.x), minPointX, maxPointX)
            ), FireAfterDelay);
        else
            tween.MoveTo(FensaviaTween.Hash(
                "speed",    speedMove,
                "z",        GetRandomCoord(Mathf.RoundToInt(bodyMonorailgun.transform.position.z), minPointZ, maxPointZ)
            ), FireAfterDelay);
        VolumeManager.InitLevelVolume(audiosurce, VolumeManager.TypeVolume.SOUND);
        audiosurce.Play();
    }

    private void FireAfterDelay(){
        StartCoroutine(FireWithDelay());
    }

    private IEnumerator FireWithDelay(){
        yield return waitForMoving;
        Fire();
    }

    private float GetRandomCoord(int currCoord, int min, int max){
        if(min == max)
            return min;
        SortMinMax(ref min, ref max);
        List<int> numbers = new List<int>();
        // With min -3, max 5 and current 1, the candidates are -3 to 5 without 1, which is eight
        // values. This forces a move whenever the gun sits on a whole coordinate inside the range.
        for(int i = min; i <= max; i++){
            if(i == currCoord)
                continue;
            numbers.Add(i);
        }
        return numbers[Random.Range(0, numbers.Count)];
    }

    void Fire(){
        if(!Game.Started || !Game.PlayState){
            return;
        }
        StartCoroutine(ShootingTheQueue());
    }

    protected virtual IEnumerator ShootingTheQueue(){
        byte nShot = 0;
        // A short 0.09 second pause comes before the first shot of each burst.
        yield return waitShootingTheQueue;
        while(nShot < numBullets){
            ActivateBullet();
            yield return waitDelayBetweenShots;
            nShot++;
        }
        yield return waitForMoving;
        // The next move happens only if the game is still running, which keeps the move and fire
        // cycle going.
        if(Game.Started && Game.PlayState)
            SelectPointAndMove();
    }

    protected virtual void ActivateBullet()
    {
        Bullet bullet = pool.createObject<Bullet>(bulletExample);
        // Bullets start from pointToFire and travel along vector at speedBullets; SetVector
        // changes the direction only for bullets fired afterwards.
        bullet.Init(this.transform, pointToFire, vector, speedBullets);
        bullet.Activate();
        VolumeManager.InitLevelVolume(audioShotGun, VolumeManager.TypeVolume.SOUND);
        audioShotGun.Play();
    }

    public void SetVector(Vector3 vector){
        this.vector = vector;
    }
}
