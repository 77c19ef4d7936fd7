namespace CYVETO.CYVETOFramework.Security
{
    /// <summary>
    /// Podminky, se kterymi se vyhodnocuji prava prvku (Session.Current.Rights.IsAccess...(pravo, podminky)).
    /// Prvek bez podminek ma CondList null.
    /// </summary>
    public sealed class ConditionList
    {
        public static readonly ConditionList Or = new ConditionList("Or");
        public static readonly ConditionList Read = new ConditionList("Read");
        public static readonly ConditionList NeboVyjmecetnost = new ConditionList("NeboVyjmecetnost");

        private string nazev;

        private ConditionList(string nazev)
        {
            this.nazev = nazev;
        }

        public override string ToString()
        {
            return nazev;
        }
    }
}
