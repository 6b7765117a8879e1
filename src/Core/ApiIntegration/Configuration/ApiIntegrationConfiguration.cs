/*
 * A string dictionary from integration name to base address. Its inherited indexer implements the
 * lookup interface and throws KeyNotFoundException for an unknown name.
 */
using System.Collections.Generic;

namespace Profile.Core.ApiIntegration.Configuration
{
	public class ApiIntegrationConfiguration : Dictionary<string, string>, IApiIntegrationConfiguration
	{
	}
}
