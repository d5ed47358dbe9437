// Stand-in for Unity's UI (UnityEngine.UI): Image, Text and Button hold their state; the host presses buttons
// through onClick.
namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1;
        public bool raycastTarget = true;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Button : Component
    {
        public bool interactable = true;
        public System.Action onClick;
        public Image image => GetComponent<Image>();
        public bool IsInteractable() => interactable;
    }
}
