namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Vysledek ulozeni objektu formulare (ulozObjektBezRefreshATryCatch): zda se ulozil a ID ulozeneho
    /// zaznamu, podle ktereho se pak obnovi seznam.
    /// </summary>
    public class NH_ulozObjektBezRefreshATryCatch
    {
        public NH_ulozObjektBezRefreshATryCatch(bool success, string savedObject_ID)
        {
            this.Success = success;
            this.SavedObject_ID = savedObject_ID;
        }

        public bool Success { get; set; }
        public string SavedObject_ID { get; set; }
    }
}
