using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Types a string into a UI Text one symbol at a time with an optional typing sound.
/// </summary>
public class TextCommics: MonoBehaviour {
    [SerializeField] private AudioSource audioWrite;    //  Звук
	[SerializeField] private Text label;
	
    //  Быстрый показ текста без анимации
	[SerializeField] private bool autoshowDefLabelText = false;
    private string defText = string.Empty;  //  то, что изначально присутствует в лейбле
    private string text;    //  Строка, которая появляется в данный момент
    private float DELAY_TO_SHOW_SUMBOL = 0.02f; //  Задержка при выводе каждого символа текста

	private void Awake () {
		// The serialized label is replaced by the Text on this object, which must exist.
		label = GetComponent<Text>();
		// The text set in the editor is kept as the text for autoshow.
		defText = label.text;
	}
	
	private void OnEnable () {
		if (autoshowDefLabelText) {
			showLabel(defText);
		}
	}
	
	private bool _completeShowLabel = true; //  текст завершил вывод?

    public bool completeShowLabel {
        get { return _completeShowLabel; }
    }

	public void showLabel (string text) {
		// Reports incomplete even for an empty string, since only show or CompleteNow set it back.
		_completeShowLabel = false;
        //  Удаляет информацию
        label.text = string.Empty;

        this.text = text;
        // Stops any earlier typing so two strings never type over each other.
        StopAllCoroutines();
        if (text.Length == 0) return;    //  если показать нечего - просто показываем пустую строку

        //  запуск показа текста
		if (gameObject.activeInHierarchy) {
			StartCoroutine(show());
		}
	}

    //  Покажем его!
    //  Текст создаётся "на лету" посимвольно
    private IEnumerator show () {
		// With the 0.02 s delay, a 100-symbol string takes about 2 seconds of real time.
		var numSymbols = text.Length;
        //  Инициализация звука
        if (audioWrite != null) {
            VolumeManager.InitLevelVolume(audioWrite, VolumeManager.TypeVolume.SOUND);
        }
		var wait = new WaitForSecondsRealtime(DELAY_TO_SHOW_SUMBOL);
		for (var i = 0; i < numSymbols; i++) {
			label.text = text.Substring(0, i + 1); //  добавляем по одному символу
			//  запускаем звук если он ещё не играет
			if (audioWrite != null && !audioWrite.isPlaying)
				audioWrite.Play();
			//  Делаем задержку
			wait.Reset();
			yield return wait;
		}
		_completeShowLabel = true;
	}
	
	public void CompleteNow () {
		StopAllCoroutines();
		// Shows the whole current string at once and marks it complete.
		label.text = text;
		_completeShowLabel = true;
	}
}
