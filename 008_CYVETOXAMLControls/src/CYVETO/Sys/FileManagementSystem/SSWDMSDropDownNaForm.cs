/*
 * A button that opens an attachment dialog for the business object of the nearest enclosing
 * container in the WPF logical tree. On click, it loads the object's file list once from the
 * database store by object ID, if the object has no list yet. It then shows
 * usrPridatSmazatDMSPrilohu over that object and replaces its caption with the file count. The
 * object is found lazily by baseObject and cached, so the button must already sit inside such a
 * container when first clicked.
 */
namespace CYVETO.Sys.FileManagementSystem
{
    using System;
    using System.Linq;
    using System.Windows;
    using CYVETO.Sys.XamlPrizpusobeni;
    using System.Data;
    using System.Data.SqlClient;

    using CYVETO.XAMLControls.Basic;
    using CYVETO.CYVETOFramework;
    using CYVETO.CYVETOFramework.Exceptions;

    [MDAName("SharedClasses:SSWDMSDropDownNaForm")]
    public class SSWDMSDropDownNaForm : CYVETOButton
    {
        #region private members
        /// <summary>
        /// The first object found by baseObject; once set it is kept for the button's lifetime and
        /// the tree is not searched again.
        /// </summary>
        private IOneFileTransportObject cacheObjekt;
        #endregion        
        #region construktory
        public SSWDMSDropDownNaForm()
        {
            this.Click += new EventHandler(SSWDMSDropDownNaForm_Click);
            MinHeight = 23;
            MinWidth = 100;
            // Czech for attachments; the first click replaces it with a count.
            Text = "Přílohy";
        } 
        #endregion
        #region events
        void SSWDMSDropDownNaForm_Click(object sender, EventArgs e)
        {
            // A null list means the files are not loaded yet. An empty list counts as loaded, so
            // the database is queried at most once per object.
            if (baseObject.TransportFiles == null)
            {
                // Single quotes in the ID are doubled before it goes into the filter, so an ID a'b
                // yields CObjectID = 'a''b'.
                var datalist = cFMSSouborVDBAgendaP2O.GetListFromDBStore(Session.Current.ID, null, string.Format(" CObjectID = '{0}' ", Convert.ToString(baseObject.ID).Replace("'", "''")));
                baseObject.TransportFiles = new System.Collections.Generic.List<OneFile>();
                baseObject.TransportFiles.AddRange(datalist.Select(x => new OneFile() { FileName = x.NazevSouboru.ToString(), OneFileState = OneFileStateEnum.NACITA_SE_Z_DB }));
            }
            usrPridatSmazatDMSPrilohu fu = new usrPridatSmazatDMSPrilohu(baseObject);
            fu.ShowAsDialog();
            Text = string.Format("Počet příloh {0}", baseObject.TransportFiles.Count);
            
        }

        #endregion
        #region private methods
        /// <summary>
        /// Walks logical parents upward from this button and takes the first
        /// IBusObjectBaseContainer. If that container's BusObjectBase is not an
        /// IOneFileTransportObject, including null, an OnlyMessageBoxException is thrown. If no
        /// container exists, null is returned and nothing is cached.
        /// </summary>
        private IOneFileTransportObject baseObject
        {
            get
            {
                if (cacheObjekt == null)
                {
                    DependencyObject parent;
                    for (parent = System.Windows.LogicalTreeHelper.GetParent(this); parent != null; parent = System.Windows.LogicalTreeHelper.GetParent(parent))
                    {
                        if (parent is CYVETO.Sys.XamlPrizpusobeni.IBusObjectBaseContainer)
                        {
                            CYVETO.Sys.XamlPrizpusobeni.IBusObjectBaseContainer container = (CYVETO.Sys.XamlPrizpusobeni.IBusObjectBaseContainer)parent;
                            object tmpObjekt = container.BusObjectBase;
                            if (!(tmpObjekt is IOneFileTransportObject))
                                throw new OnlyMessageBoxException(string.Format("Objekt pro DMS ({0}) neimplementuje interface IOneFileTransportObject.", tmpObjekt));

                            cacheObjekt = (IOneFileTransportObject)tmpObjekt;
                            break;
                        }
                    }
                }
                return cacheObjekt;
            }
        }


    } 
    #endregion
}
