/*
 * Tests the form-free rules in Lserv.Lserv and Services: criterion bits, selector text, email
 * checks, the upload URL and mail text. The URL test scopes STR_SANDBOX_DIR to see both the normal
 * and the dev location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HostInfos2024;
using Lserv;
using Xunit;

namespace HostInfos2024.Tests
{
    public class RulesTests
    {
        [Fact]
        public void to_vls_gives_one_distinct_bit_per_criterion_and_throws_on_an_undefined_one()
        {
            var bits = FormHelpers.AllCriteria().Select(Lserv.Lserv.to_vls).ToList();

            // x & (x - 1) clears the lowest set bit, so it is zero only for a power of two or
            // zero. Example: 0x800 & 0x7FF = 0.
            Assert.All(bits, bit => Assert.Equal(0u, bit & (bit - 1)));
            Assert.Equal(bits.Count, bits.Distinct().Count());
            // The bits sum to 0x381C (0x1C + 0x3800). Together with distinctness, this pins the
            // set of bits to exactly these six.
            Assert.Equal(0x04u + 0x08 + 0x10 + 0x800 + 0x1000 + 0x2000, (uint)bits.Sum(bit => bit));
            // 99 is no defined criterion. ThrowsAny accepts an exception of any type.
            Assert.ThrowsAny<Exception>(() => Lserv.Lserv.to_vls((Lock_Criteria_Type)99));
        }

        [Fact]
        public void selector_text_round_trips_and_bad_or_short_text_reads_as_zero()
        {
            Assert.Equal("0x800", Lserv.Lserv.ulong_to_string(0x800));
            // A value with the top bit set must survive the text round trip unchanged.
            Assert.Equal(0xB63FA343u, Lserv.Lserv.string_to_ulong(Lserv.Lserv.ulong_to_string(0xB63FA343)));

            // Invalid hex digits and a bare "7" without the 0x prefix both read as 0 rather than
            // throwing.
            Assert.Equal(0u, Lserv.Lserv.string_to_ulong("0xZZ"));
            Assert.Equal(0u, Lserv.Lserv.string_to_ulong("7"));
        }

        [Fact]
        public void is_email_valid_accepts_addresses_and_refuses_the_rest()
        {
            // Dots and a plus in the local part, plus a hyphenated subdomain, are all accepted.
            Assert.True(Services.is_email_valid("ann.smith+lic@mail.acme-corp.example"));

            // Refused: no @, a host with no dot, a space in the local part, and a one-letter last
            // label.
            Assert.False(Services.is_email_valid("ann.smith"));
            Assert.False(Services.is_email_valid("ann@localhost"));
            Assert.False(Services.is_email_valid("ann smith@acme.example"));
            Assert.False(Services.is_email_valid("ann@acme.e"));
        }

        [Fact]
        public void to_url_http_gives_the_normal_or_dev_location_with_the_values_encoded()
        {
            // The values hold a space, & and =, which must not break the query string.
            var infos = new Dictionary<string, string> { { "Identity_Name", "Ann & Bob" }, { "Lock_Code", "A1=" } };

            using (FormHelpers.Environment("STR_SANDBOX_DIR", null))
            {
                // Spaces become + and & and = become %26 and %3D. The first pair also starts with
                // &, right after the ?.
                Assert.Equal("https://www.vendor.example/appls/on_wechoid.php?&Identity_Name=Ann+%26+Bob&Lock_Code=A1%3D",
                             Services.to_url_http(infos));
            }
            using (FormHelpers.Environment("STR_SANDBOX_DIR", "sandbox"))
            {
                Assert.StartsWith("http://vt-wamp.dmz.vendor.example/test/appls/on_wechoid.php?&Identity_Name=",
                                  Services.to_url_http(infos));
            }
        }

        [Fact]
        public void to_mail_content_gives_one_sorted_line_per_field()
        {
            // Keys are given out of order.
            var infos = new Dictionary<string, string> { { "zz_Date", "2026-12-13" }, { "Lock_Code", "C0DE" }, { "Identity_Mail", "a@b.example" } };

            // Each line is "key : [value]" followed by NewLine, the last line included. Keys come
            // out sorted, so the zz_ prefix puts the date last.
            var expected = "Identity_Mail : [a@b.example]" + Environment.NewLine
                         + "Lock_Code : [C0DE]" + Environment.NewLine
                         + "zz_Date : [2026-12-13]" + Environment.NewLine;
            Assert.Equal(expected, Services.to_mail_content(infos));
        }
    }
}
