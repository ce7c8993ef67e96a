namespace WS
{
    /// <summary>
    /// How a stock is tracked: its sto_detay_takip code.
    /// </summary>
    public enum StokSinifi
    {
        PartiliTakip = 1,
        LotluTakip = 2,
        SeriTakip = 3
    }
}
