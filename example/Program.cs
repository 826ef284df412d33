using System;
using RCCEntity;

namespace RCCExample
{
    /// <summary>
    /// Fills a request, an event and a response of remote call control and prints them.
    /// </summary>
    class Program
    {
        static void Main()
        {
            MakeCall makeCall = new MakeCall();
            // SessionID and InvokeID are strings, so these values are passed through as they are.
            makeCall.SessionID = "S-0001";
            makeCall.InvokeID = "1";
            makeCall.CallingDevice = "2001";
            makeCall.CalledDirectoryNumber = "5551234";
            // Name is the entity's full type name, here RCCEntity.MakeCall.
            Console.WriteLine(makeCall.Name);
            Console.WriteLine("  SessionID={0} InvokeID={1} CallingDevice={2} CalledDirectoryNumber={3}",
                makeCall.SessionID, makeCall.InvokeID, makeCall.CallingDevice, makeCall.CalledDirectoryNumber);

            TransferedEvent transfered = new TransferedEvent();
            transfered.TransferringDevice = "2001";
            transfered.TransferredToDevice = "2002";
            transfered.PrimaryOldCallID = "17";
            transfered.SecondaryOldCallID = "18";
            // Both connections share call 19, apart from old calls 17 and 18, so the two devices
            // end up on one call after the transfer.
            transfered.TransferredConnections.Add(new NewConnection { DeviceID = "2002", CallID = "19" });
            transfered.TransferredConnections.Add(new NewConnection { DeviceID = "5551234", CallID = "19" });
            Console.WriteLine(transfered.Name);
            Console.WriteLine("  TransferringDevice={0} TransferredToDevice={1} PrimaryOldCallID={2} SecondaryOldCallID={3}",
                transfered.TransferringDevice, transfered.TransferredToDevice, transfered.PrimaryOldCallID, transfered.SecondaryOldCallID);
            foreach (NewConnection connection in transfered.TransferredConnections)
                Console.WriteLine("  NewConnection DeviceID={0} CallID={1}", connection.DeviceID, connection.CallID);

            FaultResponse fault = new FaultResponse();
            fault.FaultCode = "InvalidDevice";
            fault.FaultString = "Device 2009 is not monitored";
            // Detail points back to InvokeID 1, the one given to makeCall above.
            fault.Detail = "MakeCall InvokeID 1";
            Console.WriteLine(fault.Name);
            Console.WriteLine("  FaultCode={0} FaultString={1} Detail={2}", fault.FaultCode, fault.FaultString, fault.Detail);
        }
    }
}
