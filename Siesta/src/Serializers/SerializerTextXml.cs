/*
 * XML serializer labelled with the text/xml content type.
 */
namespace Siesta.Serializers
{
    public class SerializerTextXml : SerializerXml
    {
        public override string ContentType { get { return "text/xml"; } }
    }
}
