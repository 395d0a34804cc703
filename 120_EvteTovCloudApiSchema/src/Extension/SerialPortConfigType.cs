namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlRoot("SerialPortConfigType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("1.5 Internal use only.")]
    public class SerialPortConfigType : VCloudExtensibleType {
        
        [XmlElement("Status")]
        [Description("none Indicates the current status of the connectable device. Valid only while the virtual machine is running. The set of possible values: ok The device is working correctly. recoverableError The device has reported a recoverable error. For example, attempting to connect to network device that is being used by another virtual machine or some other program would result in this status. unrecoverableError The device cannot be used. For example, attempting to connect to a network device that does not exist would result in this status. untried The device status is unknown, or it has not been requested to connect when the VM is powered on.")]
        public string Status {
            get;
            set;
        }
        
        [XmlElement("StartConnected")]
        [Description("always Flag to specify whether or not to connect the device when the virtual machine starts.")]
        public bool StartConnected {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool StartConnectedSpecified {
            get;
            set;
        }
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("AllowGuestControl")]
        [Description("always Flag to allow the guest to control whether the connectable device is connected.")]
        public bool AllowGuestControl {
            get;
            set;
        }
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("Direction")]
        [Description("always The direction of the connection. Possible values are \"client\" and \"server\". \"client\" indicates that the virtual machine can initiate a connection with a system on the network using the specified serviceURI. \"server\" indicates that the virtual machine can listen for a connection on the specified serviceURI.")]
        public string Direction {
            get;
            set;
        }
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("ServiceUri")]
        [Description("always Identifies the local host or a system on the network, depending on the value of direction. If you use the virtual machine as a server, the URI identifies the host on which the virtual machine runs. In this case, the host name part of the URI should be empty, or it should specify the address of the local host. If you use the virtual machine as a client, the URI identifies the remote system on the network.")]
        public string ServiceUri {
            get;
            set;
        }
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("YieldOnPoll")]
        [Description("always Setting yieldOnPoll to true causes the virtual machine to provide processor time information only when the virtual machine\'s sole task is polling the virtual serial port.")]
        public bool YieldOnPoll {
            get;
            set;
        }
        
        public SerialPortConfigType() : 
                base() {
        }
    }
}
