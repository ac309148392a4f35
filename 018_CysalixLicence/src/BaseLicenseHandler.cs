/*
 * Base for versioned license handlers. It verifies a container's DSA signature over the SHA-1 hash
 * of its UTF-8 ContentString, using public key parameters stored as XML in an embedded resource.
 * Each handler carries the version number that LicenseBaseLoader uses to pick it. UpdateSignature
 * throws here and is overridden where signing must be allowed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Cysalix.Licence
{
	public abstract class BaseLicenseHandler: ILicenseHandler
	{
		protected const String HASH_ALROGITHM = "SHA1";
		protected const String TEXT_ENCODING = "UTF-8";

		protected BaseLicenseHandler(int version)
		{
			Version = version;
		}

		public int Version { get; private set; }

		protected static byte[] getHashedContent(LicenseContainer c)
		{
			Encoding ec = Encoding.GetEncoding(TEXT_ENCODING);
			byte[] hashedContent = ec.GetBytes(c.ContentString);

			SHA1 sha = new SHA1CryptoServiceProvider();
			return sha.ComputeHash(hashedContent);
		}

		public bool Verify(LicenseContainer c)
		{
		    // The resource name is the executing assembly's name plus the key file name, so
		    // renaming the assembly changes where the key is looked up.
		    var handlerKeyResourceName = Assembly.GetExecutingAssembly().GetName().Name + ".DefaultLicenseHandlerKey.xml";
		    
            DSAParameters dsaParameters;
			using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(handlerKeyResourceName))
			{
				XmlSerializer xmlSer = new XmlSerializer(typeof(DSAParameters));
				dsaParameters = (DSAParameters)xmlSer.Deserialize(s);
			}
			var dsa = new DSACryptoServiceProvider();
			dsa.ImportParameters(dsaParameters);
		    
            DSASignatureDeformatter verifyer = new DSASignatureDeformatter(dsa);
			verifyer.SetHashAlgorithm(HASH_ALROGITHM);
			byte[] hashedContent = getHashedContent(c);
			byte[] signature = Convert.FromBase64String(c.Signature);
			var verified = verifyer.VerifySignature(hashedContent, signature);
			return verified;
		}

		public virtual void UpdateSignature(LicenseContainer c)
		{
			throw new LicenseException("This method should not be called.");
		}
	}
}
