/*
 * Each frame, mouse movement sets the main camera's yaw and pitch, and keys move this object:
 * Space and LeftShift move it up and down, and W and S move it along the flat part of its own
 * forward direction. Start locks the cursor so mouse input drives only the view.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public float sensitivity = 10;
    public float maxYAngle = 80f;
    public float movingSpeed = 100f;
    private Vector2 currentRotation;
    void Update()
    {
        currentRotation.x += Input.GetAxis("Mouse X") * sensitivity;
        currentRotation.y -= Input.GetAxis("Mouse Y") * sensitivity;
        // Yaw wraps into 0–360 so it stays bounded, and pitch is clamped so the view cannot flip
        // over; with the default that range is -80 to 80.
        currentRotation.x = Mathf.Repeat(currentRotation.x, 360);
        currentRotation.y = Mathf.Clamp(currentRotation.y, -maxYAngle, maxYAngle);

        Camera.main.transform.rotation = Quaternion.Euler(currentRotation.y, currentRotation.x, 0);

        float akc = 0f;
        if (Input.GetKey(KeyCode.Space))
        {
            akc = 1f;
        }
        else if (Input.GetKey(KeyCode.LeftShift))
        {
            akc = -1f;
        }
        // Speed is scaled by 10 and deltaTime, so with movingSpeed 100 the object rises 1000 units
        // per second while Space is held.
        transform.position += new Vector3(0f, Time.deltaTime * 10 * movingSpeed * akc, 0f);
        if (Input.GetKey(KeyCode.W))
        {
            // Dropping the forward vector's y keeps W/S motion horizontal when the view is tilted.
            transform.position += new Vector3(transform.forward.x, 0f, transform.forward.z) * Time.deltaTime * 10 * movingSpeed;
        }
        else if (Input.GetKey(KeyCode.S))
        {
            transform.position -= new Vector3(transform.forward.x, 0f, transform.forward.z) * Time.deltaTime * 10 * movingSpeed;
        }
    }

    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }
}
