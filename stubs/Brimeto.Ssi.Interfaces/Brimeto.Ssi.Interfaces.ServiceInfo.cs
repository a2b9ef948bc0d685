// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.ServiceInfo): declarations and value
// carriers only, written from their callers in src/.
namespace Brimeto.Ssi.Interfaces.ServiceInfo
{
    /// <summary>
    /// Identifies a service information; the distinct values are held by the per-instrument type classes.
    /// </summary>
    public sealed class ServiceInfoType
    {
        /// <summary>
        /// Creates a service info type with the given name.
        /// </summary>
        /// <param name="name">Name of the type.</param>
        public ServiceInfoType(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Name of the type.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Returns the name of the type.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A service information value of an instrument.
    /// </summary>
    /// <typeparam name="T">Type of the value.</typeparam>
    public interface IServiceInfo<T>
    {
        /// <summary>
        /// Type of the service information.
        /// </summary>
        ServiceInfoType ServiceInfoType { get; }

        /// <summary>
        /// The value.
        /// </summary>
        T Value { get; }
    }
}
