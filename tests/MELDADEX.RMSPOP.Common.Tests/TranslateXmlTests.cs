/*
 * Tests a Translate built from an XmlDocument of Form elements. SetForm picks the form, and
 * NetTranslateString looks up a UIElement caption inside that form.
 */
using System.Xml;
using MELDADEX.RMSPOP.Common;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class TranslateXmlTests
    {
        [Fact]
        public void TranslatesCaptionsOfTheSetForm()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<Forms><Form Name='Login'><UIElement Caption='User'>Utilisateur</UIElement>" +
                        "<UIElement Caption=\"Don't save\">Ne pas enregistrer</UIElement></Form>" +
                        "<Form Name='Message'><UIElement Caption='Saved'>Enregistré</UIElement></Form></Forms>");
            var translate = new Translate(doc);
            // Before any form is set, captions come back unchanged.
            Assert.Equal("User", translate.NetTranslateString("User"));

            translate.SetForm("Login");
            Assert.Equal("Utilisateur", translate.NetTranslateString("User"));
            Assert.Equal("Password", translate.NetTranslateString("Password"));
            // A caption missing from the form is returned as given, and a caption that contains an
            // apostrophe still matches its element.
            Assert.Equal("Ne pas enregistrer", translate.NetTranslateString("Don't save"));

            translate.SetForm("Unknown");
            // Setting an unknown form makes lookups return the untranslated captions again.
            Assert.Equal("User", translate.NetTranslateString("User"));
        }
    }
}
