/*
 * Checks the game through Host.StartGame and the UI objects it fills. Starting or calling
 * SetPlayerData shows the player or Guest, the wallet and a $10 bet. A round shows both choices
 * and moves the wallet by the bet, and a bet larger than the wallet is refused. The private
 * DetermineWinner, called by reflection, returns the outcome and adjusts walletBalance.
 */
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using Choice = RockPaperScissorsGame.Choice;

public class GameTests
{
    /// <summary>
    /// Wallet 5 is below bet 10, so any round played with this player is refused.
    /// </summary>
    const string Ann = "{\"playerName\":\"Ann\",\"walletBalance\":5,\"betAmount\":10}";

    [Theory]
    [InlineData(null, "Guest", "Wallet: $100")]
    [InlineData(Ann, "Ann", "Wallet: $5")]
    public void StartShowsPlayerOrGuestComputerWalletAndBet(string jsonData, string name, string wallet)
    {
        RockPaperScissorsGame game = Host.StartGame(jsonData);
        Assert.Equal(name, game.playerNameText.text);
        Assert.Equal("Computer", game.opponentNameText.text);
        Assert.Equal(wallet, game.walletBalanceText.text);
        Assert.Equal("Bet: $10", game.betAmountText.text);
    }

    [Fact]
    public void SetPlayerDataShowsPlayerWalletAndBet()
    {
        RockPaperScissorsGame game = Host.StartGame(null);
        game.SetPlayerData(Ann);
        Assert.Equal("Ann", game.playerNameText.text);
        Assert.Equal("Wallet: $5", game.walletBalanceText.text);
        Assert.Equal("Bet: $10", game.betAmountText.text);
        Assert.Equal("Place your bet and choose Rock, Paper, or Scissors!", game.resultText.text);
    }

    [Theory]
    [InlineData("Rock")]
    [InlineData("Paper")]
    [InlineData("Scissors")]
    public void RoundShowsChoicesAndMovesBet(string choice)
    {
        RockPaperScissorsGame game = Host.StartGame(null);
        typeof(RockPaperScissorsGame).GetMethod("PlayerSelect" + choice).Invoke(game, null);
        // The result text is read by line: index 1 names the opponent's choice and index 2 the
        // outcome.
        string[] result = game.resultText.text.Split('\n');
        Assert.Equal(choice, game.playerChoiceImage.sprite.name);
        Assert.Equal("Opponent chose " + game.opponentChoiceImage.sprite.name, result[1]);
        // The opponent's choice is random, so the expected wallet is looked up by the shown
        // outcome. From 100 with a 10 bet, a win gives 110, a draw 100 and a loss 90.
        Dictionary<string, string> wallets = new()
        {
            ["Player Wins!"] = "Wallet: $110", ["It's a Draw!"] = "Wallet: $100", ["Opponent Wins!"] = "Wallet: $90"
        };
        Assert.Equal(wallets[result[2]], game.walletBalanceText.text);
    }

    [Fact]
    public void RoundNeedsWalletToCoverBet()
    {
        RockPaperScissorsGame game = Host.StartGame(Ann);
        game.PlayerSelectRock();
        Assert.Equal("Not enough funds for this bet!", game.resultText.text);
    }

    [Theory]
    [InlineData(Choice.Paper, Choice.Paper, "It's a Draw!", 0)]
    [InlineData(Choice.Rock, Choice.Scissors, "Player Wins!", 10)]
    [InlineData(Choice.Scissors, Choice.Paper, "Player Wins!", 10)]
    [InlineData(Choice.Paper, Choice.Rock, "Player Wins!", 10)]
    [InlineData(Choice.Rock, Choice.Paper, "Opponent Wins!", -10)]
    public void DetermineWinnerMovesBet(Choice player, Choice opponent, string result, double moved)
    {
        RockPaperScissorsGame game = Host.StartGame(null);
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        Assert.Equal(result, game.GetType().GetMethod("DetermineWinner", flags).Invoke(game, new object[] { player, opponent }));
        // moved is a double, so the expected value is a double. For example, Rock against Paper
        // returns "Opponent Wins!" and leaves 100 - 10 = 90.
        Assert.Equal(100 + moved, game.GetType().GetField("walletBalance", flags).GetValue(game));
    }
}
