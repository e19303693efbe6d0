/*
 * Shows the time since Start or ResetTime as minutes and seconds and runs the enemy spawn
 * countdown every frame. When the countdown's integer part is 0, a random number picks the left or
 * right spawner, which spawns one second later, and the countdown restarts from Spawn_Counter,
 * which COUNTDOWN lowers. onPause, timestop and timestart set Time.timeScale, and the clock, the
 * countdown and the spawn delays all use scaled time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.Input;

public class timer : MonoBehaviour
{
    public  bool pause;

    private float StartTime;

    public Text TimerTEXT;


    public GameObject _EnemySpawnLeft,
                    _EnemySpawnRight;

    public float spwwn_counter;

    public int spwwn_counter_INT;

    public Text spawncountertext;

    public int Spawn_Counter;

    public float random_number;


    // Start is called before the first frame update
    public void Start()

    {
        _EnemySpawnLeft = GameObject.Find("EnrmyspawnL");
        _EnemySpawnRight = GameObject.Find("EnrmyspawnR");

        StartTime = Time.time;

        // pause starts true while time is running, so the first onPause call sets timeScale to 1
        // and only the second call pauses.
        pause = true;

        Spawn_Counter = 10;



    }

    void Update()
    {
        float t = Time.time - StartTime;
        string mm = ((int)t / 60).ToString();
        // Seconds are not zero-padded: 65 s shows as 1:5.
        string ss = ((int)t % 60).ToString();

        TimerTEXT.text = mm + ":" + ss;

        SPawnCountdown();
    }

    public void onPause()
    {
        pause = !pause;

        if (pause == false)

            Time.timeScale = 1;

        else if (pause == true)

            Time.timeScale = 0;
                
    }

    public void timestop()
    {
        // "// stop the game time using Time.";
        Time.timeScale = 0;
        
    }

    public void timestart()
    {
        Time.timeScale = 1;

    }



    public void ResetTime()
    {
        StartTime = Time.time;
    }

    public void SPawnCountdown()
    {
        spwwn_counter -= Time.deltaTime;
        // Shown rounded to whole seconds.
        spawncountertext.text = spwwn_counter.ToString("f0");

        print(spwwn_counter);

        spwwn_counter_INT = (int)spwwn_counter;

        // The int cast truncates toward zero, so this holds anywhere between just under 1 and just
        // above -1.
        if (spwwn_counter_INT == 0)
        {

            random_number = UnityEngine.Random.Range(0, 15);

            Debug.Log("randomNUMBER" + random_number);

            if (random_number % 2 == 1)
            {
                StartCoroutine(SpawnRight());

                spwwn_counter = Spawn_Counter;

            }
            if (random_number % 2 == 0)
            {
                StartCoroutine(SpawnLeft());

                spwwn_counter = Spawn_Counter;
            }
            COUNTDOWN();
        }
    }

    /// <summary>
    /// Each call lowers Spawn_Counter by one; at or below 5 it becomes a random int from 2 to 8,
    /// because integer Range excludes 9. From 10 it goes 9, 8, 7, 6, then 5 is replaced.
    /// </summary>
    public void COUNTDOWN()
    {
        int MinNumber = 2;
        int MaxNumber = 10 - 1;
      
        int random_number = UnityEngine.Random.Range(MinNumber, MaxNumber);

        Spawn_Counter -= 1;
        if (Spawn_Counter <= 5)
        {

            Spawn_Counter = random_number;

        }
        if(MaxNumber == 2)
        {
            MaxNumber = 8;
        }
    }

    /// <summary>
    /// Spawns on the left at once, without the one-second delay.
    /// </summary>
    public void Test1()
    {
        enemyspawnleft l = _EnemySpawnLeft.GetComponent< enemyspawnleft > ();

        l.SpawnLeftPoinT();
    }


     /// <summary>
     /// The component is fetched at once, and the spawn call runs one scaled second later.
     /// </summary>
     public IEnumerator SpawnRight()
    {
        enemyspawnright SR = _EnemySpawnRight.GetComponent<enemyspawnright>();

        yield return new WaitForSeconds(1f);

        SR.SpawnRIGHTtPoinT();
    }

    public IEnumerator SpawnLeft()
    {
        enemyspawnleft SL = _EnemySpawnLeft.GetComponent<enemyspawnleft>();
        yield return new WaitForSeconds(1f);
        SL.SpawnLeftPoinT();
    }

}
