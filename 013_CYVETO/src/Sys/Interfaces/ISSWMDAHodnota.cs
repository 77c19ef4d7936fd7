namespace CYVETO.Sys.Interfaces
{
    /// <summary>
    /// Prvek formulare, jehoz hodnotu formular cte a zapisuje jednotne (SSWMDAHodnota), bez ohledu
    /// na druh prvku; napr. zaskrtavaci pole Ano/Ne predava "A" nebo "N".
    /// </summary>
    public interface ISSWMDAHodnota<T>
    {
        T SSWMDAHodnota { get; set; }
    }
}
