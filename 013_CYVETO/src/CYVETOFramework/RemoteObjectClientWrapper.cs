using System;
using System.Collections.Generic;
using System.Reflection;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Obal business objektu, se kterym pracuje klient (formular, agenda): RemoteObject je objekt,
    /// na kterem se vola ClientLoad/ClientSave; nacteni a klonovani objekt v obalu vymeni.
    /// </summary>
    public class RemoteObjectClientWrapper<T> where T : SmallBaseObject
    {
        private T remoteObject;

        public RemoteObjectClientWrapper(T busObject)
        {
            this.remoteObject = busObject;
        }

        public T RemoteObject
        {
            get { return this.remoteObject; }
        }

        /// <summary>
        /// Nacte zaznam id do objektu a objekt vraceny z ClientLoad ponecha v obalu.
        /// </summary>
        public void ClientLoad(string id)
        {
            this.remoteObject = (T)this.remoteObject.ClientLoad(id);
        }

        /// <summary>
        /// Nahradi objekt novym objektem teze relace (bez ID, JeToNovyObjekt) s hodnotami prevzatymi
        /// z dosavadniho objektu: sloupce null = vsechny vlastnosti, jinak jen vlastnosti uvedenych jmen.
        /// </summary>
        public void Clone(List<string> sloupce)
        {
            T kopie = (T)Activator.CreateInstance(typeof(T), this.remoteObject.SessionId);
            if (sloupce == null)
            {
                kopie.CopyProperties(this.remoteObject);
            }
            else
            {
                foreach (string sloupec in sloupce)
                {
                    PropertyInfo vlastnost = typeof(T).GetProperty(sloupec, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (vlastnost != null && vlastnost.CanRead && vlastnost.CanWrite && vlastnost.Name != "ID")
                        vlastnost.SetValue(kopie, vlastnost.GetValue(this.remoteObject, null), null);
                }
            }
            this.remoteObject = kopie;
        }
    }
}
