/*
 * Encrypts and decrypts strings with AES, using a key derived from the passphrase and a fresh
 * salt. Encrypt writes the salt, the IV and the cipher text in that order, and Decrypt reads them
 * back in the same order.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace xEngine.Framework
{
	/// <summary>
	/// AES-256 (CBC) with a key derived from a passphrase. The stored text is base64 of a random
	/// 16-byte salt, the 16-byte IV and the cipher text.
	/// </summary>
	public static class Crypto
	{
		private const int SaltSize = 16;

		public static string EncryptStringAES( string plainText_, string passphrase_ )
		{
			// A new random salt on each call means the same text and passphrase give a different
			// result every time.
			byte[] salt = new byte[ SaltSize ];

			using( RandomNumberGenerator rng = RandomNumberGenerator.Create() )
				rng.GetBytes( salt );

			using( Aes aes = MakeAes( passphrase_, salt ) )
			{
				byte[] plain = Encoding.UTF8.GetBytes( plainText_ );
				byte[] cipher = aes.CreateEncryptor().TransformFinalBlock( plain, 0, plain.Length );
				// The IV is the one Aes.Create generated for this instance.
				return Convert.ToBase64String( salt.Concat( aes.IV ).Concat( cipher ).ToArray() );
			}
		}

		public static string DecryptStringAES( string cipherText_, string passphrase_ )
		{
			byte[] stored = Convert.FromBase64String( cipherText_ );

			using( Aes aes = MakeAes( passphrase_, stored.Take( SaltSize ).ToArray() ) )
			{
				// BlockSize is 128 bits, so the IV is the next 16 bytes.
				aes.IV = stored.Skip( SaltSize ).Take( aes.BlockSize / 8 ).ToArray();
				// Here start = 16 + 16 = 32, so an 80-byte value leaves 48 bytes of cipher text.
				int start = SaltSize + aes.IV.Length;
				return Encoding.UTF8.GetString( aes.CreateDecryptor().TransformFinalBlock( stored, start, stored.Length - start ) );
			}
		}

		private static Aes MakeAes( string passphrase_, byte[] salt_ )
		{
			Aes aes = Aes.Create();

			// Derives a 32-byte (AES-256) key from the passphrase with PBKDF2 over 10000
			// iterations, so the same passphrase and salt always give the same key.
			using( Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes( passphrase_, salt_, 10000 ) )
				aes.Key = kdf.GetBytes( 32 );

			return aes;
		}
	}
}
