/*
 * Clones zombie0 at this position under the same parent, then adds -1 to its x scale and 1 to its
 * z scale.
 */
using UnityEngine;

public class churiken : MonoBehaviour
{
    public GameObject zombie0;

    public void SpawnRIGHTtPoinT()
    {
        GameObject _zombie = Instantiate(zombie0, transform.position, Quaternion.identity);
        _zombie.transform.parent = transform.parent;


        _zombie.gameObject.transform.localScale += new Vector3(-1, 0f, 1);

    }
}
