/*
 * Keeps a Unity asset of trusted certificate hashes and uses it to judge TLS server certificates.
 * RootCertificates maps a certificate hash to its subject, and Mappings maps a URI or file path to
 * the hash it relies on. Both live in memory as dictionaries and are copied to and from parallel
 * serialized lists around Unity serialization. Certificates are added from .cer files, or by
 * contacting a URI and capturing the top of the presented chain through a temporary process-wide
 * validation callback. ValidateServerCertificate then accepts a chain that contains any stored
 * hash.
 */
using Core.Commons.Util;
using Core.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using UnityEngine;

namespace Core.SSLValidation
{
	public class SSLCertificatesMappings : ScriptableObject, ISerializationCallbackReceiver 
	{
		private static readonly string settingsResourceName = "SSLCertificates";
		private static ICoreLogger _logger = CoreLoggerFactory.GetLogger<SSLCertificatesMappings>();

		private static SSLCertificatesMappings _instance;
		/// <summary>
		/// On first use, loads the asset named SSLCertificates through ScriptableObjectUtil.Get and
		/// caches it; if nothing comes back, the next access tries again.
		/// </summary>
		public static SSLCertificatesMappings Instance
		{
			get
			{
				if(_instance == null)
				{
					_instance = ScriptableObjectUtil.Get<SSLCertificatesMappings>( settingsResourceName);
				}
				return _instance;
			}
		}

		/// <summary>
		/// Has the ServerCertificateValidationCallback signature. It accepts when there are no
		/// policy errors. When the only errors are in the chain, it accepts when any certificate in
		/// the chain has a hash listed in RootCertificates.
		/// </summary>
		public bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{

			if (sslPolicyErrors == SslPolicyErrors.None)
				return true;

			// SslPolicyErrors is a flags value, so this equality passes only when chain errors are
			// the sole problem. Example: chain errors combined with a name mismatch differ from
			// RemoteCertificateChainErrors and are rejected without checking hashes.
			if (sslPolicyErrors != SslPolicyErrors.RemoteCertificateChainErrors)
				return false;

			foreach (X509ChainElement element in chain.ChainElements)
			{
				// GetCertHashString gives the SHA-1 hash in hex, the same form used for the stored
				// keys, so any element of the chain can match, the server certificate included.
				if (RootCertificates.ContainsKey(element.Certificate.GetCertHashString()))
					return true;
			}

			for (int i = 0; i < chain.ChainStatus.Length; i++)
			{
			}

			return false;
		}

		/// <summary>
		/// rootHashes and rootIssuers are parallel lists holding the keys and values of
		/// RootCertificates; the values stored are certificate subjects.
		/// </summary>
		[HideInInspector]
		[SerializeField]
		private List<string> rootHashes = new List<string>();
		[SerializeField]
		[HideInInspector]
		private List<string> rootIssuers = new List<string>();

		/// <summary>
		/// certificatesHashes and uris are parallel lists holding Mappings values and keys at
		/// matching indexes.
		/// </summary>
		[HideInInspector]
		[SerializeField]
		private List<string> certificatesHashes = new List<string>(); // serialize the certificate hashes
		[HideInInspector]
		[SerializeField]
		private List<string> uris = new List<string>(); // serialize the uris

		private Dictionary<string, string> _rootCertificates;
		private Dictionary<string, string> _mappings;
		/// <summary>
		/// Set by TempValidation during a handshake, and cleared by LoadCertificateHash once read.
		/// </summary>
		private X509Certificate rootCert;

		public Dictionary<string, string> Mappings
		{
			get
			{
				if (_mappings == null)
				{
					_mappings = new Dictionary<string, string>();
				}
				return _mappings;
			}
		}

		public Dictionary<string, string> RootCertificates
		{
			get
			{
				if (_rootCertificates == null)
				{
					_rootCertificates = new Dictionary<string, string>();
				}
				return _rootCertificates;
			}
		}

		/// <summary>
		/// Requests the certificate from the provided uri and adds it to the mappings
		/// </summary>
		/// <param name="uri"></param>
		public void AddCertificate(string uri)
		{
			// Null when the URI is not absolute and well formed, or when no chain with more than
			// one certificate was seen; in that case nothing is stored.
			X509Certificate cert = LoadCertificateHash(uri);

			if (cert == null)
			{
				return;
			}
			AddCertificate(uri, cert);
		}

		/// <summary>
		/// Adds a certificate from a file
		/// </summary>
		/// <param name="file">the file representing a .cer certificate file</param>
		public void AddCertificate(FileInfo file)
		{
			try
			{
				// Unreadable or missing files land in the catch and are only logged.
				var cert = X509Certificate.CreateFromCertFile(file.FullName);

				// try to find out of the certificate is a ROOT certificate
				if (cert.Issuer.Equals(cert.Subject))
				{
					// Only self-signed certificates, whose issuer equals their subject, are
					// stored, keyed by the full file path; others are skipped without a log entry.
					AddCertificate(file.FullName, cert);
				}
			}
			catch (Exception e)
			{
				_logger.Error("Could not create and add a certificate from file " + file + "  --> " + e);
			}
		}

		public void RemoveCertificate(string uri)
		{
			if (Mappings.ContainsKey(uri))
			{
				Mappings.Remove(uri);
			}
		}

