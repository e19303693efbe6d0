/*
 * Does the same job as the left spawner, without its collision handling. It picks one of eight
 * zombie prefabs at random, spawns it at this object's position under the same parent, and calls
 * SpawnRIGHT on its Zombies component. Zombie3 skips the random pick and spawns zombie3 the same
 * way.
 */
using UnityEngine;
using UnityEngine.Events;

public class enemyspawnright : MonoBehaviour {
    public GameObject zombie0;
    public GameObject zombie1;
    public GameObject zombie2;
    public GameObject zombie3;
    public GameObject zombie4;
    public GameObject zombie5;
    public GameObject zombie6;
    public GameObject zombie7;
    public void SpawnRIGHTtPoinT()
    {
        // Both arguments are int, so the int overload returns 0 to 7.
        int _rand = Random.Range(0, 8);
        // Only one of these independent ifs matches, since _rand holds one value. Testing 5 last
        // does not change which prefab each value picks: 5 still selects zombie5.
        if (_rand == 0)
        {
            GameObject _zombie = Instantiate(zombie0, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;
            // SpawnRIGHT runs on the new clone right after Instantiate, so it comes after the
            // clone's Awake and before its Start.
            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnRIGHT();

        }
        if (_rand == 1)
        {
            GameObject _zombie = Instantiate(zombie1, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;
            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnRIGHT();
        }

        if (_rand == 2)
        {
            GameObject _zombie = Instantiate(zombie2, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;
            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnRIGHT();
        }
        if (_rand == 3)
        {
            GameObject _zombie = Instantiate(zombie3, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;
            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnRIGHT();
        }
        if (_rand == 4)
        {
            GameObject _zombie = Instantiate(zombie4, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;
            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnRIGHT();
        }
        if (_rand == 6)
        {
            GameObject _zombie = Instantiate(zombie6, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;
            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnRIGHT();
        }
        if (_rand == 7)
        {
            GameObject _zombie = Instantiate(zombie7, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;
            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnRIGHT();
        }
        if (_rand == 5)
        {
            GameObject _zombie = Instantiate(zombie5, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;
            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnRIGHT();
        }
    }
    /// <summary>
    /// Always spawns zombie3, parented to this spawner's parent, with the same SpawnRIGHT call as
    /// branch 3.
    /// </summary>
    public void Zombie3()
    {
        GameObject _zombie = Instantiate(zombie3, transform.position, Quaternion.identity);
        _zombie.transform.parent = transform.parent;
        Zombies zombie_condition = _zombie.GetComponent<Zombies>();
        zombie_condition.SpawnRIGHT();
    }
}
