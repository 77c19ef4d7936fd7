using System;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Kontrolka, ktera si uklada, nacita a maze uzivatelske nastaveni (sloupce seznamu) pod svym uid.
    /// </summary>
    public interface IUserSettings
    {
        void ReadUserSettings();
        void ReadUserSettings(String uid);
        void SaveUserSettings();
        void SaveUserSettings(String uid);
        void DeleteUserSettings();
        void DeleteUserSettings(String uid);
    }
}
