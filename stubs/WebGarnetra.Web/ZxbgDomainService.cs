// Replacement of the product's RIA domain service ZxbgDomainService, behind both contexts' addresses.
// Wire format, spoken with the RIA client stand-in (stubs/Silverlight/DomainContext.cs); {svc} is
// /ClientBin/WebGarnetra-ZxbgDomainService.svc or /ClientBin/Web-ZxbgDomainService.svc (the contexts' relative uris resolved
// against Host.Source .../ClientBin/WebGarnetra.xap):
//   GET  {svc}/GetXxx          -> JSON array of every stored row of set xxx (GetYhs -> yhs), keyed by the entities' DataMember names
//   POST {svc}/SubmitChanges   <- JSON array of {"Id": n, "Operation": "Insert"|"Update"|"Delete", "Set": "xxx", "Entity": row}
//                              -> the same entries, "Entity" as stored: an insert gets the next integer "ID" of its set
// Rows are kept as JSON, one file a set (xxx.json), in ServerSettings.DataFolder. A set with no file yet holds its initial data:
// the administrator account in yhs and the roles in yhqxes; nothing else (in particular no software-registration row in rjzcs).
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Unicode;

namespace WebGarnetra.Web;

public static class ZxbgDomainService
{
    /// <summary>The client's admin account, as its string table (WebContext.DecodeStringA to E) holds it.</summary>
    public const string AdminUserName = "admin";

    /// <summary>The administrator role, as the client's string table holds it.</summary>
    public const string AdminRole = "管理员";

    /// <summary>The administrator's password. Stored in UserProfile.Password (mm) as the client stores passwords:
    /// CryptoHelper.Encrypt(ConvertSQL(password), GlobalState.salt, GlobalState.Password), which for this one is AdminPasswordStored.</summary>
    public const string AdminPassword = "123456";

    private const string AdminPasswordStored = "5t6aCwIHG92BoJV9zoC2hw==";

    private static readonly string[] Sets =
        { "bms", "dwxsls", "grfls", "grswtxes", "grxsls", "grzyfbs", "gyfls", "gyzyfbs", "rjzcs", "xtggs", "yhlies", "yhqxes", "yhs" };

    private static readonly JsonSerializerOptions FileFormat = new() { Encoder = JavaScriptEncoder.Create(UnicodeRanges.All), WriteIndented = true };

    private static readonly object Lock = new();

    public static void Map(WebApplication app)
    {
        string folder = app.Services.GetRequiredService<ServerSettings>().DataFolder;
        foreach (string svc in new[] { "/ClientBin/WebGarnetra-ZxbgDomainService.svc", "/ClientBin/Web-ZxbgDomainService.svc" })
        {
            app.MapGet(svc + "/{operation}", (string operation) =>
            {
                string set = operation.StartsWith("Get") ? operation[3..].ToLowerInvariant() : null;
                if (!Sets.Contains(set)) return Results.NotFound();
                lock (Lock) return Results.Content(Read(folder, set).ToJsonString(), "application/json");
            });
            app.MapPost(svc + "/SubmitChanges", async (HttpRequest request) =>
            {
                JsonArray entries = (await JsonNode.ParseAsync(request.Body)).AsArray();
                lock (Lock) return Submit(folder, entries);
            });
        }
    }

    private static IResult Submit(string folder, JsonArray entries)
    {
        var changed = new Dictionary<string, JsonArray>();
        foreach (JsonObject entry in entries)
        {
            string set = (string)entry["Set"];
            if (!Sets.Contains(set)) return Results.BadRequest("No set " + set);
            if (!changed.TryGetValue(set, out JsonArray rows)) changed[set] = rows = Read(folder, set);
            JsonObject row = entry["Entity"].AsObject();
            JsonNode stored = rows.FirstOrDefault(r => (long)r["ID"] == (long)row["ID"]);
            switch ((string)entry["Operation"])
            {
                case "Insert":
                    row["ID"] = rows.Select(r => (long)r["ID"]).DefaultIfEmpty().Max() + 1;
                    rows.Add(row.DeepClone());
                    break;
                case "Update" when stored != null:
                    rows[rows.IndexOf(stored)] = row.DeepClone();
                    break;
                case "Delete" when stored != null:
                    rows.Remove(stored);
                    break;
                default:
                    return Results.Conflict($"{entry["Operation"]} of row {row["ID"]} of set {set}: no such row");
            }
        }
        Directory.CreateDirectory(folder);
        foreach ((string set, JsonArray rows) in changed)
            File.WriteAllText(Path.Combine(folder, set + ".json"), rows.ToJsonString(FileFormat));
        return Results.Content(entries.ToJsonString(), "application/json");
    }

    private static JsonArray Read(string folder, string set)
    {
        string file = Path.Combine(folder, set + ".json");
        if (File.Exists(file)) return JsonNode.Parse(File.ReadAllText(file)).AsArray();
        return set switch // keys as long, as Submit reads them
        {
            "yhs" => new JsonArray(new JsonObject
            {
                ["ID"] = 1L, ["yhm"] = AdminUserName, ["mm"] = AdminPasswordStored, ["qx"] = AdminRole, ["sfxk"] = true,
                ["zscm"] = "系统管理员", ["bm"] = "系统管理", ["email"] = "",
            }),
            // The roles the client compares UserRights with: the administrator, "1" (上传员, uploader) and "人员" (staff).
            "yhqxes" => new JsonArray(
                new JsonObject { ["ID"] = 1L, ["mc"] = AdminRole },
                new JsonObject { ["ID"] = 2L, ["mc"] = "1" },
                new JsonObject { ["ID"] = 3L, ["mc"] = "人员" }),
            _ => new JsonArray(),
        };
    }
}
