/*
 * Reveals a text word by word. Start picks fullText for "LevelSelected" values 1 to 8 and keeps
 * the inspector value for any other level. Each frame, Update writes the prefix returned by
 * GetWords to this object's GUIText.
 */
using UnityEngine;

public class TypeWriterEffectScript:MonoBehaviour
{
    public string textShownOnScreen;
    public string fullText = "The text you want shown on screen with typewriter effect.";
    public float wordsPerSecond = 2;

    float timeElapsed;

    void Start()
    {
        if(PlayerPrefs.GetInt("LevelSelected") == 1)
        {
            fullText = "Our mission in this level is to load 3 \n motorbikes in the big truck from the\n manufacturing company.";

        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 2)
        {
            fullText = "Our mission in this level is to drive the big \n truck towards the Show Room by \n following a map.";
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 3)
        {
            fullText = "Our mission in this level is to unload\n the motorbikes from the truck towards \n the Show Room.";

        }

        else if (PlayerPrefs.GetInt("LevelSelected") == 4)
        {
            fullText = "Our mission in this level is to load 4 \n motorbikes in the big truck from the\n manufacturing company.";

        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 5)
        {
            fullText = "Our mission in this level is to drive the big \n truck towards the Show Room by \n following a map.";
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 6)
        {
            fullText = "Our mission in this level is to unload\n the motorbikes from the truck towards \n the Show Room.";

        }



        else if (PlayerPrefs.GetInt("LevelSelected") == 7)
        {
            fullText = "Our mission in this level is to load 5 \n motorbikes in the big truck from the\n manufacturing company.";

        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 8)
        {
            fullText = "Our mission in this level is to drive the big \n truck towards the Show Room by \n following a map.";
        }
    }
   

    void Update()
    {
        timeElapsed += Time.deltaTime;
        // The number of words shown grows with time: after 2.6 s at 2 words per second the count
        // is (int)5.2 = 5.
        GetComponent<GUIText>().text = GetWords(fullText, (int)(timeElapsed * wordsPerSecond));




    }

    /// <summary>
    /// Counts spaces, not words. It returns the text up to, but not including, the wordCount-th
    /// space, or the whole text if there are fewer spaces. Tracing "a b c" with 2: the space at 1
    /// leaves 1, the space at 3 leaves 0, giving "a b". A count of 0 returns an empty string at
    /// index 0. Newlines do not count, so " \n " holds two spaces.
    /// </summary>
    string GetWords(string text, int wordCount)
    {
        int tempCount = wordCount;
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] == ' ')
            {
                tempCount--;
            }
            if (tempCount <= 0)
            {
                return text.Substring(0, i);
            }
        }

        return text;
    }
}
