/*
 * Holds ten descriptive strings about a component instance, covering its host, service, machine
 * and implementation, all fixed at construction. The setters are private, so an instance cannot
 * change after it is built.
 */
namespace BrariVan.Framework.Component
{
    /// <summary>
    /// What a component instance reports about itself.
    /// </summary>
    public class InstanceInformation
    {
        /// <summary>
        /// All ten parameters are strings, including the port and the versions, so passing them in
        /// the wrong order still compiles; callers must follow this exact order.
        /// </summary>
        public InstanceInformation(string hostName, string serviceName, string serviceType, string serviceVersion,
                                   string hostMachineName, string hostMachinePort, string instanceName,
                                   string implementationClassName, string instanceType, string assemblyVersion)
        {
            HostName = hostName;
            ServiceName = serviceName;
            ServiceType = serviceType;
            ServiceVersion = serviceVersion;
            HostMachineName = hostMachineName;
            HostMachinePort = hostMachinePort;
            InstanceName = instanceName;
            ImplementationClassName = implementationClassName;
            InstanceType = instanceType;
            AssemblyVersion = assemblyVersion;
        }

        public string HostName { get; private set; }
        public string ServiceName { get; private set; }
        public string ServiceType { get; private set; }
        public string ServiceVersion { get; private set; }
        public string HostMachineName { get; private set; }
        public string HostMachinePort { get; private set; }
        public string InstanceName { get; private set; }
        public string ImplementationClassName { get; private set; }
        public string InstanceType { get; private set; }
        public string AssemblyVersion { get; private set; }
    }
}
