/*
 * Moves the camera down after the ball and plays a shatter sound once at game over. It publishes
 * the ball height as the static ballY.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public GameObject ball;
    float cameraY;
    public static float ballY;
    float offset;
    float newValue;
    bool follow;
    public float smoothSpeed = 1f;
    public AudioSource audioSource;
    public AudioClip shatterClip;
    bool isPlayed;

    // Use this for initialization
    void Start()
    {
        Debug.Log("play");
    }

    // Update is called once per frame
    void Update()
    {
        if (collisioncheck.isGameOver && !isPlayed)
        {
            audioSource.PlayOneShot(shatterClip, 0.7f);
            isPlayed = true;
        }


        if (!collisioncheck.isGameFinish && !collisioncheck.isGameOver)
        {

            cameraY = transform.position.y;
            ballY = ball.transform.position.y;
            // For example, with the camera at y 10 and the ball at 0, offset is 2, so following
            // starts and the target y is 8.
            offset = cameraY - 8f - ballY;

            // Following starts at 2 or more and stops below 0.5, so small movements don't make the
            // camera jitter.
            if(offset >= 2)
            {
                follow = true;
            }

            if (follow)
            {
                newValue = cameraY - offset;
                Vector3 desiredPosition = new Vector3(0, newValue, -31);
                // Lerp clamps its factor to [0, 1], so the default smoothSpeed of 1 snaps straight
                // to the target.
                Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed);
                transform.position = smoothedPosition;

                if(offset < 0.5)
                {
                    follow = false;
                }
            }
        }

    }
}
