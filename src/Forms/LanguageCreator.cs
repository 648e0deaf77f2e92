/*
 * Shared singleton that supplies localised strings for forms. The language comes from the
 * application resources at start-up and sets a culture, and setting FormName loads that form's
 * resource set. Callers must set FormName before GetString, because the resource manager is
 * created only in that setter.
 */
using System.Globalization;
using System.Resources;
using System.Reflection;

namespace NorvaVo.Forms
{
    public class LanguageCreator
    {
        #region Singleton
        private static readonly LanguageCreator _instance = new LanguageCreator();

        /// <summary>
        /// Any value other than PL or EN leaves the enum default, En, so the culture falls back to
        /// "en".
        /// </summary>
        private LanguageCreator()
        {
            if (Properties.Resources.language == @"PL")
                _language = Language.Pl;
            else if (Properties.Resources.language == @"EN")
                _language = Language.En;
            SetCulture();
            _form = @"";
        }

        public static LanguageCreator Instance
        {
            get
            {
                return _instance;
            }
        }
        #endregion

        #region Construction
        public enum Language
        {
            En,
            Pl
        }

        private void SetCulture()
        {
            switch (_language)
            {
                case Language.En:
                    _cultureInfo = CultureInfo.CreateSpecificCulture(@"en");
                    break;
                case Language.Pl:
                    _cultureInfo = CultureInfo.CreateSpecificCulture(@"pl");
                    break;
            }
        }

        private void SetResourceManager()
        {
            // Uses the text before the first comma as the embedded resource base name, so a
            // Form.ToString value maps to the form's full type name.
            _resourceManager = new ResourceManager(_form.Split(',')[0], Assembly.GetExecutingAssembly());
        }
        #endregion

        #region Properties

        public CultureInfo Culture
        {
            get
            {
                return _cultureInfo;
            }
        }

        public Language LanguageShortcut
        {
            get
            {
                return _language;
            }
            set
            {
                _language = value;
                SetCulture();
            }
        }

        public string FormName
        {
            get
            {
                return _form;
            }
            set
            {
                _form = value;
                SetResourceManager();
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Looks the key up in the current form's resources for the selected culture; this requires
        /// FormName to have been set.
        /// </summary>
        public string GetString(string tool)
        {
            return _resourceManager.GetString(tool, _cultureInfo);
        }
        #endregion

        #region Private properties

        private CultureInfo _cultureInfo;
        private ResourceManager _resourceManager;
        private Language _language;
        private string _form;
        #endregion
    }
}
