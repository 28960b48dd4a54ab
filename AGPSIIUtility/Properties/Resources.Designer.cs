namespace AGPSIIUtility.Properties
{
    /// <summary>
    /// The board pictures of the Program tab. Each is a PNG embedded in the assembly from
    /// Properties/Images; the ones shipped are blank placeholders.
    /// </summary>
    internal class Resources
    {
        private static global::System.Drawing.Bitmap GetBitmap(string name)
        {
            return new global::System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("AGPSIIUtility.Properties.Images." + name + ".png"));
        }

        internal static global::System.Drawing.Bitmap MAPS_R2_PCB
        {
            get { return GetBitmap("MAPS_R2_PCB"); }
        }

        internal static global::System.Drawing.Bitmap AGPSII_R2_PCB
        {
            get { return GetBitmap("AGPSII_R2_PCB"); }
        }

        internal static global::System.Drawing.Bitmap WIAPB_R3_PCB
        {
            get { return GetBitmap("WIAPB_R3_PCB"); }
        }

        internal static global::System.Drawing.Bitmap xbee_adapter
        {
            get { return GetBitmap("xbee_adapter"); }
        }
    }
}
