// Stand-in for Unity's UnityEngine.Animator, AnimatorControllerParameter and AnimatorControllerParameterType: no
// animation is played. The animator keeps its parameters by name (a parameter is made the first time it is set,
// with the type of its setter): floats, integers, bools and triggers. A trigger stays set until ResetTrigger, as
// one that no transition consumes does in Unity; GetBool reads a trigger's state too.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorControllerParameterType
    {
        Float = 1,
        Int = 3,
        Bool = 4,
        Trigger = 9
    }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }

        public AnimatorControllerParameterType type { get; set; }
    }

    public class Animator : Behaviour
    {
        private List<AnimatorControllerParameter> parameterList = new List<AnimatorControllerParameter>();
        private Dictionary<string, float> values = new Dictionary<string, float>();
        private int ownerId;

        public float speed { get; set; } = 1f;

        public AnimatorControllerParameter[] parameters
        {
            get
            {
                Own();
                return parameterList.ToArray();
            }
        }

        public void SetTrigger(string name)
        {
            Set(name, AnimatorControllerParameterType.Trigger, 1f);
        }

        public void ResetTrigger(string name)
        {
            Set(name, AnimatorControllerParameterType.Trigger, 0f);
        }

        public void SetFloat(string name, float value)
        {
            Set(name, AnimatorControllerParameterType.Float, value);
        }

        public void SetInteger(string name, int value)
        {
            Set(name, AnimatorControllerParameterType.Int, value);
        }

        public void SetBool(string name, bool value)
        {
            Set(name, AnimatorControllerParameterType.Bool, value ? 1f : 0f);
        }

        public float GetFloat(string name)
        {
            return Get(name);
        }

        public int GetInteger(string name)
        {
            return (int)Get(name);
        }

        public bool GetBool(string name)
        {
            return Get(name) != 0f;
        }

        // A copy made by Instantiate gets its own parameters, starting from those of the original.
        private void Own()
        {
            if (ownerId != GetInstanceID())
            {
                ownerId = GetInstanceID();
                parameterList = new List<AnimatorControllerParameter>(parameterList);
                values = new Dictionary<string, float>(values);
            }
        }

        private float Get(string name)
        {
            Own();
            float value;
            return name != null && values.TryGetValue(name, out value) ? value : 0f;
        }

        private void Set(string name, AnimatorControllerParameterType type, float value)
        {
            if (name == null)
            {
                return;
            }
            Own();
            if (!values.ContainsKey(name))
            {
                AnimatorControllerParameter p = new AnimatorControllerParameter();
                p.name = name;
                p.type = type;
                parameterList.Add(p);
            }
            values[name] = value;
        }
    }
}
