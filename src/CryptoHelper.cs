/*
 * Encrypts a string to Base64 text with AES and decrypts it back, deriving both key and IV from a
 * password and salt through PBKDF2. It also rewrites strings by replacing keywords and doubling
 * quotes. Encrypt and Decrypt must get the same salt and password, because both draw the key and
 * then the IV from one derivation, in the same order.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace WebGarnetra
{
    /// <summary>
    /// 客户端的加解密设置。
    /// </summary>
    public partial class CryptoHelper
    {
        /// <summary>
        /// The input's UTF-8 bytes are encrypted and then Base64-encoded; for example, a 3-byte
        /// input pads to one 16-byte block and gives 24 characters.
        /// </summary>
        public static string Encrypt(string input, string saltValue, string pwdValue)
        {
            byte[] stringToBeEncrypted = System.Text.ASCIIEncoding.UTF8.GetBytes(input);

            //  Salt,Pwd为逻辑编码，可更换。
            byte[] saltBytes = System.Text.ASCIIEncoding.UTF8.GetBytes(saltValue);
            AesManaged aesManaged = new AesManaged();
            // Rfc2898DeriveBytes requires a salt of at least 8 bytes and throws otherwise.
            Rfc2898DeriveBytes derivedKey = new Rfc2898DeriveBytes(pwdValue, saltBytes);  
            // The first legal size entries give the maximum, a 256-bit key and a 128-bit block, so
            // 32 key bytes and then 16 IV bytes are drawn below.
            aesManaged.KeySize = aesManaged.LegalKeySizes[0].MaxSize;
            aesManaged.BlockSize = aesManaged.LegalBlockSizes[0].MaxSize;
            aesManaged.Key = derivedKey.GetBytes(aesManaged.KeySize / 8);
            aesManaged.IV = derivedKey.GetBytes(aesManaged.BlockSize / 8);
            ICryptoTransform encryptor = aesManaged.CreateEncryptor();
            MemoryStream memoryStream = new MemoryStream();
            //CryptoStream  提供在流上的转换功能
            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor,
                                    CryptoStreamMode.Write);
            //将指定的字节顺序的字节序列写入到当前的CryptoStream，并将当前位置前移写入的字节数
            cryptoStream.Write(stringToBeEncrypted, 0, stringToBeEncrypted.Length);
            // Closing flushes the final padded block into the memory stream; reading the array
            // before this would miss that block.
            cryptoStream.Close();
            string encrptText = System.Convert.ToBase64String(memoryStream.ToArray());
            return encrptText.ToString();
        }
        /// <summary>
        /// Throws FormatException if input is not Base64; a wrong salt or password typically fails
        /// with CryptographicException when the stream closes and the padding is checked.
        /// </summary>
        public string Decrypt(string input, string saltValue, string pwdValue)
        {
            byte[] strToBeDecrypted = System.Convert.FromBase64String(input);
            byte[] saltBytes = System.Text.ASCIIEncoding.UTF8.GetBytes(saltValue);

            AesManaged aesManaged = new AesManaged();
            Rfc2898DeriveBytes derivedKey = new Rfc2898DeriveBytes(pwdValue, saltBytes);

            aesManaged.KeySize = aesManaged.LegalKeySizes[0].MaxSize;
            aesManaged.BlockSize = aesManaged.LegalBlockSizes[0].MaxSize;
            aesManaged.Key = derivedKey.GetBytes(aesManaged.KeySize / 8);
            aesManaged.IV = derivedKey.GetBytes(aesManaged.BlockSize / 8);
            ICryptoTransform crptTransform = aesManaged.CreateDecryptor();

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream crptStream = new CryptoStream(memoryStream, crptTransform,
                                    CryptoStreamMode.Write);

            crptStream.Write(strToBeDecrypted, 0, strToBeDecrypted.Length);
            crptStream.Close();
            byte[] decrptBytes = memoryStream.ToArray();
            string decrptText = System.Text.Encoding.UTF8.GetString(decrptBytes, 0, decrptBytes.Length);
            return decrptText;
        }
         /// <summary>
         /// Trims the input, replaces each case-sensitive match of "drop " or "truncate " with "
         /// table", and doubles every single quote.
         /// </summary>
         public string ConvertSQL(string inputString)
         {
             inputString = inputString.Trim();

             inputString = inputString.Replace("drop ", " table");
             inputString = inputString.Replace("truncate ", " table");
             inputString = inputString.Replace("\'", "\'\'");
             return inputString;
         }
    }
}
