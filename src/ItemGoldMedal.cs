/*
 * Shows a gold medal only once its goal is met: either a completed normal game or completed secret
 * levels, chosen by typeMedal. If the goal is not met, the object destroys itself. If it is met,
 * every ImageGoldState, inactive ones included, switches to its gold state. The completed-game
 * medal also registers the HEROS_MEDAL achievement action.
 */
using UnityEngine;
using Data;
using AchievementsGame;

public class ItemGoldMedal : MonoBehaviour {
	
	[SerializeField]TypeMedal typeMedal;
	public enum TypeMedal{ completeGame, completeTopSecret}

	
	void Awake () {
		if(typeMedal==TypeMedal.completeGame){
			setStateLevelComplete();
		} else if(typeMedal==TypeMedal.completeTopSecret){
			setStateTopSecret();
		}
	}
	
	void setStateLevelComplete () {
		if(!LevelData.CompleteNormalGame()){
			Destroy(gameObject);
			return;
		}
        AchievementsManager.RegisterAction("HEROS_MEDAL");
        ImageGoldState[] imagesState=Resources.FindObjectsOfTypeAll<ImageGoldState>();
		foreach(ImageGoldState imageState in imagesState){
			imageState.SetGoldState();
		}
	}
	
	void setStateTopSecret () {
		if(!LevelData.CompleteSecretLevels()){
			Destroy(gameObject);
			return;
		}
		ImageGoldState[] imagesState=Resources.FindObjectsOfTypeAll<ImageGoldState>();
		foreach(ImageGoldState imageState in imagesState){
			imageState.SetGoldState();
		}
	}
	
}
