/*
 * Exposes each backing field of the record through a property that checks rights by column name on
 * every access. A getter returns the field only when IsAccessRead allows it, and the type's
 * AccessDeny value otherwise. A setter stores the value only when IsAccessWrite allows it; without
 * that right it throws OnlyInformationException, unless the value is AccessDeny or equals the
 * current field by Equals, in which case it does nothing. All nine properties follow this one
 * pattern and differ only in type and column name.
 */
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Auto Generated Class - DATABASE OBJECT -"isp_eKodyProgramHarmonogram"
    /// </summary>
    public partial class cKodyProgramHarmonogram: cIsprofinCommunication
    {

        /// <summary>
        /// The string passed to IsAccessRead and IsAccessWrite is the column name, the same key the
        /// load and save steps use, so renaming a column means changing it in both parts of the
        /// class.
        /// </summary>
        public CYVETOFramework.DBString KodRadku
        {
            set
            {
                // The three conditions let a caller without write rights write back what it read:
                // assigning AccessDeny, which the getter hands out without read rights, or a value
                // equal to the current one does not throw, while any other value does.
                if (!this.IsAccessWrite("kodRadku") &&  value != CYVETOFramework.DBString.AccessDeny && !kodRadku.Equals(value))
                {
                    // The message carries the database object and column path, so the rejected
                    // property can be told apart from the others.
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eKodyProgramHarmonogram/kodRadku" + ")");
                }
                // The right is tested again, so a tolerated value from a caller without write
                // rights is dropped and the field keeps its old content.
                if (this.IsAccessWrite("kodRadku"))
                {
                    kodRadku = value;
                } 
                
            }
            get
            {
                 // Readers without the right get the AccessDeny value instead of the stored one,
                 // so callers should check for it before using the result.
                 if (this.IsAccessRead("kodRadku")) 
                    return  kodRadku; 
                 else 
                    return CYVETOFramework.DBString.AccessDeny;   
            }
        }

        /// <summary>
        /// Same pattern as KodRadku over the DBInt field, with DBInt.AccessDeny as the value handed
        /// out and tolerated.
        /// </summary>
        public CYVETOFramework.DBInt UrovenHierarchie
        {
            set
            {
                if (!this.IsAccessWrite("urovenHierarchie") &&  value != CYVETOFramework.DBInt.AccessDeny && !urovenHierarchie.Equals(value))
                {
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eKodyProgramHarmonogram/urovenHierarchie" + ")");
                }
                if (this.IsAccessWrite("urovenHierarchie"))
                {
                    urovenHierarchie = value;
                } 
                
            }
            get
            {
                 if (this.IsAccessRead("urovenHierarchie")) 
                    return  urovenHierarchie; 
                 else 
                    return CYVETOFramework.DBInt.AccessDeny;   
            }
        }

        public CYVETOFramework.DBString PopisRadku
        {
            set
            {
                if (!this.IsAccessWrite("popisRadku") &&  value != CYVETOFramework.DBString.AccessDeny && !popisRadku.Equals(value))
                {
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eKodyProgramHarmonogram/popisRadku" + ")");
                }
                if (this.IsAccessWrite("popisRadku"))
                {
                    popisRadku = value;
                } 
                
            }
            get
            {
                 if (this.IsAccessRead("popisRadku")) 
                    return  popisRadku; 
                 else 
                    return CYVETOFramework.DBString.AccessDeny;   
            }
        }

        /// <summary>
        /// A set replaces the "A" default from DataVychozi only when write rights allow; otherwise
        /// that default stays in the field.
        /// </summary>
        public CYVETOFramework.DBString Typ2
        {
            set
            {
                if (!this.IsAccessWrite("typ2") &&  value != CYVETOFramework.DBString.AccessDeny && !typ2.Equals(value))
                {
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eKodyProgramHarmonogram/typ2" + ")");
                }
                if (this.IsAccessWrite("typ2"))
                {
                    typ2 = value;
                } 
                
            }
            get
            {
                 if (this.IsAccessRead("typ2")) 
                    return  typ2; 
                 else 
                    return CYVETOFramework.DBString.AccessDeny;   
            }
        }

        /// <summary>
        /// Without read rights the getter returns DBBool.AccessDeny rather than the initial false,
        /// so the stored value stays hidden.
        /// </summary>
        public CYVETOFramework.DBBool Systemovy
        {
            set
            {
                if (!this.IsAccessWrite("systemovy") &&  value != CYVETOFramework.DBBool.AccessDeny && !systemovy.Equals(value))
                {
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eKodyProgramHarmonogram/systemovy" + ")");
                }
                if (this.IsAccessWrite("systemovy"))
                {
                    systemovy = value;
                } 
                
            }
            get
            {
                 if (this.IsAccessRead("systemovy")) 
                    return  systemovy; 
                 else 
                    return CYVETOFramework.DBBool.AccessDeny;   
            }
        }

        public CYVETOFramework.DBBool Opakovatelny
        {
            set
            {
                if (!this.IsAccessWrite("opakovatelny") &&  value != CYVETOFramework.DBBool.AccessDeny && !opakovatelny.Equals(value))
                {
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eKodyProgramHarmonogram/opakovatelny" + ")");
                }
                if (this.IsAccessWrite("opakovatelny"))
                {
                    opakovatelny = value;
                } 
                
            }
            get
            {
                 if (this.IsAccessRead("opakovatelny")) 
                    return  opakovatelny; 
                 else 
                    return CYVETOFramework.DBBool.AccessDeny;   
            }
        }

        /// <summary>
        /// Holds a DBGuid; the same rule applies, with DBGuid.AccessDeny as the value tolerated
        /// without write rights.
        /// </summary>
        public CYVETOFramework.DBGuid EKodyOrgZarazeni_id
        {
            set
            {
                if (!this.IsAccessWrite("eKodyOrgZarazeni_id") &&  value != CYVETOFramework.DBGuid.AccessDeny && !eKodyOrgZarazeni_id.Equals(value))
                {
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eKodyProgramHarmonogram/eKodyOrgZarazeni_id" + ")");
                }
                if (this.IsAccessWrite("eKodyOrgZarazeni_id"))
                {
                    eKodyOrgZarazeni_id = value;
                } 
                
            }
            get
            {
                 if (this.IsAccessRead("eKodyOrgZarazeni_id")) 
                    return  eKodyOrgZarazeni_id; 
                 else 
                    return CYVETOFramework.DBGuid.AccessDeny;   
            }
        }

        /// <summary>
        /// PlatnostOd and PlatnostDo are checked separately, so a caller may be able to change one
        /// of the pair and not the other.
        /// </summary>
        public CYVETOFramework.DBDateTime PlatnostOd
        {
            set
            {
                if (!this.IsAccessWrite("platnostOd") &&  value != CYVETOFramework.DBDateTime.AccessDeny && !platnostOd.Equals(value))
                {
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eKodyProgramHarmonogram/platnostOd" + ")");
                }
                if (this.IsAccessWrite("platnostOd"))
                {
                    platnostOd = value;
                } 
                
            }
            get
            {
                 if (this.IsAccessRead("platnostOd")) 
                    return  platnostOd; 
                 else 
                    return CYVETOFramework.DBDateTime.AccessDeny;   
            }
        }

        public CYVETOFramework.DBDateTime PlatnostDo
        {
            set
            {
                if (!this.IsAccessWrite("platnostDo") &&  value != CYVETOFramework.DBDateTime.AccessDeny && !platnostDo.Equals(value))
                {
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eKodyProgramHarmonogram/platnostDo" + ")");
                }
                if (this.IsAccessWrite("platnostDo"))
                {
                    platnostDo = value;
                } 
                
            }
            get
            {
                 // Rights are checked on each read rather than stored, so the getter follows
                 // whatever IsAccessRead answers at the time of the call.
                 if (this.IsAccessRead("platnostDo")) 
                    return  platnostDo; 
                 else 
                    return CYVETOFramework.DBDateTime.AccessDeny;   
            }
        }
    }
}
