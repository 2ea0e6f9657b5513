/*
 * Encrypts 5000 random bytes with one password. It decrypts them with the same password and then
 * with another. Everything happens in a temporary folder of its own, which is removed at the end.
 */
using System;
using System.IO;
using System.Linq;
using AsrayaSecurity;
using Xunit;

namespace MimeRia.Tests
{
    public class AsrayaSecureTests
    {
        // A file uploaded to an issue is stored encrypted and downloaded back as it was.
        [Fact]
        public void StoredFileComesBackOnlyWithItsPassword()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string source = Path.Combine(folder, "source.txt");
            string stored = Path.Combine(folder, "stored.txt");
            string target = Path.Combine(folder, "target.txt");
            byte[] original = new byte[5000];
            // Seed 7 gives the same bytes on every run, so a failure can be repeated.
            new Random(7).NextBytes(original);
            File.WriteAllBytes(source, original);
            AsrayaSecure security = new AsrayaSecure();
            try
            {
                security.SecureEncryptFile(source, stored, "right");
                Assert.NotEqual(original, File.ReadAllBytes(stored));

                security.SecureDecryptFile(stored, target, "right");
                Assert.Equal(original, File.ReadAllBytes(target));

                // With the good copy removed, the final check can only see output written by the
                // wrong password.
                File.Delete(target);
                try
                {
                    security.SecureDecryptFile(stored, target, "wrong");
                }
                catch (Exception)
                {
                    // Usually the padding does not fit; now and then it does, and the bytes differ.
                }
                // Passes when the wrong password leaves no file, or leaves one whose bytes differ
                // from the original.
                Assert.False(File.Exists(target) && File.ReadAllBytes(target).SequenceEqual(original));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
