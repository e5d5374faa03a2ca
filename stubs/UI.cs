// Stand-in for the Unity UI module (Text, Slider) and for the NGUI widgets (UILabel, UISprite,
// UISlider, in the global namespace). Only the members that the game, the example and the tests call.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}

public class UILabel : UnityEngine.Behaviour
{
	public string text = "";
}

/// <summary>Full, as NGUI's sprite is, until the fill is set.</summary>
public class UISprite : UnityEngine.Behaviour
{
	public float fillAmount = 1;
}

public class UISlider : UnityEngine.Behaviour
{
}
