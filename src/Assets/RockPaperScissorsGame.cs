using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Serializable so JsonUtility.FromJson can fill these public fields from JSON keys of the same
/// names. The floats are widened into the game's double fields.
/// </summary>
[System.Serializable]
public class PlayerData
{
    public string playerName;
    public float walletBalance;
    public float betAmount;
}

public class RockPaperScissorsGame : MonoBehaviour
{
    public Text playerNameText;
    public Text opponentNameText;
    public Text resultText;
    public Text walletBalanceText;
    public Text betAmountText;

    public Image playerChoiceImage;
    public Image opponentChoiceImage;

    public Sprite rockSprite;
    public Sprite paperSprite;
    public Sprite scissorsSprite;
    public Sprite questionSprite;

    /// <summary>
    /// An empty name makes Start show "Guest".
    /// </summary>
    private string playerName = "";
    private string opponentName = "Computer";
    private double walletBalance;
    private double betAmount;

    private Choice playerChoice;
    private Choice opponentChoice;

    public enum Choice
    {
        Rock,
        Paper,
        Scissors
    }

    /// <summary>
    /// Replaces name, balance and bet from a JSON string, then refreshes the wallet text and
    /// prompt. If it runs before Start with a nonzero balance, Start keeps these values. A zero
    /// balance is replaced by Start's defaults.
    /// </summary>
    public void SetPlayerData(string jsonData)
    {
        PlayerData data = JsonUtility.FromJson<PlayerData>(jsonData);
        playerName = data.playerName;
        playerNameText.text = data.playerName;
        walletBalance = data.walletBalance;
        betAmount = data.betAmount;
        UpdateWalletUI();
        resultText.text = "Place your bet and choose Rock, Paper, or Scissors!";
    }

    // Update wallet and bet amount UI
    private void UpdateWalletUI()
    {
        // Default ToString formatting is used, so a balance of 100 shows "Wallet: $100", not
        // "$100.00".
        walletBalanceText.text = "Wallet: $" + walletBalance.ToString();
        betAmountText.text = "Bet: $" + betAmount.ToString();
    }

    private void Start()
    {
        playerNameText.text = playerName == "" ? "Guest" : playerName;
        opponentNameText.text = opponentName;

        // A zero balance gets a starting balance of 100 and a bet of 10.
        if (walletBalance == 0)
        {
            walletBalance = 100.00;
            betAmount = 10.00;
        }

        UpdateWalletUI();
    }

    // Rock, Paper, Scissors for player
    public void PlayerSelectRock()
    {
        playerChoice = Choice.Rock;
        playerChoiceImage.sprite = rockSprite;
        PlayGame();
    }

    public void PlayerSelectPaper()
    {
        playerChoice = Choice.Paper;
        playerChoiceImage.sprite = paperSprite;
        PlayGame();
    }

    public void PlayerSelectScissors()
    {
        playerChoice = Choice.Scissors;
        playerChoiceImage.sprite = scissorsSprite;
        PlayGame();
    }

    // Play the game: random opponent choice and determine winner
    private void PlayGame()
    {
        // Checked after the Select method has already swapped the player's sprite. For example,
        // with a balance of 5 and a bet of 10, nothing else changes but the message.
        if (betAmount > walletBalance)
        {
            resultText.text = "Not enough funds for this bet!";
            return;
        }

        // Random.Range with int arguments excludes the upper bound, so this yields 0–2, which maps
        // to Rock, Paper, Scissors in enum order.
        opponentChoice = (Choice)Random.Range(0, 3);
        SetOpponentChoiceImage();

        // DetermineWinner changes walletBalance as a side effect, so UpdateWalletUI must come
        // after it to show the settled amount.
        string result = DetermineWinner(playerChoice, opponentChoice);
        UpdateWalletUI();
        resultText.text = $"Player chose {playerChoice}\n" +
                         $"Opponent chose {opponentChoice}\n" +
                         $"{result}\n" +
                         $"Wallet Balance {walletBalance}";
    }

    // Set opponent's choice image based on random selection
    private void SetOpponentChoiceImage()
    {
        switch (opponentChoice)
        {
            case Choice.Rock:
                opponentChoiceImage.sprite = rockSprite;
                break;
            case Choice.Paper:
                opponentChoiceImage.sprite = paperSprite;
                break;
            case Choice.Scissors:
                opponentChoiceImage.sprite = scissorsSprite;
                break;
        }
    }

    // Determine winner and update wallet balance
    private string DetermineWinner(Choice player, Choice opponent)
    {
        // A draw leaves the balance untouched.
        if (player == opponent)
        {
            return "It's a Draw!";
        }

        // These three pairs are the only wins; any other unequal pair is a loss. With a balance of
        // 100 and a bet of 10, a win gives 110 and a loss gives 90.
        if ((player == Choice.Rock && opponent == Choice.Scissors) ||
            (player == Choice.Scissors && opponent == Choice.Paper) ||
            (player == Choice.Paper && opponent == Choice.Rock))
        {
            walletBalance += betAmount;
            return "Player Wins!";
        }
        else
        {
            walletBalance -= betAmount;
            return "Opponent Wins!";
        }
    }
}
