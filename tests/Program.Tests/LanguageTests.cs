/*
 * Checks how Phrase picks text: an id missing from the current table, a language with no table of
 * its own, and one that borrows another language's table.
 */
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    public class LanguageTests : GameTest
    {
        [Fact]
        public void IdMissingFromTheTableComesBackInEnglish()
        {
            Phrase.SetNewLanguage(SystemLanguage.French);
            // The French entry is kept so the finally block can put it back even when an assertion
            // fails, which leaves the table whole for later tests.
            string french = Localistaion.French.GetPhrases()[Phrase.RECORD];
            Localistaion.French.GetPhrases().Remove(Phrase.RECORD);
            try
            {
                Assert.Equal("RECORD", Phrase.GetPhrase(Phrase.RECORD));
                Assert.Equal("NIVEAU {0}", Phrase.GetPhrase(183));
            }
            finally
            {
                Localistaion.French.GetPhrases()[Phrase.RECORD] = french;
            }
        }

        [Fact]
        public void LanguageWithoutTableFallsBackToEnglish()
        {
            Phrase.SetNewLanguage(SystemLanguage.Japanese);

            Assert.Equal("LANGUAGE", Phrase.GetPhrase(0));
        }

        [Fact]
        public void BelarusianSharesTheRussianTable()
        {
            Phrase.SetNewLanguage(SystemLanguage.Belarusian);

            Assert.Equal(Localistaion.Ru.GetPhrases()[0], Phrase.GetPhrase(0));
        }
    }
}
