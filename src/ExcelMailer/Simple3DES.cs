using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ExcelMailer
{
    public sealed class Simple3DES
    {
        // Pointer to TripleDESCryptoServiceProvider
        private TripleDESCryptoServiceProvider TripleDes;

        private byte[] TruncateHash(string key, int length)
        {
            byte[] array;
            SHA1CryptoServiceProvider sha1CryptoServiceProvider = new SHA1CryptoServiceProvider();
            byte[] bytes = UnicodeEncoding.Unicode.GetBytes(key);
            array = sha1CryptoServiceProvider.ComputeHash(bytes);

            // Hash.Length: 20
            Array.Resize(ref array, checked(length - 1 + 1));

            return array;
        }

        public Simple3DES(string key)
        {
            TripleDes = new TripleDESCryptoServiceProvider();

            // Pieviliesanas vektors (IV) TripleDES standarta izmeram (8 baiti)
            TripleDes.Key = TruncateHash(key, TripleDes.KeySize / 8);
            TripleDes.IV = TruncateHash("", TripleDes.BlockSize / 8);
        }
        public string EncryptData(string plaintext)
        {
            // Convert the plaintext string to a byte array.
            byte[] plaintextBytes = System.Text.Encoding.Unicode.GetBytes(plaintext);

            // Padding is the default.
            MemoryStream ms = new MemoryStream();
            CryptoStream encStream = new CryptoStream(ms, TripleDes.CreateEncryptor(), CryptoStreamMode.Write);
            encStream.Write(plaintextBytes, 0, plaintextBytes.Length);
            encStream.FlushFinalBlock();
            return Convert.ToBase64String(ms.ToArray());
        }

        public string DecryptData(string encryptedtext)
        {
            // Convert the encrypted text string to a byte array.
            byte[] encryptedBytes = Convert.FromBase64String(encryptedtext);


            MemoryStream ms = new MemoryStream();
            CryptoStream decStream = new CryptoStream(ms, TripleDes.CreateDecryptor(), CryptoStreamMode.Write);
            decStream.Write(encryptedBytes, 0, encryptedBytes.Length);
            decStream.FlushFinalBlock();
            // Convert the plaintext stream to a string.
            return System.Text.Encoding.Unicode.GetString(ms.ToArray());
        }
    }
}
