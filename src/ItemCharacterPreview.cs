/*
 * Renders one tile in a character selection grid. Init records the character id and clears any
 * previous model. If the character is bought, it starts an asynchronous load of the 3D preview; if
 * not, it shows the mower or animal placeholder. The loaded model is placed beside mowerPoint or
 * animalPoint and copies that point's local transform. Clicking the tile selects a bought
 * character. The border stays shown while the DISPATCH_SELECT_LAWN_MOWER event reports this id as
 * the current character.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ItemCharacterPreview : MonoBehaviour {

    [SerializeField] GameObject emptyMower;
    [SerializeField] GameObject emptyAnimal;
    [SerializeField] GameObject border;
    [SerializeField] GameObject preloadAnim;
    [SerializeField] Transform mowerPoint;
    [SerializeField] Transform animalPoint;

    bool availableToSelect;
    string idMower;
    GameObject mower;
    Rigidbody rBody;

    void Awake () {
        // The anchor points only serve as transform templates, so they stay hidden.
        mowerPoint.gameObject.SetActive(false);
        animalPoint.gameObject.SetActive(false);
        GetComponent<Button>().onClick.AddListener(SelectMower);
    }

    void OnEnable () {
        EventManager.AddEventListener("DISPATCH_SELECT_LAWN_MOWER", UpdateBorderState);
    }

    void OnDisable () {
        EventManager.RemoveEventListener("DISPATCH_SELECT_LAWN_MOWER", UpdateBorderState);
    }

    void UpdateBorderState () {
        border.SetActive(Data.CharactersData.GetNameCurrentCharacter().Equals(idMower));
    }

    public void Init (string idMower) {
        // Re-initialising drops the previous model and any load still running, so a tile never
        // holds two, nor a model over its placeholder.
        StopAllCoroutines();
        preloadAnim.SetActive(false);
        if(mower!=null) {
            Destroy(mower);
        }
        this.idMower=idMower;
        emptyMower.SetActive(false);
        emptyAnimal.SetActive(false);
        if(Data.CharactersData.CharacterBuyed(idMower)) {
            availableToSelect=true;
            StartCoroutine(LoadMower());
        } else {
            availableToSelect=false;
            if(Data.CharactersData.IsAnimal(idMower)) {
                emptyAnimal.SetActive(true);
            } else {
                emptyMower.SetActive(true);
            }
        }
        UpdateBorderState();
    }
    
    IEnumerator LoadMower () {
        preloadAnim.SetActive(true);
        ResourceRequest resourceRequest = Resources.LoadAsync<GameObject>("CharactersPreview/"+idMower);
        yield return resourceRequest;
        while (!resourceRequest.isDone) {
            yield return 0;
        }
        // Destroys any model left by an earlier load before the new one is placed.
        if(mower!=null) {
            Destroy(mower);
        }
        mower=Instantiate(resourceRequest.asset as GameObject);
        preloadAnim.SetActive(false);

        Transform point=Data.CharactersData.IsAnimal(idMower)?animalPoint : mowerPoint;
        // The model is parented to the anchor's parent, not to the anchor, so copying the anchor's
        // local values puts the model exactly where the anchor sits.
        mower.transform.parent=point.parent;

        mower.transform.localRotation=point.localRotation;
        mower.transform.localPosition=point.localPosition;
        mower.transform.localScale=point.localScale;
    }

    void SelectMower () {
        // Placeholder tiles ignore clicks.
        if(!availableToSelect) {
            return;
        }
        Data.CharactersData.SelectCharacter(idMower, false);
    }
}
