/*
 * Maps the settings file onto objects for XmlSerializer: a root element holding a format version
 * and four groups for the closed window state, button appearance, history and tweaks. Apart from
 * the version, whose element name is set explicitly, each property is read and written under its
 * own name. Each initializer is the value that stands when its element is absent.
 */
using System;
using System.Xml.Serialization;

namespace CRAP
{
    /// <summary>
    /// settings.xml. Every part is created with the object, so a file that lacks one still loads
    /// with its defaults.
    /// </summary>
    [XmlRoot("CRAP_Settings", Namespace = null, IsNullable = true), Serializable]
    public class XMLSettings
    {
        /// <summary>
        /// Has no initializer, so a file without this element reads as 0; the tests write 2.
        /// </summary>
        [XmlElement("FileFormatVersion")]
        public int FileFormatVersion { get; set; }

        public ClosedStateSettings ClosedState { get; set; } = new ClosedStateSettings();

        public ButtonPropertiesSettings ButtonProperties { get; set; } = new ButtonPropertiesSettings();

        public HistorySettings History { get; set; } = new HistorySettings();

        public TweaksSettings Tweaks { get; set; } = new TweaksSettings();
    }

    [Serializable]
    public class ClosedStateSettings
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool WasMaximized { get; set; }
        public bool WasTopMost { get; set; }
        public bool UseAppAcronymAsTitle { get; set; }
        /// <summary>
        /// These start as empty strings rather than null, so a file lacking these elements leaves
        /// them empty but never null.
        /// </summary>
        public string LayoutFile { get; set; } = string.Empty;
        public string Theme { get; set; } = string.Empty;
    }

    [Serializable]
    public class ButtonPropertiesSettings
    {
        public bool ButtonUseCustomLayout { get; set; }
        public bool ButtonUseBalloonToolTips { get; set; }
        public string ButtonLayout { get; set; } = "TextAboveImage";
        public string ButtonWidth { get; set; } = "64";
        public string ButtonHeight { get; set; } = "64";
        public string ButtonMinimumImageSize { get; set; } = "0";
    }

    [Serializable]
    public class HistorySettings
    {
        public int Limit { get; set; } = 10;
    }

    [Serializable]
    public class TweaksSettings
    {
        public CornerStyle WindowCornerStyle { get; set; } = CornerStyle.DefaultCorners;
        public bool ButtonCaptionInStatusText { get; set; }
        public bool AttemptRestoreComboBoxTextSelection { get; set; }
    }
}
