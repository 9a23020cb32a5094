/*
 * XML serializer that labels its output as text/html.
 */
namespace Siesta.Serializers
{
    public class SerializerTextHtml : SerializerXml
    {
        public override string ContentType { get { return "text/html"; } }
    }
}
