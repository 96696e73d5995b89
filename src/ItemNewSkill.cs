/*
 * Hides itself in Awake when showed is true. nameSkill builds a key such as item_hp_2 from the
 * skill type and level.
 */
using Data;
using UnityEngine;

public class ItemNewSkill : MonoBehaviour {
    [SerializeField]SkillsData.TypeSkill typeSkill;
    [SerializeField]byte level;

    string nameSkill{get{return "item_"+typeSkill.ToString()+"_"+level;}}

    void Awake () {
        if(showed) {
            gameObject.SetActive(false);
            return;
        }
    }
    bool showed{get{ return false; }}
}
