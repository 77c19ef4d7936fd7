// Stand-in for the form field and text range types of Microsoft.Office.Interop.Word (Word automation): FormFields, FormField, TextInput, CheckBox, Range, Font, ParagraphFormat, WdFieldType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public enum WdFieldType
    {
        wdFieldFormTextInput,
        wdFieldFormCheckBox
    }

    /// <summary>Form fields by 1-based number or by name; a field that is not there fails as in Word.</summary>
    public class FormFields : IEnumerable
    {
        private List<FormField> items = new List<FormField>();


        public FormField this[object Index]
        {
            get
            {
                FormField field = null;
                if (Index is int && (int)Index >= 1 && (int)Index <= items.Count)
                    field = items[(int)Index - 1];
                else if (Index is string)
                    field = items.Find(f => string.Equals(f.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
                if (field == null)
                    throw new COMException("Požadovaný člen kolekce neexistuje.", unchecked((int)0x800A1735));
                return field;
            }
        }

        public FormField Add(Range Range, WdFieldType Type)
        {
            FormField field = new FormField(Type);
            items.Add(field);
            Range.FormFields.items.Add(field);
            return field;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class FormField
    {
        private TextInput textInput = new TextInput();
        private CheckBox checkBox = new CheckBox();

        internal FormField(WdFieldType type)
        {
            Type = type;
        }

        /// <summary>
        /// Name and Type are internal here, while Word's FormField exposes both publicly, so
        /// calling code can neither read nor set them.
        /// </summary>
        internal WdFieldType Type { get; private set; }
        internal string Name { get; set; }
        public string Result { get; set; }
        public TextInput TextInput { get { return textInput; } }
        public CheckBox CheckBox { get { return checkBox; } }
    }

    public class TextInput
    {
        /// <summary>Largest number of characters; 0 is no limit.</summary>
        public int Width { get; set; }
    }

    /// <summary>
    /// Word's CheckBox has a Value and other members; this one has none, so the state of a box can
    /// be neither set nor read.
    /// </summary>
    public class CheckBox
    {
    }

    public class Range
    {
        private FormFields formFields;

        public Range()
        {
            Font = new Font();
            ParagraphFormat = new ParagraphFormat();
        }

        public Font Font { get; set; }
        public ParagraphFormat ParagraphFormat { get; set; }
        /// <summary>-1 is bold, 0 is not.</summary>
        public int Bold { get; set; }

        public FormFields FormFields
        {
            get
            {
                if (formFields == null)
                    formFields = new FormFields();
                return formFields;
            }
        }
    }

    public class Font
    {
    }

    public class ParagraphFormat
    {
    }
}
