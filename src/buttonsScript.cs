/*
 * Handles scene changes and resuming play for the game's buttons, reading the game state from
 * static collisioncheck flags. Game over reloads the current scene and zeroes the saved score,
 * while finishing a level moves on to the next build index. resume resets the ball's
 * collisioncheck and the camera's uiScript, and AdScript calls it after a reward.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class buttonsScript : MonoBehaviour
{
    public GameObject cam, ball;

    void Start()
    {

    }

    public void restart()
    {
            if (collisioncheck.isGameOver)
            {
                Application.LoadLevel(Application.loadedLevel);
                collisioncheck.score = 0;
                // Saves the zeroed score under "currentScore".
                PlayerPrefs.SetInt("currentScore", collisioncheck.score);
            }
            else if(collisioncheck.isGameFinish)
            {
                Debug.Log(SceneManager.GetActiveScene().buildIndex);
                // Build index 10 wraps to 1, so scene 0 is not reloaded.
                if (SceneManager.GetActiveScene().buildIndex == 10)
                {
                    SceneManager.LoadScene(1);
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
                }
            }

    }

    public void resume()
    {
        // Requires cam and ball to be assigned and to carry those components.
        ball.GetComponent<collisioncheck>().Reset();
        cam.GetComponent<uiScript>().Reset();
    }


    // Update is called once per frame
    void Update()
    {

    }
}
