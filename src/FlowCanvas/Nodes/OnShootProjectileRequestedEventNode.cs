/*
 * Fires Out when the graph's entity asks to shoot a projectile (ShootProjectileRequested, sent by its ranged weapon).
 */
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Name("On Shoot Projectile Requested")]
    [Category("Events/Custom")]
    public class OnShootProjectileRequestedEventNode : EntityEventNode
    {
        protected override EventId ObservedEventId {
            get { return EventId.ShootProjectileRequested; }
        }
    }
}
