/*
 * Produces a random point by passing the base position and the min and max distances to
 * Utils.GetRandomPosition. It then flattens the result onto the y = 0 plane, and the result is
 * recomputed on every pull.
 */
using System;
using ParadoxNotion.Design;
using UnityEngine;

namespace FlowCanvas.Nodes
{
    [Name("Get Random Position")]
    [Category("Custom/Utility")]
    public class GetRandomPosition : FlowControlNode
    {
        private ValueInput<Vector3> basePosition;
        private ValueInput<float> minDistance;
        private ValueInput<float> maxDistance;

        protected override void RegisterPorts() {
            basePosition = AddValueInput<Vector3>("Base");
            minDistance = AddValueInput<float>("Min Distance");
            maxDistance = AddValueInput<float>("Max Distance");
            AddValueOutput("Position", GetPosition);
        }

        private Vector3 GetPosition() {
            float mDistance = minDistance.value;
            float bDistance = maxDistance.value;

            Vector3 position = Utils.GetRandomPosition(mDistance, bDistance, basePosition.value);
            // Y is forced to 0 whatever the height of the base. For example, a base at (3, 5, 4)
            // still yields a point whose y is 0, while x and z are kept.
            position = new Vector3(position.x, 0, position.z);

            return position;
        }
    }
}
