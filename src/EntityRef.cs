/*
 * MonoBehaviour that links a GameObject back to its Entity.
 */
using UnityEngine;
public class EntityRef : MonoBehaviour
{
    public Entity Entity
    {
        get;
        set;
    }
}
