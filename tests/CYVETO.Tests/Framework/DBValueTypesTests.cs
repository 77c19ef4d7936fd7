/*
 * Pins down the null-aware value types DBBool, DBInt, DBString, DBGuid, DBDecimal and DBDateTime
 * that business objects use for column values. Null flows through operators instead of throwing,
 * and comparisons return DBBool rather than bool. Empty or null text converts to Null. Only
 * explicit conversion to a CLR value throws on Null. None of these tests touch a database.
 */
using System;
using CYVETO.CYVETOFramework;
using Xunit;

namespace CYVETO.Tests.Framework
{
    /// <summary>
    /// Three-valued DBBool logic: Null is neither true nor false, false wins in AND, true wins in OR.
    /// </summary>
    public class DBBoolTests
    {
        [Fact]
        public void AndOr_FollowThreeValuedLogic()
        {
            // False AND anything gives False, even when the other side is Null; True AND Null
            // stays Null.
            Assert.True((DBBool.Null & DBBool.False).IsFalse);
            Assert.True((DBBool.Null & DBBool.True).IsNull);
            Assert.True((DBBool.True & DBBool.True).IsTrue);
            // True OR anything gives True; False OR Null stays Null.
            Assert.True((DBBool.Null | DBBool.True).IsTrue);
            Assert.True((DBBool.Null | DBBool.False).IsNull);
            Assert.True((DBBool.False | DBBool.False).IsFalse);
            Assert.True((!DBBool.Null).IsNull);
            Assert.True((!DBBool.True).IsFalse);
        }

        [Fact]
        public void Null_IsNeitherTrueNorFalse_InConditions()
        {
            bool vetev = false;
            // Null takes neither branch: if uses DBBool's true operator, and !Null is itself Null,
            // so the second if is skipped as well.
            if (DBBool.Null) vetev = true;
            Assert.False(vetev);
            if (!DBBool.Null) vetev = true;
            Assert.False(vetev);
            // bool && DBBool: the right side decides through the DBBool operators
            if (true && DBBool.True) vetev = true;
            Assert.True(vetev);
        }

        [Fact]
        public void Conversions()
        {
            DBBool b = true;
            Assert.True(b.IsTrue);
            Assert.True(((DBBool)"True").IsTrue);
            Assert.True(((DBBool)"False").IsFalse);
            Assert.True(((DBBool)"1").IsTrue);
            // An empty string converts to Null, not to False.
            Assert.True(((DBBool)"").IsNull);
            Assert.True(((DBBool)(string)null).IsNull);
            Assert.Equal(DBNull.Value, DBBool.Null.Value);
            Assert.Equal((object)true, DBBool.True.Value);
            // Only the explicit cast and ToBoolean throw on Null; Value returns DBNull.Value
            // instead.
            Assert.Throws<InvalidOperationException>(() => (bool)DBBool.Null);
            Assert.Throws<InvalidOperationException>(() => DBBool.Null.ToBoolean());
            // Text other than the accepted forms is rejected with FormatException rather than
            // becoming Null.
            Assert.Throws<FormatException>(() => (DBBool)"ano");
        }

        [Fact]
        public void Equality_OperatorIsThreeValued_EqualsTreatsNullsAsEqual()
        {
            Assert.True((DBBool.True == true).IsTrue);
            Assert.True((DBBool.True != DBBool.False).IsTrue);
            // == follows three-valued logic and gives Null for two Nulls, while Equals treats two
            // Nulls as equal.
            Assert.True((DBBool.Null == new DBBool()).IsNull);
            Assert.True(DBBool.Null.Equals(DBBool.Null));
            Assert.False(DBBool.Null.Equals(DBBool.False));
        }
    }

    /// <summary>
    /// DBInt: Null propagates through arithmetic, comparisons return DBBool.
    /// </summary>
    public class DBIntTests
    {
        [Fact]
        public void Arithmetic_PropagatesNull()
        {
            DBInt a = 5;
            // A numeric string converts implicitly, so b holds 7.
            DBInt b = "7";
            Assert.Equal(12, (a + b).ToInt32());
            Assert.Equal(-2, (a - b).ToInt32());
            // Division is integer division: 7 / 3 gives 2.
            Assert.Equal(2, (b / 3).ToInt32());
            Assert.True((a + DBInt.Null).IsNull);
            Assert.True((-DBInt.Null).IsNull);
        }

        [Fact]
        public void Comparisons_ReturnDBBool()
        {
            DBInt a = 5;
            Assert.True((a < 6).IsTrue);
            Assert.True((a >= 6).IsFalse);
            Assert.True((a == 5).IsTrue);
            Assert.True((a > DBInt.Null).IsNull);
            Assert.True((DBInt.Null == (DBInt)"").IsNull);
            // Unlike DBBool, Equals returns false for two Null DBInt values.
            Assert.False(DBInt.Null.Equals(DBInt.Null));
            Assert.True(a.Equals((DBInt)5));
        }

        [Fact]
        public void Conversions()
        {
            Assert.True(((DBInt)"").IsNull);
            Assert.True(((DBInt)(string)null).IsNull);
            Assert.Equal(42, (int)(DBInt)"42");
            Assert.Equal(DBNull.Value, DBInt.Null.Value);
            // ToString of Null returns null, not an empty string.
            Assert.Null(DBInt.Null.ToString());
            Assert.Throws<InvalidOperationException>(() => (int)DBInt.Null);
            Assert.Throws<InvalidOperationException>(() => DBInt.Null.ToInt32());
            Assert.Throws<FormatException>(() => (DBInt)"x");
            // The text exceeds the range of int, so conversion throws OverflowException instead of
            // wrapping.
            Assert.Throws<OverflowException>(() => (DBInt)"99999999999");
        }
    }

    /// <summary>
    /// Rules of the given DB types that the business objects rely on.
    /// </summary>
    public class DBTypesTests
    {
        [Fact]
        public void NullTexts_BecomeNull()
        {
            Assert.True(((DBString)"").IsNull);
            Assert.True(((DBGuid)"").IsNull);
            Assert.True(((DBDecimal)"").IsNull);
            Assert.True(((DBDateTime)"").IsNull);
            Assert.Equal(DBNull.Value, DBString.Null.Value);
        }

        [Fact]
        public void Comparisons_WithNull_GiveNull_ExceptDBGuid()
        {
            Assert.True(((DBString)"a" == DBString.Null).IsNull);
            Assert.True(((DBDecimal)1m < DBDecimal.Null).IsNull);
            Assert.True((DBDateTime.Null == (DBDateTime)"").IsNull);
            // DBGuid is the exception: two Nulls compare True with ==, and a value compared with
            // Null gives False rather than Null.
            Assert.True((DBGuid.Null == (DBGuid)"").IsTrue);
            Guid g = Guid.NewGuid();
            Assert.True(((DBGuid)g == (DBGuid)g.ToString()).IsTrue);
            Assert.True(((DBGuid)g == DBGuid.Null).IsFalse);
        }

        [Fact]
        public void TextPlusDBValue_IsStringConcatenation()
        {
            Guid g = Guid.NewGuid();
            // Concatenation with a string turns Null into empty text, so the result is KR01~.
            string s = "KR" + (DBString)"01" + "~" + DBString.Null;
            Assert.Equal("KR01~", s);
            Assert.Equal("x", DBString.Null + "x");
            Assert.Equal("'" + g + "'", "'" + (DBGuid)g + "'");
            // Without a string operand, DBString + Null stays Null.
            Assert.True(((DBString)"a" + DBString.Null).IsNull);
        }
    }
}
