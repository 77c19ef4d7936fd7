/*
 * Extends AvTextBox with two input modes chosen by the Mask string. In a character template, '@'
 * takes any character, '#' a digit, '&' a letter and '$' a letter or digit, and all other
 * characters are fixed literals. A numeric format introduced by "%#" limits integer and decimal
 * digits, the sign and thousands grouping, while "@email" and "@telefon" only add a
 * regular-expression check to validation. Key handlers edit the displayed text in place; each text
 * change runs avTextBoxMask_TextChanged, which rebuilds the text with formatujPodleMasky or
 * formatujCislo and then raises this class's own TextChanged event. The flag locck suppresses that
 * event while the control rewrites its own text, and the formatters set provedFormatMaskou or
 * provedOdsazovani to -1 around their own writes so the nested handler call does not format again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using CYVETO.CYVETOFramework;
using System.Drawing;

namespace CYVETO.WinControls.Basic
{
    public class AvTextBoxMask : AvTextBox 
    {
        #region kontext menu

        public AvTextBoxMask()
        {
            ctor();
        }

        /// <summary>
        /// Passes the three arguments to AvTextBox unchanged and then runs the same setup as the
        /// parameterless constructor.
        /// </summary>
        public AvTextBoxMask(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            ctor();
        }
        

        /// <summary>
        /// Shared setup for both constructors: attaches the handlers, builds the context menu and
        /// takes the first undo snapshot. The handler is attached to base.TextChanged because this
        /// class declares its own TextChanged event, which avTextBoxMask_TextChanged raises after
        /// formatting.
        /// </summary>
        private void ctor()
        {
             // klavesa zmacknuta
            KeyPress += new KeyPressEventHandler(avTextBoxMask_KeyPress);
            KeyDown += new KeyEventHandler(avTextBoxMask_KeyDown);
            // text se zmenil
            base.TextChanged += new EventHandler(avTextBoxMask_TextChanged);
            // box ztratil focus
            LostFocus += new EventHandler(avTextBoxMask_LostFocus);
            // stisknuti mysi
            MouseDown += new MouseEventHandler(avTextBoxMask_MouseDown);
            // mys vjela na prvek
            MouseEnter += new EventHandler(avTextBoxMask_MouseEnter);
            // textbox dostal focus
            GotFocus += new EventHandler(avTextBoxMask_GotFocus);
            // myska je klik
            Click += new EventHandler(avTextBoxMask_Click);

            // kontext menu
            AvMenuItem[] mi = {
                new AvMenuItem("Zpět", new System.EventHandler(zpet)),
                new AvMenuItem("-"),
                new AvMenuItem("Vyjmout", new System.EventHandler(vyjmout)),
                new AvMenuItem("Kopírovat", new System.EventHandler(kopirovat)),
                new AvMenuItem("Vložit", new System.EventHandler(vkladaniZClipboardu)),
                new AvMenuItem("Odstranit", new System.EventHandler(odstranit)),
                new AvMenuItem("-"),
                new AvMenuItem("Vybrat vše", new System.EventHandler(vyberVse))};
            // In this array, positions 2, 3 and 5 hold cut, copy and delete, position 4 holds
            // paste and position 7 select all, with separators at 1 and 6; avTextBoxMask_MouseDown
            // toggles items at these same indices.
            ContextMenuStrip = new AvContextMenu(mi); 

            // The template is drawn here only if zobrazitMasku is already set; otherwise the Mask
            // setter draws it when a mask is assigned.
            if (zobrazitMasku)
                ZobrazMasku();
            // Seeds the one-step undo buffer that zpet restores.
            textProZpet = base.Text;
        }

        #endregion kontext menu

        #region AvTextBoxMask

        /// <summary>
        /// Pokud je TRUE, pak po ztrate focusu textu doda za zadny znak znak masky - pokud je FALSE, pak doda jen pokud je v textu nejaky znak
        /// Je default TRUE
        /// </summary>
        /// <remarks>
        /// Vychozi hodnota - je TRUE
        /// </remarks>
        [DefaultValue(true)]
        public bool PriLostFocusDoplnDleMasky
        {
            // Read by avTextBoxMask_LostFocus: with false, an empty numeric box is left untouched
            // on focus loss instead of going through the zero and decimal cleanup.
            get { return priLostFocusDoplnDleMasky; }
            set { priLostFocusDoplnDleMasky = value; }
        }

        #endregion AvTextBoxMask

        #region Event

        private bool priLostFocusDoplnDleMasky = true;
        /// <summary>
        /// Chooses what avTextBoxMask_GotFocus does with non-empty text: true selects all of it,
        /// false puts the cursor on the first empty editable slot. The Mask setter resets it to
        /// true for every mask and turns it off only for character templates.
        /// </summary>
        private bool priGotFocusOznacCelyText = true;

        private void avTextBoxMask_GotFocus(object sender, EventArgs e)
        {
            // The else below belongs to the inner if, so nothing at all happens when the outer
            // test fails, that is for empty text or when a mouse press has already made a
            // selection. A press without a selection still gets the focus placement.
            if(base.Text.Length > 0 && (!mouseDownProbeh || (mouseDownProbeh && SelectionLength<1)))
            if (priGotFocusOznacCelyText)
            {       
                    SelectionStart = 0;
                    SelectionLength = base.Text.Length;
            }
            else
                nastavKurzorZaPoslPlatnyZnak();
        }

        /// <summary>
        /// Puts the cursor on the first position that still shows the placeholder and is editable
        /// in the mask, or at 0 when there is none. Example: mask "##/##" with text "1·/··" puts
        /// the cursor at position 1.
        /// </summary>
        private void nastavKurzorZaPoslPlatnyZnak()
        {
            int ind = -1;
            char[] mka = mask.ToCharArray();
            char[] ta = base.Text.ToCharArray();
            for (int i = 0; i < ta.Length; i++)
                if (mka.Length > i && ta[i] == znakProMasku && (mka[i] == '#' || mka[i] == '$' || mka[i] == '&' || mka[i] == '@'))
                { ind = i; break; }

            if(ind==-1)ind = 0;
            SelectionStart = ind;           
        }

        /// <summary>
        /// Backing field of ZobrazovatZnakProMasku; showing or hiding swaps znakProMasku in
        /// template mode.
        /// </summary>
        private bool zobrazovatZnakProMasku = true;

        /// <summary>
        /// Zobrazuje znak pro masku.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ZobrazovatZnakProMasku
        {
            get { return zobrazovatZnakProMasku; }
            set 
            { 
                zobrazovatZnakProMasku = value;
                // Only character templates are rewritten; in other modes the setter just stores
                // the flag. Hiding swaps znakProMasku for a space and keeps the old character in
                // puvZnakProMasku, so showing can restore it.
                if (podleMasky && provedFormatMaskou > -1)
                {
                    if (zobrazovatZnakProMasku)
                        znakProMasku = puvZnakProMasku;
                    else
                    {
                        puvZnakProMasku = znakProMasku;
                        znakProMasku= ' ';
                    }
                    // prepise znaky sablony do textu                        
                    char[] ar = base.Text.ToCharArray();
                    // Every character that kontrolujZnak accepts for its position is kept and
                    // every other one becomes the current znakProMasku; positions in the text are
                    // matched one to one with positions in the mask.
                    string str = "";                 
                    for (int i = 0; i < ar.Length; i++)
                    {
                        if (kontrolujZnak(ar[i], false, i))                            
                            str += ar[i].ToString();
                        else
                            str += znakProMasku.ToString();
                    }
                    // locck stops this rewrite from raising this class's TextChanged event.
                    locck = true;
                    base.Text = str;
                    locck = false;
                }
            }
        }

        /// <summary>
        /// When true, a placeholder character at an '@' position counts as entered: cistyText keeps
        /// it, and IsValid does not fail on it.
        /// </summary>
        private bool akceptovatVLibZnakuZnakProMasku = false;

        /// <summary>
        /// maFocus marks that the first-click placement is done; a selection that already exists
        /// when the pointer enters is taken as placed, so avTextBoxMask_Click will not reset it.
        /// </summary>
        private void avTextBoxMask_MouseEnter(object sender, EventArgs e)
        {
            if(SelectionLength>0)maFocus = true;
        }

        /// <summary>
        /// Runs the focus placement once per focus period, because maFocus stays true until
        /// avTextBoxMask_LostFocus clears it; avTextBoxMask_KeyDown and avTextBoxMask_MouseEnter
        /// can set it first and so skip this.
        /// </summary>
        private void avTextBoxMask_Click(object sender, EventArgs e)
        {
            if (!maFocus)
            {
                avTextBoxMask_GotFocus(null, null);
                maFocus = true;
            }
        }
       
        /// <summary>
        /// Checks only required positions and uses the akceptovatVLibZnakuZnakProMasku field for
        /// '@' positions.
        /// </summary>
        public override bool IsValid()
        {
            return IsValid(true, akceptovatVLibZnakuZnakProMasku);
        }

        public bool IsValid(bool jenPovinne)
        {
            return IsValid(jenPovinne, akceptovatVLibZnakuZnakProMasku);
        }

        /// <summary>
        /// The parameter hides the field of the same name, so a caller can override the '@' rule
        /// for this call only; cistyText, called below, still reads the field.
        /// </summary>
        public bool IsValid(bool jenPovinne, bool akceptovatVLibZnakuZnakProMasku)
        {
            bool ret = true;
            // Mask modes are checked in this branch; without one, '@email' and '@telefon' in any
            // letter case add their regular-expression check to the base validation.
            if (podleMasky)
            {
                if (provedFormatMaskou > -1)
                {
                    // Reformats first so the checks below see the template-shaped text.
                    formatujPodleMasky();

                    // Text with no entered characters fails whatever jenPovinne says.
                    if (cistyText() == "")
                        ret = false;
                    else
                    {
                        if (jenPovinne)
                        {
                            // Required mode walks maskBit, which nastavBitovouMasku keeps as long
                            // as the mask with '1' on required positions. It fails if the text is
                            // shorter than maskBit, or if a '1' position still shows the
                            // placeholder, except at '@' positions when placeholders are accepted
                            // there. An empty maskBit skips the loop, so only the emptiness test
                            // above applies.
                            char[] bit = maskBit.ToCharArray();
                            char[] mk = mask.ToCharArray();
                            char[] txt = base.Text.ToCharArray();

                            for (int i = 0; i < bit.Length; i++)
                            {
                                if ((txt.Length<bit.Length || (bit[i] == '1' && txt[i] == znakProMasku)) && 
                                    !(mk.Length > i && mk[i] == '@' && akceptovatVLibZnakuZnakProMasku))
                                {                                    
                                    ret = false; break;
                                }
                            }
                        }
                        else
                        {
                            // Full mode fails on any editable position that still shows the
                            // placeholder; '@' positions fail only when placeholders are not
                            // accepted there.
                            char[] mk = mask.ToCharArray();
                            char[] txt = base.Text.ToCharArray();
                            for (int i = 0; i < mk.Length; i++)
                                if (txt.Length>i && ((txt[i] == znakProMasku && (mk[i] == '#' || mk[i] == '$' || mk[i] == '&')) ||
                                    (txt[i] == znakProMasku && !akceptovatVLibZnakuZnakProMasku && mk[i] == '@'))
                                    )
                                    ret = false;
                        }
                    }
                }
                
                // In numeric mode the result comes from isNumeric on the displayed text alone, so
                // an empty text or a lone '-' is invalid.
                if (provedOdsazovani > -1)
                    ret = isNumeric(base.Text, false);
            }
            else
                if (!String.IsNullOrEmpty(mask) && mask.ToLower()=="@email")
                    ret = base.IsValid() && zkontrolujEmailRegEx();
                else if (!String.IsNullOrEmpty(mask) && mask.ToLower() == "@telefon")
                    ret = base.IsValid() && zkontrolujTelefonRegEx();
                else
                    ret = base.IsValid();
            return ret;
        }

        public override string ErrorMessageProNevyplneny
        {
            get
            {
                // && binds tighter than ||, so the custom message is used in numeric mode or for
                // the email and phone masks, and the base message otherwise.
                if (podleMasky && provedOdsazovani > -1 || 
                    (!String.IsNullOrEmpty(mask) && (mask.ToLower() == "@email" || mask.ToLower() == "@telefon")))
                    return "Některé povinné položky jsou špatně či neúplně vyplněny.";                
                else
                    return base.ErrorMessageProNevyplneny;
            }
        }

        /// <summary>
        /// Collects the characters typed into editable positions and drops literals and
        /// placeholders; with akceptovatVLibZnakuZnakProMasku, a placeholder at an '@' position is
        /// kept. Example: mask "##/##" with text "12/3·" gives "123". Mask positions past the end
        /// of the text are skipped.
        /// </summary>
        private string cistyText()
        {
            string str = "";            
            char[] ar = base.Text.ToCharArray();
            char[] mk = mask.ToCharArray();
            for (int i = 0; i < mk.Length; i++)
                if (ar.Length > i && ((
                    ((mk[i] == '#' || mk[i] == '@' || mk[i] == '$' || mk[i] == '&') && ar[i] != znakProMasku) ||
                    (mk[i] == '@' && akceptovatVLibZnakuZnakProMasku))))
                    str += ar[i].ToString();

            return str;
        }

        

        /// <summary>
        /// Akceptovat v liboolvolnem znaku i znak pro masku
        /// </summary>
        /// <remarks>
        /// Do libovolneho znaku se muze vepsat jen pismena a cisla, pokud nactou z DB text
        /// s takovym znakem, tak se zmeni na masku - pres tuto vlastnost se da akceptovat
        /// </remarks>        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool AkceptovatVLibZnakuZnakProMasku
        {
            get { return akceptovatVLibZnakuZnakProMasku; }
            set { akceptovatVLibZnakuZnakProMasku = value; }
        }

        /// <summary>
        /// While true, avTextBoxMask_TextChanged still formats but does not raise the public
        /// TextChanged event; code that rewrites the text itself sets it around the write and then
        /// restores the previous value.
        /// </summary>
        protected bool locck = false;

        /// <summary>
        /// Sign rule for numeric mode; nastavMaskuProCislo resets it to Kladna and then sets it
        /// from the sign letter of the mask.
        /// </summary>
        private KladnaZapornaObojiEnum kladnaZapornaOboji = KladnaZapornaObojiEnum.Oboji;
        /// <summary>
        /// True for numeric and character-template masks; false with no mask and for the email and
        /// phone masks.
        /// </summary>
        private bool podleMasky = false;
        /// <summary>
        /// Only three distinct values exist; every alias except KladnaAZaporna equals Kladna.
        /// </summary>
        public enum KladnaZapornaObojiEnum { Kladna, Zaporna, Oboji, Plus = Kladna, KladnaAZaporna = Oboji, ZadneOboji = Kladna, zaobe_jen_kladne = Kladna, Bez = Kladna }

        /// <summary>
        /// Largest count of integer digits; int.MaxValue means unlimited, which is also what an
        /// empty or -1 count in the mask produces.
        /// </summary>
        private int pocetPevnychMist = int.MaxValue;
        /// <summary>
        /// Largest count of decimal digits, with the same unlimited rule; 0 forbids the decimal
        /// separator.
        /// </summary>
        private int pocetDesMist = int.MaxValue;
        /// <summary>
        /// Caps the zeros appended when padding decimals, which bounds the padding when
        /// pocetDesMist is unlimited.
        /// </summary>
        private int maxPocetZobrazDesMist = 30;
        private string oddelovacDesMist = MathEx.GetOddelovacDesMist();
        private string oddelovacTisicu = " ";
        /// <summary>
        /// 0 never pads decimals, 1 pads them on focus loss, and 2 also pads while formatting and
        /// keeps Backspace and Delete from removing the decimal separator.
        /// </summary>
        private int vzdyZobrazovatDesMista = 0;
        /// <summary>
        /// -1 outside numeric mode, 0 for numeric mode without grouping, 1 with thousands grouping;
        /// the formatters set it to -1 around their own writes.
        /// </summary>
        private int provedOdsazovani = -1;
        /// <summary>
        /// 1 while a character template is active, -1 otherwise; set to -1 temporarily around
        /// writes that must not be reformatted.
        /// </summary>
        private int provedFormatMaskou = -1;
        /// <summary>
        /// Set from the fill letter of a numeric mask: 1 turns an empty value into "0", 2 keeps a
        /// lone "0" on focus loss.
        /// </summary>
        private byte doplnNulu = 0;
        /// <summary>
        /// One-step undo text, saved before edits and restored by zpet.
        /// </summary>
        private string textProZpet = "";
        /// <summary>
        /// Set by a mouse press and cleared on focus loss; lets avTextBoxMask_GotFocus keep a
        /// selection made with the mouse.
        /// </summary>
        private bool mouseDownProbeh = false;
        /// <summary>
        /// Map of required positions, aligned with the mask by nastavBitovouMasku.
        /// </summary>
        private string maskBit = "";

        /// <summary>
        /// Displayed text with literals and placeholders, the same value TextSMaskou returns, but
        /// read-only.
        /// </summary>
        public string TextBase
        {
            get { return base.Text; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]        
        public override string Text
        {
            // In template mode returns only the entered characters, so a displayed "12/3·" reads
            // back as "123"; other modes return the displayed text.
            get
            {
                string ret;
                if (podleMasky && provedFormatMaskou > -1)
                {      
                    ret = cistyText();
                }
                else
                    ret = base.Text;

                return ret;
            }

            set
            {
                // The selection before the change is recorded for TextChanged_PuvSelectionStart
                // and TextChanged_PuvSelectionLength.
                textChanged_PuvSelectionLength = SelectionLength;
                textChanged_PuvSelectionStart = SelectionStart;
                
                string text;
                if (value == null)
                    text = "";
                else
                    text = value;
               
                textProZpet = base.Text;
                // Re-inserts the mask's literal characters at their positions, so a value read
                // from the getter can be written back. Example: mask "##/##" with value "1234"
                // gets '/' inserted at index 2, giving "12/34". Because text grows inside the
                // loop, each later literal is checked against the updated index.
                if (podleMasky && provedFormatMaskou > -1)
                {
                    for (int i = 0; i < text.Length; i++)
                        if (i < mask.Length && mask[i] != '@' && mask[i] != '#' && mask[i] != '$' && mask[i] != '&')
                            text = text.Insert(i, mask[i].ToString());
                }
                // The write goes through avTextBoxMask_TextChanged, which fills the remaining
                // positions with placeholders.
                base.Text = text;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]    
        public string TextSMaskouBezZnakuProMasku
        {
            // Displayed text with placeholders removed but literals kept, for example "12/3" for
            // "12/3·".
            get
            {
                return base.Text.Replace(znakProMasku.ToString(), "");
            }
            set
            {
                textChanged_PuvSelectionLength = SelectionLength;
                textChanged_PuvSelectionStart = SelectionStart;
                // Writes the raw value; formatting then follows through avTextBoxMask_TextChanged.
                base.Text = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string TextSMaskou
        {
            get
            {
                return base.Text;
            }
            set
            {
                textChanged_PuvSelectionLength = SelectionLength;
                textChanged_PuvSelectionStart = SelectionStart;
                base.Text = value;
            }
        }

        /// <summary>
        /// Restores the single saved text; the write runs the normal formatting and may raise
        /// TextChanged.
        /// </summary>
        private void zpet(Object sender, EventArgs e)
        {
            base.Text = textProZpet;
        }

        /// <summary>
        /// Cuts the whole text, not only the selection: the full displayed text goes to the
        /// clipboard, then numeric mode with a visible template shows its zero template and other
        /// modes clear the box.
        /// </summary>
        private void vyjmout(Object sender, EventArgs e)
        {
            clipboardSetDataObject(base.Text);
            textProZpet = base.Text;

            if (provedOdsazovani > -1 && zobrazitMasku)
                ZobrazMasku();                
            else
                base.Text = "";
            
        }

        /// <summary>
        /// Copies the whole displayed text; clipboardSetDataObjectProInvoke removes placeholders
        /// and trims it. Keyboard copy uses makej instead, which copies the selection.
        /// </summary>
        private void kopirovat(Object sender, EventArgs e)
        {
            clipboardSetDataObject(base.Text);
        }

        /// <summary>
        /// Same clearing as vyjmout, without touching the clipboard.
        /// </summary>
        private void odstranit(Object sender, EventArgs e)
        {
            textProZpet = base.Text;

            if (provedOdsazovani > -1 && zobrazitMasku)
                ZobrazMasku();
            else
                base.Text = "";
            
                
        }

        private void vyberVse(Object sender, EventArgs e)
        {
            SelectionStart = 0;
            SelectionLength = TextLength;
        }

        /// <summary>
        /// Records the press for avTextBoxMask_GotFocus. On a right click it enables items by index
        /// on the ContextMenu property: 4 only when the clipboard holds text, 2, 3 and 5 only with
        /// a selection, and 7 only when the text is not empty.
        /// </summary>
        private void avTextBoxMask_MouseDown(Object o, MouseEventArgs e)
        {
            mouseDownProbeh = true;
            if (e.Button == MouseButtons.Right)
            if (ContextMenu != null)
            {
                // clipboardGetDataObject blocks until an STA thread has read the clipboard, and
                // returns "" when there is no text.
                if (clipboardGetDataObject()=="")
                    ContextMenu.MenuItems[4].Enabled = false;
                else
                    ContextMenu.MenuItems[4].Enabled = true;

                if (SelectionLength < 1)
                {
                    ContextMenu.MenuItems[2].Enabled = false;
                    ContextMenu.MenuItems[3].Enabled = false;
                    ContextMenu.MenuItems[5].Enabled = false;
                }
                else
                {
                    ContextMenu.MenuItems[2].Enabled = true;
                    ContextMenu.MenuItems[3].Enabled = true;
                    ContextMenu.MenuItems[5].Enabled = true;
                }

                if (base.Text == "")
                    ContextMenu.MenuItems[7].Enabled = false;
                else
                    ContextMenu.MenuItems[7].Enabled = true;
                                
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string MaskBit
        {
            get { return maskBit; }
            // Null becomes empty, and the value is then aligned with the current mask. Setting it
            // before Mask also works, because the Mask setter aligns it again.
            set
            {
                if (value == null)
                    maskBit = "";
                else
                    maskBit = value;
                nastavBitovouMasku();
            }
        }

        /// <summary>
        /// Rebuilds maskBit to the mask's length: literal positions copy the literal, and editable
        /// positions keep a '0' or '1' from the old value or default to '0'. Example: mask "##/##"
        /// with maskBit "11" gives "11/00". Outside template mode maskBit is left as given.
        /// </summary>
        private void nastavBitovouMasku()
        {
            string novaBitovaMaska = "";
            if (podleMasky && provedFormatMaskou > -1)
            {
                char[] bit = maskBit.ToCharArray();
                char[] mk = mask.ToCharArray();

                for (int i = 0; i < mk.Length; i++)
                {
                    if (mk[i] != '@' && mk[i] != '#' && mk[i] != '$' && mk[i] != '&')
                        novaBitovaMaska += mk[i].ToString();
                    else
                    {
                        if (bit.Length > i && (bit[i] == '0' || bit[i] == '1'))
                            novaBitovaMaska += bit[i].ToString();
                        else
                            novaBitovaMaska += "0";
                    }
                }
                maskBit = novaBitovaMaska;
            }
        }

               
        /// <summary>
        /// In numeric mode writes a random integer from 1 to 9998 through Text, since Random.Next
        /// excludes its upper bound; other modes use the base implementation. Returns whether a
        /// value was set.
        /// </summary>
        public override bool NastavSiNahodnouHodnotu()
        {
            bool ret = false;

            if (!NenastavovatNahodnouHodnotu)
            {
                // mask.Length > 1 guards Substring(0, 2) against one-character masks.
                if (mask.Length > 1 && mask.Substring(0, 2) == "%#")
                {
                    System.Random rnd = new System.Random();
                    Text = rnd.Next(1, 9999).ToString();
                    ret = true;
                }
                else
                    ret = base.NastavSiNahodnouHodnotu(); 
            }
            return ret;
        }

        private string mask = "";

        //sablona pro zadavani textu
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string Mask
        {
            get
            {
                return mask;
            }

            set
            {
                if (value == null)
                    mask = "";
                else
                    mask = value;
                
                // Reset for every mask; only character templates turn it off below.
                priGotFocusOznacCelyText = true;

                if (mask == "")
                {
                    podleMasky = false;                    
                    TextAlign = HorizontalAlignment.Left;
                    ForeColor = Color.Black;
                }
                else
                {
                    podleMasky = true;

                    // Numeric mode: right-aligned, parsed by nastavMaskuProCislo, and drawn red
                    // unless the user type is Programator.
                    if (mask.Length > 1 && mask.Substring(0, 2) == "%#")
                    {
                        provedFormatMaskou = -1;                                              
                        TextAlign = HorizontalAlignment.Right;
                        nastavMaskuProCislo(mask);                     
                        if (CYVETO.Sys.AvTrace.UserType != Sys.AvTrace.UserTypeEnum.Programator)
                            ForeColor = Color.Red;
                    }
                    else if (mask.ToLower() == "@email")
                    {
                        podleMasky = false;                        
                        provedFormatMaskou = -1;                        
                    }
                    else if (mask.ToLower() == "@telefon")
                    {
                        podleMasky = false;                        
                        provedFormatMaskou = -1;                        
                    }                    
                    else
                    {
                        // Character template: focus puts the cursor on the first empty slot,
                        // numeric formatting is off, the template is shown, and maskBit is aligned
                        // with the new mask.
                        priGotFocusOznacCelyText = false;
                        provedOdsazovani = -1;
                        provedFormatMaskou = 1;                        
                        TextAlign = HorizontalAlignment.Left;
                        zobrazitMasku = true;                        
                        nastavBitovouMasku();
                        if (CYVETO.Sys.AvTrace.UserType != Sys.AvTrace.UserTypeEnum.Programator)
                            ForeColor = Color.Green;
                    }
                    // An empty box shows the template; existing text is passed through
                    // avTextBoxMask_TextChanged so it is reformatted for the new mask, which may
                    // raise TextChanged.
                    if (base.Text == "" && zobrazitMasku)
                        ZobrazMasku();
                    else
                        avTextBoxMask_TextChanged(null, null);
                }
            }
        }
        
        private bool zkontrolujEmailRegEx()
        {
            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(
                @"\b[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,4}\b");
            System.Text.RegularExpressions.Match m = rx.Match(Text.ToUpper());
            return m.Value == Text.ToUpper();
        }

        /// <summary>
        /// Accepts an optional leading '+' followed by digits, with at most one space between
        /// digits, again only when the match covers the whole text. Example: "+1 23 45" passes;
        /// "12-34" matches only "12" and fails.
        /// </summary>
        private bool zkontrolujTelefonRegEx()
        {
            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(
                @"^(\+?\d)( ?\d|\d)*");
            System.Text.RegularExpressions.Match m = rx.Match(Text.ToUpper());
            return m.Value == Text.ToUpper();
        }

        public KladnaZapornaObojiEnum KladnaZapornaOboji
        {
            get { return kladnaZapornaOboji; }
            set { kladnaZapornaOboji = value; }
        }

        /// <summary>
        /// int.MaxValue when the mask does not limit decimals.
        /// </summary>
        public int MaxPocetDesetinnychMist
        {
            get { return pocetDesMist; }
        }

        public string OddelovacTisicu
        {
            get { return oddelovacTisicu; }
            // Null and empty values also fall back to a space.
            set
            {
                // The decimal separator and "-" are not kept, and fall back to a space.
                if (value != null && value != "" && value != oddelovacDesMist && value!="-")
                    oddelovacTisicu = value;
                else
                    oddelovacTisicu = " ";
            }
        }

        public char ZnakProMasku
        {
            get { return znakProMasku; }
        }

        /// <summary>
        /// Placeholder shown in empty editable positions; ZobrazovatZnakProMasku may swap it for a
        /// space and keep this value in puvZnakProMasku.
        /// </summary>
        private char znakProMasku = '·';
        private char puvZnakProMasku = '·';
        

        /// <summary>
        /// Casing rule, applied by avTextBoxMask_TextChanged in template mode only.
        /// </summary>
        private PismenaVelkaMala textPouzeVelkaMala = PismenaVelkaMala.Oboji;
        public enum PismenaVelkaMala { Oboji, PouzeVelka, PouzeMala }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]   
        public PismenaVelkaMala TextPouzeVelkaMala
        {
            get { return textPouzeVelkaMala; }
            set 
            { 
                textPouzeVelkaMala = value;
                // Reapplies formatting at once so existing text follows the new rule.
                if (podleMasky && textPouzeVelkaMala != PismenaVelkaMala.Oboji)
                      avTextBoxMask_TextChanged(null, null);
            }
        }
        /// <summary>
        /// Declared here with the same name as the control's event; avTextBoxMask_TextChanged
        /// listens on base.TextChanged and raises this one after formatting.
        /// </summary>
        public event EventHandler TextChanged;
        /// <summary>
        /// Text the event was last raised for in mask modes; there the event fires only when the
        /// displayed text differs from it.
        /// </summary>
        private string puvodniText = "";
        /// <summary>
        /// False while a numeric key handler is running and true after a numeric formatting pass;
        /// formatujCislo pads decimals only when it is true or when vzdyZobrazovatDesMista is 2.
        /// </summary>
        private bool textChangeProg = true;

        protected virtual void avTextBoxMask_TextChanged(Object o, EventArgs e)
        {
            if (podleMasky)
            {
                try
                {
                    // Locks while the formatters rewrite the text, so nested calls of this handler
                    // caused by those writes do not raise the event; the caller's own lock value
                    // is restored afterwards.
                    bool lck = locck;
                    locck = true;

                    if (provedOdsazovani > -1)
                    {
                        // Non-empty numeric text is reformatted; empty text shows the zero
                        // template when the template is visible.
                        if (base.Text != "")
                            formatujCislo();
                        else
                            if (zobrazitMasku)
                                ZobrazMasku();

                        textChangeProg = true;
                    }
                    if (provedFormatMaskou > -1)
                    {
                        formatujPodleMasky();

                        // formatujPodleMasky may move the cursor by writing the text, so the
                        // position is read after it and restored after each case change.
                        int puv = SelectionStart;
                        if (textPouzeVelkaMala == PismenaVelkaMala.PouzeVelka && base.Text != null && base.Text!="")
                        {
                            base.Text = base.Text.ToUpper();
                            if(puv>-1)SelectionStart = puv;
                        }
                        if (textPouzeVelkaMala == PismenaVelkaMala.PouzeMala && base.Text != null && base.Text != "")
                        {
                            base.Text = base.Text.ToLower();
                            if(puv>-1)SelectionStart = puv;
                        }

                    }

                    locck = lck;
                    // Raised only when the caller had not locked, the text changed since the last
                    // raise, and someone listens; e is passed through and is null when the handler
                    // is called from code.
                    if (!locck && puvodniText != base.Text && TextChanged != null)
                    {
                        puvodniText = base.Text;
                        TextChanged(this, e);
                    }
                }
                catch (ObjectDisposedException) { }
            }
            else
            {
                // Without a mask, each change is forwarded.
                if (TextChanged != null)
                    TextChanged(this, e);
            }
        }

        /// <summary>
        /// Selection start and length as they were before the last text change made through a
        /// setter, key handler or paste; -1 until the first such change.
        /// </summary>
        private int textChanged_PuvSelectionLength = -1;
        public int TextChanged_PuvSelectionLength
        {
            get { return textChanged_PuvSelectionLength; }
        }

        private int textChanged_PuvSelectionStart = -1;
        public int TextChanged_PuvSelectionStart
        {
            get { return textChanged_PuvSelectionStart; }
        }

        private void avTextBoxMask_LostFocus(Object o, EventArgs e)
        {
            mouseDownProbeh = false;

            maFocus = false;
            
            try
            {
            // Empty text is cleaned only when PriLostFocusDoplnDleMasky is true; the cleanup
            // itself applies to numeric mode alone.
            if (base.Text != "" || priLostFocusDoplnDleMasky)
            {
                if (podleMasky && provedOdsazovani > -1) 
                {
                    // Locks the event and switches numeric formatting off, so the write below is
                    // kept as written and not regrouped by formatujCislo.
                    bool lck = locck;
                    locck = true;

                    int puvodniProvedOdsazovani = provedOdsazovani;
                    provedOdsazovani = -1;
                    string obat = base.Text;

                    // An empty value is processed only when a fill mode is set, so it can become
                    // "0".
                    if (obat != "" || doplnNulu>0)
                    {
                        string minus = "";
                        if (obat.Length > 0 && obat[0] == '-')
                            minus = "-";

                        int delka = 0;

                        // Counts the leading run of zeros, thousands separators and minus signs,
                        // and strips it while keeping one minus. With ',' as decimal separator,
                        // "007" becomes "7", and "-0,5" becomes "-,5", which is repaired below to
                        // "-0,5". A lone "0" is kept when doplnNulu is 2; otherwise it is stripped
                        // to an empty string, which doplnNulu 1 turns back into "0".
                        foreach (char ch in obat.ToCharArray())
                            if (ch.ToString() == "0" || ch.ToString() == oddelovacTisicu || ch.ToString() == "-") delka += 1;
                            else break;

                        if (!(obat == "0" && doplnNulu == 2) && delka > 0)
                            obat = minus + obat.Remove(0, delka);

                        // A value left as only a sign or a separator becomes "0".
                        if (obat == "-" || obat == oddelovacDesMist || obat == "-" + oddelovacDesMist ||
                            (obat == "" && doplnNulu == 1))
                            obat = "0";

                        // Pads decimals up to pocetDesMist. The number of zeros comes from the
                        // decimals of the text before cleanup, and the loop stops at
                        // maxPocetZobrazDesMist decimals, which bounds it when pocetDesMist is
                        // unlimited. Example with two decimals and ',' as separator: "12" gives
                        // "12,00".
                        if (vzdyZobrazovatDesMista > 0)
                        {
                            if (obat.IndexOf(oddelovacDesMist) == -1)
                                obat += oddelovacDesMist;
                            for (int i = 0; i < (pocetDesMist - zjistiPocetDesetinnychMist(base.Text)); i++)
                            {
                                if (zjistiPocetDesetinnychMist(obat) >= maxPocetZobrazDesMist)
                                    break;

                                obat += "0";
                            }
                        }

                        // A leading decimal separator gets a zero in front: ",5" becomes "0,5",
                        // and "-,5" becomes "-0,5".
                        if (obat.Length > 1 && obat[0].ToString() == oddelovacDesMist)
                            obat = "0" + obat;

                        if (obat.Length > 2 && obat.Substring(0, 2) == "-" + oddelovacDesMist)
                            obat = "-0" + obat.Substring(1);

                        if (obat != base.Text)
                            base.Text = obat;
                    }
                    provedOdsazovani = puvodniProvedOdsazovani;
                    locck = lck;
                }
            }
            }
            catch (Exception chyba)
            {
                // Any failure during the cleanup is passed to CYVETOErrors.UserErrors with the
                // session ID and login name.
                CYVETOErrors.UserErrors(chyba, Session.Current.ID, Session.Current.LoginName);
            }
            // Afterwards the selection is cleared.
            this.SelectionLength = 0;
        }
         
        /// <summary>
        /// Do celeho textu doda znak z masky tak, aby byl plny. Pouzije se napr. pro DB (je nutne, napr. sloupec ma nastaveno: nebude povolena hodnota null
        /// </summary>
        public void TextDopln()
        {
            TextDopln(znakProMasku, true);
        }

        public void TextDopln(bool jenPovinne)
        {
            TextDopln(znakProMasku, jenPovinne);
        }

        /// <summary>
        /// Fills unfinished positions through textDopln and writes the result with the lock
        /// released, so the change can raise TextChanged; numeric mode returns null, which skips
        /// the write here.
        /// </summary>
        public void TextDopln(char znakProLibZn, bool jenPovinne)
        {
            bool lck = locck;
            locck = true;
            string str = textDopln(znakProLibZn, base.Text, true, jenPovinne);
            if (base.Text != str && str!=null)
            {
                locck = false;
                base.Text = str;
            }
            locck = lck;
        }

        /// <summary>
        /// Walks the text against mask and maskBit. A position is handled when it is required ('1'
        /// in maskBit) or when jenPovinne is false; a character the mask rejects there is replaced:
        /// '@' by znakProLibZn, '#' by "0", '&amp;' and '$' by "x", and a literal position by its
        /// literal. Because '@' accepts any character, a placeholder there is swapped for
        /// znakProLibZn in the second branch. Example with jenPovinne true, mask "##-@@", maskBit
        /// "11-10" and text "1·-··": "10-", then znakProLibZn, then "·".
        /// </summary>
        private string textDopln(char znakProLibZn, string text, bool formatuj, bool jenPovinne)
        {
            if (podleMasky && provedFormatMaskou > -1)
            {
                string doplnenyText = "";
                if (formatuj)
                    formatujPodleMasky();

                for (int i = 0; i < text.Length; i++)
                {
                    // && binds tighter than ||, so the test reads: required in maskBit or
                    // jenPovinne false, and then the character is rejected.
                    if ((maskBit.Length>i && jenPovinne!=false && maskBit[i]=='1' || !jenPovinne) && !kontrolujZnak(text[i], false, i))
                    {
                        switch (mask[i])
                        {
                            case '@':
                                doplnenyText += znakProLibZn;
                                break;
                            case '#':
                                doplnenyText += "0";
                                break;
                            case '&':
                                doplnenyText += "x";
                                break;
                            case '$':
                                doplnenyText += "x";
                                break;
                            default:
                                doplnenyText += mask[i];
                                break;
                        }
                    }
                    else
                    {
                        if ((maskBit.Length > i && jenPovinne != false && maskBit[i] == '1' || !jenPovinne)
                            && mask[i] == '@' && text[i] == znakProMasku)
                            doplnenyText += znakProLibZn;
                        else
                        doplnenyText += text[i];
                    }
                }
                return doplnenyText;
            }
            else
            {
                // Outside template mode nothing is filled: numeric mode runs the focus-loss
                // cleanup instead, and null tells the caller not to write.
                if (provedOdsazovani > -1)
                    avTextBoxMask_LostFocus(null, null);

                return null;
            }
            
        }

        protected virtual void avTextBoxMask_KeyPress(Object o, KeyPressEventArgs e) 
        {

            if (!ReadOnly && podleMasky)
            {
                // Unlocks so that the change made by this key raises TextChanged, and records the
                // selection before the key.
                locck = false;

                textChanged_PuvSelectionLength = SelectionLength;
                textChanged_PuvSelectionStart = SelectionStart;
                
                if(provedOdsazovani>-1)
                {
                    // Enter, Esc, Ctrl+V, Ctrl+C and Ctrl+X characters are left to the TextBox.
                    // Returning without setting Handled lets the default action run, while
                    // reaching the end of this method suppresses the key.
                    if (e.KeyChar == '\r' || e.KeyChar == (char)27 || e.KeyChar == (char)22 ||
                        e.KeyChar == (char)3 || e.KeyChar == (char)24)
                        return;

                    textChangeProg = false;

                    // The integer digits of the cleaned number and the index of the decimal
                    // separator (or the text length) decide below whether another digit fits.
                    int predDes = zjistiPocetPevnychMist(cisteCisloString(base.Text));

                    int posledDes = base.Text.IndexOf(oddelovacDesMist); if (posledDes == -1) posledDes = base.Text.Length;

                    // There is room to type when the decimal part is not full or the cursor is not
                    // in it, and either the integer part is below pocetPevnychMist, the cursor is
                    // past the separator, or the key is the separator; any selection also counts
                    // as room, because typing replaces it.
                    if ((base.Text.IndexOf(oddelovacDesMist) == -1 ||
                    SelectionStart <= base.Text.IndexOf(oddelovacDesMist) ||
                    base.Text.Substring(base.Text.IndexOf(oddelovacDesMist) + 1).Length < pocetDesMist) &&
                    ((predDes < pocetPevnychMist ||
                    SelectionStart > posledDes) || e.KeyChar == Convert.ToChar(oddelovacDesMist))
                    || SelectionLength > 0)
                    {

                        // A separator typed where none exists, with decimals allowed, gets a
                        // leading zero when the cursor is at the start: "5" becomes "0,5" and "-5"
                        // becomes "-0,5". The key then falls through to the end, where the cursor
                        // goes after the new separator and the key is suppressed. At other cursor
                        // positions the TextBox inserts it.
                        if (e.KeyChar == Convert.ToChar(oddelovacDesMist))
                            if (base.Text.IndexOf(oddelovacDesMist) == -1 && pocetDesMist != 0)
                            {
                                textProZpet = base.Text;

                                if (SelectionStart == 0 || SelectionStart == 1)
                                {
                                    if (base.Text.Length > 0 && base.Text[0] == '-')
                                    {
                                        base.Text = "-0" + oddelovacDesMist + base.Text.Substring(1);
                                        this.SelectionStart += 3;
                                    }
                                    else
                                    {
                                        if (SelectionStart == 0)
                                        {
                                            base.Text = "0" + oddelovacDesMist + base.Text;
                                            this.SelectionStart += 2;
                                        }
                                        else
                                            return;
                                    }
                                }
                                else
                                    return;
                            }
                        // Digits are inserted by the TextBox, and avTextBoxMask_TextChanged then
                        // regroups the number.
                        if (e.KeyChar > 47 && e.KeyChar < 58)
                        {
                            textProZpet = base.Text;
                            return;
                        }

                    }
                    else
                    {
                        // With the decimal part full and the cursor inside it, a digit overwrites:
                        // the character at the cursor is removed without formatting, and the
                        // TextBox then inserts the digit. Example with two decimals: "12,34" with
                        // the cursor before '3' and the key '9' gives "12,94".
                        if (zjistiPocetDesetinnychMist(base.Text) >= pocetDesMist &&
                            SelectionStart < base.Text.Length && SelectionStart > base.Text.IndexOf(oddelovacDesMist))
                            if (e.KeyChar > 47 && e.KeyChar < 58)
                            {
                                textProZpet = base.Text;                                

                                int pomProvedOdsazovani = provedOdsazovani;
                                int pomSelection = this.SelectionStart;
                                provedOdsazovani = -1;
                                locck = true;
                                base.Text = base.Text.Remove(this.SelectionStart, 1);
                                locck = false;
                                this.SelectionStart = pomSelection;
                                provedOdsazovani = pomProvedOdsazovani;
                                return;
                            }
                        
                        
                    }                    

                    // '-' adds a leading minus when negatives are allowed and shifts the cursor
                    // right so it stays after the sign; the selection length is kept.
                    if (e.KeyChar == '-' && kladnaZapornaOboji != KladnaZapornaObojiEnum.Kladna)
                    {
                        int sst = this.SelectionStart, sl = this.SelectionLength;
                        if (base.Text.IndexOf("-") == -1)
                        {
                            textProZpet = base.Text;
                            base.Text = "-" + base.Text;
                            sst++;
                        }
                        // Only the increment depends on sst == 0; the cursor and the selection
                        // length are restored in both cases.
                        if (sst == 0) sst++; this.SelectionStart = sst; this.SelectionLength = sl;
                    }

                    // '+' removes a leading minus unless only negatives are allowed, and moves the
                    // cursor one place left.
                    if (e.KeyChar == '+' && base.Text.Length>0 && base.Text[0]=='-' && kladnaZapornaOboji != KladnaZapornaObojiEnum.Zaporna)
                    {
                            textProZpet = base.Text;
                            int sst = this.SelectionStart, sl = this.SelectionLength;
                            base.Text = base.Text.Substring(1);
                            if (sst > 0) this.SelectionStart = sst - 1; else this.SelectionStart = sst;
                            this.SelectionLength = sl;
                    }

                     // Backspace deletes normally, except that a thousands separator before the
                     // cursor is stepped over without deleting, and with vzdyZobrazovatDesMista 2
                     // a decimal separator before the cursor is kept. At position 0 only a
                     // selection is deleted.
                     if (e.KeyChar == (char)Keys.Back)
                    {
                        if (SelectionStart > 0)
                        {
                            if (vzdyZobrazovatDesMista != 2 ||
                                !(base.Text[SelectionStart - 1].ToString() == oddelovacDesMist))
                            {
                                if (base.Text[SelectionStart - 1].ToString() == oddelovacTisicu)
                                    this.SelectionStart -= 1;
                                else
                                {
                                    textProZpet = base.Text;
                                    return;
                                }
                            }
                        }
                        else
                            if (SelectionLength > 0)
                            {
                                textProZpet = base.Text;
                                return;
                            }
                    }
                    
                    
                    // A separator typed when one already exists just moves the cursor behind it.
                    if (e.KeyChar == Convert.ToChar(oddelovacDesMist) &&  base.Text.IndexOf(oddelovacDesMist) != -1)
                    this.SelectionStart = base.Text.IndexOf(oddelovacDesMist)+1;
                }

                else
                {
                    // Template mode: the Ctrl+V character is suppressed here because
                    // avTextBoxMask_KeyDown already pastes through vkladaniZClipboardu.
                    if (e.KeyChar == (char)22)
                    { }
                    else
                        if (e.KeyChar == '\r' || e.KeyChar == (char)27 || e.KeyChar == (char)3 || e.KeyChar == (char)24)
                            return;
                        else
                        if (e.KeyChar == (char)Keys.Back)
                        {
                            // Backspace over a selection fills it with placeholders and keeps the
                            // cursor; avTextBoxMask_TextChanged then puts the literal characters
                            // back.
                            if (this.SelectionLength > 0)
                            {
                                textProZpet = base.Text;
                                if (zobrazitMasku)
                                {
                                    pomocna.Remove(0, pomocna.Length);
                                    for (int i = 0; i < this.SelectionLength; i++)
                                        pomocna.Append(znakProMasku.ToString());
                                    int sst = this.SelectionStart;
                                    this.SelectedText = pomocna.ToString();
                                    this.SelectionStart = sst;
                                }
                                else
                                    return;
                            }
                            else
                                    if (SelectionStart > 0)
                                    {
                                        // Without a selection, the character left of the cursor
                                        // becomes its literal or a placeholder and the cursor
                                        // moves one left, so the text keeps its length.
                                        string str;
                                        textProZpet = base.Text;
                                        if (zobrazitMasku)
                                        {
                                            if (SelectionStart <= mask.Length)
                                            {
                                                if (mask[SelectionStart - 1] != '@' && mask[SelectionStart - 1] != '#' &&
                                                    mask[SelectionStart - 1] != '$' && mask[SelectionStart - 1] != '&')
                                                    str = mask[SelectionStart - 1].ToString();
                                                else
                                                    str = znakProMasku.ToString();

                                                int sst = this.SelectionStart;
                                                base.Text = base.Text.Substring(0, this.SelectionStart - 1) + str + base.Text.Substring(this.SelectionStart);
                                                this.SelectionStart = sst - 1;
                                            }
                                            else
                                                return;
                                        }
                                        else
                                        {
                                            // Without a visible template the TextBox deletes
                                            // normally, and doplnitJinyZnak = false stops the next
                                            // formatujPodleMasky from writing a literal at the
                                            // cursor.
                                            doplnitJinyZnak = false;
                                            return;
                                        }
                                    }
                        }
                        else
                        {
                            // Typing over a selection first moves its start past literal positions
                            // and reduces its length by the number skipped. Example: with mask
                            // "##/##", a selection at 2 of length 3 skips one literal, so the
                            // length drops by 1 and the start is set to 3.
                            if (this.SelectionLength > 0)
                            {
                                //jdi na pozici na ktere lze zapisovat
                                int pomAkt = this.SelectionStart;
                                while (pomAkt < mask.Length && mask[pomAkt] != '@' && mask[pomAkt] != '#' && mask[pomAkt] != '$' && mask[pomAkt] != '&')
                                    pomAkt++;                               
                                if(pomAkt!=SelectionStart)
                                {
                                    if(SelectionLength - (pomAkt-SelectionStart)>0)
                                        SelectionLength -= (pomAkt-SelectionStart);
                                    else
                                        SelectionLength=0;
                                    SelectionStart = pomAkt;
                                }

                                // A valid key replaces the selection with the key followed by
                                // placeholders, so the text keeps its length; an invalid key is
                                // dropped.
                                if (this.SelectionLength > 0 && kontrolujZnak(e.KeyChar, false, this.SelectionStart))
                                {
                                    textProZpet = base.Text;

                                    if (zobrazitMasku)
                                    {
                                        pomocna.Remove(0, pomocna.Length);
                                        pomocna.Append(e.KeyChar.ToString());
                                        for (int i = 1; i < this.SelectionLength; i++)
                                            pomocna.Append(znakProMasku.ToString());
                                        int sst = this.SelectionStart;
                                        this.SelectedText = pomocna.ToString();
                                        this.SelectionStart = sst + 1;
                                    }
                                    else
                                        return;
                                }
                            }
                            else
                                if (this.SelectionStart < mask.Length)
                                {
                                    // Template formatting is off while the text is edited here, so
                                    // the intermediate writes are not rebuilt before the TextBox
                                    // inserts the key.
                                    int provFormMask = provedFormatMaskou;
                                    provedFormatMaskou = -1;
                                    if (mask[this.SelectionStart] == '@' || mask[this.SelectionStart] == '#' ||
                                        mask[this.SelectionStart] == '$' || mask[this.SelectionStart] == '&')
                                    {
                                        // A valid key on an editable position makes kontrolujZnak
                                        // with uprav remove the character at the cursor; returning
                                        // then lets the TextBox insert the key in its place, which
                                        // gives overwrite typing. An invalid key goes to
                                        // posunovaniPoZnaku instead, so typing a literal character
                                        // jumps past it.
                                        if (kontrolujZnak(e.KeyChar, false, this.SelectionStart))
                                        {
                                            textProZpet = base.Text;
                                            kontrolujZnak(e.KeyChar, true, this.SelectionStart);
                                            provedFormatMaskou = provFormMask;
                                            return;
                                        }
                                        posunovaniPoZnaku(e.KeyChar, this.SelectionStart);
                                    }
                                    else
                                    {
                                        // On a literal position, jinyZnak first writes or steps
                                        // over the literal; the key is then tried at the new
                                        // position.
                                        textProZpet = base.Text;
                                        int puvodniPozice = this.SelectionStart;
                                        jinyZnak(this.SelectionStart);
                                        if (this.SelectionStart < base.Text.Length && kontrolujZnak(e.KeyChar, false, this.SelectionStart))
                                        {
                                            kontrolujZnak(e.KeyChar, true, this.SelectionStart);
                                            provedFormatMaskou = provFormMask;
                                            return;
                                        }
                                        posunovaniPoZnaku(e.KeyChar, puvodniPozice);
                                    }
                                    provedFormatMaskou = provFormMask;
                                    
                                }
                                else
                                    posunovaniPoZnaku(e.KeyChar, 0);

                        }
                }              

                // Keys that reach this line are suppressed for the TextBox.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Moves the cursor just past the next occurrence of the typed character in the mask,
        /// searching from pozice and then from the start; occurrences beyond the text length are
        /// ignored. Example: mask "##/##", text "12/··", cursor 0 and key '/' put the cursor at 3.
        /// </summary>
        private void posunovaniPoZnaku(char znak, int pozice)
        {
            if (mask.IndexOf(znak, pozice) != -1 && mask.IndexOf(znak, pozice)<=base.Text.Length)
                SelectionStart = mask.IndexOf(znak, pozice) + 1;
            else
            {
                if (mask.IndexOf(znak) != -1 && mask.IndexOf(znak) <= base.Text.Length)
                    SelectionStart = mask.IndexOf(znak) + 1;
            }
        }

        private void vkladaniZClipboardu(Object sender, EventArgs e)
        {
            textProZpet = base.Text;
            textChanged_PuvSelectionLength = SelectionLength;
            textChanged_PuvSelectionStart = SelectionStart;
            // Numeric mode replaces the whole text with the clipboard text and leaves the cleanup
            // to formatujCislo.
            if (provedOdsazovani > -1)
                base.Text = clipboardGetDataObject();
            else
            {
                // Template mode inserts missing literals into the pasted text, aligned from the
                // cursor. Example: mask "##/##", cursor 0 and clipboard "1234" give "12/34". With
                // no selection, SelectedText inserts it before the existing characters, and
                // formatting keeps only the first mask.Length positions, so "12/34··/··" becomes
                // "12/34"; the pasted range is then selected.
                string buf = clipboardGetDataObject();
                for (int i = 0; i < buf.Length; i++)
                    if (SelectionStart + i < mask.Length && mask[SelectionStart + i] != buf[i] &&
                    mask[SelectionStart + i] != '@' && mask[SelectionStart + i] != '#' &&
                    mask[SelectionStart + i] != '$' && mask[SelectionStart + i] != '&')
                        buf = buf.Insert(i, mask[SelectionStart + i].ToString());

                SelectedText = buf;
                SelectionStart = textChanged_PuvSelectionStart;
                SelectionLength = buf.Length;
            }
        }

        public override string SelectedText
        {
            get
            {
                // The start falls back to 0 when it is out of range, and the length is capped at
                // the text length.
                return base.Text.Substring(
                    (SelectionStart >= 0 && SelectionStart <= base.Text.Length - 1 ? SelectionStart : 0),
                    (SelectionLength > base.Text.Length ? base.Text.Length : SelectionLength));
            }
            // Removes the selection and inserts value at SelectionStart, then writes the whole
            // text through base.Text, which triggers formatting and moves the cursor; callers
            // restore SelectionStart themselves.
            set
            {
                string novyText = base.Text;
                if (SelectionLength > 0)
                    novyText = novyText.Remove(SelectionStart, SelectionLength);
                novyText = novyText.Insert(SelectionStart, value);
                base.Text = novyText;
            }
        }

        /// <summary>
        /// Tells whether znak may stand at pozice: '@' takes anything, '#' an ASCII digit, '&amp;'
        /// a letter by jeToAbeceda, '$' either, and a literal position nothing. With uprav, callers
        /// pass SelectionStart as pozice; if it lies inside the text and the text is full length or
        /// the template is visible, the character at the cursor is removed under lock and the
        /// cursor put back, so the TextBox's own insertion overwrites it. pozice must be below
        /// mask.Length.
        /// </summary>
        private bool kontrolujZnak(char znak, bool uprav, int pozice)
        {
            if (mask[pozice] == '@')
            {
                if (uprav && pozice < base.Text.Length  && (base.Text.Length >= mask.Length || zobrazitMasku))
                {
                    locck = true;
                    base.Text = base.Text.Remove(this.SelectionStart, 1);
                    locck = false;
                    this.SelectionStart = pozice;
                }
                return true;
            }
            else
                if (mask[pozice] == '#')
                {
                    if (znak > 47 && znak < 58)
                    {
                        if (uprav && pozice < base.Text.Length && (base.Text.Length>=mask.Length || zobrazitMasku))
                        {
                            locck = true;
                            base.Text = base.Text.Remove(this.SelectionStart, 1);
                            locck = false;
                            this.SelectionStart = pozice;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                    if (mask[pozice] == '&')
                    {
                        if (jeToAbeceda(znak))
                        {
                            if (uprav && pozice < base.Text.Length && (base.Text.Length>=mask.Length || zobrazitMasku))
                            {
                                locck = true;
                                base.Text = base.Text.Remove(this.SelectionStart, 1);
                                locck = false;
                                this.SelectionStart = pozice;
                            }
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        if (mask[pozice] == '$')
                        {
                            if (jeToAbeceda(znak) || znak > 47 && znak < 58)
                            {
                                if (uprav && pozice < base.Text.Length && (base.Text.Length >= mask.Length || zobrazitMasku))
                                {
                                    locck = true;
                                    base.Text = base.Text.Remove(this.SelectionStart, 1);
                                    locck = false;
                                    this.SelectionStart = pozice;
                                }
                                return true;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                
                    

        }

        /// <summary>
        /// je pismeno v abecede
        /// </summary>
        private bool jeToAbeceda(char znak)
        {
                // ASCII a to z and A to Z by code range, plus the listed accented letters in
                // either case, compared after ToLower.
                if (znak > '`' && znak < '{' || znak > '@' && znak < '[' ||
                    znak.ToString().ToLower() == "ě" || znak.ToString().ToLower() == "š" || znak.ToString().ToLower() == "č" || 
                    znak.ToString().ToLower() == "ř" || znak.ToString().ToLower() == "ž" || znak.ToString().ToLower() == "ý" ||
                    znak.ToString().ToLower() == "á" || znak.ToString().ToLower() == "í" || znak.ToString().ToLower() == "é" ||
                    znak.ToString().ToLower() == "ó" || znak.ToString().ToLower() == "ů" || znak.ToString().ToLower() == "ú")
                    return true;
                else
                    return false;
        }

        /// <summary>
        /// Read by formatujPodleMasky and set back to true there; Backspace without a visible
        /// template sets it false to skip the literal step once.
        /// </summary>
        private bool doplnitJinyZnak = false;
        /// <summary>
        /// Handles the cursor on a literal position poc; callers pass SelectionStart, below
        /// mask.Length. When the cursor is at the end, or the text there differs from the literal,
        /// the literal replaces that character or is appended and the cursor goes after it: with
        /// mask "##/##", "12" and cursor 2 become "12/" with cursor 3. When the literal is already
        /// there, the cursor skips it and any following literals up to the next editable position.
        /// </summary>
        private void jinyZnak(int poc)
        {
            if (SelectionStart == base.Text.Length || (SelectionStart < base.Text.Length && base.Text[SelectionStart] != mask[SelectionStart]))
            {               
                if (poc < base.Text.Length)
                    base.Text = base.Text.Substring(0, poc) + mask[poc] + base.Text.Substring(poc + 1);
                else 
                    base.Text = base.Text.Substring(0, poc)+ mask[poc];

                SelectionStart = poc + 1;
            }
            else
            {
                SelectionStart += 1;
                while (SelectionStart < base.Text.Length && mask[SelectionStart] != '@' && mask[SelectionStart] != '#'
                    && mask[SelectionStart] != '$' && mask[SelectionStart] != '&')
                    SelectionStart+= 1;
            }
        }

        /// <summary>
        /// Clipboard access needs a single-threaded apartment, so the read runs on a new STA thread
        /// and Join waits for its result.
        /// </summary>
        private string clipboardGetDataObject()
        {
            System.Threading.Thread st;

            string ret = null;           

            st = new System.Threading.Thread(delegate()
                {
                    ret = clipboardGetDataObjectProInvoke();
                }
            );
            st.SetApartmentState(System.Threading.ApartmentState.STA);
            st.Start();
            st.Join();

            return ret; 
        }

        private string clipboardGetDataObjectProInvoke()
        {
            // Returns "" when the clipboard holds no text.
            IDataObject data = Clipboard.GetDataObject();
            object obsah = data == null ? null : data.GetData(DataFormats.Text);
            return obsah == null ? "" : obsah.ToString();
        }

        /// <summary>
        /// Writes on a new STA thread without waiting for it, so the method returns before the
        /// clipboard is set.
        /// </summary>
        private void clipboardSetDataObject(string text)
        {
            System.Threading.Thread st;

            st = new System.Threading.Thread(delegate()
            {
                clipboardSetDataObjectProInvoke(text);
            }
            );
            st.SetApartmentState(System.Threading.ApartmentState.STA);
            st.Start();
        }

        private void clipboardSetDataObjectProInvoke(Object text)
        {
            // Placeholders are removed and the text is trimmed; true keeps the data on the
            // clipboard after the application exits.
            Clipboard.SetDataObject((text==null?"":text.ToString()).Replace(znakProMasku.ToString(), "").Trim(), true);
        }

        /// <summary>
        /// Copies the selected range, or the whole text when nothing is selected;
        /// avTextBoxMask_KeyDown posts it through BeginInvoke for Ctrl+C and Ctrl+Insert.
        /// </summary>
        private void makej(object sender, EventArgs e)
        {
            clipboardSetDataObject(base.Text.Substring(
                        (SelectionStart >= 0 && SelectionStart <= base.Text.Length - 1 && SelectionLength > 0 ? SelectionStart : 0),
                        (SelectionLength > 0 && SelectionLength <= base.Text.Length ? SelectionLength : base.Text.Length)));
        }

        /// <summary>
        /// Set by key presses, clicks and by entering with a selection, and cleared on focus loss;
        /// limits the click placement in avTextBoxMask_Click to once per focus period.
        /// </summary>
        private bool maFocus = false;

        protected virtual void avTextBoxMask_KeyDown(Object o, KeyEventArgs e)
        {
            maFocus = true;
            if (!ReadOnly && podleMasky)
            {
                locck = false;
                
                textChanged_PuvSelectionLength = SelectionLength;
                textChanged_PuvSelectionStart = SelectionStart;

                // Numeric mode handles only Delete here; each other key returns, so the TextBox
                // and avTextBoxMask_KeyPress deal with it.
                if (provedOdsazovani > -1)
                {
                    textChangeProg = false;

                    if (e.KeyCode == Keys.Delete)
                    {
                        if (SelectionStart < base.Text.Length)
                        {
                            // && binds tighter than ||: Delete runs normally with a selection, or
                            // when the character at the cursor is not a protected decimal
                            // separator (vzdyZobrazovatDesMista 2), not a thousands separator and
                            // not the forced minus of a negatives-only field. Otherwise the cursor
                            // steps over that character and the key is suppressed at the end.
                            if (SelectionLength != 0 ||
                                (vzdyZobrazovatDesMista != 2 || !(base.Text[SelectionStart].ToString() == oddelovacDesMist)) &&
                                base.Text[SelectionStart].ToString() != oddelovacTisicu &&
                                !(kladnaZapornaOboji == KladnaZapornaObojiEnum.Zaporna && base.Text[SelectionStart] == '-'))
                            {
                                textProZpet = base.Text;
                                return;                            
                            }
                            else                            
                            {
                                SelectionStart += 1;
                            }
                        }
                    }                        
                    else
                        return;
                }

                if (provedFormatMaskou > -1)
                {
                    // Ctrl+C and Ctrl+Insert copy through makej posted with BeginInvoke, and
                    // Shift+Insert and Ctrl+V paste through vkladaniZClipboardu; both are then
                    // suppressed so the TextBox does not copy or paste a second time.
                    if (e.KeyCode == Keys.Insert && e.Control || e.KeyCode == Keys.C && e.Control)
                    {
                        BeginInvoke(new System.EventHandler(makej));
                    }
                    else
                        if (e.KeyCode == Keys.Insert && e.Shift || e.KeyCode == Keys.V && e.Control)
                            vkladaniZClipboardu(null, null);
                        else
                        {
                            // Delete mirrors Backspace in avTextBoxMask_KeyPress but works to the
                            // right of the cursor: a selection becomes placeholders, and a single
                            // character becomes its literal or a placeholder, with the cursor
                            // moving one right.
                            if (e.KeyCode == Keys.Delete)
                            {
                                textProZpet = base.Text;

                                if (SelectionLength > 0)
                                {
                                    if (zobrazitMasku)
                                    {
                                        pomocna.Remove(0, pomocna.Length);
                                        for (int i = 0; i < this.SelectionLength; i++)
                                            pomocna.Append(znakProMasku.ToString());
                                        this.SelectedText = pomocna.ToString();
                                    }
                                    else
                                        return;
                                }
                                else
                                    if (SelectionStart < base.Text.Length && zobrazitMasku && SelectionStart < mask.Length)
                                    {
                                        string str;
                                        if (mask[SelectionStart] == '@' || mask[SelectionStart] == '#' || mask[SelectionStart] == '$' || mask[SelectionStart] == '&')
                                            str = znakProMasku.ToString();
                                        else
                                            str = mask[SelectionStart].ToString();

                                        int sst = SelectionStart;
                                        base.Text = base.Text.Substring(0, sst) + str + base.Text.Substring(sst+1);
                                        SelectionStart = sst+1;
                                    }
                                    else    
                                        return;
                            }
                            else
                                return;                            
                        }
                }
                // Keys that reach this line are suppressed for the TextBox.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Buffer reused by formatujPodleMasky, which refers to it as this.text because a local of
        /// the same name holds the current text.
        /// </summary>
        private StringBuilder text= new StringBuilder();

        /// <summary>
        /// Rebuilds the displayed text position by position against the mask: an accepted character
        /// stays, anything else becomes the literal or a placeholder, and characters past the mask
        /// are dropped. Characters do not shift, so mask "##/##" with text "1a2" gives "1·/··".
        /// provedFormatMaskou is -1 while it runs, so its own write does not re-enter the template
        /// branch; the write is locked, and the cursor is restored afterwards.
        /// </summary>
        private void formatujPodleMasky()
        {
            int puvodniFormat = provedFormatMaskou;
            provedFormatMaskou = -1;
            string text = base.Text;

            // If the cursor sits on a literal, jinyZnak first writes or skips it; the flag lets
            // one call skip this step and is set back to true afterwards.
            if (doplnitJinyZnak && SelectionStart>-1 && SelectionStart < mask.Length && mask[SelectionStart] != '@' && mask[SelectionStart] != '#' && mask[SelectionStart] != '$' && mask[SelectionStart] != '&')
                jinyZnak(SelectionStart); 
            doplnitJinyZnak = true;

            if (zobrazitMasku)
            {
                this.text.Remove(0, this.text.Length);

                for (int i = 0; i < mask.Length; i++)
                {
                    if (text.Length > i && kontrolujZnak(text[i], false, i))
                        this.text.Append(text[i]);
                    else
                    {
                        if (mask[i] != '@' && mask[i] != '#' && mask[i] != '$' && mask[i] != '&')
                            this.text.Append(mask[i]);
                        else
                            this.text.Append(znakProMasku.ToString());
                    }
                }
                if (this.text.Length > mask.Length)
                    this.text.Capacity = mask.Length;

                // Writes only when the result differs, which ends the chain of nested handler
                // calls.
                if (this.text.ToString() != "" && text != this.text.ToString())
                {                    
                    int sselStrat = SelectionStart;
                    locck = true;
                    base.Text = this.text.ToString(); 
                    locck = false;
                    if (sselStrat > -1)
                        SelectionStart = sselStrat;
                }
            }

            provedFormatMaskou = puvodniFormat;
        }

        /// <summary>
        /// Scratch buffers reused across calls; the Backspace and Delete handlers and
        /// cisteCisloString each clear pomocna before use.
        /// </summary>
        StringBuilder pomocna = new StringBuilder();
        StringBuilder thisText = new StringBuilder();
        StringBuilder cisteCislo = new StringBuilder();
        StringBuilder formatovaneCislo = new StringBuilder();
        /// <summary>
        /// Keeps provedOdsazovani while formatujCislo writes its result.
        /// </summary>
        int puvodniOdsazovani = 0;

        /// <summary>
        /// Number of non-separator characters right of the cursor, used to put the cursor back
        /// after separators move.
        /// </summary>
        int poziceKurzoru = 0;
        /// <summary>
        /// Whether empty positions, or an empty number, show the template; the Mask setter turns it
        /// on for character templates.
        /// </summary>
        bool zobrazitMasku = false;

        /// <summary>
        /// Turns the displayed text into a formatted number: it filters the text to a clean number,
        /// applies sign and digit limits, regroups the integer part, and writes it back with the
        /// cursor at the same distance from the right. Numeric formatting is off during the write,
        /// so the nested handler call leaves the text alone.
        /// </summary>
        private void formatujCislo()
        {
            this.SuspendLayout();
            thisText.Remove(0, thisText.Length);
            cisteCislo.Remove(0, cisteCislo.Length);
            formatovaneCislo.Remove(0, formatovaneCislo.Length);

            int konecPevnych = 0;            
            int pocitadlo = 0;
            bool prvni = true;

            thisText.Append(base.Text);
            // Keeps digits, a '-' only as the first kept character, and the first decimal
            // separator; thousands separators and all other characters are dropped. Example with '
            // ' and ',': "1 2a34,5,6" gives "1234,56".
            for (int i = 0; i < thisText.Length; i++)
                if (thisText.ToString(i, 1) != oddelovacTisicu)
                {
                        if (cisteCislo.ToString() == "")
                            prvni = true;
                        else
                            prvni = false;


                    if (isNumeric(thisText.ToString(i, 1), prvni) ||
                        (thisText.ToString(i, 1) == oddelovacDesMist && cisteCislo.ToString().IndexOf(oddelovacDesMist) == -1))
                        cisteCislo.Append(thisText.ToString(i, 1));
                }

            // An empty value becomes "0" with fill mode 1; then the sign rule is enforced, and a
            // decimal part is cut when no decimals are allowed.
            if (cisteCislo.Length == 0 && doplnNulu == 1)
                cisteCislo.Append("0");

            if (kladnaZapornaOboji == KladnaZapornaObojiEnum.Zaporna && cisteCislo.Length > 0 && cisteCislo.ToString(0,1)!="-")
                   cisteCislo.Insert(0, "-");

            if (kladnaZapornaOboji == KladnaZapornaObojiEnum.Kladna && cisteCislo.Length > 0 && cisteCislo.ToString(0, 1) == "-")
                cisteCislo.Remove(0, 1);

            if (pocetDesMist == 0 && cisteCislo.ToString().IndexOf(oddelovacDesMist) != -1)
                cisteCislo.Remove(cisteCislo.ToString().IndexOf(oddelovacDesMist), cisteCislo.Length - cisteCislo.ToString().IndexOf(oddelovacDesMist));

            poziceKurzoru = 0;

            if (SelectionStart == -1)
                SelectionStart= 1;

            // Counts the non-separator characters from the cursor to the end of the old text.
            // Example: "1 234" with the cursor before '3' gives 2.
            for (int i = thisText.Length - 1; i >= this.SelectionStart; i--)
                if (thisText.ToString(i, 1) != oddelovacTisicu)
                    poziceKurzoru++;

            // While typing (textChangeProg false), decimals are padded only with
            // vzdyZobrazovatDesMista 2. A missing separator is appended, and each appended
            // character raises poziceKurzoru so the cursor stays left of it. Zeros are added only
            // when the cursor is in the integer part and the old text had fewer than pocetDesMist
            // decimals, up to maxPocetZobrazDesMist.
            if ((vzdyZobrazovatDesMista == 2 || textChangeProg) && pocetDesMist > 0)
            {
                if (cisteCislo.ToString().IndexOf(oddelovacDesMist) == -1)
                {
                    cisteCislo.Append(oddelovacDesMist);
                    poziceKurzoru++;
                }
                if ((cisteCislo.Length - poziceKurzoru) <= cisteCislo.ToString().IndexOf(oddelovacDesMist)&&
                    zjistiPocetDesetinnychMist(thisText.ToString()) < pocetDesMist)
                    {
                        for (int i = 0; i < (pocetDesMist - zjistiPocetDesetinnychMist(thisText.ToString())); i++)
                    {
                        if (zjistiPocetDesetinnychMist(cisteCislo.ToString()) >= maxPocetZobrazDesMist)
                            break;
                        poziceKurzoru++;
                        cisteCislo.Append("0");
                    }
                }
            }

            // With too many integer digits, the leading pocetPevnychMist digits (after a minus)
            // are kept and the decimal part is re-attached. Example with a limit of 3: "12345,6"
            // becomes "123,6".
            if (zjistiPocetPevnychMist(cisteCislo.ToString()) > pocetPevnychMist)
            {
                if (cisteCislo.ToString().IndexOf(oddelovacDesMist) != -1)
                    formatovaneCislo.Append(cisteCislo.ToString(cisteCislo.ToString().IndexOf(oddelovacDesMist), zjistiPocetDesetinnychMist(cisteCislo.ToString()) + 1));
                pocitadlo = (cisteCislo.ToString(0, 1) == "-"? 1 : 0);
                cisteCislo.Remove(pocetPevnychMist+pocitadlo, cisteCislo.Length - (pocetPevnychMist+pocitadlo));
                cisteCislo.Append(formatovaneCislo.ToString());
            }
            formatovaneCislo.Remove(0, formatovaneCislo.Length);
            // Excess decimals are cut from the end; formatovaneCislo then starts as the decimal
            // part including its separator, and konecPevnych is the index of the last integer
            // character.
            if (cisteCislo.ToString().IndexOf(oddelovacDesMist) != -1)
            {
                pocitadlo = zjistiPocetDesetinnychMist(cisteCislo.ToString());
                if (pocitadlo > pocetDesMist)
                    cisteCislo.Remove(cisteCislo.Length - (pocitadlo - pocetDesMist), pocitadlo - pocetDesMist);

                konecPevnych = cisteCislo.ToString().IndexOf(oddelovacDesMist) - 1;
                formatovaneCislo.Append(cisteCislo.ToString(konecPevnych+1, cisteCislo.Length - (konecPevnych+1)));
            }
            else
                konecPevnych = cisteCislo.Length-1;
            
            pocitadlo = 0;
            // With grouping on, the integer part is prefixed one character at a time from the
            // right, with a separator before each third. Example with ' ': "-123456" gives "- 123
            // 456", and the step below removes the separator after the sign, giving "-123 456".
            if (provedOdsazovani > 0)
            {
                for (int i = konecPevnych; i >= 0; i--)
                {
                    formatovaneCislo.Insert(0, cisteCislo.ToString( i, 1));
                    pocitadlo++;                                        
                    if (pocitadlo == 3)
                    {
                        formatovaneCislo.Insert(0, oddelovacTisicu);
                        pocitadlo = 0;
                    }
                }
            }
            else
            {
                formatovaneCislo.Remove(0, formatovaneCislo.Length);
                formatovaneCislo.Append(cisteCislo.ToString());
            }

            // A separator in front of a full leading group is removed: "123456" would otherwise
            // read " 123 456".
            if (formatovaneCislo.Length > 0 && formatovaneCislo.ToString(0, 1) == oddelovacTisicu)
                formatovaneCislo.Remove(0, 1);

            if (formatovaneCislo.Length > 1 && formatovaneCislo.ToString(0, 2) == "-" + oddelovacTisicu)
                formatovaneCislo.Remove(1, 1);

            // Numeric formatting is off while the text is written, so the nested handler does not
            // format again.
            puvodniOdsazovani = provedOdsazovani;
            provedOdsazovani = -1;
            
            if (base.Text != formatovaneCislo.ToString())
                base.Text = formatovaneCislo.ToString();


            // Puts the cursor back by counting non-separator characters from the right until
            // poziceKurzoru is reached; 0 puts it at the end.
            pocitadlo = 0;
            if (poziceKurzoru == 0)
                this.SelectionStart = base.Text.Length;
            else
                for (int i = base.Text.Length - 1; i >= 0; i--)
                    if (base.Text[i].ToString() != oddelovacTisicu)
                    {
                        pocitadlo++;
                        if (pocitadlo == poziceKurzoru)
                            this.SelectionStart = i;
                    }

            provedOdsazovani = puvodniOdsazovani;

            // A number that formatted to nothing shows the zero template when the template is
            // visible.
            if (zobrazitMasku && base.Text == "" )
                ZobrazMasku();


        }

        /// <summary>
        /// Parses the part after "%#" in up to four steps, each closed by a non-digit character:
        /// integer digits; decimal digits, closed by the sign letter (Z negative only, K positive
        /// only, anything else both); the fill letter (C, D, L, F or N); and the thousands
        /// separator, which also turns grouping on. A count at the very end of the mask is also
        /// taken. Example: "%#8.2KC " gives 8 and 2, positive only, vzdyZobrazovatDesMista 2,
        /// doplnNulu 1 and grouping with a space.
        /// </summary>
        private void nastavMaskuProCislo(string mask)
        {
            string ns = "";
            int state = 1;
            provedOdsazovani = 0;
            // Defaults before parsing: numeric mode without grouping, positive only, no decimal
            // padding.
            kladnaZapornaOboji = KladnaZapornaObojiEnum.Kladna;
            vzdyZobrazovatDesMista = 0;

            for (int i = 2; i < mask.Length; i++)
            {
                if (state > 4) break;
                if (isNumeric(mask[i].ToString(), true))
                {
                    ns += mask[i];

                    if (i == mask.Length - 1)
                    {
                        if (state == 1 && Convert.ToInt32(ns) > -1)
                            pocetPevnychMist = Convert.ToInt32(ns);

                        if (state == 2 && Convert.ToInt32(ns) > -1)
                            pocetDesMist = Convert.ToInt32(ns);
                    }
                }
                else
                {
                    switch (state)
                    {
                        case 1:
                            if (ns == "")
                                ns = "-1";
                            pocetPevnychMist = Convert.ToInt32(ns);
                            if (pocetPevnychMist < -1) pocetPevnychMist = -1;
                            if (pocetPevnychMist == -1) pocetPevnychMist = int.MaxValue;
                            ns = "";
                            state = 2;
                            break;
                        case 2:
                            switch (mask[i].ToString().ToUpper())
                            {
                                case "Z": kladnaZapornaOboji = KladnaZapornaObojiEnum.Zaporna; break;
                                case "K": kladnaZapornaOboji = KladnaZapornaObojiEnum.Kladna; break;
                                default: kladnaZapornaOboji = KladnaZapornaObojiEnum.Oboji; break;
                            }
                            if (ns == "")
                                ns = "-1";
                            pocetDesMist = Convert.ToInt32(ns);
                            if (pocetDesMist < -1) pocetDesMist = -1;
                            if (pocetDesMist == -1) pocetDesMist = int.MaxValue;
                            state = 3;
                            break;
                        case 3:
                            doplnNulu = 0;
                            switch (mask[i].ToString().ToUpper())
                            {
                                // Only the padding level depends on pocetDesMist > 0; the
                                // doplnNulu assignments after it run regardless.
                                case "C": if (pocetDesMist > 0) vzdyZobrazovatDesMista = 2; doplnNulu = 1; break;
                                case "D": if (pocetDesMist > 0) vzdyZobrazovatDesMista = 2; break;
                                case "L": if (pocetDesMist > 0) vzdyZobrazovatDesMista = 1; doplnNulu = 1; break;
                                case "F": if (pocetDesMist > 0) vzdyZobrazovatDesMista = 1; break;
                                case "N": if (pocetDesMist > 0) vzdyZobrazovatDesMista = 1; doplnNulu = 2; break;
                            }
                            state = 4;
                            break;
                        case 4:
                            // The decimal separator and '-' cannot be the thousands separator, so
                            // they fall back to a space.
                            if (mask[i].ToString() != oddelovacDesMist && mask[i] != '-')
                                oddelovacTisicu = mask[i].ToString();
                            else
                                oddelovacTisicu = " ";

                            provedOdsazovani = 1;
                            state = 5;
                            break;
                    }
                }

            }

            // When the first count is larger than the decimals, it is taken as the total and
            // reduced by them: 8 and 2 give 6 integer digits. With unlimited decimals
            // (int.MaxValue), no reduction happens.
            if (pocetPevnychMist > pocetDesMist)
                pocetPevnychMist = pocetPevnychMist - pocetDesMist;

            // With fewer than four integer digits, a separator could only stand in front of the
            // number, so grouping is switched off.
            if (pocetPevnychMist < 4)
                provedOdsazovani = 0;
        }

        /// <summary>
        /// Counts the characters before the decimal separator, less one for a leading minus:
        /// "-123,45" gives 3. Thousands separators would be counted too, so the callers pass
        /// cleaned text.
        /// </summary>
        private int zjistiPocetPevnychMist(string text)
        {
            int i = text.IndexOf(oddelovacDesMist);
            if (i == -1) i = text.Length;
            if (text.Length>0 && text[0] == '-') i--;
           
            return i;
        }

        /// <summary>
        /// Counts the characters after the first decimal separator, 0 without one: "12,345" gives
        /// 3.
        /// </summary>
        private int zjistiPocetDesetinnychMist(string text)
        {
            if (text.IndexOf(oddelovacDesMist) != -1)
                return text.Length - (text.IndexOf(oddelovacDesMist) + 1);
            else
                return 0;
        }

        private bool isNumeric(string text, bool akceptovatMinus)
        {
            try
            {
                if (text == null || text == "" || text == "." || text == ",") return false;
                if (akceptovatMinus && text == "-") return true;

                foreach (char ch in text.ToCharArray())
                    if ((ch < 48 || ch > 57) && ch.ToString() != "-" && ch.ToString() != "." && ch.ToString() != ",") return false;
                Convert.ToDouble(text);
                return true;
            }
            catch
            {
                if (akceptovatMinus && text == "-")
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Writes the empty form of the current mask under lock. Numeric masks show "0", plus
        /// pocetDesMist zeros after the separator when that count is 1 to 19, so unlimited decimals
        /// show just "0". Templates show literals with placeholders in the editable positions, so
        /// "##/##" becomes "··/··". Outside mask modes it does nothing.
        /// </summary>
        public void ZobrazMasku()
        {
            if (podleMasky)
            {
                string buf = "";
                if (mask.Length > 1 && mask.Substring(0, 2) == "%#")
                {
                    buf = "0";
                    if (pocetDesMist > 0 && pocetDesMist < 20)
                    {
                        buf = buf + oddelovacDesMist;
                        for (int i = 0; i < pocetDesMist; i++)
                            buf = buf + "0";
                    }
                }
                else
                {
                    for (int i = 0; i < mask.Length; i++)
                    {
                        if (mask[i] == '#' || mask[i] == '@' || mask[i] == '$' || mask[i] == '&')
                            buf += znakProMasku.ToString();
                        else
                            buf += mask[i];
                    }
                }
                locck = true;
                base.Text = buf;
                locck = false;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]   
        public bool ZobrazitMasku
        {
            get
            {
                return zobrazitMasku;
            }            
            // The value can be changed only while no character template is active; with a template
            // it is forced to true. Turning it on in a mask mode draws the template at once,
            // replacing the text.
            set
            {
                if (provedFormatMaskou == -1)
                {
                    zobrazitMasku = value;
                    if (podleMasky && zobrazitMasku)
                        ZobrazMasku();
                }
                else
                    zobrazitMasku = true;
            }
        }

        /// <summary>
        /// Keeps digits, a '-' only as the first kept character, and every decimal separator: "-1
        /// 234,5" gives "-1234,5".
        /// </summary>
        private string cisteCisloString(string text)
        {
            pomocna.Remove(0, pomocna.Length);
            bool akceptovatMinus = true;
            foreach (char cis in text.ToCharArray())
            {
                if (pomocna.Length > 0) akceptovatMinus = false;
                if (isNumeric(cis.ToString(), akceptovatMinus) || cis.ToString() == oddelovacDesMist)
                    pomocna.Append(cis.ToString());
            }
            return pomocna.ToString();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]   
        public double CiselnaHodnota
        {
            get
            {
                string cisloText = cisteCisloString(base.Text);
                if (cisloText == "-") cisloText = "0";
                if(cisloText.Length>0 && cisloText[0].ToString()==oddelovacDesMist)
                    cisloText = "0" + cisloText;
                if (cisloText.Length > 1 && cisloText.Substring(0,2) == "-" + oddelovacDesMist)
                    cisloText = "-0" + cisloText.Substring(1);
                if(isNumeric(cisloText, false))
                    return Convert.ToDouble(cisloText);
                else
                    return 0;
            }
            // Writes value.ToString() in the current culture; in numeric mode
            // avTextBoxMask_TextChanged then formats it.
            set
            {
                base.Text = value.ToString();
            }
        }
      
        

        #endregion Event
    }
}
