/*
 * Checks that VirtualFoin.UnMountDiskFoin removes an A: mapping that points at PathVirtual,
 * querying the device before and after. Reset at the end keeps the changed PathVirtual out of
 * other tests.
 */
using System.Text;
using DosDeviceLinks;
using magic.Properties;
using Xunit;

namespace magic.Tests
{
    public class FoinTests
    {
        [Fact]
        public void UnMount_RemovesTheFoinDriveMapping()
        {
            Settings.Default.PathVirtual = "/tmp";
            DosDevice.DefineDosDevice(0, "A:", Settings.Default.PathVirtual);
            StringBuilder target = new StringBuilder(256);
            Assert.NotEqual(0u, DosDevice.QueryDosDevice("A:", target, 256));
            Assert.Equal(@"\??\/tmp", target.ToString());

            new VirtualFoin().UnMountDiskFoin();

            Assert.Equal(0u, DosDevice.QueryDosDevice("A:", target, 256));
            Settings.Default.Reset();
        }
    }
}
