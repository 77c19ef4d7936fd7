/*
 * Builds a compact main menu strip. It starts with the "soubor" section taken from the MDI
 * container. Next come one item for each MODUL element flagged LightMenu="True" in the agenda list
 * from AgendyXMLFile_Proxy, each holding its flagged AGENDA items. The "okno" and "napoveda"
 * sections follow. Every module and agenda item routes its click through OnClick back to the
 * container's UdalostMenu, so the container must be a MainMdiContainerIsprofin.
 */
using System;
using System.Drawing;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.Sys;

namespace CYVETO.EDS.Base
{
  public class cLightMenu : AvMenuStrip
  {
		/// <summary>
		/// Set in the constructor before createMenu runs, and cast to MainMdiContainerIsprofin on
		/// every use, so any other container type throws InvalidCastException.
		/// </summary>
		private CYVETO.Client.MainMdiContainer mMdi;
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="mMdiC"></param>
    public cLightMenu(CYVETO.Client.MainMdiContainer mMdiC)
    {
      mMdi = mMdiC;
      createMenu();
		}

    // PRO RFDS: Vytvori globalni agendove menu, ktere nahrazuje windowsovske.
    private void createMenu()
    {
			// Soubor
			this.MenuItems.Add(((MainMdiContainerIsprofin)mMdi).VratKusMenu("soubor"));

      // Agendove menu:

			// Read-in XML with all agendae
			AvTrace.WriteToTrace("Begin NactiXML", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());

			System.Xml.XmlDocument agendaMenu = new System.Xml.XmlDocument();
			// The agenda list arrives as an XML fragment with several top-level elements, so it is
			// placed inside a ROOT element to form one document that can be walked.
			agendaMenu.AppendChild(agendaMenu.CreateElement("ROOT"));
			agendaMenu.DocumentElement.InnerXml= CYVETO.CYVETOFramework.AgendyXMLFile_Proxy.SeznamAgend(CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.ApplicationIdentifier.ToString(), CYVETO.CYVETOFramework.Session.Current.ID,CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani);

      cLightMenuItem cLMI;
      cLightMenuItem cLMIAgenda;
			foreach (System.Xml.XmlNode nModul in agendaMenu.DocumentElement)
			{
        // Only element nodes named MODUL are used; whitespace, comments and other elements are
        // skipped.
        if (nModul.NodeType == System.Xml.XmlNodeType.Element && nModul.Name == "MODUL")
				{
          System.Xml.XmlElement elModul = (System.Xml.XmlElement)nModul;
          // The flag must equal "True" exactly. A module without it is left out together with all
          // its agendas, even flagged ones.
          if (elModul.GetAttribute("LightMenu") == "True")
          {
            cLMI = new cLightMenuItem(elModul.GetAttribute("Guid").ToString(),elModul.GetAttribute("Name").ToString(), new System.EventHandler(OnClick));
            this.MenuItems.Add(cLMI);

            foreach (System.Xml.XmlNode nAgenda in elModul)
            {
              if (nAgenda.NodeType == System.Xml.XmlNodeType.Element && nAgenda.Name == "AGENDA")
              {
                System.Xml.XmlElement elAgenda = (System.Xml.XmlElement)nAgenda;
                if (elAgenda.GetAttribute("LightMenu") == "True")
                {
                  cLMIAgenda = new cLightMenuItem(elAgenda.GetAttribute("Guid").ToString(), elAgenda.GetAttribute("Label").ToString(), new System.EventHandler(OnClick), elAgenda.GetAttribute("Shortcut"));
                  // The icon path is the application path concatenated with the ICOFile attribute,
                  // loaded at 16 pixels.
                  cLMIAgenda.Icon = CYVETOFramework.IcoManager.NavalBitmapuZIkony(CYVETOFramework.Enviroment.GetAppPath() + elAgenda.GetAttribute("ICOFile").ToString(), 16);
                  cLMI.MenuItems.Add(cLMIAgenda);
                  // Unlike the LightMenu flag, this one is compared ignoring case, and the
                  // separator goes right after the agenda item just added.
                  if (string.Compare(elAgenda.GetAttribute("NasledujeOddelovac"), "true", true) == 0)
						      {
                    cLMI.MenuItems.Add(new AvToolStripSeparator());
							  }
                }
              }
            }
          }
        }
			}

			// Okno
			this.MenuItems.Add(((MainMdiContainerIsprofin)mMdi).VratKusMenu("okno"));

			// Napoveda
			this.MenuItems.Add(((MainMdiContainerIsprofin)mMdi).VratKusMenu("napoveda"));

			AvTrace.WriteToTrace("End NactiXML", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
    }

    /// <summary>
    /// Shared by every module and agenda item; the container tells them apart through sender.
    /// </summary>
    public void OnClick(object sender, EventArgs e)
    {
			((MainMdiContainerIsprofin)mMdi).UdalostMenu(sender, e);
    }
	}

}
