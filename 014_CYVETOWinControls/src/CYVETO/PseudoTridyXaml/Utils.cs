/*
 * Reads the XAML embedded as a resource for a WinForms form and turns its layout root into content
 * for a given panel. PrevedXAML2Control builds the shared class maps once and loads the form's
 * XAML through getXamlForForm. It then recognises either a CYVETOCanvas root or a ScrollViewer
 * wrapping a CYVETOGrid, hands that node to pridejKontrolkyDo and sizes the form.
 * vratKontrolkuZXaml resolves a XAML tag to a WinForms class through the three static DataView
 * maps and creates it by reflection, so inicializujMapy must have run first. setProperty and
 * setEvent use reflection to assign converted attribute values and to bind EventHandler events to
 * named methods of the form.
 */
namespace CYVETO.PseudoTridyXaml
{
    using CYVETO.Prizpusobeni;
    using CYVETO.CYVETOFramework;
    using CYVETO.Sys;
    using CYVETO.Sys.XamlPrizpusobeni;
    using CYVETO.WinControls;
    using CYVETO.WinControls.BasicForms;
    using CYVETO.XAMLControls.Basic;
    using CYVETO.XAMLControls.Custom;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Reflection;
    using System.Runtime.Remoting;
    using System.Xml;

    public class Utils
    {
        /// <summary>
        /// Class map from UtilsMapaTrid, built once and shared by every form; vratKontrolkuZXaml
        /// searches it first.
        /// </summary>
        private static DataView mapaKontrolek;
        /// <summary>
        /// Copy of the map table sorted by xmlnsType, so FindRows can look a tag up by that column;
        /// it is the last fallback.
        /// </summary>
        private static DataView mapaKontrolekXMLNS;
        /// <summary>
        /// Copy of the map table sorted by xmlnsTypeHost; it is searched second, before the
        /// xmlnsType view.
        /// </summary>
        private static DataView mapaKontrolekXMLNS_Host;

        public static void PrevedXAML2Control(System.Windows.Forms.Control _hlavniTrida, System.Windows.Forms.Panel _panelProUmisteni)
        {
            // Nothing runs unless SharedFramework.NotDesignMode is true, so otherwise the form and
            // panel are left untouched.
            if (SharedFramework.NotDesignMode)
            {
                // The maps must exist before any tag is resolved, because vratKontrolkuZXaml reads
                // them without checking.
                inicializujMapy();
                // Loaded before SuspendLayout and outside the try, so a missing resource throws
                // before layout is suspended and ResumeLayout is never left unpaired.
                XmlDocument xamlDoc = getXamlForForm(_hlavniTrida);
                try
                {
                    // Layout stays suspended while controls are added; the finally block resumes
                    // it even if a step throws.
                    _hlavniTrida.SuspendLayout();

                    // Canvas layout: the root element's first child must be named exactly
                    // CYVETOBasic:CYVETOCanvas, and the root's Height and Width attributes give
                    // the form size.
                    if (((xamlDoc.HasChildNodes && xamlDoc.ChildNodes[0].HasChildNodes) && xamlDoc.ChildNodes[0].ChildNodes[0].Name == "CYVETOBasic:CYVETOCanvas"))
                    {
                        System.Drawing.Size velikostFormu = new System.Drawing.Size();
                        if (xamlDoc.ChildNodes[0].Attributes["Height"] != null)
                            velikostFormu.Height = Convert.ToInt32(xamlDoc.ChildNodes[0].Attributes["Height"].Value) + 45;
                        if (xamlDoc.ChildNodes[0].Attributes["Width"] != null)
                            velikostFormu.Width = Convert.ToInt32(xamlDoc.ChildNodes[0].Attributes["Width"].Value);


                        XmlNode noda = xamlDoc.ChildNodes[0].ChildNodes[0];
                        pridejKontrolkyDo(noda, _panelProUmisteni, _hlavniTrida);

                        // The size is applied only if at least one dimension was set; with only
                        // Width="300", the form gets width 300 and height 0.
                        if (velikostFormu.Height > 0 || velikostFormu.Width > 0)
                            _hlavniTrida.Size = velikostFormu;
                    }

                    // Grid layout: the root's first child is a ScrollViewer whose own first child
                    // is a CYVETOGrid under either namespace prefix. Only one of the two branches
                    // can match, because they test different names.
                    if ((xamlDoc.HasChildNodes && xamlDoc.ChildNodes[0].HasChildNodes) && xamlDoc.ChildNodes[0].ChildNodes[0].Name == "ScrollViewer")
                    {

                        XmlNode noda = xamlDoc.ChildNodes[0].ChildNodes[0];
                        if (noda.HasChildNodes && (noda.ChildNodes[0].Name == "CYVETOBasic:CYVETOGrid" || noda.ChildNodes[0].Name == "SSWXAMLControlsBasic:CYVETOGrid"))
                        {
                            noda = noda.ChildNodes[0];
                            pridejKontrolkyDo(noda, _panelProUmisteni, _hlavniTrida);


                            // For frmUlozAPridej, the 200 by 40 size is only a start: AutoSize
                            // lets the layout enlarge the form and its top panel, capped at the
                            // primary screen's bounds.
                            if (_hlavniTrida is frmUlozAPridej)
                            {
                                ((frmUlozAPridej)_hlavniTrida).HorniPanel.AutoSize = true;
                                ((frmUlozAPridej)_hlavniTrida).HorniPanel.AutoScroll = true;
                                ((frmUlozAPridej)_hlavniTrida).AutoSize = true;
                                ((frmUlozAPridej)_hlavniTrida).MaximumSize = new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                                ((frmUlozAPridej)_hlavniTrida).Size = new System.Drawing.Size(200, 40);
                            }
                        }
                    }
                }
                finally
                {
                    // Passing false resumes layout without forcing an immediate layout pass.
                    _hlavniTrida.ResumeLayout(false);
                }
            }
        }

