/// <summary>
/// Drives the body-parts scene through a Session from Host.Start, each test with a fresh temp data
/// folder, using text commands (see, lose, tap x y, key, select). It checks the fourScript fields,
/// the model transforms, which child AudioSources are playing and what PlayerLoop drew. The tests
/// cover a card's model being shown and counted, the language, word and scale controls, the
/// dropdown choice kept across sessions, a card name that matches no count, and one card replacing
/// another.
/// </summary>
public class BodyPartTests
{
    [Fact]
    public void SeenCardShowsAndCountsItsModelAndLostCardLeavesItFloatingBeforeTheCamera()
    {
        var session = Host.Start("bodyparts");
        var nose = session.Cards["nose"].GetComponent<fourScript>();
        var model = nose.Obj1.transform;
        session.Run("see nose");
        // The scale step and the local-language tap come before the loss, so the second sighting
        // can be checked to bring the scale back to 1 even after UpArrow.
        session.Run("key UpArrow");
        session.Run("tap 1700 650");
        session.Run("lose nose");

        Assert.Empty(session.Playing("nose"));
        Assert.True(nose.Obj1.activeSelf);
        // After the loss, the model stays active instead of hiding. It is left at world x 0, y 0,
        // z 10.3 and turned 180 degrees about y, and the card's lang button is still drawn.
        Assert.Equal(0, model.position.x, 3);
        Assert.Equal(0, model.position.y, 3);
        Assert.Equal(10.3, model.position.z, 3); // the camera stands at z -10
        Assert.Equal(180, model.eulerAngles.y, 2);
        Assert.Contains(nose.lang, PlayerLoop.ButtonsDrawn);
        Assert.False(session.Shown("MSG"));

        session.Run("see nose");
        // On the second sighting only the default narration plays, the count reaches 2 for two
        // sightings, and position z and rotation y return to 0.
        Assert.Equal(new[] { "allobj1soundInd" }, session.Playing("nose"));
        Assert.True(nose.Obj1.GetComponent<Animation>().IsPlaying("nose"));
        Assert.Equal(2, nose.Card_Nose_Count);
        Assert.Equal(1, model.localScale.x, 3);
        Assert.Equal(0, model.position.z, 3);
        Assert.Equal(0, model.eulerAngles.y, 2);
    }

    [Fact]
    public void ButtonsCountPlayAndScale()
    {
        var session = Host.Start("bodyparts");
        var ear = session.Cards["ear"].GetComponent<fourScript>();
        var animation = ear.Obj1.GetComponent<Animation>();
        session.Run("see ear");
        // The sighting started this sound and animation, so they are stopped here to show that the
        // tap below starts them again.
        ear.allobj1soundInd.Stop();
        animation.Stop();

        // Button layout as used here: 1700,800 is the default-language button, 1700,650 the
        // local-language one, and y 1000 at x 200, 600, 1000, 1400 the four word buttons.
        session.Run("tap 1700 800");
        Assert.Equal(1, ear.DefaultLang_Ear_Count);
        Assert.True(ear.allobj1soundInd.isPlaying);
        Assert.True(animation.IsPlaying("ear"));
        session.Run("tap 1700 650");
        Assert.Equal(1, ear.LocalLang_Ear_Count);
        Assert.True(ear.allobj1soundTelugu.isPlaying);
        foreach (var (x, word) in new[] { (200, ear.wordsound1US), (600, ear.wordsound2US), (1000, ear.wordsound3US), (1400, ear.wordsound4US) })
        {
            session.Run($"tap {x} 1000");
            Assert.True(word.isPlaying);
        }

        // Each key moves the scale by 0.01. UpArrow takes it from 1 to 1.01, and two DownArrow
        // presses take it to 0.99.
        session.Run("key UpArrow");
        Assert.Equal(1.01, ear.Obj1.transform.localScale.x, 3);
        session.Run("key DownArrow");
        session.Run("key DownArrow");
        Assert.Equal(0.99, ear.Obj1.transform.localScale.x, 3);
        // Return counts as a press of both language buttons, so each count goes from 1 to 2.
        session.Run("key Return");
        Assert.Equal(2, ear.DefaultLang_Ear_Count);
        Assert.Equal(2, ear.LocalLang_Ear_Count);
    }

    [Fact]
    public void LanguageChosenBeforeQuittingIsSetAtTheNextStart()
    {
        var data = Host.NewDataPath();
        // Both sessions share one data folder, so the second one reads back the dropdown value
        // chosen before the first one ended.
        new Session("bodyparts", "http://localhost/upload", data).Run("select 2");
        Assert.Equal(2, new Session("bodyparts", "http://localhost/upload", data).Dropdown.value);
    }

    [Fact]
    public void CardNameThatNoBranchMatchesCountsNothing()
    {
        var session = Host.Start("bodyparts");
        var card = session.Cards["nose"];
        // A name that differs from "nose" only in case matches no counting branch, so even Return
        // below leaves the counts at 0.
        card.GetComponent<Vuforia.TrackableBehaviour>().TrackableName = "Nose";
        session.Run("see nose");
        session.Run("key Return");
        // Every public int field of fourScript is collected, so any int field added later must
        // also stay 0 here.
        var counts = typeof(fourScript).GetFields().Where(f => f.FieldType == typeof(int)).Select(f => f.GetValue(card.GetComponent<fourScript>()));
        Assert.All(counts, count => Assert.Equal(0, count));
    }

    [Theory]
    [InlineData(0, "allobj1soundTelugu")]
    [InlineData(1, "allobj1Hindi")]
    [InlineData(2, "allobj1US")]
    public void DropdownIndexPicksTheLocalNarration(int index, string narration)
    {
        var session = Host.Start("bodyparts");
        session.Run("select " + index);
        session.Run("see hand");
        // The default narration that the sighting started is stopped, so after the tap the only
        // sound playing is the local narration picked by the index.
        session.Sound("hand", "allobj1soundInd").Stop();
        session.Run("tap 1700 650");
        Assert.Equal(new[] { narration }, session.Playing("hand"));
    }

    [Fact]
    public void SecondCardHidesTheFirstCardsModelAndFloatingButtons()
    {
        var session = Host.Start("bodyparts");
        var nose = session.Cards["nose"].GetComponent<fourScript>();
        session.Run("see nose");
        session.Run("lose nose");
        // Seeing another card after the first was lost hides the first card's model, clears its
        // mGUIbutton and stops drawing its lang button.
        session.Run("see fingers");

        Assert.False(nose.Obj1.activeSelf);
        Assert.False(nose.mGUIbutton);
        Assert.DoesNotContain(nose.lang, PlayerLoop.ButtonsDrawn);
        Assert.True(session.Cards["fingers"].GetComponent<fourScript>().Obj1.activeSelf);
        Assert.Equal(1, session.Cards["fingers"].GetComponent<fourScript>().Card_Finger_Count);
    }
}
