namespace LorsaRix.Licensing {
    internal enum EncryptionProvider {
        /// <summary>
        /// Data Encryption Standard
        /// </summary>
        /// <remarks>Fast, but unsecure; could be easily cracked by brute force</remarks>
        DES,
        /// <summary>
        /// Rivest Cipher 2
        /// </summary>
        /// <remarks>Variable key-size cipher developed in 1987 by Ron Rivest</remarks>
        RC2,
        /// <summary>
        /// A.K.A. Advanced Encryption Standard
        /// </summary>
        /// <remarks>Approved by the National Institute of Standards and Technology in 2001, replaces DES and is now considered quite secure</remarks>
        Rijndael,
        /// <summary>
        /// Triple Data Encryption Standard
        /// </summary>
        /// <remarks>Applies the DES algorithm three times to each data block</remarks>
        TripleDES,
        /// <summary>
        /// Rivest Cipher 4
        /// </summary>
        /// <remarks>A stream cipher developed in 1987 by Ron Rivest for RSA security, was a trade secret but was later published, has been known to be vulnerable against several kinds of attacks</remarks>
        RC4
    }
}