        /// <summary>
        /// Builds a new dictionary on each call that maps XAML attached or header attribute names
        /// to control property names. The Grid_* targets match the property names of
        /// CYVETOPositoinInGrid.
        /// </summary>
        private static Dictionary<string, string> getMapaProperties()
        {
            Dictionary<string, string> mapaProps = new Dictionary<string, string>();

            mapaProps.Add("Canvas.Left", "Left");
            mapaProps.Add("Canvas.Top", "Top");
            mapaProps.Add("Header", "Text");
            mapaProps.Add("Grid.Column", "Grid_Column");
            mapaProps.Add("Grid.RowSpan", "Grid_RowSpan");
            mapaProps.Add("Grid.ColumnSpan", "Grid_ColumnSpan");
            mapaProps.Add("Grid.Row", "Grid_Row");
            return mapaProps;
        }

        /// <summary>
        /// Lazily builds the three views the first time it is called and skips later calls; it
        /// checks only mapaKontrolek.
        /// </summary>
        private static void inicializujMapy()
        {
            if (mapaKontrolek == null)
            {
                mapaKontrolek = Sys.XamlPrizpusobeni.UtilsMapaTrid.GetMapaTrid();

                // Table.Copy gives each view its own table, so its Sort column can differ from the
                // other views and later changes to the source table do not reach it.
                mapaKontrolekXMLNS = new DataView(mapaKontrolek.Table.Copy());
                mapaKontrolekXMLNS.Sort = "xmlnsType";

                mapaKontrolekXMLNS_Host = new DataView(mapaKontrolek.Table.Copy());
                mapaKontrolekXMLNS_Host.Sort = "xmlnsTypeHost";
            }
        }


        /// <summary>
        /// The resource is found by matching ".TypeName.xaml" or a ".gen_cyveto.xaml" variant.
        /// When several resources match, the last one found wins.
        /// </summary>
        private static XmlDocument getXamlForForm(System.Windows.Forms.Control _hlavniTrida)
        {
            XmlDocument document = null;
            Stream resourceStream = null;
            Assembly assembly = _hlavniTrida.GetType().Assembly;
            string name = "." + _hlavniTrida.GetType().Name + ".xaml";
            string[] manifestResourceNames = assembly.GetManifestResourceNames();
            foreach (string resourceName in manifestResourceNames)
            {
                // The name is "." plus the form's type name plus ".xaml", e.g. ".frmOsoba.xaml". A
                // resource matches if it contains that, contains ".frmOsoba.gen_cyveto.xaml", or,
                // by the third test, ends in ".frmOsoba" without an extension.
                if ((resourceName.Contains(name) || resourceName.Contains(name.Replace(".xaml", ".gen_cyveto.xaml"))) || (resourceName + ".xaml").Contains(name))
                {
                    string loadName = assembly.GetName().Name + "." + resourceName.Remove(0, resourceName.IndexOf(".") + 1);
                    if (Path.GetExtension(resourceName) != "xaml")
                    {
                        loadName = resourceName;
                    }
                    resourceStream = assembly.GetManifestResourceStream(loadName);
                }
            }
            if (resourceStream == null)
            {
                // Thrown when no manifest resource matched; the message includes the searched
                // name.
                throw new Exception("XAML '" + name + "' v resourcech nenalezen, je na nem nastaveno 'Embedded Resource'?");
            }
            using (StreamReader reader = new StreamReader(resourceStream))
            {
                document = new XmlDocument();
                // With no resolver, no external DTDs or entities are fetched while the text is
                // parsed.
                document.XmlResolver = null;
                // The whole stream is read and parsed at once; malformed XML throws XmlException
                // here.
                document.InnerXml = reader.ReadToEnd();
            }
            return document;
        }

        private static void pridejKontrolkyDo(XmlNode noda, System.Windows.Forms.Control cilovyPanel, System.Windows.Forms.Control _hlavniTrida)
        {

        }

