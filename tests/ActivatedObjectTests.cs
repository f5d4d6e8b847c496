/*
 * Drives activation through a Product subclass and checks refusals through the static Licensee
 * text and flags, so each test sets the checksum itself before activating.
 */
using Xunit;

namespace Torvarex.Common.Tests
{
    public class ActivatedObjectTests
    {
        private class Product : ActivatedObject { }

        [Fact]
        public void RefusesUntilChecksumIsSet()
        {
            // The assertions below expect int.MinValue to count as an unset checksum, so the key
            // is refused before it is checked.
            ActivatedObject.m_checksum = int.MinValue;
            new Product().ActivationKey = "41";
            Assert.Equal("CAN'T ACTIVATE UNLESS CHECKSUM IS SET FIRST", ActivatedObject.Licensee);
            Assert.True(ActivatedObject.NotActivated);
        }

        [Theory]
        [InlineData("41")]
        [InlineData("not-a-hex-key-16")]
        public void RefusesMalformedKey(string key)
        {
            // A checksum is set first so the refusal below comes from the key rather than from the
            // checksum rule.
            ActivatedObject.ClassChecksum = 7;
            new Product().ActivationKey = key;
            Assert.Equal("INVALID ACTIVATION KEY", ActivatedObject.Licensee);
            Assert.False(ActivatedObject.Activated);
        }
    }
}
