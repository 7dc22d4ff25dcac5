/*
 * Reacts once per loss: shows the game-over panel and raises the shared tAdShow flag; Reset hides
 * the panel and rearms it.
 */
using UnityEngine;

public class uiScript : MonoBehaviour
{
    public static bool tAdShow;
    public GameObject gameOverPanel;
    bool hasShownPanel;

    void Update()
    {
        if (collisioncheck.isGameOver && !hasShownPanel)
        {
            hasShownPanel = true;
            gameOverPanel.SetActive(true);
            tAdShow = true;
        }
    }

    public void Reset()
    {
        gameOverPanel.SetActive(false);
        hasShownPanel = false;
    }
}
