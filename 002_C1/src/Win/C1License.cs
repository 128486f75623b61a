using System;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Security.Cryptography;

namespace C1.Win
{
    #region C1Crypto

    internal class C1Crypto
    {
        string _key;
        string _text;

        /// <summary>
        /// These salt bytes are fixed, so the same text and key always give the same ciphertext.
        /// </summary>
        byte[] _a()  // hidden defaults
        {
            byte[] salt = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            for (int i = 0; i < salt.Length; i++)
                salt[i] ^= 0xff;
            return salt;
        }

        internal C1Crypto(string text, string key)
        {
            _text = text;
            _key = key;
        }

        bool _canCrypt(string text)
        {
            // An empty or null key or text bypasses encryption, and the value passes through
            // unchanged in both directions.
            return ((_key != null) && (_key.Length > 0) && (text != null) && (text.Length > 0));
        }

        internal string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        internal string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public string CryptedText
        {
            get
            {
                // The key and IV are derived each time in the same order, 32 bytes and then 16
                // bytes. Decrypt must request them in that same order to get matching values.
                return _canCrypt(_text) ? Encrypt(_text, _key) : _text;
            }
            set
            {
                // Invalid Base64 or a wrong key makes Decrypt return an empty string rather than
                // throw.
                _text = _canCrypt(value) ? Decrypt(value, _key) : value;
            }
        }
               
        #region encode-id stuff


        string Encrypt(string clearText, string key)
        {
            // Unicode (UTF-16) is used here and must match the decoding in Decrypt.
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
            System.Security.Cryptography.PasswordDeriveBytes pdb =
            new System.Security.Cryptography.PasswordDeriveBytes(key, _a());

            byte[] encryptedData = Encrypt(
                clearBytes, pdb.GetBytes(32), pdb.GetBytes(16));

            return Convert.ToBase64String(encryptedData);
        }

        string Decrypt(string cipherText, string key)
        {
            try
            {
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                System.Security.Cryptography.PasswordDeriveBytes pdb =
                    new System.Security.Cryptography.PasswordDeriveBytes(key, _a());

                byte[] encryptedData = Decrypt(
                    cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));

                return System.Text.Encoding.Unicode.GetString(encryptedData);
            }
            catch
            {
                return String.Empty;
            }
        }

        byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {
            // Create a MemoryStream that is going to accept the encrypted bytes 
            MemoryStream ms = new MemoryStream();

            // Create a symmetric algorithm. 
            System.Security.Cryptography.Rijndael alg =
                System.Security.Cryptography.Rijndael.Create();

            // Set the key and initialization vector for the symmetric algorithm
            alg.Key = Key;
            // The key is 32 bytes and the IV is 16 bytes, which is Rijndael with a 256-bit key and
            // a 128-bit block.
            alg.IV = IV;

            // Create a CryptoStream through which we are going to be pumping our
            // data. 
            CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(),
                CryptoStreamMode.Write);

            // Write the data and make it do the encryption 
            cs.Write(clearData, 0, clearData.Length);

            // Close the crypto stream (or do FlushFinalBlock). 
            cs.Close();

            // Now get the encrypted data from the MemoryStream.
            byte[] encryptedData = ms.ToArray();

            return encryptedData;
        }

        byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
        {
            // Create a MemoryStream that is going to accept the 
            // decrypted bytes 
            MemoryStream ms = new MemoryStream();

            // Create a symmetric algorithm. 
            System.Security.Cryptography.Rijndael alg =
                System.Security.Cryptography.Rijndael.Create();

            // Set the key and initialization vector for the symmetric 
            // algorithm
            alg.Key = Key;
            // Closing the stream below flushes the final block and checks padding. A padding error
            // throws and is caught by the string Decrypt.
            alg.IV = IV;

            // Create a CryptoStream through which we are going to be 
            // pumping our data. 
            CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(),
                CryptoStreamMode.Write);

            // Write the data and make it do the decryption 
            cs.Write(cipherData, 0, cipherData.Length);

            // Close the crypto stream (or do FlushFinalBlock). 
            cs.Close();

            // Now get the decrypted data from the MemoryStream.
            byte[] clearData = ms.ToArray();

            return clearData;
        }

        #endregion

    }

    #endregion

    #region C1License

    /// <summary>
    /// C1License class.
    /// </summary>
    internal class C1License: License
    {
        string          _licenseKey;
        int				_year;
        int				_quarter;
        bool			_expired;

        /// <summary>
        /// With this constructor, Year and Quarter stay 0 and Expired stays false.
        /// </summary>
        internal C1License(string licenseKey)
        {
            _licenseKey = licenseKey;
        }

        internal C1License(string licenseKey, int year, int quarter)
        {
            _licenseKey = licenseKey;
            _year = year;
            _quarter = quarter;

            // Every license built with a year and quarter is marked expired, whatever the values
            // are.
            _expired = true;
        }

        public override void Dispose()
        {
        }

        public override string LicenseKey
        {
            get
            {
                return _licenseKey;
            }
        }

        /// <summary>
        /// Returns true if the license has expired.
        /// </summary>
        public bool Expired
        {
            get
            {
                return _expired;
            }
        }

        public int Year
        {
            get
            {
                return _year;
            }
        }

        public int Quarter
        {
            get
            {
                return _quarter;
            }
        }
    }
    #endregion
}
