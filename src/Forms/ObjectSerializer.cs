/*
 * Saves an IDataObject to a DES-encrypted file next to the running assembly and reads it back into
 * an existing object. Serialize encrypts the object's bytes; Deserialize decrypts the whole file
 * to a string and hands it to the object to parse. Both methods swallow every exception, so a
 * caller learns of no failure.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace NorvaVo.Forms
{
    internal class ObjectSerializer
    {
        #region Variables And Consts

        private const string Key = "<DESKEY>";
        private const string Iv = "<DES_IV>";
        private readonly DESCryptoServiceProvider _desCryptoServiceProvider;
        private readonly string _fileName;

        #endregion

        public ObjectSerializer(string fileName)
        {
            // The file is placed in the directory of the executing assembly, with fileName
            // appended after a separator.
            _fileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "//" + fileName;

            // Key and IV come from the ASCII bytes of the two constants, so a file written by one
            // instance can be read by any other.
            var des = new DESCryptoServiceProvider
                          {
                              Key = Encoding.ASCII.GetBytes(Key),
                              IV = Encoding.ASCII.GetBytes(Iv)
                          };
            _desCryptoServiceProvider = des;
        }

        #region Methods

        public void Serialize(IDataObject obj)
        {
            try
            {
                // FileMode.Create truncates an existing file, so a failure after this point leaves
                // the earlier contents lost.
                var fStream = new FileStream(_fileName, FileMode.Create, FileAccess.Write);

                var cryptoStream = new CryptoStream(fStream, 
                    _desCryptoServiceProvider.CreateEncryptor(), CryptoStreamMode.Write);

                byte[] objBytes = obj.DataObjectToByte();
                cryptoStream.Write(objBytes, 0, objBytes.Length);
                cryptoStream.Close();
                fStream.Close();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The object is filled in place through ByteToDataObject; when the file is missing or
        /// unreadable it keeps its prior values, or whatever ByteToDataObject set before failing.
        /// </summary>
        public void Deserialize(ref IDataObject obj)
        {
            FileStream fStream = null;
            try
            {
                fStream = new FileStream(_fileName, FileMode.Open, FileAccess.Read);

                var cryptoStream = new CryptoStream(fStream,
                    _desCryptoServiceProvider.CreateDecryptor(), CryptoStreamMode.Read);

                var streamReader = new StreamReader(cryptoStream);
                string decData = streamReader.ReadToEnd();
                
                obj.ByteToDataObject(decData);

                cryptoStream.Close();
                fStream.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (fStream != null)
                    fStream.Close();
            }
        }

        #endregion

    }
}
