/*
 * On each enable, shows the localized record phrase followed by the dynamic level's grass record.
 */
using UnityEngine;
using UnityEngine.UI;

public class LabelDynamicRecord : MonoBehaviour
{
	Text label;
    void Awake()
	{
		label = GetComponent<Text>();
    }

    void OnEnable()
    {    
        label.text = Phrase.GetPhrase(Phrase.RECORD) + ": " + LevelDynamic.NumRecordGrass.ToString();
    }
}
