/*
 * Fires Out when the graph's entity takes damage or is healed (EntityDamaged), with the amount, the
 * attacker and whether it was a heal as value outputs.
 */
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Name("On Entity Damaged")]
    [Category("Events/Custom")]
    public class OnEntityDamagedEventNode : EntityEventNode
    {
        private float damage;
        private Entity attacker;

        protected override EventId ObservedEventId {
            get { return EventId.EntityDamaged; }
        }

        protected override void RegisterPorts() {
            base.RegisterPorts();

            AddValueOutput("Damage", () => damage);
            AddValueOutput("Attacker", () => attacker);
            AddValueOutput("Is Heal", () => damage <= 0.0f);
        }

        protected override void ReadEvent(GameEvent args) {
            DamageReceivedEvent damageEvent = (DamageReceivedEvent)args;
            damage = damageEvent.Damage;
            attacker = damageEvent.Attacker;
        }
    }
}
