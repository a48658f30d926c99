// Stands in for NGUI's UIScrollBar: a slider showing a scroll position; here it keeps its value.
public class UIScrollBar : UISlider
{
}
