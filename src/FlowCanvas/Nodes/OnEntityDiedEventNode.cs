/*
 * Fires Out when the graph's entity dies (EntityDied), before it leaves play.
 */
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Name("On Entity Died")]
    [Category("Events/Custom")]
    public class OnEntityDiedEventNode : EntityEventNode
    {
        protected override EventId ObservedEventId {
            get { return EventId.EntityDied; }
        }
    }
}
