using UnityEngine;

[System.Serializable]
public class FadeInOut : MonoBehaviour {

	public Texture2D fadeOutTexture;
	public static float fadeSpeed = 0.3f;
	public static int fadeDir = -1;
	private float alpha = 1;

	/// <summary>
	/// Every scene opens from black: the screen starts dark and clears.
	/// </summary>
	public virtual void Start () {
		fadeDir = -1;
	}

	/// <summary>
	/// fadeDir 1 darkens the screen and -1 clears it, by fadeSpeed a second, never past black or clear.
	/// </summary>
	public virtual void Update () {
		alpha = Mathf.Clamp01(alpha + fadeDir * fadeSpeed * Time.deltaTime);
	}

	public virtual void OnGUI () {
		GUI.color = new Color(0, 0, 0, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}

	public virtual void Main () {
	}

}
