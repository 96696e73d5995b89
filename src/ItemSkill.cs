/*
 * On each enable, sets a two-state button according to whether the given skill type has not yet
 * completed the serialized level. Skill types other than the four listed leave the state
 * unchanged.
 */
using UnityEngine;
using MyGUI;
using Data;
using Powerups;

public class ItemSkill : MonoBehaviour {
    [SerializeField]SkillsData.TypeSkill typeSkill;
    [SerializeField]int level;
    [SerializeField]Button2States state;

    void OnEnable () {
        switch(typeSkill) {
        case SkillsData.TypeSkill.energy:
            // SetState receives the negated result, so true means the level is not yet complete.
            state.SetState(!FuelData.ThisLevelComplete(level));
            break;
        case SkillsData.TypeSkill.hp:
            state.SetState(!HealthData.ThisLevelComplete(level));
            break;
        case SkillsData.TypeSkill.bonusReward:
            state.SetState(!BonusRewardData.ThisLevelComplete(level));
            break;
        case SkillsData.TypeSkill.powerups:
            state.SetState(!PowerupsData.ThisLevelComplete(level));
            break;
        }
    }
}
