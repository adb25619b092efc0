/*
 * Moves a selection marker over a grid of levels, 3 columns by 5 rows, with the Moga stick, and
 * selects the LevelHolder under it when A or the U key is pressed.
 */
using UnityEngine;

public class MogaLevelSelector : MonoBehaviour
{
	public GameObject mogaSelector;
	public float marginX = 1f;
	public float marginY = 1f;
	private int currentX;
	private int currentY;
	/// <summary>
	/// Set after one move so that a held stick moves only one cell; it is cleared once both axes
	/// are back within 0.2 of centre.
	/// </summary>
	private bool stickMoved;
	private int maxX = 2;
	private int maxY = 4;
	private void Start()
	{
	}
	private void Update()
	{
		// Uses the cell from the previous frame: with both margins at 1, cell (2,3) sits at local
		// (2,-3,0), so a larger Y moves the marker down.
		this.mogaSelector.transform.localPosition = new Vector3(this.currentX * this.marginX, -this.currentY * this.marginY, 0f);
		if (!this.stickMoved && LoadingController.mogaHorizontal > 0.5f)
		{
			this.stickMoved = true;
			this.currentX++;
		}
		if (!this.stickMoved && LoadingController.mogaHorizontal < -0.5f)
		{
			this.stickMoved = true;
			this.currentX--;
		}
		if (!this.stickMoved && LoadingController.mogaVertical < -0.5f)
		{
			this.stickMoved = true;
			this.currentY++;
		}
		if (!this.stickMoved && LoadingController.mogaVertical > 0.5f)
		{
			this.stickMoved = true;
			this.currentY--;
		}
		if (Mathf.Abs(LoadingController.mogaHorizontal) < 0.2f && Mathf.Abs(LoadingController.mogaVertical) < 0.2f)
		{
			this.stickMoved = false;
		}
		// Clamps the cell to columns 0 to maxX and rows 0 to maxY.
		this.currentY = Mathf.Min(this.currentY, this.maxY);
		this.currentX = Mathf.Min(this.currentX, this.maxX);
		this.currentY = Mathf.Max(this.currentY, 0);
		this.currentX = Mathf.Max(this.currentX, 0);
		if (LoadingController.mogaButtonA || Input.GetKeyUp(KeyCode.U))
		{
			if (LevelHolder.selectedLevel == null)
			{
				// Cleared before selecting so that LevelsController does not read the same A press
				// as Play and load the level in this frame.
				LoadingController.mogaButtonA = false;
				// The ray starts at this object's position and points along world +Z.
				Ray ray = new Ray(base.transform.position, new Vector3(0f, 0f, 1f));
				RaycastHit raycastHit = default(RaycastHit);
				if (Physics.Raycast(ray, out raycastHit))
				{
					LevelHolder levelHolder = raycastHit.collider.gameObject.GetComponent<LevelHolder>();
					if (levelHolder != null)
					{
						levelHolder.SelectThisLevel();
					}
				}
			}
		}
	}
}
