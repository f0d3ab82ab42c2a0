/*
 * Holds a changeable pair of strings, a primary and a secondary, that are read and replaced
 * through get and set methods, and also exposes three public string constants.
 */
using System;
using App.Strings;
namespace App.Text
{
    internal class TextPair
    {
        public string GetPrimary()
        {
            return this.primary;
        }

        public void SetPrimary(String value)
        {
            this.primary = value;
        }

        public string GetSecondary()
        {
            return this.secondary;
        }

        public void SetSecondary(String value)
        {
            this.secondary = value;
        }

        private string primary = StringTable.iu();
        private string secondary = StringTable.iu();
        public const string Unknown = "unknown";
        public const string Properties = "properties";
        public const string Contents = "contents";
        /// <summary>
        /// Leaves both fields at the values set by their initializers.
        /// </summary>
        public TextPair() {
        }
        /// <summary>
        /// Replaces the initializer values with the arguments as given, with no checks.
        /// </summary>
        public TextPair(string primary, string secondary)
        {
            this.primary = primary;
            this.secondary = secondary;
        }
    }
}
