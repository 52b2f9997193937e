// A stand-in for the community's web back end, which cannot be had here: it answers the four calls
// that SELDAVO.WebApi makes, from data.json and the text files in files/, with sessions in memory.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json.Nodes;

var app = WebApplication.CreateBuilder(args).Build();
var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))!;
var sessions = new ConcurrentDictionary<string, Session>();
// Per file type (1, 2, 3): the mod's flag that says the file exists (none: every mod has one), and
// the end of its file name.
var fileTypes = new Dictionary<int, (string? Flag, string Suffix)>
{
    [1] = (null, "mod"), [2] = ("hasTeamSpeakPlugin", "teamspeak"), [3] = ("hasUserConfig", "userconfig"),
};

object Error(string message, object[]? errors = null) => new { message, isError = true, detail = (string?)null, errors };
IResult Unauthorized() => Results.Json(Error("You are not signed in."), statusCode: 401);
Session? SessionOf(HttpContext http) =>
    http.Request.Cookies["SessionId"] is { } id && sessions.TryGetValue(id, out var session) ? session : null;
object CurrentUser(JsonNode user) => new { displayName = user["displayName"], roles = user["roles"] };
IEnumerable<JsonNode> ModsOf(JsonNode user) =>
    data["mods"]!.AsArray().Select(m => m!).Where(m => (bool)user["isMember"]! || !(bool)m["membersOnly"]!);

app.MapPost("/api/Account/Login", (LoginRequest login, HttpContext http) =>
{
    var missing = new[] { ("userName", login.UserName), ("password", login.Password) }
        .Where(field => string.IsNullOrEmpty(field.Item2))
        .Select(field => new { message = $"The field {field.Item1} is required.", controlID = field.Item1, id = field.Item1 })
        .ToArray();
    if (missing.Length > 0)
        return Results.BadRequest(Error("The request is invalid.", missing));
    var user = data["users"]!.AsArray().FirstOrDefault(u => (string?)u!["userName"] == login.UserName && (string?)u!["password"] == login.Password);
    if (user == null)
        return Results.BadRequest(Error("The user name or password is wrong."));
    var id = RandomNumberGenerator.GetHexString(32);
    var token = RandomNumberGenerator.GetHexString(32);
    sessions[id] = new Session(user, token);
    http.Response.Cookies.Append("SessionId", id, new CookieOptions { HttpOnly = true });
    http.Response.Cookies.Append("XSRF-TOKEN", token);
    return Results.Ok(new { user = CurrentUser(user) });
});

app.MapGet("/api/Account/CurrentUser", (HttpContext http) =>
    Results.Ok(new { user = SessionOf(http) is { } session ? CurrentUser(session.User) : null }));

app.MapGet("/api/Repository/Index", (HttpContext http) =>
{
    if (SessionOf(http) is not { } session)
        return Unauthorized();
    var user = session.User;
    return Results.Ok(new
    {
        userName = user["userName"], isMember = user["isMember"], mods = ModsOf(user),
        modSets = data["modSets"], servers = data["servers"],
    });
});

app.MapPost("/api/Repository/DownloadFile", (FileDownloadRequest request, HttpContext http) =>
{
    if (SessionOf(http) is not { } session)
        return Unauthorized();
    if (http.Request.Headers["X-XSRF-TOKEN"] != session.XsrfToken)
        return Results.BadRequest(Error("The X-XSRF-TOKEN header is missing or not this session's."));
    var mod = ModsOf(session.User).FirstOrDefault(m => (int)m["modId"]! == request.ModId);
    if (mod == null || !fileTypes.TryGetValue(request.RepositoryFileType ?? 0, out var type)
        || (type.Flag != null && !(bool)mod[type.Flag]!))
        return Results.NotFound(Error("There is no such file."));
    var name = $"{mod["folderName"]}-{type.Suffix}.txt";
    return Results.Bytes(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "files", name)), "text/plain", name);
});

app.Run();

record Session(JsonNode User, string XsrfToken);

record LoginRequest(string? UserName, string? Password, bool? RememberMe);

record FileDownloadRequest(int? ModId, int? RepositoryFileType);
