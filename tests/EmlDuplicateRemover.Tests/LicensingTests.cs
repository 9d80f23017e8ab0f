/*
 * Checks the Encryption and FraudLogic types from the licensing library: that strings, memory
 * streams and files round-trip with the same key and salt for each provider, how empty and missing
 * input is reported, and that FraudLogic refuses a listed user while accepting an ordinary one.
 */
using System;
using System.IO;
using System.Text;
using LorsaRix.Licensing;
using Xunit;

public class LicensingTests
{
    [Theory]
    [InlineData("DES")]
    [InlineData("RC2")]
    [InlineData("Rijndael")]
    [InlineData("TripleDES")]
    [InlineData("RC4")]
    public void String_RoundTripsOnOneObjectAndOnAnother(string providerName)
    {
        EncryptionProvider provider = (EncryptionProvider)Enum.Parse(typeof(EncryptionProvider), providerName);
        Encryption encryption = new Encryption("a much longer key of 20", "salty");
        string cipher = encryption.Encrypt(provider, "Hello licence 123");
        // The cipher must differ from the plain text, which rules out a provider that hands its
        // input back unchanged.
        Assert.NotEqual("Hello licence 123", cipher);
        Assert.Equal("Hello licence 123", encryption.Decrypt(provider, cipher));
        // Decrypting with a fresh object built from the same key and salt shows the result does
        // not rest on state kept inside the first object.
        Assert.Equal("Hello licence 123", new Encryption("a much longer key of 20", "salty").Decrypt(provider, cipher));
    }

    [Fact]
    public void MemoryStream_RoundTrips()
    {
        Encryption encryption = new Encryption("secret", "salty");
        // Encrypt returns a new MemoryStream; ToArray on the decrypted stream gives all its bytes
        // wherever its position was left.
        MemoryStream cipher = encryption.Encrypt(EncryptionProvider.RC2, new MemoryStream(Encoding.UTF8.GetBytes("stream text")));
        Assert.Equal("stream text", Encoding.UTF8.GetString(encryption.Decrypt(EncryptionProvider.RC2, cipher).ToArray()));
    }

    [Fact]
    public void File_RoundTripsAndRejectsMissingInputAndRC4()
    {
        string plain = Path.GetTempFileName(), cipher = Path.GetTempFileName(), back = Path.GetTempFileName();
        File.WriteAllText(plain, "file text");
        Encryption encryption = new Encryption("secret", "salty");
        Assert.True(encryption.Encrypt(EncryptionProvider.TripleDES, plain, cipher));
        Assert.NotEqual("file text", File.ReadAllText(cipher));
        Assert.True(encryption.Decrypt(EncryptionProvider.TripleDES, cipher, back));
        Assert.Equal("file text", File.ReadAllText(back));

        // With file paths a missing source is reported by returning false rather than by an
        // exception, while RC4 with files throws NotSupportedException even though RC4 round-trips
        // strings in the theory above.
        Assert.False(encryption.Encrypt(EncryptionProvider.DES, plain + ".missing", cipher));
        Assert.False(encryption.Decrypt(EncryptionProvider.DES, plain + ".missing", back));
        Assert.Throws<NotSupportedException>(() => encryption.Encrypt(EncryptionProvider.RC4, plain, cipher));
        Assert.Throws<NotSupportedException>(() => encryption.Decrypt(EncryptionProvider.RC4, cipher, back));
        File.Delete(plain); File.Delete(cipher); File.Delete(back);
    }

    [Fact]
    public void EmptyInput_GivesEmptyString()
    {
        Encryption encryption = new Encryption("secret", "salty");
        Assert.Equal(String.Empty, encryption.Encrypt(EncryptionProvider.Rijndael, String.Empty));
        // The cast picks the string overload over the MemoryStream one; empty input to Encrypt and
        // null input to Decrypt both give String.Empty.
        Assert.Equal(String.Empty, encryption.Decrypt(EncryptionProvider.Rijndael, (string)null));
    }

    [Fact]
    public void FraudLogic_FlagsListedUsersOnly()
    {
        // This user name and key are ones FraudLogic treats as listed, so the licence is invalid
        // and AdditionalInfo carries the second and third constructor arguments.
        FraudLogic flagged = new FraudLogic("EDR", "Duplicate Remover", "http://www.example.com", "Karl Tester", "CRYPT");
        Assert.False(flagged.ValidLicense);
        Assert.Contains("Duplicate Remover", flagged.AdditionalInfo);
        Assert.Contains("http://www.example.com", flagged.AdditionalInfo);

        FraudLogic valid = new FraudLogic("EDR", "Duplicate Remover", "http://www.example.com", "Jane Buyer", "EDR-1234");
        Assert.True(valid.ValidLicense);
        // An accepted licence leaves AdditionalInfo empty, not null.
        Assert.Equal(String.Empty, valid.AdditionalInfo);
    }
}
