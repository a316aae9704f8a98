/*
 * Switches the on-screen view among five camera objects for each of ten cars, and turns two
 * CameraFilterPack image filters on or off across all fifty cameras at once. Awake publishes the
 * component through the static Instance field and resets the static RunAnim flag. The four effect
 * methods walk every camera field and set the enabled flag of either the
 * CameraFilterPack_Blur_Focus or the CameraFilterPack_Color_GrayScale component. ChangeCamera uses
 * the private Counter, kept between calls, to pick one of five views. It shows that view for the
 * car chosen through SelectCar.SelectChingchiValue and a matching non-zero PlayerPrefs entry, then
 * advances Counter.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
/// <summary>
/// Meant to exist once in a scene. Every public method is parameterless and void, so it can be
/// called directly or through Instance. All fifty camera fields must be assigned, for example in
/// the Inspector, before any effect method runs, because each of those methods dereferences every
/// field in turn and stops at the first unassigned one.
/// </summary>
public class CameraViewHandlingButton : MonoBehaviour
{
    //_________________________Car-1 Camera GameObjects__________________________________//
    public GameObject RCC_Camera;
    /// <summary>
    /// Car 1's five views. ChangeCamera maps its Counter values onto these fields in a fixed order:
    /// 0 shows SteeringBodyCamera, 1 shows Engine_Camera, 2 shows FullBodyCamera, 3 shows
    /// SteeringCamera and 4 shows RCC_Camera. The other four are switched off in the same step.
    /// </summary>
    public GameObject SteeringBodyCamera;
    public GameObject Engine_Camera;
    public GameObject FullBodyCamera;
    public GameObject SteeringCamera;

    //_________________________Car-2 Camera GameObjects__________________________________//
    public GameObject RCC_Camera2;
    /// <summary>
    /// Car 2's views. ChangeCamera uses them only when SelectCar.SelectChingchiValue is 2 and the
    /// PlayerPrefs key "Car2" holds a non-zero value; otherwise every object in this group is left
    /// exactly as it was.
    /// </summary>
    public GameObject SteeringBodyCamera2;
    public GameObject Engine_Camera2;
    public GameObject FullBodyCamera2;
    public GameObject SteeringCamera2;

    //_________________________Car-3 Camera GameObjects__________________________________//
    public GameObject RCC_Camera3;
    /// <summary>
    /// Car 3's views. Unlike ChangeCamera, the four effect methods act on this group whatever car
    /// is selected, so each of these objects needs both a CameraFilterPack_Blur_Focus and a
    /// CameraFilterPack_Color_GrayScale component. If GetComponent finds none, reading enabled on
    /// the null result throws, and the remaining cameras in that method are left untouched.
    /// </summary>
    public GameObject SteeringBodyCamera3;
    public GameObject Engine_Camera3;
    public GameObject FullBodyCamera3;
    public GameObject SteeringCamera3;

    //_________________________Car-4 Camera GameObjects__________________________________//
    public GameObject RCC_Camera4;
    /// <summary>
    /// Car 4's views, selected with SelectChingchiValue 4 and a non-zero "Car4" entry. The five
    /// names repeat per car with a numeric suffix, so a new car needs a new group here plus
    /// matching lines in all four effect methods and in all five Counter branches of ChangeCamera.
    /// </summary>
    public GameObject SteeringBodyCamera4;
    public GameObject Engine_Camera4;
    public GameObject FullBodyCamera4;
    public GameObject SteeringCamera4;

    //_________________________Car-5 Camera GameObjects__________________________________//
    public GameObject RCC_Camera5;
    /// <summary>
    /// Car 5's views. ChangeCamera always writes all five active states for the chosen car, so the
    /// group ends each call with exactly one active object, no matter which one was active before
    /// or how the scene started.
    /// </summary>
    public GameObject SteeringBodyCamera5;
    public GameObject Engine_Camera5;
    public GameObject FullBodyCamera5;
    public GameObject SteeringCamera5;

    //_________________________Car-6 Camera GameObjects__________________________________//
    public GameObject RCC_Camera6;
    /// <summary>
    /// Car 6's views, matched with value 6 and key "Car6". These are GameObject references, not
    /// Camera components; the filters are fetched from them with GetComponent on every effect call
    /// rather than kept in fields.
    /// </summary>
    public GameObject SteeringBodyCamera6;
    public GameObject Engine_Camera6;
    public GameObject FullBodyCamera6;
    public GameObject SteeringCamera6;

    //_________________________Car-7 Camera GameObjects__________________________________//
    public GameObject RCC_Camera7;
    /// <summary>
    /// Car 7's views. A filter enabled on an inactive object here keeps its enabled flag, so when
    /// ChangeCamera later activates that object the filter already applies.
    /// </summary>
    public GameObject SteeringBodyCamera7;
    public GameObject Engine_Camera7;
    public GameObject FullBodyCamera7;
    public GameObject SteeringCamera7;

    //_________________________Car-8 Camera GameObjects__________________________________//
    public GameObject RCC_Camera8;
    /// <summary>
    /// Car 8's views, matched with value 8 and key "Car8". The PlayerPrefs check is only a non-zero
    /// test, so any stored value other than 0, positive or negative, lets this group respond.
    /// </summary>
    public GameObject SteeringBodyCamera8;
    public GameObject Engine_Camera8;
    public GameObject FullBodyCamera8;
    public GameObject SteeringCamera8;

    //_________________________Car-9 Camera GameObjects__________________________________//
    public GameObject RCC_Camera9;
    /// <summary>
    /// Car 9's views. Switching SelectChingchiValue away from 9 leaves whichever of these five was
    /// last activated still active, since ChangeCamera only touches the group of the currently
    /// selected car.
    /// </summary>
    public GameObject SteeringBodyCamera9;
    public GameObject Engine_Camera9;
    public GameObject FullBodyCamera9;
    public GameObject SteeringCamera9;

    //_________________________Car-10 Camera GameObjects__________________________________//
    public GameObject RCC_Camera10;
    /// <summary>
    /// Car 10's views, matched with SelectChingchiValue 10 and key "Car10". This car is the last
    /// test in every else-if chain, so it is reached only after the nine earlier car checks fail,
    /// which for value 10 they always do.
    /// </summary>
    public GameObject SteeringBodyCamera10;
    public GameObject Engine_Camera10;
    public GameObject FullBodyCamera10;
    public GameObject SteeringCamera10;

    /// <summary>
    /// Index of the view that the next ChangeCamera call shows, 0 through 4. It starts at 0 as the
    /// int default and is advanced at the end of every call. Once it reaches 5, the next call wraps
    /// it back to 0 before using it. It is one value shared by all ten cars, not one per car: if
    /// car 1 shows view 2 and the selection then changes to car 2, the next call shows car 2's view
    /// 3.
    /// </summary>
    int Counter;
    public bool OnlyOnce;
    public GameObject DisableCameraButton_InPassengerView;
    int CameraNumber;

    /// <summary>
    /// Static handle to the component, set in Awake. With more than one CameraViewHandlingButton in
    /// a scene, whichever Awake runs last is the one reached through this field.
    /// </summary>
    public static CameraViewHandlingButton Instance;

    /// <summary>
    /// Shared flag written by ChangeCamera: false after showing views 0, 1 and 2, true after views
    /// 3 and 4. It starts true both from this initializer and from Awake; this class only writes it
    /// and never reads it.
    /// </summary>
    public static bool RunAnim = true;

    /// <summary>
    /// Unity calls this once when the object is loaded. It resets the shared flag and publishes
    /// this component before other code reaches it through Instance.
    /// </summary>
    private void Awake()
    {
        // A static field keeps its value across scene loads. Without this reset, a reload would
        // inherit whatever the last ChangeCamera call left, for example false after showing the
        // engine view.
        RunAnim = true;
        // Assigned on every Awake, so the newest instance replaces any earlier one.
        Instance = this;
    }

    /// <summary>
    /// Turns on CameraFilterPack_Blur_Focus on all fifty camera objects, active or not, so the blur
    /// stays visible whichever view ChangeCamera selects afterwards. It only sets enabled to true,
    /// so calling it twice changes nothing. The grayscale component is untouched, so both filters
    /// can be on together.
    /// </summary>
    public void Blur_Effect()
    {
        //_________________________Car-1 Camera Script____________________________________//
        RCC_Camera.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        // Car 1's remaining four views follow the same pattern; all five share one filter state,
        // so switching views never drops the effect.
        SteeringBodyCamera.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        Engine_Camera.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        FullBodyCamera.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringCamera.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;

        //_________________________Car-2 Camera Script____________________________________//
        RCC_Camera2.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        // Car 2's group. Blocks run in car order, 1 to 10, so an exception on one field leaves
        // every later car without blur while the earlier ones already have it.
        SteeringBodyCamera2.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        Engine_Camera2.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        FullBodyCamera2.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringCamera2.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;

        //_________________________Car-3 Camera Script____________________________________//
        RCC_Camera3.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        // Car 3. There is no check on SelectChingchiValue or PlayerPrefs here, so cars that were
        // never selected are blurred too.
        SteeringBodyCamera3.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        Engine_Camera3.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        FullBodyCamera3.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringCamera3.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        //_________________________Car-4 Camera Script____________________________________//
        RCC_Camera4.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        // Cars 4 onward repeat the same five assignments. Each GetComponent call searches the
        // object again, since no reference to the filter is stored.
        SteeringBodyCamera4.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        Engine_Camera4.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        FullBodyCamera4.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringCamera4.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        //_________________________Car-5 Camera Script____________________________________//
        RCC_Camera5.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        // Car 5. Setting enabled to true on an already enabled component leaves it as it was, so
        // calling Blur_Effect while the blur is on changes nothing in this group.
        SteeringBodyCamera5.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        Engine_Camera5.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        FullBodyCamera5.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringCamera5.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        //_________________________Car-6 Camera Script____________________________________//
        RCC_Camera6.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringBodyCamera6.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        Engine_Camera6.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        FullBodyCamera6.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringCamera6.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        //_________________________Car-7 Camera Script____________________________________//
        RCC_Camera7.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        // Car 7. These objects may be inactive right now, and the enabled flag is still stored on
        // their components.
        SteeringBodyCamera7.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        Engine_Camera7.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        FullBodyCamera7.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringCamera7.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        //_________________________Car-8 Camera Script____________________________________//
        RCC_Camera8.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringBodyCamera8.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        Engine_Camera8.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        FullBodyCamera8.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringCamera8.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        //_________________________Car-9 Camera Script____________________________________//
        RCC_Camera9.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        // Car 9 follows the identical five-line pattern; no object in this group is activated or
        // deactivated by this method.
        SteeringBodyCamera9.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        Engine_Camera9.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        FullBodyCamera9.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringCamera9.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        //_________________________Car-10 Camera Script____________________________________//
        RCC_Camera10.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        // Car 10, the last block; once it finishes, every one of the fifty blur components is
        // enabled.
        SteeringBodyCamera10.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        Engine_Camera10.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        FullBodyCamera10.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
        SteeringCamera10.GetComponent<CameraFilterPack_Blur_Focus>().enabled = true;
    }

    /// <summary>
    /// Enables CameraFilterPack_Color_GrayScale on every camera object of all ten cars, in the same
    /// order and with the same requirement that each field and component exist as in Blur_Effect.
    /// The blur component is neither read nor changed, so both filters can be enabled at the same
    /// time.
    /// </summary>
    public void BlackAndWhite_Effect()
    {
        //_________________________Car-1 Camera Script____________________________________//
        RCC_Camera.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        // Applied to all five views of car 1, including the ones ChangeCamera currently keeps
        // inactive, so the grayscale look survives later view changes.
        SteeringBodyCamera.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        Engine_Camera.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        FullBodyCamera.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringCamera.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;

        //_________________________Car-2 Camera Script____________________________________//
        RCC_Camera2.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        // Car 2's group. Cars are processed one after another, so an unassigned field or missing
        // component stops the method part way and leaves later cars without grayscale.
        SteeringBodyCamera2.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        Engine_Camera2.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        FullBodyCamera2.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringCamera2.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;

        //_________________________Car-3 Camera Script____________________________________//
        RCC_Camera3.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringBodyCamera3.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        Engine_Camera3.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        FullBodyCamera3.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringCamera3.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        //_________________________Car-4 Camera Script____________________________________//
        RCC_Camera4.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        // Car 4. Like every block here, it enables the filter regardless of which car is selected.
        SteeringBodyCamera4.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        Engine_Camera4.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        FullBodyCamera4.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringCamera4.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        //_________________________Car-5 Camera Script____________________________________//
        RCC_Camera5.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringBodyCamera5.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        Engine_Camera5.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        FullBodyCamera5.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringCamera5.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        //_________________________Car-6 Camera Script____________________________________//
        RCC_Camera6.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        // Car 6. As with the blur pass, inactive objects receive the setting too and show it once
        // ChangeCamera activates them.
        SteeringBodyCamera6.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        Engine_Camera6.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        FullBodyCamera6.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringCamera6.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        //_________________________Car-7 Camera Script____________________________________//
        RCC_Camera7.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringBodyCamera7.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        Engine_Camera7.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        FullBodyCamera7.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringCamera7.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        //_________________________Car-8 Camera Script____________________________________//
        RCC_Camera8.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        // Car 8. The grayscale and blur components are separate, so turning this one on does not
        // reset the blur state set by Blur_Effect.
        SteeringBodyCamera8.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        Engine_Camera8.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        FullBodyCamera8.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringCamera8.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        //_________________________Car-9 Camera Script____________________________________//
        RCC_Camera9.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringBodyCamera9.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        Engine_Camera9.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        FullBodyCamera9.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringCamera9.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        //_________________________Car-10 Camera Script____________________________________//
        RCC_Camera10.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        // Car 10's block completes the pass. Nothing in this class records whether the effect is
        // on; that state lives only in the fifty components' enabled flags.
        SteeringBodyCamera10.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        Engine_Camera10.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        FullBodyCamera10.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
        SteeringCamera10.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = true;
    }

    /// <summary>
    /// Inverse of BlackAndWhite_Effect: sets enabled to false on the grayscale component of every
    /// camera object, in the same car order. Calling it when the effect is already off gives the
    /// same result. Blur components keep whatever state Blur_Effect or Disable_Blur_Effect last
    /// gave them.
    /// </summary>
    public void Disable_BlackAndWhite_Effect()
    {
        //_________________________Car-1 Camera Script____________________________________//
        RCC_Camera.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        // Every car's views are switched off, not just the selected car's, matching the all-cars
        // scope of the enabling method.
        SteeringBodyCamera.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        Engine_Camera.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        FullBodyCamera.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringCamera.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;

        //_________________________Car-2 Camera Script____________________________________//
        RCC_Camera2.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        // Car 2. The same component type is looked up as in BlackAndWhite_Effect, so the pair acts
        // on the same component on each object.
        SteeringBodyCamera2.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        Engine_Camera2.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        FullBodyCamera2.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringCamera2.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;

        //_________________________Car-3 Camera Script____________________________________//
        RCC_Camera3.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringBodyCamera3.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        Engine_Camera3.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        FullBodyCamera3.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringCamera3.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        //_________________________Car-4 Camera Script____________________________________//
        RCC_Camera4.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringBodyCamera4.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        Engine_Camera4.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        FullBodyCamera4.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringCamera4.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        //_________________________Car-5 Camera Script____________________________________//
        RCC_Camera5.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringBodyCamera5.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        Engine_Camera5.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        FullBodyCamera5.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringCamera5.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        //_________________________Car-6 Camera Script____________________________________//
        RCC_Camera6.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        // Car 6. Disabled components stay disabled on inactive objects, so a later view switch
        // does not bring the grayscale look back.
        SteeringBodyCamera6.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        Engine_Camera6.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        FullBodyCamera6.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringCamera6.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        //_________________________Car-7 Camera Script____________________________________//
        RCC_Camera7.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringBodyCamera7.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        Engine_Camera7.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        FullBodyCamera7.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringCamera7.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        //_________________________Car-8 Camera Script____________________________________//
        RCC_Camera8.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        // Car 8 proceeds exactly as cars 1 to 7 did, with no selection check.
        SteeringBodyCamera8.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        Engine_Camera8.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        FullBodyCamera8.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringCamera8.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        //_________________________Car-9 Camera Script____________________________________//
        RCC_Camera9.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringBodyCamera9.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        Engine_Camera9.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        FullBodyCamera9.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringCamera9.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        //_________________________Car-10 Camera Script____________________________________//
        RCC_Camera10.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        // Car 10; after this line, every grayscale component in the group is disabled.
        SteeringBodyCamera10.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        Engine_Camera10.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        FullBodyCamera10.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
        SteeringCamera10.GetComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
    }

    /// <summary>
    /// Inverse of Blur_Effect: sets enabled to false on the CameraFilterPack_Blur_Focus component
    /// of all fifty camera objects, leaving grayscale untouched. Like the other three effect
    /// methods, it does not look at Counter, SelectChingchiValue or which objects are active.
    /// </summary>
    public void Disable_Blur_Effect()
    {
        //_________________________Car-1 Camera Script____________________________________//
        RCC_Camera.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        // Car 1's other views lose the blur as well, so no later view switch brings a blurred
        // camera back.
        SteeringBodyCamera.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        Engine_Camera.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        FullBodyCamera.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringCamera.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;

        //_________________________Car-2 Camera Script____________________________________//
        RCC_Camera2.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        // Cars 2 onward. The order of blocks matters only when a field or component is missing,
        // since the cars before the failing one are already changed.
        SteeringBodyCamera2.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        Engine_Camera2.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        FullBodyCamera2.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringCamera2.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;

        //_________________________Car-3 Camera Script____________________________________//
        RCC_Camera3.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringBodyCamera3.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        Engine_Camera3.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        FullBodyCamera3.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringCamera3.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        //_________________________Car-4 Camera Script____________________________________//
        RCC_Camera4.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringBodyCamera4.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        Engine_Camera4.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        FullBodyCamera4.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringCamera4.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        //_________________________Car-5 Camera Script____________________________________//
        RCC_Camera5.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringBodyCamera5.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        Engine_Camera5.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        FullBodyCamera5.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringCamera5.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        //_________________________Car-6 Camera Script____________________________________//
        RCC_Camera6.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        // Cars 6 onward. The blur is cleared on cars that were never shown as well as on the
        // active one.
        SteeringBodyCamera6.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        Engine_Camera6.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        FullBodyCamera6.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringCamera6.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        //_________________________Car-7 Camera Script____________________________________//
        RCC_Camera7.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringBodyCamera7.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        Engine_Camera7.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        FullBodyCamera7.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringCamera7.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        //_________________________Car-8 Camera Script____________________________________//
        RCC_Camera8.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        // Car 8. GetComponent is called fresh for every object, so replacing a camera object needs
        // no other change here, provided the new object has the component.
        SteeringBodyCamera8.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        Engine_Camera8.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        FullBodyCamera8.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringCamera8.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        //_________________________Car-9 Camera Script____________________________________//
        RCC_Camera9.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringBodyCamera9.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        Engine_Camera9.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        FullBodyCamera9.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringCamera9.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        //_________________________Car-10 Camera Script____________________________________//
        RCC_Camera10.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        // Car 10; this is the last of the fifty assignments the method makes.
        SteeringBodyCamera10.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        Engine_Camera10.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        FullBodyCamera10.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
        SteeringCamera10.GetComponent<CameraFilterPack_Blur_Focus>().enabled = false;
    }

    /// <summary>
    /// Shows the next of five views for the selected car. A car is affected only when its
    /// PlayerPrefs key "CarN" is non-zero and SelectCar.SelectChingchiValue equals N; the else-if
    /// chain stops at the first such match. Within that car's group, one object is activated and
    /// the other four deactivated, and RunAnim is set. Counter advances by one on every call, even
    /// when no car matched.
    /// </summary>
    public void ChangeCamera()
    {
        // Logs the stored values for keys Car1 to Car4 beside the current selection.
        // PlayerPrefs.GetInt returns 0 for a key that was never stored, so an unset car logs 0.
        print("Car1: " + PlayerPrefs.GetInt("Car1") + "\t Selected Car: " + SelectCar.SelectChingchiValue);
        print("Car2: " + PlayerPrefs.GetInt("Car2") + "\t Selected Car: " + SelectCar.SelectChingchiValue);
        print("Car3: " + PlayerPrefs.GetInt("Car3") + "\t Selected Car: " + SelectCar.SelectChingchiValue);
        print("Car4: " + PlayerPrefs.GetInt("Car4") + "\t Selected Car: " + SelectCar.SelectChingchiValue);

        // Counter is incremented after the view is shown, so it reaches 5 after the fifth view;
        // this check folds it back to 0 before any branch reads it. Example: six calls from a
        // fresh component show views 0, 1, 2, 3, 4 and then 0 again, with Counter ending at 1.
        if (Counter > 4)
        {
            Counter = 0;
        }

        // View 0 shows the SteeringBodyCamera object of the selected car, with RunAnim set to
        // false.
        if (Counter == 0)
        {
            //_________________________Car-1 Camera Script____________________________________//
            if (PlayerPrefs.GetInt("Car1") != 0 && SelectCar.SelectChingchiValue == 1)
            {
                // The flag is set before the cameras change. The order has no effect inside this
                // method, since nothing here reads RunAnim.
                RunAnim = false;
                print("Car-1");
                // All five states are written explicitly, so the group ends with only
                // SteeringBodyCamera active whether the previous view was RCC_Camera, the initial
                // scene state or anything else.
                RCC_Camera.gameObject.SetActive(false);
                SteeringBodyCamera.gameObject.SetActive(true);
                Engine_Camera.gameObject.SetActive(false);
                FullBodyCamera.gameObject.SetActive(false);
                SteeringCamera.gameObject.SetActive(false);
            }

            //_________________________Car-2 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car2") != 0 && SelectCar.SelectChingchiValue == 2)
            {
                print("Car-2");
                RunAnim = false;
                // Car 2, view 0. The PlayerPrefs read comes first in each condition, so every
                // earlier car that fails costs one PlayerPrefs lookup before its selection value
                // is compared.
                RCC_Camera2.gameObject.SetActive(false);
                SteeringBodyCamera2.gameObject.SetActive(true);
                Engine_Camera2.gameObject.SetActive(false);
                FullBodyCamera2.gameObject.SetActive(false);
                SteeringCamera2.gameObject.SetActive(false);
            }
            //_________________________Car-3 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car3") != 0 && SelectCar.SelectChingchiValue == 3)
            {
                print("Car-3");
                RunAnim = false;
                // Car 3, view 0. A car whose key is 0 is skipped even when it is the selected one,
                // so nothing changes on screen and only Counter moves on.
                RCC_Camera3.gameObject.SetActive(false);
                SteeringBodyCamera3.gameObject.SetActive(true);
                Engine_Camera3.gameObject.SetActive(false);
                FullBodyCamera3.gameObject.SetActive(false);
                SteeringCamera3.gameObject.SetActive(false);
            }
            //_________________________Car-4 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car4") != 0 && SelectCar.SelectChingchiValue == 4)
            {
                print("Car-3");
                RunAnim = false;
                // Car 4, view 0: the same five writes as car 1, applied to the fields with suffix
                // 4.
                RCC_Camera4.gameObject.SetActive(false);
                SteeringBodyCamera4.gameObject.SetActive(true);
                Engine_Camera4.gameObject.SetActive(false);
                FullBodyCamera4.gameObject.SetActive(false);
                SteeringCamera4.gameObject.SetActive(false);
            }
            //_________________________Car-5 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car5") != 0 && SelectCar.SelectChingchiValue == 5)
            {
                print("Car-3");
                RunAnim = false;
                RCC_Camera5.gameObject.SetActive(false);
                SteeringBodyCamera5.gameObject.SetActive(true);
                Engine_Camera5.gameObject.SetActive(false);
                FullBodyCamera5.gameObject.SetActive(false);
                SteeringCamera5.gameObject.SetActive(false);
            }
            //_________________________Car-6 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car6") != 0 && SelectCar.SelectChingchiValue == 6)
            {
                print("Car-3");
                RunAnim = false;
                // Car 6, view 0. Only SteeringBodyCamera6 is left active; the other nine cars keep
                // their groups as they are.
                RCC_Camera6.gameObject.SetActive(false);
                SteeringBodyCamera6.gameObject.SetActive(true);
                Engine_Camera6.gameObject.SetActive(false);
                FullBodyCamera6.gameObject.SetActive(false);
                SteeringCamera6.gameObject.SetActive(false);
            }
            //_________________________Car-7 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car7") != 0 && SelectCar.SelectChingchiValue == 7)
            {
                print("Car-3");
                RunAnim = false;
                // Car 7, view 0: identical pattern with the fields with suffix 7.
                RCC_Camera7.gameObject.SetActive(false);
                SteeringBodyCamera7.gameObject.SetActive(true);
                Engine_Camera7.gameObject.SetActive(false);
                FullBodyCamera7.gameObject.SetActive(false);
                SteeringCamera7.gameObject.SetActive(false);
            }
            //_________________________Car-8 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car8") != 0 && SelectCar.SelectChingchiValue == 8)
            {
                print("Car-3");
                RunAnim = false;
                RCC_Camera8.gameObject.SetActive(false);
                SteeringBodyCamera8.gameObject.SetActive(true);
                Engine_Camera8.gameObject.SetActive(false);
                FullBodyCamera8.gameObject.SetActive(false);
                SteeringCamera8.gameObject.SetActive(false);
            }
            //_________________________Car-9 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car9") != 0 && SelectCar.SelectChingchiValue == 9)
            {
                print("Car-3");
                RunAnim = false;
                // Car 9, view 0. Both tests for this car run only after cars 1 to 8 fail theirs.
                RCC_Camera9.gameObject.SetActive(false);
                SteeringBodyCamera9.gameObject.SetActive(true);
                Engine_Camera9.gameObject.SetActive(false);
                FullBodyCamera9.gameObject.SetActive(false);
                SteeringCamera9.gameObject.SetActive(false);
            }
            //_________________________Car-10 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car10") != 0 && SelectCar.SelectChingchiValue == 10)
            {
                print("Car-3");
                RunAnim = false;
                // Car 10, view 0. If SelectChingchiValue holds a value outside 1 to 10, none of
                // these branches matches and the call only advances Counter.
                RCC_Camera10.gameObject.SetActive(false);
                SteeringBodyCamera10.gameObject.SetActive(true);
                Engine_Camera10.gameObject.SetActive(false);
                FullBodyCamera10.gameObject.SetActive(false);
                SteeringCamera10.gameObject.SetActive(false);
            }
        }
        else if (Counter == 1)
        {
            //_________________________Car-1 Camera Script____________________________________//
            if (PlayerPrefs.GetInt("Car1") != 0 && SelectCar.SelectChingchiValue == 1)
            {
                // View 1 shows the Engine_Camera object of the selected car; RunAnim stays false,
                // as in view 0.
                RunAnim = false;
                // Car 1. SteeringBodyCamera, shown by the previous call, is explicitly switched
                // off here, so stepping from view 0 to view 1 swaps the two objects in a single
                // call.
                RCC_Camera.gameObject.SetActive(false);
                SteeringBodyCamera.gameObject.SetActive(false);
                Engine_Camera.gameObject.SetActive(true);
                FullBodyCamera.gameObject.SetActive(false);
                SteeringCamera.gameObject.SetActive(false);
            }

            //_________________________Car-2 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car2") != 0 && SelectCar.SelectChingchiValue == 2)
            {
                RunAnim = false;
                // Car 2, view 1: the same swap, with Engine_Camera2 the only object left active.
                RCC_Camera2.gameObject.SetActive(false);
                SteeringBodyCamera2.gameObject.SetActive(false);
                Engine_Camera2.gameObject.SetActive(true);
                FullBodyCamera2.gameObject.SetActive(false);
                SteeringCamera2.gameObject.SetActive(false);
            }
            //_________________________Car-3 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car3") != 0 && SelectCar.SelectChingchiValue == 3)
            {
                RunAnim = false;
                RCC_Camera3.gameObject.SetActive(false);
                SteeringBodyCamera3.gameObject.SetActive(false);
                Engine_Camera3.gameObject.SetActive(true);
                FullBodyCamera3.gameObject.SetActive(false);
                SteeringCamera3.gameObject.SetActive(false);
            }
            //_________________________Car-4 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car4") != 0 && SelectCar.SelectChingchiValue == 4)
            {
                RunAnim = false;
                print("Car-3");
                // Car 4, view 1: Engine_Camera4 ends as the only active object of its group, and
                // RunAnim stays false.
                RCC_Camera4.gameObject.SetActive(false);
                SteeringBodyCamera4.gameObject.SetActive(false);
                Engine_Camera4.gameObject.SetActive(true);
                FullBodyCamera4.gameObject.SetActive(false);
                SteeringCamera4.gameObject.SetActive(false);
            }
            //_________________________Car-5 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car5") != 0 && SelectCar.SelectChingchiValue == 5)
            {
                RunAnim = false;
                print("Car-3");
                RCC_Camera5.gameObject.SetActive(false);
                SteeringBodyCamera5.gameObject.SetActive(false);
                Engine_Camera5.gameObject.SetActive(true);
                FullBodyCamera5.gameObject.SetActive(false);
                SteeringCamera5.gameObject.SetActive(false);
            }
            //_________________________Car-6 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car6") != 0 && SelectCar.SelectChingchiValue == 6)
            {
                RunAnim = false;
                print("Car-3");
                // Car 6, view 1: Engine_Camera6 becomes the only active object of its group.
                RCC_Camera6.gameObject.SetActive(false);
                SteeringBodyCamera6.gameObject.SetActive(false);
                Engine_Camera6.gameObject.SetActive(true);
                FullBodyCamera6.gameObject.SetActive(false);
                SteeringCamera6.gameObject.SetActive(false);
            }
            //_________________________Car-7 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car7") != 0 && SelectCar.SelectChingchiValue == 7)
            {
                RunAnim = false;
                print("Car-3");
                RCC_Camera7.gameObject.SetActive(false);
                SteeringBodyCamera7.gameObject.SetActive(false);
                Engine_Camera7.gameObject.SetActive(true);
                FullBodyCamera7.gameObject.SetActive(false);
                SteeringCamera7.gameObject.SetActive(false);
            }
            //_________________________Car-8 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car8") != 0 && SelectCar.SelectChingchiValue == 8)
            {
                RunAnim = false;
                print("Car-3");
                // Car 8, view 1, reached only when SelectChingchiValue is 8 and the "Car8" entry
                // is non-zero.
                RCC_Camera8.gameObject.SetActive(false);
                SteeringBodyCamera8.gameObject.SetActive(false);
                Engine_Camera8.gameObject.SetActive(true);
                FullBodyCamera8.gameObject.SetActive(false);
                SteeringCamera8.gameObject.SetActive(false);
            }
            //_________________________Car-9 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car9") != 0 && SelectCar.SelectChingchiValue == 9)
            {
                RunAnim = false;
                print("Car-3");
                RCC_Camera9.gameObject.SetActive(false);
                SteeringBodyCamera9.gameObject.SetActive(false);
                Engine_Camera9.gameObject.SetActive(true);
                FullBodyCamera9.gameObject.SetActive(false);
                SteeringCamera9.gameObject.SetActive(false);
            }
            //_________________________Car-10 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car10") != 0 && SelectCar.SelectChingchiValue == 10)
            {
                RunAnim = false;
                print("Car-3");
                RCC_Camera10.gameObject.SetActive(false);
                SteeringBodyCamera10.gameObject.SetActive(false);
                Engine_Camera10.gameObject.SetActive(true);
                FullBodyCamera10.gameObject.SetActive(false);
                SteeringCamera10.gameObject.SetActive(false);
            }
        }
        else if (Counter == 2)
        {
            //_________________________Car-1 Camera Script____________________________________//
            if (PlayerPrefs.GetInt("Car1") != 0 && SelectCar.SelectChingchiValue == 1)
            {
                // View 2 shows the FullBodyCamera object. It is the third consecutive call since a
                // reset, still with RunAnim false.
                RunAnim = false;
                // Car 1. The engine view from the previous step is turned off and FullBodyCamera
                // turned on, all in this one block.
                RCC_Camera.gameObject.SetActive(false);
                SteeringBodyCamera.gameObject.SetActive(false);
                Engine_Camera.gameObject.SetActive(false);
                FullBodyCamera.gameObject.SetActive(true);
                SteeringCamera.gameObject.SetActive(false);
            }

            //_________________________Car-2 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car2") != 0 && SelectCar.SelectChingchiValue == 2)
            {
                RunAnim = false;
                // Car 2, view 2; only FullBodyCamera2 remains active afterwards.
                RCC_Camera2.gameObject.SetActive(false);
                SteeringBodyCamera2.gameObject.SetActive(false);
                Engine_Camera2.gameObject.SetActive(false);
                FullBodyCamera2.gameObject.SetActive(true);
                SteeringCamera2.gameObject.SetActive(false);
            }
            //_________________________Car-3 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car3") != 0 && SelectCar.SelectChingchiValue == 3)
            {
                RunAnim = false;
                RCC_Camera3.gameObject.SetActive(false);
                SteeringBodyCamera3.gameObject.SetActive(false);
                Engine_Camera3.gameObject.SetActive(false);
                FullBodyCamera3.gameObject.SetActive(true);
                SteeringCamera3.gameObject.SetActive(false);
            }
            //_________________________Car-4 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car4") != 0 && SelectCar.SelectChingchiValue == 4)
            {
                RunAnim = false;
                print("Car-3");
                // Car 4, view 2, reached only with SelectChingchiValue 4 and a non-zero "Car4"
                // entry.
                RCC_Camera4.gameObject.SetActive(false);
                SteeringBodyCamera4.gameObject.SetActive(false);
                Engine_Camera4.gameObject.SetActive(false);
                FullBodyCamera4.gameObject.SetActive(true);
                SteeringCamera4.gameObject.SetActive(false);
            }
            //_________________________Car-5 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car5") != 0 && SelectCar.SelectChingchiValue == 5)
            {
                RunAnim = false;
                print("Car-3");
                RCC_Camera5.gameObject.SetActive(false);
                SteeringBodyCamera5.gameObject.SetActive(false);
                Engine_Camera5.gameObject.SetActive(false);
                FullBodyCamera5.gameObject.SetActive(true);
                SteeringCamera5.gameObject.SetActive(false);
            }
            //_________________________Car-6 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car6") != 0 && SelectCar.SelectChingchiValue == 6)
            {
                RunAnim = false;
                print("Car-3");
                // Car 6, view 2: only FullBodyCamera6 stays on.
                RCC_Camera6.gameObject.SetActive(false);
                SteeringBodyCamera6.gameObject.SetActive(false);
                Engine_Camera6.gameObject.SetActive(false);
                FullBodyCamera6.gameObject.SetActive(true);
                SteeringCamera6.gameObject.SetActive(false);
            }
            //_________________________Car-7 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car7") != 0 && SelectCar.SelectChingchiValue == 7)
            {
                RunAnim = false;
                print("Car-3");
                RCC_Camera7.gameObject.SetActive(false);
                SteeringBodyCamera7.gameObject.SetActive(false);
                Engine_Camera7.gameObject.SetActive(false);
                FullBodyCamera7.gameObject.SetActive(true);
                SteeringCamera7.gameObject.SetActive(false);
            }
            //_________________________Car-8 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car8") != 0 && SelectCar.SelectChingchiValue == 8)
            {
                RunAnim = false;
                print("Car-3");
                // Car 8, view 2, with the same five writes applied to the objects with suffix 8.
                RCC_Camera8.gameObject.SetActive(false);
                SteeringBodyCamera8.gameObject.SetActive(false);
                Engine_Camera8.gameObject.SetActive(false);
                FullBodyCamera8.gameObject.SetActive(true);
                SteeringCamera8.gameObject.SetActive(false);
            }
            //_________________________Car-9 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car9") != 0 && SelectCar.SelectChingchiValue == 9)
            {
                RunAnim = false;
                print("Car-3");
                RCC_Camera9.gameObject.SetActive(false);
                SteeringBodyCamera9.gameObject.SetActive(false);
                Engine_Camera9.gameObject.SetActive(false);
                FullBodyCamera9.gameObject.SetActive(true);
                SteeringCamera9.gameObject.SetActive(false);
            }
            //_________________________Car-10 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car10") != 0 && SelectCar.SelectChingchiValue == 10)
            {
                RunAnim = false;
                print("Car-3");
                RCC_Camera10.gameObject.SetActive(false);
                SteeringBodyCamera10.gameObject.SetActive(false);
                Engine_Camera10.gameObject.SetActive(false);
                FullBodyCamera10.gameObject.SetActive(true);
                SteeringCamera10.gameObject.SetActive(false);
            }
        }
        else if (Counter == 3)
        {
            //_________________________Car-1 Camera Script____________________________________//
            if (PlayerPrefs.GetInt("Car1") != 0 && SelectCar.SelectChingchiValue == 1)
            {
                // View 3 flips RunAnim to true, the first of the two views with that setting, and
                // shows the SteeringCamera object.
                RunAnim = true;
                // Car 1. All four other objects, including the full-body view from the step
                // before, are turned off, so only SteeringCamera stays active.
                RCC_Camera.gameObject.SetActive(false);
                SteeringBodyCamera.gameObject.SetActive(false);
                Engine_Camera.gameObject.SetActive(false);
                FullBodyCamera.gameObject.SetActive(false);
                SteeringCamera.gameObject.SetActive(true);
            }

            //_________________________Car-2 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car2") != 0 && SelectCar.SelectChingchiValue == 2)
            {
                RunAnim = true;
                // Car 2, view 3: the same flag change and the same single active object,
                // SteeringCamera2.
                RCC_Camera2.gameObject.SetActive(false);
                SteeringBodyCamera2.gameObject.SetActive(false);
                Engine_Camera2.gameObject.SetActive(false);
                FullBodyCamera2.gameObject.SetActive(false);
                SteeringCamera2.gameObject.SetActive(true);
            }
            //_________________________Car-3 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car3") != 0 && SelectCar.SelectChingchiValue == 3)
            {
                RunAnim = true;
                RCC_Camera3.gameObject.SetActive(false);
                SteeringBodyCamera3.gameObject.SetActive(false);
                Engine_Camera3.gameObject.SetActive(false);
                FullBodyCamera3.gameObject.SetActive(false);
                SteeringCamera3.gameObject.SetActive(true);
            }
            //_________________________Car-4 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car4") != 0 && SelectCar.SelectChingchiValue == 4)
            {
                RunAnim = true;
                print("Car-3");
                // Car 4, view 3. Because Counter is shared among cars, this can be the first view
                // car 4 ever shows, if the selection changed to car 4 after three calls.
                RCC_Camera4.gameObject.SetActive(false);
                SteeringBodyCamera4.gameObject.SetActive(false);
                Engine_Camera4.gameObject.SetActive(false);
                FullBodyCamera4.gameObject.SetActive(false);
                SteeringCamera4.gameObject.SetActive(true);
            }
            //_________________________Car-5 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car5") != 0 && SelectCar.SelectChingchiValue == 5)
            {
                RunAnim = true;
                print("Car-3");
                RCC_Camera5.gameObject.SetActive(false);
                SteeringBodyCamera5.gameObject.SetActive(false);
                Engine_Camera5.gameObject.SetActive(false);
                FullBodyCamera5.gameObject.SetActive(false);
                SteeringCamera5.gameObject.SetActive(true);
            }
            //_________________________Car-6 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car6") != 0 && SelectCar.SelectChingchiValue == 6)
            {
                RunAnim = true;
                print("Car-3");
                // Car 6, view 3: SteeringCamera6 alone stays active, and RunAnim has already been
                // set to true above.
                RCC_Camera6.gameObject.SetActive(false);
                SteeringBodyCamera6.gameObject.SetActive(false);
                Engine_Camera6.gameObject.SetActive(false);
                FullBodyCamera6.gameObject.SetActive(false);
                SteeringCamera6.gameObject.SetActive(true);
            }
            //_________________________Car-7 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car7") != 0 && SelectCar.SelectChingchiValue == 7)
            {
                RunAnim = true;
                print("Car-3");
                RCC_Camera7.gameObject.SetActive(false);
                SteeringBodyCamera7.gameObject.SetActive(false);
                Engine_Camera7.gameObject.SetActive(false);
                FullBodyCamera7.gameObject.SetActive(false);
                SteeringCamera7.gameObject.SetActive(true);
            }
            //_________________________Car-8 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car8") != 0 && SelectCar.SelectChingchiValue == 8)
            {
                RunAnim = true;
                print("Car-3");
                // Car 8, view 3. The flag and the camera states change together in every view 3
                // branch.
                RCC_Camera8.gameObject.SetActive(false);
                SteeringBodyCamera8.gameObject.SetActive(false);
                Engine_Camera8.gameObject.SetActive(false);
                FullBodyCamera8.gameObject.SetActive(false);
                SteeringCamera8.gameObject.SetActive(true);
            }
            //_________________________Car-9 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car9") != 0 && SelectCar.SelectChingchiValue == 9)
            {
                RunAnim = true;
                print("Car-3");
                RCC_Camera9.gameObject.SetActive(false);
                SteeringBodyCamera9.gameObject.SetActive(false);
                Engine_Camera9.gameObject.SetActive(false);
                FullBodyCamera9.gameObject.SetActive(false);
                SteeringCamera9.gameObject.SetActive(true);
            }
            //_________________________Car-10 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car10") != 0 && SelectCar.SelectChingchiValue == 10)
            {
                RunAnim = true;
                print("Car-3");
                RCC_Camera10.gameObject.SetActive(false);
                SteeringBodyCamera10.gameObject.SetActive(false);
                Engine_Camera10.gameObject.SetActive(false);
                FullBodyCamera10.gameObject.SetActive(false);
                SteeringCamera10.gameObject.SetActive(true);
            }
        }
        else if (Counter == 4)
        {
            //_________________________Car-1 Camera Script____________________________________//
            if (PlayerPrefs.GetInt("Car1") != 0 && SelectCar.SelectChingchiValue == 1)
            {
                // View 4 shows the RCC_Camera object with RunAnim true. After this call Counter
                // becomes 5, and the next call wraps it back to view 0.
                RunAnim = true;
                // Car 1. RCC_Camera is the only object of the five set active, the step that
                // closes one full cycle.
                RCC_Camera.gameObject.SetActive(true);
                SteeringBodyCamera.gameObject.SetActive(false);
                Engine_Camera.gameObject.SetActive(false);
                FullBodyCamera.gameObject.SetActive(false);
                SteeringCamera.gameObject.SetActive(false);
            }

            //_________________________Car-2 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car2") != 0 && SelectCar.SelectChingchiValue == 2)
            {
                RunAnim = true;
                // Car 2, view 4: RCC_Camera2 is active and the other four are inactive.
                RCC_Camera2.gameObject.SetActive(true);
                SteeringBodyCamera2.gameObject.SetActive(false);
                Engine_Camera2.gameObject.SetActive(false);
                FullBodyCamera2.gameObject.SetActive(false);
                SteeringCamera2.gameObject.SetActive(false);
            }
            //_________________________Car-3 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car3") != 0 && SelectCar.SelectChingchiValue == 3)
            {
                RunAnim = true;
                RCC_Camera3.gameObject.SetActive(true);
                SteeringBodyCamera3.gameObject.SetActive(false);
                Engine_Camera3.gameObject.SetActive(false);
                FullBodyCamera3.gameObject.SetActive(false);
                SteeringCamera3.gameObject.SetActive(false);
            }
            //_________________________Car-4 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car4") != 0 && SelectCar.SelectChingchiValue == 4)
            {
                RunAnim = true;
                print("Car-3");
                // Car 4, view 4. Like every branch, it touches only car 4's objects, so other
                // cars' groups keep their current states.
                RCC_Camera4.gameObject.SetActive(true);
                SteeringBodyCamera4.gameObject.SetActive(false);
                Engine_Camera4.gameObject.SetActive(false);
                FullBodyCamera4.gameObject.SetActive(false);
                SteeringCamera4.gameObject.SetActive(false);
            }
            //_________________________Car-5 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car5") != 0 && SelectCar.SelectChingchiValue == 5)
            {
                RunAnim = true;
                print("Car-3");
                RCC_Camera5.gameObject.SetActive(true);
                SteeringBodyCamera5.gameObject.SetActive(false);
                Engine_Camera5.gameObject.SetActive(false);
                FullBodyCamera5.gameObject.SetActive(false);
                SteeringCamera5.gameObject.SetActive(false);
            }
            //_________________________Car-6 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car6") != 0 && SelectCar.SelectChingchiValue == 6)
            {
                RunAnim = true;
                print("Car-3");
                // Car 6, view 4: RCC_Camera6 is active, and the cycle for this car completes once
                // Counter wraps.
                RCC_Camera6.gameObject.SetActive(true);
                SteeringBodyCamera6.gameObject.SetActive(false);
                Engine_Camera6.gameObject.SetActive(false);
                FullBodyCamera6.gameObject.SetActive(false);
                SteeringCamera6.gameObject.SetActive(false);
            }
            //_________________________Car-7 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car7") != 0 && SelectCar.SelectChingchiValue == 7)
            {
                RunAnim = true;
                print("Car-3");
                RCC_Camera7.gameObject.SetActive(true);
                SteeringBodyCamera7.gameObject.SetActive(false);
                Engine_Camera7.gameObject.SetActive(false);
                FullBodyCamera7.gameObject.SetActive(false);
                SteeringCamera7.gameObject.SetActive(false);
            }
            //_________________________Car-8 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car8") != 0 && SelectCar.SelectChingchiValue == 8)
            {
                RunAnim = true;
                print("Car-3");
                // Car 8, view 4; this group ends with only RCC_Camera8 active.
                RCC_Camera8.gameObject.SetActive(true);
                SteeringBodyCamera8.gameObject.SetActive(false);
                Engine_Camera8.gameObject.SetActive(false);
                FullBodyCamera8.gameObject.SetActive(false);
                SteeringCamera8.gameObject.SetActive(false);
            }
            //_________________________Car-9 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car9") != 0 && SelectCar.SelectChingchiValue == 9)
            {
                RunAnim = true;
                print("Car-3");
                RCC_Camera9.gameObject.SetActive(true);
                SteeringBodyCamera9.gameObject.SetActive(false);
                Engine_Camera9.gameObject.SetActive(false);
                FullBodyCamera9.gameObject.SetActive(false);
                SteeringCamera9.gameObject.SetActive(false);
            }
            //_________________________Car-10 Camera Script____________________________________//
            else if (PlayerPrefs.GetInt("Car10") != 0 && SelectCar.SelectChingchiValue == 10)
            {
                RunAnim = true;
                print("Car-3");
                // Car 10, view 4, the final test in the method. If it fails too, the call falls
                // through to the increment with no object changed.
                RCC_Camera10.gameObject.SetActive(true);
                SteeringBodyCamera10.gameObject.SetActive(false);
                Engine_Camera10.gameObject.SetActive(false);
                FullBodyCamera10.gameObject.SetActive(false);
                SteeringCamera10.gameObject.SetActive(false);
            }
        }
        // Runs on every call, whether or not any branch matched, so repeated presses with no
        // eligible car still step through the cycle. Example: with "Car3" unset and car 3
        // selected, two calls move Counter from 0 to 2, and the next call after the key is set
        // shows FullBodyCamera3.
        Counter++;
    }
}
