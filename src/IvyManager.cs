using System.Collections;
using UnityEngine;

/// <summary>
/// Ivy patches appear one after another, stay up, and then disappear in the same order, looping
/// while play continues.
/// </summary>
public class IvyManager : MonoBehaviour
{
    [SerializeField]
    Ivy[] ivyArr;

    Coroutine work;
    float delayToHide = 0.5f;
    float delayToShow = 0.5f;

    [SerializeField]
    float delayBetweenIvy = 0.25f;
    WaitForSeconds waitDelayBetweenIvy;
    WaitForSeconds waitDelayToHide;
    WaitForSeconds waitDelayToShow;

    void Awake()
    {
        //6-кол-во степов между укрытиями, если стоит большее кол-во степов, делитель будет меньше 1, следовательно время укрытия будет уменьшаться
        //если меньше, то увеличиваться, будем исходить из того что на левеле сложно может быть не менее 6 укрытий.
        delayToHide *= (6f / ivyArr.Length);
        // With 6 ivies the scale factor is 1, and with 12 both delays halve to 0.25 s. An empty
        // array gives a division by zero, so the delays become infinite.
        delayToShow *= (6f / ivyArr.Length);

        EventManager.AddEventListener("startGame", Launch);

        waitDelayBetweenIvy = new WaitForSeconds(delayBetweenIvy);
        waitDelayToHide = new WaitForSeconds(delayToHide);
        waitDelayToShow = new WaitForSeconds(delayToShow);
    }

    void Launch()
    {
        // Restarting on each startGame stops any previous loop, so only one cycle ever runs.
        if (work != null)
            StopCoroutine(work);
        work = StartCoroutine(Work());
    }

    IEnumerator Work()
    {
        // The loop ends when play stops and is restarted only by the next startGame event.
        while (Game.PlayState)
        {
            foreach (Ivy ivy in ivyArr)
            {
                ivy.Show();
                yield return waitDelayBetweenIvy;
            }

            yield return waitDelayToHide;

            foreach (Ivy ivy in ivyArr)
            {
                ivy.Hide();
                yield return waitDelayBetweenIvy;
            }

            yield return waitDelayToShow;
        }
    }

    private void OnDestroy()
    {
        EventManager.RemoveEventListener("startGame", Launch);
    }
}
