using UnityEngine;

/// <summary>
/// Moves the camera one fixed step per swipe. Update only handles touch; Swipe reads the mouse.
/// </summary>
public class Scrolling_screen : MonoBehaviour {

	Vector2 firstPressPos;
   	Vector2 secondPressPos;
   	Vector2 currentSwipe;
	public GameObject cam;
	public float speed = 0.1f;

	void Update()
	{
		Swipe_on_touch ();
	}
	/// <summary>
	/// select spot to attack by dragging the mouse left right
	/// </summary> 
	public void Swipe()
	{
		if (Input.GetMouseButtonDown(0))
			{
				firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
	        }

	        // After normalizing, a swipe counts when its main axis has the right sign and the
	        // other axis stays within ±0.5. For example, (0.3, 0.95) is up, while (0.7, 0.7)
	        // matches no direction.
	        if (Input.GetMouseButtonUp(0))
	        {
	            //save ended touch position as endPos
	            secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
	            
	            //create vector from the two points
	            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
	            
	            //normalize the 2d vector
	            currentSwipe.Normalize();
	            
	            //swipe upwards
	            if(currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
	            {
					Debug.Log("up swipe");
					// The camera moves against the swipe: up goes to -z and left goes to +x, in
					// 15-unit steps.
					cam.transform.Translate(0,0,-15);
	            }
	            //swipe down
	            if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
	            {
					Debug.Log("down swipe");
					cam.transform.Translate(0,0,15);
	            }
	            //swipe left
	            if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
	            {
					Debug.Log("left swipe");
					cam.transform.Translate(15,0,0);
	            }
	            //swipe right
	            if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
	            {
					cam.transform.Translate(-15,0,0);
					Debug.Log("right swipe");
	            }
	        }
	}
	/// <summary>
	/// select spot to attack by dragging the mouse left right
	/// with scrool functionality
	/// </summary> 
	public void Swipe_on_touch()
	{
				if (Input.touches.Length > 0)
				{
					// Only the first touch is read, and other fingers are ignored.
					Touch t = Input.GetTouch(0);
					if (t.phase == TouchPhase.Began)
					{
						firstPressPos = new Vector2(t.position.x,t.position.y);
					}
					
					if (t.phase == TouchPhase.Ended)
					{
						//save ended touch position as endPos
						secondPressPos = new Vector2(t.position.x,t.position.y);
						
						//create vector from the two points
						currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
						
						//normalize the 2d vector
						currentSwipe.Normalize();
						
						//swipe upwards
						if(currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
						{
							// Touch steps are 10 units, compared with 15 for the mouse.
							cam.transform.Translate(0,0,-10);

							Debug.Log("up swipe");

						}
						//swipe down
						if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
						{
							Debug.Log("down swipe");

							cam.transform.Translate(0,0,10);
						}
						//swipe left
						if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
						{
							Debug.Log("left swipe");

							cam.transform.Translate(10,0,0);
						}
						//swipe right
						if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
						{
							Debug.Log("right swipe");
							cam.transform.Translate(-10,0,0);
						}
					}
				}

	}
}
