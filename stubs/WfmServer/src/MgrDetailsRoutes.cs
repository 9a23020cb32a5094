// Stand-in replacement of the workforce-management server, written from the app's request classes:
// the site manager's view of one employee - the profile data (personal and contact details) from the seed - and the
// company information page (the app's MGRCompanyInfoAddress).
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace WfmStub
{
	public sealed partial class WfmServer
	{
		void MapMgrDetails(WebApplication app)
		{
			app.MapGet("/company", () => Results.Content($"<html><body><h1>{State.Seed["site"]["longName"]}</h1></body></html>", "text/html"));
			app.MapPost(Mgr + "Employee.asmx/GetEmployeeProfileData", Manager((me, body) =>
			{
				var e = State.Employee((int?)body["empID"] ?? 0);
				if (e == null) return Error(404, "EmployeeNotFound", "No such employee");
				var address = e["address"];
				return Ok(new JsonArray(new JsonObject
				{
					["EmployeeID"] = Store.Id(e), ["FirstName"] = (string)e["firstName"], ["LastName"] = (string)e["lastName"], ["BadgeNumber"] = (string)e["badge"],
					["HireDate"] = (string)e["hireDate"], ["IsActive"] = true, ["IsMinor"] = false, ["IsSalariedEmployee"] = false,
					["PrimaryJobPayRate"] = (double)State.Seed["labor"]["hourlyRate"], ["Email"] = (string)e["email"], ["CellPhone"] = (string)e["cellPhone"],
					["AddressLine1"] = (string)address?["AddressLine1"], ["City"] = (string)address?["City"], ["Zip"] = (string)address?["ZipCode"],
					["StateCode"] = (string)address?["State"]?["Code"], ["CountryName"] = (string)address?["Country"]?["Name"]
				}));
			}));
		}
	}
}
