namespace CYVETO.CYVETOFramework.Security
{
    public static class Utils
    {
        /// <summary>
        /// Vraci true, pokud se maji prava vyhodnocovat s podminkami (prvek ma podminky).
        /// </summary>
        public static bool PravaSPodminkama(ConditionList condList)
        {
            return condList != null;
        }
    }
}
