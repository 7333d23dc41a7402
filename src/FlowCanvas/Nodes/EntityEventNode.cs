/*
 * Base of the event nodes that listen to one game event and fire Out when it is about the graph's
 * own entity. They observe the EventManager while the graph runs.
 */
namespace FlowCanvas.Nodes
{
    public abstract class EntityEventNode : EventNode
    {
        private FlowOutput fOut;

        protected abstract EventId ObservedEventId { get; }

        public override void OnGraphStarted() {
            Context.Me.EventManager.RegisterObserver(ObservedEventId, OnEntityEvent);
        }

        public override void OnGraphStopped() {
            Context.Me.EventManager.UnregisterObserver(ObservedEventId, OnEntityEvent);
        }

        protected override void RegisterPorts() {
            fOut = AddFlowOutput("Out");
        }

        // Pooled events are reset after dispatch, so a node copies what it outputs here.
        protected virtual void ReadEvent(GameEvent args) {
        }

        private void OnEntityEvent(EventId eventId, GameEvent args) {
            if (args != null && args.Entity != null && args.Entity == graphBlackboard.GetEntity()) {
                ReadEvent(args);
                fOut.Call(new Flow(1));
            }
        }
    }
}
