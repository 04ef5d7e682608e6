using RoR2;
using UnityEngine;

namespace DralaTo.Content
{
    /// <summary>
    /// The pot's display rule set, named for the pot; it holds no rules.
    /// </summary>
    public class PotMobileIDRS
    {
        public static ItemDisplayRuleSet GetIDRS()
        {
            ItemDisplayRuleSet itemDisplayRuleSetPotMobile = ScriptableObject.CreateInstance<ItemDisplayRuleSet>();
            itemDisplayRuleSetPotMobile.name = "idrsPotMobileMonster";
            return itemDisplayRuleSetPotMobile;
        }
    }
}
