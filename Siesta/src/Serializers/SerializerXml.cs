/*
 * Shared XmlSerializer logic over in-memory strings, for subclasses that supply only ContentType.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Siesta.Serializers
{
    public abstract class SerializerXml : ISiestaSerializer
    {
		public abstract string ContentType { get; }

		public string Serialize(object request)
		{
			var serializer = new XmlSerializer(request.GetType());
			// The settings give compact output, with no XML declaration, no indentation, and line
			// breaks in content written as character references.
			var settings = new XmlWriterSettings
				{
					Encoding = new UnicodeEncoding(false, false), // no BOM in a .NET string
					Indent = false,
					NewLineHandling = NewLineHandling.Entitize,
					OmitXmlDeclaration = true
				};

			using (var textWriter = new StringWriter ()) {
				using (var xmlWriter = XmlWriter.Create(textWriter, settings)) {
					serializer.Serialize(xmlWriter, request);
					return textWriter.ToString();
				}
			}
		}

		public T Deserialize<T>(string response)
		{
			// A new XmlSerializer for T is built on every call, and if the response's root element
			// doesn't match T, XmlSerializer throws InvalidOperationException.
			var serializer = new XmlSerializer(typeof(T));
			using (var reader = new StringReader(response))
			{
				return (T)serializer.Deserialize(reader);
			}
		}

    }
}
