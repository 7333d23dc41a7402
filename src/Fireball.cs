/*
 * Explosive projectile that turns its collider on 0.2 seconds after it starts, so it cannot blow
 * up on whoever fired it. On the first trigger contact that it does not ignore, it pushes every
 * rigidbody within the radius, removes itself and spawns an explosion effect for two seconds.
 */
using UnityEngine;

public class Fireball : MonoBehaviour
{
    public float velocity = 500.0f; //initial velocity
    public float force = 500.0f; //explosion force
    public float radius = 2.0f; //explosion radius
    public GameObject explotion;
	protected GameObject owner;
    private Collider c;
    private bool exploded;

    public GameObject Owner
    {
        get
        {
            return owner;
        }
        set
        {
            owner = value;
        }
    }

    void Start()
    {
        //For avoiding sel-blast !
        Invoke("EnableCollider", 0.2f);
    }

    /// <summary>
    /// The collider is fetched only here; without one, the fireball never reacts.
    /// </summary>
    void EnableCollider()
    {
        c = GetComponent<Collider>();

        if (c)
        {
            c.enabled = true;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        //if anything intersect sphere then
        //get all the colliders in a radius and add a force on those objects
        //but we ignore collider from the main character and also other bullets
        if (exploded || other.gameObject.layer == 2
        || other.isTrigger || other.transform.root == owner.transform)
        {
            return;
        }
        exploded = true;
        Collider[] insiders = Physics.OverlapSphere(transform.position, radius);

        foreach (Collider c in insiders)
        {
            // Other fireballs are left unpushed.
            if (!c.GetComponent<Fireball>())
            {
                Rigidbody rb = c.GetComponent<Rigidbody>();
                if (rb)
                {
                    // Unity reduces this push with distance, down to zero at the radius.
                    rb.AddExplosionForce(force, transform.position, radius);
                }
            }
        }

        // Unity removes the object at the end of the frame, so the lines below still run and read
        // its position.
        Destroy(gameObject); //destroy fierys sphere collided

        GameObject fxInstance = Instantiate(explotion);
        fxInstance.transform.position = transform.position; //instatiate thyere prepared explosion FX

        Destroy(fxInstance, 2.0f); //destroy explosion after 2s
    }
}
