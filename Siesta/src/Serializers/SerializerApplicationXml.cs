/*
 * XML serializer that gives application/xml as its content type.
 */
namespace Siesta.Serializers
{
    public class SerializerApplicationXml : SerializerXml
    {
        public override string ContentType { get { return "application/xml"; } }
    }
}
