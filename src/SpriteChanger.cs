/*
 * Swaps the SpriteRenderer's sprite every two seconds, taking the index from counter.
 */
using UnityEngine;

public class SpriteChanger : MonoBehaviour
{

    public Sprite[] spriteArray;
    int counter = 0;


    // Use this for initialization
    void Start()
    {

        GetComponent<SpriteRenderer>().sprite = spriteArray[counter];
        Invoke("changeSprite", 2.0f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void changeSprite()
    {

        // Shows entries 0, 1 and 2 in turn; when counter reaches 3, it resets without changing the
        // sprite, so the third entry stays up for four seconds.
        if (counter < 3)
        {
            GetComponent<SpriteRenderer>().sprite = spriteArray[counter];
            counter++;
        }
        else
        {
            counter = 0;
        }
        Invoke("changeSprite", 2.0f);
    }
}
