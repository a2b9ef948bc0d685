// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.Calibration): declarations and value
// carriers only, written from their callers in src/.
namespace Brimeto.Ssi.Interfaces.Calibration
{
    /// <summary>
    /// Identifies a calibration requirement; the distinct values are held by the per-instrument type classes.
    /// </summary>
    public sealed class CalibrationRequirementType
    {
        /// <summary>
        /// Creates a calibration requirement type with the given name.
        /// </summary>
        /// <param name="name">Name of the type.</param>
        public CalibrationRequirementType(string name)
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
    /// Identifies a calibration result; the distinct values are held by the per-instrument type classes.
    /// </summary>
    public sealed class CalibrationResultType
    {
        /// <summary>
        /// Creates a calibration result type with the given name.
        /// </summary>
        /// <param name="name">Name of the type.</param>
        public CalibrationResultType(string name)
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
}
