// Stand-in for the types of the diff engine's COM type library MLItemsDiffLib, which this
// repository does not hold. Only the members that the program calls are here.
using System.Collections;

namespace MLItemsDiffLib {

    /// <summary>
    /// How a property differs between the left and the right item.
    /// </summary>
    public enum DiffStateEnum {
        dsLeftOnly,
        dsRightOnly,
        dsUneq
    }

    /// <summary>
    /// One differing property with its left and right value.
    /// </summary>
    public interface IDiffProp {

        /// <summary>
        /// Low 16 bits of the property tag, multi-value flag kept.
        /// </summary>
        ushort PropType { get; }

        object Left { get; }

        object Right { get; }

        DiffStateEnum State { get; }

        /// <summary>
        /// Name of the property, indexed by language id.
        /// </summary>
        string[] PropName { get; }
    }

    /// <summary>
    /// A vector of IDiffProp.
    /// </summary>
    public interface IDifferences : IEnumerable {

        int Count { get; }
    }
}
