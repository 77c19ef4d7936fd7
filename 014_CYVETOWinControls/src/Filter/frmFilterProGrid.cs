/*
 * Builds the filter input control for one column of a filter form by trying several sources in a
 * fixed order and returning the first one that yields a control. If a table name is passed, the
 * column type comes from columnTypesHist. Otherwise the per-column type mapping in predanaDefinice
 * is tried first, then the object mapping, then RealTypes, and after those the declared type
 * string. A replacement catalogue from UtilsCiselnik can swap a code-list for another type, which
 * is created by assembly and type name and wrapped by vratObjektHostovanehoWpfCiselniku. Any type
 * name left over is matched against a long string switch, with a namespace-substring fallback to
 * EMSeznamyWhere and a plain TextBoxWhere otherwise. Building an AvSeznamSCudlyWhere also records
 * it in listAvSeznamSCudlyWhere and links it to this form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using CYVETO.Sys;
using System.Security.Permissions;
using System.Security;
using CYVETO.Sys.Interfaces;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Filter
{
    public partial class frmFilterProGrid : frmUlozAPridej, IfrmFilterProGrid
    {
        /// <summary>
        /// Takes a column position into the form's column definitions and, optionally, a table name
        /// that switches to the history column types. Each early branch returns as soon as it
        /// builds a control, and only the plain type-name route reaches the switch. A
        /// TypesForFilterTypeMapping entry whose Type is null makes the method return null to the
        /// caller.
        /// </summary>
        private IWhereAbleControl vratControlProFilter(int index, string primaryTableName)
        {
            // Stays null until a branch assigns it. The check after the switch turns a still-null
            // result from the switch into a plain text box.
            IWhereAbleControl wac = null;

            // volba nahradnich ciselniku
            CYVETO.Sys.XamlPrizpusobeni.UtilsCiselnik ucNahrCis = new CYVETO.Sys.XamlPrizpusobeni.UtilsCiselnik();
            // Fetched on every call, even when no later branch uses it. Keys are full type-name
            // strings, so the lookups below compare them against Type.ToString() or the raw
            // dataType text. A type whose name is not a key keeps its usual handling.
            Dictionary<string, CYVETO.Sys.XamlPrizpusobeni.CiselnikInfo> NahradniCiselniky = ucNahrCis.GetNahradniCiselniky();
            string dataType;

            // A non-empty table name selects the history column types and skips every mapping in
            // predanaDefinice; an empty string behaves like null. Example: with a table name set
            // and index 2, dataType is columnTypesHist[2], which goes straight to the replacement
            // lookup and then to the switch.
            if (primaryTableName != null && primaryTableName != "")
            {
                // vahne se do filtru
                dataType = columnTypesHist[index];
            }
            else
            {
                // The column name, not the index, is the key into both mapping dictionaries below,
                // so two columns with the same name share one mapping.
                string columnName = predanaDefinice.ColumnNames[index];

                // pokud existuje mapovani - V PRVNI RADE
                if (predanaDefinice.TypesForFilterTypeMapping != null)
                {
                    // A type mapping takes priority over an object mapping and over RealTypes.
                    // Once the name is found here, the method returns from this block whatever the
                    // outcome.
                    if (predanaDefinice.TypesForFilterTypeMapping.ContainsKey(columnName))
                    {
                        object oReturnObjectV;

                        Type returnType = predanaDefinice.TypesForFilterTypeMapping[columnName];


                        // A mapped Type of null leaves wac null, and the return below hands that
                        // null back instead of falling through to the type-name switch.
                        if (returnType != null)
                        {
                            // Activator.CreateInstance(Type) needs a public parameterless
                            // constructor; without one it throws MissingMethodException, which is
                            // not caught here. The instance is tested by the checks below and, for
                            // a plain code-list, becomes the first argument of the wrapper.
                            oReturnObjectV = Activator.CreateInstance(returnType);

                            // Only objects derived from AvCiselnik go through the replacement
                            // catalogue and the generic wrapper; other objects go straight to the
                            // hosting checks.
                            if (oReturnObjectV is AvCiselnik)
                            {
                                // Type.ToString() gives the namespace-qualified name, which is the
                                // form the catalogue keys use. A hit swaps the mapped code-list
                                // for the catalogue's replacement type.
                                if (NahradniCiselniky.ContainsKey(returnType.ToString()))
                                {
                                    /// wpf, novinka
                                    /// lze predat jiný ciselnik než je v TypesForFilterTypeMapping
                                    CYVETO.Sys.XamlPrizpusobeni.CiselnikInfo cisInfo = NahradniCiselniky[returnType.ToString()];
                                    // This overload takes an assembly name and a type name and
                                    // returns an ObjectHandle; Unwrap gives the created object. It
                                    // also needs a public parameterless constructor, and it fails
                                    // if the assembly cannot be loaded.
                                    object ciselnik = Activator.CreateInstance(cisInfo.Assembly, cisInfo.Type).Unwrap();
                                    // The replacement is passed through
                                    // vratObjektHostovanehoWpfCiselniku right away, so the checks
                                    // that follow test the hosted result, not the raw replacement.
                                    oReturnObjectV = vratObjektHostovanehoWpfCiselniku(ciselnik);
                                }
                                else
                                {
                                    // ObecnyCiselnikWhere receives two separate instances of the
                                    // mapped type: the one already created and a second fresh one.
                                    // Because of the wrapping, the object tested next is the
                                    // wrapper, not the raw AvCiselnik.
                                    oReturnObjectV = new CiselnikyWhere.ObecnyCiselnikWhere((AvCiselnik)oReturnObjectV, (AvCiselnik)Activator.CreateInstance(returnType));
                                }
                            }

                            // The base class is matched by the name "CYVETOCiselnik", not by type
                            // reference. These objects are wrapped in a WPF host before they are
                            // used as filter inputs.
                            if (isSubclassOf(oReturnObjectV.GetType(), "CYVETOCiselnik"))
                            {
                                // Replaces the object with the hosted result. The ICiselnikWrapper
                                // test below runs only when this name test fails.
                                oReturnObjectV = vratObjektHostovanehoWpfCiselniku(oReturnObjectV);
                            }
                            else if (oReturnObjectV is CYVETO.Sys.XamlPrizpusobeni.ICiselnikWrapper)
                            {
                                // For a wrapper, its inner Ciselnik is hosted, not the wrapper
                                // itself.
                                oReturnObjectV = vratObjektHostovanehoWpfCiselniku((oReturnObjectV as CYVETO.Sys.XamlPrizpusobeni.ICiselnikWrapper).Ciselnik);
                            }

                            // An explicit cast: an object that does not implement
                            // IWhereAbleControl makes it throw InvalidCastException rather than
                            // return null.
                            wac = (IWhereAbleControl)oReturnObjectV;
                        }

                        // Returned even when null, so a column with a type mapping never reaches
                        // the object mapping, RealTypes or the switch.
                        return wac;
                    }
                }

                // uz urcite muze existovat mapovani na objekt - tedy jsem docela na zacatku
                if (predanaDefinice.ObjectsForFilterTypeMapping != null)
                {
                    // An entry is skipped when its ToString() text equals the literal "null". A
                    // skipped or missing entry falls through to RealTypes and the type-name route.
                    if (predanaDefinice.ObjectsForFilterTypeMapping.ContainsKey(columnName) && predanaDefinice.ObjectsForFilterTypeMapping[columnName].ToString() != "null")
                    {
                        // For a code-list only the runtime type of the stored object matters,
                        // because new instances are made from it below. For any other kind of
                        // object, the stored object itself is used.
                        object oReturnObjectV = (object)predanaDefinice.ObjectsForFilterTypeMapping[columnName];

                        // Same split as in the type-mapping branch: only AvCiselnik objects are
                        // looked up in the catalogue or wrapped generically.
                        if (oReturnObjectV is AvCiselnik)
                        {
                            // The lookup key is the runtime type of the stored object, so a
                            // derived object is matched under its own type name, not under a base
                            // type's name.
                            if (NahradniCiselniky.ContainsKey(oReturnObjectV.GetType().ToString()))
                            {
                                /// wpf, novinka
                                /// lze predat jiný ciselnik než je v TypesForFilterTypeMapping
                                CYVETO.Sys.XamlPrizpusobeni.CiselnikInfo cisInfo = NahradniCiselniky[oReturnObjectV.GetType().ToString()];
                                // Created by assembly and type name, as in the type-mapping
                                // branch, with the same constructor and assembly-load
                                // requirements.
                                object ciselnik = Activator.CreateInstance(cisInfo.Assembly, cisInfo.Type).Unwrap();
                                oReturnObjectV = vratObjektHostovanehoWpfCiselniku(ciselnik);
                            }
                            else
                            {
                                // Unlike the type-mapping branch, both wrapper arguments are fresh
                                // instances. The stored mapping object itself is not passed on, so
                                // state set on it does not reach the filter control.
                                oReturnObjectV = new CiselnikyWhere.ObecnyCiselnikWhere((AvCiselnik)Activator.CreateInstance(oReturnObjectV.GetType()), (AvCiselnik)Activator.CreateInstance(oReturnObjectV.GetType()));
                            }
                        }

                        // A DropDownSeznam is not used directly. A new EMSeznamyWhere takes its
                        // items through InicializujDDItems and then replaces it as the result.
                        if (oReturnObjectV is DropDownSeznam)
                        {
                            CiselnikyWhere.EMSeznamyWhere dcdnew = new CiselnikyWhere.EMSeznamyWhere();
                            dcdnew.InicializujDDItems((DropDownSeznam)oReturnObjectV);
                            oReturnObjectV = dcdnew;
                        }

                        // This branch runs only the name-based hosting test. Unlike the
                        // type-mapping branch it does not unwrap ICiselnikWrapper, so a wrapper
                        // stored here goes to the cast unchanged.
                        if (isSubclassOf(oReturnObjectV.GetType(), "CYVETOCiselnik"))
                        {
                            oReturnObjectV = vratObjektHostovanehoWpfCiselniku(oReturnObjectV);
                        }

                        // The cast throws InvalidCastException if the stored or built object does
                        // not implement IWhereAbleControl.
                        wac = (IWhereAbleControl)oReturnObjectV;
                        return wac;
                    }
                }


                // Reached only when neither mapping produced a control. The declared type name is
                // used by the RealTypes branch for EMSeznamyWhere, and by the replacement lookup
                // and the switch after it.
                dataType = predanaDefinice.Types[index];

                // pokud je mozne v lite o predavane typy pracovat jako o pokrocilych tridach naizuju
                if (predanaDefinice.RealTypes != null)
                {
                    // RealTypes is read with the same index as Types, so the two collections must
                    // line up by column. A null entry at this index falls through to the
                    // replacement lookup and the switch.
                    if (predanaDefinice.RealTypes[index] != null)
                    {
                        object oReturnObjectV;

                        // Needs a public parameterless constructor, like the other
                        // Activator.CreateInstance(Type) calls.
                        oReturnObjectV = Activator.CreateInstance(predanaDefinice.RealTypes[index]);

                        // This route does no catalogue lookup. An AvCiselnik from RealTypes is
                        // wrapped in ObecnyCiselnikWhere with two separate instances.
                        if (oReturnObjectV is AvCiselnik)
                            oReturnObjectV = new CiselnikyWhere.ObecnyCiselnikWhere((AvCiselnik)oReturnObjectV, (AvCiselnik)Activator.CreateInstance(predanaDefinice.RealTypes[index]));

                        // Evaluated after the AvCiselnik wrapping, so an object that was just
                        // wrapped is tested as the ObecnyCiselnikWhere, not as the original.
                        if (oReturnObjectV is CYVETO.Sys.XamlPrizpusobeni.ICiselnikWrapper)
                        {
                            oReturnObjectV = vratObjektHostovanehoWpfCiselniku(((CYVETO.Sys.XamlPrizpusobeni.ICiselnikWrapper)oReturnObjectV).Ciselnik);
                        }
                        else if (!(oReturnObjectV is IWhereAbleControl))
                        {
                            // A created object that is neither a wrapper nor a filter control is
                            // dropped and replaced by an EMSeznamyWhere built from the column's
                            // declared type text. Example: a RealTypes entry whose instance is a
                            // plain data class gives EMSeznamyWhere(Types[index]) for that column.
                            oReturnObjectV = new CiselnikyWhere.EMSeznamyWhere(dataType);
                        }

                        // The hosted result of a wrapper is cast without further checks. The other
                        // outcomes have already passed an IWhereAbleControl test or are an
                        // EMSeznamyWhere.
                        wac = (IWhereAbleControl)oReturnObjectV;

                        return wac;
                    }
                }
            }

            // The history route and the declared-type route meet here. A catalogue entry
            // registered under the exact dataType text takes priority over every switch label,
            // including primitive names such as System.String.
            if (NahradniCiselniky.ContainsKey(dataType))
            {
                /// wpf, novinka
                /// lze predat jiný ciselnik než je v TypesForFilterTypeMapping
                CYVETO.Sys.XamlPrizpusobeni.CiselnikInfo cisInfo = NahradniCiselniky[dataType];
                // Created by assembly and type name and then hosted. The result is cast to
                // IWhereAbleControl and returned without reaching the switch.
                object ciselnik = Activator.CreateInstance(cisInfo.Assembly, cisInfo.Type).Unwrap();
                object oReturnObjectV = vratObjektHostovanehoWpfCiselniku(ciselnik);
                wac = (IWhereAbleControl)oReturnObjectV;
                return wac;
            }

            // Matching is exact and case-sensitive on the full type-name text. A null dataType
            // matches no label and goes to default, which checks for null. Example: a column whose
            // Types entry is "System.Int32", with no mapping, real type or catalogue entry, lands
            // on the Int32 label and gets a TextBoxIntWhere.
            switch (dataType)
            {
                case "System.String":
                    {
                        wac = new CiselnikyWhere.TextBoxWhere();

                        break;
                    }
                case "System.Decimal":
                    {
                        wac = new CiselnikyWhere.TextBoxDecimalWhere();
                        break;
                    }
                // Only the Boolean and DateTime controls are built with
                // predanaDefinice.ReadFromSQLServer. The text, decimal and integer boxes take no
                // arguments.
                case "System.Boolean":
                    {
                        wac = new CiselnikyWhere.CheckBoxWhere(predanaDefinice.ReadFromSQLServer);
                        break;
                    }
                // All three integer widths share TextBoxIntWhere, and no width is passed to it.
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                    {
                        wac = new CiselnikyWhere.TextBoxIntWhere();
                        break;
                    }
                case "System.DateTime":
                    {
                        wac = new CiselnikyWhere.TextBoxDatumWhere(predanaDefinice.ReadFromSQLServer);
                        break;
                    }
                // The one label that changes form state: the control gets the form's
                // nahoditWorkingOkno value and a reference to this form, and it is recorded in
                // listAvSeznamSCudlyWhere.
                case "CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere":
                    {
                        wac = new CiselnikyWhere.AvSeznamSCudlyWhere();
                        ((CiselnikyWhere.AvSeznamSCudlyWhere)wac).NahoditWorkingOkno = nahoditWorkingOkno;
                        ((CiselnikyWhere.AvSeznamSCudlyWhere)wac).FrmFilter = this;

                        // The list is created on first use, so it stays null on a form that never
                        // builds this control. Code that reads it must allow for null.
                        if (listAvSeznamSCudlyWhere == null)
                            listAvSeznamSCudlyWhere = new List<CiselnikyWhere.AvSeznamSCudlyWhere>();

                        // Added on every call, so building the control for the same column twice
                        // records two entries.
                        listAvSeznamSCudlyWhere.Add(wac as CiselnikyWhere.AvSeznamSCudlyWhere);

                        // Two collections indexed like the columns: SeznamySCudlyObject holds
                        // ready objects and SeznamySCudlyDefOnly holds definitions only. When the
                        // object collection is missing, or its entry at this index is null, the
                        // definition-only entry is assigned instead.
                        if (predanaDefinice.SeznamySCudlyObject != null)
                        {
                            ((CiselnikyWhere.AvSeznamSCudlyWhere)wac).SeznamSCudlyObject = predanaDefinice.SeznamySCudlyObject[index];

                            if (((CiselnikyWhere.AvSeznamSCudlyWhere)wac).SeznamSCudlyObject != null)
                            {
                                // Takes the embedded list's filter definition so that
                                // NaplnDefiniciFiltru can fill it in, with the last argument true.
                                cDefiniceFiltru definiceFiltru = ((CiselnikyWhere.AvSeznamSCudlyWhere)wac).SeznamSCudlyObject.SeznamSCudly.Definice;
                                // The local is passed by ref. If the callee assigns a new object,
                                // only the local changes; changes made to the existing object are
                                // visible through SeznamSCudly.Definice.
                                CYVETO.WinControls.Agendy.AvFilterTabPage.NaplnDefiniciFiltru(ref definiceFiltru, ((CiselnikyWhere.AvSeznamSCudlyWhere)wac).SeznamSCudlyObject.SeznamSCudly, true);
                            }
                            else
                                ((CiselnikyWhere.AvSeznamSCudlyWhere)wac).SeznamySCudlyDefOnly = predanaDefinice.SeznamySCudlyDefOnly[index];
                        }
                        else
                            ((CiselnikyWhere.AvSeznamSCudlyWhere)wac).SeznamySCudlyDefOnly = predanaDefinice.SeznamySCudlyDefOnly[index];

                        break;
                    }
                // The label text is only a lookup key; the class created under a label need not
                // share its namespace.
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikHistoriePropertyWhere":
                    {
                        // Uses the form's primaryTableName field through this., not the method
                        // parameter of the same name that chose the history route above.
                        wac = new CiselnikyWhere.CiselnikHistoriePropertyWhere(this.primaryTableName);
                        break;
                    }
                // Labels in the LanbeVan.Wizards and Ciselniky namespaces still build classes from
                // CiselnikyWhere, so the key text and the created type differ in namespace.
                case "CYVETO.LanbeVan.Wizards.CiselnikCenovePohybyWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikCenovePohybyWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhMajetkuWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhMajetkuWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhPozBudWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhPozBudWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhPozBudAllWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhPozBudAllWhere();
                        break;
                    }
                case "CYVETO.WinControls.Ciselniky.CiselnikEmKatastralniUzemiWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikEmKatastralniUzemiWhere();
                        break;
                    }
                case "CYVETO.WinControls.Ciselniky.CiselnikEmZpusobUzivaniKNWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikEmZpusobUzivaniKNWhere();
                        break;
                    }
                case "CYVETO.WinControls.Ciselniky.CiselnikPSCWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikPSCWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikHOMWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikHOMWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikInterniSKPWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikInterniSKPWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikOrganizaceWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikOrganizaceWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikSkupinaMajetkuWhere1":
                    {
                        wac = new CiselnikyWhere.CiselnikSkupinaMajetkuWhere1();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikSkupinaMajetkuWhere2":
                    {
                        wac = new CiselnikyWhere.CiselnikSkupinaMajetkuWhere2();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikSkupinaMajetkuWhere3":
                    {
                        wac = new CiselnikyWhere.CiselnikSkupinaMajetkuWhere3();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikRTSpravceRozpoctuKapitolaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikRTSpravceRozpoctuKapitolaWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikZpusobVyrazeniWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZpusobVyrazeniWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikZpusobZarazeniWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZpusobZarazeniWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.DDCiselnikExtSubjWhere":
                    {
                        wac = new CiselnikyWhere.DDCiselnikExtSubjWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.DDCiselnikFMWhere":
                    {
                        wac = new CiselnikyWhere.DDCiselnikFMWhere();
                        break;
                    }

                case "CYVETO.LanbeVan.Wizards.DDCiselnikTypuPisWhere":
                    {
                        wac = new CiselnikyWhere.DDCiselnikTypuPisWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.DDCisObecneDispWhere":
                    {
                        wac = new CiselnikyWhere.DDCisObecneDispWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcetAnalWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcetAnalWhere();
                        break;
                    }
                // One control class serves the P and Z labels; the letter passed, "P" or "Z", is
                // the only difference between them.
                case "CYVETO.LanbeVan.Wizards.CiselnikKodRadkuISPWhereP":
                    {
                        wac = new CiselnikyWhere.CiselnikKodRadkuISPWhere("P");
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikKodRadkuISPWhereZ":
                    {
                        wac = new CiselnikyWhere.CiselnikKodRadkuISPWhere("Z");
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcelWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcelWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcelovostWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcelovostWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcetRozpocetWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcetRozpocetWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikZakazkaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZakazkaWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikZakazkaCIWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZakazkaCIWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikZaznamovaPolozkaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZaznamovaPolozkaWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikPobockaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikPobockaWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikPartnerWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikPartnerWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikOperaceWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikOperaceWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcSlozkaMzdyWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcSlozkaMzdyWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcKategorieZamestnancuWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcKategorieZamestnancuWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikTypuDokladuWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikTypuDokladuWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikTypyOperaceWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikTypyOperaceWhere();
                        break;
                    }
                // This label assigns nothing, so wac stays null and the check after the switch
                // supplies a plain TextBoxWhere. The label contains a semicolon and more
                // characters, so only that exact string reaches it.
                case "CYVETO.LanbeVan.Wizards.CiselnikStredisekHOMWhere;H$hom":
                    {
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikPokladnaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikPokladnaWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcetWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcetWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhPoDokladWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhPoDokladWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUzivatelWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUzivatelWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhFAPrijateWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhFAPrijateWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhFAVydaneWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhFAVydaneWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhFAOstatniWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhFAOstatniWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhFAPohledavkyWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhFAPohledavkyWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhFAZavazkyWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhFAZavazkyWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhFAOstatniPrijmyWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhFAOstatniPrijmyWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikKonstSymbolWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikKonstSymbolWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikMenaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikMenaWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikBankaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikBankaWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikBankaKodWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikBankaKodWhere();
                        break;
                    }
                // The plain bank-account control is built with a null first argument and false.
                // The branch-office label below uses the same class with a condition string in
                // place of null.
                case "CYVETO.LanbeVan.Wizards.CiselnikBankovniUcetWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikBankovniUcetWhere(null, false);
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikBankovniUcetUtvarWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikBankovniUcetUtvarWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikBankovniUcetCelyUtvarWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikBankovniUcetCelyUtvarWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikBankovniUcetCelyUtvarNewWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikBankovniUcetCelyUtvarNewWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikBankovniUcetCelyPobockaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikBankovniUcetCelyPobockaWhere();
                        break;
                    }
                // Builds CiselnikBankovniUcetWhere, not a class named after the label, and passes
                // the condition text cObjectName = 'cPobocka' as its first argument.
                case "CYVETO.LanbeVan.Wizards.CiselnikBankovniUcetPobockaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikBankovniUcetWhere("cObjectName = 'cPobocka'", false);
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikFAPrijateWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikFAPrijateWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikFAVydaneWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikFAVydaneWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikMenovyKurzWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikMenovyKurzWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikZpusobUhradyWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZpusobUhradyWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikPlatbaStavWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikPlatbaStavWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikPlatbaPrikazStavWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikPlatbaPrikazStavWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUtvarWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUtvarWhere();
                        break;
                    }
                // The P and V labels share CiselnikFADokladStavWhere and differ only in the flag:
                // false for P, true for V.
                case "CYVETO.LanbeVan.Wizards.CiselnikFADokladStavWhereP":
                    {
                        wac = new CiselnikyWhere.CiselnikFADokladStavWhere(false);
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikFADokladStavWhereV":
                    {
                        wac = new CiselnikyWhere.CiselnikFADokladStavWhere(true);
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikRozvahaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikRozvahaWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikVysledovkaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikVysledovkaWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcProgramWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcProgramWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikRozProgramWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikRozProgramWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcKodWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcKodWhere();
                        break;
                    }
                // Both the single-period and the all-periods labels build CiselnikUcObdobiWhere,
                // with 0 here and 1 for the all-periods label.
                case "CYVETO.LanbeVan.Wizards.CiselnikUcObdobiWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcObdobiWhere(0);
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcVsechnaObdobiWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcObdobiWhere(1);
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcetSyntWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcetSyntWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUzelWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUzelWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikTabulkyWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikTabulkyWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhyReplikaciWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhyReplikaciWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikModulWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikModulWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikAgendaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikAgendaWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUcetniRokWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUcetniRokWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikInUkazatelINWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikInUkazatelINWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikInUkazatelINPotrebWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikInUkazatelINPotrebWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikInUkazatelINZdrojeWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikInUkazatelINZdrojeWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikInProjektEvidencniWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikInProjektEvidencniWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikInProjektInterniWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikInProjektInterniWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikPoDokladWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikPoDokladWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikAkceWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikAkceWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikOkresWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikOkresWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikSKPWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikSKPWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUsSkladWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUsSkladWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUsTypPohybuWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUsTypPohybuWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikUsTypDokladuWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikUsTypDokladuWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikJmenoWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikJmenoWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikPrijmeniWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikPrijmeniWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhObjednavekWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhObjednavekWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikObjednavkaStavWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikObjednavkaStavWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikZadankaStavWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZadankaStavWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikMernaJednotkaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikMernaJednotkaWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikStavPredkontaceWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikStavPredkontaceWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikSmlouvaStavWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikSmlouvaStavWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikDruhSmluvWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhSmluvWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikSmluvniTypyWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikSmluvniTypyWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikSmlouvaFakturacniEtapaStavWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikSmlouvaFakturacniEtapaStavWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikPlatebniKalendarStavWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikPlatebniKalendarStavWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikHodnostWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikHodnostWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikTypRozOpatreniWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikTypRozOpatreniWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikSsDruhDaneWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikSsDruhDaneWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikSsZpusobVyrizeniDanovehoRizeniWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikSsZpusobVyrizeniDanovehoRizeniWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikKapitolaWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikKapitolaWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikZdrojRozpoctuWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZdrojRozpoctuWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikBlokOkruhWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikBlokOkruhWhere();
                        break;
                    }
                // This label names CiselnikUcelVyber, yet the control built is CiselnikUcelWhere,
                // the same class as under the CiselnikUcelWhere label.
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikUcelVyber":
                    {
                        wac = new CiselnikyWhere.CiselnikUcelWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikAkceISPWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikAkceISPWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikProgramISPWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikProgramISPWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikPodprogramISPWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikPodprogramISPWhere();
                        break;
                    }
                case "CYVETO.LanbeVan.Wizards.CiselnikRozZaznamWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikRozZaznamWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikZamerFaPrijatyDokladWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZamerFaPrijatyDokladWhere();
                        break;
                    }


                case "CYVETO.LanbeVan.Wizards.CiselnikRezervniFondWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikRezervniFondWhere();
                        break;
                    }

                case "CYVETO.WinControls.CiselnikyWhere.CiselnikDBTypesScriptCreateWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDBTypesScriptCreateWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikEmKategorieMajetkuWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikEmKategorieMajetkuWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikEmSortimentWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikEmSortimentWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikPohybyMajetkuWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikPohybyMajetkuWhere();
                        break;
                    }

                case "CYVETO.WinControls.CiselnikyWhere.CiselnikFaDPHVzorPolWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikFaDPHVzorPolWhere();
                        break;
                    }
                // A second key for CiselnikDruhPozBudWhere: this WinControls name and the
                // LanbeVan.Wizards name build the same class.
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikDruhPozBudWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikDruhPozBudWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikZadavaciRizeniWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZadavaciRizeniWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikZadavaciRizeniDruhWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZadavaciRizeniDruhWhere();
                        break;
                    }

                case "CYVETO.WinControls.CiselnikyWhere.CiselnikZakazkaDruhWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZakazkaDruhWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikStatWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikStatWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikSmlouvyWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikSmlouvyWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikRozZaznamUcetWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikRozZaznamUcetWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikRozZaznamUcetGridWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikRozZaznamUcetGridWhere();
                        break;
                    }
                case "CYVETO.WinControls.CiselnikyWhere.CiselnikSestavySeznamSouctyWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikSestavySeznamSouctyWhere();
                        break;
                    }

                // The Ciselniky-namespace name builds the same CiselnikZamerFaPrijatyDokladWhere
                // as the CiselnikyWhere-namespace label above.
                case "CYVETO.WinControls.Ciselniky.CiselnikZamerFaPrijatyDokladWhere":
                    {
                        wac = new CiselnikyWhere.CiselnikZamerFaPrijatyDokladWhere();
                        break;
                    }


                // Any type name not listed above ends here, including null, which the condition
                // below tests before calling IndexOf.
                default:

                    // A name that contains any of these namespace fragments, anywhere in the text,
                    // gets an EMSeznamyWhere built from the full name; any other name gets a
                    // TextBoxWhere. string.IndexOf(string) compares using the current culture.
                    // Example: "CYVETO.LanbeVan.Sklad.Seznamy.X" contains the Sklad fragment at
                    // position 0, IndexOf returns 0, which is greater than -1, so the list control
                    // is returned.
                    if (dataType != null
                        && (dataType.IndexOf("CYVETO.LanbeVan.EvidenceMajetku.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.RegistrZamestnancu.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.Pokladna.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.PoOperace.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.PKOperace.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.PU.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.Investice.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.SB.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.Sklad.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.GC.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.Rozpocet.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.Fakturace.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.VystrojniSklad.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.OP.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.SS.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy") > -1
                        || dataType.IndexOf("CYVETO.LanbeVan.RT.Seznamy") > -1
                        )
                        )
                    {
                        // Returns directly and skips the null check below, which this value does
                        // not need.
                        wac = new CiselnikyWhere.EMSeznamyWhere(dataType);
                        return wac;
                    }
                    else
                    {
                        // The text-box fallback for unknown names; the break then leads to the
                        // final return.
                        wac = new CiselnikyWhere.TextBoxWhere();
                    }
                    break;
            }

            // Covers labels that assign nothing, such as the CiselnikStredisekHOMWhere one, so the
            // switch route never returns null.
            if (wac == null)
                wac = new CiselnikyWhere.TextBoxWhere();

            // Returns the control built by the switch; every earlier branch that built a control
            // has already returned.
            return wac;
        }
    }
}
