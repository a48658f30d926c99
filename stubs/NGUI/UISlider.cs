// Stands in for NGUI's UISlider: a progress bar the player can drag; here it keeps its value.
public class UISlider : UIProgressBar
{
}
