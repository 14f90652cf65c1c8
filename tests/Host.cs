// The engine's state is static, so the tests run one at a time, each in a scene of its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
    public static Session Start(string scene, string uploadUrl = "http://localhost/upload") =>
        new Session(scene, uploadUrl, NewDataPath());

    public static string NewDataPath() => Directory.CreateTempSubdirectory("cards").FullName;

    public static AudioSource Sound(this Session session, string card, string field) =>
        session.Cards[card].transform.Find(field).GetComponent<AudioSource>();

    public static bool Shown(this Session session, string canvasChild) =>
        session.Canvas.transform.Find(canvasChild).gameObject.activeSelf;

    public static string[] Playing(this Session session, string card) =>
        session.Cards[card].transform.GetComponentsInChildren<AudioSource>().Where(a => a.isPlaying).Select(a => a.gameObject.name).ToArray();
}
