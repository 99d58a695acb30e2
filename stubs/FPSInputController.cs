// Stand-in for the FPS kit's input controller, which is an asset-store kit not in the repository: the zoom and the fire flag.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
	public static bool check_zoom;
	public static bool firstFire;
	public float zoom_fov = 20;
	float normal_fov;

	/// <summary>Toggles the zoom, narrowing or restoring the main camera's field of view.</summary>
	public void zoombtnpress()
	{
		Camera cam = Camera.main;
		check_zoom = !check_zoom;
		if (check_zoom)
		{
			normal_fov = cam.fieldOfView;
			cam.fieldOfView = zoom_fov;
		}
		else
		{
			cam.fieldOfView = normal_fov;
		}
	}
}
