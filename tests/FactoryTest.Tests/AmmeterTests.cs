using System;
using System.IO.Ports;
using System.Threading.Tasks;
using FenvoVel;
using Xunit;

namespace FactoryTest.Tests
{
    /// <summary>FenvoVel.Ammeter with each model's stand-in, as the check sequence reads the minimum current.</summary>
    public class AmmeterTests
    {
        [Theory]
        [InlineData(Ammeter.AMMETER_8808A, "8808A")]
        [InlineData(Ammeter.AMMETER_DM3058, "DM3058")]
        [InlineData(Ammeter.AMMETER_34401A, "34401A")]
        public void SerialMeter_ReadsTheCurrentInMilliamperes(int type, string model)
        {
            using (var meter = Device.Board("/dev/ttyUSB92", "--meter " + model + " --current 0.25"))
            {
                var uart = meter.Uart(9600, Parity.None);
                Assert.True(Ammeter.InitConfig(uart, type));
                float current;
                Assert.True(Ammeter.ReadCurrent(uart, type, out current));
                Assert.Equal(0.25f, current, 4);
            }
        }

        [Fact]
        public void M3500A_ReadsThroughVisaAndAveragesTheSamples()
        {
            const string device = "/tmp/m3500a.test";
            using (Device.Board(device, "--meter M3500A --current 1.5"))
            {
                Environment.SetEnvironmentVariable("VISA_RESOURCES", "USB0::0x164E::0x0DAD::TW00001::INSTR=" + device);
                Assert.True(Ammeter.InitConfig(null, Ammeter.AMMETER_M3500A));
                float current;
                Assert.True(Ammeter.ReadCurrent(null, Ammeter.AMMETER_M3500A, out current));
                Assert.Equal(1.5f, current, 4);
            }
        }

        [Fact]
        public void SerialMeter_FailsOnAReplyWithoutAValue()
        {
            using (var line = Device.Line("/dev/ttyUSB93", "/tmp/ttyUSB93.meter"))
            using (var peer = new SerialPort("/tmp/ttyUSB93.meter") { ReadTimeout = 5000, NewLine = "\r\n" })
            {
                peer.Open();
                var meter = Task.Run(() =>
                {
                    // The peer first checks the driver's query, then replies with the 8808A prompt
                    // alone, with no value line before it.
                    Assert.Equal("VAL1?", peer.ReadLine());
                    peer.Write("=>\r\n");
                });
                float current;
                Assert.False(Ammeter.ReadCurrent(line.Uart(9600, Parity.None), Ammeter.AMMETER_8808A, out current));
                meter.Wait(1000);
                // A failed read leaves the output current at 0.
                Assert.Equal(0f, current);
            }
        }
    }
}
