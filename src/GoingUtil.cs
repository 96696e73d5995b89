using System.Collections;
using UnityEngine;
using Utils.Delegates;

/// <summary>
/// Walks its object to a point at a given speed, by its transform or by its rigidbody.
/// </summary>
public class GoingUtil : MonoBehaviour
{
	/// <summary>
	/// Starts the walk and returns how long it takes, in seconds.
	/// </summary>
	public float Move(Transform target, Vector3 pos, float velocity, bool ignoreTimeScale, Callback onComplete = null)
	{
		StopAllCoroutines();
		float time = velocity > 0f ? Vector3.Distance(target.position, pos) / velocity : 0f;
		StartCoroutine(Moving(target, pos, time, ignoreTimeScale, onComplete));
		return time;
	}

	private IEnumerator Moving(Transform target, Vector3 pos, float time, bool ignoreTimeScale, Callback onComplete)
	{
		Vector3 from = target.position;
		float elapsed = 0f;
		while (elapsed < time)
		{
			yield return null;
			elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
			target.position = Vector3.Lerp(from, pos, elapsed / time);
		}
		target.position = pos;
		if (onComplete != null)
		{
			onComplete();
		}
	}

	/// <summary>
	/// Drives the rigidbody towards pos; on arrival the walker goes on to its next point (its last
	/// one when stepping back, either at random when randomVectorAlways). A body that stops short,
	/// blocked by an obstacle, turns back.
	/// </summary>
	public void MoveWithRBody(Rigidbody rBody, Vector3 pos, float velocity, MonoBehaviour owner, bool randomVectorAlways, bool isBackStep, bool ignoreTimeScale)
	{
		StopAllCoroutines();
		StartCoroutine(MovingWithRBody(rBody, pos, velocity, owner as AnimalWalking, randomVectorAlways, isBackStep));
	}

	private IEnumerator MovingWithRBody(Rigidbody rBody, Vector3 pos, float velocity, AnimalWalking walker, bool randomVectorAlways, bool isBackStep)
	{
		WaitForFixedUpdate wait = new WaitForFixedUpdate();
		pos.y = rBody.position.y;
		Vector3 last = rBody.position;
		int stuck = 0;
		while (Vector3.Distance(rBody.position, pos) > velocity * Time.fixedDeltaTime)
		{
			rBody.velocity = Vector3.Normalize(pos - rBody.position) * velocity;
			yield return wait;
			stuck = Vector3.Distance(last, rBody.position) < 1e-4f ? stuck + 1 : 0;
			last = rBody.position;
			if (stuck > 10)
			{
				rBody.velocity = Vector3.zero;
				if (walker != null)
				{
					walker.goToLastPoint();
				}
				yield break;
			}
		}
		rBody.velocity = Vector3.zero;
		rBody.position = pos;
		if (walker == null)
		{
			yield break;
		}
		bool back = randomVectorAlways ? Random.Range(0, 2) == 0 : isBackStep;
		if (back)
		{
			walker.selectLastPointAndGo();
		}
		else
		{
			walker.selectNextPointAndGo();
		}
	}
}
