namespace WS
{
    /// <summary>
    /// Names of the service's settings that the screens read per warehouse.
    /// </summary>
    public enum Terminal_SistemParametreleriTanimlari
    {
        SIPARISTOPLAMAUNIQUEETIKETOKUTMAZORUNLU
    }
}
