namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces
{
    /// <summary>
    /// Define parameter metadata including UX presentation and resource identifiers that can be localised.
    /// </summary>
    public class ParameterDescription
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// DisplayName
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// ShortDisplayName
        /// </summary>
        public string ShortDisplayName { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Name</param>
        public ParameterDescription(string name)
        {
            // Both display names start as the raw name, so any one-argument or two-argument
            // construction still leaves every property non-empty whenever the name itself is
            // non-empty.
            Name = name;
            DisplayName = name;
            ShortDisplayName = name;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="displayName">DisplayName</param>
        public ParameterDescription(string name, string displayName):this(name)
        {
            // Chaining runs the one-argument constructor first and then overwrites only
            // DisplayName, so ShortDisplayName keeps the raw name.
            DisplayName = displayName;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="displayName">DisplayName</param>
        /// <param name="shortDisplayName">ShortDisplayName</param>
        public ParameterDescription(string name, string displayName, string shortDisplayName) : this(name, displayName)
        {
            // This overwrites the short name last. A null resource string is stored as null here
            // and does not fall back to the name.
            ShortDisplayName = shortDisplayName;
        }
    }
}
