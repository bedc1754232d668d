/*
 * Drives the common library from the console. It puts a connection's string into the shared
 * settings and opens a session on that connection. It prints the session's connection string and a
 * looked-up message text, prices 12.34 against a rounding-rule table, then fills the session's
 * store address and prints it formatted.
 */
using System;
using MELDADEX.APP.Core.Shared;
using MELDADEX.RMSPOP.Common;

namespace Example
{
    internal static class Program
    {
        private static void Main()
        {
            var cn = new dbConnection { Server = "localhost", Database = "StoreDB", User = "manager", Password = "secret" };
            AppSettings.Database.ConnectionString = cn.ToString();

            var session = new SessionRMS(cn);
            Console.WriteLine("Connection: " + session.ConnectionString);
            Console.WriteLine("Text: " + session.TextRms["MSG_ASK_DEL", "Item 1001"]);

            var rules = new PriceRoundingModel[5];
            // Each of the five slots gets a default model, so no entry handed to Calculate is
            // null; slot 0 is then replaced by the one real rule.
            for (int i = 0; i < rules.Length; i++)
                rules[i] = new PriceRoundingModel();
            rules[0] = new PriceRoundingModel { PriceFrom = 0, PriceTo = 99.99M, UseMultipleOfRule = true, MultipleOf = 1, UseEndsInRule = true, EndsIn = 0.99M };
            decimal price = new boPriceFields().Calculate(12.34M, 0, rules).Result;
            Console.WriteLine("12.34 rounds to " + price);

            session.Store.Name = "Main Street Store";
            session.Store.Address.Address1 = "12 Main Street";
            session.Store.Address.City = "Springfield";
            session.Store.Address.State = "IL";
            session.Store.Address.Zip = "62701";
            session.Store.Address.Phone = "217-555-0100";
            Console.WriteLine(Format.Address(session.Store.Name, "Pat Lee", session.Store.Address));
        }
    }
}
