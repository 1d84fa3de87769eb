namespace fenvavik.utils.SendOrder
{

    /// <summary>
    /// Delegado para informar del envío de la orden al método que llame a nuestra clase.
    /// </summary>
    public delegate void OrderSending(string strDealerOrderNumber);
    /// <summary>
    /// Delegado para informar del envío de la orden al método que llame a nuestra clase.
    /// </summary>
    public delegate void OrderSended(bool bEnviado, string strDealerOrderNumber);
    public enum EndOrderStatus : byte
    {
        Unknown = 0,
        Ok = 1,
        Pending = 2,
        Error = 3,
    }

}
