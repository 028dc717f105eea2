using System.Collections.Generic;
using Xunit;

public class GameTests
{
    const string Ann = "{\"playerName\":\"Ann\",\"walletBalance\":50,\"betAmount\":5}";

    [Fact]
    public void StartShowsGuestComputerAndDefaultWallet()
    {
        RockPaperScissorsGame game = Host.StartGame(null);
        Assert.Equal("Guest", game.playerNameText.text);
        Assert.Equal("Computer", game.opponentNameText.text);
        Assert.Equal("Wallet: $100", game.walletBalanceText.text);
        Assert.Equal("Bet: $10", game.betAmountText.text);
    }

    [Fact]
    public void SetPlayerDataShowsPlayerWalletAndBet()
    {
        RockPaperScissorsGame game = Host.StartGame(null);
        game.SetPlayerData(Ann);
        Assert.Equal("Ann", game.playerNameText.text);
        Assert.Equal("Wallet: $50", game.walletBalanceText.text);
        Assert.Equal("Bet: $5", game.betAmountText.text);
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
        string[] result = game.resultText.text.Split('\n');
        Assert.Equal(choice, game.playerChoiceImage.sprite.name);
        Assert.Equal("Opponent chose " + game.opponentChoiceImage.sprite.name, result[1]);
        Dictionary<string, string> wallets = new Dictionary<string, string>
        {
            ["Player Wins!"] = "Wallet: $110", ["It's a Draw!"] = "Wallet: $100", ["Opponent Wins!"] = "Wallet: $90"
        };
        Assert.Equal(wallets[result[2]], game.walletBalanceText.text);
    }
}
