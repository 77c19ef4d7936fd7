/*
 * Label whose content is an AccessText, so Text can carry an access-key underscore, with
 * WinForms-style Visible and Multiline. VratPopisProAnalytiky builds a small HTML description from
 * Text and DocUpresneniPopisu for ISelfDescription. CYVETOLabelPrekryti derives from it without
 * changes.
 */
using System;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    [MDANameAttribute("CYVETOBasic:CYVETOLabel")]
    public class CYVETOLabel : System.Windows.Controls.Label, ISelfDescription
    {
        System.Windows.Controls.AccessText accessText;
        string uid;
        bool multiline;
        string docUpresneniPopisu;
        bool generovatPopis = true;

        public CYVETOLabel()
        {
            accessText = new System.Windows.Controls.AccessText();
            // Starts as a single line; Multiline and CYVETOTextWrapping change this later.
            accessText.TextWrapping = System.Windows.TextWrapping.NoWrap;      

            this.Content = accessText;
         }

        public CYVETOLabel(string text):this()
        {
            Text = text;
        }



        public string Text
        {
            get
            {
                return accessText.Text;
            }
            set
            {
                accessText.Text = value;
            }
        }

        /// <summary>
        /// Kept in its own field, separate from WPF's Uid.
        /// </summary>
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        /// <summary>
        /// Write-only. Setting it to false always returns to NoWrap and overrides any wrapping set
        /// earlier through CYVETOTextWrapping.
        /// </summary>
        public bool Multiline
        {
            set
            {
                multiline = value;

                if (multiline)
                {
                    // Wrapping that was already set through CYVETOTextWrapping is kept. Only
                    // NoWrap is changed to WrapWithOverflow.
                    if (accessText.TextWrapping == System.Windows.TextWrapping.NoWrap)
                    {
                        accessText.TextWrapping = System.Windows.TextWrapping.WrapWithOverflow;
                    }
                }
                else
                    accessText.TextWrapping = System.Windows.TextWrapping.NoWrap;
            }
        }

        public System.Windows.TextWrapping CYVETOTextWrapping
        {
            get
            {
                return accessText.TextWrapping;
            }
            set
            {
                accessText.TextWrapping = value;
            }
        }

        public new bool Visible
        {
            get
            {
                return (this.Visibility == System.Windows.Visibility.Visible);
            }
            set
            {
                // False gives Hidden, so the label keeps its space in the layout.
                if (value)
                    this.Visibility = System.Windows.Visibility.Visible;
                else
                    this.Visibility = System.Windows.Visibility.Hidden;

            }
        }

        /// <summary>
        /// Defaults to true and is only stored here.
        /// </summary>
        public bool GenerovatPopis
        {
            get
            {
                return generovatPopis;
            }
            set
            {
                generovatPopis = value;
            }
        }

        #region ISelfDescription Members

        /// <summary>
        /// Text is put in bold tags. When DocUpresneniPopisu is set, it follows in parentheses
        /// inside a span of class DocUpresneniPopisu. The fragment ends with a line break, a space
        /// and a second line break.
        /// </summary>
        public virtual string VratPopisProAnalytiky()
        {
            string dopad="";
            if (!String.IsNullOrEmpty(DocUpresneniPopisu))
                dopad =  String.Format(" (<span class='DocUpresneniPopisu'>{0}</span>)", DocUpresneniPopisu);

            string popis = String.Format("<b>{0}</b>{1}<br />", 
                this.Text,
                dopad
                );
            popis += " <br />";
            return popis;
        }

        public virtual bool Vnorit
        {
            get { return false; }
        }

        #endregion

        #region ISelfDescription Members


        public string DocUpresneniPopisu
        {
            get
            {
                return docUpresneniPopisu;
            }
            set
            {
                docUpresneniPopisu = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Has no members beyond an empty constructor.
    /// </summary>
    public class CYVETOLabelPrekryti : CYVETOLabel
    {
        public CYVETOLabelPrekryti()
        {
            
        }
    }
}
