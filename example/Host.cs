/*
 * Runs the game from a console as the engine and scene would. StartGame builds the game on fresh
 * text and image objects, optionally loads player JSON, then starts it. Main treats an input line
 * that begins with a brace as player data and any other line as a choice name, then prints the
 * screen.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Does the host's part, as Unity and the game's scene would: creates the game, starts it and presses its buttons
public static class Host
{
    public static RockPaperScissorsGame StartGame(string jsonData)
    {
        // Both choice images start on this one sprite, which is also the game's questionSprite.
        Sprite questionSprite = new Sprite { name = "?" };
        RockPaperScissorsGame game = new RockPaperScissorsGame
        {
            playerNameText = new Text(), opponentNameText = new Text(), resultText = new Text(),
            walletBalanceText = new Text(), betAmountText = new Text(),
            playerChoiceImage = new Image { sprite = questionSprite },
            opponentChoiceImage = new Image { sprite = questionSprite },
            rockSprite = new Sprite { name = "Rock" }, paperSprite = new Sprite { name = "Paper" },
            scissorsSprite = new Sprite { name = "Scissors" }, questionSprite = questionSprite
        };
        if (jsonData != null)
        {
            game.SetPlayerData(jsonData);
        }
        // Start is non-public, so it is reached through reflection, and it runs after
        // SetPlayerData so that it sees any loaded player.
        typeof(RockPaperScissorsGame).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, null);
        return game;
    }

    public static void Main(string[] args)
    {
        RockPaperScissorsGame game = StartGame(args.Length > 0 ? args[0] : null);
        // Starting empty makes the first pass print the initial state, and a name with no matching
        // public method yields null, so the ?. skips the call.
        string line = "";
        do
        {
            if (line.StartsWith("{"))
            {
                game.SetPlayerData(line);
            }
            else
            {
                typeof(RockPaperScissorsGame).GetMethod("PlayerSelect" + line)?.Invoke(game, null);
            }
            Console.WriteLine($"{game.playerNameText.text} [{game.playerChoiceImage.sprite.name}] vs " +
                              $"{game.opponentNameText.text} [{game.opponentChoiceImage.sprite.name}]\n" +
                              $"{game.walletBalanceText.text}  {game.betAmountText.text}\n{game.resultText.text}\n");
        } while ((line = Console.ReadLine()) != null);
    }
}
