// Stands in for Unity's UI.
namespace UnityEngine.UI;

/// <summary>
/// Unlike Unity's, this is not a Component.
/// </summary>
public class Text { public string text; }
