/*
 * Runs a charge bar: currentAmount climbs by Speed per second up to 100, shown as a percentage and
 * a bar fill, and at 100 the button appears. ResetTimer on a full bar empties it and starts a
 * two-second sequence that flashes Boom_img with a countdown clip, then sets progress_Done and
 * plays the explosion clip. Update clears progress_Done again once the refill passes 10, which
 * limits how long Zombies see it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class explosion_btn : MonoBehaviour
{
    AudioSource Audio_Source;
    public Transform LoadingBar;
    public Transform TextIndicator;
    public Transform TextLoading;

    [SerializeField] private float currentAmount;
    [SerializeField] private float Speed;

    public bool progress_Done;

    public GameObject  _myButton;

    public GameObject Boom_img;


    public void Start()
    {
        currentAmount = 0;

        Audio_Source = GetComponent<AudioSource>();

        Boom_img.gameObject.SetActive(false);

        _myButton.gameObject.SetActive(false);

        progress_Done = false;
    }


    private void Update()
    {
        // With Speed at 20, progress_Done stays true for about half a second, until the refill
        // passes 10.
        if (currentAmount > 10)
        {
            progress_Done = false;
        }
        if (currentAmount < 100)
        {
            currentAmount += Speed * Time.deltaTime;
            TextIndicator.GetComponent<Text>().text = ((int)currentAmount).ToString() + "%";
            TextLoading.gameObject.SetActive(true);

        }
        else
        {
            _myButton.gameObject.SetActive(true);

        }
        // Converts the 0 to 100 amount to the Image's 0 to 1 fill.
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount / 100;
    }

    public void ResetTimer()
    {
        // Presses before the bar is full do nothing.
        if (currentAmount >= 100)
        {
            currentAmount = 0;

            StartCoroutine(explosion_btn1());
        }
    }

    



    public IEnumerator explosion_btn1()
    {
        Boom_img.gameObject.SetActive(true);

        // Clips are loaded by name from a Resources folder on each run.
        Audio_Source.clip = Resources.Load<AudioClip>("boomcountdown");
        Audio_Source.Play();


        _myButton.gameObject.SetActive(false);

        yield return new WaitForSeconds(1f);

        Boom_img.gameObject.SetActive(false);

        yield return new WaitForSeconds(1f);

        // Cleared again because Update kept filling during the two seconds of waiting.
        currentAmount = 0;
        progress_Done = true;


        Audio_Source.clip = Resources.Load<AudioClip>("explosion_mp3");
        Audio_Source.Play();




    }


}
