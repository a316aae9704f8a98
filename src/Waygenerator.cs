/*
 * Recycles road segments ahead of the player. When a player collider enters this trigger,
 * EndlessEnvironment picks the next segment index, activates that segment and places it Distance
 * units along z from this object's parent. The segment list, the index, the repeat count and the
 * mode are static, so every instance shares one sequence. Distance comes from lookup tables keyed
 * on segment names and the Endless PlayerPrefs key. In random mode it also depends on the
 * previously placed segment.
 */
using UnityEngine;


public class Waygenerator : MonoBehaviour {

    
	/// <summary>
	/// Inspector list of segment objects; only the first instance's list is copied into WaysStatic.
	/// </summary>
	public GameObject[] Ways;
	public static GameObject[] WaysStatic;


    /// <summary>
    /// Static, so only the first Start while the app runs copies the inspector values; later
    /// instances reuse the shared state.
    /// </summary>
    public static bool OnlyOnce=true;

	/// <summary>
	/// How many placements happen before the sequence moves on to a new index, rather than stepping
	/// back and forth.
	/// </summary>
	public int HowManyTimeRepeat = 2;

    /// <summary>
    /// counter is the current segment index and RepeatCounter counts placements since the last
    /// move-on step. They are shared by all instances.
    /// </summary>
    public static int counter,RepeatCounter,HowManyTimeRepeatStatic;

    private Vector3 Temp;

    public bool RandomEnvironment;

    public static bool RandomEnvironmentStatic;

    /// <summary>
    /// Per instance, and set only in random mode; CalculateRandomDistance reads it.
    /// </summary>
    private string PreviousGeneratedEnvironmentName;


    /// <summary>
    /// Static and only changed on a name match, so an unmatched segment reuses the last Distance.
    /// </summary>
    private static float Distance = 300;

    void Start ()
    {
        if (OnlyOnce)
        {
            WaysStatic = Ways;
            counter = 0;
            RepeatCounter = 0;
            HowManyTimeRepeatStatic = HowManyTimeRepeat;
            RandomEnvironmentStatic = RandomEnvironment;
            OnlyOnce = false;
        }

	}

    void OnTriggerEnter(Collider Hit)
    {
        // Fires for colliders whose tag contains "Player" or whose object is named "Untagged".
        if (Hit.tag.Contains("Player")|| Hit.gameObject.name == "Untagged")
        {
           EndlessEnvironment();
        }
    }

    /// <summary>
    /// While under the repeat limit, counter steps up on even RepeatCounter and down on odd, then
    /// moves on by one. With HowManyTimeRepeat 3 from counter 0, segments go 1,0,1,2,1,2,3.
    /// </summary>
    void EndlessEnvironment()
    {
        if (RepeatCounter < HowManyTimeRepeatStatic)
        {
            if (RepeatCounter % 2 == 0)
            {          
                if (RandomEnvironmentStatic)
                {
                    // Records the name before counter changes, so it refers to the segment placed
                    // last.
                    PreviousGeneratedEnvironmentName = WaysStatic[counter].gameObject.name;

                }

                counter++;
                GenerateEnvironment();
               
            }
            else
            {
               
                if (RandomEnvironmentStatic)
                {
                    PreviousGeneratedEnvironmentName = WaysStatic[counter].gameObject.name;
                }

                counter--;
                GenerateEnvironment();
                
            }

        }
        else
        {

            // Repeat limit reached: reset the count and advance, or jump to a random odd index in
            // random mode.
            if (RandomEnvironmentStatic)
            {
                PreviousGeneratedEnvironmentName = WaysStatic[counter].gameObject.name;

            }

            RepeatCounter = 0;
            counter++;

            if (RandomEnvironmentStatic)
            {
                RandomEnvironmentFunc();
            }

            GenerateEnvironment();

        }
    }
    void GenerateEnvironment()
    {
        // Wraps past the end back to 0, and below 0 to the last segment.
        if (counter >= WaysStatic.Length)
        {
            counter = 0;
        }
        else if (counter < 0)
        {
            counter = WaysStatic.Length - 1;
        }


        // The chosen segment is activated before it is positioned.
        WaysStatic[counter].gameObject.SetActive(true);

        if (RandomEnvironmentStatic)
        {

            CalculateRandomDistance();
        }
        else
        {

            CalculateDistance();
        }

        // Any Temp set by the distance functions is replaced here.
        Temp = transform.parent.position;
        // With the parent at z = 1000 and Distance 400, the segment lands at z = 1400 with the
        // parent's x and y.
        WaysStatic[counter].gameObject.transform.position = Temp + new Vector3(0, 0, Distance);


        // Each placement counts toward HowManyTimeRepeatStatic.
        RepeatCounter++;
    }

