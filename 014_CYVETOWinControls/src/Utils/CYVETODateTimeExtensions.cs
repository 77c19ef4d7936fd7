using System.Globalization;

namespace System
{
    /// <summary>
    /// Kratky zapis data v aplikaci.
    /// </summary>
    public static class CYVETODateTimeExtensions
    {
        /// <summary>
        /// Datum bez casu: s pevnymCeskymFormatem ve tvaru d.M.yyyy (text filtru a prevod zpet na
        /// datum na kazdem stroji stejne), jinak podle kratkeho formatu data klienta.
        /// </summary>
        public static string CYVETOToShortDateString(this DateTime datum, bool pevnyCeskyFormat = false)
        {
            if (pevnyCeskyFormat)
                return datum.ToString("d.M.yyyy", CultureInfo.InvariantCulture);
            CultureInfo kultura = CYVETO.CYVETOFramework.Enviroment.ClientCultureFormat;
            return datum.ToString(kultura.DateTimeFormat.ShortDatePattern, kultura);
        }
    }
}
