// Stand-in for the FPS kit's input controller, which is an asset-store kit not in the repository: the zoom and the fire flag.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
	public static bool check_zoom;
	public static bool firstFire;
	public float zoom_fov = 20;
	float normal_fov;
	bool zoomed;

	/// <summary>Toggles the zoom.</summary>
	public void zoombtnpress()
	{
		check_zoom = !check_zoom;
		Update();
	}

	/// <summary>Narrows the main camera's field of view while check_zoom is set, and restores it once the flag is cleared.</summary>
	void Update()
	{
		if (check_zoom == zoomed)
			return;
		Camera cam = Camera.main;
		zoomed = check_zoom;
		if (zoomed)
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
