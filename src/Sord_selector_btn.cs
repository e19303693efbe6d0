/*
 * Lets the player pick a sword image from a panel: sword_list_ON shows the Sword_List panel, and
 * each of the sixteen selection handlers puts its sprite on this object's Image and hides the
 * panel again. The handlers depend on Start having cached the Image, and Start also hides the
 * panel so it begins closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sord_selector_btn : MonoBehaviour
{
    /// <summary>
    /// Image component on this same object, whose sprite every handler replaces.
    /// </summary>
    private Image m_Image;


    /// <summary>
    /// Each sprite field matches exactly one handler: sword goes with wsword, and w2 to w16 go with
    /// ww2 to ww16.
    /// </summary>
    public Sprite sword;
    public Sprite w2;
    public Sprite w3;
    public Sprite w4;
    public Sprite w5;
    public Sprite w6;
    public Sprite w7;
    public Sprite w8;
    public Sprite w9;
    public Sprite w10;
    public Sprite w11;
    public Sprite w12;
    public Sprite w13;
    public Sprite w14;
    public Sprite w15;
    public Sprite w16;

    public int pointer;


    public GameObject script_manager;

    public int Sword_Power;

    public GameObject Sword_List;



    // Start is called before the first frame update
    void Start()
    {
        Sword_List.gameObject.SetActive(false);

        // Found by exact name, and Find skips inactive objects.
        script_manager = GameObject.Find("script_manager");

        // Cached once here, so the handlers must not be called before Start has run.
        m_Image = GetComponent<Image>();

    }

    /// <summary>
    /// Handlers are meant for button click events; an unassigned sprite field leaves the Image
    /// without a sprite.
    /// </summary>
    public  void wsword()
    {
        m_Image.sprite = sword;

        Sword_List.gameObject.SetActive(false);

    }
    public  void ww2()
    {
        m_Image.sprite = w2;

        Sword_List.gameObject.SetActive(false);

    }
    public  void ww3()
    {
        m_Image.sprite = w3;

        Sword_List.gameObject.SetActive(false);

    }

    public  void ww4()
    {
        m_Image.sprite = w4;

        Sword_List.gameObject.SetActive(false);


    }
    public  void ww5()
    {
        m_Image.sprite = w5;

        Sword_List.gameObject.SetActive(false);


    }
    public  void ww6()
    {
        m_Image.sprite = w6;

        Sword_List.gameObject.SetActive(false);


    }
    public  void ww7()
    {
        m_Image.sprite = w7;

        Sword_List.gameObject.SetActive(false);


    }

    public  void ww8()
    {
        m_Image.sprite = w8;
        Sword_List.gameObject.SetActive(false);


    }

    public  void ww9()
    {
        m_Image.sprite = w9;

        Sword_List.gameObject.SetActive(false);


    }
    public  void ww10()
    {
        m_Image.sprite = w10;

        Sword_List.gameObject.SetActive(false);


    }
    public  void ww11()
    {
        m_Image.sprite = w11;

        Sword_List.gameObject.SetActive(false);


    }
    public  void ww12()
    {
        m_Image.sprite = w12;

        Sword_List.gameObject.SetActive(false);


    }
    public  void ww13()
    {
        m_Image.sprite = w13;

        Sword_List.gameObject.SetActive(false);



    }

    public  void ww14()
    {
        m_Image.sprite = w14;

        Sword_List.gameObject.SetActive(false);


    }
    public  void ww15()
    {
        m_Image.sprite = w15;

        Sword_List.gameObject.SetActive(false);


    }
    public  void ww16()
    {
        m_Image.sprite = w16;

        Sword_List.gameObject.SetActive(false);

    }


    /// <summary>
    /// Only opens the panel; it closes again when one of the selection handlers is clicked.
    /// </summary>
    public void sword_list_ON()
    {


        Sword_List.gameObject.SetActive(true);






    }

}
