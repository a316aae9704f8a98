/*
 * Forwards pointer presses on a UI element to Horn and plays the horn sound; on release it asks
 * Horn to stop 1.3 seconds later.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Horn button; the flag blocks new presses until the delayed release runs.
/// </summary>
public class HornButton : MonoBehaviour , IPointerDownHandler, IPointerUpHandler
{
    public bool pressing = true;
    public void OnPointerDown(PointerEventData eventData)
    {
        
        if (pressing)
        {
            SoundEffectsHelper.Instance.HornSoundEffect();
            print("INS");
            CancelInvoke("HornRelease");
            Horn.Instance.HornButtonPressed();
            pressing = false;
        }
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        print("OUT");
        // Each release schedules another HornRelease call 1.3 seconds out.
        Invoke("HornRelease",1.3f);
    }

    void HornRelease()
    {
        Horn.Instance.HornButtonReleased();
        pressing = true;
    }
}
