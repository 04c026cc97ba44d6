/*
 * Finds the stored document linked to a given table row and opens it, using the ResourceServer
 * endpoint mapping for the current database. Run sends the link table name and oid to
 * SearchDocumentBridge with OAuth2Get and decodes the UTF-8 JSON reply into a list. It then
 * requires exactly one match. DisplayDocument calls GetDocument for the matched Guid and then
 * starts a process on a PDF URL built from the endpoint URL, the TEMP folder and that Guid. If no
 * mapping exists, Run does nothing.
 */
using Veldazo.Report;

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Veldazo.DsDocument
{
	/// <summary>
	/// Summary description for GetAndDisplayDocument.
	/// </summary>
	public class GetAndDisplayDocument 
	{
        public void Run(string linkTableName, int linkOid)
        {
            HelperXmlMappings.EndPointMapping endPointMapping = HelperXmlMappings.GetEndPointMapping(Veldazo.ClientApplicationManager.Instance.DatabaseName, "ResourceServer");
            // Without a mapping, Run returns quietly and raises no error.
            if (endPointMapping != null)
            {

                // api/Document/SearchDocumentBridge
                SearchDocumentBridgeParameter requestSearchDocumentBridgeParameter = new SearchDocumentBridgeParameter();
                requestSearchDocumentBridgeParameter.LinkTableName = linkTableName;
                requestSearchDocumentBridgeParameter.LinkOid = linkOid;

                HelperApi api = new HelperApi();
                string url = endPointMapping.Url + "/api/Document/SearchDocumentBridge";

                byte[] response = api.OAuth2Get(endPointMapping.Token, url, requestSearchDocumentBridgeParameter);

                string json = Encoding.UTF8.GetString(response, 0, response.Length);

                List<SearchDocumentBridgeResult> searchDocumentBridgeResultList = JsonConvert.DeserializeObject<List<SearchDocumentBridgeResult>>(json);

                // Exactly one match is accepted; zero or two matches both throw, and the message
                // carries the table name and oid.
                if (searchDocumentBridgeResultList.Count == 1)
                {
                    Guid dsDocumentGuid = searchDocumentBridgeResultList[0].DsDocumentGuid;
                    DisplayDocument(endPointMapping, dsDocumentGuid);
                }
                else throw new Exception("Document not found for [" + linkTableName + "] reference [" + linkOid + "]");
            }
        }

        /// <summary>
        /// Used as the request parameter object for OAuth2Get.
        /// </summary>
        private class SearchDocumentBridgeParameter
        {
            public string LinkTableName { get; set; }
            public int LinkOid { get; set; }
        }

        private class SearchDocumentBridgeResult
        {
            public System.Guid DsDocumentGuid { get; set; }
        }

        private void DisplayDocument(
            HelperXmlMappings.EndPointMapping endPointMapping
            , System.Guid dsDocumentGuid
            )
        {
            HelperApi api = new HelperApi();

            string url = endPointMapping.Url + "/api/Document/GetDocument";
            GetDocumentParameter parameter = new GetDocumentParameter();
            parameter.Guid = dsDocumentGuid;
            byte[] response = api.OAuth2Get(endPointMapping.Token, url, parameter);

            // The file name is the Guid plus ".pdf" under the server's TEMP path. The URL is
            // opened only after the GetDocument call above has returned.
            string documentViewPath = endPointMapping.Url + "/TEMP/" + dsDocumentGuid.ToString() + ".pdf";
            System.Diagnostics.Process.Start(documentViewPath);
        }

        private class GetDocumentParameter
        {
            public System.Guid Guid { get; set; }
        }
	}
}
