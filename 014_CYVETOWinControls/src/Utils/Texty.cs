/*
 * Keeps one shared, static in-memory copy of texty.xml, which stores custom control captions (Item
 * elements keyed by UID) and column labels (elements under popisky_sloupcu named after the
 * agenda), all gated by a single on/off flag. Turning the flag on, or calling DownLoadFile, asks
 * ReadServerFiles for the file, creates an empty MAIN document when none exists and loads it into
 * the cache. The lookup methods read the cache as it stands, while each save method reloads first,
 * edits, writes the file and, in client-server mode, passes it back to the server. ReadPopisek
 * lays an editable yellow proxy textbox over each eligible caption control, and SavePopisek later
 * writes changed proxy text back, disposes the proxies and clears the markers left in the
 * controls' Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using System.IO;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.WinControls.Agendy;

namespace CYVETO.WinControls.Utils
{
  public class Texty
  {
    /// <summary>
    /// Set by a SavePopisek call after it disposed a proxy textbox; the parent's loop reads it
    /// right after each child to step its index back.
    /// </summary>
    private static bool resetCount = false;

    /// <summary>
    /// Null while loading is off or before the first load; lookups use it as is, save methods
    /// reload it first.
    /// </summary>
    private static XmlDocument textyXml = null;

    /// <summary>
    /// Switch for the lookup, save and proxy methods; while false they do nothing or return
    /// empty/false.
    /// </summary>
    private static bool nacitatPopiskyZTextyXml = false;

    private Texty() { }

    /// <summary>
    /// Fills popiskySloupcu in place, by the index of the matching name in nazvySloupcu, from
    /// agenda elements that carry both nazevSloupce and popisek; unmatched slots keep their value
    /// and the method returns true if any slot was set. With names {"a","b"} and a stored element
    /// nazevSloupce="b" popisek="B", only popiskySloupcu[1] becomes "B". popiskySloupcu must be at
    /// least as long as nazvySloupcu.
    /// </summary>
    public static bool VratPopiskySloupcu(string uidAgendy, string[] nazvySloupcu, string[] popiskySloupcu)
    {
      bool nalezeno = false;
      try
      {
        if (nacitatPopiskyZTextyXml)
        {
          // Loads only when nothing is cached, so a file changed on disk since the last load is
          // not re-read here.
          if (textyXml == null) DownLoadFile();

          if (textyXml != null)
          {
            if (textyXml.DocumentElement["popisky_sloupcu"] != null)
            {
              {
                foreach (XmlNode node in textyXml.DocumentElement["popisky_sloupcu"].GetElementsByTagName(uidAgendy))
                {
                  if (node.Attributes["nazevSloupce"] != null && node.Attributes["popisek"] != null)
                  {
                    int i = 0;
                    foreach (string sloupec in nazvySloupcu)
                    {
                      if (node.Attributes["nazevSloupce"].Value == sloupec)
                      {
                        // There is no break, so when several stored elements name the same column
                        // the last one in document order wins.
                        popiskySloupcu[i] = node.Attributes["popisek"].Value;
                        nalezeno = true;
                      }
                      i++;
                    }
                  }
                }
              }
            }
          }
        }
      }
      catch (Exception) { throw; }

      return nalezeno;
    }

    /// <summary>
    /// Reloads the file, removes every element named uidAgendy under popisky_sloupcu, and writes
    /// the file only when at least one was removed.
    /// </summary>
    public static void SmazPopiskySloupcuProAgendu(string uidAgendy)
    {
      try
      {
        if (nacitatPopiskyZTextyXml)
        {
          DownLoadFile();

          if (textyXml != null)
          {
            if (textyXml.DocumentElement["popisky_sloupcu"] != null)
            {
              XmlNodeList nodeAgendy = textyXml.DocumentElement["popisky_sloupcu"].GetElementsByTagName(uidAgendy);
              if (nodeAgendy != null && nodeAgendy.Count > 0)
              {
                // Goes from the last index down because the list from GetElementsByTagName is
                // live: removing while counting up would shift later nodes to lower indexes and
                // skip them.
                int i = nodeAgendy.Count - 1;
                for (int iStop = i; iStop >= 0; iStop--)
                {
                  textyXml.DocumentElement["popisky_sloupcu"].RemoveChild(nodeAgendy[iStop]);
                }
                textyXml.Save(fullFileName);
                // In client-server mode the saved copy is also handed to ReadServerFiles for
                // storing on the server disk.
                if (CYVETO.CYVETOFramework.Enviroment.BezimClientServer)
                {
                  ReadServerFiles server = new ReadServerFiles();
                  server.SaveToServerDiskToNemazat(fullFileName, null, null, true);
                }
              }
            }
          }
        }
      }
      catch (Exception) { throw; }
    }

    /// <summary>
    /// For each column name, updates popisek on the first matching element of the agenda or appends
    /// a new element with both attributes, creating popisky_sloupcu when missing; the file is
    /// written once after all columns. popiskySloupcu is read by the same index, so it must be at
    /// least as long as nazvySloupcu.
    /// </summary>
    public static void SavePopiskySloupcu(string uidAgendy, string[] nazvySloupcu, string[] popiskySloupcu)
    {
      try
      {
        if (nacitatPopiskyZTextyXml)
        {
          DownLoadFile();

          if (textyXml != null)
          {
            // Reused for the container, then for each matched or created element.
            XmlNode node;
            if (textyXml.DocumentElement["popisky_sloupcu"] == null)
            {
              node = textyXml.CreateNode(XmlNodeType.Element, "popisky_sloupcu", "");
              textyXml.DocumentElement.AppendChild(node);
            }

            string popiskyAgendyOptimalizovane = "";

            int i = 0;
            foreach (string sloupec in nazvySloupcu)
            {
              popiskyAgendyOptimalizovane = popiskySloupcu[i];

              // Only the first column of an agenda with no stored elements takes this branch; once
              // its element is appended, later columns go through the search below.
              if (textyXml.DocumentElement["popisky_sloupcu"].GetElementsByTagName(uidAgendy).Count == 0)
              {
                node = textyXml.CreateNode(XmlNodeType.Element, uidAgendy, "");
                XmlNode nodeAtributSloupce = textyXml.CreateNode(XmlNodeType.Attribute, "nazevSloupce", "");
                nodeAtributSloupce.Value = sloupec;
                node.Attributes.SetNamedItem(nodeAtributSloupce);
                XmlNode nodeAtributPopisek = textyXml.CreateNode(XmlNodeType.Attribute, "popisek", "");
                nodeAtributPopisek.Value = popiskyAgendyOptimalizovane;
                node.Attributes.SetNamedItem(nodeAtributPopisek);
                textyXml.DocumentElement["popisky_sloupcu"].AppendChild(node);
              }
              else
              {
                bool nalezeno = false;
                // Only elements with both attributes are compared; the first match is updated and
                // the search stops, so later duplicates keep their old label.
                foreach (XmlNode nodePopisky in textyXml.DocumentElement["popisky_sloupcu"].GetElementsByTagName(uidAgendy))
                {
                  node = nodePopisky;
                  if (node.Attributes["nazevSloupce"] != null && node.Attributes["popisek"] != null)
                    if (node.Attributes["nazevSloupce"].Value == sloupec)
                    {
                      node.Attributes["popisek"].Value = popiskyAgendyOptimalizovane;
                      nalezeno = true;
                      break;
                    }
                }

                if (!nalezeno)
                {
                  node = textyXml.CreateNode(XmlNodeType.Element, uidAgendy, "");
                  XmlNode nodeAtributSloupce = textyXml.CreateNode(XmlNodeType.Attribute, "nazevSloupce", "");
                  nodeAtributSloupce.Value = sloupec;
                  node.Attributes.SetNamedItem(nodeAtributSloupce);
                  XmlNode nodeAtributPopisek = textyXml.CreateNode(XmlNodeType.Attribute, "popisek", "");
                  nodeAtributPopisek.Value = popiskyAgendyOptimalizovane;
                  node.Attributes.SetNamedItem(nodeAtributPopisek);
                  textyXml.DocumentElement["popisky_sloupcu"].AppendChild(node);
                }
              }
              i++;
            }

            textyXml.Save(fullFileName);

            if (CYVETO.CYVETOFramework.Enviroment.BezimClientServer)
            {
              ReadServerFiles server = new ReadServerFiles();
              server.SaveToServerDiskToNemazat(fullFileName, null, null, true);
            }
          }
        }
      }
      catch (Exception) { throw; }
    }

    /// <summary>
    /// Overwrites Text and resets popis to empty on the first root child whose UID equals uid, or
    /// appends a new Item element; then writes the file and, in client-server mode, sends it to the
    /// server.
    /// </summary>
    public static void SaveText(string uid, string sText)
    {
      if (nacitatPopiskyZTextyXml)
      {
        // Reloads before editing so the write starts from the current file rather than the cached
        // copy.
        DownLoadFile();

        if (textyXml != null)
        {
          bool nepridavat = true;

          XmlNodeList xmlListItems = textyXml.DocumentElement.ChildNodes;
          for (int i = 0; i < xmlListItems.Count; i++)
          {
            XmlElement xmlItem = (XmlElement)xmlListItems[i];
            if (xmlItem.GetAttribute("UID") == uid)
            {
              xmlItem.SetAttribute("UID", uid);
              xmlItem.SetAttribute("popis", "");
              xmlItem.SetAttribute("Text", sText);
              nepridavat = false;
              break;
            }
          }

          if (nepridavat)
          {
            XmlElement xmlItem = textyXml.CreateElement("Item");
            xmlItem.SetAttribute("UID", uid);
            xmlItem.SetAttribute("popis", "");
            xmlItem.SetAttribute("Text", sText);
            XmlElement root = textyXml.DocumentElement;
            root.AppendChild(xmlItem);
          }
          textyXml.Save(fullFileName);

          if (CYVETO.CYVETOFramework.Enviroment.BezimClientServer)
          {
            ReadServerFiles server = new ReadServerFiles();
            server.SaveToServerDiskToNemazat(fullFileName, null, null, true);
          }
        }
      }
    }

    /// <summary>
    /// Scans the cached root's Item children without reloading and returns the Text of the last one
    /// whose UID matches; returns "" when loading is off, nothing is cached or nothing matches.
    /// </summary>
    public static string VratText(string uid)
    {
      string sReturn = "";
      if (nacitatPopiskyZTextyXml)
      {
        if (textyXml != null)
        {
          foreach (XmlNode node in textyXml.DocumentElement.ChildNodes)
          {
            string Name = node.Name;
            if (node.Name == "Item")
            {
              if (node.Attributes.GetNamedItem("UID").Value == uid)
              {
                try
                {
                  // A missing Text attribute makes GetNamedItem return null; the resulting
                  // exception is swallowed, so the result stays "" or the text of an earlier
                  // match.
                  sReturn = node.Attributes.GetNamedItem("Text").Value;
                }
                catch (Exception) { }
              }
            }
          }
        }
      }
      return sReturn;
    }

    #region private pro DownLoadFile()
    private static string dirPath
    {
      get
      {
        return Enviroment.AdresarKterySeNemaze;
      }
    }

    private static string fullPath
    {
      get
      {
        return Path.Combine(Enviroment.GetAppPath(), dirPath);
      }
    }

    /// <summary>
    /// Rebuilt on every access as the application path, then Enviroment.AdresarKterySeNemaze, then
    /// texty.xml.
    /// </summary>
    private static string fullFileName
    {
      get
      {
        return Path.Combine(fullPath, fileName);
      }
    }

    private static string fileName
    {
      get
      {
        return "texty.xml";
      }
    }
    #endregion

    /// <summary>
    /// Vrati hledany text podle objektu
    /// </summary>
    /// <param name="control"></param>
    /// <returns></returns>
    public static string VratText(IDynamicText control)
    {
      // A null GuidProText gives "" without a lookup.
      string sReturn = "";
      if (nacitatPopiskyZTextyXml)
      {
        if (control.GuidProText != null)
        {
          sReturn = VratText(control.GuidProText);
        }
      }

      return sReturn;
    }

    /// <summary>
    /// Stores bool.ToString, that is "True" or "False", under the key InitNacitaniPopZTextyXml
    /// reads.
    /// </summary>
    public static void UlozNacitaniPopZTextyXml()
    {
      CYVETO.CYVETOFramework.TransparentProxy.AvClientAppConfigSingl.SetProperty(@"AppSettings\NacitatPopiskyZTextyXml", nacitatPopiskyZTextyXml.ToString());
    }

    public static void InitNacitaniPopZTextyXml()
    {
      // Missing key defaults to "false"; the case-insensitive comparison reads the stored "True"
      // back as true, and any other value turns loading off.
      string nastaveni = CYVETO.CYVETOFramework.TransparentProxy.AvClientAppConfigSingl.GetProperty(@"AppSettings\NacitatPopiskyZTextyXml", "false");
      bool vratit = false;
      if (nastaveni.ToLower() == "true") vratit = true;
      // Goes through the property, not the field, so turning loading on also performs the first
      // download.
      NacitatPopiskyZTextyXml = vratit;
    }

    /// <summary>
    /// Zapina nacitani popisku z texty.xml
    /// </summary>
    public static bool NacitatPopiskyZTextyXml
    {
      get
      {
        return nacitatPopiskyZTextyXml;
      }
      set
      {
        // Acts only on a real change: setting the current value again neither reloads nor drops
        // the cache.
        if (nacitatPopiskyZTextyXml != value)
        {
          // Must be assigned before DownLoadFile runs, since DownLoadFile checks the field and
          // would otherwise clear the cache.
          nacitatPopiskyZTextyXml = value;
          if (value)
            DownLoadFile();
          else
            textyXml = null;
        }
      }
    }

    /// <summary>
    /// Stahne soubor texty.xml - popisky zadavane agendou
    /// </summary>
    public static void DownLoadFile()
    {
      // Failures of the server request are ignored (WebException) or reported through UserErrors
      // and then passed over, so a local file is still created or loaded; errors in the later
      // steps are also reported through UserErrors and never thrown to the caller.
      try
      {
        AvTrace.WriteToTrace("Begin Download texty.xml", "Texty.DownLoadFile()", CYVETO.CYVETOFramework.Session.Current.ID.ToString());

        if (nacitatPopiskyZTextyXml)
        {
          try
          {
            ReadServerFiles server = new ReadServerFiles();
            server.ReturnLocation(fileName, dirPath, CYVETO.CYVETOFramework.Enviroment.AdresarKterySeNemaze);
          }
          catch (System.Net.WebException)
          {
          }
          catch (Exception ex)
          {
            CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
          }

          // A missing file becomes a document holding only an empty MAIN root, so the load below
          // has a root element to work with.
          if (!File.Exists(fullFileName))
          {
            XmlDocument xmlDokument = new XmlDocument();
            xmlDokument.AppendChild(xmlDokument.CreateElement("MAIN"));
            xmlDokument.Save(fullFileName);
          }

          // Reuses an existing document object; Load replaces its content.
          if (textyXml == null) textyXml = new XmlDocument();
          textyXml.Load(fullFileName);
        }
        else
          textyXml = null;
      }
      catch (Exception ex)
      {
        CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
      }

      AvTrace.WriteToTrace("End Download texty.xml", "Texty.DownLoadFile()", CYVETO.CYVETOFramework.Session.Current.ID.ToString());
    }

    /// <summary>
    /// Vyhleda textbox ve ktere je potreba upravit text a prenese do texty.xml
    /// </summary>
    /// <param name="control"></param>
    /// <param name="save"></param>
    private static void SavePopisek(Control control, bool save, string kdyztomusibejt)
    {
      // Walks the control tree. Every IDynamicText with a GUID, a Tag and Ignore false gets its
      // Tag cleared, undoing the marker ReadPopisek set. A proxy whose Tag contains "popisek" is
      // disposed after, when save is true and its text changed, the new text is written through
      // SaveText and copied to the covered control.
      if (nacitatPopiskyZTextyXml)
      {
        if (control is IDynamicText)
        {
          IDynamicText iDynamic = (IDynamicText)control;

          if ((iDynamic.GuidProText != null) && iDynamic.Tag != null && !iDynamic.Ignore)
            iDynamic.Tag = null;
        }

        if (control is avTextBox_IDynamicText)
        {
          avTextBox_IDynamicText textbox = (avTextBox_IDynamicText)control;

          if (textbox.Tag != null)
          {
            if (textbox.Tag.ToString().IndexOf("popisek") != -1)
            {
              if (save)
              {
                // The Tag holds "popisek|" plus the caption the proxy started with, so stripping
                // the prefix recovers it; with Tag "popisek|Name" and text "Name" nothing is
                // written.
                if (!textbox.Text.Equals(textbox.Tag.ToString().Replace("popisek|", "")))
                {
                  string puvodniZnenPopisku = VratText(textbox.UID);
                  SaveText(textbox.UID, textbox.Text);
                  textbox.IDynamicTextControl.Text = textbox.Text;
                }
              }

              // Dispose removes the proxy from its parent's Controls, which shrinks the collection
              // the parent's loop is walking.
              textbox.Dispose();
              textbox = null;
              resetCount = true;
            }
          }
          else
            resetCount = false;
        }
        else
          resetCount = false;

        for (int i = 0; i < control.Controls.Count; i++)
        {
          SavePopisek(control.Controls[i], save);
          // Steps back one index because the child just handled may have been removed from the
          // collection; this comes before the bound check, so the last child is still visited.
          if (resetCount)
            i--;
        }
      }
    }

    /// <summary>
    /// Passing save as false discards edits and only removes the proxies and markers.
    /// </summary>
    public static void SavePopisek(Control control, bool save)
    {
      SavePopisek(control, save, null);
    }

    /// <summary>
    /// Vyhleda popisky ve kterych je potreba zvratit texty z Texty.xml a hodit do Tagu
    /// </summary>
    /// <param name="control"></param>
    private static void ReadPopisek(Control control, string kdyztomusibejt)
    {
      // For each IDynamicText with a GUID, no Tag and Ignore false, sets Tag to "popisek" and adds
      // a borderless light-yellow proxy textbox with the same location, size and text to the
      // control's parent, brought to front to cover it. The Tag marker keeps the same control from
      // getting a second proxy until SavePopisek clears it. The control must have a Parent.
      if (nacitatPopiskyZTextyXml)
      {
        if (control is IDynamicText)
        {
          //Zobrazi popisek  a zmeni ho na proxy textbox
          IDynamicText iDynamic = (IDynamicText)control;

          if ((iDynamic.GuidProText != null) && iDynamic.Tag == null && !iDynamic.Ignore)
          {
            iDynamic.Tag = "popisek";

            avTextBox_IDynamicText textbox = new avTextBox_IDynamicText();
            textbox.IDynamicTextControl = iDynamic;
            textbox.Location = iDynamic.Location;
            textbox.Size = iDynamic.Size;
            textbox.Text = iDynamic.Text;
            textbox.UID = iDynamic.GuidProText;
            // Keeps the original caption after "popisek|" so SavePopisek can tell whether the user
            // changed it.
            textbox.Tag = ("popisek" + "|" + iDynamic.Text);
            textbox.BackColor = Color.LightYellow;
            textbox.AutoSize = true;
            textbox.BorderStyle = BorderStyle.None;
            control.Parent.Controls.Add(textbox);
            textbox.BringToFront();
          }
        }

        for (int i = 0; i < control.Controls.Count; i++)
        {
          ReadPopisek(control.Controls[i]);
        }
      }
    }

    /// <summary>
    /// Vyhleda popisky ve kterych je potreba zvratit texty z Texty.xml a hodit do Tagu
    /// </summary>
    /// <param name="control"></param>
    public static void ReadPopisek(Control control)
    {
      ReadPopisek(control, null);
    }

    /// <summary>
    /// Ze stareho pole nakopiruje do noveho a vrati pole rozsirene o polozky z pridat
    /// </summary>
    /// <param name="stare"></param>
    /// <returns></returns>
    public static string[] VratVetsiPole(string[] stare, string[] pridat)
    {
      // Result holds stare followed by pridat: {"a"} and {"b","c"} give {"a","b","c"}; neither
      // array may be null.
      string[] nove = new string[stare.Length + pridat.Length];
      stare.CopyTo(nove, 0);
      pridat.CopyTo(nove, stare.Length);
      return nove;
    }

    /// <summary>
    /// Proxy textbox created by ReadPopisek; IDynamicTextControl points back to the control it
    /// covers so SavePopisek can copy edited text into it.
    /// </summary>
    private class avTextBox_IDynamicText : AvTextBox
    {
      private IDynamicText iDynamicTextControl = null;

      public IDynamicText IDynamicTextControl
      {
        get { return iDynamicTextControl; }
        set { iDynamicTextControl = value; }
      }
    }
  }
}
