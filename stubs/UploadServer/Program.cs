// Stand-in for the server that SaveData posts its usage report to, which can't be had here: it takes a
// POST to /upload with the multipart form field "theFile", saves the file under its folder by the
// file's base name, and answers with what it saved. Start: --urls http://127.0.0.1:5080 [--folder DIR]
UploadServer.Create(args).Run();

public static class UploadServer
{
    public static WebApplication Create(string[] args)
    {
        var app = WebApplication.Create(args);
        var folder = Path.GetFullPath(app.Configuration["folder"] ?? "uploads");
        app.MapPost("/upload", async (HttpRequest request) =>
        {
            var file = request.HasFormContentType ? (await request.ReadFormAsync()).Files["theFile"] : null;
            if (file == null)
                return Results.BadRequest("no form field theFile");
            Directory.CreateDirectory(folder);
            var name = Path.GetFileName(file.FileName);
            using (var saved = File.Create(Path.Combine(folder, name)))
                await file.CopyToAsync(saved);
            return Results.Text("saved " + name + ", " + file.Length + " bytes");
        });
        return app;
    }
}
