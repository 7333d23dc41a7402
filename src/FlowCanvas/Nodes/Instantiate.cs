/*
 * Clones a Unity object at a position and rotation under the given parent Transform and returns
 * the clone. A null original returns null without instantiating anything.
 */
using FlowCanvas.Nodes;
using UnityEngine;
using ParadoxNotion.Design;

namespace FlowCanvas.Nodes
{
    [Category("Functions/Utility")]
    public class Instantiate<T> : CallableFunctionNode<T, T, Vector3, Quaternion, Transform> where T : Object
    {
        public override T Invoke(T original, Vector3 position, Quaternion rotation, Transform parent) {
            if (original == null) {
                return null;
            }
            return UnityEngine.Object.Instantiate(original, position, rotation, parent);
        }
    }
}
