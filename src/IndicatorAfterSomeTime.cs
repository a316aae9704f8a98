/*
 * Spreads the Cars along the road at load, then every Time seconds turns on one car's indicator.
 * Awake gives each car a distinct z from TransformPositions and one of four lane x values. Start
 * publishes the cars in CarsStatic and starts the repeat. Each repeat draws random cars until one
 * is more than 50 units ahead of the player, then calls its Checking and sets RandomIndicator.
 */
using System.Collections.Generic;
using UnityEngine;

public class IndicatorAfterSomeTime : MonoBehaviour {

    public GameObject[] Cars;
    public static GameObject[] CarsStatic;
    int RandomNumber;
    public float Time;
    int counter;
    public float[] TransformPositions;
    
    Vector3 TempPos;
    List<int> ForNoRepeatation = new List<int>();
    bool LoopAgain = true;
    /// <summary>
    /// Retries until it draws an index not yet in ForNoRepeatation, then records it.
    /// TransformPositions therefore needs at least as many entries as Cars, or once every index is
    /// used the loop never ends.
    /// </summary>
    int RandomPosition()
    {
        bool Repeat = false;
        int i;
        do
        {
            i = Random.Range(0, TransformPositions.Length);
            print("i:" + i);
            if (ForNoRepeatation != null)
            {
                for (int j = 0; j < ForNoRepeatation.Count; j++)
                {
                    if (i == ForNoRepeatation[j])
                    {
                        Repeat = true;
                        break;
                    }
                    else
                        Repeat = false;
                }

            }
            if (Repeat == false)
            {
                ForNoRepeatation.Add(i);
                break;
            }

        } while (Repeat == true);
        return i;
    }

    void Awake()
    {
        for (int i = 0; i < Cars.Length; i++)
        {
            TempPos = Cars[i].transform.position;
            TempPos.z = TransformPositions[RandomPosition()];
            // The integer range 1 to 5 yields 1–4, one lane each: ±6.08 and ±1.99 on x.
            int j = Random.Range(1, 5);
            if (j == 1)
            {
                TempPos.x = 6.08f;
            }
            else if (j == 2)
            {
                TempPos.x = -6.08f;
            }
            else if (j == 3)
            {
                TempPos.x = 1.99f;
            }
            else if (j == 4)
            {
                TempPos.x = -1.99f;
            }
            Cars[i].transform.position = TempPos;
        }
    }

    // Use this for initialization
    void Start () {
        Waygenerator.OnlyOnce = true;
        CarsStatic = Cars;
        counter = 0;
        InvokeRepeating("IndicatorAfterSomeTimeFunc", Time , Time);
    }

    public void IndicatorAfterSomeTimeFunc()
    {
        LoopAgain = true;
        // Gives up after Cars.Length + 1 draws: with 3 cars, counter goes 1, 2, 3, and the fourth
        // pass resets it and ends after its draw. Draws can repeat a car, so a call may set no
        // indicator.
        while(LoopAgain)
        {
            if(counter < Cars.Length)
            {
                counter++;
            }
            else
            {
                counter = 0;
                LoopAgain = false;
            }
            RandomNumber = Random.Range(0, Cars.Length);
            if(RCCCarControllerV2.Player.transform.position.z +50 < Cars[RandomNumber].transform.position.z)
            {
                Cars[RandomNumber].GetComponent<CanTurnLeftOrRight>().Checking();
                Cars[RandomNumber].GetComponent<CanTurnLeftOrRight>().RandomIndicator = true;
                counter = 0;
                LoopAgain = false;
            }
        }
    }

}
