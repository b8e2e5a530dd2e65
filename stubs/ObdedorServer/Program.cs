// Stands in for the Obdedor backend: organisations, users and driver keys from seed.json; sessions, evaluations, pictures, GCM tokens and notification acknowledgements in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Logging;

var builder = WebApplication.CreateBuilder(args);
// Keeps the start-up lines and what the handlers print; drops the per-request log.
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();

var seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")), JsonSerializerOptions.Web);
var gate = new object();
var sessions = new Dictionary<string, Account>();
var evaluations = new List<Evaluation>();
var pictures = new Dictionary<int, (byte[] Bytes, string Type)>();
var gcmTokens = new Dictionary<string, Account>();
var acknowledgements = new List<(Account User, int Id)>();

IResult Error(int status, string text) => Results.Json(new { error = text }, statusCode: status);
Account Me(HttpContext context) => (Account)context.Items["user"];
// Organisation and e-mail are matched as a person would type them: trimmed, in any case.
Account Find(string organization, string email) => seed.organizations
    .Where(o => string.Equals(o.key, organization?.Trim(), StringComparison.OrdinalIgnoreCase))
    .SelectMany(o => o.users)
    .FirstOrDefault(u => string.Equals(u.email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
bool IsWorkDay(Account user, DateTime day) => user.work_days[((int)day.DayOfWeek + 6) % 7];

var api = app.MapGroup("/api").AddEndpointFilter(async (context, next) =>
{
    var version = context.HttpContext.Request.Headers["Api-Version"].ToString();
    return version.Split('.')[0] == "2" ? await next(context) : Error(400, "Unsupported API version: " + version);
});
var signedIn = api.MapGroup("").AddEndpointFilter(async (context, next) =>
{
    var header = context.HttpContext.Request.Headers.Authorization.ToString();
    lock (gate)
    {
        if (!header.StartsWith("Bearer ") || !sessions.TryGetValue(header.Substring(7), out var user))
            return Error(401, "Not signed in.");
        context.HttpContext.Items["user"] = user;
    }
    return await next(context);
});

api.MapPost("/login", (Credentials body) =>
{
    var user = Find(body.organization, body.email);
    if (user == null || !user.HasPassword(body.password))
        return Error(401, "Wrong organisation, e-mail address or password.");
    var token = Guid.NewGuid().ToString("N");
    lock (gate)
        sessions[token] = user;
    return Results.Json(new { token });
});

api.MapPost("/password_reset", (Credentials body) =>
{
    var user = Find(body.organization, body.email);
    if (user == null)
        return Error(404, "No user with this e-mail address in this organisation.");
    // A real server mails this; the stand-in prints it.
    Console.WriteLine($"Mail to {user.email}: Hello {user.first_name}, your password reset code is {Guid.NewGuid().ToString("N").Substring(0, 8)}.");
    return Results.Ok();
});

signedIn.MapGet("/user", (HttpContext context) => Me(context));

signedIn.MapPut("/user", (HttpContext context, Account body) =>
{
    if (body.work_days?.Count != 7)
        return Error(400, "Work days need seven entries, Monday first.");
    var user = Me(context);
    lock (gate)
    {
        user.work_days = body.work_days;
        user.reminder_times = body.reminder_times;
        user.out_of_office_until = body.out_of_office_until;
        user.general_notifications = body.general_notifications;
    }
    return Results.Json(user);
});

signedIn.MapPatch("/user/driver_ranking", (HttpContext context, List<DriverRanking> body) =>
{
    var user = Me(context);
    lock (gate)
        user.driver_ranking = body;
    return user;
});

signedIn.MapPost("/user/picture", async (HttpContext context) =>
{
    var file = (await context.Request.ReadFormAsync()).Files["picture"];
    if (file == null)
        return Error(400, "No picture in the upload.");
    var bytes = new MemoryStream();
    await file.CopyToAsync(bytes);
    new FileExtensionContentTypeProvider().TryGetContentType(file.FileName, out var type);
    var user = Me(context);
    lock (gate)
    {
        var id = pictures.Count + 1;
        pictures[id] = (bytes.ToArray(), type ?? "application/octet-stream");
        // A new address per upload, so the app does not show a cached older picture.
        user.picture_url = $"{context.Request.Scheme}://{context.Request.Host}/pictures/{id}/{Uri.EscapeDataString(file.FileName)}";
    }
    return Results.Json(user);
});

// Outside /api: image loaders fetch the picture without the session token.
app.MapGet("/pictures/{id:int}/{name}", (int id, string name) =>
{
    lock (gate)
        return pictures.TryGetValue(id, out var picture) ? Results.File(picture.Bytes, picture.Type) : Results.NotFound();
});

signedIn.MapGet("/evaluations", (HttpContext context, DateTime start, DateTime end) =>
{
    var user = Me(context);
    var days = new List<Evaluation>();
    lock (gate)
    {
        for (var day = start.Date; day < end.Date; day = day.AddDays(1))
        {
            // Each work day up to today has an evaluation to fill in; other days have none (id 0).
            var workDay = IsWorkDay(user, day);
            var evaluation = workDay && day <= DateTime.Today ? evaluations.Find(e => e.owner == user && e.date == day) : null;
            if (evaluation == null && workDay && day <= DateTime.Today)
            {
                evaluation = new Evaluation { id = evaluations.Count + 1, date = day, owner = user };
                evaluations.Add(evaluation);
            }
            evaluation ??= new Evaluation { date = day };
            evaluation.is_work_day = workDay;
            days.Add(evaluation);
        }
    }
    return days;
});

signedIn.MapPut("/evaluations/{id:int}", (HttpContext context, int id, Evaluation body) =>
{
    var user = Me(context);
    lock (gate)
    {
        var evaluation = evaluations.Find(e => e.id == id && e.owner == user);
        if (evaluation == null)
            return Error(404, "No evaluation " + id + " for this user.");
        evaluation.rating = body.rating;
        evaluation.activity = body.activity;
        evaluation.notes = body.notes;
        evaluation.data = body.data;
        // Without data the evaluation is open again.
        evaluation.completed_at = body.data == null ? null : DateTime.Now;
        return Results.Json(evaluation);
    }
});

signedIn.MapGet("/drivers/summary", (HttpContext context, DateTime start, DateTime end) =>
{
    var user = Me(context);
    lock (gate)
    {
        var completed = evaluations.Where(e => e.owner == user && e.date >= start && e.date < end && e.completed_at != null).ToList();
        return new
        {
            drivers = seed.drivers.Select(driver =>
            {
                var elaborated = completed.Select(e => e.data.drivers?.Find(d => d.driver == driver.key)).Where(d => d != null && d.elaboration).ToList();
                return new
                {
                    driver = driver.key,
                    rating = elaborated.Count == 0 ? 0 : elaborated.Average(d => d.rating),
                    frequency = completed.Count == 0 ? 0 : (double)elaborated.Count / completed.Count
                };
            }).ToList()
        };
    }
});

// The app registers at each start, before a login too: a device without a session is kept for the
// broadcasts to /topics/global.
api.MapPost("/gcm_token", (HttpContext context, GcmToken body) =>
{
    Account user;
    lock (gate)
    {
        sessions.TryGetValue(context.Request.Headers.Authorization.ToString().Replace("Bearer ", ""), out user);
        gcmTokens[body.token] = user;
    }
    Console.WriteLine($"GCM token of {user?.email ?? "a device without a session"}: {body.token}");
    return Results.Ok();
});

signedIn.MapPost("/notifications/{id:int}/arrived", (HttpContext context, int id) =>
{
    var user = Me(context);
    lock (gate)
        acknowledgements.Add((user, id));
    Console.WriteLine($"Notification {id} arrived at {user.email}");
    return Results.Ok();
});

app.Run();

class Seed
{
    public List<Organization> organizations { get; set; }
    public List<DriverKeys> drivers { get; set; }
}

class Organization
{
    public string key { get; set; }
    public List<Account> users { get; set; }
}

class DriverKeys
{
    public string key { get; set; }
    public List<string> subdrivers { get; set; }
}

/// <summary>
/// A user as the app sees it. The password is read from the seed but never written out.
/// </summary>
class Account
{
    public string first_name { get; set; }
    public string email { get; set; }
    public string password { private get; set; }
    public string picture_url { get; set; }
    public List<bool> work_days { get; set; }
    public List<DriverRanking> driver_ranking { get; set; }
    public List<string> reminder_times { get; set; }
    public DateTime? out_of_office_until { get; set; }
    public bool general_notifications { get; set; }

    public bool HasPassword(string password) => this.password == password;
}

record DriverRanking(string driver, List<string> subdrivers);
record Credentials(string organization, string email, string password);
record GcmToken(string token);

class Evaluation
{
    public int id { get; set; }
    public DateTime date { get; set; }
    public bool is_work_day { get; set; }
    public double? rating { get; set; }
    public string activity { get; set; }
    public string notes { get; set; }
    public EvaluationData data { get; set; }
    public DateTime? completed_at { get; set; }
    [JsonIgnore]
    public Account owner { get; set; }
}

record EvaluationData(List<DriverData> drivers);
record DriverData(string driver, bool elaboration, double rating, List<SubdriverData> subdrivers);
record SubdriverData(string subdriver, double rating, bool enabled);
