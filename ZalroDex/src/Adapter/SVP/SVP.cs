using System;
using System.Management;

namespace ZalroDex.Adapter.SVP
{
    /// <summary>
    /// Class for response information of SVPAgent(event)
    /// </summary>
    public class Event
    {
        /// <summary>
        /// Only the constructor sets this flag, and it sets it to false, so every reply object
        /// starts out marked as not trusted; whatever fills in the fields has to set it to true
        /// itself.
        /// </summary>
        public bool isTrustData;

        /// <summary>
        /// Event number
        /// </summary>
        public string EvNumber;

        /// <summary>
        /// Event type
        /// </summary>
        public string EvType;

        /// <summary>
        /// Event message
        /// </summary>
        public string EvMessage;

        /// <summary>
        /// Event Constructor
        /// </summary>
        public Event()
        {
            // Derived classes declare no constructors, so each reply type gets this default
            // through the implicit base call and starts out untrusted until a parse succeeds.
            this.isTrustData = false;
        }
    }

    /// <summary>
    /// LAN interface
    /// </summary>
    public class LANInterfaceSetting : Event
    {
        /// <summary>
        /// IP address
        /// </summary>
        public string IPaddress;

        /// <summary>
        /// Subnet mask
        /// </summary>
        public string Subnetmask;

        /// <summary>
        /// Default gateway
        /// </summary>
        public string DefaultGateway;

        /// <summary>
        /// External port
        /// </summary>
        public string ExtPort;
    }
    /// <summary>
    /// Management module
    /// </summary>
    public class ManagementModule : Event
    {
        /// <summary>
        /// Module number
        /// </summary>
        public string ModuleNumber;

        /// <summary>
        /// Behavior
        /// </summary>
        public string Behavior;

        /// <summary>
        /// Revision
        /// </summary>
        public string Revision;

        /// <summary>
        /// Dictionary
        /// </summary>
        public string Dictionary;

        /// <summary>
        /// Equipment parameter
        /// </summary>
        public string EquipmentParameter;
    }

    /// <summary>
    /// Server blade firmware
    /// </summary>
    public class ServerBladeFirmware : Event
    {
        /// <summary>
        /// Partition number
        /// </summary>
        public string PartitionNumber;

        /// <summary>
        /// BMC
        /// </summary>
        public Firmware BMC = new Firmware();

        /// <summary>
        /// EFI
        /// </summary>
        public Firmware EFI = new Firmware();
    }

    /// <summary>
    /// Firmware
    /// </summary>
    public class Firmware
    {
        /// <summary>
        /// Active
        /// </summary>
        public string Active;

        /// <summary>
        /// Alternate
        /// </summary>
        public string Alternate;
    }
    /// <summary>
    /// Information of server chassis
    /// </summary>
    public class ServerChassis : Event
    {
        /// <summary>
        /// Part number of model
        /// </summary>
        public string PartModelNumber;

        /// <summary>
        /// Serial number
        /// </summary>
        public string SerialNumber;

        /// <summary>
        /// Unique model ID
        /// </summary>
        public string ModelID;

        /// <summary>
        /// Unique backplane ID
        /// </summary>
        public string BackplaneID;

        /// <summary>
        /// Unique chassis ID
        /// </summary>
        public string ChassisID;
    }
    /// <summary>
    /// Partition network setting
    /// </summary>
    public class PartitionNetworkSetting : Event
    {
        /// <summary>
        /// Partition number
        /// </summary>
        public string PartitionNumber;

        /// <summary>
        /// IP address
        /// </summary>
        public string IPaddress;

        /// <summary>
        /// Subnet mask
        /// </summary>
        public string Subnetmask;

        /// <summary>
        /// Default gateway
        /// </summary>
        public string DefaultGateway;

        /// <summary>
        /// External port
        /// </summary>
        public string ExtPort;
    }

    /// <summary>
    /// Status of partition 
    /// </summary>
    public class PartitionStatus : Event
    {
        /// <summary>
        /// Partition number
        /// </summary>
        public string PartitionNumber;

        /// <summary>
        /// Power
        /// </summary>
        public string Power;

        /// <summary>
        /// Condition
        /// </summary>
        public string Condition;

        /// <summary>
        /// LID lamp
        /// </summary>
        public string LIDLamp;

        /// <summary>
        /// Mode
        /// </summary>
        public string Mode;
		
        /// <summary>
        /// Indicate auto power control
        /// </summary>
        public string AutoPoweron;
    }
    /// <summary>
    /// Hardware details of one blade. Board and Product are created together with the object, so
    /// they are never null on a new instance and callers can set their fields at once.
    /// </summary>
    public class BladeInfo : Event
    {
        /// <summary>
        /// Held as text exactly as the agent returns it, like every other field here; none of them
        /// is converted to a number.
        /// </summary>
        public string BladeNumber;
        /// <summary>
        /// Board and Product share one shape, so both blocks of the reply fill the same five
        /// fields.
        /// </summary>
        public HardwareStatus Board = new HardwareStatus();
        public HardwareStatus Product = new HardwareStatus();
    }
    /// <summary>
    /// A plain holder, not derived from Event, so it has no trust flag of its own; the enclosing
    /// BladeInfo carries it.
    /// </summary>
    public class HardwareStatus
    {
        /// <summary>
        /// Each of these stays null if the reply did not carry that item.
        /// </summary>
        public string Manufacturer;
        public string ProductName;
        public string PartModelNumber;
        public string ProductVersion;
        public string SerialNumber;
    }

    /// <summary>
    /// Version of HVM
    /// </summary>
    public class HVMVersion : Event
    {
        /// <summary>
        /// Partition number
        /// </summary>
        public string PartitionNumber;

        /// <summary>
        /// Reuses the Active and Alternate pair from the firmware reply for the hypervisor
        /// revision; it is created together with the object and is never null on a new instance.
        /// </summary>
        public Firmware Revision = new Firmware();
    }

    /// <summary>
    /// License of HVM
    /// </summary>
    public class HVMLicense : Event
    {
        /// <summary>
        /// Held as a string, the same as PartitionNumber in the other partition replies.
        /// </summary>
        public string PartitionNumber;
        /// <summary>
        /// The license reply is kept as the agent's text and is not interpreted here.
        /// </summary>
        public string License;
    }

    /// <summary>
    /// BsmInfo
    /// </summary>
    public class BsmInfo : Event
    {
        /// <summary>
        /// Held as text, like the other number fields, so it is never parsed or range-checked in
        /// this class.
        /// </summary>
        public string Number;

        /// <summary>
        /// Server name
        /// </summary>
        public string Name;

        /// <summary>
        /// IpAddress
        /// </summary>
        public string IPAddress;

        /// <summary>
        /// Port number
        /// </summary>
        public string PortNumber;

        /// <summary>
        /// AlertLevel
        /// </summary>
        public string AlertLevel;

        /// <summary>
        /// Retry interval
        /// </summary>
        public string RetryInterval;

        /// <summary>
        /// Retry duration
        /// </summary>
        public string RetryDuration;
    }
    /// <summary>
    /// KvmPartition
    /// </summary>
    public class KvmPartition : Event
    {
        /// <summary>
        /// Together with IPAddress and PortNumber below, this gives one remote-console address per
        /// partition.
        /// </summary>
        public string PartitionNumber;

        /// <summary>
        /// IP address of KVM
        /// </summary>
        public string IPAddress;

        /// <summary>
        /// Port number of KVM
        /// </summary>
        public string PortNumber;
    }
}
