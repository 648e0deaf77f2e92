/*
 * Holds a user name and password and converts them to and from a single text record, name first,
 * with a semicolon between.
 */
using System;
using System.Text;

namespace NorvaVo.Forms
{

    #region Class :: LoginDo

    internal class LoginDo : IDataObject
    {
        #region Variables And Consts

        private string _userName;
        private string _password;

        #endregion

        #region Class constructor

        public LoginDo()
        {
            _userName = "";
            _password = "";
        }

        public LoginDo(string userName, string password)
        {
            _userName = userName;
            _password = password;
        }

        #endregion

        #region Properties

        public string UserName
        {
            set { _userName = value; }

            get { return _userName; }
        }

        public string Password
        {
            set { _password = value; }

            get { return _password; }
        }

        #endregion

        #region IDataObject interface methods

        public byte[] DataObjectToByte()
        {
            // Escaping the name turns any semicolon in it into %3B, so the first semicolon is
            // always the separator: user a;b with password x;y becomes a%3Bb;x;y.
            string per = Uri.EscapeDataString(_userName) + ";" + _password;
            return Encoding.UTF8.GetBytes(per);
        }

        public void ByteToDataObject(string data)
        {
            char[] delimiterChars = { ';' };
            // Splitting into at most two parts keeps semicolons inside the password; text with no
            // semicolon makes words[1] throw after the name has already been set.
            string[] words = data.Split(delimiterChars, 2);

            _userName = Uri.UnescapeDataString(words[0]);
            _password = words[1];
        }

        #endregion
    }

    #endregion
}
