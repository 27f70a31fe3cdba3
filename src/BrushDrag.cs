/*
 * Lets a tool sprite be dragged with the mouse and snap back when released. OnMouseDown records
 * the gap between pointer and object, plays a drag sound, then picks effects by the GameObject's
 * name: most tools get sorting order 400, the Arrow shown, a thinking animation, a rotation or a
 * paused iTween. OnMouseUp restores the Start position and sorting order and undoes the per-name
 * effects. Outside code hooks in through the three Action fields, each run after the built-in
 * effects. Scene objects are found by name on every event, so those names must exist in the loaded
 * scene.
 */
using UnityEngine;
using System;
/// <summary>
/// Makes Unity add a BoxCollider when this script is attached, giving the OnMouse callbacks
/// something to hit.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class BrushDrag : MonoBehaviour
{
    /// <summary>
    /// World-space gap between object and pointer at press time; OnMouseDrag adds it back so the
    /// object keeps its grip instead of jumping to centre on the cursor.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Never assigned, so its z stays 0 and every ScreenToWorldPoint call here uses depth 0.
    /// </summary>
    private Vector3 screenPoint;
    public Action ActionMoveEvent;
    public Action ActionUpEvent;
    public Action ActionDownEvent;
    /// <summary>
    /// Local position captured in Start; OnMouseUp restores it, so any move made elsewhere after
    /// Start is undone on release.
    /// </summary>
    private Vector3 position;
    private bool d1;
    /// <summary>
    /// Sorting order read in Start and put back on release, after the press raised it to 400 for
    /// most tools.
    /// </summary>
    private int sortingOrder;
    bool draging = false;

    // Start is called before the first frame update
    void Start()
    {
        // Both values are read once in Start, so a SpriteRenderer must be on this object before
        // the first frame or these calls throw.
        position = gameObject.transform.localPosition;
        sortingOrder = gameObject.GetComponent<SpriteRenderer>().sortingOrder;
    }
    private void OnMouseDown()
    {
        // Example: object at (2, 1) and pointer world point (1.5, 0.5) give an offset of (0.5,
        // 0.5) in x and y, which OnMouseDrag adds to each new pointer point.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        GameObject.Find("DragSound").GetComponent<AudioSource>().Play();
        // These are separate ifs, but an object has one name, so at most one block runs; a name
        // matching none gets only the sound, the offset and ActionDownEvent.
        if (gameObject.transform.name == "Shampo")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkFlat");
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, -50);
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            // Pauses this object's iTween animations while it is held; the matching branch in
            // OnMouseUp resumes them.
            iTween.Pause(gameObject);
        }
        if (gameObject.transform.name == "Shower")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkFlat");
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            iTween.Pause(gameObject);
        }
        // scissor1 enables and plays the Scissor animator and switches off ThinkingCutting's
        // animator; release turns ThinkingCutting back on with ThinkingCutting1 and switches
        // Scissor off. It resumes its tween on press instead of pausing it.
        if (gameObject.transform.name == "scissor1")
        {
            GameObject.Find("Scissor").GetComponent<Animator>().enabled = true;
            GameObject.Find("ScissorSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Scissor").GetComponent<Animator>().Play("ScissorAnim");
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().enabled = false;
            iTween.Resume(gameObject);
        }
        if (gameObject.transform.name == "Towel")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkFlat");
            iTween.Pause(gameObject);
        }
        if (gameObject.transform.name == "Comb")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkFlat");
            iTween.Pause(gameObject);
        }
        if (gameObject.transform.name == "straightner")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            iTween.Pause(gameObject);
        }
        if (gameObject.transform.name == "Grower")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            iTween.Pause(gameObject);
        }
        if (gameObject.transform.name == "Roller")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            iTween.Pause(gameObject);
        }
        if (gameObject.transform.name == "Trimmer")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("TrimerSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            iTween.Pause(gameObject);
        }
        // The Brush turns off BrushAnim's animator while held, and release turns it back on and
        // replays BrushAnim; it does not touch iTween.
        if (gameObject.transform.name == "Brush")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("ThinkNorml");
            GameObject.Find("BrushAnim").GetComponent<Animator>().enabled = false;
        }
        if (gameObject.transform.name == "Dryer")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("ThinkNorml");
            GameObject.Find("DryerSound").GetComponent<AudioSource>().Play();
            iTween.Pause(gameObject);
        }
        if (gameObject.transform.name == "Shower2")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("ThinkNorml");
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, -68);
            iTween.Pause(gameObject);
        }
        // Trimmer2 keeps its sorting order and its tween; it is tilted to -123.6 degrees while
        // held and set back to 0 on release.
        if (gameObject.transform.name == "Trimmer2")
        {
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, -123.6f);
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("ThinkNorml");
            GameObject.Find("TrimerSound").GetComponent<AudioSource>().Play();
        }
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }
    private void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // z is set to 1 for every dragged object.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 1);
        // For scroller the position just set is replaced: x is pinned at 3.66 because both Clamp
        // bounds are equal, y stays within -13.1 to 4.02, and z is 0. Example: pointer-plus-offset
        // y of 6 gives 4.02.
        if (gameObject.transform.name == "scroller")
        {
            gameObject.transform.position = new Vector3(Mathf.Clamp(curPosition.x, 3.66f, 3.66f), Mathf.Clamp(curPosition.y, -13.1f, 4.02f), 0);
            // ActionMoveEvent fires only for the object named scroller, once per drag frame after
            // the clamp.
            if (ActionMoveEvent != null)
            {
                ActionMoveEvent();
            }
        }
    }
    void OnMouseUp()
    {
        Cursor.visible = true;
        // Every object, scroller included, goes back to its Start position and sorting order
        // before the name-specific undo runs.
        gameObject.transform.localPosition = position;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
        if (gameObject.transform.name == "Shampo")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            iTween.Resume(gameObject);
        }
        if (gameObject.transform.name == "Shower")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            iTween.Resume(gameObject);
        }
        if (gameObject.transform.name == "scissor1")
        {
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().enabled = true;
            GameObject.Find("ScissorSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkingCutting1");
            GameObject.Find("Scissor").GetComponent<Animator>().enabled = false;
            GameObject.Find("Scissor").GetComponent<Animator>().Play("ScissorAnim");
            iTween.Resume(gameObject);
        }
        if (gameObject.transform.name == "Towel")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            iTween.Resume(gameObject);
        }
        if (gameObject.transform.name == "Comb")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            iTween.Resume(gameObject);
        }
        if (gameObject.transform.name == "straightner")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            iTween.Resume(gameObject);
        }
        if (gameObject.transform.name == "Grower")
        {
            GameObject.Find("Grower").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            iTween.Resume(gameObject);
        }
        if (gameObject.transform.name == "Roller")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            iTween.Resume(gameObject);
        }
        if (gameObject.transform.name == "Trimmer")
        {
            GameObject.Find("TrimerSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            iTween.Resume(gameObject);
        }
        if (gameObject.transform.name == "Brush")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("BrushAnim").GetComponent<Animator>().enabled = true;
            GameObject.Find("BrushAnim").GetComponent<Animator>().Play("BrushAnim");
        }
        if (gameObject.transform.name == "Dryer")
        {
            GameObject.Find("DryerSound").GetComponent<AudioSource>().Stop();
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            iTween.Resume(gameObject);
        }
        if (gameObject.transform.name == "Trimmer2")
        {
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("TrimerSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        // Shower2 is released at -33 degrees rather than the 0 used by other tools, whatever its
        // angle was before the press.
        if (gameObject.transform.name == "Shower2")
        {
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, -33);
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            iTween.Resume(gameObject);
        }
        // ActionUpEvent runs last, so a handler sees the object already back in place.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

    }
    // Update is called once per frame
    void Update()
    {

    }

}
