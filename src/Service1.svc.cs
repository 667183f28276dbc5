/*
 * Sends each entry of a posted list to a vendor endpoint chosen by its VendorCode and records
 * every exchange in a database log. For each matched entry dropreq serializes it as a one-element
 * JSON array, inserts a log row, posts the JSON, then writes the reply into that row by the
 * returned id. One parameter Hashtable, one DAL and one response string are shared across all
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using ABHICL_DALREVAN;
using Renewaldropofflink;


namespace DaldaBex
{
    public class Service1 : IService1
    {
        /// <summary>
        /// Each list entry picks vendors by VendorCode, and each call posts that entry alone as a
        /// one-entry list. A list of three Visit Health entries therefore sends three calls and logs
        /// three rows. Only the last vendor reply survives in response and is returned; an empty
        /// list returns an empty body.
        /// </summary>
        public Message dropreq(List<Requestv2> requests)
        {
            string request = string.Empty;
            string response = string.Empty;
            // Endpoint addresses come from appSettings; the literal after ?? is used only when the
            // key is absent.
            string api_issuance_UBONA = ConfigurationManager.AppSettings["api_issuance_UBONA"] ?? @"https://cloud-dev.ubona.com/customvisapp/alnorex_mer/upload";
            string api_issuance_VisitHealth = ConfigurationManager.AppSettings["api_issuance_VisitHealth"] ?? @"https://api.samuraijack.xyz/mer/alnorex/add-new-alnorex-user";
            string api_issuance_ABHIESB = ConfigurationManager.AppSettings["api_issuance_ABHIESB"] ?? @"https://esbsit.example/CreateRequestV2/Service1.svc/ESB_Createrequestv2";
            PostAPIRequest PostobjRequest = new PostAPIRequest();
            Hashtable pstpara = new Hashtable();
            DAL DB = new DAL();

            try
            {
             
                // A null list throws here and is reported through the catch as a 500; entries
                // whose VendorCode matches no branch are skipped with no log row and no call.
                foreach (var entry in requests)
                {
                    // String == is case-sensitive, so a code differing only in letter case matches
                    // nothing; the codes tested are all distinct, so at most one branch runs per
                    // entry.
                    if (entry.VendorCode == "Visit Health" || entry.VendorCode == "VISITHEALTH")
                    {
                        string credentials_VisitHealth = "VISIT_HEALTH_API_KEY";
                        request = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new[] { entry });
                        // This branch and the third wrap the array under a request key, so an
                        // entry becomes {"request":[{...}]}, whereas the second branch posts the
                        // bare [{...}].
                        request = "{\"request\":" + request + "}";
                        // Hashtable.Add throws on a key already present, so the previous call's
                        // parameters must be cleared first.
                        pstpara.Clear();
                        pstpara.Add("@RequestUri", api_issuance_VisitHealth);
                        pstpara.Add("@RequestMessage", request);
                        // The row is inserted before the call, so if callApi throws, the row keeps
                        // only the request, the loop stops, and entries already sent stay sent.
                        int id = DB.execute_sprc_with_return("sp_TPA_InsertServiceLog", pstpara);

                        PostobjRequest.callApi(api_issuance_VisitHealth, credentials_VisitHealth, request, ref response);

                        // Replace removes every 200_ substring, not only a leading one; a reply of
                        // 200_{"ok":1} is logged and returned as {"ok":1}.
                        response = response.Replace(@"200_", "");
                        pstpara.Clear();
                        pstpara.Add("@Id", id);
                        pstpara.Add("@ResMessage", response);
                        DB.execute_sprc("SP_UpdateLogs", pstpara);


                    }
                    if (entry.VendorCode == "UBONA")
                    {
                        request = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new[] { entry });
                        string credentials_Ubona = @"Basic UBONA_BASIC_CREDENTIALS";
                        pstpara.Clear();
                        pstpara.Add("@RequestUri", api_issuance_UBONA);
                        pstpara.Add("@RequestMessage", request);
                        int id = DB.execute_sprc_with_return("sp_TPA_InsertServiceLog", pstpara);
                        PostobjRequest.callApi(api_issuance_UBONA, credentials_Ubona, request, ref response);
                        response = response.Replace(@"200_", "");

                        pstpara.Clear();
                        pstpara.Add("@Id", id);
                        pstpara.Add("@ResMessage", response);
                        DB.execute_sprc("SP_UpdateLogs", pstpara);

                    }
                    // && binds tighter than ||, so this reads as one vendor code with TestType
                    // PPMC, AHC or HA; that vendor code with any other TestType falls through
                    // every branch.
                    if (entry.VendorCode == "MEDIASSIST" && entry.TestType == "PPMC" ||
                        entry.VendorCode == "MEDIASSIST" && entry.TestType == "AHC" ||
                        entry.VendorCode == "MEDIASSIST" && entry.TestType == "HA")
                    {
                        request = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new[] { entry });
                        request = "{\"request\":" + request + "}";
                        pstpara.Clear();
                        pstpara.Add("@RequestUri", api_issuance_ABHIESB);
                        pstpara.Add("@RequestMessage", request);
                        int id = DB.execute_sprc_with_return("sp_TPA_InsertServiceLog", pstpara);
                        // callApi2 takes no credential argument, unlike the callApi calls above.
                        PostobjRequest.callApi2(api_issuance_ABHIESB, request, ref response);
                        response = response.Replace(@"200_", "");

                        pstpara.Clear();
                        pstpara.Add("@Id", id);
                        pstpara.Add("@ResMessage", response);
                        DB.execute_sprc("SP_UpdateLogs", pstpara);

                    }

                }
                return WebOperationContext.Current.CreateTextResponse(response, "application/json; charset=utf-8", Encoding.UTF8);
            }
            catch (Exception Ex)
            {
                // Any failure, including a database or network exception, is returned as the bare
                // exception message under a JSON content type, with status 500.
                response = Ex.Message;
                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.InternalServerError;
                return WebOperationContext.Current.CreateTextResponse(response, "application/json; charset=utf-8", Encoding.UTF8);
            }
        }

        /// <summary>
        /// Being nested, outside code names this type Service1.Response1.
        /// </summary>
        public class Response1
        {
            public string message { get; set; }
        }

    }
}
