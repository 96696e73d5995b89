/*
 * Shockwave area that moves to the lawnmower and fires on the ACTIVATE_EXPLOSION_WITH_WAVE event,
 * shaking the camera. Its trigger damages rivals and destructible objects by damage and makes
 * bushes laugh. Init must be called to subscribe it.
 */
using UnityEngine;

namespace Powerups {
	public class ExplosionWave : MonoBehaviour {
		[SerializeField]
		Shockwave shockwave;

		[SerializeField]
		sbyte damage = 10;

		public void Init() {
			EventManager.AddEventListener("ACTIVATE_EXPLOSION_WITH_WAVE", ActivateExplosion);
			shockwave.gameObject.SetActive(false);
		}

		void OnDestroy() {
			EventManager.RemoveEventListener("ACTIVATE_EXPLOSION_WITH_WAVE", ActivateExplosion);
		}

		void ActivateExplosion() {
			// Turning the shockwave off first makes each activation re-enable it, even when it was
			// already active.
			shockwave.gameObject.SetActive(false);
			shockwave.transform.position = GrassCutter.GetPosition();
			shockwave.gameObject.SetActive(true);
			EventManager.DispatchEvent("cameraShakeBossMongrass");
		}

		void OnTriggerEnter(Collider other) {
			switch (other.tag) {
			case "Rival":
				Rival rival = other.GetComponent<Rival>();
				rival.Damage(damage, false);
				break;
			case "DestructibleStaticObj":
			case "DestructibleDynamicalObj":
				other.GetComponent<DestructibleStaticObj>().Damage(damage);
				break;
			case "NotDestructibleDynamicalObj":
				var bush = other.GetComponent<BushDefector>();
				if (bush != null) {
					bush.ToHaveAGoodLaugh();
				}
				break;
			}
		}

		public Modules.Point GetVectorImpulse() {
			// Unit direction from the parent to this object; if both positions coincide, Normalize
			// gives a zero vector.
			return Modules.Point.GetPoint(Vector3.Normalize(transform.position - transform.parent.position));
		}
	}
}
