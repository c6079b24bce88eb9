/*
 * A markup extension that resolves a localized string for Key when the markup loads, optionally
 * with a fallback value, appends Postfix and can upper-case the result.
 */
using System;
using System.Resources;
using System.Windows.Markup;

namespace RenraTo.Wpf.Controls.Converters
{
    public class TranslateExtension : MarkupExtension
    {
        private string _key;
        private string _defaultValue;

        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get => _defaultValue;
            set => _defaultValue = value;
        }

        public TranslateExtension() { }

        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        [ConstructorArgument("key")]
        public string Key
        {
            get => _key;
            set => _key = value;
        }

        private string _postfix = "";
        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get => _postfix;
            set => _postfix = value;
        }

        public bool ToUpper { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // With a DefaultValue, it is passed to GetString as the fallback; otherwise the
            // one-argument overload is used. In both branches Postfix, which is empty by default,
            // is appended.
            var translatedString = _defaultValue != null ?
                Ac.Mui.Localization.GetString(_key, _defaultValue) + _postfix :
                Ac.Mui.Localization.GetString(_key) + _postfix;

            // Upper-casing runs after the postfix is appended, so the postfix is upper-cased too,
            // using the current culture.
            if (ToUpper)
                translatedString = translatedString.ToUpper();

            return translatedString;
        }
    }
}
