/*
 * Spawns one of two zombie prefabs at this object's position and parents the clone to this
 * object's parent. ZombieRandomization chooses between them by whether a random number is odd or
 * even.
 */
using System;
using UnityEngine;

public class EnemySpawner : MonoBehaviour
{
    public GameObject Spawn_LEFT_OBJ, Spawn_Right_OBJ,
                    zombie0,zombie1;

    // Start is called before the first frame update
    public void Start()
    {

    }

    public void SpawnRightPoint()
    {
        GameObject zombie = Instantiate(zombie0, transform.position, Quaternion.identity);
        zombie.transform.parent = transform.parent;
    }

    public void SpawnLeftPoin()
    {
        GameObject zombie = Instantiate(zombie1, transform.position, Quaternion.identity);
        zombie.transform.parent = transform.parent;
    }

    public void ZombieRandomization()
    {
        // Integer Range excludes the maximum, so values run 0 to 9998: odd spawns zombie1, even
        // spawns zombie0.
        int randomZombieNum = UnityEngine.Random.Range(0, 9999);

        if (randomZombieNum % 2 == 1)
        {
            Spawn_Right_OBJ.SetActive(false);
            SpawnLeftPoin();

            Debug.Log(randomZombieNum);
        }
        else
        {
            SpawnRightPoint();
        }
        // Runs after either branch, so Spawn_Right_OBJ ends inactive whichever prefab was spawned.
        Spawn_Right_OBJ.SetActive(false);

    }
}
