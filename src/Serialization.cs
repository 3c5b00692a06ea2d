/*
 * Defines the object graph that XmlSerializer reads and writes for a toolbar layout: a root
 * holding a format version, a layout configuration and a list of tool entries. Each
 * CustomToolButton keeps every setting as a string, and its ControlType, compared
 * case-insensitively, decides both which attributes are written and what the grid and image
 * properties show. The ShouldSerialize methods cut attributes that mean nothing for separators,
 * linebreaks or layout links. The XmlIgnore members supply the grid text, the 16x16 image built
 * from ImageFile and a per-instance identifier.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Extensions;
using System.ComponentModel;
using System.Globalization;

namespace CRAP
{
    /// <summary>
    /// Root of the layout file. Buttons is a BindingList, so a control bound to it sees items being
    /// added or removed.
    /// </summary>
    [Serializable]
    [XmlRootAttribute("CRAP", Namespace = null, IsNullable = true)]
    public class CustomToolButtons
    {
        /// <summary>
        /// Not initialised, so a new layout holds 0 until the caller sets it.
        /// </summary>
        [XmlElement("FileFormatVersion")]
        public int FileFormatVersion { get; set; }

        [XmlElement("Config")]
        public LayoutConfiguration LayoutConfiguration { get; set; } = new LayoutConfiguration();

        /// <summary>
        /// Each entry is written as a Button element inside a Buttons element, in list order.
        /// </summary>
        [XmlArray("Buttons")]
        [XmlArrayItem("Button", typeof(CustomToolButton))]
        public BindingList<CustomToolButton> Buttons { get; set; } = new BindingList<CustomToolButton>();
    }

    /// <summary>
    /// Written as the Config element; a layout with no Config element keeps the On default.
    /// </summary>
    [Serializable]
    public class LayoutConfiguration
    {
        [XmlAttribute("displayvariablebar")]
        public VariableBarDisplay DisplayVariableBar { get; set; } = VariableBarDisplay.On;
    }

    /// <summary>
    /// One toolbar entry. ControlType drives everything else: "button" runs a command, "layoutlink"
    /// points at another layout through LinkTo, and "separator" and "linebreak" only shape the bar.
    /// </summary>
    [Serializable]
    public class CustomToolButton
    {
        [XmlIgnore]
        private Image _DisplayImage;
        /// <summary>
        /// Backing store for Caption, which separators and linebreaks bypass on read.
        /// </summary>
        private string _caption = string.Empty;

        /// <summary>
        /// Private and readonly, so the serializer skips it; it wraps the text that Caption builds
        /// for separators and linebreaks.
        /// </summary>
        private readonly char oneEmDashCharacter = '—'; //ALT+0151 for em-dash

        #region XML Serialization

        /// <summary>
        /// ControlType and Visible have no ShouldSerialize method, so they are written for every
        /// type of entry.
        /// </summary>
        [XmlAttribute("ControlType")]
        public string ControlType { get; set; } = string.Empty;

        [XmlAttribute("Visible")]
        public string Visible { get; set; } = string.Empty;

        [XmlAttribute("ToolTip")]
        public string ToolTip { get; set; } = string.Empty;

        [XmlAttribute("LinkTo")]
        public string LinkTo { get; set; } = string.Empty;

        [XmlAttribute("Prefix")]
        public string CommandPrefix { get; set; } = string.Empty;

        [XmlAttribute("Suffix")]
        public string CommandSuffix { get; set; } = string.Empty;

        [XmlAttribute("ConfirmRun")]
        public string ConfirmRun { get; set; } = string.Empty;

        [XmlAttribute("IgnoreVariable")]
        public string IgnoreVariable { get; set; } = string.Empty;
        
        [XmlAttribute("IgnoreVariableWhitespace")]
        public string IgnoreVariableWhitespace { get; set; } = string.Empty;

        [XmlAttribute("KeepCommandWindowOpen")]
        public string KeepCommandWindowOpen { get; set; } = string.Empty;

        [XmlAttribute("SkipCommandWindow")]
        public string SkipCommandWindow { get; set; } = string.Empty;
        
        [XmlAttribute("WorkingDirectory")]
        public string WorkingDirectory { get; set; } = string.Empty;        

        [XmlAttribute("ImageFile")]
        public string ImageFile { get; set; } = string.Empty;

        /// <summary>
        /// Private, so it is not saved; GetID fills it on first use.
        /// </summary>
        [XmlIgnore]
        private string _ID = string.Empty;
        #endregion XML Serialization

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer, which creates the object and then
        /// sets each attribute property.
        /// </summary>
        public CustomToolButton()
        {

        }
        public CustomToolButton(string TypeOfControl, string ButtonVisible)
        {
            // this is for seperators and linebreaks
            ControlType = TypeOfControl;
            Visible = ButtonVisible;
        }

        /// <summary>
        /// Full constructor for a button or layout link, assigning each argument to its matching
        /// property.
        /// </summary>
        public CustomToolButton(string TypeOfControl, string ButtonCaption,
                                string ButtonToolTip, string ButtonVisible,
                                string ButtonCommandPrefix, string ButtonCommandSuffix,
                                string ButtonConfirmRun, string ButtonIgnoreVariable, 
                                string ButtonIgnoreVariableWhitespace, 
                                string ButtonKeepCommandWindowOpen, string ButtonSkipCommandWindow,
                                string ButtonWorkingDirectory, string ImageFileName)
        {
            ControlType = TypeOfControl;
            Caption = ButtonCaption;
            ToolTip = ButtonToolTip;
            Visible = ButtonVisible;
            CommandPrefix = ButtonCommandPrefix; // aka Command or FileName
            CommandSuffix = ButtonCommandSuffix; // Arguments
            ConfirmRun = ButtonConfirmRun;
            IgnoreVariable = ButtonIgnoreVariable;
            IgnoreVariableWhitespace = ButtonIgnoreVariableWhitespace;
            KeepCommandWindowOpen = ButtonKeepCommandWindowOpen;
            SkipCommandWindow = ButtonSkipCommandWindow;
            WorkingDirectory = ButtonWorkingDirectory;
            ImageFile = ImageFileName;
        }

        #region XML Serialization

        [XmlAttribute("Caption")]
        public string Caption
        {
            get
            {
                // For separators and linebreaks the stored caption is ignored. For example,
                // ControlType "Separator" reads as the em dash, " separator ", then the em dash
                // again, in lower case.
                if (ControlType.ToLower() == "separator" ||
                    ControlType.ToLower() == "linebreak")
                {
                    return string.Format("{0} {1} {2}", oneEmDashCharacter, ControlType.ToLower(), oneEmDashCharacter);
                }
                else
                {
                    return _caption;
                }
            }
            set
            {
                // The value is stored even for separators, so changing ControlType to "button"
                // brings the stored caption back.
                _caption = value;
            }
        }
        /// <summary>
        /// XmlSerializer calls ShouldSerialize plus the property name before writing that
        /// attribute. Buttons always write the caption, even an empty one; layout links write it
        /// only when it is not empty; other types omit it.
        /// </summary>
        public bool ShouldSerializeCaption()
        {
            return (ControlType.ToLower() == "button"
                || (ControlType.ToLower() == "layoutlink" && Caption.Length > 0)) ? true : false;
        }

        public bool ShouldSerializeToolTip()
        {
            return (ControlType.ToLower() == "button"
                || (ControlType.ToLower() == "layoutlink" && ToolTip.Length > 0)) ? true : false;
        }

        /// <summary>
        /// Only a layout link with a target writes LinkTo, so the attribute is absent on buttons
        /// and separators.
        /// </summary>
        public bool ShouldSerializeLinkTo()
        {
            return (ControlType.ToLower() == "layoutlink" && LinkTo.Length > 0)
                    ? true : false;
        }

        /// <summary>
        /// Buttons write the prefix even when it is empty, but the suffix only when it has text.
        /// </summary>
        public bool ShouldSerializeCommandPrefix()
        {
            return (ControlType.ToLower() == "button") ? true : false;
        }

        public bool ShouldSerializeCommandSuffix()
        {
            return (ControlType.ToLower() == "button" && CommandSuffix.Length > 0)
                    ? true : false;
        }

        /// <summary>
        /// Each run flag is written for buttons only, so a loaded separator or link keeps these
        /// properties at string.Empty.
        /// </summary>
        public bool ShouldSerializeConfirmRun()
        {
            return (ControlType.ToLower() == "button") ? true : false;
        }

        public bool ShouldSerializeIgnoreVariable()
        {
            return (ControlType.ToLower() == "button") ? true : false;
        }

        public bool ShouldSerializeIgnoreVariableWhitespace()
        {
            return (ControlType.ToLower() == "button") ? true : false;
        }

        public bool ShouldSerializeKeepCommandWindowOpen()
        {
            return (ControlType.ToLower() == "button") ? true : false;
        }

        public bool ShouldSerializeSkipCommandWindow()
        {
            return (ControlType.ToLower() == "button") ? true : false;
        }

        public bool ShouldSerializeWorkingDirectory()
        {
            return (ControlType.ToLower() == "button") ? true : false;
        }

        /// <summary>
        /// Buttons always write ImageFile; a layout link writes it only when set.
        /// </summary>
        public bool ShouldSerializeImageFile()
        {
            return (ControlType.ToLower() == "button" 
                || (ControlType.ToLower() == "layoutlink" && ImageFile.Length > 0)) ? true : false;
        }
        #endregion XML Serialization

        /// <summary>
        /// Grid text for the caption.
        /// </summary>
        [XmlIgnore]
        public string DisplayCaption
        {
            get
            {
                // The verbatim pattern matches the two characters backslash and n, not a newline.
                // For example, "Build\nAll" becomes "Build All", and a trailing "\n" leaves no
                // trailing space because of Trim.
                return Caption.Replace(@"\n", " ", StringComparison.OrdinalIgnoreCase).Trim();
            }
        }

        /// <summary>
        /// Window handle handed to ExternalIconHelper.GetIcon when an icon is taken from an
        /// executable or library.
        /// </summary>
        [XmlIgnore]
        public IntPtr FormHandle { get; set; }

        [XmlIgnore]
        public bool CanDisplayImage { get; set; }

        /// <summary>
        /// Each read builds a new image and disposes the one made by the previous read, so a caller
        /// must not keep an earlier returned image after reading again.
        /// </summary>
        [XmlIgnore]
        public Image DisplayImage
        {
            get
            {
                _DisplayImage?.Dispose();

                // Non-button types get a fixed generated icon; only the else branch reads
                // ImageFile.
                if (ControlType.ToLower() == "separator")
                {
                    _DisplayImage = Functions.CreateIcon("Separator", Functions.DefaultCellColor);
                } 
                else if (ControlType.ToLower() == "linebreak")
                {
                    _DisplayImage = Functions.CreateIcon("Linebreak", Functions.DefaultCellColor);
                }
                else if(ControlType.ToLower() == "layoutlink")
                {
                    _DisplayImage = Functions.CreateIcon("LayoutLink", Functions.DefaultCellColor);
                }
                else
                {
                    try
                    {
                        // IS IT AN IMAGE, ICO, or AN AN EXTERNAL EXE ICON (.exe, .dll, .ocx)
                        string[] ImageFileParams = ImageFile.Split(new string[] { ";" }, StringSplitOptions.None);

                        // Any count other than two means ImageFile as a whole is treated as a
                        // path, including values with two or more semicolons.
                        if (ImageFileParams.Length < 2 || ImageFileParams.Length > 2)
                        {
                            // A file that is missing after the path is resolved gives the blank
                            // generated icon instead of an error.
                            string DisplayImageFilePath = Functions.GetFilePathFromVariable(ImageFile, false);
                            if (File.Exists(DisplayImageFilePath))
                            {
                                _DisplayImage = Functions.ScaleImage(Image.FromFile(DisplayImageFilePath), 16, 16, false);
                            }
                            else
                            {
                                _DisplayImage = Functions.CreateIcon(string.Empty, Functions.DefaultCellColor);
                            }
                        }
                        else if (ImageFileParams.Length == 2)
                        {
                            // EXTERNAL FILE USED -- would it be image, .exe, .dll - ect
                            string TargetIconFile = Functions.GetFilePathFromVariable(ImageFileParams[0], false);
                            // The index stays a string and is passed as is to GetIcon.
                            string IconIndex = ImageFileParams[1];

                            // The two-part form is used only when the resolved file ends with one
                            // of the ExternalIconSource suffixes; any other file gets the blank
                            // icon. The comparison lower-cases only the path.
                            if (ExternalIconHelper.ExternalIconSource.Any(s => TargetIconFile.ToLower().EndsWith(s)))
                            {
                                if (File.Exists(TargetIconFile))
                                {
                                    using Icon tempExternalIcon = ExternalIconHelper.GetIcon(FormHandle, TargetIconFile, IconIndex, true);

                                    _DisplayImage = Functions.ScaleImage(tempExternalIcon.ToBitmap(), 16, 16, false);
                                }
                                else
                                {
                                    _DisplayImage = Functions.CreateIcon(string.Empty, Functions.DefaultCellColor);                                    
                                }
                            }
                            else
                            {
                                _DisplayImage = Functions.CreateIcon(string.Empty, Functions.DefaultCellColor);
                            }
                        }
                        else
                        {
                            _DisplayImage = Functions.CreateIcon(string.Empty, Functions.DefaultCellColor);
                        }
                    }
                    catch
                    {                        
                        // Any exception while loading or scaling gives the blank icon, so the grid
                        // still has an image to draw.
                        _DisplayImage = Functions.CreateIcon(string.Empty, Functions.DefaultCellColor);
                        return _DisplayImage;
                    }
                    finally
                    {
                        // Runs after every image load for this branch, including the early return
                        // from catch.
                        GC.Collect();
                    }
                }
                return _DisplayImage;
            }
        }

        /// <summary>
        /// Lazily builds an identifier and caches it, so repeated calls on one instance return the
        /// same value. Because _ID is not saved, a button read back from XML gets a fresh value.
        /// </summary>
        public string GetID()
        {
            if (_ID.Length == 0)
            {                
                // The GUID in "N" format is 32 hex digits with no hyphens. It is followed by an
                // underscore and the UTC time in round-trip "o" form, formatted with the invariant
                // culture.
                _ID = string.Format("{0:N}_{1}", Guid.NewGuid(), DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
                return _ID;
            }
            else
            {
                return _ID;
            }
        }

        #region What to show on Grid

        [XmlIgnore]
        public string DisplayCommandPrefix
        {
            get
            {
                // Like the ShouldSerialize methods, these grid checks ignore the case of
                // ControlType, so a type loaded as "Button" is shown as a button.
                if (ControlType.ToLower() == "button")
                {
                    return CommandPrefix;
                }
                else
                {
                    return "n/a";
                }
            }
        }

        [XmlIgnore]
        public string DisplayCommandSuffix
        {
            get
            {
                if (ControlType.ToLower() == "button")
                {
                    return CommandSuffix;
                }
                else
                {
                    return "n/a";
                }
            }
        }
             
        [XmlIgnore]
        public string DisplayWorkingDirectory
        {
            get
            {
                if (ControlType.ToLower() == "button")
                {
                    return WorkingDirectory;
                }
                else
                {
                    return "n/a";
                }
            }
        }

        /// <summary>
        /// Flags are shown as "Yes" or "No" from the IsTrueFalse extension. Entries that are not
        /// buttons show "n/a", because these values are not saved for them.
        /// </summary>
        [XmlIgnore]
        public string DisplayConfirmRun
        {
            get
            {
                if (ControlType.ToLower() == "button")
                {
                    return ConfirmRun.IsTrueFalse() ? "Yes" : "No";
                }
                else
                {
                    return "n/a";
                }
            }
        }

        [XmlIgnore]
        public string DisplayIgnoreVariable
        {
            get
            {
                if (ControlType.ToLower() == "button")
                {
                    return IgnoreVariable.IsTrueFalse() ? "Yes" : "No";
                }
                else
                {
                    return "n/a";
                }
            }
        }
        
        [XmlIgnore]
        public string DisplayIgnoreVariableWhitespace
        {
            get
            {
                if (ControlType.ToLower() == "button")
                {
                    return IgnoreVariableWhitespace.IsTrueFalse() ? "Yes" : "No";
                }
                else
                {
                    return "n/a";
                }
            }
        }

        [XmlIgnore]
        public string DisplayKeepCommandWindowOpen
        {
            get
            {
                if (ControlType.ToLower() == "button")
                {
                    return KeepCommandWindowOpen.IsTrueFalse() ? "Yes" : "No";
                }
                else
                {
                    return "n/a";
                }
            }
        }
        [XmlIgnore]
        public string DisplaySkipCommandWindow
        {
            get
            {
                if (ControlType.ToLower() == "button")
                {
                    return SkipCommandWindow.IsTrueFalse() ? "Yes" : "No";
                }
                else
                {
                    return "n/a";
                }
            }
        }

        /// <summary>
        /// The reverse of the other grid columns: only layout links show their target, and every
        /// other type shows "n/a".
        /// </summary>
        [XmlIgnore]
        public string DisplayLinkTo
        {
            get
            {
                if (ControlType.ToLower() == "layoutlink")
                {
                    return LinkTo;
                }
                else
                {
                    return "n/a";
                }
            }
        }
        #endregion
    }
}
