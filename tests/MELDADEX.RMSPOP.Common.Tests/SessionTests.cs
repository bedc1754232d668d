/*
 * Tests what SessionRMS takes at construction (the connection string, the connection object, the
 * RMS texts and the POS options) and the strings dbConnection.ToString builds.
 */
using System.Collections;
using MELDADEX.APP.Core.Shared;
using MELDADEX.RMSPOP.Common;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class SessionTests
    {
        [Fact]
        public void SessionReadsSettingsAndTexts()
        {
            var cn = new dbConnection { Server = "shop01", Database = "Store" };
            AppSettings.Database.ConnectionString = cn.ToString();
            var session = new SessionRMS(cn);
            // Changing the shared setting afterwards shows that the session keeps the string it
            // read when it was built.
            AppSettings.Database.ConnectionString = "changed later";

            Assert.Equal("Initial Catalog=Store;Data Source=shop01;Integrated Security=true", session.ConnectionString);
            Assert.Same(cn, session.ConnectionParam);
            Assert.Equal("Version", session.TextRms["TXT_VERSION"]);
            Assert.Equal("Delete ''Item 7''?", session.TextRms["MSG_ASK_DEL", "Item 7"]);
        }

        [Fact]
        public void PosOptionsReadFromTable()
        {
            AppSettings.Database.ConnectionString = "x";
            var session = new SessionRMS(new dbConnection());
            // A flag counts as set from either a bool true or the string True; options missing
            // from the table read false.
            session.PosOptions.SetPosOptions(new Hashtable { { "FindCustomer", true }, { "FindItem", "True" } });
            Assert.True(session.PosOptions.AlwaysDisplayFindCustomer);
            Assert.True(session.PosOptions.AlwaysDisplayFindItem);
            Assert.False(session.PosOptions.AlwaysDisplayFindPatient);
            Assert.False(session.PosOptions.AlwaysDisplayFindDoctor);

            // The copy constructor carries the POS options over and shares the same Translate
            // instance.
            var copy = new SessionRMS(session);
            Assert.True(copy.PosOptions.AlwaysDisplayFindCustomer);
            Assert.Same(session.Translate, copy.Translate);
        }

        [Fact]
        public void ConnectionStringWithPassword()
        {
            var cn = new dbConnection { Server = "hq", User = "sa", Password = "pw" };
            Assert.Equal("Initial Catalog=<none>;Data Source=hq;User ID=sa;Connect TimeOut=15;Persist Security Info=True;Password=pw", cn.ToString());
        }
    }
}
