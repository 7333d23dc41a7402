/*
 * Picks an enemy id for spawning. The chance of rarer enemies grows with the gameplay manager's
 * day count.
 */
using System;
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Get Tower Rush Enemy Id")]
    [Category("Custom/Actions")]
    public class GetTowerRushEnemyIdNode : FlowControlNode
    {
        protected override void RegisterPorts() {
            AddValueOutput("Enemy Id", GetEnemyId);
        }

        private string GetEnemyId() {
            // The chance rises linearly with Days: day 0 gives 1/30 ≈ 0.033, day 14 gives 0.5, and
            // from day 29 on it reaches 1 or more.
            return GetNextEnemyId((1 + Context.Me.GameplayManager.Days) / 30f);
        }

        public static string GetNextEnemyId(float chanceForBoss) {
            var randomTierChance = UnityEngine.Random.value;

            // A single roll picks the base id: below 0.2 it is the archer variant, otherwise the
            // regular one. The special branch runs only when the same roll is also below
            // chanceForBoss.
            var id = randomTierChance < 0.2f ? "charEnemyArcherSummonTowerRush" : "charEnemySummonTowerRush";
            if (randomTierChance < chanceForBoss) {
                id = UnityEngine.Random.value < chanceForBoss ? "charEnemyWizardSummonTowerRush" : "charEnemyBossSummonTowerRush";
                id = randomTierChance < chanceForBoss / 2 ? "charEnemyPlayerQueenSummonTowerRush" : id;
                // A fresh roll decides the last two overrides. For example, with chanceForBoss 0.6
                // a roll of 0.15 is below both 0.3 and 0.2, so the dragon id wins.
                randomTierChance = UnityEngine.Random.value;

                id = randomTierChance < chanceForBoss / 2 ? "charEnemyWitchSummonTowerRush" : id;
                id = randomTierChance < chanceForBoss / 3 ? "charEnemyDragonUnkaSummonTowerRush" : id;
            }
            return id;
        }
    }
}
