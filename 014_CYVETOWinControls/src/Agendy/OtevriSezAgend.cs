/*
 * A fixed launcher tile built on SpustenaAgenda that carries its own caption and icon and has no
 * context menu. Its loading and assembly indicators are switched off. Because the base constructor
 * calls the virtual myInitializeComponent, the override here already runs during base
 * construction, before NastavControl sets the caption, icon and flags.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Agendy
{
    public class OtevriSezAgend : SpustenaAgenda
    {
        public OtevriSezAgend(IContainer container)
        {
            // Registers with the designer container first, then applies the same setup as the
            // parameterless constructor.
            container.Add(this);
            NastavControl();
        }

        public OtevriSezAgend()
        {
            NastavControl();
        }

        public void NastavControl()
        {
            Popisek = "Seznam agend";
            // Takes one of two icon files from the application's Images folder. main.ico is used
            // only when all three conditions hold: the current time is past a hard-coded cutoff,
            // the environment check passes, and the application identifier is HNUS.
            if (DateTime.Now >= new DateTime(2009, 7, 31) && Enviroment.JsemNaProseku() && CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.HNUS)
                Picture = Enviroment.GetAppPath() + "\\Images\\main.ico";
            else
                Picture = Enviroment.GetAppPath() + "\\Images\\openHnus.ico";
            this.ContextMenu = null;
            jenNaLeve = true;
            probihaSestaveniAgendy = false;
            probihaNacitaniDat = false;
        }

        /// <summary>
        /// Forces false whatever the caller asks, so the base setup never builds a menu for this
        /// tile.
        /// </summary>
        protected override void myInitializeComponent(bool createMenu)
        {
            base.myInitializeComponent(false);
        }

        /// <summary>
        /// Deliberately empty: the flags set false in NastavControl are never raised through these
        /// setters, so OnPaint in SpustenaAgenda never draws the progress bar for this tile.
        /// </summary>
        public override void NastavProbihaNacitaniDat(bool probihaNacitaniDat)
        {
        }

        public override void NastavProbihaSestaveniAgendy(bool probiha)
        {
        }
    }
}
