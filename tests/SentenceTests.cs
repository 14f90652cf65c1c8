/// <summary>
/// For each of five sentence cards, sighting the card should enable its model renderer, show the
/// four word buttons named card.word on the canvas and play AllAudio. Each button should leave only
/// its own clip playing, and losing the card should hide everything, stop sound and show MSG.
/// </summary>
public class SentenceTests
{
    [Theory]
    [InlineData("Nose")]
    [InlineData("Shoulder")]
    [InlineData("Stomach")]
    [InlineData("Teeth")]
    [InlineData("Thigh")]
    public void SeenCardShowsItsButtonsAndSentenceEachButtonPlaysItsClipAndLostCardHidesAll(string card)
    {
        var session = Host.Start("sentences");
        var model = session.Cards[card].transform.Find("model").GetComponent<Renderer>();
        session.Run("see " + card);
        Assert.True(model.enabled);
        Assert.All(new[] { "this", "is", "my", "object" }, word => Assert.True(session.Shown(card + "." + word)));
        Assert.Equal(new[] { "AllAudio" }, session.Playing(card));
        Assert.False(session.Shown("MSG"));

        foreach (var (word, clip) in new[] { ("this", "thisAudio"), ("is", "isAudio"), ("my", "myAudio"), ("object", "Obj4Audio") })
        {
            session.Run($"click {card}.{word}");
            Assert.Equal(new[] { clip }, session.Playing(card));
        }
        session.Run("extend " + card);
        Assert.Equal(new[] { "Obj4Audio" }, session.Playing(card));

        session.Run("lose " + card);
        Assert.False(model.enabled);
        Assert.Empty(session.Playing(card));
        Assert.True(session.Shown("MSG"));
        // Run returns a message instead of clicking when the button is no longer active.
        Assert.Equal($"button {card}.my is not active", session.Run($"click {card}.my"));
    }
}
