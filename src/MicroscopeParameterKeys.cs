using System.Globalization;

using NORVOLOR.Mustang.MicroscopeControl.Interfaces.Properties;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces
{
    /// <summary>
    /// Define well known microscope keys for consistant referencing between the drivers and the UX.
    /// </summary>
    public sealed class MicroscopeParameterKeys
    {
        /// <summary>
        /// Construct.
        /// </summary>
        private MicroscopeParameterKeys() { }

        /// <summary>
        /// Magnification parameter name.
        /// </summary>
        public static readonly ParameterDescription Mag = new ParameterDescription("Magnification", Resources.MagnificationDisplayName, Resources.MagnificationShortDisplayName);

        /// <summary>
        /// High voltage parameter name.
        /// </summary>
        public static readonly ParameterDescription HV = new ParameterDescription("HighVoltage", Resources.HvDisplayName, Resources.HvShortDisplayName);

        /// <summary>
        /// Working distance parameter name.
        /// </summary>
        public static readonly ParameterDescription WD = new ParameterDescription("WorkingDistance", Resources.WdDisplayName, Resources.WdShortDisplayName);

        /// <summary>
        /// External parameter name.
        /// External is an enumerated value that can be configured by the user and can have modes that the microscope can switch between.
        /// Good for high-level modalities such as SEM or BSE.
        /// </summary>
        public static readonly ParameterDescription External = new ParameterDescription("External", Resources.ExternalDisplayName);

        /// <summary>
        /// ObjectLens parameter name.
        /// </summary>
        public static readonly ParameterDescription ObjectLens = new ParameterDescription("ObjectLens", Resources.ObjectLensDisplayName);

        /// <summary>
        /// CondensorLens parameter name.
        /// </summary>
        public static readonly ParameterDescription CondensorLens = new ParameterDescription("CondensorLens", Resources.CondensorLensDisplayName);

        /// <summary>
        /// Contrast parameter name.
        /// </summary>
        public static readonly ParameterDescription Contrast = new ParameterDescription("Contrast", Resources.ContrastDisplayName);

        /// <summary>
        /// Brightness parameter name.
        /// </summary>
        public static readonly ParameterDescription Brightness = new ParameterDescription("Brightness", Resources.BrightnessDisplayName);

        /// <summary>
        /// AutoCB parameter name.
        /// </summary>
        public static readonly ParameterDescription AutoCB = new ParameterDescription("AutoContrastBrightness", Resources.AutoCBDisplayName, Resources.AutoCBShortDisplayName);

        /// <summary>
        /// Auto focus parameter name.
        /// </summary>
        public static readonly ParameterDescription AutoFocus = new ParameterDescription("AutoFocus", Resources.AutoFocusDisplayName, Resources.AutoFocusShortDisplayName);

        /// <summary>
        /// BeamCurrent parameter name.
        /// </summary>
        public static readonly ParameterDescription BeamCurrent = new ParameterDescription("BeamCurrent", Resources.BeamCurrentDisplayName);

        /// <summary>
        /// BeamOff parameter name.
        /// </summary>
        public static readonly ParameterDescription BeamOff = new ParameterDescription("BeamOff", Resources.BeamOffDisplayName);

        /// <summary>
        /// FilamentOff parameter name.
        /// </summary>
        public static readonly ParameterDescription FilamentOff = new ParameterDescription("FilamentOff", Resources.FilamentOffDisplayName);

        /// <summary>
        /// ColumnOff parameter name.
        /// </summary>
        public static readonly ParameterDescription ColumnOff = new ParameterDescription("ColumnOff", Resources.ColumnOffDisplayName);

        /// <summary>
        /// ScanRotation parameter name.
        /// </summary>
        public static readonly ParameterDescription ScanRotation = new ParameterDescription("ScanRotation", Resources.ScanRotationDisplayName);

        /// <summary>
        /// Connection parameter name.
        /// </summary>
        public static readonly ParameterDescription ColumnConnection = new ParameterDescription("ColumnConnected", Resources.ColumnConnectedDisplayName);

        /// <summary>
        /// X-axis parameter name.
        /// </summary>
        public static readonly ParameterDescription StageX = new ParameterDescription("StageX", Resources.StageXDisplayName, Resources.StageXShortDisplayName);

        /// <summary>
        /// Y-axis parameter name.
        /// </summary>
        public static readonly ParameterDescription StageY = new ParameterDescription("StageY", Resources.StageYDisplayName, Resources.StageYShortDisplayName);

        /// <summary>
        /// Z-axis parameter name.
        /// </summary>
        public static readonly ParameterDescription StageZ = new ParameterDescription("StageZ", Resources.StageZDisplayName, Resources.StageZShortDisplayName);

        /// <summary>
        /// Tilt parameter name.
        /// </summary>
        public static readonly ParameterDescription StageTilt = new ParameterDescription("StageTilt", Resources.StageTiltDisplayName, Resources.StageTiltShortDisplayName);

        /// <summary>
        /// Rotation parameter name.
        /// </summary>
        public static readonly ParameterDescription StageRotate = new ParameterDescription("StageRotate", Resources.StageRotateDisplayName, Resources.StageRotateShortDisplayName);

        /// <summary>
        /// Backlash parameter name.
        /// </summary>
        public static readonly ParameterDescription StageBacklash = new ParameterDescription("StageBacklash", Resources.StageBacklashDisplayName, Resources.StageBacklashShortDisplayName);

        /// <summary>
        /// Stage connection parameter name.
        /// </summary>
        public static readonly ParameterDescription StageConnection = new ParameterDescription("StageConnected", Resources.StageConnectedDisplayName, Resources.StageConnectedShortDisplayName);

        /// <summary>
        /// Look up a parameter description by name.
        /// </summary>
        /// <param name="name">Parameter name.</param>
        /// <returns>Parameter description.</returns>
        public static ParameterDescription Item(string name)
        {
            // Each name is compared with ordinal string equality, so a lookup is case-sensitive
            // and must match the wire name exactly, e.g. "StageX", not "stagex" or "Stage X".
            if (name == Mag.Name)
                return Mag;

            if (name == WD.Name)
                return WD;

            if (name == HV.Name)
                return HV;

            if (name == External.Name)
                return External;

            if (name == ObjectLens.Name)
                return ObjectLens;

            if (name == CondensorLens.Name)
                return CondensorLens;

            if (name == Contrast.Name)
                return Contrast;

            if (name == Brightness.Name)
                return Brightness;

            if (name == AutoCB.Name)
                return AutoCB;

            if (name == AutoFocus.Name)
                return AutoFocus;

            if (name == BeamCurrent.Name)
                return BeamCurrent;

            if (name == BeamOff.Name)
                return BeamOff;

            if (name == FilamentOff.Name)
                return FilamentOff;

            if (name == ColumnOff.Name)
                return ColumnOff;

            if (name == ScanRotation.Name)
                return ScanRotation;

            // The connection keys use the names "ColumnConnected" and "StageConnected", not the
            // field names, so a lookup must use the Name value.
            if (name == ColumnConnection.Name)
                return ColumnConnection;

            if (name == StageX.Name)
                return StageX;

            if (name == StageY.Name)
                return StageY;

            if (name == StageZ.Name)
                return StageZ;

            if (name == StageTilt.Name)
                return StageTilt;

            if (name == StageRotate.Name)
                return StageRotate;

            if (name == StageBacklash.Name)
                return StageBacklash;

            // Any key added to this class has to be added here as well, or a lookup of its name
            // falls through to the unrecognised description below.
            if (name == StageConnection.Name)
                return StageConnection;

            // An unknown or null name never throws and never returns null. A fresh description is
            // built each time, and only its long display name is marked, e.g. "Foo" gives
            // DisplayName "[Foo] unrecognised" while Name and ShortDisplayName stay "Foo". The
            // message is formatted in the current culture and is not taken from the localised
            // resources.
            return new ParameterDescription(name, string.Format(CultureInfo.CurrentCulture, "[{0}] unrecognised", name));
        }
    }
}
