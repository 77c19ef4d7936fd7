namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zaznam s obdobim platnosti (platnostOd - platnostDo); SmallBaseObjectUtils.NastavPlatnostPodrizenym
    /// podle nej zuzuje platnost podrizenych zaznamu.
    /// </summary>
    public interface IPlatnostOdDo
    {
        DBDateTime PlatnostOd { get; set; }
        DBDateTime PlatnostDo { get; set; }
    }
}
