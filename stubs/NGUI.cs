// Stand-in for the NGUI toolkit's widgets: plain components holding what the scripts set. NGUI
// sends clicks and presses as the messages OnClick and OnPress(bool); the host sends them here.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISlider : UIWidget
{
	public float sliderValue;
}

public class UITexture : UIWidget
{
}

public class UIButton : MonoBehaviour
{
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}
}
