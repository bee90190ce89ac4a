using UnityEngine;

namespace Valtanix.Web
{
    /// <summary>
    /// Web Request Payloads are a value contained in web requests that will be translated into the actual request when it is assembled.
    /// </summary>
    public interface IWebRequestPayload
    {
        /// <summary>
        /// Payload in string form. 
        /// </summary>
        /// <value>The payload.</value>
        string Payload { get; }

        /// <summary>
        /// Content type.
        /// </summary>
        /// <value>The content type.</value>
        string ContentType { get; }

        /// <summary>
        /// Gets the default method.
        /// </summary>
        /// <value>The default method.</value>
        string DefaultMethod { get; }

        /// <summary>
        /// Specifies whether this payload should be attached to the URI when used with the <see cref="EWebRequestMethod.GET"/>-method.
        /// </summary>
        /// <value><c>true</c> if attach to URI; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// Setting this to true in any other method except GET has no actual effect.
        /// </remarks>
        bool AttachToUri { get; }

        /// <summary>
        /// Gets the binary data if any.
        /// </summary>
        /// <value>The binary data.</value>
        /// <remarks>Used with payloads such as <see cref="PlainPayload"/> and <see cref="TexturePayload"/>.</remarks>
        byte[] BinaryData { get; }
    }
}
