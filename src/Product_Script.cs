/*
 * Runs a shop of fifteen items numbered 2 to 16, each bought through its own W method at a fixed
 * price taken from the shared storescript balance. A purchase is allowed only while the item's
 * sold marker is inactive and the balance covers the price. It then deducts the price, refreshes
 * the balance text, shows the item's sold and a objects, and sets the item's ww field to its own
 * number. Ownership is kept in the ww fields, which SavedProduct writes to PlayerPrefs and
 * LoadProduct reads back. Start hides every marker first, so LoadProduct shows only the owned
 * items again.
 */
using UnityEngine;

public class Product_Script : MonoBehaviour
{
  
    /// <summary>
    /// Resolved by name in Start; each W method reads its storescript component to call Saved()
    /// after a successful purchase.
    /// </summary>
    private GameObject Script_Manager;

    /// <summary>
    /// Each sold marker's active state is the purchase guard: a W method acts only while its marker
    /// is inactive, so an owned item cannot be bought twice in one session.
    /// </summary>
    public GameObject sold2;
    public GameObject sold3;
    public GameObject sold4;
    public GameObject sold5;
    public GameObject sold6;
    public GameObject sold7;
    public GameObject sold8;
    public GameObject sold9;
    public GameObject sold10;
    public GameObject sold11;
    public GameObject sold12;
    public GameObject sold13;
    public GameObject sold14;
    public GameObject sold15;
    public GameObject sold16;
    
    /// <summary>
    /// Shown together with the matching sold marker on purchase or load, and hidden in Start.
    /// </summary>
    public GameObject a2;
    public GameObject a3;
    public GameObject a4;
    public GameObject a5;
    public GameObject a6;
    public GameObject a7;
    public GameObject a8;
    public GameObject a9;
    public GameObject a10;
    public GameObject a11;
    public GameObject a12;
    public GameObject a13;
    public GameObject a14;
    public GameObject a15;
    public GameObject a16;

    /// <summary>
    /// Each flag holds its item number when owned and 0 otherwise, for example ww7 == 7 means item
    /// 7 is owned; ww1 is set to 1 in Start but is neither saved nor loaded.
    /// </summary>
    public int ww1;
    public int ww2;
    public int ww3;
    public int ww4;
    public int ww5;
    public int ww6;
    public int ww7;
    public int ww8;
    public int ww9;
    public int ww10;
    public int ww11;
    public int ww12;
    public int ww13;
    public int ww14;
    public int ww15;
    public int ww16;

    public GameObject Sword_selector_btn_IMG;

    /// <summary>
    /// Balance source for every W method, which reads and writes AvailableBalace_INT and
    /// AvailableBalace_txt directly.
    /// </summary>
    public storescript Available_Balance;

    /// <summary>
    /// Opened when a purchase fails the balance check; closed in Start and by
    /// NotEnoughCoinsDialogNO.
    /// </summary>
    public GameObject Not_Enough_Coins_Dialog;

    /// <summary>
    /// Visible only until some item is found owned or is bought.
    /// </summary>
    public GameObject no_swords_available_text;






    /// <summary>
    /// Order matters here: the empty-list text is shown first and all markers are hidden, so
    /// LoadProduct can switch on just what is owned and hide the text if anything is.
    /// </summary>
    void Start()
    {    no_swords_available_text.gameObject.SetActive(true);
        
        
        
        // The scene needs an object with this exact name carrying a storescript, or every W method
        // fails on its GetComponent call.
        Script_Manager = GameObject.Find ("script_manager");
        
        Sword_selector_btn_IMG = GameObject.Find ("sword_img");


        // Reset to the not-owned state before loading, because LoadProduct only ever activates
        // markers and never hides them.
        sold2.gameObject.SetActive(false);
        sold3.gameObject.SetActive(false);
        sold4.gameObject.SetActive(false);
        sold5.gameObject.SetActive(false);
        sold6.gameObject.SetActive(false);
        sold7.gameObject.SetActive(false);
        sold8.gameObject.SetActive(false);
        sold9.gameObject.SetActive(false);
        sold10.gameObject.SetActive(false);
        sold11.gameObject.SetActive(false);
        sold12.gameObject.SetActive(false);
        sold13.gameObject.SetActive(false);
        sold14.gameObject.SetActive(false);
        sold15.gameObject.SetActive(false);
        sold16.gameObject.SetActive(false);
      





        a2.gameObject.SetActive(false);
        a3.gameObject.SetActive(false);
        a4.gameObject.SetActive(false);
        a5.gameObject.SetActive(false);
        a6.gameObject.SetActive(false);
        a7.gameObject.SetActive(false);
        a8.gameObject.SetActive(false);
        a9.gameObject.SetActive(false);
        a10.gameObject.SetActive(false);
        a11.gameObject.SetActive(false);
        a12.gameObject.SetActive(false);
        a13.gameObject.SetActive(false);
        a14.gameObject.SetActive(false);
        a15.gameObject.SetActive(false);
        a16.gameObject.SetActive(false);
        ww1 = 1;
        

        // Reads the saved flags into ww2 to ww16 and reactivates owned items.
        LoadProduct();


        // Closed after loading so the shop never opens with the dialog showing.
        Not_Enough_Coins_Dialog.gameObject.SetActive(false);




        
    }

   