    /// <summary>
    /// Draws a random odd index; Random.Range with ints excludes the upper bound, so a length of 6
    /// gives 1, 3 or 5.
    /// </summary>
    void RandomEnvironmentFunc()
    {
        counter = Random.Range(0, WaysStatic.Length);

        // WaysStatic needs at least two entries, or no odd index exists and the loop never ends.
        while (counter % 2 == 0)
        {
            counter = Random.Range(0, WaysStatic.Length);
        }
    }

    /// <summary>
    /// Chooses Distance by segment name. When Endless is 0 it uses the City, Trees, Bridge, Green
    /// and Desert table; otherwise Green, Desert and Snow all use 480.
    /// </summary>
    void CalculateDistance()
    {
        if (PlayerPrefs.GetInt("Endless") == 0)
        {
            if (WaysStatic[counter].gameObject.name == "City-1"|| WaysStatic[counter].gameObject.name == "City-2")
            {
                Distance = 300;
            }
            else if (WaysStatic[counter].gameObject.name == "Trees" || WaysStatic[counter].gameObject.name == "Trees-2")
            {               
                Distance = 200;
            }
            else if (WaysStatic[counter].gameObject.name == "Bridge")
            {

                Distance = 400;
            }
            else if (WaysStatic[counter].gameObject.name == "Bridge-2")
            {
                Distance = 300;
            }
            else if (WaysStatic[counter].gameObject.name == "Green" ||WaysStatic[counter].gameObject.name == "Green-2" || WaysStatic[counter].gameObject.name == "GreenBridge"|| WaysStatic[counter].gameObject.name == "GreenBridge-2")
            {
               
                Distance = 440;
            }
            else if (WaysStatic[counter].gameObject.name == "Desert" || WaysStatic[counter].gameObject.name == "Desert-2" || WaysStatic[counter].gameObject.name == "DesertBridge" || WaysStatic[counter].gameObject.name == "DesertBridge-2" )
            {
               
                Distance = 438.4f;
            }           
        }
        else
        {
            if (WaysStatic[counter].gameObject.name == "Green" || WaysStatic[counter].gameObject.name == "Green-2" || WaysStatic[counter].gameObject.name == "GreenBridge" || WaysStatic[counter].gameObject.name == "GreenBridge-2")
            {
                Temp = transform.parent.position;
                Distance = 480;
            }
            else if (WaysStatic[counter].gameObject.name == "Desert" || WaysStatic[counter].gameObject.name == "Desert-2" || WaysStatic[counter].gameObject.name == "DesertBridge" || WaysStatic[counter].gameObject.name == "DesertBridge-2")
            {
                Distance = 480;
                Temp = transform.parent.position;
                print(transform.parent.gameObject.name);
            }
            else if (WaysStatic[counter].gameObject.name == "Snow" || WaysStatic[counter].gameObject.name == "Snow-2" || WaysStatic[counter].gameObject.name == "SnowBridge" || WaysStatic[counter].gameObject.name == "SnowBridge-2")
            {
                Distance = 480;
                Temp = transform.parent.position;
                print(transform.parent.gameObject.name);
            }
        }
           
    }

