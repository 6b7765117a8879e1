// Stand-in for the audit service, not the real one: it serves JSON data held in memory.
using System.Text.Json.Nodes;

public class Program
{
	public static void Main(string[] args) => Create(args).Run();

	public static WebApplication Create(string[] args)
	{
		var app = WebApplication.Create(args);
		var data = JsonNode.Parse(File.ReadAllText(app.Configuration["data"] ?? "audit-data.json"));
		IEnumerable<JsonNode> Of(string name, HttpRequest request) => data[name].AsArray().Where(row => request.RouteValues.All(value => value.Key == "filters" || row[value.Key].ToString() == value.Value.ToString()));
		Delegate Rows(string name) => (HttpRequest request) => Of(name, request);
		Delegate Distinct(string key) => (HttpRequest request) => Of("audits", request).DistinctBy(row => row[key].ToString());
		Delegate audits = (HttpRequest request, string filters) => Of("audits", request).Where(audit => audit.ToJsonString().Contains(filters));

		app.MapGet("Audit/v3/GetList/{systemId}/{filters}", audits);
		app.MapGet("Audit/v3/GetSearchList/{systemId}/{ownerId}/{filters}", audits);
		app.MapGet("AuditDetail/v3/GetList/{auditId}", Rows("details"));
		app.MapGet("Data/v3/GetSystemList", Rows("systems"));
		app.MapGet("Data/v3/GetUserNameList/{systemId}", Distinct("username"));
		app.MapGet("Data/v3/GetEntityIdentifierList/{entityId}", Distinct("identifier"));
		app.MapGet("Entity/v3/GetList/{systemId}", Rows("entities"));
		app.MapGet("Entity/v3/Get/{id}", (HttpRequest request) => Of("entities", request).FirstOrDefault() is JsonNode entity ? Results.Ok(entity) : Results.NotFound());
		app.MapPost("Entity/v3/Update", (JsonObject dto) =>
		{
			var entity = data["entities"].AsArray().FirstOrDefault(row => row["id"].ToString() == dto["id"].ToString());
			entity?["name"] = dto["name"].ToString();
			return new { success = entity != null };
		});

		return app;
	}
}
