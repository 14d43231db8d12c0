// Stand-ins for the 2D Toolkit UI components the game uses: a text mesh, a touchable button with
// its sound, and a scrollable area. Nothing is drawn; the host presses and releases buttons.
using System;
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

public class tk2dUIItem : MonoBehaviour
{
	public event Action OnDown;
	public event Action<tk2dUIItem> OnClickUIItem;

	/// <summary>
	/// A finger touching the button: only an active button with its collider on can be touched.
	/// </summary>
	public void Press()
	{
		if (Touchable() && OnDown != null)
		{
			OnDown();
		}
	}

	/// <summary>
	/// The finger lifted from the button, which is a click.
	/// </summary>
	public void Release()
	{
		if (Touchable() && OnClickUIItem != null)
		{
			OnClickUIItem(this);
		}
	}

	bool Touchable()
	{
		return gameObject.activeInHierarchy && (collider == null || collider.enabled);
	}
}

public class tk2dUISoundItem : MonoBehaviour
{
	public AudioClip upSound;
	public AudioClip errorSound;

	public void playSoundUp()
	{
		Play(upSound);
	}

	public void playSoundError()
	{
		Play(errorSound);
	}

	void Play(AudioClip sound)
	{
		if (audio != null && sound != null)
		{
			audio.PlayOneShot(sound);
		}
	}
}

public class tk2dUIScrollableArea : MonoBehaviour
{
	public float ContentLength { get; set; }
	public float Value { get; set; }
}