    /// <summary>
    /// Buys item 2 for 225000; W3 to W16 repeat the same steps with their own price, markers and
    /// flag.
    /// </summary>
    public void W2()
    {
        
        storescript store_script = Script_Manager.GetComponent<storescript>();



    // An already-owned item falls through with no effect, and no dialog is shown.
    if (sold2.activeInHierarchy==false){


        int price = 225000;

        // The check uses >=, so a balance exactly equal to the price is accepted: 225000 buys item
        // 2 and leaves 0.
        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        // The text gets a leading space: a balance of 300000 minus 225000 shows " 75000".
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W2_Product_Bought");

        sold2.gameObject.SetActive(true);   
        // The flag is set before SavedProduct runs, so the new ownership is included in what is
        // persisted.
        ww2=2;
        no_swords_available_text.gameObject.SetActive(false);

        a2.gameObject.SetActive(true);

        // Called on the storescript found on script_manager, which may be a different instance
        // from Available_Balance.
        store_script.Saved();








        // Writes all fifteen flags, not just this one.
        SavedProduct();
        
        
        
    }else
    {
        // Reached only when the item is not owned but the balance is below the price; the balance
        // and markers are left unchanged.
        Debug.Log("W2_Product_Not_Bought");
        Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
        
        }
}


    /// <summary>
    /// Item 3, price 275000, flag value 3.
    /// </summary>
    public void W3()
    {
        
        storescript store_script = Script_Manager.GetComponent<storescript>();





// Same ownership guard as W2, using sold3.
if (sold3.activeInHierarchy==false){


        int price = 275000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W3_Product_Bought");

        sold3.gameObject.SetActive(true);   
        // Marks item 3 owned before the flags are persisted below.
        ww3=3;
        no_swords_available_text.gameObject.SetActive(false);

       a3.gameObject.SetActive(true);
           store_script.Saved();










          SavedProduct();
      
       
       
       
       
        }else
        {
            Debug.Log("W2_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    /// <summary>
    /// Item 4, price 325000, flag value 4.
    /// </summary>
    public void W4()
    {
    
        storescript store_script = Script_Manager.GetComponent<storescript>();





if (sold4.activeInHierarchy==false){

        int price = 325000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W4_Product_Bought");

        sold4.gameObject.SetActive(true);   
        // Set before SavedProduct so the stored flag matches the shown markers.
        ww4=4;
        no_swords_available_text.gameObject.SetActive(false);

       a4.gameObject.SetActive(true);


        store_script.Saved();







        SavedProduct();
      
       
        }else
        {
            Debug.Log("W2_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    /// <summary>
    /// Item 5, price 400000, flag value 5.
    /// </summary>
    public void W5()
    {
       
        storescript store_script = Script_Manager.GetComponent<storescript>();





if (sold5.activeInHierarchy==false){

        int price = 400000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W5_Product_Bought");

        sold5.gameObject.SetActive(true);   
        // Flag value 5 is what LoadProduct checks for on the next Start.
        ww5=5;
        no_swords_available_text.gameObject.SetActive(false);

       a5.gameObject.SetActive(true);

        store_script.Saved();


        SavedProduct();
      
       
        }else
        {
            Debug.Log("W2_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    /// <summary>
    /// Item 6, price 350000, flag value 6.
    /// </summary>
    public void W6()
    {
       
        storescript store_script = Script_Manager.GetComponent<storescript>();





if (sold6.activeInHierarchy==false){

        int price = 350000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W6_Product_Bought");

        sold6.gameObject.SetActive(true);   
        // Persisted below together with every other flag.
        ww6=6;
        no_swords_available_text.gameObject.SetActive(false);

       a6.gameObject.SetActive(true);


        store_script.Saved();




        SavedProduct();
      
       
        }else
        {
            Debug.Log("W6_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    /// <summary>
    /// Item 7, price 400000, flag value 7.
    /// </summary>
    public void W7()
    {
       
        storescript store_script = Script_Manager.GetComponent<storescript>();





if (sold7.activeInHierarchy==false){

        int price = 400000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W7_Product_Bought");

        sold7.gameObject.SetActive(true);   
        // Flag value 7 is what LoadProduct checks for.
        ww7=7;
        no_swords_available_text.gameObject.SetActive(false);

       a7.gameObject.SetActive(true);


          store_script.Saved();



        SavedProduct();
      
       
        }else
        {
            Debug.Log("W7_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    /// <summary>
    /// Item 8, price 450000, flag value 8.
    /// </summary>
    public void W8()
    {
       
        storescript store_script = Script_Manager.GetComponent<storescript>();





if (sold8.activeInHierarchy==false){

        int price = 450000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W8_Product_Bought");

        sold8.gameObject.SetActive(true);   
        // Persisted below together with every other flag.
        ww8=8;
        no_swords_available_text.gameObject.SetActive(false);

       a8.gameObject.SetActive(true);

        store_script.Saved();


        SavedProduct();
      
       
        }else
        {
            Debug.Log("W8_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    /// <summary>
    /// Item 9, price 500000, flag value 9.
    /// </summary>
    public void W9()
    {
      
        storescript store_script = Script_Manager.GetComponent<storescript>();





if (sold9.activeInHierarchy==false){

        int price = 500000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W9_Product_Bought");

        sold9.gameObject.SetActive(true);   
        // Flag value 9 is what LoadProduct checks for.
        ww9=9;
        no_swords_available_text.gameObject.SetActive(false);

       a9.gameObject.SetActive(true);
        store_script.Saved();



        SavedProduct();
      
       
        }else
        {
            Debug.Log("W9_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}


    /// <summary>
    /// Item 10, price 550000, flag value 10.
    /// </summary>
    public void W10()
    {
       
        storescript store_script = Script_Manager.GetComponent<storescript>();





if (sold10.activeInHierarchy==false){

        int price = 550000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W10_Product_Bought");

        sold10.gameObject.SetActive(true);   
        // Persisted below together with every other flag.
        ww10=10;
        no_swords_available_text.gameObject.SetActive(false);

       a10.gameObject.SetActive(true);
      store_script.Saved();







        SavedProduct();
        
       
        }else
        {
            Debug.Log("W2_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    /// <summary>
    /// Item 11, price 600000, flag value 11.
    /// </summary>
    public void W11()
    {
      
        storescript store_script = Script_Manager.GetComponent<storescript>();





 if (sold11.activeInHierarchy==false){

        int price = 600000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W11_Product_Bought");

        sold11.gameObject.SetActive(true);   
        // Flag value 11 is what LoadProduct checks for.
        ww11=11;
        no_swords_available_text.gameObject.SetActive(false);

       a11.gameObject.SetActive(true);
        store_script.Saved();


        SavedProduct();
      
       
        }else
        {
            Debug.Log("W11_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    /// <summary>
    /// Item 12, price 650000, flag value 12.
    /// </summary>
    public void W12()
    {
     
        storescript store_script = Script_Manager.GetComponent<storescript>();





if (sold12.activeInHierarchy==false){

        int price = 650000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W12_Product_Bought");

        sold12.gameObject.SetActive(true);   
        // Persisted below together with every other flag.
        ww12=12;
        no_swords_available_text.gameObject.SetActive(false);

       a12.gameObject.SetActive(true);

        store_script.Saved();


        SavedProduct();
      
       
        }else
        {
            Debug.Log("W2_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    /// <summary>
    /// Item 13, price 700000, flag value 13.
    /// </summary>
    public void W13()
    {
       
        storescript store_script = Script_Manager.GetComponent<storescript>();





if (sold13.activeInHierarchy==false){

        int price = 700000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W13_Product_Bought");

        sold13.gameObject.SetActive(true);   
        // Flag value 13 is what LoadProduct checks for.
        ww13=13;
        no_swords_available_text.gameObject.SetActive(false);

        a13.gameObject.SetActive(true);
        store_script.Saved();


        SavedProduct();
      
       
        }else
        {
            Debug.Log("W2_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    /// <summary>
    /// Item 14, price 750000, flag value 14.
    /// </summary>
    public void W14()
    {
      
        storescript store_script = Script_Manager.GetComponent<storescript>();





                if (sold14.activeInHierarchy==false){

        int price = 750000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W14_Product_Bought");

        sold14.gameObject.SetActive(true);   
        // Persisted below together with every other flag.
        ww14=14;
        no_swords_available_text.gameObject.SetActive(false);

       a14.gameObject.SetActive(true);
        store_script.Saved(); 
             SavedProduct();
      
       
        }else
        {
            Debug.Log("W2_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
        }
    }

    /// <summary>
    /// Item 15, price 800000, flag value 15.
    /// </summary>
    public void W15()
    {
      
        storescript store_script = Script_Manager.GetComponent<storescript>();




 if (sold15.activeInHierarchy==false){

        int price = 800000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W15_Product_Bought");

        sold15.gameObject.SetActive(true);   
        // Flag value 15 is what LoadProduct checks for.
        ww15=15;
        no_swords_available_text.gameObject.SetActive(false);

       a15.gameObject.SetActive(true);
        store_script.Saved();


        SavedProduct();
      
       
        }else
        {
            Debug.Log("W15_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    /// <summary>
    /// Item 16, price 850000, flag value 16.
    /// </summary>
    public void W16()
    {
      
        storescript store_script = Script_Manager.GetComponent<storescript>();




 if (sold16.activeInHierarchy==false){

        int price = 850000;

        if(Available_Balance.AvailableBalace_INT >= price)
        {   
            
        Available_Balance.AvailableBalace_INT -= price;
        Available_Balance.AvailableBalace_txt.text = " " + Available_Balance.AvailableBalace_INT;

        Debug.Log("W16_Product_Bought");

        sold16.gameObject.SetActive(true);   
        // Persisted below together with every other flag.
        ww16=16;
        no_swords_available_text.gameObject.SetActive(false);

       a16.gameObject.SetActive(true);
        store_script.Saved();


        SavedProduct();
      
       
        }else
        {
            Debug.Log("W2_Product_Not_Bought");
            Not_Enough_Coins_Dialog.gameObject.SetActive(true);

        }
    }
}

    


    /// <summary>
    /// Only hides the dialog; balance and ownership are untouched.
    /// </summary>
    public void NotEnoughCoinsDialogNO()
    {
        Not_Enough_Coins_Dialog.gameObject.SetActive(false);
    }






    

    public void ARRAY()
    {
     
    }

  

        


/// <summary>
/// Writes every flag under a key matching its field name each time, so unbought items are stored as
/// 0; ww1 has no key.
/// </summary>
public void SavedProduct()
{
    PlayerPrefs.SetInt("ww2",  ww2);
    PlayerPrefs.SetInt("ww3",  ww3);
    PlayerPrefs.SetInt("ww4",  ww4);
    PlayerPrefs.SetInt("ww5",  ww5);
    PlayerPrefs.SetInt("ww6",  ww6);
    PlayerPrefs.SetInt("ww7",  ww7);
    PlayerPrefs.SetInt("ww8",  ww8);
    PlayerPrefs.SetInt("ww9",  ww9);
    PlayerPrefs.SetInt("ww10",  ww10);
    PlayerPrefs.SetInt("ww11",  ww11);
    PlayerPrefs.SetInt("ww12",  ww12);
    PlayerPrefs.SetInt("ww13",  ww13);
    PlayerPrefs.SetInt("ww14",  ww14);
    PlayerPrefs.SetInt("ww15", ww15);
    PlayerPrefs.SetInt("ww16",  ww16);
   
}


/// <summary>
/// Restores ww2 to ww16 from PlayerPrefs; a key never saved reads as 0, so on a first run nothing
/// is shown.
/// </summary>
public void LoadProduct()
{
    ww2   = PlayerPrefs.GetInt("ww2"  );
    ww3   = PlayerPrefs.GetInt("ww3"  );
    ww4   = PlayerPrefs.GetInt("ww4"  );
    ww5   = PlayerPrefs.GetInt("ww5"  );
    ww6   = PlayerPrefs.GetInt("ww6"  );
    ww7   = PlayerPrefs.GetInt("ww7"  );
    ww8   = PlayerPrefs.GetInt("ww8"  );
    ww9   = PlayerPrefs.GetInt("ww9"  );
    ww10  = PlayerPrefs.GetInt("ww10" );
    ww11  = PlayerPrefs.GetInt("ww11" );
    ww12  = PlayerPrefs.GetInt("ww12" );
    ww13  = PlayerPrefs.GetInt("ww13" );
    ww14  = PlayerPrefs.GetInt("ww14" );
    ww15  = PlayerPrefs.GetInt("ww15" );
    ww16  = PlayerPrefs.GetInt("ww16" );
  


    // An item counts as owned only when the stored value equals its number; any other value, 0
    // included, leaves its markers hidden.
    if (ww2==2)
    {
    sold2.gameObject.SetActive(true);
    a2.gameObject.SetActive(true);
    no_swords_available_text.gameObject.SetActive(false);
    }

     if (ww3==3)
    {
    sold3.gameObject.SetActive(true);
    a3.gameObject.SetActive(true);
    no_swords_available_text.gameObject.SetActive(false);
    }

     if (ww4==4)
    {
    sold4.gameObject.SetActive(true);
    a4.gameObject.SetActive(true);
     // Hiding the text is repeated in each owned branch, so it ends hidden if at least one item is
     // owned.
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww5==5)
    {
    sold5.gameObject.SetActive(true);
    a5.gameObject.SetActive(true);
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww6==6)
    {
    sold6.gameObject.SetActive(true);
    a6.gameObject.SetActive(true);
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww7==7)
    {
    sold7.gameObject.SetActive(true);
    a7.gameObject.SetActive(true);
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww8==8)
    {
    sold8.gameObject.SetActive(true);
    a8.gameObject.SetActive(true);
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww9==9)
    {
    sold9.gameObject.SetActive(true);
    a9.gameObject.SetActive(true);
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww10==10)
    {
    sold10.gameObject.SetActive(true);
    a10.gameObject.SetActive(true);
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww11==11)
    {
    sold11.gameObject.SetActive(true);
    a11.gameObject.SetActive(true);
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww12==12)
    {
    sold12.gameObject.SetActive(true);
    a12.gameObject.SetActive(true);
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww13==13)
    {
    sold13.gameObject.SetActive(true);
    a13.gameObject.SetActive(true);
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww14==14)
    {
    sold14.gameObject.SetActive(true);
    a14.gameObject.SetActive(true);
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww15==15)
    {
    sold15.gameObject.SetActive(true);
    a15.gameObject.SetActive(true);
     no_swords_available_text.gameObject.SetActive(false);}

     if (ww16==16)
    {
    sold16.gameObject.SetActive(true);
    a16.gameObject.SetActive(true);
     // With no item owned, the text shown in Start stays visible.
     no_swords_available_text.gameObject.SetActive(false);}





    
    
}

/// <summary>
/// Clears all fifteen flags and persists them; scene markers are not touched here, so already shown
/// items stay visible until the next Start.
/// </summary>
public void Reset_Values()
{
     ww2=0;
    ww3=0;
    ww4=0;
    ww5=0;
    ww6=0;
    ww7=0;
    ww8=0;
    ww9=0;
    ww10=0;
    ww11=0;
    ww12=0;
    ww13=0;
    ww14=0;
    ww15=0;
    ww16=0;
    // Writes the zeros so LoadProduct finds nothing owned on the next Start.
    SavedProduct();
}

}
