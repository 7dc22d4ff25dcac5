using UnityEngine;

public class collisioncheck : MonoBehaviour
{
    public static bool isGameOver, isGameFinish;
    public static int score;

    // The statics outlive a scene load: each level starts clear, with the score that restart stored.
    void Start()
    {
        isGameOver = isGameFinish = false;
        score = PlayerPrefs.GetInt("currentScore");
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "danger") isGameOver = true;
        if (collision.gameObject.tag == "finish") isGameFinish = true;
    }

    public void Reset()
    {
        isGameOver = false;
    }
}
