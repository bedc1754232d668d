/*
 * Tests boPriceFields.Calculate, which takes a price, a rounding method number and a rule array,
 * and also tests FillFieldList. Rules pads each rule set to the five slots that Calculate reads.
 * In these cases method 1 rounds up, methods 0 and 2 land below the price, and a price that no
 * rule covers gives 0.
 */
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MELDADEX.RMSPOP.Common;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class PriceRoundingTests
    {
        // Calculate reads five rules; a PriceTo of 0 marks an unused one.
        private static PriceRoundingModel[] Rules(params PriceRoundingModel[] used)
        {
            // One used rule gets four default models appended; passing more than five rules makes
            // the count negative, and Range throws.
            return used.Concat(Enumerable.Range(0, 5 - used.Length).Select(_ => new PriceRoundingModel())).ToArray();
        }

        [Fact]
        public async Task MultipleOfRuleRoundsByMethod()
        {
            var rules = Rules(new PriceRoundingModel { PriceFrom = 0, PriceTo = 100, UseMultipleOfRule = true, MultipleOf = 0.25M });
            var bo = new boPriceFields();
            // 12.30 lies between the multiples 12.25 and 12.50; methods 0 and 2 give 12.25 and
            // method 1 gives 12.50.
            Assert.Equal(12.25M, await bo.Calculate(12.30M, 0, rules));
            Assert.Equal(12.50M, await bo.Calculate(12.30M, 1, rules));
            Assert.Equal(12.25M, await bo.Calculate(12.30M, 2, rules));

            // A comma-decimal culture must not read the padded price's dot as a group mark.
            var culture = CultureInfo.CurrentCulture;
            // The culture is restored in finally so it does not leak into later tests.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try { Assert.Equal(12.50M, await bo.Calculate(12.30M, 1, rules)); }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public async Task EndsInRulePicksCandidateByMethod()
        {
            var rules = Rules(new PriceRoundingModel { PriceFrom = 0, PriceTo = 100, UseEndsInRule = true, EndsIn = 0.99M });
            var bo = new boPriceFields();
            // The candidates ending in .99 around 12.34 are 11.99 and 12.99; methods 0 and 2
            // choose the lower one and method 1 the higher.
            Assert.Equal(11.99M, await bo.Calculate(12.34M, 0, rules));
            Assert.Equal(12.99M, await bo.Calculate(12.34M, 1, rules));
            Assert.Equal(11.99M, await bo.Calculate(12.34M, 2, rules));

            // With a whole ending the candidates for 5.20 are 9.99 and 19.99; rounding up takes 9.99.
            rules = Rules(new PriceRoundingModel { PriceFrom = 0, PriceTo = 100, UseEndsInRule = true, EndsIn = 9.99M });
            Assert.Equal(9.99M, await bo.Calculate(5.20M, 1, rules));
        }

        [Fact]
        public async Task PriceNoRuleCoversGivesZero()
        {
            var rules = Rules(new PriceRoundingModel { PriceFrom = 0, PriceTo = 10, UseMultipleOfRule = true, MultipleOf = 1M });
            var bo = new boPriceFields();
            Assert.Equal(0M, await bo.Calculate(50M, 0, rules));
            // 50 is above PriceTo 10 and -1 is below PriceFrom 0, so both fall outside the only
            // used rule.
            Assert.Equal(0M, await bo.Calculate(-1M, 0, rules));
            // An empty array, instead of five padded rules, also gives 0 rather than failing.
            Assert.Equal(0M, await bo.Calculate(5M, 0, new PriceRoundingModel[0]));
        }

        [Fact]
        public void FillFieldListOnlyForCostAndPriceColumns()
        {
            var bo = new boPriceFields();
            var fields = bo.FillFieldList("UnitCost");
            // UnitCost yields nine fields, with SupplierCost first and the PO cost caption last,
            // while a non-cost column such as Description yields none.
            Assert.Equal(9, fields.Count);
            Assert.Equal("SupplierCost", fields[0]._Name);
            Assert.Equal("Cost(PO Cost)", fields[8]._Caption);
            Assert.Empty(bo.FillFieldList("Description"));
        }
    }
}
