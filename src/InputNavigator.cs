/*
 * Moves UI focus to the selectable below the current one each time Tab is pressed. If nothing is
 * below, or nothing usable is selected, it falls back to the event system's first selected object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class InputNavigator : MonoBehaviour
{

	private EventSystem system;
	// Use this for initialization
	void Start ()
	{
	    // This is cached once here and used every frame after, so an event system must be current
	    // when this component starts.
	    system = EventSystem.current;
	}

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            GameObject current = system.currentSelectedGameObject;
            Selectable currentSelectable = current != null ? current.GetComponent<Selectable>() : null;
            Selectable next = currentSelectable != null ? currentSelectable.FindSelectableOnDown() : null;
            if (next != null)
            {

                InputField inputfield = next.GetComponent<InputField>();
                if (inputfield != null)
                    inputfield.OnPointerClick(new PointerEventData(system));  //if it's an input field, also set the text caret

                system.SetSelectedGameObject(next.gameObject, new BaseEventData(system));
            }
            else
            {
                system.SetSelectedGameObject(system.firstSelectedGameObject, new BaseEventData(system));
            }
        }
    }
}
