// Stand-in for Unity's UnityEngine.Animator and AnimatorControllerParameter: no animation is played. The animator
// keeps its parameters by name (a parameter is made the first time a trigger, float or integer of that name is set);
// nothing reads their values back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimatorControllerParameter
    {
        public string name { get; set; }
    }

    public class Animator : Behaviour
    {
        private List<AnimatorControllerParameter> parameterList = new List<AnimatorControllerParameter>();

        public AnimatorControllerParameter[] parameters
        {
            get { return parameterList.ToArray(); }
        }

        public void SetTrigger(string name)
        {
            Add(name);
        }

        public void ResetTrigger(string name)
        {
            Add(name);
        }

        public void SetFloat(string name, float value)
        {
            Add(name);
        }

        public void SetInteger(string name, int value)
        {
            Add(name);
        }

        private void Add(string name)
        {
            if (name == null || parameterList.Exists(p => p.name == name))
            {
                return;
            }
            AnimatorControllerParameter parameter = new AnimatorControllerParameter();
            parameter.name = name;
            parameterList.Add(parameter);
        }
    }
}
