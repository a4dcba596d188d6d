using System;
using System.IO;
using System.Linq;
using DeviceStandIn;
using DRADEVIO.OpenApiSDKv3.Outer;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using Xunit;

namespace TeldaDor.Tests
{
    /// <summary>
    /// The SDK facade against the stand-in printer that the test starts on 127.0.0.1.
    /// </summary>
    public class SdkTests : IDisposable
    {
        readonly StandInPrinter printer = new StandInPrinter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices", "sdk"), "127.0.0.1");

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own started printer, and
        /// Dispose stops it even when an assert fails.
        /// </summary>
        public SdkTests() { printer.Start(); }
        public void Dispose() { printer.Stop(); }

        static int Connect(OpenApiSDKv3 sdk, string user, string password, ref int errcode)
        {
            cConnectionInf input = new cConnectionInf();
            cConnectOPData output = new cConnectOPData();
            input.IPAddress = "127.0.0.1";
            input.ComInf.TimeOut = 30000;
            input.ComInf.UserName = user;
            input.ComInf.Password = password;
            return sdk.Connect(input, ref output, ref errcode);
        }

        /// <summary>
        /// Sends only the password with the user part enabled, on the connection the same sdk
        /// object already holds.
        /// </summary>
        static bool Login(OpenApiSDKv3 sdk, string password, ref int errcode)
        {
            cLoginInf input = new cLoginInf();
            cLoginOPData output = new cLoginOPData();
            input.LoginAuthInf.UserEnable = true;
            input.LoginAuthInf.User.Password = password;
            return sdk.Login(input, ref output, ref errcode);
        }

        [Fact]
        public void ConnectLoginReadDeviceAndListsThenLogout()
        {
            OpenApiSDKv3 sdk = new OpenApiSDKv3();
            int errcode = 0;
            Assert.Equal(1, Connect(sdk, "openapi", "openapi", ref errcode));
            Assert.True(Login(sdk, "12345678", ref errcode));

            cGetDeviceGeneralOPData general = new cGetDeviceGeneralOPData();
            Assert.Equal(1, sdk.Get_Device_General(ref general, ref errcode));
            Assert.Equal("Example MFP C450", general.GetGeneralInf.ProductName);

            cGetFileInfFontIPData fontInput = new cGetFileInfFontIPData();
            cGetFileInfFontOPData fonts = new cGetFileInfFontOPData();
            fontInput.PdlType = eFileInfPdlType.Pcl;
            fontInput.ObtainCondition.OffsetRange.Start = 1;
            fontInput.ObtainCondition.OffsetRange.Length = 20;
            Assert.Equal(1, sdk.Get_FileInf_Font(fontInput, ref fonts, ref errcode));
            Assert.Equal(new[] { 101, 102, 103 }, fonts.FileInf.FileInfo.Select(f => f.Id));
            Assert.Equal(eDownloadFontSource.Ram, fonts.FileInf.FileInfo[2].Source);

            cGetFileInfMacroIPData macroInput = new cGetFileInfMacroIPData();
            cGetFileInfMacroOPData macros = new cGetFileInfMacroOPData();
            macroInput.PdlType = eFileInfPdlType.Pcl;
            macroInput.ObtainCondition.OffsetRange.Start = 1;
            macroInput.ObtainCondition.OffsetRange.Length = 20;
            Assert.Equal(1, sdk.Get_FileInf_Macro(macroInput, ref macros, ref errcode));
            Assert.Equal(new[] { 201, 202 }, macros.FileInf.FileInfo.Select(m => m.Id));

            Assert.True(sdk.Logout(ref errcode));
        }

        [Fact]
        public void WrongPasswordsEndInFaultsWithTheirCodes()
        {
            OpenApiSDKv3 sdk = new OpenApiSDKv3();
            int errcode = 0;
            // A refused OpenAPI password makes Connect return 0 with code 15, and the last-error
            // record names the mismatch.
            Assert.Equal(0, Connect(sdk, "openapi", "wrong", ref errcode));
            Assert.Equal(15, errcode);
            cLastOpenAPIError last = new cLastOpenAPIError();
            Assert.True(sdk.Get_LastOpenAPIError(ref last));
            Assert.Equal("OpenApiPasswordMismatch", last.ErrorDetails);

            // The same sdk object connects after the refusal, so a failed Connect leaves it usable
            // for the Login check that follows.
            Assert.Equal(1, Connect(sdk, "openapi", "openapi", ref errcode));
            Assert.False(Login(sdk, "wrong", ref errcode));
            Assert.Equal(23, errcode);
            Assert.True(sdk.Get_LastOpenAPIError(ref last));
            Assert.Equal("AppReqLogin", last.FaultRequest);
            Assert.Equal("AuthIllegalPassword", last.ErrorDetails);
        }

        [Fact]
        public void PrintFileDeliversTheFileToTheRawPort()
        {
            string job = Path.GetTempFileName();
            // The bytes hold an escape, a zero and 0xFF, so the comparison shows the job reaches
            // the port byte for byte.
            File.WriteAllBytes(job, new byte[] { 0x1B, (byte)'E', 0, 1, 2, 0xFF });
            // Old files are removed first (the folder is made if missing), so the poll below can
            // only find this job's file.
            foreach (string old in Directory.GetFiles(Directory.CreateDirectory(printer.JobFolder).FullName)) File.Delete(old);
            cPrintFileIPData input = new cPrintFileIPData();
            input.IPAddress = "127.0.0.1";
            input.Port = printer.RawPort;
            input.FileName = job;
            int errcode = 0;
            Assert.True(new OpenApiSDKv3().Print_File(input, ref errcode));
            Assert.Equal(1, errcode);
            string received = null;
            for (int i = 0; i < 50 && received == null; i++) { received = Directory.GetFiles(printer.JobFolder, "*.prn").FirstOrDefault(); System.Threading.Thread.Sleep(100); }
            Assert.Equal(File.ReadAllBytes(job), File.ReadAllBytes(received));
        }
    }
}
