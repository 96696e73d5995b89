/*
 * Drives the on-screen button for the lawnmower's special ability. A click sends the
 * useAdditionalOpportunityGrassCutter command, and for the superhero and fromMud types a mud
 * contact event does too. Each ACTIVATE_ADDITIONAL_SETTINGS event counts one use down until the
 * button switches itself off. OnEnable reads the use count and starts loading the icon; Start,
 * which Unity runs after that first OnEnable, wires the listeners.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class ButtonAdditionalOpportunity : MonoBehaviour {
	/// <summary>
	/// Uses left before the button hides; OnEnable doubles it for bombWithDetonate, so 1 allowed
	/// use gives 2.
	/// </summary>
	int maxCountActivate;
	[SerializeField] Text label;
	[SerializeField] Animator animator;
	[SerializeField] GameObject preloader;
	[SerializeField] Image icon;
	GrassCutterAddiotionalSettings.TypeAdditionalSettings typeAdditionalSettings;
	/// <summary>
	/// Which icon variant InitIcon loads next; only bombWithDetonate flips it between 0 and 1.
	/// </summary>
	byte indexIcon;

	void Start() {
		animator.enabled = false;
		typeAdditionalSettings = CharactersData.GetCurrentTypeAdditionalSettings();

		Button buttonComponent = GetComponent<Button>();

		if (buttonComponent != null) {
			buttonComponent.onClick.AddListener(ActivateAdditionalSettings);
		}

		if (typeAdditionalSettings.Equals(GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero) ||
		    typeAdditionalSettings.Equals(GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud)) {
			// Touching mud fires the same activation as a click, so these types can trigger
			// without a press.
			EventManager.AddEventListener(GrassCutter.EVENT_CONTACT_MUD, ActivateAdditionalSettings);
		}

		EventManager.AddEventListener(GrassCutterAddiotionalSettings.ACTIVATE_ADDITIONAL_SETTINGS, HideButton);
	}

	void OnEnable() {
		typeAdditionalSettings = CharactersData.GetCurrentTypeAdditionalSettings();
		StartCoroutine(InitIcon());

		// Reads the static instance, so a GrassCutterAddiotionalSettings must have run its Awake
		// before this button is enabled.
		maxCountActivate = GrassCutterAddiotionalSettings.GetNumCountActivate();
		if(typeAdditionalSettings.Equals(GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate)){
			maxCountActivate *= 2;
		}

		// The number shows only when more than one use is allowed, and never for bombWithDetonate;
		// for example, 3 uses shows "3", and 1 use hides the label.
		if(maxCountActivate > 1 && !typeAdditionalSettings.Equals(GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate)) {
			label.gameObject.SetActive(true);
			label.text = "" + maxCountActivate;
		} else {
			label.gameObject.SetActive(false);
		}
	}

	void OnDestroy() {
		EventManager.RemoveEventListener(GrassCutterAddiotionalSettings.ACTIVATE_ADDITIONAL_SETTINGS, HideButton);
		EventManager.RemoveEventListener(GrassCutter.EVENT_CONTACT_MUD, ActivateAdditionalSettings);
	}

	void ActivateAdditionalSettings() {
		// fromMud works only while the lawnmower is in mud; otherwise the locked sound plays and
		// no command is sent.
		if(typeAdditionalSettings.Equals(GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud) &&
				!GrassCutter.IamInMUD()) {
			GuiAudio.Locked();
			return;
		} 
		Controls.ControlManager.DispatchCommand(Controls.ControlManager.CommandType.useAdditionalOpportunityGrassCutter);
	}

	void HideButton() {
		// Runs once per activation broadcast; at 0 the whole button is switched off, otherwise the
		// label is refreshed and a bomb button swaps to its other icon.
		--maxCountActivate;
		if(maxCountActivate <= 0) {
			gameObject.SetActive(false);
		} else {
			label.text = "" + maxCountActivate;
			if (typeAdditionalSettings.Equals(GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate)) {
				StartCoroutine(InitIcon());
			}
		}
	}

	System.Collections.IEnumerator InitIcon() {
		preloader.SetActive(true);
		icon.gameObject.SetActive(false);

		// The path is taken before indexIcon flips, so the first call loads variant 0 and the next
		// loads variant 1.
		string wayToIconFile = CharactersData.GetWayIconSadditionalSttings(typeAdditionalSettings, indexIcon);
		if (typeAdditionalSettings.Equals(GrassCutterAddiotionalSettings.TypeAdditionalSettings.bombWithDetonate)) {
			if (indexIcon == 1) {
				indexIcon = 0;
			} else {
				indexIcon = 1;
			}
		}

		// With an empty path the preloader stays visible and the icon stays hidden.
		if(wayToIconFile.Length > 0) {
			ResourceRequest request = Resources.LoadAsync<Sprite>(wayToIconFile);
			yield return request;
			while(!request.isDone) {
				yield return 0;
			}
			icon.gameObject.SetActive(true);
			// The as cast gives null if the loaded asset is not a Sprite.
			icon.overrideSprite = request.asset as Sprite;
			preloader.SetActive(false);
		}
		yield return new WaitForEndOfFrame();
	}
}
