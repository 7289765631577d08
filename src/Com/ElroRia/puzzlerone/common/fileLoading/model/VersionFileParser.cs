/*
 * Converts between the AssetBundles XML list of bundle descriptors and the version dictionary.
 * Serializing writes a name, hash, local flag and size for each entry. Deserializing splits each
 * hashed file name into a plain name and a hash, and fills both the version map and the
 * hashed-to-plain name map passed in by the caller.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using com.elroria.puzzlerone.common.fileLoading.constants;

namespace com.elroria.puzzlerone.common.fileLoading.model
{
	public class VersionFileParser
	{
		public struct BundleDescriptor
		{
			public string fileName;
			public string hash;
			public bool localFile;
			public long fileSize;
		}
		
		public XmlDocument SerializeToXML(Dictionary<string, AssetVersionVO> bundleDictionary)
		{
			XmlDocument xmlDocument = new XmlDocument();
			
			var ser = new XmlSerializer(typeof(BundleDescriptor[]), new XmlRootAttribute
			{
				ElementName = "AssetBundles"
			});

			using (MemoryStream stream = new MemoryStream())
			{
				ser.Serialize(stream, bundleDictionary.Select(kv => new BundleDescriptor { fileName = kv.Key, hash = kv.Value.Version, localFile = kv.Value.LocalFile, fileSize = kv.Value.FileSize }).ToArray());
				// Rewinds the stream so XmlDocument reads from the start of what was just written.
				stream.Position = 0;
				xmlDocument.Load(stream);
				return xmlDocument;
			}
		}

		public void DeserializeFromXML(string data, Dictionary<string,AssetVersionVO> versions, Dictionary<string, string> hashedToUnhashedFileNames)
		{
			var ser = new XmlSerializer(typeof(BundleDescriptor[]), new XmlRootAttribute
			{
				ElementName = "AssetBundles"
			});
			var stringReader = new StringReader(data);
			var reader = XmlReader.Create(stringReader);
			var bundlesInfo = (BundleDescriptor[])ser.Deserialize(reader);

		    foreach (var info in bundlesInfo)
		    {
		        string fileName;
		        string version;
				FileConstants.DissectFileName(info.fileName, out fileName, out version);
				// Dictionary.Add throws ArgumentException when two entries share a plain name or a
				// hashed name, which stops the parse with earlier entries already added. The
				// hashed key is trimmed of whitespace; the plain name is not.
				versions.Add(fileName, new AssetVersionVO(fileName, version, info.localFile, info.fileSize));
				hashedToUnhashedFileNames.Add(info.fileName.Trim(), fileName);
		    }
		}
	}
}