		public void RemoveRootCertificate(string key)
		{
			if (RootCertificates.ContainsKey(key))
			{
				// A root that any mapping still references is kept, so the mappings must be
				// removed first for this to take effect.
				if (!Mappings.ContainsValue(key))
				{
					RootCertificates.Remove(key);
				}
			}
		}

		public void ImportAllRootCertificates(DirectoryInfo directory)
		{
			// The extension match is case-sensitive, so files ending in .CER are skipped.
			var certificates = directory.GetFiles().Where(file => file.Extension.Equals(".cer")).ToArray();
			// Roots are cleared before reading while Mappings stay as they are, so mappings can
			// point at hashes that are no longer present. Two files with the same hash make Add
			// throw, leaving the set partly filled.
			RootCertificates.Clear();
			foreach (var file in certificates)
			{
				X509Certificate cert = X509Certificate.CreateFromCertFile(file.FullName);
				RootCertificates.Add(cert.GetCertHashString(), cert.Subject);
			}
			CheckForBrokenMappings();
		}

		public bool ContainsCertificate(string hash)
		{
			return RootCertificates.ContainsKey(hash);
		}


		private void AddCertificate(string uri, X509Certificate cert)
		{
			// An existing root keeps its stored subject, while the URI mapping is always
			// overwritten.
			if (!RootCertificates.ContainsKey(cert.GetCertHashString()))
			{
				RootCertificates.Add(cert.GetCertHashString(), cert.Subject);
			}
			Mappings[uri] = cert.GetCertHashString();
		}

		private X509Certificate LoadCertificateHash(string uri)
		{
			X509Certificate parsedCert = null;

			if (Uri.IsWellFormedUriString(uri, UriKind.Absolute))
			{
				// The callback applies to every request in the process, not only this one.
				// TempValidation removes itself on its first call, so it fires once; the finally
				// removes it when no handshake takes place.
				ServicePointManager.ServerCertificateValidationCallback += TempValidation;
				try
				{
					HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
					try
					{
						// TempValidation returns false, so the request is expected to fail with a
						// WebException once the certificate is captured; the empty catches let the
						// method go on to read rootCert.
						using (req.GetResponse()) { }
					}
					catch (WebException)
					{

					}
					catch (Exception)
					{

					}
				}
				catch (UriFormatException)
				{

				}
				catch (NotSupportedException)
				{

				}
				catch (System.Security.SecurityException)
				{

				}
				finally
				{
					ServicePointManager.ServerCertificateValidationCallback -= TempValidation;
				}


				// For a URI without a TLS handshake, such as plain http, the callback never runs
				// and nothing is captured.
				parsedCert = rootCert;
				rootCert = null;
			}

			return parsedCert;
		}

		private bool TempValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			foreach (X509ChainElement element in chain.ChainElements)
			{
			}

			ServicePointManager.ServerCertificateValidationCallback -= TempValidation;



			// ChainElements run from the server certificate to the top of the chain, so the last
			// element is taken; a chain of a single certificate yields nothing.
			if (chain.ChainElements.Count > 1)
			{
				rootCert = chain.ChainElements[chain.ChainElements.Count - 1].Certificate;
				_logger.Debug("found root Certificate " + rootCert.GetCertHashString() + " from " + rootCert.Issuer);
				// the root certificate is captured; the connection itself is not trusted
				return false;
			}
			_logger.Warn("Could not find root certificate for uri ");

			return false;
		}

		private void CheckForBrokenMappings()
		{
			foreach (var key in Mappings)
			{
				if (!RootCertificates.ContainsKey(key.Value))
				{
				}
			}
		}

		#region ISerializationCallbackReceiver
		/// <summary>
		/// Unity does not serialize dictionaries, so both maps are flattened into parallel lists
		/// before each save.
		/// </summary>
		public void OnBeforeSerialize()
		{
			certificatesHashes.Clear();
			uris.Clear();
			foreach (KeyValuePair<string, string> pair in Mappings)
			{
				certificatesHashes.Add(pair.Value);
				uris.Add(pair.Key);
			}

			rootHashes.Clear();
			rootIssuers.Clear();
			foreach (KeyValuePair<string, string> pair in RootCertificates)
			{
				rootHashes.Add(pair.Key);
				rootIssuers.Add(pair.Value);
			}
		}

		public void OnAfterDeserialize()
		{
			_mappings = new Dictionary<string, string>();
			// Lists of different lengths cannot be paired, so they throw; duplicate URIs or hashes
			// would also make Add throw.
			if (certificatesHashes.Count != uris.Count)
			{
				throw new Exception(string.Format("there are {0} keys and {1} values after deserialization. Make sure that both key and value types are serializable.", uris.Count, certificatesHashes.Count));
			}

			for (int i = 0; i != certificatesHashes.Count; i++)
			{
				_mappings.Add(uris[i], certificatesHashes[i]);
			}

			_rootCertificates = new Dictionary<string, string>();
			if (rootHashes.Count != rootIssuers.Count)
			{
				throw new Exception(string.Format("there are {0} rootHashes and {1} rootIssuers after deserialization. Make sure that both types are serializable.", rootHashes.Count, rootIssuers.Count));
			}

			for (int i = 0; i != rootIssuers.Count; i++)
			{
				_rootCertificates.Add(rootHashes[i], rootIssuers[i]);
			}

		}
		#endregion
	}
}
