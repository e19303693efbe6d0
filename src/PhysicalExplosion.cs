/*
 * In Start, applies a single 3D explosion force to each collider tagged CanDestroy within Radius,
 * adding a Rigidbody to any that lack one.
 */
using UnityEngine;

public class PhysicalExplosion : MonoBehaviour
{
    public float Radius, Force;


    private void Start()
    {
        Collider[] colliders = Physics.OverlapSphere(transform.position, Radius);


        for (int i = 0; i < colliders.Length; i++)
        {
            if (colliders[i].CompareTag("CanDestroy"))
            {
                // A collider without a Rigidbody is static and would ignore the force, so one is
                // added first.
                if (colliders[i].GetComponent<Rigidbody>() == null)
                {
                    colliders[i].gameObject.AddComponent<Rigidbody>();

                }

                // The upward modifier is 0, so objects are pushed straight away from the centre.
                colliders[i].GetComponent<Rigidbody>().AddExplosionForce(Force, transform.position, Radius, 0);

            }
        }
        // Runs once, so the force is applied once; the object is removed 0.2 seconds later.
        Destroy(gameObject, 0.2f);
    }

    /// <summary>
    /// Draws the blast radius in the Scene view so Radius can be tuned visually.
    /// </summary>
    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, Radius);

    }

}
