// Stand-in for IT_Gesture (a touch-gesture asset): the drag and pinch events, raised by the host.
using UnityEngine;

public class DragInfo
{
	public Vector2 delta;
}

public class PinchInfo
{
	public float magnitude;
}

public class IT_Gesture
{
	public delegate void DraggingHandler(DragInfo dragInfo);
	public delegate void PinchHandler(PinchInfo pinchInfo);

	public static event DraggingHandler onDraggingE;
	public static event PinchHandler onPinchE;

	public static float GetDPIFactor()
	{
		return 1f;
	}

	public static void Drag(float dx, float dy)
	{
		if (onDraggingE != null) {
			onDraggingE(new DragInfo { delta = new Vector2(dx, dy) });
		}
	}

	public static void Pinch(float magnitude)
	{
		if (onPinchE != null) {
			onPinchE(new PinchInfo { magnitude = magnitude });
		}
	}
}
