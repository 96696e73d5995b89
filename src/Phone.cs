using UnityEngine;
using System.Collections;

/// <summary>
/// Intro phone: shows a disabled screen, rings after one second, and on the first accept shows the
/// comic; a second accept loads the game scene.
/// </summary>
public class Phone : MonoBehaviour {

	[SerializeField] private GameObject screenDisabled;
	[SerializeField] private GameObject screenIncomingCall;
	[SerializeField] private GameObject screenCallAccept;
	[SerializeField] private Commics commics;
	[SerializeField] private GameObject guiPhone;
	private bool phoneAccepted = false;
	private Animator animatorShake;
	private AudioSource audioSource;

    //  Автоматическая загрузка уровня после ответа на звонок
	[Header("Load Level After Answer")]
	[SerializeField] private bool autoloadingLevelAfterAnswer = false;
	[SerializeField] private byte numLevel = 1;
	[SerializeField] private float delayToLoadLevel = 2;

	private void Awake () {
		animatorShake = GetComponent<Animator>();
		showScreenDisabled();
		if (commics != null) {
			// When the comic finishes, the phone GUI is shown again so the player can press accept
			// a second time.
			commics.addEventComplete(showGUIPhone);
		}

        //  Звук входящего сообщения
		audioSource = gameObject.AddComponent<AudioSource>();
		audioSource.loop = true;
		audioSource.playOnAwake = false;
		audioSource.clip = Resources.Load<AudioClip>("Audio/Commics/PHONE_VIBRATE");
	}

	[SerializeField] private bool acceptFinalStep = true;
	
	private void Start () {
		// Both calls are cancelled by name elsewhere, so renaming either method breaks the Invoke
		// string silently.
		Invoke("incommingCall", 1f);
		Invoke("SetAchievementsNoSubscriber", 30f);   //  Ачивка за игнор входящего сообщения
	}

	private void SetAchievementsNoSubscriber () {
		// Does nothing beyond the early return once the call has been accepted.
		if (phoneAccepted) return;
	}

	//  Входящий звонок
	private void incommingCall () {
        //  Анимация на телефоне
        animatorShake.enabled = true;   
		var currentState = animatorShake.GetCurrentAnimatorStateInfo(0);
		// Restarts the current state of layer 0 from its start after the animator was enabled.
		animatorShake.Play(currentState.fullPathHash, 0, 0f);
		showScreenIncommingCall();
		showGUIPhone();

        //  Звук на телефоне
		VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
		audioSource.Play();
	}
	
	private void showGUIPhone () {
		guiPhone.SetActive(true);
	}
	
	private void hideGUIPhone () {
		guiPhone.SetActive(false);
	}

	//	Принять сообщение
	public void pressButtonAccept () {
		// Accepting before the 30 second timer cancels the ignored-call check.
		CancelInvoke("SetAchievementsNoSubscriber");
		audioSource.Stop();
		// The delayed level load starts on the first press only, so the level opens once.
		if (autoloadingLevelAfterAnswer && !phoneAccepted) {
			StartCoroutine(LoadLevel());
		}
		
		// First press opens the comic; any later press goes to the game only when acceptFinalStep
		// is set.
		if (!phoneAccepted) {
			showScreenCallAccept();
			phoneAccepted = true;
            //	Демонстрация комикса
			showCommics();
            //	Остановить проигрывание анимации вибрирования телефона
			animatorShake.enabled = false;
            //	скрыть GUI телефона
			hideGUIPhone();
		} else {
			if (!acceptFinalStep) return;
			pushGame();
		}
	}
    //  Загружает уровень и начинает его проигрывание
	private IEnumerator LoadLevel () {
		// Realtime wait, so the delay still runs when Time.timeScale is zero.
		yield return new WaitForSecondsRealtime(delayToLoadLevel);
		LevelManager.OpenLevel(numLevel, "Normal", true);
	}

	//	Отклонить сообщение 
	public void pressButtonDecline () {
		audioSource.Stop();
		PreloaderGame.ShowAndLoadScene((int)ScenesList.ScenesName.Intro);
	}

	private void showCommics () {
		if (commics != null) {
			commics.gameObject.SetActive(true);
		}
	}

	private void pushGame () {
		PreloaderGame.ShowAndLoadScene(Scenes.Game);
	}
	
	//	scene -----
	
	private void showScreenDisabled () {
		screenDisabled.SetActive(true);
		screenIncomingCall.SetActive(false);
		screenCallAccept.SetActive(false);
	}
	
	private void showScreenIncommingCall () {
		screenDisabled.SetActive(false);
		screenIncomingCall.SetActive(true);
		screenCallAccept.SetActive(false);
	}
	
	private void showScreenCallAccept () {
		screenDisabled.SetActive(false);
		screenIncomingCall.SetActive(false);
		screenCallAccept.SetActive(true);
	}
	
	/// <summary>
	/// Stops the pending ignored-call check from firing on a destroyed object.
	/// </summary>
	private void OnDestroy () {
		CancelInvoke("SetAchievementsNoSubscriber");
	}
}
