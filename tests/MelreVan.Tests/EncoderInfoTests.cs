/*
 * Checks the starting values of CEncoderInfo, that Init puts every tested field back to them after
 * all have been changed, and that an enum value's text comes from its StringValueAttribute.
 */
using System;
using System.Reflection;
using EVVETIA.SYMELOR.MelreVan;
using GEN.Tools;
using Xunit;

namespace MelreVan.Tests
{
    public class EncoderInfoTests
    {
        /// <summary>
        /// The defaults are mode None, ack timeout 30, server port 28000, an empty server name, and
        /// zero for every address, ID, retry count and deselect timeout.
        /// </summary>
        private static void AssertDefaults(CEncoderInfo info)
        {
            Assert.Equal(eEncoderMode.None, info.EncoderMode);
            Assert.Equal(30, info.MessageAckTimeout);
            Assert.Equal(28000u, info.ServerPort);
            Assert.Equal(String.Empty, info.ACSServerName);
            Assert.Equal(new uint[] { 0, 0, 0, 0, 0, 0 }, new[] { info.StaticIPAddress, info.ACSServerStaticIP,
                info.DefaultGatewayIP, info.SubnetMask, info.LocalDSNIP, info.TransactionID });
            Assert.Equal(new[] { 0, 0, 0 }, new[] { info.EncoderID, info.MessageRetry, info.DeselectTimeout });
        }

        [Fact]
        public void CEncoderInfo_HasDefaults_AndInitBringsThemBack()
        {
            CEncoderInfo info = new CEncoderInfo();
            AssertDefaults(info);

            // Every field that AssertDefaults checks is first set to a non-default value, so the
            // second check proves that Init resets each one.
            info.EncoderMode = eEncoderMode.Saflok;
            info.EncoderID = 5;
            info.StaticIPAddress = 1;
            info.MessageAckTimeout = 60;
            info.MessageRetry = 3;
            info.DeselectTimeout = 7;
            info.ACSServerName = "acs";
            info.ACSServerStaticIP = 2;
            info.DefaultGatewayIP = 3;
            info.SubnetMask = 4;
            info.LocalDSNIP = 5;
            info.ServerPort = 1;
            info.TransactionID = 9;
            info.Init();

            AssertDefaults(info);
        }

        [Fact]
        public void TransactionStatus_TextIsReadFromItsAttribute()
        {
            // The field is looked up by the enum value's name because the attribute sits on the
            // enum's field, not on the value itself.
            FieldInfo field = typeof(eSaflokTransactionStatus).GetField(eSaflokTransactionStatus.EncoderBusy.ToString());

            Assert.Equal("Busy", field.GetCustomAttribute<StringValueAttribute>().Value);
        }
    }
}
