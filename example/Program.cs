using System;
using UnityEngine;
using UnityEngine.StandIn;

// The example plays the engine's part for the play scene: 60 frames a second until game over or a
// minute of game time, clicking a clicker on screen once a second.
PlayScene.Build();
var score = Scenery.Get<ScoreManager>("Score Manager");
var combo = Scenery.Get<ComboManager>("Game Manager");
var health = GameObject.Find("Health Bar");
var gameOver = Scenery.Get<GameOver>("Game Over");
int frame = 0, clicks = 0;
string Health() => $"{health.transform.localScale.x / 2.1f:P0}";

while (!gameOver.bIsGameOver && frame < 60 * 60 && Application.loadedLevel == 0)
{
    Host.Mouse(Input.mousePosition);
    if (frame % 60 == 30)
    {
        var target = GameObject.FindWithTag("Clicker");
        var pixel = target != null ? Host.PixelOf(target.transform.position) : default;
        if (target != null && pixel.x >= 0 && pixel.x <= Screen.width && pixel.y >= 0 && pixel.y <= Screen.height)
        {
            Host.Mouse(pixel, 0);
            clicks++;
        }
    }
    Host.Frame();
    frame++;
    if (frame % 60 == 0)
        Console.WriteLine($"t={frame / 60,2}s  score={score.Score,4}  combo=x{combo.comboMultipler}  health={Health()}");
}
Console.WriteLine(gameOver.bIsGameOver
    ? $"Game over at {frame / 60f:F1}s: score {score.Score}, highest combo x{combo.HightestCombo}, {clicks} clicks."
    : $"Time up at {frame / 60f:F1}s: score {score.Score}, highest combo x{combo.HightestCombo}, health {Health()}, {clicks} clicks.");