    /// <summary>
    /// Like CalculateDistance, but for City, Trees and Bridge the gap also depends on
    /// PreviousGeneratedEnvironmentName.
    /// </summary>
    void CalculateRandomDistance()
    {

        if (PlayerPrefs.GetInt("Endless") == 0)
        {
            if (WaysStatic[counter].gameObject.name == "City-1"|| WaysStatic[counter].gameObject.name == "City-2")
            {
                // A City segment after Trees is placed 700 ahead, and after either City segment
                // 300. Any other earlier segment keeps the last Distance.
                if (PreviousGeneratedEnvironmentName == "Trees" || PreviousGeneratedEnvironmentName == "Trees-2")
                {

                    Distance = 700;

                }
                else if (PreviousGeneratedEnvironmentName == "City-1")
                {
                    Distance = 300;

                }
                else if(PreviousGeneratedEnvironmentName == "City-2")
                {
                    Distance = 300;
                }

            }
            else if (WaysStatic[counter].gameObject.name == "Trees"|| WaysStatic[counter].gameObject.name == "Trees-2")
            {
                // Trees after City or Bridge uses 200; after anything else it uses 600.
                if (PreviousGeneratedEnvironmentName == "City-1" || PreviousGeneratedEnvironmentName == "City-2" || PreviousGeneratedEnvironmentName == "Bridge" || PreviousGeneratedEnvironmentName == "Bridge-2")
                {

                    Distance = 200;

                }
                else
                {
                    Distance = 600;
                }

            }
            else if (WaysStatic[counter].gameObject.name == "Bridge")
            {
                // Bridge sets 300 only after a City segment; otherwise Distance is left as it was.
                if (PreviousGeneratedEnvironmentName == "City-1" || PreviousGeneratedEnvironmentName == "City-2")
                {
                    Distance = 300;

                }

            }
            else if (WaysStatic[counter].gameObject.name == "Bridge-2")
            {

                Distance = 300;
            }
            else if (WaysStatic[counter].gameObject.name == "Green" || WaysStatic[counter].gameObject.name == "Green-2" || WaysStatic[counter].gameObject.name == "GreenBridge" || WaysStatic[counter].gameObject.name == "GreenBridge-2")
            {
                Temp = transform.parent.position;
                Distance = 440;
            }
            else if (WaysStatic[counter].gameObject.name == "Desert" || WaysStatic[counter].gameObject.name == "Desert-2" || WaysStatic[counter].gameObject.name == "DesertBridge" || WaysStatic[counter].gameObject.name == "DesertBridge-2")
            {
                Distance = 480;
                Temp = transform.parent.position;
                print(transform.parent.gameObject.name);
            }
            else if (WaysStatic[counter].gameObject.name == "Snow" ||WaysStatic[counter].gameObject.name == "Snow-2" || WaysStatic[counter].gameObject.name == "SnowBridge" || WaysStatic[counter].gameObject.name == "SnowBridge-2")
            {
                Distance = 480;
                Temp = transform.parent.position;
                print(transform.parent.gameObject.name);
            }

        }
        else
        {
            // With Endless nonzero, Green uses 440 and Desert and Snow use 480; any other name
            // keeps the last Distance.
            if (WaysStatic[counter].gameObject.name == "Green" ||WaysStatic[counter].gameObject.name == "Green-2" || WaysStatic[counter].gameObject.name == "GreenBridge" || WaysStatic[counter].gameObject.name == "GreenBridge-2")
            {
                Temp = transform.parent.position;
                Distance = 440;
            }
            else if (WaysStatic[counter].gameObject.name == "Desert" || WaysStatic[counter].gameObject.name == "Desert-2" || WaysStatic[counter].gameObject.name == "DesertBridge" || WaysStatic[counter].gameObject.name == "DesertBridge-2")
            {
                Distance = 480;
                Temp = transform.parent.position;
                print(transform.parent.gameObject.name);
            }
            else if (WaysStatic[counter].gameObject.name == "Snow" || WaysStatic[counter].gameObject.name == "Snow-2" || WaysStatic[counter].gameObject.name == "SnowBridge" || WaysStatic[counter].gameObject.name == "SnowBridge-2")
            {
                Distance = 480;
                Temp = transform.parent.position;
                print(transform.parent.gameObject.name);
            }
        }

    }
}
