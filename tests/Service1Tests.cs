/*
 * Runs the service end to end. A static host is opened once, and each test first records the
 * highest log Id, then posts a JSON list through Post. It then checks the reply and only the log
 * rows with larger Ids. AssertReply reads a reply as a JSON object whose path, authorization and
 * entries fields must match the configured URL's path, the expected credential and the entry
 * count. Query binds its one integer to @p.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.ServiceModel.Web;
using System.Web.Script.Serialization;
using MySqlConnector;
using Xunit;

namespace DaldaBex.Tests
{
    /// <summary>
    /// Posts lists to Service1 in a WebServiceHost, as Program serves it, and reads the reply and the
    /// log rows back. Needs setup.sh to have started MariaDB and the vendor stand-in.
    /// </summary>
    public class Service1Tests
    {
        /// <summary>
        /// Built on first use of the class and not closed in this file, so every test shares this
        /// one listener; its port 8081 differs from the 8080 that Program uses.
        /// </summary>
        private static readonly WebServiceHost Host = Open();
        private readonly int lastId = Convert.ToInt32(Query("SELECT COALESCE(MAX(Id), 0) FROM TPA_ServiceLog", 0)[0][0]);

        [Fact]
        public void PostsEachEntryToTheVendorItNamesLogsEachCallAndReturnsTheLastReply()
        {
            string body = Post("[{\"VendorCode\":\"UBONA\",\"MemberCode\":\"M1\"},{\"VendorCode\":\"Visit Health\",\"MemberCode\":\"M2\"}]");

            // The returned reply counts one entry and comes from the Visit Health URL, so the
            // service returns only the last call's reply.
            AssertReply(body, "api_issuance_VisitHealth", "VISIT_HEALTH_API_KEY", 1);
            var rows = Query("SELECT RequestUri, RequestMessage, ResMessage FROM TPA_ServiceLog WHERE Id > @p ORDER BY Id", lastId);
            Assert.Equal(2, rows.Count);
            Assert.Equal(ConfigurationManager.AppSettings["api_issuance_UBONA"], rows[0][0]);
            // Each logged request holds only its own entry: the UBONA row is a bare array, while
            // the Visit Health row wraps its array in a request object.
            Assert.StartsWith("[{", (string)rows[0][1]);
            Assert.DoesNotContain("M2", (string)rows[0][1]);
            AssertReply((string)rows[0][2], "api_issuance_UBONA", "Basic UBONA_BASIC_CREDENTIALS", 1);
            Assert.Equal(ConfigurationManager.AppSettings["api_issuance_VisitHealth"], rows[1][0]);
            Assert.StartsWith("{\"request\":[{", (string)rows[1][1]);
            Assert.DoesNotContain("M1", (string)rows[1][1]);
            Assert.Equal(body, rows[1][2]);
        }

        [Theory]
        [InlineData("VISITHEALTH", null, "api_issuance_VisitHealth", "VISIT_HEALTH_API_KEY")]
        [InlineData("MEDIASSIST", "PPMC", "api_issuance_ABHIESB", null)]
        [InlineData("MEDIASSIST", "AHC", "api_issuance_ABHIESB", null)]
        [InlineData("MEDIASSIST", "HA", "api_issuance_ABHIESB", null)]
        public void EachVendorBlockPostsItsWrappedEntryToItsApi(string vendorCode, string testType, string urlKey, string credential)
        {
            // When testType is null, the concatenation writes TestType as "", so the first case
            // sends an empty TestType. The ACME entry names no vendor and must add no call, hence
            // the single row.
            string body = Post("[{\"VendorCode\":\"" + vendorCode + "\",\"TestType\":\"" + testType + "\"},{\"VendorCode\":\"ACME\"}]");

            AssertReply(body, urlKey, credential, 1);
            var rows = Query("SELECT RequestUri, RequestMessage, ResMessage FROM TPA_ServiceLog WHERE Id > @p", lastId);
            Assert.Single(rows);
            Assert.Equal(ConfigurationManager.AppSettings[urlKey], rows[0][0]);
            Assert.StartsWith("{\"request\":[{", (string)rows[0][1]);
            Assert.Equal(body, rows[0][2]);
        }

        [Fact]
        public void EntriesThatNameNoVendorPostAndLogNothing()
        {
            // As this test expects, vendor codes match only with exact case and spacing, and
            // MEDIASSIST posts only for PPMC, AHC or HA. OPD, an unknown vendor with PPMC and the
            // lowercase spellings therefore post nothing.
            string body = Post("[{\"VendorCode\":\"MEDIASSIST\",\"TestType\":\"OPD\"},{\"VendorCode\":\"ACME\",\"TestType\":\"PPMC\"}," +
                "{\"VendorCode\":\"ubona\"},{\"VendorCode\":\"Visit health\"}]");

            Assert.Equal("", body);
            Assert.Empty(Query("SELECT Id FROM TPA_ServiceLog WHERE Id > @p", lastId));
        }

        [Fact]
        public void AFailureReturnsAnErrorStatusAndTheExceptionMessage()
        {
            // A JSON null list makes the service fail. WebClient turns the error status into a
            // WebException, and its body starts with the .NET NullReferenceException message.
            var error = Assert.Throws<WebException>(() => Post("null"));
            Assert.StartsWith("Object reference not set", new System.IO.StreamReader(error.Response.GetResponseStream()).ReadToEnd());
        }

        private static WebServiceHost Open()
        {
            var host = new WebServiceHost(typeof(Service1), new Uri("http://127.0.0.1:8081/Service1.svc"));
            host.Open();
            return host;
        }

        private static string Post(string list)
        {
            using (var client = new WebClient())
            {
                // The JSON content type makes the web host read the body as JSON rather than XML.
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(Host.BaseAddresses[0] + "/ESB_CreaterequestV2", list);
            }
        }

        private static void AssertReply(string reply, string urlKey, string credential, int entries)
        {
            var fields = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(reply);
            // Only the path of the configured URL is compared, so its host and port do not affect
            // the check.
            Assert.Equal(new Uri(ConfigurationManager.AppSettings[urlKey]).AbsolutePath, fields["path"]);
            Assert.Equal(credential, fields["authorization"]);
            // JavaScriptSerializer reads a JSON integer as a boxed int, so it equals the int
            // passed here.
            Assert.Equal(entries, fields["entries"]);
        }

        private static List<object[]> Query(string sql, int id)
        {
            var rows = new List<object[]>();
            using (var connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["DAL"].ConnectionString))
            using (var command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@p", id);
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        // GetValues fills the array with the row's column values in select order.
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }
    }
}
