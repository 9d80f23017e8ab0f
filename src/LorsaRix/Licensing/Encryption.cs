using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LorsaRix.Licensing
{
    /// <summary>
    /// For use in managing encrypting/decrypting binary data for licensing routines.
    /// This class contains a CBC mode version of RC4.
    /// </summary>
	internal class Encryption
	{
		SymmetricAlgorithm alg;
		EncryptionProvider provider;

		string strKey;
		string strSalt = "SALTDEFAULT";

		private PaddingMode _paddingMode = PaddingMode.ISO10126;
        public PaddingMode PaddingMode
        {
            get { return _paddingMode; }
            set { _paddingMode = value; }
        }

		char[] ivChars;

		/// <summary>Number of possibilities for each byte in keyString, e.g. 256 possibililaties for 8 bit string</summary>
		const int _n = 256;
		/// <summary>Encoding box (Substitution box)</summary>
		int[] _sbox;

		/// <summary>
		/// Key to use in encryption/decryption. 
		/// Will be pad/truncated automatically depending on algorithm.
		/// Null for no encryption.
		/// </summary>
		public string Key
		{
			get { return strKey; }
			set { strKey = value; }
		}
		/// <summary>
		/// Salt key to use in encryption/decryption. 
		/// Will be pad/truncated automatically depending on algorithm.
		/// Null for no encryption.
		/// </summary>
		public string Salt 
		{
			get { return strSalt; }
			set { strSalt = value; }
		}

        /// <summary>
        /// Constructor.
        /// </summary>
		public Encryption() 
		{
			ivChars = new char[]{'A','#','!','?','@','%','.','^','f','A','7','9','&','|',';','Z'};				
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strSalt"></param>
		public Encryption(string strKey, string strSalt) : this()
		{
			this.strKey = strKey;
			this.strSalt = strSalt;
		}

		#region Private Methods

		/// <summary>
		/// Generates a IV for specific encryption type.
		/// Note: IVs can be differenced between runs as a modifier to enhance security, or transmitted/received with a message.
		/// </summary>
		/// <returns>Byte array containing a IV</returns>
		private byte[] GetIV() 
		{
			if (provider == EncryptionProvider.Rijndael) 
			{
				return Encoding.UTF8.GetBytes(ivChars,0,alg.BlockSize/8);		
			}
			else
				return Encoding.UTF8.GetBytes(ivChars,0,alg.BlockSize/8);			
		}

		/// <summary>
		/// Generates a key with padding/cutoff for the specific encryption type, 
		/// where keysize is minimum 4 bytes up to 32 bytes, and equal number of bytes as block size for each encryption type.
		/// </summary>
		/// <returns>Byte array containing key</returns>
		private byte[] GetKey()
		{			
			//Pad/chop a local copy, so that every call derives the same key from the Key that was set
			string strKey = this.strKey;
			if (alg.LegalKeySizes.Length>0)
			{
				//Key needs to match specification
				int keyLength = strKey.Length*8;
				int minSize = alg.LegalKeySizes[0].MinSize;
				int maxSize = alg.LegalKeySizes[0].MaxSize;
				int skipSize = alg.LegalKeySizes[0].SkipSize;
				if (keyLength>maxSize)
				{
					//Key is too big - chop;
					strKey = strKey.Substring(0,maxSize/8);
				}
				else if (keyLength<maxSize)
				{
					//Key is too small - cannot get bigger than specification
					//We can pad to modifier of mod size
					int validSize = (keyLength <= minSize) ? minSize : (keyLength - keyLength % skipSize) + skipSize;
					if (keyLength < validSize)
					{
						strKey = strKey.PadRight(validSize/8,'#');
					}
				}
			}

			PasswordDeriveBytes key = new PasswordDeriveBytes(strKey,Encoding.UTF8.GetBytes(strSalt));
			return key.GetBytes(strKey.Length);
		}

		/// <summary>
		/// Initializes algorithm for encryption.
		/// </summary>
		/// <param name="encryptionType">Type of Encryption to use</param>
		private void InitializeAlgorithm(EncryptionProvider encryptionType)
		{
			switch (encryptionType) 
			{
				case EncryptionProvider.DES:
				{
					alg = new DESCryptoServiceProvider();
					provider = EncryptionProvider.DES;
					break;
				}
					
				case EncryptionProvider.RC2:
				{
					alg = new RC2CryptoServiceProvider();
					provider = EncryptionProvider.RC2;
                    break;
				}
					
				case EncryptionProvider.Rijndael:
				{
					alg = new RijndaelManaged();
					provider = EncryptionProvider.Rijndael;
					alg.BlockSize = 128; //Set block size to 128 instead of 256 default (Rijndael)!
					break;
				}
					
				case EncryptionProvider.TripleDES:
				{
                    alg = new TripleDESCryptoServiceProvider();
					provider = EncryptionProvider.TripleDES;
					break;
				}
			}

			alg.Mode = CipherMode.CBC;
			alg.Padding = _paddingMode;
			alg.Key  = GetKey();
			alg.IV   = GetIV();
		}

		#endregion

		#region RC4

		/// <summary>
		/// Initializes RC4, generates S Box
		/// </summary>
		private void InitializeRC4()
		{
			_sbox = new int[_n];

			// Temporary array based off keyString and length of keyString
			int[] keyArr = new int[_n];
			
			int keyStrLen = strKey.Length;

			for (int i=0; i<_n; i++) 
			{
				// Copy character/number to 'temp' as many times needed to get to Bytes.
				keyArr[i]=strKey[i%keyStrLen];

				// Start 'Seed' box with values 0-255
				_sbox[i]=i;
			}

			int j=0;

			// Pseudo-randomly jumble the 'seed' box using 'temp'. You can think of it as shuffling the box. This is the first step of KSA.
			for (int i = 0; i < _n; i++)
			{
				j = (j + _sbox[i] + keyArr[i])%_n;
				int swaptemp = _sbox[i];
				_sbox[i] = _sbox[j];
				_sbox[j] = swaptemp;
			}
		}

		/// <summary>
		/// Converts a string into a hexadecimal string, without any spaces. 
		/// For instance "F2B920C1F5BE2DBC57298A3E3BE8CFAE" and NOT "F2 B9 20 C1 F5 BE 2D BC 57 29 8A 3E 3B E8 CF AE"
		/// </summary>
		/// <param name="input">String to convert</param>
		/// <returns></returns>
		private static string StringToHexString(string input) 
		{
			StringBuilder resultString = new StringBuilder();
			
			for (int i=0; i < input.Length; i++) 
			{
				int number = Convert.ToInt32(input[i]);
				resultString.Append(String.Format("{0:X2}",number));
			}
			return resultString.ToString();
		}
		/// <summary>
		/// Converts a hexadecimal string back into a normal string, accounting for two hex characters to each character decoded.
		/// </summary>
		/// <param name="input">Hexadecimal string to convert</param>
		/// <returns></returns>
		private static string HexStringToString(string input) 
		{
			StringBuilder resultString = new StringBuilder();

			//Step 2 characters at a time to match back to single byte.
			for (int i=0; i < input.Length; i+=2)
			{
				//Get both characters from hex value
				int hexValue = Convert.ToInt32(input.Substring(i,2),16);
				resultString.Append(Convert.ToChar(hexValue));
			}

			return resultString.ToString();
		}
		/// <summary>
		/// Encrypts/Decrypts input string using CBC mode Key based RC4. 
		/// Uses initialized S Box, which must be initialized (initializeRC4) against Key before encryption/decryption.
		/// Will work with standard implementations of CBC mode RC4.
		/// </summary>
		/// <param name="input">String to encrypt/decrypt</param>
		/// <returns>Encrypted/Decrypted string</returns>
		private string EncryptDecryptRC4(string input) 
		{
			InitializeRC4();

			int i=0;
			int j=0;
			int k=0;

			StringBuilder resultString = new StringBuilder();

			// Step through input source 1 "chunk" at a time, i.e. character.
			for (int PT=0; PT < input.Length; PT++) 
			{
				// 2nd step of KSA. Pseudo-randomly mix the S Box around some more.
				i = (i + 1)%_n;
				j = (j + _sbox[i])%_n;
				int swaptemp = _sbox[i];
				_sbox[i] = _sbox[j];
				_sbox[j] = swaptemp;
				
				// PRGA algorithm follows.
				// Generate a single byte of keystream, we'll use an S Box value suchas we need to match the length.
				k = _sbox[(_sbox[i] + _sbox[j])%_n];

				// Receive the first input/next character and encrypt using keystream, 
				// by XORing the values. XOR ensures that decoding will work in the future.
				int value = input[PT]^k;

				// Append to returned string value
				resultString.Append(Convert.ToChar(value));
			}
			return resultString.ToString();
		}

		#endregion

		#region String Encryption/Decryption

		/// <summary>
		/// Encrypt, passing in an encryption type to use
		/// </summary>
		/// <param name="encryptionType">Type of Encryption to use</param>
		/// <param name="input">String that contains plain text</param>
		/// <returns>Encrypted, Base64 String</returns>
		public string Encrypt(EncryptionProvider encryptionType, string input)
		{
			try 
			{
				//Check that it's in fact a string, if not return empty string
				if (input==null || input==String.Empty)
					return String.Empty;

				//If using RC4
				if (encryptionType == EncryptionProvider.RC4) 
				{
					//Initialize RC4, and Encrypt
					return StringToHexString(EncryptDecryptRC4(input));					
				}

				//Put the values we passed in into the class
				InitializeAlgorithm(encryptionType);

				//Get the byte representation of the string
				byte[] bytIn = System.Text.Encoding.UTF8.GetBytes(input);

				byte[] bytOut;

				//Setup the stream for using to encypt the data
				using (MemoryStream msOut = new MemoryStream())
					{
					CryptoStream csMyCryptoStream = new CryptoStream(msOut, alg.CreateEncryptor(), CryptoStreamMode.Write);

					//Write the buffer into the CryptoStream, which will then
					//put the encrypted version out to the MemoryStream
					csMyCryptoStream.Write(bytIn, 0, bytIn.Length);

					// stream is done with
					csMyCryptoStream.FlushFinalBlock();
					bytOut = msOut.ToArray();
				}

				//Return as a base64 encoded string so it can be
				//put into a email message, database, etc.
				return Convert.ToBase64String(bytOut);
			}
			catch {return string.Empty;}
		}

		/// <summary>
		/// Decrypt, passing in an encryption type to use
		/// </summary>
		/// <param name="encryptionType">Type of Encryption to use</param>
		/// <param name="input">String that contains binary text</param>
		/// <returns>Decrypted String</returns>
		public string Decrypt(EncryptionProvider encryptionType, string input)
		{
			try 
			{
				//Check that it's in fact a string, if not return empty string
				if (input==null || input==String.Empty)
					return String.Empty;

				//If using RC4
				if (encryptionType == EncryptionProvider.RC4) 
				{
					//Initialize RC4, and Decrypt
					return EncryptDecryptRC4(HexStringToString(input));					
				}

				//Put the values we passed in into the class
				InitializeAlgorithm(encryptionType);

				//Convert back at the other end
				byte[] bytIn = Convert.FromBase64String(input);

				byte[] bytOut;

				//Setup the stream for using to Decyprt the data
				using (MemoryStream msOut = new MemoryStream())
				{
					CryptoStream csMyCryptoStream = new CryptoStream(msOut, alg.CreateDecryptor(), CryptoStreamMode.Write);

					//Write the buffer into the CryptoStream, which will then
					//put the decrypted version out to the MemoryStream
					csMyCryptoStream.Write(bytIn, 0, bytIn.Length);
					csMyCryptoStream.FlushFinalBlock();

					//Close for good measure even if not needed
					csMyCryptoStream.Close();

					bytOut = msOut.ToArray();
				}

				return Encoding.UTF8.GetString(bytOut);
			}
			catch {return string.Empty;}
		}

		#endregion
	
		#region MemoryStream Encryption/Decryption

		/// <summary>
		/// Encryption Method that encrypts MemoryStream objects.
		/// </summary>
		/// <param name="encryptionType">Type of Encryption to use</param>
		/// <param name="memStream">Memory stream to encrypt</param>
		/// <returns>MemoryStream encrypted</returns>
		public MemoryStream Encrypt(EncryptionProvider encryptionType, MemoryStream memStream) 
		{
			try 
			{
                byte [] bytBuffer = memStream.ToArray();             

                string input = System.Text.Encoding.UTF8.GetString(bytBuffer);

                return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Encrypt(encryptionType,input))); 
			} 
			catch {return null;}
		}

		/// <summary>
		/// Decryption Method that decrypts MemoryStream objects.
		/// </summary>
		/// <param name="encryptionType">Type of Encryption to use</param>
		/// <param name="memStream">Memory stream to decrypt</param>
		/// <returns>MemoryStream decrypted</returns>
		public MemoryStream Decrypt(EncryptionProvider encryptionType, MemoryStream memStream) 
		{
			try 
			{
                byte [] bytBuffer = memStream.ToArray();             

                string input = System.Text.Encoding.UTF8.GetString(bytBuffer);

                return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Decrypt(encryptionType,input))); 
			} 
			catch {return null;}
		}

		#endregion

		#region File Encryption/Decryption

		/// <summary>
		/// Encryption Method that encrypts files.
		/// </summary>
		/// <param name="encryptionType">Type of Encryption to use</param>
		/// <param name="inputFile">File to encrypt</param>
		/// <param name="outputFile">File to output to</param>
		/// <returns>True if successful, false otherwise</returns>
		public bool Encrypt(EncryptionProvider encryptionType, string inputFile, string outputFile)
		{
			//If using RC4
			if (encryptionType == EncryptionProvider.RC4) 
			{
				throw new NotSupportedException();
			}

			//Put the values we passed in into the class
			InitializeAlgorithm(encryptionType);

			//Setup the Crypto stream
			if (File.Exists(inputFile)) 
			{
				//Open the input stream
				using (FileStream fsInput = new FileStream(inputFile, FileMode.Open, FileAccess.Read)) 
					{

					// Create the output stream
					FileStream fsEncrypted = new FileStream(outputFile, FileMode.Create, FileAccess.Write);

					try 
					{
						//Encode to write Base64
						ToBase64Transform base64Encoder = new ToBase64Transform();            
						ICryptoTransform encryptor = alg.CreateEncryptor();

						//Output our Crypto stream in chunks
						CryptoStream cryptoStream = new CryptoStream(new CryptoStream(fsEncrypted,base64Encoder,CryptoStreamMode.Write),encryptor,CryptoStreamMode.Write);

						//Setup buffer and sizing
						int blockSizeBytes = 4096;
						byte[] buffer = new byte[blockSizeBytes];
						int prog_read;

						do 
						{
							prog_read = fsInput.Read(buffer,0,blockSizeBytes);
							cryptoStream.Write(buffer,0,prog_read);
						}
						while (prog_read != 0);

						//Close up
						cryptoStream.Close();                

						return true;
					}
					catch {return false;}
				}				
			}
			return false;
		}

		/// <summary>
		/// Decryption Method that decrypts files.
		/// </summary>
		/// <param name="encryptionType">Type of decryption to use</param>
		/// <param name="inputFile">File to decrypt</param>
		/// <param name="outputFile">File to output to</param>
		/// <returns>True if successful, false otherwise</returns>
		public bool Decrypt(EncryptionProvider encryptionType, string inputFile, string outputFile) 
		{
			//If using RC4
			if (encryptionType == EncryptionProvider.RC4) 
			{
				throw new NotSupportedException();
			}
			bool bValue = false;

			//Put the values we passed in into the class
			InitializeAlgorithm(encryptionType);

			//Setup the Crypto stream
			if (File.Exists(inputFile)) 
			{
				//Open the input stream
				using (FileStream fsInput = new FileStream(inputFile, FileMode.Open, FileAccess.Read))
					{
					// Create the output stream
					using (FileStream fsOutput = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
					{
					try 
					{
						//Decode from Base64
						FromBase64Transform base64Decoder = new FromBase64Transform();            
						ICryptoTransform encryptor  = alg.CreateDecryptor();

						//Output our Crypto stream in chunks
						CryptoStream cryptoStream = new CryptoStream(new CryptoStream(fsInput,base64Decoder,CryptoStreamMode.Read),encryptor,CryptoStreamMode.Read);

						//Setup buffer and sizing
						int blockSizeBytes = 4096;
						byte[] buffer = new byte[blockSizeBytes];
						int prog_read;

						do 
						{
							prog_read = cryptoStream.Read(buffer,0,blockSizeBytes);
							fsOutput.Write(buffer,0,prog_read);
						}
						while (prog_read != 0);

						//Close up
						cryptoStream.Close();                

						bValue = true;
					}
					catch {return false;}
					}
				}				
			}
			return bValue;
		}

		#endregion
    }
}
