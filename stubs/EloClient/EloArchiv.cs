// Stand-in for the ELO DMS client connection: the archive is a folder (the ELO address as a path or file: URL), one entry a folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace EloClient
{
    /// <summary>
    /// Pripojeni k archivu ELO. Zaznam archivu je podslozka pojmenovana jeho ID: soubor "data"
    /// s obsahem a soubor "text" s textem pro fulltextove hledani.
    /// </summary>
    public class EloArchiv
    {
        private readonly string slozka;

        public EloArchiv(string adresa, string uzivatel, string heslo)
        {
            if (string.IsNullOrWhiteSpace(adresa))
                throw new ArgumentException("Není zadána adresa archivu ELO.");
            Uri uri;
            this.slozka = Uri.TryCreate(adresa, UriKind.Absolute, out uri) && uri.IsFile ? uri.LocalPath : adresa;
        }

        /// <summary>
        /// Archiv je dostupny, kdyz jeho slozka existuje.
        /// </summary>
        public bool JePripojeno
        {
            get { return Directory.Exists(this.slozka); }
        }

        /// <summary>
        /// Ulozi zaznam id (novy i existujici) s obsahem data a textem pro hledani.
        /// </summary>
        public void Uloz(Guid id, byte[] data, string text)
        {
            string zaznam = Path.Combine(this.slozka, id.ToString());
            Directory.CreateDirectory(zaznam);
            File.WriteAllBytes(Path.Combine(zaznam, "data"), data);
            File.WriteAllText(Path.Combine(zaznam, "text"), text ?? "");
        }

        /// <summary>
        /// Obsah zaznamu id, nebo null, kdyz v archivu neni.
        /// </summary>
        public byte[] Nacti(Guid id)
        {
            string soubor = Path.Combine(this.slozka, id.ToString(), "data");
            return File.Exists(soubor) ? File.ReadAllBytes(soubor) : null;
        }

        /// <summary>
        /// ID zaznamu, jejichz text obsahuje hledany text (bez ohledu na velikost pismen).
        /// </summary>
        public List<Guid> Hledej(string hledanyText)
        {
            List<Guid> nalezene = new List<Guid>();
            if (!Directory.Exists(this.slozka))
                return nalezene;
            foreach (string zaznam in Directory.GetDirectories(this.slozka))
            {
                Guid id;
                string soubor = Path.Combine(zaznam, "text");
                if (Guid.TryParse(Path.GetFileName(zaznam), out id) && File.Exists(soubor)
                    && File.ReadAllText(soubor).IndexOf(hledanyText, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    nalezene.Add(id);
            }
            return nalezene;
        }
    }
}
