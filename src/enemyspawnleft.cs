/*
 * Spawns one of eight zombie prefabs, picked at random, at this object's position. The clone goes
 * under the same parent, and SpawnLEFT is called on its Zombies component. Zombie3 skips the
 * random pick and spawns zombie3 the same way. Separately, while the player touches this object's
 * collider, Camera_Move_ON_OF is set true and a one-second coroutine is started that clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class enemyspawnleft : MonoBehaviour {
    /// <summary>
    /// Set true on every physics step of contact with the player, and set false one second after
    /// each of those steps.
    /// </summary>
    public bool Camera_Move_ON_OF;
    public GameObject zombie0;
    public GameObject zombie1;
    public GameObject zombie2;
    public GameObject zombie3;
    public GameObject zombie4;
    public GameObject zombie5;
    public GameObject zombie6;
    public GameObject zombie7;


    public void SpawnLeftPoinT()
    {
        // Both arguments are int, so the int overload runs and excludes the upper bound. _rand is
        // 0 to 7.
        int _rand = Random.Range(0, 8);
        // _rand holds one value, so only one of these ifs runs. Each clone is placed with no
        // rotation and parented to the spawner's parent, not to the spawner, so it becomes a
        // sibling in the hierarchy.
        if (_rand == 0)
        {
            GameObject _zombie = Instantiate(zombie0, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;

            // SpawnLEFT runs right after Instantiate, so it comes after the clone's Awake and
            // before its Start.
            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnLEFT();
        }
        if (_rand == 1)
        {
            GameObject _zombie = Instantiate(zombie1, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;

            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnLEFT();
        }
        if (_rand == 2)
        {
            GameObject _zombie = Instantiate(zombie2, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;

            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnLEFT();
        }
        if (_rand == 3)
        {
            GameObject _zombie = Instantiate(zombie3, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;

            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnLEFT();
        }
        if (_rand == 4)
        {
            GameObject _zombie = Instantiate(zombie4, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;

            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnLEFT();
        }
        if (_rand == 5)
        {
            GameObject _zombie = Instantiate(zombie5, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;

            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnLEFT();
        }
        if (_rand == 6)
        {
            GameObject _zombie = Instantiate(zombie6, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;

            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnLEFT();
        }
        if (_rand == 7)
        {
            GameObject _zombie = Instantiate(zombie7, transform.position, Quaternion.identity);
            _zombie.transform.parent = transform.parent;

            Zombies zombie_condition = _zombie.GetComponent<Zombies>();
            zombie_condition.SpawnLEFT();
        }

    }
    /// <summary>
    /// Always spawns zombie3, with the same parenting and the same SpawnLEFT call as branch 3.
    /// </summary>
    public void Zombie3()
    {
        GameObject _zombie = Instantiate(zombie3, transform.position, Quaternion.identity);
        _zombie.transform.parent = transform.parent;

        Zombies zombie_condition = _zombie.GetComponent<Zombies>();
        zombie_condition.SpawnLEFT();

    }
    void OnCollisionStay2D(Collision2D collision)
    {
        // Equals is an exact, case-sensitive match against the tag "player".
        if (collision.gameObject.tag.Equals("player"))
        {
            Debug.Log("Player collides with zombie");
            // Each contact step starts another coroutine. The flag can therefore go false one
            // second after an early step even while contact continues, and the next contact step
            // sets it true again.
            Camera_Move_ON_OF = true;
            StartCoroutine(Turn_OFF_Camera_move_on_off());

        }

    }

    IEnumerator Turn_OFF_Camera_move_on_off()
    {
        // WaitForSeconds uses scaled time, so the one-second delay stretches or stops with
        // Time.timeScale.
        yield return new WaitForSeconds(1);
        Camera_Move_ON_OF = false;
    }
}
