/*
 * Provides a lookup over RT chapter codes. It can sit on a form, or act as a filter through the
 * three-string constructor, which passes the allowed operators, the preset operator and a
 * prefilled value to the base class. Both constructors run the same private Init, so their key,
 * columns and data source are identical.
 */
using System.ComponentModel;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Kódy kapitol (RT)
    /// </summary>
    public class CiselnikRTKodyKapitol : AvCiselnik, AvICiselnik
    {
        #region Deklarace

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Konsturktory

        /// <summary>
        /// Konstruktor pro formulářovou verzi
        /// </summary>
        public CiselnikRTKodyKapitol()
        {
            // The form version uses the base defaults for operators and prefilled value.
            Init();
        }

        /// <summary>
        /// Konstruktor, pokud se použije pro filtr
        /// </summary>

        public CiselnikRTKodyKapitol(string _povoleneOperatory,
                       string _prednastavitOperator,
                       string _hodnotaKPredvyplneni) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            Init();
        }

        /// <summary>
        /// kod_ka is both the stored key and the shown text, with plny_popis as detail. The final
        /// Init(string) call is the inherited overload, which loads from cRTispkodykaCiselnik under
        /// cache id _KodyKa.
        /// </summary>
        private void Init()
        {
            // Defaultni inicializace
            KeyField = "kod_ka";
            DisplayField = "kod_ka";
            DetailField = "plny_popis";

            // The popup shows the code at width 30 and the full description at width 80.
            AddPopupColumn("kod_ka", "Kód", 30);
            AddPopupColumn("plny_popis", "Název", 80);

            IDProCache = "_KodyKa";
            Init("cRTispkodykaCiselnik");
        }

        #endregion

        #region Metody

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Neither constructor calls InitializeComponent, so components stays null and only
            // base cleanup runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion

        #region Pomocne funkce

       
        #endregion

    }

}
