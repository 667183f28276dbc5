// Stand-in for WebOperationContext.CreateTextResponse, which Mono's System.ServiceModel.Web lacks:
// a reply whose body is the text as it stands, under the given content type and the context's status.
using System.Net;
using System.ServiceModel.Channels;
using System.Text;

namespace System.ServiceModel.Web
{
    public static class WebOperationContextExtensions
    {
        public static Message CreateTextResponse(this WebOperationContext context, string text, string contentType, Encoding encoding)
        {
            var message = Message.CreateMessage(MessageVersion.None, null);
            var property = new HttpResponseMessageProperty { StatusCode = context.OutgoingResponse.StatusCode };
            property.Headers[HttpResponseHeader.ContentType] = contentType;
            message.Properties[HttpResponseMessageProperty.Name] = property;
            // Mono's WebMessageEncoder writes a string stored under this name as the raw body.
            message.Properties["618BC2B0-38AA-21A3-DB4A-404FC87B9B11"] = text;
            return message;
        }
    }
}
