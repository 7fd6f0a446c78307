namespace RemoteHandler
{
    /// <summary>
    /// Receiver of the reply to one queued RS485 item.
    /// </summary>
    public interface IRS485Response
    {
        /// <summary>
        /// A reply arrived for the item whose request started at startaddress. True when the
        /// request is done, false when the channel should send it again.
        /// </summary>
        bool ReponseReceived(byte[] response, int startaddress);

        /// <summary>
        /// Nothing arrived in time from the given slave.
        /// </summary>
        void NoReponse(int slaveID);
    }
}
