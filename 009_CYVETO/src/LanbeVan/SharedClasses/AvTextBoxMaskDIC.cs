/*
 * Sets this masked box's value: a non-empty value that lacks its leading non-digit characters gets
 * them copied from the start of TextSMaskou, then Text is set and the caret moves to the end.
 */
using System;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SharedClasses
{
    /// <summary>
    /// universální mask textboxu až pro 12 znaků, u DIC (10 znaků) se nastaví nevyužité pozice ze šablony jako prefix
    /// </summary>
    public class AvTextBoxMaskDIC : AvTextBoxMask
    {
        protected override void nastavSiHodnotu(string hodnota)
        {
            try
            {
                if(!string.IsNullOrEmpty(hodnota))
                {
                    // If the first character is a digit, two mask characters are prepended; if a
                    // letter is followed by a digit, one is prepended; two letters or a
                    // one-character value get none.
                    if(char.IsDigit(hodnota[0]))
                        hodnota = TextSMaskou.Substring(0, 2) + hodnota;
                    else if(hodnota.Length > 1)
                    {
                        if(char.IsDigit(hodnota[1]))
                            hodnota = TextSMaskou.Substring(0, 1) + hodnota;
                    }
                }

                Text= hodnota;
                SelectionStart = hodnota.Length;
            }
            catch(Exception e)
            {
                CYVETOErrors.UserErrorsDeveloperOnly(e);
            }
        }
    }
}
