/*
 * Declares three plain data holders for pricing: a name and caption pair, a set of cost and price
 * figures per ID, and one row of a price-rounding table. The rounding row is bounded by PriceFrom
 * and PriceTo and has two rules that can be switched on. Each property passes straight through to
 * its private field with no validation, so any value is stored exactly as given. Nothing here
 * computes one figure from another.
 */
using System;
using System.Diagnostics;

namespace MELDADEX.RMSPOP.Common
{
    #region PriceField
    /// <summary>
    /// Both fields are public and stay null until assigned, because the constructor sets nothing.
    /// </summary>
    public class PriceField
    {
        public string _Name;
        public string _Caption;

        public PriceField()
        {
        }
    }
    #endregion

    #region FormulaDetail
    /// <summary>
    /// The ID and every decimal figure start at zero until set.
    /// </summary>
    public class FormulaDetailModel
    {
        /// <summary>
        /// Hides the backing field in debugger windows so each value is shown once, through its
        /// property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _ID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _SupplierCost;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _Cost;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _LastCost;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _ReplacementCost;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _Price;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _PriceA;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _PriceB;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _PriceC;

        public Int32 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public Decimal SupplierCost
        {
            get { return _SupplierCost; }
            set { _SupplierCost = value; }
        }

        public Decimal Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }

        public Decimal LastCost
        {
            get { return _LastCost; }
            set { _LastCost = value; }
        }

        public Decimal ReplacementCost
        {
            get { return _ReplacementCost; }
            set { _ReplacementCost = value; }
        }

        public Decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        public Decimal PriceA
        {
            get { return _PriceA; }
            set { _PriceA = value; }
        }

        public Decimal PriceB
        {
            get { return _PriceB; }
            set { _PriceB = value; }
        }

        public Decimal PriceC
        {
            get { return _PriceC; }
            set { _PriceC = value; }
        }
    }
    #endregion

    #region PriceRoundingModel
    /// <summary>
    /// The class does not check that PriceFrom is no greater than PriceTo, or that MultipleOf is
    /// nonzero, so both cases can be stored.
    /// </summary>
    public class PriceRoundingModel
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _ID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _PriceFrom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _PriceTo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _UseMultipleOfRule;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _MultipleOf;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _UseEndsInRule;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _EndsIn;

        public Int32 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public Decimal PriceFrom
        {
            get { return _PriceFrom; }
            set { _PriceFrom = value; }
        }

        public Decimal PriceTo
        {
            get { return _PriceTo; }
            set { _PriceTo = value; }
        }

        /// <summary>
        /// The two flags are independent, so a row can switch on both rules, one of them, or
        /// neither.
        /// </summary>
        public Boolean UseMultipleOfRule
        {
            get { return _UseMultipleOfRule; }
            set { _UseMultipleOfRule = value; }
        }

        /// <summary>
        /// MultipleOf keeps its value even when UseMultipleOfRule is false, and EndsIn does the
        /// same when UseEndsInRule is false.
        /// </summary>
        public Decimal MultipleOf
        {
            get { return _MultipleOf; }
            set { _MultipleOf = value; }
        }

        public Boolean UseEndsInRule
        {
            get { return _UseEndsInRule; }
            set { _UseEndsInRule = value; }
        }

        public Decimal EndsIn
        {
            get { return _EndsIn; }
            set { _EndsIn = value; }
        }
    }
    #endregion
}
