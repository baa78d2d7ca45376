// Stand-in for Unity's UnityEngine.UI (uGUI): the widgets' state only; nothing is drawn.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = string.Empty;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;

		// the button's target graphic: the Image on its own object
		public Image image { get { return GetComponent<Image>(); } }
	}

	public class InputField : MonoBehaviour
	{
		private string mText = string.Empty;

		public int characterLimit;
		// the Text that shows what is typed
		public Text textComponent;

		public string text
		{
			get { return mText; }
			set {
				mText = value ?? string.Empty;
				if (characterLimit > 0 && mText.Length > characterLimit) {
					mText = mText.Substring(0, characterLimit);
				}
				if (textComponent) {
					textComponent.text = mText;
				}
			}
		}
	}
}
