/*
 * Checks the level that Program.Level builds with the ball at 9: the camera following until a
 * loss, score and level on restart, the interstitial flag per loss, the rewarded video's resume,
 * and a whole run of Main. xUnit makes a new instance for each test, so each test gets a fresh
 * level, while the static flags, PlayerPrefs and the scene index carry over between tests.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class: the statics are shared.
public class GameTests
{
    readonly GameObject cam = Program.Level(9);
    GameObject ball => cam.GetComponent<buttonsScript>().ball;
    GameObject panel => cam.GetComponent<uiScript>().gameOverPanel;
    static int level => SceneManager.GetActiveScene().buildIndex;
    /// <summary>
    /// A frame sends Update to the camera object only; the ball's script gets none.
    /// </summary>
    void Frame() => cam.SendMessage("Update");

    readonly StringWriter output = new();

    [Fact]
    public void CameraFollowsUntilALoss()
    {
        Console.SetOut(output);
        Frame();
        Frame();
        // From 20, two frames with the ball at 9 bring the camera to 17.
        Assert.Equal(17, cam.transform.position.y);
        ball.transform.position.y -= 1.5f;
        Frame();
        Assert.Equal(17, cam.transform.position.y);
        Program.Hit(ball, "danger");
        ball.transform.position.y = 0;
        Frame();
        Frame();
        Assert.Equal(17, cam.transform.position.y);
        // The loss plays the shatter clip once at volume 0.7, though two frames pass.
        Assert.Equal("shatter 0.7", output.ToString().Trim());
    }

    [Fact]
    public void Restart()
    {
        var buttons = cam.GetComponent<buttonsScript>();
        PlayerPrefs.SetInt("currentScore", 7);
        ball.SendMessage("Start");
        Assert.Equal(7, collisioncheck.score);
        SceneManager.LoadScene(5);
        Program.Hit(ball, "danger");
        buttons.restart();
        // A restart after a loss keeps build index 5 and zeroes both the score and the stored
        // currentScore.
        Assert.Equal((5, 0, 0), (level, collisioncheck.score, PlayerPrefs.GetInt("currentScore")));
        ball.SendMessage("Start");
        Program.Hit(ball, "finish");
        buttons.restart();
        // After a finish the restart moves from 5 to 6.
        Assert.Equal(6, level);
        SceneManager.LoadScene(10);
        buttons.restart();
        ball.SendMessage("Start");
        buttons.restart();
        Assert.Equal(1, level);
    }

    [Fact]
    public void OneInterstitialALevel()
    {
        uiScript.tAdShow = false; // as at the app's start
        Program.Hit(ball, "danger");
        Frame();
        Frame();
        Assert.True(panel.activeSelf);
        // Two frames after the loss the flag is down again, while the panel stays shown.
        Assert.False(uiScript.tAdShow);
        cam.GetComponent<buttonsScript>().resume();
        Program.Hit(ball, "danger");
        Frame();
        Assert.True(uiScript.tAdShow);
    }

    [Fact]
    public void RewardedVideoResumes()
    {
        var ads = cam.GetComponent<AdScript>();
        Program.Hit(ball, "danger");
        Frame();
        ads.showVideoAd();
        Assert.True(collisioncheck.isGameOver);
        Frame();
        Assert.False(collisioncheck.isGameOver || panel.activeSelf);
        Program.Hit(ball, "danger");
        ads.showVideoAd();
        Assert.True(ads.islod.activeSelf);
        ads.showVideoAd();
        Frame();
        Assert.False(collisioncheck.isGameOver || ads.islod.activeSelf);
    }

    [Fact]
    public void TheStart()
    {
        Console.SetOut(output);
        Program.Main();
        Assert.Matches(@"(?s)shatter 0.7\nframe 4: [^\n]* lost\n.*frame 7: ball 5, camera 13\n.* finished\n.*level 2", output.ToString());
    }
}
