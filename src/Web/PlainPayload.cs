using System.Text;

namespace Valtanix.Web
{
    /// <summary>
    /// Plain bytes with a content type, sent as the body of a request.
    /// </summary>
    public class PlainPayload : IWebRequestPayload
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlainPayload"/> class.
        /// </summary>
        /// <param name="data">The bytes to send.</param>
        /// <param name="contentType">Their content type.</param>
        public PlainPayload(byte[] data, string contentType)
        {
            BinaryData = data;
            ContentType = contentType;
        }

        /// <summary>
        /// The bytes as UTF-8 text.
        /// </summary>
        public string Payload
        {
            get { return Encoding.UTF8.GetString(BinaryData); }
        }

        /// <summary>
        /// Content type.
        /// </summary>
        public string ContentType { get; private set; }

        /// <summary>
        /// POST.
        /// </summary>
        public string DefaultMethod
        {
            get { return "POST"; }
        }

        /// <summary>
        /// <c>false</c>: the bytes are sent as the body.
        /// </summary>
        public bool AttachToUri
        {
            get { return false; }
        }

        /// <summary>
        /// The bytes.
        /// </summary>
        public byte[] BinaryData { get; private set; }
    }
}
