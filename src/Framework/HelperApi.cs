using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;

namespace Veldazo
{
	/// <summary>
	/// Calls to a web service that takes an OAuth2 bearer token.
	/// </summary>
	public class HelperApi
	{
		/// <summary>
		/// GETs the url with the parameter object's public properties as its query and returns the
		/// response's body.
		/// </summary>
		public byte[] OAuth2Get(string token, string url, object parameter)
		{
			List<string> query = new List<string>();
			if (parameter != null)
			{
				foreach (PropertyInfo property in parameter.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
				{
					query.Add(Uri.EscapeDataString(property.Name) + "=" + Uri.EscapeDataString(HelperObject.ObjectToString(property.GetValue(parameter, null))));
				}
			}
			if (query.Count > 0)
			{
				url += (url.Contains("?") ? "&" : "?") + string.Join("&", query.ToArray());
			}
			using (WebClient client = new WebClient())
			{
				client.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
				return client.DownloadData(url);
			}
		}
	}
}
