/// <summary>
/// Drives the professions scene with Session commands and checks ThreeScript. The checks cover the
/// renderers of Obj1 and Object, the Take 001 animation and its speed, per-card counts, which clips
/// play, the buttons in PlayerLoop.ButtonsDrawn, and a snapshot written to the gallery folder. The
/// snapshot test moves time forward with waits and compares the folder before and after, so it
/// looks only at the new file.
/// </summary>
public class ProfessionTests
{
    /// <summary>
    /// Visibility is judged by the enabled Renderer here, not by activeSelf as in the body-parts
    /// tests.
    /// </summary>
    static bool Shown(GameObject model) => model.GetComponent<Renderer>().enabled;

    [Fact]
    public void SeenCardShowsAnimatesAndCountsAndLostCardHidesAndStops()
    {
        var session = Host.Start("professions");
        var nurse = session.Cards["Nurse"].GetComponent<ThreeScript>();
        // These values are set before the sighting so the checks below show that it copies
        // objspeed into the animation speed and moves Object back to local x 0.
        nurse.objspeed = 1.5f;
        nurse.Object.transform.localPosition = new Vector3(3, 0, 0);
        session.Run("see Nurse");

        Assert.True(Shown(nurse.Obj1) && Shown(nurse.Object));
        Assert.Equal(new[] { "allobj1sound" }, session.Playing("Nurse"));
        var animation = nurse.Object.GetComponent<Animation>();
        Assert.True(animation.IsPlaying("Take 001"));
        Assert.Equal(1.5f, animation["Take 001"].speed);
        Assert.Equal(0, nurse.Object.transform.localPosition.x);
        Assert.Equal(1, nurse.Card_Nurse_Count);
        Assert.False(session.Shown("MSG"));

        // A word clip is started before the loss, so the Empty check shows that losing the card
        // stops word clips as well.
        session.Run("tap 400 1000");
        session.Run("lose Nurse");
        Assert.False(Shown(nurse.Obj1) || Shown(nurse.Object));
        Assert.Empty(session.Playing("Nurse"));
        Assert.True(session.Shown("MSG"));
        Assert.Empty(PlayerLoop.ButtonsDrawn);
    }

    [Fact]
    public void ButtonsCountPlayAndScale()
    {
        var session = Host.Start("professions");
        var judge = session.Cards["Judge"].GetComponent<ThreeScript>();
        session.Run("see Judge");
        // Each single-element check shows that a new clip leaves only itself playing. The local
        // button sits at 1700,650, the default one at 1700,800, and the word buttons at y 1000, x
        // 400, 800 and 1200.
        session.Run("tap 1700 650");
        Assert.Equal(1, judge.LocalLang_Judge_Count);
        Assert.Equal(new[] { "allobj1soundTelugu" }, session.Playing("Judge"));
        session.Run("tap 1700 800");
        Assert.Equal(1, judge.DefaultLang_Judge_Count);
        Assert.Equal(new[] { "allobj1sound" }, session.Playing("Judge"));
        foreach (var (x, word) in new[] { (400, "wordsound1"), (800, "wordsound2"), (1200, "wordsound3") })
        {
            session.Run($"tap {x} 1000");
            Assert.Equal(new[] { word }, session.Playing("Judge"));
        }
        // Moving to extended tracking is not treated as a loss, because the last word clip keeps
        // playing.
        session.Run("extend Judge");
        Assert.Equal(new[] { "wordsound3" }, session.Playing("Judge"));

        // This scene scales with KeypadPlus and KeypadMinus rather than the arrows: 1 goes to
        // 1.01, then to 0.99.
        session.Run("key KeypadPlus");
        Assert.Equal(1.01, judge.Obj1.transform.localScale.x, 3);
        session.Run("key KeypadMinus");
        session.Run("key KeypadMinus");
        Assert.Equal(0.99, judge.Obj1.transform.localScale.x, 3);
    }

    [Fact]
    public void SnapHidesTheButtonsCapturesAndMovesTheFileToTheGallery()
    {
        var session = Host.Start("professions");
        // The gallery folder must exist beforehand, since Directory.GetFiles throws
        // DirectoryNotFoundException otherwise.
        var before = Directory.GetFiles("/mnt/sdcard/DCIM/ABCLearn/");
        session.Run("see Nurse");
        // The tap at 1750,250 starts the snapshot. At 0.3 s the buttons are hidden but the camera
        // sound has not started, at 0.6 s it plays, and by 1.2 s the file exists and the buttons
        // are back.
        session.Run("tap 1750 250");
        session.Run("wait 0.3");
        Assert.Empty(PlayerLoop.ButtonsDrawn);
        var camsound = GameObject.Find("camsound").GetComponent<AudioSource>();
        Assert.False(camsound.isPlaying);

        session.Run("wait 0.3");
        Assert.True(camsound.isPlaying);
        session.Run("wait 0.6");
        var shot = Assert.Single(Directory.GetFiles("/mnt/sdcard/DCIM/ABCLearn/").Except(before));
        // The file is deleted before the name check, so the gallery keeps no test shot even if the
        // match fails.
        File.Delete(shot);
        // The expected name is ABCLearn, the card name, then six dash-separated digit groups, the
        // first of four digits.
        Assert.Matches(@"/ABCLearn_Nurse_\d{4}-\d\d-\d\d-\d\d-\d\d-\d\d\.png$", shot);
        Assert.NotEmpty(PlayerLoop.ButtonsDrawn);
    }

    [Fact]
    public void FireManStopsBothAnimationsAndNavyAndArmyCountAsOfficers()
    {
        var session = Host.Start("professions");
        var fireMan = session.Cards["FireMan"].GetComponent<ThreeScript>();
        // The animation is started by hand, so the check shows that seeing FireMan stops it.
        fireMan.Object.GetComponent<Animation>().Play("Take 001");
        session.Run("see FireMan");
        Assert.False(fireMan.Object.GetComponent<Animation>().IsPlaying("Take 001"));
        Assert.Equal(1, fireMan.Card_FireMan_Count);

        session.Run("see Navy");
        session.Run("tap 1700 800");
        session.Run("see Army");
        Assert.Equal(1, session.Cards["Navy"].GetComponent<ThreeScript>().Card_NavyOfficer_Count);
        Assert.Equal(1, session.Cards["Army"].GetComponent<ThreeScript>().Card_ArmyOfficer_Count);
    }

    [Theory]
    [InlineData(0, "allobj1soundTelugu", "wordsound1")]
    [InlineData(1, "allobj1soundHindi", "wordsound1")]
    [InlineData(2, "allobj1soundUS", "wordsound1US")]
    public void DropdownIndexPicksTheNarrationAndTheWord(int index, string narration, string word)
    {
        var session = Host.Start("professions");
        session.Run("select " + index);
        session.Run("see Pilot");
        session.Run("tap 1700 650");
        Assert.Equal(new[] { narration }, session.Playing("Pilot"));
        session.Run("tap 400 1000");
        Assert.Equal(new[] { word }, session.Playing("Pilot"));
    }

    [Fact]
    public void LosingTheCardStopsTheHindiNarration()
    {
        var session = Host.Start("professions");
        session.Run("select 1");
        session.Run("see Chef");
        session.Run("tap 1700 650");
        session.Run("lose Chef");
        Assert.False(session.Sound("Chef", "allobj1soundHindi").isPlaying);
    }
}
