using System;
using System.IO;
using Xunit;

/// <summary>
/// Firmware update through the MK2 bootloader packets against the simulated board, reached the
/// way MainForm's ProgramDevice/VerifyDevice reach it: FirmwareImage.OpenDevice restarts the
/// connected board into its bootloader, then the image is written, read back and compared.
/// </summary>
public class FirmwareTests
{
    [Fact]
    public void BootloaderProgramsVerifiesAndReadsBackTheImage()
    {
        Assert.True(AppContext.GetDevice().Connect());
        Assert.Equal(DeviceMode.MK2, AppSettings.GetDeviceMode());
        byte[] image = new byte[1000];
        new Random(3).NextBytes(image);
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, image);
        try
        {
            using (FirmwareImage df = FirmwareImage.OpenDevice(null))
            {
                Assert.IsType<BootFirmwareImage>(df);
                Assert.Equal(FirmwareImage.UpdateResult.Success, df.Verify());
                // No embedded image here: the program step has nothing to write.
                Assert.Equal(FirmwareImage.UpdateResult.Unknown, df.TryReadStatus());
                Assert.Equal(FirmwareImage.UpdateResult.Success, df.ReadStatusFromFileChecked(path));
                Assert.Equal(FirmwareImage.UpdateResult.Success, df.ReadStatusFromFile(path));
                image[500] ^= 0x40;
                File.WriteAllBytes(path, image);
                Assert.Equal(FirmwareImage.UpdateResult.FailedMismatch, df.ReadStatusFromFile(path));
                Assert.Equal(FirmwareImage.UpdateResult.Success, df.GetStatus());
            }
            AppContext.GetController().Refresh(0);
            Assert.Equal(DeviceMode.MK2, AppSettings.GetDeviceMode());
        }
        finally
        {
            File.Delete(path);
        }
    }

    // The Device menu's route: the bootloader command goes through the controller and the link
    // is closed; the restarted board is attached again by the status poll and found in its
    // bootloader mode.
    [Fact]
    public void BoardRestartedByTheDeviceMenuIsFoundInItsBootloader()
    {
        Assert.True(AppContext.GetDevice().Connect());
        AppContext.Machine().Enqueue(new Command(CncCommand.Bootloader));
        AppContext.Connection().Close();
        for (int i = 0; i < 100 && !AppContext.Connection().IsOpen(); i++)
            System.Threading.Thread.Sleep(20);
        System.Threading.Thread.Sleep(300);
        Assert.Equal(DeviceMode.MK2_boot, AppSettings.GetDeviceMode());
        using (FirmwareImage df = FirmwareImage.OpenDevice(null))
        {
            Assert.IsType<BootFirmwareImage>(df);
            Assert.Equal(FirmwareImage.UpdateResult.Success, df.Verify());
            Assert.Equal(FirmwareImage.UpdateResult.Success, df.GetStatus());
        }
    }

    // The camera list of the calibration dialog: with no DirectShow and no camera here the
    // enumerator reports none (and does not take the process down).
    [Fact]
    public void CameraEnumerationFindsNoCaptureDevice()
    {
        System.Collections.Generic.List<DeviceInfo2> devices;
        Assert.False(DeviceEnumerator.TryEnumerateDevices(CncMachine.DirectShow.DeviceCategories.VideoInputDevice, out devices));
        Assert.Null(devices);
    }
}
