/*
 * Looks up a component of type T on a GameObject and caches the result, so repeated pulls on the
 * same GameObject skip the lookup.
 */
using FlowCanvas.Nodes;
using UnityEngine;
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Category("Functions/Utility")]
    public class GetComponent<T> : PureFunctionNode<T, GameObject> where T : Component
    {
        private T _component;


        public override T Invoke(GameObject gameObject) {
            if (gameObject == null) {
                return null;
            }
            // The lookup runs again when nothing is cached or when the cached component sits on a
            // different GameObject. A destroyed component also compares equal to null under
            // Unity's equality, so it gets refreshed too.
            if (_component == null || _component.gameObject != gameObject) {
                _component = gameObject.GetComponent<T>();
            }
            return _component;
        }
    }
}
