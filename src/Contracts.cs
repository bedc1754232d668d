namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// How a store updates item cost; recStore.CostUpdateMethod holds it.
    /// </summary>
    public enum CostUpdateMethodEnum
    {
    }

    /// <summary>
    /// The tax system a store uses; recStore.TaxSystem holds it.
    /// </summary>
    public enum TaxSystemEnum
    {
    }
}
