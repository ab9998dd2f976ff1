// Stand-in for Cads.Detailing.ExtendedBdfEncryptor: hands back an extended BDF file that is plain text; an encrypted file is refused, since this stand-in holds no way to decrypt it.
using System.IO;
using System.Text;

namespace Cads.Detailing.ExtendedBdfEncryptor
{
    public static class Encryptor
    {
        /// <summary>
        /// The bytes of a plain-text extended BDF file. Throws InvalidDataException for a file that is
        /// not plain UTF-8 text (an encrypted one), which this stand-in can't read.
        /// </summary>
        public static byte[] DecryptExtendedBdf(string authenticationGuid, string extendedBdfFileName)
        {
            byte[] bytes = File.ReadAllBytes(extendedBdfFileName);
            try
            {
                string text = new UTF8Encoding(false, true).GetString(bytes);
                foreach (char c in text)
                {
                    if (char.IsControl(c) && c != '\r' && c != '\n' && c != '\t')
                    {
                        throw new InvalidDataException("The extended BDF file is encrypted; this stand-in reads plain-text files only.");
                    }
                }
            }
            catch (DecoderFallbackException)
            {
                throw new InvalidDataException("The extended BDF file is encrypted; this stand-in reads plain-text files only.");
            }

            return bytes;
        }
    }
}
