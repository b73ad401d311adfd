namespace TalvoVio
{
    /// <summary>
    /// Setpoints of Saturn outlet 2 (bath): Outlet's screen on the bath block, with its read and
    /// write codes and offsets.
    /// </summary>
    public class Bath : Outlet
    {
        public Bath(int access, string heading)
            : base(access, heading, Utility.BATH_READ, Utility.BATH_CONFIG, Utility.BATH_WRITE, Utility.BATH_LENGTH, 2, 12)
        {
        }

        protected override byte[] block
        {
            get { return Comms.bath; }
            set { Comms.bath = value; }
        }
    }
}
