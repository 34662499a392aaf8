/*
 * Declares a TCP client contract: endpoint settings, a connect call, then integer-returning read
 * and write.
 */
namespace sellezo
{
    interface IsmcTCP
    {
        int portNumber { set; get; }

        string ipAddress { set; get; }

        bool optimisticConnection { set; get; }

        bool connectToTCPServer();

        int clientTCPRead();

        int clientTCPWrite(byte[] bufferWrite);
    }
}
