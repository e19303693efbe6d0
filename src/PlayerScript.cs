using UnityEngine;

/// <summary>
/// Walks the player along x while a direction button is held. Button calls OnActive on press and
/// OnInactive on release; the direction is Button's RIGHT_BTN or LEFT_BTN.
/// </summary>
public class PlayerScript : MonoBehaviour
{
    public float speed;

    public Button _button;

    public bool walking;

    player_animation_script Player_animation_script;


    void Start()
    {
        Player_animation_script = GetComponent<player_animation_script>();
    }

    public void OnActive()
    {
        walking = true;
    }

    public void OnInactive()
    {
        walking = false;
    }

    void Update()
    {
        if (walking == true && _button.RIGHT_BTN == true)
        {
            transform.position += Vector3.right * speed * Time.deltaTime;
            Player_animation_script.GetPlayerDirectionRight();
        }

        if (walking == true && _button.LEFT_BTN == true)
        {
            transform.position += Vector3.left * speed * Time.deltaTime;
            Player_animation_script.GetPlayerDirectionLeft();
        }
    }
}
