using UnityEngine;

/// <summary>
/// Menu buttons; the Next button raises NextButtonIsPressed, which NextButtonIsPressed reads and
/// clears.
/// </summary>
public class MenuButtons : MonoBehaviour {

	public static bool NextButtonIsPressed;

	public void NextButton()
	{
		NextButtonIsPressed = true;
	}
}