        private static System.Windows.Forms.Control vratKontrolkuZXaml(string _xamlC, ref XmlNode noda)
        {
            System.Windows.Forms.Control _kontrolka = null;
            // A windows-forms host element passes its attributes, except the two alignment ones,
            // to its first child, so that child must exist. The attributes are copied into an
            // array first, so the loop runs over a fixed list while the child's collection
            // changes.
            if (_xamlC.Equals("SSWXAMLControlsBasic:AbsWindowsFormsHost"))
            {
                XmlAttribute[] puvodniAtributy = new XmlAttribute[noda.Attributes.Count];
                noda.Attributes.CopyTo(puvodniAtributy, 0);
                foreach (XmlAttribute _attr in puvodniAtributy)
                {
                    if (_attr.Name != "VerticalAlignment" && _attr.Name != "HorizontalAlignment")
                    {
                        noda.FirstChild.Attributes.Append(_attr);
                    }
                }
            }

            // Lookup order is the main map, then the xmlnsTypeHost view, then the xmlnsType view.
            // A view is accepted only if it returns exactly one row; zero or several rows fall
            // through to the next.
            DataRowView[] nalezeneTridyMapy = mapaKontrolek.FindRows(_xamlC);
            if (nalezeneTridyMapy.Length != 1) nalezeneTridyMapy = mapaKontrolekXMLNS_Host.FindRows(_xamlC);
            if (nalezeneTridyMapy.Length != 1) nalezeneTridyMapy = mapaKontrolekXMLNS.FindRows(_xamlC);
            if (nalezeneTridyMapy.Length == 1)
            {
                // The WinForm columns are preferred, and ".dll" is stripped because CreateInstance
                // takes an assembly name. When assemblyWinForm is empty, the XAML columns are used
                // instead, with "2010" also removed, e.g. "Foo2010.dll" becomes "Foo".
                string assemblyWinForm = nalezeneTridyMapy[0]["assemblyWinForm"].ToString().Replace(".dll", "");
                string classNameMaper = nalezeneTridyMapy[0]["classNameWinForm"].ToString();
                if (string.IsNullOrEmpty(assemblyWinForm))
                {
                    assemblyWinForm = nalezeneTridyMapy[0]["assemblyXaml"].ToString().Replace(".dll", "").Replace("2010", "");
                    classNameMaper = nalezeneTridyMapy[0]["classNameXaml"].ToString();
                }

                // CreateInstance returns an ObjectHandle, and Unwrap yields the instance. A type
                // that is not a Control throws InvalidCastException, and a missing assembly or
                // type also throws.
                _kontrolka = (System.Windows.Forms.Control)Activator.CreateInstance(assemblyWinForm, classNameMaper).Unwrap();
            }

            // If no unique map row was found, null is returned. A message names the tag unless it
            // is one of the structural grid or host tags, which return null silently.
            if (_kontrolka == null)
            {
                var strukturalniTagy = new List<string>();
                strukturalniTagy.AddRange(new[] { "Grid.RowDefinitions", "Grid.ColumnDefinitions", "SSWXAMLControlsBasic:AbsWindowsFormsHost", "RowDefinition", "ColumnDefinition" });
                if (!strukturalniTagy.Contains(_xamlC)) Prizpusobeni.CYVETOAplication.MessageBox.Show("Nepodařilo se vytvořit kontrolku: " + _xamlC);
            }
            return _kontrolka;
        }

        private static void setPropertyMethodToCtrl(object kam, string kterou, object hodnota, System.Windows.Forms.Control _hlavniTrida, CYVETOPositoinInGrid _positionInGrid)
        {

        }

        /// <summary>
        /// Looks up a public event named kterou on the target. An unknown event, or any handler
        /// type other than System.EventHandler, is ignored.
        /// </summary>
        private static void setEvent(object kam, string kterou, object hodnota, System.Windows.Forms.Control _hlavniTrida)
        {
            EventInfo info = kam.GetType().GetEvent(kterou);
            if (info != null)
            {
                switch (info.EventHandlerType.ToString())
                {
                    case "System.EventHandler":
                        {
                            // Binds the instance method of _hlavniTrida named by hodnota, e.g.
                            // Click="btnOk_Click" subscribes _hlavniTrida.btnOk_Click.
                            // CreateDelegate throws ArgumentException if no method with a matching
                            // signature exists.
                            info.AddEventHandler(kam, Delegate.CreateDelegate(info.EventHandlerType, _hlavniTrida, hodnota.ToString()));
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Sets a public property named kterou, converting hodnota only for int, bool and DateTime
        /// with Convert, e.g. "12" becomes 12 and "True" becomes true. Any other property type
        /// receives hodnota unchanged, and an unknown property name is ignored.
        /// </summary>
        private static void setProperty(object kam, string kterou, object hodnota)
        {
            PropertyInfo info = kam.GetType().GetProperty(kterou);
            if (info != null)
            {
                switch (info.PropertyType.ToString())
                {
                    case "System.Int32":
                        info.SetValue(kam, Convert.ToInt32(hodnota), null);
                        break;
                    case "System.Boolean":
                        info.SetValue(kam, Convert.ToBoolean(hodnota), null);
                        break;
                    case "System.DateTime":
                        info.SetValue(kam, Convert.ToDateTime(hodnota), null);
                        break;
                    default:
                        info.SetValue(kam, hodnota, null);
                        break;
                }
            }
        }
    }
}
