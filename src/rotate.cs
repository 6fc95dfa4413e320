using UnityEngine;

public class rotate : MonoBehaviour {
    public Camera MainCamera;
    public float turnSpeed = 4.0f;      // Speed of camera turning when mouse moves in along an axis
    public float panSpeed = 4.0f;
    public float zoomSpeed = 4.0f;

    private Vector3 mouseOrigin;    // Position of cursor when mouse dragging starts
    private bool isPanning;
    private bool isRotating;    // Is the camera being rotated?
    private bool isZooming;
	private bool rotationLimit;


	private float rotationY;
	private float rotationX;





	// Use this for initialization
	void Start () {
		// Euler angles come back in 0 to 360; values above 20 are shifted negative so that, for
		// example, 350 becomes -10 and the clamps below work around zero.
		rotationX = transform.eulerAngles.x;
		rotationY = transform.eulerAngles.y;

		if (rotationX >20f) {
			rotationX-=360;
		}
		if (rotationY >20f) {
			rotationY-=360;
		}

	}

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            mouseOrigin = Input.mousePosition;
            isRotating = true;
			// Re-reads the current angles on each new drag so rotation continues from where the
			// camera is.
			rotationX = transform.eulerAngles.x;
			rotationY = transform.eulerAngles.y;

			if (rotationX >20f) {
				rotationX-=360;
			}
			if (rotationY >180f) {
				rotationY-=360;
			}
        }

        if (Input.GetMouseButtonDown(1))
        {
            mouseOrigin = Input.mousePosition;
            isPanning = true;
        }

        if (Input.GetMouseButtonDown(2))
        {
            mouseOrigin = Input.mousePosition;
            isZooming = true;
        }

        // Disable movements on button release
        if (!Input.GetMouseButton(0)) isRotating=false;
        if (!Input.GetMouseButton(1)) isPanning=false;
        if (!Input.GetMouseButton(2)) isZooming=false;

        // Rotate camera along X and Y axis
        if (isRotating)
        {
             // The offset is measured from the drag start, not from the last frame, so holding
             // still with an offset keeps turning.
             Vector3 pos = MainCamera.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);
        
			rotationY+= pos.x * turnSpeed;
			// Limits sideways turning to 30 degrees each way and tilt to 10.
			rotationY = Mathf.Clamp(rotationY, -30f, 30f);

			rotationX+= -pos.y * turnSpeed;
			rotationX = Mathf.Clamp(rotationX, -10f, 10f);
			
			
			transform.localEulerAngles = new Vector3(rotationX,rotationY,transform.localEulerAngles.z);
         
        }
    }
}
