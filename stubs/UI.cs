// Stands in for Unity's UI text: it draws nothing.
namespace UnityEngine.UI;

public class Text : Component { public Color color = new(1, 1, 1, 1); }
