/*
 * Root object that XmlSerializer reads and writes as a CRAP_Favorites document, holding a format
 * version number and the list of favorites.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CRAP
{
    // Class for storing XML data
    [XmlRoot("CRAP_Favorites", Namespace = null, IsNullable = true), Serializable]
    public class FavoritesData
    {
        // Properties of the object
        [XmlElement("FileFormatVersion")]
        public int FileFormatVersion { get; set; }

        /// <summary>
        /// Each entry is written as a Favorite element inside one Favorites wrapper.
        /// </summary>
        [XmlArray("Favorites"), XmlArrayItem("Favorite", typeof(FavoritesItem))]
        public List<FavoritesItem> Favorites { get; set; } = new List<FavoritesItem>();
    }
}
