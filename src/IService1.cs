/*
 * Declares the one WCF operation: a JSON POST to /ESB_CreaterequestV2 whose body binds to a list
 * of Requestv2 entries and returns a raw Message.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;

namespace DaldaBex
{
    [ServiceContract]
    public interface IService1
    {

        [OperationContract]
        [WebInvoke(UriTemplate = "/ESB_CreaterequestV2", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        Message dropreq(List<Requestv2> requests);
    }
}
