/*
 * Scrolls a layered background sideways and tints the level's sprites to match the character
 * chosen earlier. Awake asks for 60 frames per second. Start takes the wrap range from lavaFire2's
 * starting x and its mirror image, reads the selected character name from PlayerPrefs, and only
 * then calls ChangeBackgroundColor, which needs that name. Each Update first shifts every
 * scrolling object left by a fixed amount from CONSTANTS. It then moves any object that has passed
 * endPos back near startPos, keeping how far it overshot. One range, startPos to endPos, is shared
 * by all scrolling objects whatever their own widths.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// A scene component whose GameObject fields are filled in the Inspector. Every field that Update
/// or ChangeBackgroundColor reads must be assigned before Start runs, because both methods use the
/// transforms and renderers directly and an unassigned one throws.
/// </summary>
public class backgroundGenerator : MonoBehaviour {

    /// <summary>
    /// Only tinted, never moved: Update does not touch this object, so it stays fixed while the
    /// other layers scroll past.
    /// </summary>
    public GameObject staticBackground1;
    /// <summary>
    /// The two lava fire objects scroll and wrap like the other layers. They appear in none of the
    /// tint blocks in ChangeBackgroundColor, so they keep their own sprite colors.
    /// </summary>
    public GameObject lavaFire1;
    public GameObject lavaFire2;
    /// <summary>
    /// The back and front cloud pairs use different CONSTANTS speeds, so the two cloud layers drift
    /// at different rates.
    /// </summary>
    public GameObject cloudsBack1;
    public GameObject cloudsBack2;
    public GameObject cloudsFront1;
    public GameObject cloudsFront2;
    public GameObject building1;
    public GameObject building2;
    /// <summary>
    /// All six tripods share TRIPOD_SPEED, so the gaps between them stay constant while they move.
    /// Each one is checked against endPos on its own, so they wrap on different frames.
    /// </summary>
    public GameObject tripod1a;
    public GameObject tripod1b;
    public GameObject tripod1c;
    public GameObject tripod2a;
    public GameObject tripod2b;
    public GameObject tripod2c;
    /// <summary>
    /// The destroyers scroll at PLATFORM_SPEED rather than a speed of their own.
    /// </summary>
    public GameObject destroyer1;
    public GameObject destroyer2;
    public GameObject animatedAlien1;
    public GameObject animatedAlien2;

    /// <summary>
    /// Right edge of the wrap range. Start overwrites it with lavaFire2's x, so any value set in
    /// the Inspector is lost. Objects that pass endPos reappear measured back from this point.
    /// </summary>
    public float startPos;
    /// <summary>
    /// Left edge of the wrap range, set to the negation of startPos so the range is symmetric about
    /// x = 0. With startPos 20 it is -20. This relies on lavaFire2 starting right of the origin; a
    /// negative start would put endPos to the right of startPos.
    /// </summary>
    public float endPos;
    
    /// <summary>
    /// These seven name strings are compared with the value saved under "CharacterSelected".
    /// Matching is exact and case-sensitive, so they must equal the stored names character for
    /// character.
    /// </summary>
    private string rumbo = "Rumbo";
    private string captain = "Captain Spacey";
    private string clivecop = "Clive Cop";
    private string ninja = "Ninja Go Ninja";
    private string snowman = "Snow Man";
    private string pirate = "Pirate Pilt";
    private string pinky = "Pinky";
    /// <summary>
    /// Read once in Start and used only by ChangeBackgroundColor. Saving a different character
    /// while the scene runs has no effect until the component starts again.
    /// </summary>
    private string whichCharacter;

    public int[] redArray;
    public int[] greenArray;
    public int[] blueArray;
    public int colorCounter;

    /// <summary>
    /// The platforms, aliens and predefined pieces below are only tinted here; nothing in this
    /// class moves them.
    /// </summary>
    public GameObject mediumPlatform1;
    public GameObject mediumPlatform2;
    public GameObject smallPlatform1;
    public GameObject smallPlatform2;
    /// <summary>
    /// ChangeBackgroundColor indexes elements 0 to 6 directly, so the array needs at least seven
    /// entries. A shorter array throws IndexOutOfRangeException partway through tinting. Entries
    /// past index 6 are never tinted.
    /// </summary>
    public GameObject[] largePlatforms;

    public GameObject largealien1;
    public GameObject largealien2;
    public GameObject largealien3;
    public GameObject largealien4;
    public GameObject largealien5;

    public GameObject mediumalien1;
    public GameObject mediumalien2;
    public GameObject mediumalien3;

    public GameObject predefinedlarge1;
    public GameObject predefinedlarge2;
    public GameObject predefinedlarge3;

    public GameObject predefinedmedium;

    public GameObject mediumDoubleLayer;

    void Awake()
    {
        // Awake runs before any Start or Update, so this request is in place before scrolling
        // begins. Update moves objects a fixed distance each frame without Time.deltaTime, so
        // scroll speed per second follows the actual frame rate. At 60 frames a step of 0.05 units
        // comes to 3 units per second.
        Application.targetFrameRate = 60;
    }

	void Start ()
    {
        // Read before any Update has moved lavaFire2. Taking the value later would shift the whole
        // wrap range left by the scrolling already done.
        startPos = lavaFire2.transform.position.x;
        endPos = -lavaFire2.transform.position.x;


        // Must be set before ChangeBackgroundColor runs, because that method compares it against
        // the name strings.
        whichCharacter = PlayerPrefs.GetString("CharacterSelected");
        // Called last, so startPos and endPos are already in place even if tinting throws on a
        // missing renderer or a short array.
        ChangeBackgroundColor();
    }

    /// <summary>
    /// First moves every scrolling object, then checks each one against endPos. Because the check
    /// follows the move in the same frame, no object is left standing past endPos when the frame is
    /// drawn.
    /// </summary>
    private void Update()
    {
        // A transform's position is a Vector3 struct returned by value. Each line therefore builds
        // a whole new vector, with x reduced by the layer's constant and y and z kept.
        lavaFire1.transform.position = new Vector3(lavaFire1.transform.position.x - CONSTANTS.LAVA_FIRE_SPEED, lavaFire1.transform.position.y, lavaFire1.transform.position.z);
        lavaFire2.transform.position = new Vector3(lavaFire2.transform.position.x - CONSTANTS.LAVA_FIRE_SPEED, lavaFire2.transform.position.y, lavaFire2.transform.position.z);
        cloudsBack1.transform.position = new Vector3(cloudsBack1.transform.position.x - CONSTANTS.CLOUDS_BACK_SPEED, cloudsBack1.transform.position.y, cloudsBack1.transform.position.z);
        cloudsBack2.transform.position = new Vector3(cloudsBack2.transform.position.x - CONSTANTS.CLOUDS_BACK_SPEED, cloudsBack2.transform.position.y, cloudsBack2.transform.position.z);
        cloudsFront1.transform.position = new Vector3(cloudsFront1.transform.position.x - CONSTANTS.CLOUDS_FRONT_SPEED, cloudsFront1.transform.position.y, cloudsFront1.transform.position.z);
        cloudsFront2.transform.position = new Vector3(cloudsFront2.transform.position.x - CONSTANTS.CLOUDS_FRONT_SPEED, cloudsFront2.transform.position.y, cloudsFront2.transform.position.z);
        // The buildings use BUILDINGS_SPEED, separate from the clouds and tripods, so each layer's
        // speed can be tuned on its own in CONSTANTS.
        building1.transform.position = new Vector3(building1.transform.position.x - CONSTANTS.BUILDINGS_SPEED, building1.transform.position.y, building1.transform.position.z);
        building2.transform.position = new Vector3(building2.transform.position.x - CONSTANTS.BUILDINGS_SPEED, building2.transform.position.y, building2.transform.position.z);
        tripod1a.transform.position = new Vector3(tripod1a.transform.position.x - CONSTANTS.TRIPOD_SPEED, tripod1a.transform.position.y, tripod1a.transform.position.z);
        tripod1b.transform.position = new Vector3(tripod1b.transform.position.x - CONSTANTS.TRIPOD_SPEED, tripod1b.transform.position.y, tripod1b.transform.position.z);
        tripod1c.transform.position = new Vector3(tripod1c.transform.position.x - CONSTANTS.TRIPOD_SPEED, tripod1c.transform.position.y, tripod1c.transform.position.z);
        tripod2a.transform.position = new Vector3(tripod2a.transform.position.x - CONSTANTS.TRIPOD_SPEED, tripod2a.transform.position.y, tripod2a.transform.position.z);
        tripod2b.transform.position = new Vector3(tripod2b.transform.position.x - CONSTANTS.TRIPOD_SPEED, tripod2b.transform.position.y, tripod2b.transform.position.z);
        tripod2c.transform.position = new Vector3(tripod2c.transform.position.x - CONSTANTS.TRIPOD_SPEED, tripod2c.transform.position.y, tripod2c.transform.position.z);
        destroyer1.transform.position = new Vector3(destroyer1.transform.position.x - CONSTANTS.PLATFORM_SPEED, destroyer1.transform.position.y, destroyer1.transform.position.z);
        destroyer2.transform.position = new Vector3(destroyer2.transform.position.x - CONSTANTS.PLATFORM_SPEED, destroyer2.transform.position.y, destroyer2.transform.position.z);
        // The animated aliens have their own speed constant, like every other group.
        animatedAlien1.transform.position = new Vector3(animatedAlien1.transform.position.x - CONSTANTS.ANIMATED_ALIEN_SPEED, animatedAlien1.transform.position.y, animatedAlien1.transform.position.z);
        animatedAlien2.transform.position = new Vector3(animatedAlien2.transform.position.x - CONSTANTS.ANIMATED_ALIEN_SPEED, animatedAlien2.transform.position.y, animatedAlien2.transform.position.z);


        // Wrap rule used for every object below: once x drops under endPos, x becomes startPos
        // minus the overshoot. With startPos 20, endPos -20 and x at -20.3, the overshoot is 0.3,
        // so x becomes 19.7. Keeping the overshoot preserves the spacing between pieces that wrap
        // on different frames.
        if (lavaFire1.transform.position.x < endPos)
        {
            // This wrap also sets z to 0, discarding any depth the object had. The same happens
            // for every group except the buildings.
            lavaFire1.transform.position = new Vector3(startPos - (endPos - lavaFire1.transform.position.x), lavaFire1.transform.position.y,  0);
        }

        if (lavaFire2.transform.position.x < endPos)
        {
            lavaFire2.transform.position = new Vector3(startPos - (endPos - lavaFire2.transform.position.x), lavaFire2.transform.position.y,  0);
        }


        if (cloudsBack1.transform.position.x < endPos)
        {
            cloudsBack1.transform.position = new Vector3(startPos - (endPos - cloudsBack1.transform.position.x), cloudsBack1.transform.position.y, 0);
        }

        if (cloudsBack2.transform.position.x < endPos)
        {
            cloudsBack2.transform.position = new Vector3(startPos - (endPos - cloudsBack2.transform.position.x), cloudsBack2.transform.position.y, 0);
        }


        if (cloudsFront1.transform.position.x < endPos)
        {
            cloudsFront1.transform.position = new Vector3(startPos - (endPos - cloudsFront1.transform.position.x), cloudsFront1.transform.position.y, 0);
        }

        if (cloudsFront2.transform.position.x < endPos)
        {
            cloudsFront2.transform.position = new Vector3(startPos - (endPos - cloudsFront2.transform.position.x), cloudsFront2.transform.position.y, 0);
        }

        if (building1.transform.position.x < endPos)
        {
            // Unlike the other wraps, the buildings keep their current z when they jump back.
            building1.transform.position = new Vector3(startPos - (endPos - building1.transform.position.x), building1.transform.position.y, building1.transform.position.z);
        }

        if (building2.transform.position.x < endPos)
        {
            building2.transform.position = new Vector3(startPos - (endPos - building2.transform.position.x), building2.transform.position.y, building2.transform.position.z);
        }

        if (destroyer1.transform.position.x < endPos)
        {
            destroyer1.transform.position = new Vector3(startPos - (endPos - destroyer1.transform.position.x), destroyer1.transform.position.y, 0);
        }
        if (destroyer2.transform.position.x < endPos)
        {
            destroyer2.transform.position = new Vector3(startPos - (endPos - destroyer2.transform.position.x), destroyer2.transform.position.y, 0);
        }
        // The tripods are checked one by one, so each wraps on the frame it crosses endPos and
        // keeps its place relative to the others.
        if (tripod1a.transform.position.x < endPos)
        {
            tripod1a.transform.position = new Vector3(startPos - (endPos - tripod1a.transform.position.x), tripod1a.transform.position.y, 0);
        }
        if (tripod1b.transform.position.x < endPos)
        {
            tripod1b.transform.position = new Vector3(startPos - (endPos - tripod1b.transform.position.x), tripod1b.transform.position.y, 0);
        }
        if (tripod1c.transform.position.x < endPos)
        {
            tripod1c.transform.position = new Vector3(startPos - (endPos - tripod1c.transform.position.x), tripod1c.transform.position.y, 0);
        }
        if (tripod2a.transform.position.x < endPos)
        {
            tripod2a.transform.position = new Vector3(startPos - (endPos - tripod2a.transform.position.x), tripod2a.transform.position.y, 0);
        }
        if (tripod2b.transform.position.x < endPos)
        {
            tripod2b.transform.position = new Vector3(startPos - (endPos - tripod2b.transform.position.x), tripod2b.transform.position.y, 0);
        }
        if (tripod2c.transform.position.x < endPos)
        {
            tripod2c.transform.position = new Vector3(startPos - (endPos - tripod2c.transform.position.x), tripod2c.transform.position.y, 0);
        }
        if (animatedAlien1.transform.position.x < endPos)
        {
            animatedAlien1.transform.position = new Vector3(startPos - (endPos - animatedAlien1.transform.position.x), animatedAlien1.transform.position.y, 0);
        }
        if (animatedAlien2.transform.position.x < endPos)
        {
            animatedAlien2.transform.position = new Vector3(startPos - (endPos - animatedAlien2.transform.position.x), animatedAlien2.transform.position.y, 0);
        }

    }

    /// <summary>
    /// Picks one tint from the character name and writes it to the SpriteRenderer of every listed
    /// object. The four blocks are separate ifs, but their name groups do not overlap, so at most
    /// one block runs. A name that matches none leaves every color as it was. Every listed object
    /// needs a SpriteRenderer; otherwise GetComponent returns null and setting color throws, which
    /// stops the rest of the tinting.
    /// </summary>
    void ChangeBackgroundColor()
    {
        // A SpriteRenderer color multiplies the sprite's own pixels. A channel value of 1 leaves
        // that channel as drawn, and lower values darken it.
        if (whichCharacter.Equals(rumbo) || whichCharacter.Equals(ninja))
        {
            // 255, 158 and 158 out of 255 give 1.0, about 0.62 and about 0.62. Red is left as
            // drawn while green and blue drop, which tints the scene toward red.
            Color redColor = new Color(255/255f, 158 / 255f, 158 / 255f);

            predefinedlarge1.GetComponent<SpriteRenderer>().color = redColor;
            predefinedlarge2.GetComponent<SpriteRenderer>().color = redColor;
            predefinedlarge3.GetComponent<SpriteRenderer>().color = redColor;
            predefinedmedium.GetComponent<SpriteRenderer>().color = redColor;

            staticBackground1.GetComponent<SpriteRenderer>().color = redColor;
            cloudsBack1.GetComponent<SpriteRenderer>().color = redColor;
            cloudsBack2.GetComponent<SpriteRenderer>().color = redColor;
            cloudsFront1.GetComponent<SpriteRenderer>().color = redColor;
            cloudsFront2.GetComponent<SpriteRenderer>().color = redColor;
            building1.GetComponent<SpriteRenderer>().color = redColor;
            building2.GetComponent<SpriteRenderer>().color = redColor;
            tripod1a.GetComponent<SpriteRenderer>().color = redColor;
            tripod1b.GetComponent<SpriteRenderer>().color = redColor;
            tripod1c.GetComponent<SpriteRenderer>().color = redColor;
            tripod2a.GetComponent<SpriteRenderer>().color = redColor;
            tripod2b.GetComponent<SpriteRenderer>().color = redColor;
            tripod2c.GetComponent<SpriteRenderer>().color = redColor;
            animatedAlien1.GetComponent<SpriteRenderer>().color = redColor;
            animatedAlien2.GetComponent<SpriteRenderer>().color = redColor;

            // Fixed indices 0 to 6, matching the seven-entry requirement on largePlatforms.
            largePlatforms[0].GetComponent<SpriteRenderer>().color = redColor;
            largePlatforms[1].GetComponent<SpriteRenderer>().color = redColor;
            largePlatforms[2].GetComponent<SpriteRenderer>().color = redColor;
            largePlatforms[3].GetComponent<SpriteRenderer>().color = redColor;
            largePlatforms[4].GetComponent<SpriteRenderer>().color = redColor;
            largePlatforms[5].GetComponent<SpriteRenderer>().color = redColor;
            largePlatforms[6].GetComponent<SpriteRenderer>().color = redColor;

            mediumPlatform1.GetComponent<SpriteRenderer>().color = redColor;
            mediumPlatform2.GetComponent<SpriteRenderer>().color = redColor;
            smallPlatform1.GetComponent<SpriteRenderer>().color = redColor;
            smallPlatform2.GetComponent<SpriteRenderer>().color = redColor;

            largealien1.GetComponent<SpriteRenderer>().color = redColor;
            largealien2.GetComponent<SpriteRenderer>().color = redColor;
            largealien3.GetComponent<SpriteRenderer>().color = redColor;
            largealien4.GetComponent<SpriteRenderer>().color = redColor;
            largealien5.GetComponent<SpriteRenderer>().color = redColor;

            mediumalien1.GetComponent<SpriteRenderer>().color = redColor;
            mediumalien2.GetComponent<SpriteRenderer>().color = redColor;
            mediumalien3.GetComponent<SpriteRenderer>().color = redColor;

            mediumDoubleLayer.GetComponent<SpriteRenderer>().color = redColor;

            predefinedlarge1.GetComponent<SpriteRenderer>().color = redColor;
            predefinedlarge2.GetComponent<SpriteRenderer>().color = redColor;
            predefinedlarge3.GetComponent<SpriteRenderer>().color = redColor;
            predefinedmedium.GetComponent<SpriteRenderer>().color = redColor;

        }

        // Two of the character names share this tint.
        if (whichCharacter.Equals(pinky) || whichCharacter.Equals(pirate))
        {
            // The components are 197, 240 and 150 out of 255, which comes to about 0.77, 0.94 and
            // 0.59. Because green is the largest channel, the sprites tint toward green.
            Color greenColor = new Color(197 / 255f, 240 / 255f, 150 / 255f);


            staticBackground1.GetComponent<SpriteRenderer>().color = greenColor;
            cloudsBack1.GetComponent<SpriteRenderer>().color = greenColor;
            cloudsBack2.GetComponent<SpriteRenderer>().color = greenColor;
            cloudsFront1.GetComponent<SpriteRenderer>().color = greenColor;
            cloudsFront2.GetComponent<SpriteRenderer>().color = greenColor;
            building1.GetComponent<SpriteRenderer>().color = greenColor;
            building2.GetComponent<SpriteRenderer>().color = greenColor;
            tripod1a.GetComponent<SpriteRenderer>().color = greenColor;
            tripod1b.GetComponent<SpriteRenderer>().color = greenColor;
            tripod1c.GetComponent<SpriteRenderer>().color = greenColor;
            tripod2a.GetComponent<SpriteRenderer>().color = greenColor;
            tripod2b.GetComponent<SpriteRenderer>().color = greenColor;
            tripod2c.GetComponent<SpriteRenderer>().color = greenColor;
            animatedAlien1.GetComponent<SpriteRenderer>().color = greenColor;
            animatedAlien2.GetComponent<SpriteRenderer>().color = greenColor;

            largePlatforms[0].GetComponent<SpriteRenderer>().color = greenColor;
            largePlatforms[1].GetComponent<SpriteRenderer>().color = greenColor;
            largePlatforms[2].GetComponent<SpriteRenderer>().color = greenColor;
            largePlatforms[3].GetComponent<SpriteRenderer>().color = greenColor;
            largePlatforms[4].GetComponent<SpriteRenderer>().color = greenColor;
            largePlatforms[5].GetComponent<SpriteRenderer>().color = greenColor;
            largePlatforms[6].GetComponent<SpriteRenderer>().color = greenColor;

            mediumPlatform1.GetComponent<SpriteRenderer>().color = greenColor;
            mediumPlatform2.GetComponent<SpriteRenderer>().color = greenColor;
            smallPlatform1.GetComponent<SpriteRenderer>().color = greenColor;
            smallPlatform2.GetComponent<SpriteRenderer>().color = greenColor;

            largealien1.GetComponent<SpriteRenderer>().color = greenColor;
            largealien2.GetComponent<SpriteRenderer>().color = greenColor;
            largealien3.GetComponent<SpriteRenderer>().color = greenColor;
            largealien4.GetComponent<SpriteRenderer>().color = greenColor;
            largealien5.GetComponent<SpriteRenderer>().color = greenColor;

            mediumalien1.GetComponent<SpriteRenderer>().color = greenColor;
            mediumalien2.GetComponent<SpriteRenderer>().color = greenColor;
            mediumalien3.GetComponent<SpriteRenderer>().color = greenColor;

            mediumDoubleLayer.GetComponent<SpriteRenderer>().color = greenColor;

            predefinedlarge1.GetComponent<SpriteRenderer>().color = greenColor;
            predefinedlarge2.GetComponent<SpriteRenderer>().color = greenColor;
            predefinedlarge3.GetComponent<SpriteRenderer>().color = greenColor;
            predefinedmedium.GetComponent<SpriteRenderer>().color = greenColor;
        }

        // Two more names share this tint.
        if (whichCharacter.Equals(clivecop) || whichCharacter.Equals(captain))
        {
            // 254, 164 and 100 out of 255 come to about 1.0, 0.64 and 0.39. Red stays almost full,
            // green falls by about a third and blue by about three fifths, which gives an orange
            // cast.
            Color yellowColor = new Color(254 / 255f, 164 / 255f, 100 / 255f);

            staticBackground1.GetComponent<SpriteRenderer>().color = yellowColor;
            cloudsBack1.GetComponent<SpriteRenderer>().color = yellowColor;
            cloudsBack2.GetComponent<SpriteRenderer>().color = yellowColor;
            cloudsFront1.GetComponent<SpriteRenderer>().color = yellowColor;
            cloudsFront2.GetComponent<SpriteRenderer>().color = yellowColor;
            building1.GetComponent<SpriteRenderer>().color = yellowColor;
            building2.GetComponent<SpriteRenderer>().color = yellowColor;
            tripod1a.GetComponent<SpriteRenderer>().color = yellowColor;
            tripod1b.GetComponent<SpriteRenderer>().color = yellowColor;
            tripod1c.GetComponent<SpriteRenderer>().color = yellowColor;
            tripod2a.GetComponent<SpriteRenderer>().color = yellowColor;
            tripod2b.GetComponent<SpriteRenderer>().color = yellowColor;
            tripod2c.GetComponent<SpriteRenderer>().color = yellowColor;
            animatedAlien1.GetComponent<SpriteRenderer>().color = yellowColor;
            animatedAlien2.GetComponent<SpriteRenderer>().color = yellowColor;

            largePlatforms[0].GetComponent<SpriteRenderer>().color = yellowColor;
            largePlatforms[1].GetComponent<SpriteRenderer>().color = yellowColor;
            largePlatforms[2].GetComponent<SpriteRenderer>().color = yellowColor;
            largePlatforms[3].GetComponent<SpriteRenderer>().color = yellowColor;
            largePlatforms[4].GetComponent<SpriteRenderer>().color = yellowColor;
            largePlatforms[5].GetComponent<SpriteRenderer>().color = yellowColor;
            largePlatforms[6].GetComponent<SpriteRenderer>().color = yellowColor;

            mediumPlatform1.GetComponent<SpriteRenderer>().color = yellowColor;
            mediumPlatform2.GetComponent<SpriteRenderer>().color = yellowColor;
            smallPlatform1.GetComponent<SpriteRenderer>().color = yellowColor;
            smallPlatform2.GetComponent<SpriteRenderer>().color = yellowColor;

            largealien1.GetComponent<SpriteRenderer>().color = yellowColor;
            largealien2.GetComponent<SpriteRenderer>().color = yellowColor;
            largealien3.GetComponent<SpriteRenderer>().color = yellowColor;
            largealien4.GetComponent<SpriteRenderer>().color = yellowColor;
            largealien5.GetComponent<SpriteRenderer>().color = yellowColor;

            mediumalien1.GetComponent<SpriteRenderer>().color = yellowColor;
            mediumalien2.GetComponent<SpriteRenderer>().color = yellowColor;
            mediumalien3.GetComponent<SpriteRenderer>().color = yellowColor;

            mediumDoubleLayer.GetComponent<SpriteRenderer>().color = yellowColor;

            predefinedlarge1.GetComponent<SpriteRenderer>().color = yellowColor;
            predefinedlarge2.GetComponent<SpriteRenderer>().color = yellowColor;
            predefinedlarge3.GetComponent<SpriteRenderer>().color = yellowColor;
            predefinedmedium.GetComponent<SpriteRenderer>().color = yellowColor;

        }

        // A single name selects this last tint.
        if (whichCharacter.Equals(snowman))
        {
            // 230, 195 and 145 out of 255 give about 0.90, 0.76 and 0.57. This is the mildest of
            // the four tints on red, and it dims blue the most.
            Color brownColor = new Color(230/255f, 195/255f, 145/255f);

            staticBackground1.GetComponent<SpriteRenderer>().color = brownColor;
            cloudsBack1.GetComponent<SpriteRenderer>().color = brownColor;
            cloudsBack2.GetComponent<SpriteRenderer>().color = brownColor;
            cloudsFront1.GetComponent<SpriteRenderer>().color = brownColor;
            cloudsFront2.GetComponent<SpriteRenderer>().color = brownColor;
            building1.GetComponent<SpriteRenderer>().color = brownColor;
            building2.GetComponent<SpriteRenderer>().color = brownColor;
            tripod1a.GetComponent<SpriteRenderer>().color = brownColor;
            tripod1b.GetComponent<SpriteRenderer>().color = brownColor;
            tripod1c.GetComponent<SpriteRenderer>().color = brownColor;
            tripod2a.GetComponent<SpriteRenderer>().color = brownColor;
            tripod2b.GetComponent<SpriteRenderer>().color = brownColor;
            tripod2c.GetComponent<SpriteRenderer>().color = brownColor;
            animatedAlien1.GetComponent<SpriteRenderer>().color = brownColor;
            animatedAlien2.GetComponent<SpriteRenderer>().color = brownColor;

            largePlatforms[0].GetComponent<SpriteRenderer>().color = brownColor;
            largePlatforms[1].GetComponent<SpriteRenderer>().color = brownColor;
            largePlatforms[2].GetComponent<SpriteRenderer>().color = brownColor;
            largePlatforms[3].GetComponent<SpriteRenderer>().color = brownColor;
            largePlatforms[4].GetComponent<SpriteRenderer>().color = brownColor;
            largePlatforms[5].GetComponent<SpriteRenderer>().color = brownColor;
            largePlatforms[6].GetComponent<SpriteRenderer>().color = brownColor;

            mediumPlatform1.GetComponent<SpriteRenderer>().color = brownColor;
            mediumPlatform2.GetComponent<SpriteRenderer>().color = brownColor;
            smallPlatform1.GetComponent<SpriteRenderer>().color = brownColor;
            smallPlatform2.GetComponent<SpriteRenderer>().color = brownColor;

            largealien1.GetComponent<SpriteRenderer>().color = brownColor;
            largealien2.GetComponent<SpriteRenderer>().color = brownColor;
            largealien3.GetComponent<SpriteRenderer>().color = brownColor;
            largealien4.GetComponent<SpriteRenderer>().color = brownColor;
            largealien5.GetComponent<SpriteRenderer>().color = brownColor;

            mediumalien1.GetComponent<SpriteRenderer>().color = brownColor;
            mediumalien2.GetComponent<SpriteRenderer>().color = brownColor;
            mediumalien3.GetComponent<SpriteRenderer>().color = brownColor;

            mediumDoubleLayer.GetComponent<SpriteRenderer>().color = brownColor;

            predefinedlarge1.GetComponent<SpriteRenderer>().color = brownColor;
            predefinedlarge2.GetComponent<SpriteRenderer>().color = brownColor;
            predefinedlarge3.GetComponent<SpriteRenderer>().color = brownColor;
            predefinedmedium.GetComponent<SpriteRenderer>().color = brownColor;

        }
    }

}
