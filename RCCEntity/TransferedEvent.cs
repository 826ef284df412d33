/*
 * Transfer event that holds the primary and secondary old call IDs with their devices, the
 * transferring and transferred-to devices, and a list of NewConnection device and call ID pairs.
 * The constructor creates the list and the property has no setter, so it starts empty, is never
 * null, and callers add to it rather than replace it.
 */
using System.Collections.Generic;

namespace RCCEntity
{
    public class TransferedEvent : EventBase
    {
        private List<NewConnection> _transferredConnections;
        public List<NewConnection> TransferredConnections
        {
            get { return _transferredConnections; }
        }

        public TransferedEvent()
        {
            this._transferredConnections = new List<NewConnection>();
        }

        public string PrimaryOldCallID
        { get; set; }

        public string PrimaryOldCallDeviceID
        { get; set; }

        public string SecondaryOldCallID
        { get; set; }

        public string SecondaryOldCallDeviceID
        { get; set; }

        public string TransferringDevice
        { get; set; }

        public string TransferredToDevice
        { get; set; }
    }

    /// <summary>
    /// Plain pair of a device ID and a call ID, stored as entries of TransferredConnections.
    /// </summary>
    public class NewConnection
    {
        public string DeviceID
        { get; set; }

        public string CallID
        { get; set; }
    }
}
