/*
 * Tracks how much grass has been cut through a static single instance. AddGrass counts each piece,
 * and RemoveGrass lowers the count and recomputes progress and percent. When one piece is left, it
 * points an arrow at a grass object after three real seconds. When none are left, it dispatches
 * gameOver and levelClear.
 */
using UnityEngine;
using System.Collections;
namespace GameControllers
{
	public class GrassController : MonoBehaviour
	{
        public const string MINUS_ONE_GRASS = "MinusOneGrass_GrassController";

		public GameObject arrow;

		private static GrassController instance;

		[SerializeField]
		private ProgressGrassCuttingGUI progressGrassCuttingGUI;

		private int totalCount;
		private int count;

		private float _progress;
		private int _percent;

        private bool starsCompleted;

		void Awake()
		{
			// The last instance to awaken wins; the static calls do nothing when no instance
			// exists.
			instance = this;
		}

		public static void AddGrass()
		{
			if (instance == null)
                return;

			instance.totalCount++;
			instance.count++;
		}

		public static void RemoveGrass()
		{
			if (instance == null)
                return;

            instance.minusOne();
		}

		public float progress
		{
			get
			{
				return _progress;
			}
		}

		public int percent
		{
			get
			{
				return _percent;
			}
		}

		private void minusOne()
		{
			this.count--;
			// For example, with 300 total and 1 left, progress is about 0.9967 and rounds to 100
			// percent; the next check lowers that to 99, so 100 appears only when all grass is
			// cut.
			_progress = 1.0f - (float)count / totalCount;
            _percent = Mathf.RoundToInt(_progress * 100);
            if (_percent == 100 && count != 0)
                _percent = 99;

            // Each cut piece is reported to LevelDynamic's running count through this event.
            EventManager.DispatchEvent(LevelDynamic.ADD_GRASS);

            if (count == 1)
            {
                StartCoroutine(showArrow());
            }

			if (count == 0)
			{
                _percent = 100;
                _progress = 1.0f;

                this.StopCoroutine(showArrow());
                this.arrow.SetActive(false);
				EventManager.DispatchEvent("gameOver");
				EventManager.DispatchEvent("levelClear");
			}
		}

        //Все звезды уже собраны или еще можно собрать
        public static bool StarsCompleted
        {
            get
            {
				if (instance == null)
					return false;

				return instance.starsCompleted;
            }
        }

        IEnumerator showArrow()
        {
            yield return new WaitForSecondsRealtime(3.0f);
            GameObject[] grasses = GameObject.FindGameObjectsWithTag("Grass");

            foreach (GameObject grass in grasses)
            {
                if (grass.activeInHierarchy)
                {
                    arrow.transform.position = GameObject.FindGameObjectWithTag("Grass").transform.position;
                    break;
                }
            }

            // The arrow is shown only if grass still remains after the wait.
            if(count > 0)
                arrow.SetActive(true);
        }
	}
}
