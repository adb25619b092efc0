/*
 * Toggles music on click through ChainMusic.instance, which OnClick requires to exist, and shows
 * indexOn or indexOff on the sheet widget; Start sets the image from the current setting.
 */
using UnityEngine;

public class MusicButton : MonoBehaviour
{
	public SheetWidget button;
	public int indexOff;
	public int indexOn;
	private void Start()
	{
		this.UpdateButton();
	}
	private void OnClick()
	{
		if (ChainMusic.instance.musicOn)
		{
			ChainMusic.instance.musicOn = false;
		}
		else
		{
			ChainMusic.instance.musicOn = true;
		}
		this.UpdateButton();
	}
	private void UpdateButton()
	{
		if (this.button != null && ChainMusic.instance != null)
		{
			if (ChainMusic.instance.musicOn)
			{
				this.button.index = this.indexOn;
				this.button.Revise(false);
			}
			else if (!ChainMusic.instance.musicOn)
			{
				this.button.index = this.indexOff;
				this.button.Revise(false);
			}
		}
	}
}
