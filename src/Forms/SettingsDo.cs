/*
 * Holds a host and a language and stores them as one ASCII text record, host first, separated by a
 * semicolon.
 */
using System;
using System.Text;

namespace NorvaVo.Forms
{

    #region Class :: SettingsDo

    internal class SettingsDo : IDataObject
    {
        #region Variables And Consts

        private string _host;
        private string _language;

        #endregion

        #region Class constructor

        public SettingsDo()
        {
            _host = "";
            _language = "";
        }

        public SettingsDo(string host, string language)
        {
            _host = host;
            _language = language;
        }

        #endregion

        #region Properties

        public string Host
        {
            set { _host = value; }

            get { return _host; }
        }

        public string Language
        {
            set { _language = value; }

            get { return _language; }
        }

        #endregion

        #region IDataObject interface methods

        public byte[] DataObjectToByte()
        {
            string per = _host + ";" + _language;
            // ASCII encoding turns any non-ASCII character into a question mark, so such
            // characters do not survive a save and load.
            return Encoding.ASCII.GetBytes(per);
        }

        public void ByteToDataObject(string data)
        {
            char[] delimiterChars = {';'};
            // Every semicolon splits, so a host containing one shifts the fields; with no
            // semicolon words[1] throws after the host has been set.
            string[] words = data.Split(delimiterChars);

            _host = words[0];
            _language = words[1];
        }

        #endregion
    }

    #endregion
}
