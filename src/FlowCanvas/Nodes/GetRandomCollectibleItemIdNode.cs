using System;
using System.Linq;
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Get Random Collectible Item Id")]
    [Category("Custom/Actions")]
    public class GetRandomCollectibleItemIdNode : FlowControlNode
    {
        private ValueInput<float> itemSpawnChance;

        private ValueInput<float> maxChanceForHighTier;
        
        protected override void RegisterPorts() {
            itemSpawnChance = AddValueInput<float>("Item Spawn Chance");
            maxChanceForHighTier = AddValueInput<float>("Max Chance For High Tier");

            AddValueOutput("Collectible Item Id", GetId);
        }

        /// <summary>
        /// Gets a string id for an collectible item, chosen at random.
        /// 
        /// Two properties control the probability of any particular item spawning:
        /// 
        /// itemSpawnChance:
        ///
        ///     Probability out of 1 that any item will spawn.This exists because we don't want a player to be able to count on an item spawning. 
        ///     For example, we might set it to 0.4 to indicates a 40 % chance of an item spawning when an enemy is killed.
        /// 
        /// maxChanceForHighTier:
        /// 
        ///     When an item spawns, this property determines the likelyhood of a high tier item. This is important because we want high tier items 
        ///     to be more powerful and therefore, more rare.For examlpe, we might set it to 0.75 to indicate a 75 % chance that an item will 
        ///     be chose from the high tiers.
        /// </summary>
        /// <returns>An entity settings id.</returns>
        private string GetId() {
            var randomTierChance = UnityEngine.Random.value;

            var shouldSpawnItem = itemSpawnChance.value <= 0 || randomTierChance <= itemSpawnChance.value;
            if (!shouldSpawnItem) {
                return null;
            }

            var highTierChance = Mathf.Max(randomTierChance, maxChanceForHighTier.value);

            var id = randomTierChance < 0.5f ? "itemResourceFood" : "itemResourceWood";
            if (randomTierChance < highTierChance) {

                // The higher we slide the rare item tier, the less likely it is that we will see it. At the same time we still don't want items to spawn as often.
                id = randomTierChance < highTierChance ? "itemResourceStone" : "itemHealthPotion";
                id = randomTierChance < highTierChance / 2 ? "itemAttackPotion" : id;
                id = randomTierChance < highTierChance / 3 ? "itemDefensePotion" : id;

                randomTierChance = UnityEngine.Random.value;
                id = randomTierChance < highTierChance ? "itemHealingPotion" : id;
                id = randomTierChance < highTierChance / 2 ? "itemSpawnerArcher" : id;
                id = randomTierChance < highTierChance / 3 ? "itemTowerSpawner" : id;
            }

            return id;
        }
    }
}
