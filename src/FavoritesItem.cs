using System;
using System.Globalization;
using System.Xml.Serialization;

namespace CRAP
{
    // Class for storing XML data
    [Serializable]
    public class FavoritesItem
    {
        [XmlAttribute("Title")]
        public string DisplayTitle { get; set; } = string.Empty;

        [XmlAttribute("Variable")]
        public string DisplayVariable { get; set; } = string.Empty;

        /// <summary>
        /// Category is written only when it is not empty, because ShouldSerializeDisplayCategory
        /// drives it.
        /// </summary>
        [XmlAttribute("Category")]
        public string DisplayCategory { get; set; } = string.Empty;

        // Variables
        [XmlIgnore]
        private string _ID = string.Empty;

        // Constructors
        public FavoritesItem()
        {
        }

        /// <summary>
        /// Category stays empty here and is therefore left out of the XML.
        /// </summary>
        public FavoritesItem(string _Title, string _Variable)
        {
            DisplayTitle = _Title;
            DisplayVariable = _Variable;
        }

        // Other functions
        public string GetID()
        {
            // The ID must be unique, so we are using the GUID + date/time
            if (_ID.Length == 0)
            {
                // The ID is made on first call and then kept, so later calls return the same
                // value. It is not serialized, so a reloaded item gets a new ID.
                _ID = string.Format("{0:N}_{1}", Guid.NewGuid(), DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));

                // Return value
                return _ID;
            }
            else
                return _ID;
        }

        // Specifies whether a particular DisplayCategory property should be serialized.
        public bool ShouldSerializeDisplayCategory()
        {
            // The result depends on the property's value
            return DisplayCategory != "";
        }
    }
}
