// Stand-in for the NGUI menu kit: the widgets and helpers that this project's scripts call, with
// only those members and the ones the start needs to give a user's typing and choices.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UIButton : MonoBehaviour { }

public class UITexture : MonoBehaviour
{
	public Texture2D mainTexture;
}

public class UIInput : MonoBehaviour
{
	public string text = "", defaultText = "";
	public Color activeColor;

	/// <summary>Gets OnSubmit with the text when the user submits the field.</summary>
	public GameObject eventReceiver;
}

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public GameObject eventReceiver;
	string selected;

	/// <summary>Choosing an item sends OnSelectionChange with it to the receiver.</summary>
	public string selection
	{
		get { return selected; }
		set {
			selected = value;
			eventReceiver.SendMessage("OnSelectionChange", value, SendMessageOptions.DontRequireReceiver);
		}
	}
}

/// <summary>Lays its children out in a column, in the order of their names.</summary>
public class UIGrid : MonoBehaviour
{
	public float cellHeight = 60f;
	public bool repositionNow;

	void Update()
	{
		if (!repositionNow)
			return;
		repositionNow = false;
		int row = 0;
		foreach (Transform child in transform.Cast<Transform>().OrderBy(t => t.name, StringComparer.Ordinal))
			child.localPosition = new Vector3(0f, -cellHeight * row++, 0f);
	}
}

public class UICamera : MonoBehaviour
{
	static GameObject selected;

	/// <summary>Sends OnSelect(false) to the object losing the selection and OnSelect(true) to the new one.</summary>
	public static GameObject selectedObject
	{
		get { return selected; }
		set {
			if (selected == value)
				return;
			if (selected != null)
				selected.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
			selected = value;
			if (selected != null)
				selected.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
		}
	}
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		return go;
	}

	public static void PlaySound(AudioClip clip) { Debug.Log("PlaySound " + clip.name); }
}
