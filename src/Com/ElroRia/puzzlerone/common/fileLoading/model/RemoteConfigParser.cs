/*
 * Deserializes an XML array of path and version descriptors under the RemoteResouces root element.
 * It logs every entry and returns the path of the first one.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using com.elroria.cyleNor;

namespace com.elroria.puzzlerone.common.fileLoading.model
{
    public class RemoteConfigParser
    {
        public struct ResourcesDescriptor
        {
            public string path;
            public string version;
        }

        public string GetBasePath(string data)
        {
            var ser = new XmlSerializer(typeof(ResourcesDescriptor[]), new XmlRootAttribute
            {
                ElementName = "RemoteResouces"
            });
            var stringReader = new StringReader(data);
            var reader = XmlReader.Create(stringReader);
            var bundlesInfo = (ResourcesDescriptor[])ser.Deserialize(reader);

            foreach (var info in bundlesInfo)
            {
                CyleNor.Log("ResourcesDescriptor:: " + info, LogMessageType.ASSET_BUNDLE);
            }

            // Only the first descriptor's path is used; an empty array makes this index throw
            // IndexOutOfRangeException.
            return bundlesInfo[0].path;
        }
    }
}
