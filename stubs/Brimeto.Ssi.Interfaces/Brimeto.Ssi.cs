// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi): declarations and value carriers only,
// written from their callers in src/.
namespace Brimeto.Ssi
{
    /// <summary>
    /// Identifies the kind of an SSI interface; the distinct values are held by the per-instrument type classes.
    /// </summary>
    public sealed class InterfaceType
    {
        /// <summary>
        /// Creates an interface type with the given name.
        /// </summary>
        /// <param name="name">Name of the interface type.</param>
        public InterfaceType(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Name of the interface type.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Returns the name of the interface type.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A horizontal and a vertical angle in radians.
    /// </summary>
    public class SphericalAngles
    {
        /// <summary>
        /// Creates spherical angles.
        /// </summary>
        /// <param name="horizontalAngle">Horizontal angle in radians.</param>
        /// <param name="verticalAngle">Vertical angle in radians.</param>
        public SphericalAngles(double horizontalAngle, double verticalAngle)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
        }

        /// <summary>
        /// Horizontal angle in radians.
        /// </summary>
        public double HorizontalAngle { get; private set; }

        /// <summary>
        /// Vertical angle in radians.
        /// </summary>
        public double VerticalAngle { get; private set; }
    }
}
