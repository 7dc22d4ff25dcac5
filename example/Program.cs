/*
 * Runs one level without the engine's loop: Level builds the ball and the camera object with their
 * scripts and sends Start, Hit fakes a collision, and Main steps the frames by hand. Main drops
 * the ball one unit a frame from 12, so frame n logs ball 12 - n. Along the way it stages a loss,
 * a rewarded video and a finish, then restarts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

// Plays the engine for one level: builds it, sends Start and Update.
public static class Program
{
    // The level as its scene holds it, started; returns the camera object.
    public static GameObject Level(float ballY)
    {
        var ball = new GameObject();
        ball.transform.position = new Vector3(0, ballY, 0);
        ball.AddComponent<collisioncheck>();
        var cam = new GameObject();
        cam.transform.position = new Vector3(0, 20, -31);
        var camera = cam.AddComponent<CameraController>();
        camera.ball = ball;
        camera.audioSource = new AudioSource();
        camera.shatterClip = new AudioClip { name = "shatter" };
        var panel = new GameObject();
        panel.SetActive(false);
        cam.AddComponent<uiScript>().gameOverPanel = panel;
        var buttons = cam.AddComponent<buttonsScript>();
        buttons.cam = cam;
        buttons.ball = ball;
        cam.AddComponent<AdScript>().islod = new GameObject();
        // The ball's Start clears the shared game flags and reloads the score before the camera's
        // scripts start.
        ball.SendMessage("Start");
        cam.SendMessage("Start");
        return cam;
    }

    public static void Hit(GameObject ball, string tag) =>
        ball.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = tag } });

    public static void Main()
    {
        // Build index 1, so the restart after the finish logs level 2.
        SceneManager.LoadScene(1);
        var cam = Level(12);
        var ball = cam.GetComponent<buttonsScript>().ball;
        for (int frame = 1; frame <= 12; frame++)
        {
            ball.transform.position.y--;
            if (frame == 4) Hit(ball, "danger");
            if (frame == 6) cam.GetComponent<AdScript>().showVideoAd();
            if (frame == 11) Hit(ball, "finish");
            cam.SendMessage("Update");
            Debug.Log($"frame {frame}: ball {ball.transform.position.y}, camera {cam.transform.position.y}"
                + (collisioncheck.isGameOver ? " lost" : "") + (collisioncheck.isGameFinish ? " finished" : ""));
        }
        cam.GetComponent<buttonsScript>().restart();
        Debug.Log("level " + SceneManager.GetActiveScene().buildIndex);
    }
}
