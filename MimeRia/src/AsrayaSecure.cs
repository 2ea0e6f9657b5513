/*
 * Encrypts the files stored under an issue and decrypts them back. Each stored file begins with a
 * random salt; the AES key and IV are derived from the password and that salt by PBKDF2
 * (Rfc2898DeriveBytes), and the encrypted bytes follow the salt.
 */
using System.IO;
using System.Security.Cryptography;

namespace AsrayaSecurity
{
    public class AsrayaSecure
    {
        private const int SaltSize = 16;
        private const int Iterations = 10000;

        public void SecureEncryptFile(string SourceFile, string StoredFile, string Password)
        {
            byte[] Salt = new byte[SaltSize];
            using (RandomNumberGenerator Random = RandomNumberGenerator.Create())
            {
                Random.GetBytes(Salt);
            }

            using (FileStream Output = new FileStream(StoredFile, FileMode.Create, FileAccess.Write))
            {
                Output.Write(Salt, 0, Salt.Length);
                using (Aes Cipher = CreateCipher(Password, Salt))
                using (CryptoStream Crypto = new CryptoStream(Output, Cipher.CreateEncryptor(), CryptoStreamMode.Write))
                using (FileStream Input = File.OpenRead(SourceFile))
                {
                    Input.CopyTo(Crypto);
                }
            }
        }

        public void SecureDecryptFile(string StoredFile, string TargetFile, string Password)
        {
            // Decrypted into memory first, so a wrong password leaves no partial target file.
            using (FileStream Input = File.OpenRead(StoredFile))
            using (MemoryStream Plain = new MemoryStream())
            {
                byte[] Salt = new byte[SaltSize];
                Input.Read(Salt, 0, SaltSize);
                using (Aes Cipher = CreateCipher(Password, Salt))
                using (CryptoStream Crypto = new CryptoStream(Input, Cipher.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    Crypto.CopyTo(Plain);
                }
                File.WriteAllBytes(TargetFile, Plain.ToArray());
            }
        }

        private static Aes CreateCipher(string Password, byte[] Salt)
        {
            Aes Cipher = Aes.Create();
            using (Rfc2898DeriveBytes KeyMaker = new Rfc2898DeriveBytes(Password, Salt, Iterations, HashAlgorithmName.SHA256))
            {
                Cipher.Key = KeyMaker.GetBytes(32);
                Cipher.IV = KeyMaker.GetBytes(16);
            }
            return Cipher;
        }
    }
}
