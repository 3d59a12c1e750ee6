// Stand-in for Unity's UI text: holds the string that the game shows.
namespace UnityEngine.UI;

public class Text : Behaviour
{
    public string text;
}
